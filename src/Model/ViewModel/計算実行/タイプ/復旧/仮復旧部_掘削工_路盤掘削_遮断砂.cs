/*
 * Adds no members; separates these rows from the 砕石 variant by type and TypeName.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧
{
    [Serializable]
    public class 仮復旧部_掘削工_路盤掘削_遮断砂 : 工種データ
    {
    }
}
