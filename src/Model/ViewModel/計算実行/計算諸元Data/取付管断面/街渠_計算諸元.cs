namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面
{
    /// <summary>
    /// Repeats 総厚 and ブロック施工タイプ instead of deriving from ブロック系断面Base, so it cannot be passed where
    /// that base is expected. エプロン平均厚 is stored, not computed from 前厚 and 後厚.
    /// </summary>
    public class 街渠_計算諸元 : 取付管断面Base
    {
        /// <summary>
        /// 前厚
        /// </summary>
        public decimal 前厚 { get; set; }

        /// <summary>
        /// 後厚
        /// </summary>
        public decimal 後厚 { get; set; }

        /// <summary>
        /// エプロン平均厚
        /// </summary>
        public decimal エプロン平均厚 { get; set; }

        /// <summary>
        /// 基礎砕石厚
        /// </summary>
        public decimal 基礎砕石厚 { get; set; }

        /// <summary>
        /// Co厚
        /// </summary>
        public decimal Co厚 { get; set; }

        /// <summary>
        /// 調整Co厚
        /// </summary>
        public decimal 調整Co厚 { get; set; }

        /// <summary>
        /// 総厚
        /// </summary>
        public decimal 総厚 { get; set; }

        /// <summary>
        /// 街渠面積
        /// </summary>
        public decimal 街渠面積 { get; set; }

        /// <summary>
        /// 施工タイプ
        /// </summary>
        public int ブロック施工タイプ { get; set; }
    }
}
