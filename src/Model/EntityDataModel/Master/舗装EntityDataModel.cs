/*
 * Plain data holder for one pavement master row, with two name fields, three int flags for 表基層, 路盤
 * and 瀝青材, and a string price code.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 舗装EntityDataModel
    {
        public int ID { get; set; }
        public string コード { get; set; }
        public string 名称1 { get; set; }
        public string 名称2 { get; set; }
        public string タイプ { get; set; }
        public string 区分 { get; set; }
        public int 表基層フラグ { get; set; }
        public int 路盤フラグ { get; set; }
        public int 瀝青材フラグ { get; set; }
        public string 単価コード { get; set; }
    }
}
