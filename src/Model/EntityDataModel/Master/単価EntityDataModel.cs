namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// CIVIL単価エンティティ
    /// </summary>
    public class 単価EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// CIVILコード
        /// </summary>
        public string CIVILコード { get; set; }

        /// <summary>
        /// 単価コード
        /// </summary>
        public string 単価コード { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 形状
        /// </summary>
        public string 形状 { get; set; }

        /// <summary>
        /// Backing field is needed because the setter rewrites some incoming values.
        /// </summary>
        private string _単位;
        /// <summary>
        /// 単位
        /// </summary>
        public string 単位 {
            get
            {
                return _単位;
            }
            set
            {
                // An incoming ㎡ is replaced by Const.単位.面積, so that area unit is stored in one
                // form. Any other value, including null, is kept as given.
                if (value == "㎡")
                {
                    _単位 = Const.単位.面積;
                }
                else
                {
                    _単位 = value;
                }
            }
        }

        /// <summary>
        /// 昼
        /// </summary>
        public string 昼 { get; set; }

        /// <summary>
        /// 深夜間
        /// </summary>
        public string 深夜間 { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string 摘要 { get; set; }
    }
}
