namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面
{
    /// <summary>
    /// Its own Co厚 sits beside the inherited 基礎Co厚. They are separate values, and neither updates
    /// the other.
    /// </summary>
    public class U字溝_計算諸元 : ブロック系断面Base
    {
        /// <summary>
        /// Co厚
        /// </summary>
        public decimal Co厚 { get; set; }

        /// <summary>
        /// 内空幅
        /// </summary>
        public decimal 内空幅 { get; set; }

        /// <summary>
        /// 内空高
        /// </summary>
        public decimal 内空高 { get; set; }

        /// <summary>
        /// U字溝面積
        /// </summary>
        public decimal U字溝面積 { get; set; }
    }
}
