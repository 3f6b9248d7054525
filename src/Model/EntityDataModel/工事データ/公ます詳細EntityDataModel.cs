/*
 * Detail row for one input entry, sharing the 入力情報ID key name; holds integer codes for unit-price
 * use, pipes and boxes, string measurements, and two parallel groups of settings.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 公ます詳細EntityDataModel
    {
        public string 入力情報ID { get; set; }
        public int 施工単価使用CODE { get; set; }
        public int 既設取付管CODE { get; set; }
        public int 新設取付管CODE { get; set; }
        /// <summary>
        /// Values from here to 管外径 are strings, so any arithmetic needs parsing first, and empty
        /// text will not parse as a number.
        /// </summary>
        public string 占用延長 { get; set; }
        public string 推進ソケット { get; set; }
        public string 本管土被り { get; set; }
        public string 断面No { get; set; }
        public string 土被り { get; set; }
        public string 管外径 { get; set; }
        public int 地下埋がある場所 { get; set; }
        /// <summary>
        /// The 公ます_ and 取付管_ groups repeat the same set of category codes and an excavation width,
        /// one group per part.
        /// </summary>
        public string 公ます_単価区分 { get; set; }
        public int 公ます_施工区分CODE { get; set; }
        public int 公ます_発生土処分方法CODE { get; set; }
        public int 公ます_改良土運搬方法CODE { get; set; }
        public int 公ます_復旧タイプCODE { get; set; }
        public int 公ます_山留タイプCODE { get; set; }
        public string 公ます_掘削幅 { get; set; }
        public int 公ます_新設桝CODE { get; set; }
        public int 公ます_新設桝蓋CODE { get; set; }
        public string 取付管_単価区分 { get; set; }
        public int 取付管_施工区分CODE { get; set; }
        public int 取付管_発生土処分方法CODE { get; set; }
        public int 取付管_改良土運搬方法CODE { get; set; }
        public int 取付管_復旧タイプCODE { get; set; }
        public int 取付管_山留タイプCODE { get; set; }
        public string 取付管_掘削幅 { get; set; }
        public int 既設桝CODE { get; set; }
        public int 既設桝蓋CODE { get; set; }
        public int 新設桝CODE { get; set; }
        public int 新設桝蓋CODE { get; set; }
    }
}
