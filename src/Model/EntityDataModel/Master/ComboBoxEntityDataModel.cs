/*
 * Plain row holding an ID, a string key, an integer code, a display name and a remark.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class ComboBoxEntityDataModel
    {
        public int ID { get; set; }
        public string KEY { get; set; }
        public int CODE { get; set; }
        public string NAME { get; set; }
        public string 備考 { get; set; }
    }
}
