namespace 精算システム_公ます.Model.ExcelModel {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	internal class BaseExcelModel {
	}
}
