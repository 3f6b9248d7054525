namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 舗装構成地区名エンティティ
    /// </summary>
    public class 舗装構成地区名EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 地区名
        /// </summary>
        public string 地区名 { get; set; }
    }
}
