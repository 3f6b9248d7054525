namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// Has the same fields as L形側溝EntityDataModel. コード is the string CIVIL code, and ComboBoxCode
    /// is a separate int. Sizes are decimals, named in metres (幅m, 厚m).
    /// </summary>
    public class 境界ブロックEntityDataModel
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
        /// ComboBoxコード
        /// </summary>
        public int ComboBoxCode { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// タイプ
        /// </summary>
        public string タイプ { get; set; }

        /// <summary>
        /// ブロック幅m
        /// </summary>
        public decimal ブロック幅m { get; set; }

        /// <summary>
        /// ブロック厚m
        /// </summary>
        public decimal ブロック厚m { get; set; }

        /// <summary>
        /// 基礎Co厚m
        /// </summary>
        public decimal 基礎Co厚m { get; set; }

        /// <summary>
        /// 砕石厚m
        /// </summary>
        public decimal 砕石厚m { get; set; }

        /// <summary>
        /// 材料単価CIVILコード
        /// </summary>
        public string 材料単価コード { get; set; }

        /// <summary>
        /// 舗装復旧工単価CIVILコード
        /// </summary>
        public string 舗装復旧工単価コード { get; set; }

        /// <summary>
        /// 取外工単価CIVILコード
        /// </summary>
        public string 取外工単価コード { get; set; }

        /// <summary>
        /// 再利用設置工単価CIVILコード
        /// </summary>
        public string 再利用設置工単価コード { get; set; }
    }
}
