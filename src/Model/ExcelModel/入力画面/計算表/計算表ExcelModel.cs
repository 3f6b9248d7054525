/*
 * Holds what a 計算表 sheet needs: a title and two row lists, one of 計算表計算諸元DataModel and one of
 * 計算表計算書DataModel. Every value, numbers included, is a string, and both lists stay null until a
 * caller assigns them.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ExcelModel.入力画面.計算表 {

	/// <summary>
	/// 計算表エクセル出力用モデル
	/// </summary>
	public class 計算表ExcelModel {

		public string タイトル {
			get; set;
		}

		/// <summary>
		/// 計算諸元
		/// </summary>
		public List<計算表計算諸元DataModel> 計算表計算諸元DataModelList {
			get; set;
		}

		/// <summary>
		/// 計算表
		/// </summary>
		public List<計算表計算書DataModel> 計算表計算書DataModelList {
			get; set;
		}
	}

	/// <summary>
	/// A 計算書 row keeps 計算値 and 清算値 as two separate strings, and nothing here keeps them in step.
	/// </summary>
	public class 計算表計算書DataModel {

		public string 単価番号 {
			get; set;
		}

		public string 施工区分 {
			get; set;
		}

		public string 工種 {
			get; set;
		}

		public string 形状 {
			get; set;
		}

		public string 断面の場所 {
			get; set;
		}

		public string 断面の路面状況 {
			get; set;
		}

		public string 計算式 {
			get; set;
		}

		public string 単位 {
			get; set;
		}

		public string 計算値 {
			get; set;
		}

		public string 清算値 {
			get; set;
		}
	}

	public class 計算表計算諸元DataModel {

		public string 断面の場所 {
			get; set;
		}

		public string 断面の路面状況 {
			get; set;
		}

		public string タイプ {
			get; set;
		}

		public string 計算式 {
			get; set;
		}

		public string 単位 {
			get; set;
		}
	}
}
