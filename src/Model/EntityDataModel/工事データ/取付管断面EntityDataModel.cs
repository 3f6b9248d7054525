/*
 * One attachment-pipe section row under an input entry: road condition, excavation size, cutting,
 * restoration and soil settings, then a field group per adjoining structure, and common deduction
 * values. Integer fields carry codes; measurements are strings.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 取付管断面EntityDataModel
    {
        /// <summary>
        /// String primary ID; 入力情報ID ties this section to an input entry through the same key name
        /// used in 入力情報EntityDataModel.
        /// </summary>
        public string 取付管断面ID { get; set; }
        public string 入力情報ID { get; set; }
        public int 路面状況CODE { get; set; }
        /// <summary>
        /// Lengths, widths, depths and thicknesses are strings throughout, so a value may be empty
        /// or non-numeric until it is parsed.
        /// </summary>
        public string 掘削延長 { get; set; }
        public string 掘削幅 { get; set; }
        /// <summary>
        /// Depth is held separately for the upstream and downstream ends.
        /// </summary>
        public string 掘削深_上流 { get; set; }
        public string 掘削深_下流 { get; set; }
        public string 段差 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public int 復旧タイプCODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        /// <summary>
        /// Each block group (街渠, L形側溝, 境界ブロック, 歩道止石, 植栽ブロック) pairs a block CODE and a
        /// construction-type CODE with string thickness fields.
        /// </summary>
        public int 街渠_ブロックCODE { get; set; }
        public string 街渠_後厚 { get; set; }
        public string 街渠_前厚 { get; set; }
        public string 街渠_調整Co厚 { get; set; }
        public string 街渠_砕石厚 { get; set; }
        public int 街渠_ブロック施工タイプCODE { get; set; }
        public int 街渠_特殊堀タイプCODE { get; set; }
        public string 街渠_特殊堀幅 { get; set; }
        public string 街渠_特殊堀高 { get; set; }
        public int L形側溝_ブロックCODE { get; set; }
        public string L形側溝_ブロック厚 { get; set; }
        public string L形側溝_基礎Co厚 { get; set; }
        public string L形側溝_砕石厚 { get; set; }
        public int L形側溝_ブロック施工タイプCODE { get; set; }
        public int 境界ブロック_ブロックCODE { get; set; }
        public string 境界ブロック_ブロック厚 { get; set; }
        public string 境界ブロック_基礎Co厚 { get; set; }
        public string 境界ブロック_砕石厚 { get; set; }
        public int 境界ブロック_ブロック施工タイプCODE { get; set; }
        public int 歩道止石_ブロックCODE { get; set; }
        public string 歩道止石_ブロック厚 { get; set; }
        public string 歩道止石_基礎Co厚 { get; set; }
        public string 歩道止石_砕石厚 { get; set; }
        public int 歩道止石_ブロック施工タイプCODE { get; set; }
        public int 植栽ブロック_ブロックCODE { get; set; }
        public string 植栽ブロック_ブロック厚 { get; set; }
        public string 植栽ブロック_基礎Co厚 { get; set; }
        public string 植栽ブロック_砕石厚 { get; set; }
        public int 植栽ブロック_ブロック施工タイプCODE { get; set; }
        public string U字溝_U字構厚 { get; set; }
        public string U字溝_内空幅 { get; set; }
        public string U字溝_内空高 { get; set; }
        public string U字溝_基礎Co厚 { get; set; }
        public string U字溝_砕石厚 { get; set; }
        public string 植樹帯_客土厚 { get; set; }
        public string 特殊堀_幅 { get; set; }
        public string 特殊堀_高 { get; set; }
        public string 特殊堀_備考 { get; set; }
        /// <summary>
        /// Four common deduction values for excavation and backfill, present with the same names in
        /// 桝断面EntityDataModel.
        /// </summary>
        public string 共通_掘削埋戻_切断控除長 { get; set; }
        public string 共通_掘削埋戻_舗装控除面積 { get; set; }
        public string 共通_掘削埋戻_掘削路床控除量 { get; set; }
        public string 共通_掘削埋戻_埋戻控除量 { get; set; }
        public int 並び順 { get; set; }
        /// <summary>
        /// A string here, while 舗装構成EntityDataModel.ID is an int.
        /// </summary>
        public string 舗装構成ID { get; set; }
    }
}
