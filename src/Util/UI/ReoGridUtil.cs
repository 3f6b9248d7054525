/*
 * Configures ReoGrid spreadsheet controls used as input grids. DefaultSettings hides sheet tabs
 * and headers, cancels paste, copy and cut, disables fill-by-drag and wheel scrolling, then
 * resizes the sheet and applies borders, font and vertical alignment. The calculation-table setup
 * formats and aligns fixed columns over the sheet's current RowCount, so it depends on the sheet
 * already being sized. ForceEditEnd walks a form's control tree to commit in-progress edits, and
 * CalcDataFormatter shows cell data truncated to three decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Interaction;

using unvell.ReoGrid.Rendering;
using 精算システム_公ます.Const;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Util.UI
{
    public class ReoGridUtil
    {

        /// <summary>
        /// 初期化用メソッド
        /// </summary>
        public static void DefaultSettings(ReoGridControl rg, int rows, int columns)
        {
            // シートタブの非表示
            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            // Only the current worksheet is configured; any other sheet in the workbook keeps its
            // defaults.
            Worksheet ws = rg.CurrentWorksheet;


            #region シート単位設定

            // ドラッグによる連続データ入力の無効化
            ws.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // 列幅変更の許可
            ws.SetSettings(WorksheetSettings.Edit_AllowAdjustColumnWidth, true);
            // マウスホイールによるスクロールの無効化
            ws.SetSettings(WorksheetSettings.Behavior_MouseWheelToScroll, false);

            // ドラッグによるセル移動の許可
            ws.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, true);
            // 行高さ変更の許可
            ws.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight, true);

            //ペースト機能の無効化
            ws.BeforePaste += (s, e) =>
                             {
                                 // These handlers cancel every paste, copy and cut on this sheet,
                                 // so data can enter only through editing or code.
                                 e.IsCancelled = true;
                             };

            //コピー機能の無効化
            ws.BeforeCopy += (s, e) =>
                            {
                                e.IsCancelled = true;
                            };

            //切り取り機能の無効化
            ws.BeforeCut += (s, e) =>
                           {
                               e.IsCancelled = true;
                           };



            // 行・列ヘッダーの非表示
            ws.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            #endregion

            // 列・行数リサイズ
            ws.Resize(rows, columns);

            // 枠線の引く
            ws.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // Font and vertical alignment are applied after resizing, so they cover the full new
            // rows-by-columns range.
            ws.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            ws.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            ws.Ranges[RangePosition.EntireRange].Style.VerticalAlign = ReoGridVerAlign.Middle;
            
        }

        /// <summary>
        /// ReoGridの計算実行表用初期化・標準設定の指定
        /// </summary>
        /// <param name="rg"></param>
        public static void 計算実行表DefaultSettings(ReoGridControl rg)
        {
            // Ranges start at row 1, skipping row 0, and columns are zero-based, so columns 3 and
            // 4 are the fourth and fifth columns.
            Worksheet ws = rg.CurrentWorksheet;

            // 小数表示の指定
            ws.SetRangeDataFormat(1, 3, ws.RowCount, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            ws.SetRangeDataFormat(1, 4, ws.RowCount, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // Only column 1 is right-aligned.
            ws.Ranges[1, 1, ws.RowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;
            // A width of 6 starting at index 3 centres columns 3 through 8.
            ws.Ranges[1, 3, ws.RowCount, 6].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges[1, 3, ws.RowCount, 6].Style.VerticalAlign = ReoGridVerAlign.Middle;
        }

        /// <summary>
        /// シートの数値セルを指定小数点位置で表示するための設定を行う
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="range"></param>
        /// <param name="decimalPlaces"></param>
        public static void NumFormatSetting(Worksheet sheet, string range, short decimalPlaces = 3)
        {
            // The range is an address string such as "A1:C10". Numbers show without thousands
            // separators and with a leading minus, so 3 places turns -1234.5 into -1234.500.
            sheet.SetRangeDataFormat(range, CellDataFormatFlag.Number, new NumberDataFormatter.NumberFormatArgs
            {
                UseSeparator = false,
                DecimalPlaces = decimalPlaces,
                NegativeStyle = NumberDataFormatter.NumberNegativeStyle.Minus
            });
        }

        /// <summary>
        /// 文字出力用string型からnull or 文字列に変換するメソッド
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertCellStringData(string value)
        {
            // Null, empty and whitespace-only strings all become null so the cell stays empty;
            // other strings pass through untrimmed.
            return string.IsNullOrWhiteSpace(value) ? null : value;
        }

        /// <summary>
        /// [内部メソッド]再帰的に画面上のReoGridControlの一覧を取得する。
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static List<unvell.ReoGrid.ReoGridControl> GetAllReoGrids(Control parent)
        {
            List<unvell.ReoGrid.ReoGridControl> list = new List<unvell.ReoGrid.ReoGridControl>();

            foreach (Control ctrl in parent.Controls)
            {
                // The search stops at a ReoGridControl and does not look into its children; other
                // containers are searched to any depth.
                if (ctrl is unvell.ReoGrid.ReoGridControl rg)
                {
                    list.Add(rg);
                }
                else if(ctrl.Controls.Count > 0)
                {
                    list.AddRange(GetAllReoGrids(ctrl));
                }
            }
            return list;
        }

        /// <summary>
        /// ReoGridが編集中の場合はセル編集を強制終了したうえでForm操作を続行する
        /// ただし、編集終了時に発生する独自イベントは発火しない
        /// </summary>
        /// <param name="form"></param>
        public static void ForceEditEnd(Form form)
        {
            try
            {
                foreach (unvell.ReoGrid.ReoGridControl rg in GetAllReoGrids(form))
                {
                    foreach (unvell.ReoGrid.Worksheet ws in rg.Worksheets)
                    {
                        // For each grid and sheet with a cell under edit, the editor's current
                        // text is stored directly as that cell's data.
                        if (ws.EditingCell != null)
                        {
                            var pos = ws.EditingCell.Position;
                            var txt = ws.CellEditText;
                            ws.Cells[pos].Data = txt;
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Any exception is only logged at debug level, and the caller carries on as if
                // every edit had been committed.
                Service.LogService.PrintDebugLog(ex.Message);
            }
        }
    }

    /// <summary>
    /// A custom ReoGrid formatter that accepts only the format name "custom-number" and shows
    /// non-null data truncated to three decimals.
    /// </summary>
    class CalcDataFormatter : IDataFormatter
    {
        public string FormatCell(Cell cell)
        {
            var data = cell.GetData<object>();
            if (data != null)
            {
                
                Service.LogService.PrintDebugLog("----------------------------------------------");
                // Data goes through a string, so unparsable text shows 0.000 and negatives move
                // down to the next thousandth (-1.2341 → -1.235), while 1.23456 shows 1.234. A
                // separator line is logged for every cell formatted.
                return (data.ConvertToString().ConvertTo3DP_計算用()).ToString("F3");
            }
            else
            {
                // Empty cells return null instead of a formatted string.
                return null;
            }
        }

        public bool PerformTestFormat() => false;

        public bool IsValidFormat(string format) => format == "custom-number";

        public bool RequireCultureInfo => false;
    }
}
