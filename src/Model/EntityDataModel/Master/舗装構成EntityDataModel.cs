namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// Header row for a pavement composition. 舗装構成詳細EntityDataModel holds an int 舗装構成ID of the same
    /// type as this ID. 歩車道区分 is an int code, and timestamps are strings.
    /// </summary>
    public class 舗装構成EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 地区名
        /// </summary>
        public string 地区名 { get; set; }

        /// <summary>
        /// 識別番号
        /// </summary>
        public string 識別番号 { get; set; }

        /// <summary>
        /// 舗装名称
        /// </summary>
        public string 舗装名称 { get; set; }

        /// <summary>
        /// 歩車道区分
        /// </summary>
        public int 歩車道区分 { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public string 作成日時 { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string 更新日時 { get; set; }

    }
}
