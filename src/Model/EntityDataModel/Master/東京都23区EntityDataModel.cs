/*
 * Row of CODE and NAME whose 下水道事務所ID is a string, unlike the int 下水道事務所EntityDataModel.ID.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 東京都23区EntityDataModel
    {
        public int ID {  get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string 下水道事務所ID { get; set; }
    }
}
