using System;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ
{
    /// <summary>
    /// 追加工種
    /// </summary>
    [Serializable]
    public class 追加工種 : 工種データ
    {
    }
}
