/*
 * Carries master data between the master database layer and its callers, with one list property
 * per kind of master record, such as unit prices, materials, pavement compositions and consumption
 * tax.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.EntityDataModel.Master;
using unvell.ReoGrid;

namespace 精算システム_公ます.Dao.MasterDB {

	/// <summary>
	/// マスターデータとのDB通信で使われる共通データ型
	/// </summary>
	public class MasterDbDTO {
		/// <summary>
		/// Rows used to fill combo boxes.
		/// </summary>
		public List<ComboBoxEntityDataModel> ComboBoxDataList { get; set; }
		public List<舗装構成EntityDataModel> 舗装構成List { get; set; }
		public List<舗装構成詳細EntityDataModel> 舗装構成詳細List { get; set; }
		public List<舗装構成地区名EntityDataModel> 舗装構成地区名List { get; set; }
		public List<消費税EntityDataModel> 消費税List { get; set; }
		public List<Coこわし処分コードEntityDataModel> Coこわし処分コードList { get; set; }
		public List<L形側溝EntityDataModel> L形側溝List { get; set; }
		public List<街きょEntityDataModel> 街きょList { get; set; }
		public List<管EntityDataModel> 管List { get; set; }
		public List<共通仮設費EntityDataModel> 共通仮設費List { get; set; }
		public List<境界ブロックEntityDataModel> 境界ブロックList { get; set; }
		public List<行政区別単価EntityDataModel> 行政区別単価List { get; set; }
		public List<取付管施工単価EntityDataModel> 取付管施工単価List { get; set; }
		public List<植栽ブロックEntityDataModel> 植栽ブロックList { get; set; }
		public List<舗装EntityDataModel> 舗装List { get; set; }
		public List<歩道止石EntityDataModel> 歩道止石List { get; set; }
		/// <summary>
		/// Master rows for 本復旧単独; 登録情報DTO has a property of the same name that holds saved input
		/// rows of a different type.
		/// </summary>
		public List<本復旧単独EntityDataModel> 本復旧単独List { get; set; }
		public List<桝EntityDataModel> 桝List { get; set; }
		public List<桝蓋材料EntityDataModel> 桝蓋材料List { get; set; }
		public List<桝材料EntityDataModel> 桝材料List { get; set; }
		public List<単価EntityDataModel> 単価List { get; set; }
		public List<単価区分EntityDataModel> 単価区分List { get; set; }
		public List<単価種別EntityDataModel> 単価種別List { get; set; }
		public List<復旧デフォルトEntityDataModel> 復旧デフォルトList { get; set; }

		/// <summary>
		/// These three lists hold cover types, pairings of names with covers, and defaults for
		/// added work types.
		/// </summary>
		public List<桝蓋タイプEntityDataModel> 桝蓋タイプList { get; set; }
		public List<桝名称_桝蓋EntityDataModel> 桝名称_桝蓋List { get; set; }
		public List<追加工種デフォルトEntityDataModel> 追加工種デフォルトList  { get; set; }

		/// <summary>
		/// Leaves every list null, so callers must assign a list before reading it.
		/// </summary>
		public MasterDbDTO () {
		}

	}
}
