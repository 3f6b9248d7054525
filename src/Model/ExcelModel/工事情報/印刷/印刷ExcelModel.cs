/*
 * Flat set of values for the 工事情報 print sheet. 工期 dates come as separate int year, month and day
 * parts, where an unassigned part reads as 0, and every other field is a string.
 */
namespace 精算システム_公ます.Model.ExcelModel.工事情報.印刷 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class 印刷ExcelModel {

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

		public string 単価区分 {
			get; set;
		}

		public string 施工区分 {
			get; set;
		}

		public string 施工会社 {
			get; set;
		}

		public string 会社住所 {
			get; set;
		}

		public string 代表名タイプ {
			get; set;
		}

		public string 代表者名 {
			get; set;
		}

		public string 電話番号 {
			get; set;
		}

		public string 担当者 {
			get; set;
		}

		/// <summary>
		/// The seven 備考 lines are fixed fields, not a list, so a sheet with more lines needs new
		/// properties.
		/// </summary>
		public string 備考1 {
			get; set;
		}

		public string 備考2 {
			get; set;
		}

		public string 備考3 {
			get; set;
		}

		public string 備考4 {
			get; set;
		}

		public string 備考5 {
			get; set;
		}

		public string 備考6 {
			get; set;
		}

		public string 備考7 {
			get; set;
		}
		/// <summary>
		/// These seven work selections are strings here, while 工事情報ViewModel holds them as bool
		/// flags or int codes.
		/// </summary>
		public string 埋戻工 { get; set; }
		public string 発生土運搬工 { get; set; }
		public string 路床掘削 { get; set; }
		public string 路盤遮断砂掘削 { get; set; }
		public string 改良土運搬工 { get; set; }
		public string 舗装版破砕工 { get; set; }
		public string 路盤砕石掘削 { get; set; }
	}
}
