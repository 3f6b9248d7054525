/*
 * Extends each 集計表作成DataModel row with two extra strings, 単価 and 金額, for this sheet's output.
 */
using 精算システム_公ます.Model.ViewModel.集計表作成;

namespace 精算システム_公ます.Model.ExcelModel.入力画面.完了届_内訳書 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class 完了届内訳書ExcelDataModel : 集計表作成DataModel {

		public string 単価 { get; set; }
		public string 金額 { get; set; }
	}
}
