/*
 * Correction row with CIVILコード, work and price categories, settled value and remark, all held as
 * strings.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 集計表_修正EntityDataModel
    {
        public string CIVILコード { get; set; }
        public string 施工区分 { get; set; }
        public string 単価区分 { get; set; }
        public string 清算値 { get; set; }
        public string 備考 { get; set; }
    }
}
