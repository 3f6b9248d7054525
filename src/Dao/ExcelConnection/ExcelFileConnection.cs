/*
 * Copies an Excel template into the current project's data folder and opens the copy with EPPlus
 * for editing. The caller disposes the object to release the package.
 */
using OfficeOpenXml;
using System;
using System.IO;

namespace 精算システム_公ます.Dao.ExcelConnection {

	/// <summary>
	/// テンプレートファイルから作成されたExcelファイルとのコネクションを行うClass
	/// テンプレートファイルからOutPutファイル名で複製したExcelファイルを出力する
	/// </summary>
	public class ExcelFileConnection:IDisposable {
		private string _BaseFileName { get; set; }
		public string _OutPutFileName { get; set; }
		public ExcelPackage _Excel { get; set; }

		public ExcelFileConnection(string baseFileName, string outPutFileName = "") {
			if (string.IsNullOrWhiteSpace(outPutFileName)) {
				// With no output name given, the copy keeps the template's file name.
				outPutFileName = baseFileName;
			}

			_BaseFileName = 公ますApplication.BaseExcelDirPath + baseFileName;
			_OutPutFileName = 公ますApplication.DataDirPath + 公ますApplication.工事名 + "\\" + outPutFileName;

			// テンプレートファイルが存在した場合にファイルをコピー
			// 存在しない場合はErrorを返す
			if (File.Exists(_BaseFileName)) {
				// Overwrites any existing file of that name.
				File.Copy(_BaseFileName, _OutPutFileName, true);
			} else {
				throw new Exception(string.Format("テンプレートファイルが存在しません。 ファイル名：{0}", baseFileName));
			}
			_Excel = new ExcelPackage(new FileInfo(_OutPutFileName));
		}

		public void Dispose() {
			// Only releases the package; nothing is saved here.
			_Excel.Dispose();
		}
	}

}
