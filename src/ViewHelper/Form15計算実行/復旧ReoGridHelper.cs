/*
 * Binds three blocks, 材料, 仮復旧 and 即日復旧, into a worksheet. Each block is one header row followed by
 * one row per item, written through the inherited BindToGridViewRow. Each method takes the row to
 * start at and returns the row after its last item, so a caller can chain them to stack the
 * blocks. Each method also hooks the inherited BeforeCellEditEvent onto the sheet's BeforeCellEdit
 * event.
 */
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using System.Linq;
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;

namespace 精算システム_公ます.ViewHelper.Form15計算実行
{
    public class 復旧ReoGridHelper : BaseReoGridHelper
    {
        /// <summary>
        /// Writes the header even for an empty list, so an empty list still returns startRowNum +
        /// 1; this header is light blue with red text, unlike the pink headers below.
        /// </summary>
        public int BindTo材料(List<材料> data, Worksheet sheet, int startRowNum)
        {
            // ヘッダー行
            sheet.Cells[startRowNum, 1].Data = "材料";
            sheet.Ranges[startRowNum, 1, 1, 9].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[startRowNum, 1, 1, 1].Style.TextColor = ReoGridSttings.赤;
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true,
            };

            foreach (var (value, index) in data.Select((value, index) => (value, index)))
            {
                var row = startRowNum + 1 + index;
                // Rows use the default is公ます = true, so BindToGridViewRow adds no 単価区分 dropdown to
                // them.
                BindToGridViewRow(value, sheet, row);
            }

            sheet.BeforeCellEdit += BeforeCellEditEvent;

            return startRowNum + 1 + data.Count();
        }

        public int BindTo仮復旧(List<仮復旧> data, Worksheet sheet, int startRowNum)
        {
            // Empty or null input writes nothing, not even the header, and returns startRowNum
            // unchanged, so the next block starts in the same row.
            if (data == null || data.Count().Equals(0))
                return startRowNum;

            // ヘッダー行
            sheet.Cells[startRowNum, 1].Data = "仮復旧";
            sheet.Ranges[startRowNum, 1, 1, 9].Style.BackColor = ReoGridSttings.薄ピンク;
            sheet.Cells[startRowNum, 1].Style.HAlign = ReoGridHorAlign.Left;
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true,
            };

            foreach (var (value, index) in data.Select((value, index) => (value, index)))
            {
                var row = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, row);
            }

            sheet.BeforeCellEdit += BeforeCellEditEvent;

            // E.g. start 10 with 4 items: header at 10, items at 11 to 14, returns 15.
            return startRowNum + 1 + data.Count();
        }

        public int BindTo即日復旧(List<即日復旧> data, Worksheet sheet, int startRowNum)
        {
            // Same rule as 仮復旧: no items means no header and no change to the row position.
            if (data == null || data.Count().Equals(0))
                return startRowNum;

            // ヘッダー行
            sheet.Cells[startRowNum, 1].Data = "即日復旧";
            sheet.Ranges[startRowNum, 1, 1, 9].Style.BackColor = ReoGridSttings.薄ピンク;
            sheet.Cells[startRowNum, 1].Style.HAlign = ReoGridHorAlign.Left;
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true,
            };

            foreach (var (value, index) in data.Select((value, index) => (value, index)))
            {
                var row = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, row);
            }

            sheet.BeforeCellEdit += BeforeCellEditEvent;

            return startRowNum + 1 + data.Count();
        }

    }
}
