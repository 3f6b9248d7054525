/*
 * Plain 工種データ subclass identified by type and by TypeName "境石ブロック設置工".
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面
{
    [Serializable]
    public class 境石ブロック設置工 : 工種データ
    {
    }
}
