/*
 * Values for the 選任届 printout: office, title holders, the site and the company, plus the 選任届 date
 * and the 工期 start and end. Each date is split into int year, month and day parts that read 0 when
 * unassigned.
 */
namespace 精算システム_公ます.Model.ExcelModel.工事情報.選任届印刷 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class 選任届印刷ExcelModel {

		public string 下水道事務所 {
			get; set;
		}

		public string お客さまサービス課長 {
			get; set;
		}

		public string 代表理事 {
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

		public int 選任届_年 {
			get; set;
		}

		public int 選任届_月 {
			get; set;
		}

		public int 選任届_日 {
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

		public string 施工会社 {
			get; set;
		}

		public string 現場管理者名 {
			get; set;
		}

		public string 連絡先電話番号 {
			get; set;
		}
	}
}
