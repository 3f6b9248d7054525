using System;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ
{
    /// <summary>
    /// 街きょ_面積
    /// </summary>
    [Serializable]
    public class 街きょ : 工種データ
    {
        /// <summary>
        /// 街きょ属性番号 
        /// </summary>
        public int DataNo { get; set; }
    }
}
