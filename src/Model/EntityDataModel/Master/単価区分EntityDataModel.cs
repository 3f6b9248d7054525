/*
 * Plain data holder for one unit-price category row: an int ID plus text-only fields, including
 * day and late-night values for 公ます and for 本復旧のみ, two flags and three default columns, all kept
 * as strings.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 単価区分EntityDataModel
    {
        public int ID { get; set; }
        public string 区分 { get; set; }
        public string 分類 { get; set; }
        public string 名称 { get; set; }
        public string 形状 { get; set; }
        public string 単位 { get; set; }
        public string 公ます昼 { get; set; }
        public string 公ます深夜間 { get; set; }
        public string 本復旧のみ昼 { get; set; }
        public string 本復旧のみ深夜間 { get; set; }
        public string 公ますフラグ { get; set; }
        public string 本復旧のみフラグ { get; set; }
        public string 仮復旧デフォルト { get; set; }
        public string 本復旧デフォルト { get; set; }
        public string 本復旧のみデフォルト { get; set; }

    }
}
