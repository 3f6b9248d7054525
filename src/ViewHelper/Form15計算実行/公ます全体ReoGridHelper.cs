/*
 * Declares no members of its own, so row binding, header writing and dropdown building all come
 * unchanged from BaseReoGridHelper.
 */
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Service.計算実行;

namespace 精算システム_公ます.ViewHelper.Form15計算実行
{
    public class 公ます全体ReoGridHelper : BaseReoGridHelper
    {
    }
}
