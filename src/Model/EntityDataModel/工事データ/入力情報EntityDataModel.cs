/*
 * One input entry identified by a string 入力情報ID, with a kind, title, per-part remarks and split
 * counts, a site count and sort order.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 入力情報EntityDataModel
    {
        public string 入力情報ID { get;set; }
        public int 種別 { get; set; }
        public string タイトル { get; set; }
        public string 桝_備考 { get; set; }
        public int 桝_分割数 { get; set; }
        public string 取付管_備考 { get; set; }
        public int 取付管_分割数 { get; set; }
        public int 本復旧単独_箇所数 { get; set; }
        public int 並び順 { get; set; }
    }
}
