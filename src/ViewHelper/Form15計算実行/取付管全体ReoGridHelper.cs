/*
 * Declares no members; all grid binding behaviour is inherited from BaseReoGridHelper.
 */
using unvell.ReoGrid;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算タイプ;

namespace 精算システム_公ます.ViewHelper.Form15計算実行
{
    public class 取付管全体ReoGridHelper : BaseReoGridHelper
    {
    }
}
