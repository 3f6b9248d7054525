/*
 * Master row describing one box: code, combo-box code, name, depth, type and category, integer
 * flags for existing and new use, excavation depth, width and length, outer sizes of the body and
 * of each lid kind, deduction areas with their calculation values, demolition quantities per lid
 * kind, and a unit price code. All measures are decimal, so they keep exact decimal values without
 * floating-point rounding.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 桝EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public int ComboBoxCode { get; set; }
        public string 名称 { get; set; }
        public decimal 桝深 { get; set; }
        public string タイプ { get; set; }
        public string 区分 { get; set; }
        public int 既設ますフラグ { get; set; }
        public int 新設ますフラグ { get; set; }
        public decimal 桝基礎厚_敷砂5cm含 { get;set;}
        public decimal 底塊厚 { get;set;}
        public decimal 掘削深 { get;set;}
        public decimal 掘削巾 { get; set; }
        public decimal 掘削長 { get; set; }
        public decimal 桝本体外径 { get; set; }
        public decimal Co蓋外径 { get; set; }
        public decimal 鉄蓋外径 { get; set; }
        public decimal L桝蓋長 { get; set; }
        public decimal L桝蓋幅 { get; set; }
        public decimal Co蓋高 { get; set; }
        public decimal 鉄蓋高 { get; set; }
        /// <summary>
        /// Co蓋 and 鉄蓋 each keep a calculation value next to the resulting deduction area, so both
        /// are stored and read as separate fields.
        /// </summary>
        public decimal Co蓋控除面積計算 { get; set; }
        public decimal Co舗装控除面積 { get; set; }
        public decimal 鉄蓋控除面積計算 { get; set; }
        public decimal 鉄舗装控除面積 { get; set; }
        public decimal 上部構造厚 { get; set; }
        public decimal 本体控除面積計算 { get; set; }
        public decimal 掘削埋戻控除面積 { get; set; }
        public decimal Coこわし_Co蓋 { get; set; }
        public decimal Coこわし_鉄蓋 { get; set; }
        public string 単価コード { get; set; }
    }
}
