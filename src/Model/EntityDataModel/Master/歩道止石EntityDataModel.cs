/*
 * Plain data holder for one 歩道止石 master row, with exactly the fields of 植栽ブロックEntityDataModel:
 * string コード, int ComboBoxCode, decimal metre dimensions and four string unit-price codes.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 歩道止石EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public int ComboBoxCode { get; set; }
        public string 名称 { get; set; }
        public string タイプ { get; set; }
        public decimal ブロック幅m { get; set; }
        public decimal ブロック厚m { get; set; }
        public decimal 基礎Co厚m { get; set; }
        public decimal 砕石厚m { get; set; }
        public string 材料単価コード { get; set; }
        public string 舗装復旧工単価コード { get; set; }
        public string 取外工単価コード { get; set; }
        public string 再利用設置工単価コード { get; set; }
    }
}
