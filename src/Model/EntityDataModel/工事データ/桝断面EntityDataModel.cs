/*
 * One box section row under an input entry: road condition, excavation size, cutting, restoration
 * and soil settings, box soil and connection counts, an L-shaped gutter group, a boundary-block
 * group, special excavation and common deduction values.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 桝断面EntityDataModel
    {
        public string 桝断面ID { get; set; }
        public string 入力情報ID { get; set; }
        public int 路面状況CODE { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削幅 { get; set; }
        /// <summary>
        /// A single depth, where 取付管断面EntityDataModel keeps upstream and downstream depths.
        /// </summary>
        public string 掘削深 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public int 復旧タイプCODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public string 桝_裏管土量 { get; set; }
        /// <summary>
        /// Connection count is a string like the measurements, so it must be parsed before numeric
        /// use.
        /// </summary>
        public string 桝_接続口数 { get; set; }
        public int 桝_L型側溝_ブロックCODE { get; set; }
        public string 桝_L型側溝_幅 { get; set; }
        public string 桝_L型側溝_ブロック厚 { get; set; }
        public string 桝_L型側溝_基礎Co厚 { get; set; }
        public string 桝_L型側溝_砕石厚 { get; set; }
        public int 桝_L型側溝_L形こわしCODE { get; set; }
        public int 境界ブロック_ブロックCODE { get; set; }
        public string 境界ブロック_ブロック厚 { get; set; }
        public string 境界ブロック_基礎Co厚 { get; set; }
        public string 境界ブロック_砕石厚 { get; set; }
        public int 境界ブロック_ブロック施工タイプCODE { get; set; }
        public string 特殊堀_幅 { get; set; }
        public string 特殊堀_高 { get; set; }
        public string 特殊堀_備考 { get; set; }
        public string 共通_掘削埋戻_切断控除長 { get; set; }
        public string 共通_掘削埋戻_舗装控除面積 { get; set; }
        public string 共通_掘削埋戻_掘削路床控除量 { get; set; }
        public string 共通_掘削埋戻_埋戻控除量 { get; set; }
        public int 並び順 { get; set; }
        /// <summary>
        /// String, like the 舗装構成ID field in the pipe section row.
        /// </summary>
        public string 舗装構成ID { get; set; }
    }
}
