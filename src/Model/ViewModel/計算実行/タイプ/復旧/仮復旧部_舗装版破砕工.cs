/*
 * Distinct 工種データ type for this section; its TypeName holds the class name.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧
{
    [Serializable]
    public class 仮復旧部_舗装版破砕工 : 工種データ
    {
    }
}
