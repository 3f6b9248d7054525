/*
 * Empty 工種データ subclass; only its class name, copied into TypeName, distinguishes it.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.取付管全体
{
    [Serializable]
    public class 取付管占有延長 : 工種データ
    {
    }
}
