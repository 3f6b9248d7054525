/*
 * One office row: name, section-chief name, integer sort order, and creation and update times held
 * as strings.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 下水道事務所EntityDataModel
    {
        public int ID { get; set; }
        public string 下水道事務所名 { get; set; }
        public string お客様サービス課長 { get; set; }
        public int 並び順 { get; set; }
        public string 作成日時 { get; set; }
        public string 更新日時 { get; set; }
    }
}
