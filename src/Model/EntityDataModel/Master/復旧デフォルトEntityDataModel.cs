namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 復旧デフォルトエンティティ
    /// </summary>
    public class 復旧デフォルトEntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// CIVIL単価コード
        /// </summary>
        public string CIVILコード { get; set; }

        /// <summary>
        /// 施工区分CODE
        /// </summary>
        public int 施工区分コード { get; set; }
        
        /// <summary>
        /// 並び順
        /// </summary>
        public int 並び順 { get; set; }

    }
}
