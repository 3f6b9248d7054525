/*
 * Fills the 完了届.xlsx template from an 印刷ExcelModel through the base routine, returning the written
 * path.
 */
using 精算システム_公ます.Model.ExcelModel.工事情報.印刷;

namespace 精算システム_公ます.Dao.工事情報.Excel.印刷
{
    /// <summary>
    /// 完了届の Excel 出力
    /// </summary>
    public class 印刷Dao : 工事情報ExcelBaseDao
    {
        public string 出力(印刷ExcelModel excelModel)
        {
            return 出力("完了届.xlsx", excelModel);
        }
    }
}
