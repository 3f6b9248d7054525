/*
 * Adds nothing to 工種データ; the base constructor sets TypeName to "桝設置工".
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.公ます全体
{
    [Serializable]
    public class 桝設置工 : 工種データ
    {
    }
}
