/*
 * Fills the 写真帳.xlsx template from a 写真帳印刷ExcelModel through the base routine, returning the
 * written path.
 */
using 精算システム_公ます.Model.ExcelModel.工事情報.写真帳印刷;

namespace 精算システム_公ます.Dao.工事情報.Excel.写真帳印刷
{
    /// <summary>
    /// 写真帳の Excel 出力
    /// </summary>
    public class 写真帳印刷Dao : 工事情報ExcelBaseDao
    {
        public string 出力(写真帳印刷ExcelModel excelModel)
        {
            return 出力("写真帳.xlsx", excelModel);
        }
    }
}
