namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面
{
    /// <summary>
    /// The four areas are stored independently. None is derived from the inherited dimensions or
    /// from another.
    /// </summary>
    public class 丸ます_計算諸元 : Base計算諸元
    {
        /// <summary>
        /// 舗装版破砕面積
        /// </summary>
        public decimal 舗装版破砕面積 { get; set; }

        /// <summary>
        /// 舗装控除
        /// </summary>
        public decimal 舗装控除面積 { get; set; }

        /// <summary>
        /// 桝本体面積
        /// </summary>
        public decimal 桝本体面積 { get; set; }

        /// <summary>
        /// 桝蓋面積
        /// </summary>
        public decimal 桝蓋面積 { get; set; }
    }
}
