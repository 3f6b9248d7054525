/*
 * Row type whose constructor overrides the base default so 変更不可行フラグ starts true.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ
{
    [Serializable]
    public class L桝用計算諸元 : 工種データ
    {
        public L桝用計算諸元()
        {
            変更不可行フラグ = true;
        }
    }
}
