/*
 * Plain data holder for one pipe master row: diameters, cross-section area and per-metre
 * excavation deduction as decimals, and three int flag columns for 既設取付管, 新設取付管 and 推進ソケット.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 管EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 名称 { get; set; }
        public string タイプ { get; set; }
        public string 区分 { get; set; }
        public int 既設取付管フラグ { get; set; }
        public int 新設取付管フラグ { get; set; }
        public int 推進ソケットフラグ { get; set; }
        public decimal 呼び径 { get; set; }
        public decimal 内径 { get; set; }
        public decimal 外径 { get; set; }
        public decimal 外径断面積 { get; set; }
        public decimal m当たり掘削_埋戻控除m3 { get; set; }
        public decimal Coこわし計算 { get; set; }
        /// <summary>
        /// Unlike the decimal Coこわし計算 above, this amount is kept as text.
        /// </summary>
        public string Coこわし量m3 { get; set; }
        public string 取付管布設工単価コード { get; set; }
        public string 材料 { get; set; }
    }
}
