/*
 * Declares no members; every binding and header method it offers is inherited from
 * BaseReoGridHelper.
 */
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Const;

namespace 精算システム_公ます.ViewHelper.Form15計算実行
{
    public class 取付管断面ReoGridHelper : BaseReoGridHelper
    {
    }
}
