/*
 * Empty 工種データ subclass so these rows get their own type and TypeName.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面
{
    [Serializable]
    public class 客土掘削工 : 工種データ
    {
    }
}
