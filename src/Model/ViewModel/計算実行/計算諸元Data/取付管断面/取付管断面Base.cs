namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面
{
    /// <summary>
    /// The explicit 0 initializers equal the decimal default. 平均掘削深 is stored apart from the
    /// upstream and downstream depths and is never averaged here.
    /// </summary>
    public class 取付管断面Base : Base計算諸元
    {
        /// <summary>
        /// 平均掘削深
        /// </summary>
        public decimal 平均掘削深 { get; set; } = 0;

        /// <summary>
        /// 上流側掘削深
        /// </summary>
        public decimal 上流側掘削深 { get; set; } = 0;

        /// <summary>
        /// 下流側掘削深
        /// </summary>
        public decimal 下流側掘削深 { get; set; } = 0;

        #region "舗装"

        /// <summary>
        /// 舗装控除面積
        /// </summary>
        public decimal 舗装控除面積 { get; set; } = 0;

        /// <summary>
        /// 舗装版破砕面積
        /// </summary>
        public decimal 舗装版破砕面積 { get; set; } = 0;

        #endregion
    }
}
