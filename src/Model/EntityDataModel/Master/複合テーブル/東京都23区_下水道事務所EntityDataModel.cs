/*
 * Pairs a 下水道事務所名 with its お客様サービス課長, both as strings.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master.複合テーブル
{
    public class 東京都23区_下水道事務所EntityDataModel
    {
        public string 下水道事務所名 { get; set; }
        public string お客様サービス課長 { get; set; }
    }
}
