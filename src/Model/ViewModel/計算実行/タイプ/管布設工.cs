/*
 * Plain 工種データ subclass; 管布設工List in 公ます断面計算ViewModel holds instances of it.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ
{
    [Serializable]
    public class 管布設工 : 工種データ
    {
    }
}
