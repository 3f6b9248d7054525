/*
 * Row type with no extra fields; construction sets TypeName to "即日復旧".
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧
{
    [Serializable]
    public class 即日復旧 : 工種データ
    {
    }
}
