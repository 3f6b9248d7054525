/*
 * Loads lookup data from three OleDb databases with Dapper and returns it either as a list or as a
 * MasterDbDTO. SelectComboBoxData reads one table from the master database. SelectMasterData opens
 * the master, 舗装構成 and 単価 connections together and fills every DTO list in one object initializer.
 * Select舗装構成Data repeats only the three 舗装構成 queries on their own connection. Each method creates
 * and disposes its own connections, so calls share no state and can run in any order. Every list
 * these methods set on the DTO falls back to an empty list, so none of those properties is
 * returned null.
 */
using Dapper;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using 精算システム_公ます.DB;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Dao.MasterDB
{
    public class MasterDBDao : BaseDao
    {
        /// <summary>
        /// Reads every ComboBoxData row sorted by ID. ToList turns the rows into a List before the
        /// using block disposes the connection.
        /// </summary>
        public List<ComboBoxEntityDataModel> SelectComboBoxData()
        {
            using (OleDbConnection conn = new MasterDBConnection().GetConnection())
            {
                return conn.Query<ComboBoxEntityDataModel>("SELECT * FROM M_04_ComboBoxData ORDER BY ID").ToList();
            }
        }

        /// <summary>
        /// The three connections are nested so that all of them stay usable while the initializer
        /// runs. They are disposed in reverse order once it finishes or throws. The queries run one
        /// after another in initializer order, and if any of them fails the exception propagates,
        /// so no partly filled DTO is returned. Most rows come back sorted by ID. M_23 and M_24 are
        /// sorted by 並び順 instead. M_03_消費税 and M_25_桝名称_桝蓋 have no ORDER BY, so their rows follow
        /// whatever order the database returns.
        /// </summary>
        public MasterDbDTO SelectMasterData()
        {
            using (OleDbConnection connMaster = new MasterDBConnection().GetConnection())
            {
                using (OleDbConnection conn工種_取扱区分 = new 舗装構成DBConnection().GetConnection())
                {
                    using (OleDbConnection convMaster = new 単価DBConnection().GetConnection())
                    {
                        // 舗装List is the only filtered query: rows whose 単価コード is NULL or blank are
                        // dropped, so callers never see a 舗装 row without a code. The 共通仮設費 table
                        // name is bracketed because it contains full-width parentheses.
                        MasterDbDTO masterDBDTO = new MasterDbDTO
                        {
                            舗装構成List = conn工種_取扱区分.Query<舗装構成EntityDataModel>("SELECT * FROM 舗装構成 ORDER BY ID")?.ToList() ?? new List<舗装構成EntityDataModel>(),
                            舗装構成詳細List = conn工種_取扱区分.Query<舗装構成詳細EntityDataModel>("SELECT * FROM 舗装構成_詳細 ORDER BY ID")?.ToList() ?? new List<舗装構成詳細EntityDataModel>(),
                            舗装構成地区名List = conn工種_取扱区分.Query<舗装構成地区名EntityDataModel>("SELECT * FROM 舗装構成_地区名 ORDER BY ID")?.ToList() ?? new List<舗装構成地区名EntityDataModel>(),
                            単価List = convMaster.Query<単価EntityDataModel>("SELECT * FROM 単価 ORDER BY ID")?.ToList() ?? new List<単価EntityDataModel>(),
                            単価区分List = convMaster.Query<単価区分EntityDataModel>("SELECT * FROM 単価区分 ORDER BY ID")?.ToList() ?? new List<単価区分EntityDataModel>(),
                            単価種別List = convMaster.Query<単価種別EntityDataModel>("SELECT * FROM 単価種別 ORDER BY ID")?.ToList() ?? new List<単価種別EntityDataModel>(),
                            消費税List = connMaster.Query<消費税EntityDataModel>("SELECT * FROM M_03_消費税")?.ToList() ?? new List<消費税EntityDataModel>(),
                            Coこわし処分コードList = connMaster.Query<Coこわし処分コードEntityDataModel>("SELECT * FROM M_06_Coこわし処分コード ORDER BY ID")?.ToList() ?? new List<Coこわし処分コードEntityDataModel>(),
                            L形側溝List = connMaster.Query<L形側溝EntityDataModel>("SELECT * FROM M_07_L形側溝 ORDER BY ID")?.ToList() ?? new List<L形側溝EntityDataModel>(),
                            街きょList = connMaster.Query<街きょEntityDataModel>("SELECT * FROM M_08_街きょ ORDER BY ID")?.ToList() ?? new List<街きょEntityDataModel>(),
                            管List = connMaster.Query<管EntityDataModel>("SELECT * FROM M_09_管 ORDER BY ID")?.ToList() ?? new List<管EntityDataModel>(),
                            共通仮設費List = connMaster.Query<共通仮設費EntityDataModel>("SELECT * FROM [M_10_共通仮設費（率分）] ORDER BY ID")?.ToList() ?? new List<共通仮設費EntityDataModel>(),
                            境界ブロックList = connMaster.Query<境界ブロックEntityDataModel>("SELECT * FROM M_11_境界ブロック ORDER BY ID")?.ToList() ?? new List<境界ブロックEntityDataModel>(),
                            行政区別単価List = connMaster.Query<行政区別単価EntityDataModel>("SELECT * FROM M_12_行政区別単価 ORDER BY ID")?.ToList() ?? new List<行政区別単価EntityDataModel>(),
                            取付管施工単価List = connMaster.Query<取付管施工単価EntityDataModel>("SELECT * FROM M_13_取付管施工単価 ORDER BY ID")?.ToList() ?? new List<取付管施工単価EntityDataModel>(),
                            植栽ブロックList = connMaster.Query<植栽ブロックEntityDataModel>("SELECT * FROM M_14_植栽ブロック ORDER BY ID")?.ToList() ?? new List<植栽ブロックEntityDataModel>(),
                            舗装List = connMaster.Query<舗装EntityDataModel>(
                                "SELECT * " +
                                "FROM M_15_舗装 WHERE [単価コード] IS NOT NULL AND [単価コード] <> '' " +
                                "ORDER BY ID"
                                )?.ToList() ?? new List<舗装EntityDataModel>(),
                            歩道止石List = connMaster.Query<歩道止石EntityDataModel>("SELECT * FROM M_16_歩道止石 ORDER BY ID")?.ToList() ?? new List<歩道止石EntityDataModel>(),
                            本復旧単独List = connMaster.Query<本復旧単独EntityDataModel>("SELECT * FROM M_17_本復旧単独桝選択 ORDER BY ID")?.ToList() ?? new List<本復旧単独EntityDataModel>(),
                            桝List = connMaster.Query<桝EntityDataModel>("SELECT * FROM M_18_桝 ORDER BY ID")?.ToList() ?? new List<桝EntityDataModel>(),
                            桝蓋材料List = connMaster.Query<桝蓋材料EntityDataModel>("SELECT * FROM M_19_桝蓋材料 ORDER BY ID")?.ToList() ?? new List<桝蓋材料EntityDataModel>(),
                            桝材料List = connMaster.Query<桝材料EntityDataModel>("SELECT * FROM M_20_桝材料 ORDER BY ID")?.ToList() ?? new List<桝材料EntityDataModel>(),
                            復旧デフォルトList = connMaster.Query<復旧デフォルトEntityDataModel>("SELECT * FROM M_23_復旧デフォルト ORDER BY 並び順")?.ToList() ?? new List<復旧デフォルトEntityDataModel>(),
                            桝蓋タイプList = connMaster.Query<桝蓋タイプEntityDataModel>("SELECT * FROM M_24_桝蓋タイプ ORDER BY 並び順")?.ToList() ?? new List<桝蓋タイプEntityDataModel>(),
                            桝名称_桝蓋List = connMaster.Query<桝名称_桝蓋EntityDataModel>("SELECT * FROM M_25_桝名称_桝蓋")?.ToList() ?? new List<桝名称_桝蓋EntityDataModel>(),
                            追加工種デフォルトList = connMaster.Query<追加工種デフォルトEntityDataModel>("SELECT * FROM M_26_追加工種デフォルト ORDER BY ID")?.ToList() ?? new List<追加工種デフォルトEntityDataModel>()
                        };
                        return masterDBDTO;
                    }
                }
            }
        }
        /// <summary>
        /// 舗装構成_詳細データを返す
        /// </summary>
        /// <returns></returns>
        public MasterDbDTO Select舗装構成Data()
        {
            // Runs the same three 舗装構成 queries as SelectMasterData, sorted by ID, on a single
            // connection. The DTO's other lists are not assigned here, so they keep whatever
            // MasterDbDTO gives them by default.
            using (OleDbConnection conn工種_取扱区分 = new 舗装構成DBConnection().GetConnection())
            {
                MasterDbDTO masterDBDTO = new MasterDbDTO
                {
                    舗装構成List = conn工種_取扱区分.Query<舗装構成EntityDataModel>("SELECT * FROM 舗装構成 ORDER BY ID")?.ToList() ?? new List<舗装構成EntityDataModel>(),
                    舗装構成詳細List = conn工種_取扱区分.Query<舗装構成詳細EntityDataModel>("SELECT * FROM 舗装構成_詳細 ORDER BY ID")?.ToList() ?? new List<舗装構成詳細EntityDataModel>(),
                    舗装構成地区名List = conn工種_取扱区分.Query<舗装構成地区名EntityDataModel>("SELECT * FROM 舗装構成_地区名 ORDER BY ID")?.ToList() ?? new List<舗装構成地区名EntityDataModel>()
                };
                return masterDBDTO;
            }
        }
    }
}
