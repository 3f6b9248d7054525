/*
 * Fills the 選任届.xlsx template from a 選任届印刷ExcelModel through the base routine, returning the
 * written path.
 */
using 精算システム_公ます.Model.ExcelModel.工事情報.選任届印刷;

namespace 精算システム_公ます.Dao.工事情報.Excel.選任届印刷
{
    /// <summary>
    /// 選任届の Excel 出力
    /// </summary>
    public class 選任届印刷Dao : 工事情報ExcelBaseDao
    {
        public string 出力(選任届印刷ExcelModel excelModel)
        {
            return 出力("選任届.xlsx", excelModel);
        }
    }
}
