namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// Co遮断.単独本復旧エンティティ
    /// </summary>
    public class 本復旧単独EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// CIVILコード
        /// </summary>
        public string コード { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 参照先
        /// </summary>
        public string 参照先名称 { get; set; }

        /// <summary>
        /// 参照先H
        /// </summary>
        public decimal 参照先H { get; set; }

        /// <summary>
        /// Co鉄区分
        /// </summary>
        public int Co鉄区分 { get; set; }
    }
}
