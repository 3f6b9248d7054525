namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 単価種別エンティティ
    /// </summary>
    public class 単価種別EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 単価種別CODE
        /// </summary>
        public string コード { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 区分
        /// </summary>
        public string 区分 { get; set; }

        /// <summary>
        /// 単価区分値
        /// </summary>
        public int 単価区分値 { get; set; }

    }
}
