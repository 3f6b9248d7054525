namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data
{
    /// <summary>
    /// Every value defaults to 0 and none is derived from another. 掘削面積 stays 0 even when 掘削幅 and
    /// 掘削深 are set.
    /// </summary>
    public class Base計算諸元
    {
        #region  共通

        /// <summary>
        /// 掘削幅
        /// </summary>
        public decimal 掘削幅 { get; set; }

        /// <summary>
        /// 延長
        /// </summary>
        public decimal 掘削延長 { get; set; }

        /// <summary>
        /// 掘削深
        /// </summary>
        public decimal 掘削深 { get; set; }

        /// <summary>
        /// 掘削面積
        /// </summary>
        public decimal 掘削面積 { get; set; }

        /// <summary>
        /// 埋戻面積
        /// </summary>
        public decimal 埋戻面積 { get; set; }

        /// <summary>
        /// 復旧面積
        /// </summary>
        public decimal 復旧面積 { get; set; }

        #endregion
    }
}
