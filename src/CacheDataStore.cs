/*
 * Holds master data read from the master DB in one static DTO and exposes each table as a static
 * list property that reads through that DTO, plus two prebuilt 単価 tree-node sets. Load fills
 * everything and has to run before the properties carry real data; ReLoad舗装構成DataList swaps in
 * fresh copies of only the three 舗装構成 lists after they are edited. Every property reads _master on
 * each call, so replacing the DTO or one of its lists is seen by later reads, while a list
 * reference a caller already holds keeps pointing at the old data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using 精算システム_公ます.Dao.MasterDB;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Service.CacheDataStoreService;

namespace 精算システム_公ます
{
    /// <summary>
    /// 起動時に読み込むマスタデータ
    /// </summary>
    public static class CacheDataStore
    {
        /// <summary>
        /// Starts as a fresh DTO so the properties have an object to read through before Load runs;
        /// Load replaces it as a whole, and the two tree properties stay empty lists until then.
        /// </summary>
        private static MasterDbDTO _master = new MasterDbDTO();

        public static List<ComboBoxEntityDataModel> ComboBoxDataList => _master.ComboBoxDataList;
        public static List<舗装構成EntityDataModel> 舗装構成List => _master.舗装構成List;
        public static List<舗装構成詳細EntityDataModel> 舗装構成詳細List => _master.舗装構成詳細List;
        public static List<舗装構成地区名EntityDataModel> 舗装構成地区名List => _master.舗装構成地区名List;
        public static List<消費税EntityDataModel> 消費税List => _master.消費税List;
        public static List<Coこわし処分コードEntityDataModel> Coこわし処分コードList => _master.Coこわし処分コードList;
        public static List<L形側溝EntityDataModel> L形側溝List => _master.L形側溝List;
        public static List<街きょEntityDataModel> 街きょList => _master.街きょList;
        public static List<管EntityDataModel> 管List => _master.管List;
        public static List<共通仮設費EntityDataModel> 共通仮設費List => _master.共通仮設費List;
        public static List<境界ブロックEntityDataModel> 境界ブロックList => _master.境界ブロックList;
        public static List<行政区別単価EntityDataModel> 行政区別単価List => _master.行政区別単価List;
        public static List<取付管施工単価EntityDataModel> 取付管施工単価List => _master.取付管施工単価List;
        public static List<植栽ブロックEntityDataModel> 植栽ブロックList => _master.植栽ブロックList;
        public static List<舗装EntityDataModel> 舗装List => _master.舗装List;
        public static List<歩道止石EntityDataModel> 歩道止石List => _master.歩道止石List;
        public static List<本復旧単独EntityDataModel> 本復旧単独List => _master.本復旧単独List;
        public static List<桝EntityDataModel> 桝List => _master.桝List;
        public static List<桝蓋材料EntityDataModel> 桝蓋材料List => _master.桝蓋材料List;
        public static List<桝材料EntityDataModel> 桝材料List => _master.桝材料List;
        public static List<単価EntityDataModel> 単価List => _master.単価List;
        public static List<単価区分EntityDataModel> 単価区分List => _master.単価区分List;
        public static List<単価種別EntityDataModel> 単価種別List => _master.単価種別List;
        public static List<復旧デフォルトEntityDataModel> 復旧デフォルトList => _master.復旧デフォルトList;
        public static List<桝蓋タイプEntityDataModel> 桝蓋タイプList => _master.桝蓋タイプList;
        public static List<桝名称_桝蓋EntityDataModel> 桝名称_桝蓋List => _master.桝名称_桝蓋List;
        public static List<追加工種デフォルトEntityDataModel> 追加工種デフォルトList => _master.追加工種デフォルトList;

        /// <summary>
        /// 単価の選択（全単価）のツリー
        /// </summary>
        public static IEnumerable<TreeNode> 単価AllNodes { get; private set; } = new List<TreeNode>();

        /// <summary>
        /// 単価の選択（材料のみ）のツリー
        /// </summary>
        public static IEnumerable<TreeNode> 材料単価Nodes { get; private set; } = new List<TreeNode>();

        /// <summary>
        /// マスタ・舗装構成・単価の DB から読み込む
        /// </summary>
        public static void Load()
        {
            var dao = new MasterDBDao();
            // Replaces the whole DTO, so the combo data and both trees must be set after this
            // line, or they would be lost or built from the old 単価区分List.
            _master = dao.SelectMasterData();
            _master.ComboBoxDataList = dao.SelectComboBoxData();
            単価AllNodes = CacheDataStoreService.CreateTreeNodes(CacheDataStoreService.CreateViewModel(単価区分List));
            材料単価Nodes = CacheDataStoreService.CreateTreeNodes(CacheDataStoreService.Create材料ViewModel(単価区分List));
        }

        /// <summary>
        /// 登録されている舗装構成を読み直す
        /// </summary>
        public static void ReLoad舗装構成DataList()
        {
            // Only the three 舗装構成 lists are replaced; the rest of _master, including
            // ComboBoxDataList, and both tree-node sets stay as Load left them.
            var dto = new MasterDBDao().Select舗装構成Data();
            _master.舗装構成List = dto.舗装構成List;
            _master.舗装構成詳細List = dto.舗装構成詳細List;
            _master.舗装構成地区名List = dto.舗装構成地区名List;
        }
    }
}
