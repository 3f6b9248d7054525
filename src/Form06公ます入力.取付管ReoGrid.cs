/*
 * Builds the small ReoGrid input grids for the 取付管 section of Form06公ます入力, with one method per
 * surface type: 舗装(歩), 舗装(車), 街渠 and 歩道止石. Each method creates a ReoGridControl at a fixed
 * location and size, appends the caller's num to its Name so several instances can be told apart,
 * and sets up a two-column sheet with labels in column A and values in column B. The two paving
 * grids hold only a read-only header row. The 街渠 and 歩道止石 grids unlock part of column B, put
 * dropdown cells in it, and fill the thickness cells from CacheDataStore when a block is chosen in
 * B2. Every sheet cancels copy, cut and paste.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Const;
using 精算システム_公ます.Service.公ます入力;
using 精算システム_公ます.Util.Extension;
using unvell.ReoGrid.CellTypes;

namespace 精算システム_公ます
{
    public partial class Form06公ます入力 : Form
    {
        /* インスタンス化されたコントロール */

        // 取付管_舗装_歩用のデータグリッドコントロール作成
        private ReoGridControl CreateControll_取付管_舗装歩_ReoGrid(int num)
        {
            // _reoGridControl_取付管_舗装_歩 のインスタンス化
            var _reoGridControl_取付管_舗装_歩 = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rg舗装_歩_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3,
            };
            // The sheet tab strip and vertical scrollbar are turned off at workbook level, so the
            // grid shows its single sheet with no scrolling chrome.
            _reoGridControl_取付管_舗装_歩.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            _reoGridControl_取付管_舗装_歩.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // All later settings, data and events go to this one current worksheet, which is the
            // only sheet the control exposes.
            var sheet = _reoGridControl_取付管_舗装_歩.CurrentWorksheet;
            // ドラッグによる連続データ入力禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // 行見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            // 列見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);

            // One row by two columns: A1 holds the section label and B1 the column caption, so
            // this grid has no data cells.
            sheet.Resize(rows: 1, cols: 2);

            //罫線を一時非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            #region 初期データ準備
            // These are fixed captions. Nothing in this method writes B1 again or adds rows under
            // it.
            sheet.Cells["A1"].Data = "舗装(歩)";
            sheet.Cells["B1"].Data = "値";
            #endregion

            #region Style設定＆スクロール禁止設定
            // In a 1x2 sheet, A1:B1 is the whole sheet, so this has the same effect as the
            // EntireRange font size used in the 車 grid.
            sheet.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.SetColumnsWidth(0, 1, 200);
            sheet.SetColumnsWidth(1, 1, 150);
            // The whole 1x2 sheet is read-only, so the user cannot edit any cell of this grid.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
            #endregion

            // Cancelling BeforePaste, BeforeCopy and BeforeCut stops clipboard operations, so
            // values reach the sheet only through the code here or normal cell editing.
            sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            // The control is returned unparented. The caller decides where it is added and how it
            // is positioned relative to the other grids.
            return _reoGridControl_取付管_舗装_歩;
        }

        // 取付管_舗装_車用のデータグリッドコントロール作成
        private ReoGridControl CreateControll_取付管_舗装車_ReoGrid(int num)
        {
            // _reoGridControl_取付管_舗装_車 のインスタンス化
            var _reoGridControl_取付管_舗装_車 = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rg舗装_車_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3,
            };
            // Same workbook settings as the 歩 grid. Only the Name prefix and the A1 label differ
            // between these two paving methods.
            _reoGridControl_取付管_舗装_車.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            _reoGridControl_取付管_舗装_車.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            var sheet = _reoGridControl_取付管_舗装_車.CurrentWorksheet;
            // ドラッグによる連続データ入力禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // 行見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            // 列見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);

            // Also a single header row, so this grid is display-only, like the 歩 grid.
            sheet.Resize(rows: 1, cols: 2);

            //罫線を一時非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            #region 初期データ準備
            // A1 tells this grid apart from the 歩 grid, whose layout and styling are the same.
            sheet.Cells["A1"].Data = "舗装(車)";
            sheet.Cells["B1"].Data = "値";
            #endregion

            #region Style設定＆スクロール禁止設定
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.SetColumnsWidth(0, 1, 200);
            sheet.SetColumnsWidth(1, 1, 150);
            // The entire 1x2 sheet is locked, and no range is unlocked afterwards.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
            #endregion

            // Clipboard operations are blocked in the same way as in the other grids.
            sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            // Returned without a parent, ready for the caller to place.
            return _reoGridControl_取付管_舗装_車;
        }

        // 取付管_街渠用のデータグリッドコントロール作成
        private ReoGridControl CreateControll_取付管_街渠_ReoGrid(int num)
        {
            // _reoGridControl_取付管_街渠 のインスタンス化
            var _reoGridControl_取付管_街渠 = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rg街渠_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3,
            };
            // Tabs and the vertical scrollbar are hidden. With 10 rows, the fixed 296-pixel
            // control height limits how much of the sheet is visible.
            _reoGridControl_取付管_街渠.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            _reoGridControl_取付管_街渠.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            var sheet = _reoGridControl_取付管_街渠.CurrentWorksheet;
            // ドラッグによる連続データ入力禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // 行見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            // 列見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);

            // Ten rows: row 1 is the header and rows 2 to 10 hold the block, four thicknesses,
            // construction type, special-excavation type and its width and height.
            sheet.Resize(rows: 10, cols: 2);

            //罫線を一時非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            #region 初期データ準備
            // Labels in A2:A10 line up row for row with the value cells B2:B10 that are filled
            // below and by the B2 change handler.
            sheet.Cells["A1"].Data = "街渠";
            sheet.Cells["A2"].Data = "ブロック";
            sheet.Cells["A3"].Data = "後厚(m)";
            sheet.Cells["A4"].Data = "前厚(m)";
            sheet.Cells["A5"].Data = "調整Co厚(m)";
            sheet.Cells["A6"].Data = "砕石厚(m)";
            sheet.Cells["A7"].Data = "ブロック施工タイプ";
            sheet.Cells["A8"].Data = "特殊堀タイプ";
            sheet.Cells["A9"].Data = "特殊堀幅(m)";
            sheet.Cells["A10"].Data = "特殊堀高(m)";
            sheet.Cells["B1"].Data = "値";
            #endregion

            /* セル書式設定 */
            #region Style設定＆スクロール禁止設定
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            // Label alignment covers A1:A10. A1 is then recoloured 薄紫 while A2:A10 get grey, as
            // the header and field labels.
            sheet.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A2:A10"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // B2:B7 are shaded 薄黄. B8:B10 are made editable below but are not included in this
            // range.
            sheet.Ranges["B2:B7"].Style.BackColor = ReoGridSttings.薄黄;
            // 3桁表示対応
            sheet.SetRangeDataFormat(2, 1, 4, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // The numeric format was applied to zero-based row 2, column 1, spanning 4 rows and 1
            // column, which is B3:B6. These are the four thickness cells the B2 handler fills, and
            // here they are centred.
            sheet.Ranges[2, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // Row 8, column 1, 2 rows is B9:B10, the 特殊堀幅 and 特殊堀高 cells, which get the same
            // decimal format and centring.
            sheet.SetRangeDataFormat(8, 1, 2, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[8, 1, 2, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // The column widths are fixed at 200 for the labels and 150 for the values. The second
            // call sets column 1 after the first.
            sheet.SetColumnsWidth(0, 10, 200);
            sheet.SetColumnsWidth(1, 10, 150);
            // The order matters here. The whole sheet is locked first and then B2:B10 is unlocked.
            // If the order were reversed, the EntireRange assignment would lock the value cells
            // again.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B10"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
            #endregion

            #region コントロール・イベント紐づけ
            sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            // Each DropdownListCell takes its items from _公ます入力Service.ComboBoxListData作成, which
            // is built from the matching ComboBoxData field on this form.
            var kind_街渠ブロックComboBoxDatas = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_街渠ブロックComboBoxData));
            var kind_街渠ブロック施工タイプComboBoxDatas = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_街渠ブロック施工タイプComboBoxData));

            var kind_街渠特殊堀ComboBoxDatas = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_街渠特殊堀ComboBoxData));

            // Dropdowns go in B2 (block), B7 (construction type) and B8 (special-excavation type).
            // B3:B6, B9 and B10 remain plain editable cells.
            sheet["B2"] = kind_街渠ブロックComboBoxDatas;
            sheet["B7"] = kind_街渠ブロック施工タイプComboBoxDatas;
            sheet["B8"] = kind_街渠特殊堀ComboBoxDatas;
            // The handler captures the local sheet. It reacts to every cell change in this grid
            // but acts only on B2.
            sheet.CellDataChanged += (s, e) =>
            {
                // Because of this position check, changes to B3:B6 made by this handler are not
                // treated as a new block choice.
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    // A non-blank selection is looked up in the cache. A blank or whitespace
                    // selection resets the thicknesses instead.
                    var 選択値 = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        // The displayed text is turned back into a key through
                        // _街渠ブロックComboBoxData, and the first 街きょList entry whose ComboBoxCode
                        // equals that key is used. First throws if no entry matches.
                        var _街渠 = CacheDataStore.街きょList.Where(a => a.ComboBoxCode.Equals(_公ます入力Service.ConvertValueToKey(_街渠ブロックComboBoxData, 選択値))).First();
                        // The four thickness fields fill B3:B6 in label order: 後厚, 前厚, 基礎Co厚
                        // (shown under the 調整Co厚 label) and 砕石厚.
                        sheet.Cells["B3"].Data = _街渠.後厚m;
                        sheet.Cells["B4"].Data = _街渠.前厚m;
                        sheet.Cells["B5"].Data = _街渠.基礎Co厚m;
                        sheet.Cells["B6"].Data = _街渠.砕石厚m;
                    }
                    else
                    {
                        // On an empty selection, B3:B6 each receive the string "0.000", not a
                        // numeric value.
                        sheet.Cells["B3"].Data = "0.000";
                        sheet.Cells["B4"].Data = "0.000";
                        sheet.Cells["B5"].Data = "0.000";
                        sheet.Cells["B6"].Data = "0.000";
                    }
                }
            };

            #endregion

            // Returned without a parent. The dropdowns and the B2 handler stay attached to its
            // worksheet.
            return _reoGridControl_取付管_街渠;
        }

        // 取付管_歩道止石用のデータグリッドコントロール作成
        private ReoGridControl CreateControll_取付管_歩道止石_ReoGrid(int num)
        {
            // _reoGridControl_取付管_歩道止石 のインスタンス化
            var _reoGridControl_取付管_歩道止石 = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rg歩道止石_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3,
            };
            // Same workbook settings as the other grids.
            _reoGridControl_取付管_歩道止石.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            _reoGridControl_取付管_歩道止石.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            var sheet = _reoGridControl_取付管_歩道止石.CurrentWorksheet;
            // ドラッグによる連続データ入力禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // 行見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowRowHeader, false);
            // 列見出し表示禁止
            sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowColumnHeader, false);

            // Six rows: header, block, three thicknesses and the construction type.
            sheet.Resize(rows: 6, cols: 2);

            //罫線を一時非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            #region 初期データ準備
            // The labels in A2:A6 match the editable value cells B2:B6.
            sheet.Cells["A1"].Data = "歩道止石";
            sheet.Cells["A2"].Data = "ブロック";
            sheet.Cells["A3"].Data = "ブロック厚(m)";
            sheet.Cells["A4"].Data = "基礎Co厚(m)";
            sheet.Cells["A5"].Data = "砕石厚(m)";
            sheet.Cells["A6"].Data = "ブロック施工タイプ";
            sheet.Cells["B1"].Data = "値";
            #endregion

            #region Style設定＆スクロール禁止設定
            // Font size is applied to A1:B6, which covers every cell of this 6x2 sheet.
            sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // A4 is set to 薄紫 after A2:A6 were set to grey, so the later assignment wins and only
            // the 基礎Co厚 label differs from the other field labels.
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // 3桁表示対応
            sheet.SetRangeDataFormat(2, 1, 3, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // Zero-based row 2, column 1, 3 rows is B3:B5, the three thickness cells filled from
            // the cache, which get the decimal format and centring.
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 6, 200);
            sheet.SetColumnsWidth(1, 6, 150);
            // The sheet is locked first and B2:B6 is unlocked afterwards. Swapping these two lines
            // would leave every value cell read-only.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });
            #endregion

            #region コントロール・イベント紐づけ
            sheet.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };
            sheet.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            // Dropdown items come from the form's 歩道止石 ComboBoxData fields through the same
            // service call used for 街渠.
            var kind_歩道止石ブロックComboBoxDatas = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_歩道止石ブロックComboBoxData));
            var kind_歩道止石ブロック施工タイプComboBoxDatas = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_歩道止石ブロック施工タイプComboBoxData));

            // B2 holds the block dropdown and B6 the construction-type dropdown. B3:B5 remain
            // editable, and the handler below also writes them.
            sheet["B2"] = kind_歩道止石ブロックComboBoxDatas;
            sheet["B6"] = kind_歩道止石ブロック施工タイプComboBoxDatas;
            // Only a change to B2 acts, so the handler's own writes to B3:B5 do not start another
            // lookup.
            sheet.CellDataChanged += (s, e) =>
            {
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    var 選択値 = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        // The selected text is mapped to its key through _歩道止石ブロックComboBoxData and
                        // matched against 歩道止石List.ComboBoxCode. First throws when nothing
                        // matches.
                        var _ブロック = CacheDataStore.歩道止石List.Where(a => a.ComboBoxCode.Equals(_公ます入力Service.ConvertValueToKey(_歩道止石ブロックComboBoxData, 選択値))).First();
                        sheet.Cells["B3"].Data = _ブロック.ブロック厚m;
                        sheet.Cells["B4"].Data = _ブロック.基礎Co厚m;
                        sheet.Cells["B5"].Data = _ブロック.砕石厚m;
                    }
                    else
                    {
                        // A blank selection writes the string "0.000" to each of B3:B5.
                        sheet.Cells["B3"].Data = "0.000";
                        sheet.Cells["B4"].Data = "0.000";
                        sheet.Cells["B5"].Data = "0.000";
                    }
                }
            };
            #endregion

            // The configured control is returned for the caller to add to the form.
            return _reoGridControl_取付管_歩道止石;
        }
    }
}
