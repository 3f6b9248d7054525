namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 桝材料EntityDataModel
    /// </summary>
    public class 桝材料EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Up to ten material slots follow. Each slot is a name (材料n) with its count (材料n個数).
        /// Counts are strings, so callers must parse them before any arithmetic and handle empty or
        /// non-numeric text. The slots are fixed property pairs, not a collection, so an eleventh
        /// material needs a new pair. Every loop over materials must then be extended by hand.
        /// </summary>
        public string コード { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 桝深さ
        /// </summary>
        public decimal 桝深 { get; set; }

        /// <summary>
        /// 材料1
        /// </summary>
        public string 材料1 { get; set; }

        /// <summary>
        /// 材料1個数
        /// </summary>
        public string 材料1個数 { get; set; }

        /// <summary>
        /// 材料2
        /// </summary>
        public string 材料2 { get; set; }

        /// <summary>
        /// 材料2個数
        /// </summary>
        public string 材料2個数 { get; set; }

        /// <summary>
        /// 材料3
        /// </summary>
        public string 材料3 { get; set; }

        /// <summary>
        /// 材料3個数
        /// </summary>
        public string 材料3個数 { get; set; }

        /// <summary>
        /// 材料4
        /// </summary>
        public string 材料4 { get; set; }

        /// <summary>
        /// 材料4個数
        /// </summary>
        public string 材料4個数 { get; set; }

        /// <summary>
        /// 材料5
        /// </summary>
        public string 材料5 { get; set; }

        /// <summary>
        /// 材料5個数
        /// </summary>
        public string 材料5個数 { get; set; }

        /// <summary>
        /// 材料6
        /// </summary>
        public string 材料6 { get; set; }

        /// <summary>
        /// 材料6個数
        /// </summary>
        public string 材料6個数 { get; set; }

        /// <summary>
        /// 材料7
        /// </summary>
        public string 材料7 { get; set; }

        /// <summary>
        /// 材料7個数
        /// </summary>
        public string 材料7個数 { get; set; }

        /// <summary>
        /// 材料8
        /// </summary>
        public string 材料8 { get; set; }

        /// <summary>
        /// 材料8個数
        /// </summary>
        public string 材料8個数 { get; set; }

        /// <summary>
        /// 材料9
        /// </summary>
        public string 材料9 { get; set; }

        /// <summary>
        /// 材料9個数
        /// </summary>
        public string 材料9個数 { get; set; }

        /// <summary>
        /// 材料10
        /// </summary>
        public string 材料10 { get; set; }

        /// <summary>
        /// 材料10個数
        /// </summary>
        public string 材料10個数 { get; set; }
    }
}
