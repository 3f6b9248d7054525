/*
 * Opens a named template through ExcelFileConnection, fills its first worksheet by matching
 * column-A labels to the model's property names, saves, and returns the output path; the derived
 * DAOs differ only in template and model type.
 */
using System.Linq;
using 精算システム_公ます.Dao.ExcelConnection;

namespace 精算システム_公ます.Dao.工事情報.Excel
{
    /// <summary>
    /// 工事情報の帳票（完了届・写真帳・選任届）の Excel 出力の共通処理
    /// </summary>
    public abstract class 工事情報ExcelBaseDao
    {
        /// <summary>
        /// ひな形を工事のフォルダに写し、A列のラベル（ExcelModel のプロパティ名）の右のセルにその値を書く
        /// </summary>
        /// <returns>書いたファイルのパス</returns>
        protected string 出力(string ひな形ファイル名, object excelModel)
        {
            using (var excel = new ExcelFileConnection(ひな形ファイル名))
            {
                var sheet = excel._Excel.Workbook.Worksheets.First();
                var 値 = excelModel.GetType().GetProperties().ToDictionary(a => a.Name, a => a.GetValue(excelModel));

                for (int row = 1; row <= sheet.Dimension.End.Row; row++)
                {
                    // Example: if A7 reads 施工場所1, B7 gets the model's 施工場所1 value; rows whose
                    // label matches no property, and properties with no label row, are left alone.
                    if (値.TryGetValue(sheet.Cells[row, 1].Text, out object value))
                    {
                        sheet.Cells[row, 2].Value = value;
                    }
                }

                excel._Excel.Save();
                return excel._OutPutFileName;
            }
        }
    }
}
