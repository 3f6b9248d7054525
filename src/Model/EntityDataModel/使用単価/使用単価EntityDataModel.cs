/*
 * One used-price row with CIVILコード, year, office, work and company fields, two decimal quantity
 * fields named for different decimal places, decimal unit price and amount, and string categories,
 * name and shape.
 */
namespace 精算システム_公ます.Model.EntityDataModel.使用単価
{
    public class 使用単価EntityDataModel
    {
        public string CIVILコード { get; set; }
        public string 年度 { get; set; }
        public string 出張所 { get; set; }
        public string 工事番号 { get; set; }
        public string 施工会社 { get; set; }
        public string 会社番号 { get; set; }
        public decimal 数量_小数第三位 { get; set; }
        public string 清算値 { get; set; }
        public decimal 数量_小数第一位 { get; set; }
        public decimal 単価 { get; set; }
        public decimal 金額 { get; set; }
        public string 単価区分 { get; set; }
        public string 施工区分 { get; set; }
        public string 名称 { get; set; }
        public string 形状 { get;set; }
    }
}
