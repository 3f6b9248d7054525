/*
 * Row type for this section with no extra members; TypeName records its class name.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ
{
    [Serializable]
    public class 桝接続工 : 工種データ
    {
    }
}
