using System;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ
{
    /// <summary>
    /// 舗装復旧
    /// </summary>
    [Serializable]
    public class 舗装復旧 : 工種データ
    {
    }
}
