namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 桝蓋材料EntityDataModel
    /// </summary>
    public class 桝蓋材料EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// コード
        /// </summary>
        public string コード { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 蓋種類
        /// </summary>
        public string 蓋種類 { get; set; }

        /// <summary>
        /// 蓋
        /// </summary>
        public string 蓋 { get; set; }

        /// <summary>
        /// 縁塊_人孔口環_人孔鉄枠
        /// </summary>
        public string 縁塊_人孔口環_人孔鉄枠 { get; set; }
    }
}
