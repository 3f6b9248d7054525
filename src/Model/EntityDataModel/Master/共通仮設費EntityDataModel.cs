namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 共通仮設費EntityDataModel
    /// </summary>
    public class 共通仮設費EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 上限金額
        /// </summary>
        public int 上限金額 { get; set; }

        /// <summary>
        /// 単価CIVILコード
        /// </summary>
        public string 単価コード { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string 備考 { get; set; }
    }
}
