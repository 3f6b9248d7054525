/*
 * Inserts, updates and deletes 舗装構成 records in the 舗装構成 DB, each as one transaction through 実行,
 * which afterwards reloads the three 舗装構成 lists in CacheDataStore. If a step throws, the
 * transaction is not committed and the reload is skipped.
 */
using Dapper;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using 精算システム_公ます.DB;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Dao.舗装構成
{
    /// <summary>
    /// 登録されている舗装構成（舗装構成DB）の登録・更新・削除
    /// </summary>
    public class 舗装構成Dao : BaseDao
    {
        /// <summary>
        /// Column list for 舗装構成_詳細: the two key columns, then four items per layer in layer order,
        /// e.g. 表層1_名称CODE,表層1_厚,表層1_転圧回数,表層1_瀝青材CODE,表層2_名称CODE, for 42 columns in all.
        /// </summary>
        private static readonly string 詳細列 = string.Join(",", new[] { "舗装構成ID", "種別CODE" }.Concat(
            from 層 in new[] { "表層1", "表層2", "基層1", "基層2", "基層3", "基層4", "路盤1", "路盤2", "路盤3", "路盤4" }
            from 項目 in new[] { "名称CODE", "厚", "転圧回数", "瀝青材CODE" }
            select 層 + "_" + 項目));

        /// <summary>
        /// Prefixes each column with @ to get matching parameter names, so each detail object's
        /// properties bind by name.
        /// </summary>
        private static readonly string 詳細登録SQL = "INSERT INTO 舗装構成_詳細 (" + 詳細列 + ") VALUES (@" + 詳細列.Replace(",", ",@") + ")";

        public void Insert(舗装構成EntityDataModel 舗装構成, List<舗装構成詳細EntityDataModel> 詳細List, 舗装構成地区名EntityDataModel 地区名)
        {
            実行((db, tran) =>
            {
                db.Execute("INSERT INTO 舗装構成 (地区名, 識別番号, 舗装名称, 歩車道区分, 作成日時, 更新日時) VALUES (@地区名, @識別番号, @舗装名称, @歩車道区分, @作成日時, @更新日時)", 舗装構成, tran);
                // Reads the ID just generated for the new 舗装構成 on this same connection and
                // transaction, and stamps it on every detail before they are inserted.
                var id = db.ExecuteScalar<int>("SELECT @@IDENTITY", null, tran);
                詳細List.ForEach(a => a.舗装構成ID = id);
                db.Execute(詳細登録SQL, 詳細List, tran);
                if (地区名 != null)
                {
                    db.Execute("INSERT INTO 舗装構成_地区名 (地区名) VALUES (@地区名)", 地区名, tran);
                }
            });
        }

        public void Update(舗装構成EntityDataModel 舗装構成, List<舗装構成詳細EntityDataModel> 詳細List)
        {
            実行((db, tran) =>
            {
                db.Execute("UPDATE 舗装構成 SET 舗装名称 = @舗装名称, 歩車道区分 = @歩車道区分, 更新日時 = @更新日時 WHERE ID = @ID", 舗装構成, tran);
                db.Execute("DELETE FROM 舗装構成_詳細 WHERE 舗装構成ID = @ID", 舗装構成, tran);
                // Details are replaced wholesale and inserted as given, so each must already carry
                // this 舗装構成ID.
                db.Execute(詳細登録SQL, 詳細List, tran);
            });
        }

        public void Delete(int 舗装構成ID)
        {
            実行((db, tran) =>
            {
                db.Execute("DELETE FROM 舗装構成 WHERE ID = @ID", new { ID = 舗装構成ID }, tran);
                db.Execute("DELETE FROM 舗装構成_詳細 WHERE 舗装構成ID = @ID", new { ID = 舗装構成ID }, tran);
            });
        }

        private void 実行(System.Action<OleDbConnection, OleDbTransaction> 処理)
        {
            using (OleDbConnection db = new 舗装構成DBConnection().GetConnection())
            {
                db.Open();
                using (OleDbTransaction transaction = db.BeginTransaction())
                {
                    処理(db, transaction);
                    transaction.Commit();
                }
            }
            CacheDataStore.ReLoad舗装構成DataList();
        }
    }
}
