/*
 * Row type constructed with 変更不可行フラグ true instead of the base false.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ
{
    [Serializable]
    public class 計算諸元 : 工種データ
    {
        public 計算諸元()
        {
            変更不可行フラグ = true;
        }
    }
}
