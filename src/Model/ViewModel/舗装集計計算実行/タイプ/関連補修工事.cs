using System;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ
{
    /// <summary>
    /// 関連補修工事
    /// </summary>
    [Serializable]
    public class 関連補修工事 : 工種データ
    {
    }
}
