namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面
{
    /// <summary>
    /// ブロック施工タイプ is a plain int, and no range is checked here. 総厚 is stored, not computed from
    /// ブロック厚, 基礎Co厚 and 砕石厚.
    /// </summary>
    public class ブロック系断面Base : 取付管断面Base
    {
        /// <summary>
        /// ブロック厚
        /// </summary>
        public decimal ブロック厚 { get; set; }

        /// <summary>
        /// 基礎Co厚
        /// </summary>
        public decimal 基礎Co厚 { get; set; }

        /// <summary>
        /// 砕石厚
        /// </summary>
        public decimal 砕石厚 { get; set; }

        /// <summary>
        /// 総厚
        /// </summary>
        public decimal 総厚 { get; set; }

        /// <summary>
        /// ブロック面積
        /// </summary>
        public decimal ブロック面積 { get; set; }

        /// <summary>
        /// ブロック施工タイプ
        /// </summary>
        public int ブロック施工タイプ { get; set; }
    }
}
