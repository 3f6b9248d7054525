/*
 * Adds a 舗装集計 header variant on top of the shared binding in BaseReoGridHelper: pink and
 * left-aligned across columns 1 to 9.
 */
using unvell.ReoGrid;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;

namespace 精算システム_公ます.ViewHelper.Form20舗装集計計算実行
{
    public class 舗装集計計算実行ReoGridHelper : BaseReoGridHelper
    {
        /// <summary>
        /// 舗装集計計算実行のピンクのヘッダー
        /// </summary>
        /// <param name="title"></param>
        /// <param name="sheet"></param>
        /// <param name="startRowNum"></param>
        /// <returns></returns>
        public int BindToGridViewPinkHeaderRow(string title, Worksheet sheet, int startRowNum)
        {
            sheet.Cells[startRowNum, 1].Data = title;
            sheet.Ranges[startRowNum, 1, 1, 9].Style.BackColor = ReoGridSttings.ピンク;
            sheet.Ranges[startRowNum, 1, 1, 9].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // The tag marks the row with IsHeader but carries no Data; the return value is the row
            // directly under the header, where data goes next.
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true
            };
            return startRowNum + 1;
        }
    }
}
