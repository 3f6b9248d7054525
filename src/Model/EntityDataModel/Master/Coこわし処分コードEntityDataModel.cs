namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// Coこわし処分コードエンティティ
    /// </summary>
    public class Coこわし処分コードEntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 単価コード
        /// </summary>
        public string 単価コード { get; set; }
    }
}
