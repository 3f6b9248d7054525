/*
 * Per box name, one integer flag for each lid kind; the row has no ID, so 桝名称 is its only
 * identifying field.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 桝名称_桝蓋EntityDataModel
    {
        public string 桝名称 {  get; set; }
        public int Co蓋フラグ { get; set; }
        public int 鉄蓋フラグ { get; set; }
        public int タイル蓋フラグ { get; set; }
        public int レンガ蓋フラグ { get; set; }
        public int 鉄蓋_T20フラグ { get; set; }
        public int 鉄蓋_T25フラグ { get; set; }
    }
}
