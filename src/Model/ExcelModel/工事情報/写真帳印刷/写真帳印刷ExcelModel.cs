/*
 * Flat set of header values for the 写真帳 printout. 年度 and each 工期 date part are separate ints, so
 * an unassigned part reads as 0, and the names and places are strings.
 */
namespace 精算システム_公ます.Model.ExcelModel.工事情報.写真帳印刷 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class 写真帳印刷ExcelModel {

		public int 年度 {
			get; set;
		}

		public string 出張所 {
			get; set;
		}

		public string 公ます {
			get; set;
		}

		public string 施工場所 {
			get; set;
		}

		public int 工期_着手_年 {
			get; set;
		}

		public int 工期_着手_月 {
			get; set;
		}

		public int 工期_着手_日 {
			get; set;
		}

		public int 工期_完了_年 {
			get; set;
		}

		public int 工期_完了_月 {
			get; set;
		}

		public int 工期_完了_日 {
			get; set;
		}

		public string 代表理事 {
			get; set;
		}

		public string 施工会社 {
			get; set;
		}

		public string 代表名タイプ {
			get; set;
		}

		public string 代表名 {
			get; set;
		}
	}
}
