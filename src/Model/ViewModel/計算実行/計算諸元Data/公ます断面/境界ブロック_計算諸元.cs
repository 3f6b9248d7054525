namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面
{
    /// <summary>
    /// Derives straight from Base計算諸元, unlike the 取付管断面 class with the same name.
    /// </summary>
    public class 境界ブロック_計算諸元 : Base計算諸元
    {
        /// <summary>
        /// ブロック面積
        /// </summary>
        public decimal ブロック面積 { get; set; }

        /// <summary>
        /// 総厚
        /// </summary>
        public decimal 総厚 { get; set; }
    }
}
