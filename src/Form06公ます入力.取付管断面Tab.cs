/*
 * Builds the ReoGrid spreadsheet controls used as label/value input panels on this form.
 * Create画面左下取付管断面Tab rebuilds the lower-left tab set with one page per entry in
 * _data.公ます_詳細.取付管断面List. Each page gets grids chosen by the entry's 路面状況CODE, plus an
 * excavation/backfill grid. Create画面左上公ますGrid configures the upper-left rg桝 grid with labels,
 * number formats, editable cells and dropdowns. The grid builders share the same base setup and
 * name each control from its section kind and a 1-based number. Every grid cancels paste, copy and
 * cut.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Service;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using static 精算システム_公ます.Const.ReoGridSttings;
using 精算システム_公ます.Service.公ます入力;
using NLog;

namespace 精算システム_公ます
{
    public partial class Form06公ます入力 : Form
    {
        /// <summary>
        /// Builds a one-row sidewalk pavement grid with only a title cell and a "値" header, and the
        /// whole sheet read-only, so it shows a heading and takes no input. The num argument is
        /// appended to the control name, so grids on different tabs get distinct names such as
        /// "rg舗装_歩_公ます_2".
        /// </summary>
        private ReoGridControl CreateControll_公ます_舗装歩_ReoGrid(int num)
        {
            var rg = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rg舗装_歩_公ます_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3
            };

            // The sheet tab strip and vertical scrollbar are turned off because the control is
            // sized to show its few rows directly.
            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var wsh = rg.CurrentWorksheet;
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, false);
            wsh.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // Shrinks the sheet to exactly 1 row by 2 columns, so only A1 and B1 exist and the
            // cell addresses used below must stay inside that range.
            wsh.Resize(1, 2);
            wsh.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            wsh["A1"] = "舗装(歩)";
            wsh["B1"] = "値";
            wsh.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            wsh.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            wsh.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            wsh.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            wsh.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            wsh.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

            // Column A is 200 wide and column B is 150, so 350 of the control's 360 width is used.
            wsh.SetColumnsWidth(0, 1, 200);
            wsh.SetColumnsWidth(1, 1, 150);

            // Locks every cell; nothing in this grid is re-opened afterwards.
            wsh.Ranges[RangePosition.EntireRange].IsReadonly = true;
            wsh.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });


            //カット、貼り付け、コピー、ペースト、ドラッグによるセルの移動を抑止
            wsh.BeforePaste += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            // Setting IsCancelled in each Before* handler stops the operation, so copy and cut are
            // blocked as well as paste.
            wsh.BeforeCopy += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCut += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };

            return rg;
        }

        /// <summary>
        /// Builds the four-row special-excavation grid: a title row, width and height in metres,
        /// and a remarks row. is公ます picks the "公ます" or "取付管" segment of the control name, so the
        /// same builder can serve both sides without name clashes. The cross-section tab builder
        /// passes false.
        /// </summary>
        private ReoGridControl CreateControll_特殊堀_ReoGrid(int num, bool is公ます)
        {
            var rg = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rg特殊堀_" + (is公ます ? "公ます" : "取付管") + "_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3
            };

            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var wsh = rg.CurrentWorksheet;
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, false);
            wsh.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // Four rows by two columns: A1 title, A2 width, A3 height, A4 remarks, with the values
            // in column B.
            wsh.Resize(4, 2);
            wsh.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            wsh["A1"] = "特殊堀";
            wsh["A2"] = "幅(m)";
            wsh["A3"] = "高(m)";
            wsh["A4"] = "備考";
            wsh["B1"] = "値";
            wsh.Ranges["A1:B4"].Style.FontSize = ReoGridSttings.FontSize;
            wsh.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            wsh.Ranges["A1:A4"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            wsh.Ranges["A1:A4"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // Label cells A2:A4 are gray while the title A1 is light purple, the same colours the
            // other builders use for labels and titles.
            wsh.Ranges["A2:A4"].Style.BackColor = ReoGridSttings.グレー;
            wsh.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;

            wsh.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            wsh.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

            // Only B2:B3 get the decimal number format; B4 stays plain text for free remarks.
            wsh.SetRangeDataFormat("B2:B3", unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            wsh.Ranges["B2:B3"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            wsh.SetColumnsWidth(0, 4, 200);
            wsh.SetColumnsWidth(1, 4, 150);

            // Order matters: the whole sheet is locked first and then B2:B4 are unlocked; swapping
            // these two lines would leave the value cells read-only.
            wsh.Ranges[RangePosition.EntireRange].IsReadonly = true;
            wsh.Ranges["B2:B4"].IsReadonly = false;
            wsh.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });


            //カット、貼り付け、コピー、ペースト、ドラッグによるセルの移動を抑止
            wsh.BeforePaste += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCopy += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCut += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };

            return rg;
        }

        /// <summary>
        /// Builds the setback-pavement grid. It matches the sidewalk pavement grid cell for cell
        /// and differs only in the control name and the A1 text; it is a heading with no editable
        /// cells.
        /// </summary>
        private ReoGridControl CreateControll_公ます_セットバック舗装_ReoGrid(int num)
        {
            var rg = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(15, 39),
                Name = "rgセットバック舗装_公ます_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(360, 296),
                TabIndex = 3
            };

            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var wsh = rg.CurrentWorksheet;
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, false);
            wsh.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            wsh.Resize(1, 2);
            wsh.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            wsh["A1"] = "セットバック舗装";
            wsh["B1"] = "値";
            wsh.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            wsh.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            wsh.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            wsh.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            wsh.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            wsh.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

            wsh.SetColumnsWidth(0, 1, 200);
            wsh.SetColumnsWidth(1, 1, 150);

            wsh.Ranges[RangePosition.EntireRange].IsReadonly = true;

            wsh.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });


            //カット、貼り付け、コピー、ペースト、ドラッグによるセルの移動を抑止
            wsh.BeforePaste += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCopy += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCut += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };

            return rg;
        }

        /// <summary>
        /// Builds the five-row excavation/backfill grid that sits beside the main grid on a tab.
        /// Its x position 375 equals the left grids' x of 15 plus their width of 360, so it starts
        /// where they end. It is wider, at 476.
        /// </summary>
        private ReoGridControl CreateControll_掘削埋戻_ReoGrid(int num, bool is公ます)
        {
            var rg = new ReoGridControl
            {
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(375, 39),
                Name = "rg掘削埋戻_" + (is公ます ? "公ます" : "取付管") + "_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(476, 296),
                TabIndex = 3
            };

            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var wsh = rg.CurrentWorksheet;
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, false);
            wsh.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // Five rows by two columns: a title and four deduction quantities (length m, area m2,
            // two volumes m3).
            wsh.Resize(5, 2);
            wsh.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            wsh["A1"] = "掘削・埋戻";
            wsh["A2"] = "切断・控除長(m)";
            wsh["A3"] = "舗装・控除面積(m2)";
            wsh["A4"] = "掘削・路面控除量(m3)";
            wsh["A5"] = "埋戻・控除量(m3)";
            wsh["B1"] = "値";
            wsh.Ranges["A1:B5"].Style.FontSize = ReoGridSttings.FontSize;
            wsh.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            wsh.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            wsh.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;

            wsh.Ranges["A2:A5"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            wsh.Ranges["A2:A5"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["A2:A5"].Style.BackColor = ReoGridSttings.グレー;

            wsh.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            wsh.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

            //セルの書式と配置の設定
            wsh.SetRangeDataFormat(new RangePosition(1, 1, 4, 1), unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            wsh.Ranges[new RangePosition(1, 1, 4, 1)].Style.HorizontalAlign = ReoGridHorAlign.Center;

            wsh.SetColumnsWidth(0, 5, 200);
            wsh.SetColumnsWidth(1, 5, 150);

            // As in the special-excavation grid, the sheet is locked before B2:B5 are unlocked, so
            // those four cells are the only editable ones.
            wsh.Ranges[RangePosition.EntireRange].IsReadonly = true;
            wsh.Ranges["B2:B5"].IsReadonly = false;
            wsh.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });


            //カット、貼り付け、コピー、ペースト、ドラッグによるセルの移動を抑止
            wsh.BeforePaste += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCopy += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCut += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };

            return rg;
        }

        /// <summary>
        /// Rebuilds the cross-section tabs from scratch, one page per 取付管断面List entry, in list
        /// order. Each page's title is its 1-based number plus the road-surface name. The page's
        /// controls depend on 路面状況CODE, and every page ends with an excavation/backfill grid.
        /// Calling this again discards the earlier pages and their controls before rebuilding.
        /// </summary>
        private void Create画面左下取付管断面Tab()
        {
            //一旦取り除く
            tb取付管断面.TabPages.Clear();

            //タブ作成
            foreach (var (value, index) in _data.公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
            {

                // 1-based number used in the tab title and in every control name on the page; for
                // example, the third entry (index 2) gets the title "3) ..." and controls ending
                // in "_3".
                int countForExcel = index + 1;

                var title = $"{countForExcel}) ";
                title += 名称Util.取付管路面状況名称の取得(value.路面状況CODE);
                //路面状況によって内部コントロールを変更
                var tabPage = new TabPage(title);
                // The page is added before its controls. Because the collection was cleared and
                // pages are added in list order, TabPages[index] is this page, which the 街渠 branch
                // relies on when it looks up controls.
                tb取付管断面.TabPages.Add(tabPage);
                // Each road-surface code gets its own grid builder. 境界ブロック, 土砂堀 and 特殊堀 use
                // builders that take an is公ます flag, passed as false here.
                switch (value.路面状況CODE)
                {
                    //L型側溝
                    case (int)Const.公ます属性.取付管_路面状況.L形側溝:
                        tabPage.Controls.Add(CreateControll_取付管_L形側溝_ReoGrid(countForExcel));
                        break;
                    //境界ブロック
                    case (int)Const.公ます属性.取付管_路面状況.境界ブロック:
                        tabPage.Controls.Add(CreateControll_境界ブロック_ReoGrid(countForExcel, false));
                        break;
                    //土砂堀
                    case (int)Const.公ます属性.取付管_路面状況.土砂堀:
                        tabPage.Controls.Add(CreateControll_土砂堀_ReoGrid(countForExcel, false));
                        break;
                    //特殊堀
                    case (int)Const.公ます属性.取付管_路面状況.特殊堀:
                        tabPage.Controls.Add(CreateControll_特殊堀_ReoGrid(countForExcel, false));
                        break;
                    //U字溝
                    case (int)Const.公ます属性.取付管_路面状況.U字溝:
                        tabPage.Controls.Add(CreateControll_取付管_U字溝_ReoGrid(countForExcel));
                        break;
                    //植栽ブロック
                    case (int)Const.公ます属性.取付管_路面状況.植栽ブロック:
                        tabPage.Controls.Add(CreateControll_取付管_植栽ブロック_ReoGrid(countForExcel));
                        break;
                    //植樹帯
                    case (int)Const.公ます属性.取付管_路面状況.植樹帯:
                        tabPage.Controls.Add(CreateControll_取付管_植樹帯_ReoGrid(countForExcel));
                        break;
                    //歩道止石
                    case (int)Const.公ます属性.取付管_路面状況.歩道止石:
                        tabPage.Controls.Add(CreateControll_取付管_歩道止石_ReoGrid(countForExcel));
                        break;
                    //歩道部
                    case (int)Const.公ます属性.取付管_路面状況.舗装_歩:
                        // The sidewalk and roadway pavement cases add a pavement-composition
                        // label, text box and button next to the grid, all built with the same
                        // number and is公ます false.
                        tabPage.Controls.Add(CreateControll_取付管_舗装歩_ReoGrid(countForExcel));
                        tabPage.Controls.Add(CreateControll_舗装構成Label(countForExcel, false, "舗装構成番号"));
                        tabPage.Controls.Add(CreateControll_舗装構成TextBox(countForExcel, false));
                        tabPage.Controls.Add(CreateControll_舗装構成Button(countForExcel, false));
                        break;
                    //車道部
                    case (int)Const.公ます属性.取付管_路面状況.舗装_車:
                        tabPage.Controls.Add(CreateControll_取付管_舗装車_ReoGrid(countForExcel));
                        tabPage.Controls.Add(CreateControll_舗装構成Label(countForExcel, false, "舗装構成番号"));
                        tabPage.Controls.Add(CreateControll_舗装構成TextBox(countForExcel, false));
                        tabPage.Controls.Add(CreateControll_舗装構成Button(countForExcel, false));
                        break;
                    //街渠
                    case (int)Const.公ます属性.取付管_路面状況.街渠:
                        // For 街渠 the label reads "仮復旧舗装構成番号" instead of "舗装構成番号", but the same
                        // three composition controls are added.
                        tabPage.Controls.Add(CreateControll_取付管_街渠_ReoGrid(countForExcel));
                        tabPage.Controls.Add(CreateControll_舗装構成Label(countForExcel, false, "仮復旧舗装構成番号"));
                        tabPage.Controls.Add(CreateControll_舗装構成TextBox(countForExcel, false));
                        // When the restoration type code equals the 街渠 road-surface code, the
                        // button, text box and label are found by their names ("bt"/"tb"/"lb" +
                        // "舗装構成番号_取付管_" + number) and hidden. The entry's 舗装構成 is set to null and
                        // the text box is emptied, so no composition value stays on that entry.
                        tabPage.Controls.Add(CreateControll_舗装構成Button(countForExcel, false));

                        //もし、復旧タイプが路面状況と同じなら、非表示
                        if (value.復旧タイプCODE == (int)Const.公ます属性.取付管_路面状況.街渠)
                        {
                            ((Button)tb取付管断面.TabPages[index].Controls["bt舗装構成番号_取付管_" + countForExcel]).Visible = false;
                            ((TextBox)tb取付管断面.TabPages[index].Controls["tb舗装構成番号_取付管_" + countForExcel]).Visible = false;
                            ((Label)tb取付管断面.TabPages[index].Controls["lb舗装構成番号_取付管_" + countForExcel]).Visible = false;

                            //歩道部以外の場合は、Entityのを消しておく
                            _data.公ます_詳細.取付管断面List[index].舗装構成 = null;
                            ((TextBox)tb取付管断面.TabPages[index].Controls["tb舗装構成番号_取付管_" + countForExcel]).Text = string.Empty;
                        }
                        break;
                    default:
                        title += "エラー";
                        break;
                }
                // Runs after the switch for every entry, so each page gets an excavation/backfill
                // grid whatever its road-surface code.
                tabPage.Controls.Add(CreateControll_掘削埋戻_ReoGrid(countForExcel, false));
            }
        }

        /// <summary>
        /// Configures the rg桝 grid already on the form, rather than creating a new one. It holds 12
        /// labelled items under a header row. Column B mixes fixed text, a number cell, dropdown
        /// cells and locked display cells.
        /// </summary>
        private void Create画面左上公ますGrid()
        {
            rg桝.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg桝.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var wsh = rg桝.CurrentWorksheet;
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells, false);
            wsh.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            wsh.SetSettings(WorksheetSettings.Edit_DragSelectionToFillSerial, false);
            // 13 rows: row 1 is the header and rows 2 to 13 are the items labelled in column A.
            wsh.Resize(13, 2);
            wsh.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            //ラベルの入力
            wsh["A1"] = String.Empty;
            // A1 is left blank as the corner of the header row, with "値" above the value column.
            wsh["A2"] = "単価区分";
            wsh["A3"] = "施工区分";
            wsh["A4"] = "発生土処分方法";
            wsh["A5"] = "改良土運搬方法";
            wsh["A6"] = "復旧タイプ";
            wsh["A7"] = "山留タイプ";
            wsh["A8"] = "桝";
            wsh["A9"] = "掘削幅";
            wsh["A10"] = "既設 桝";
            wsh["A11"] = "既設 桝蓋";
            wsh["A12"] = "新設 桝";
            wsh["A13"] = "新設 桝蓋";

            wsh["B1"] = "値";
            // B2 shows the fixed text "公ます" as the unit-price category value.
            wsh["B2"] = "公ます";

            //フォントの設定
            wsh.Ranges["A1:B13"].Style.FontSize = ReoGridSttings.FontSize;
            wsh.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            //配置
            wsh.Ranges["A1:A13"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            wsh.Ranges["A1:A13"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            wsh.Ranges["B1:B2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            wsh.Ranges["B1:B2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // Row 8 (桝) is styled like a section heading: centred and light purple across both
            // columns.
            wsh.Ranges["A8:B8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            wsh.Ranges["A8:B8"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            //背景色
            wsh.Ranges["A1:A13"].Style.BackColor = ReoGridSttings.グレー;
            wsh.Ranges["B1:B2"].Style.BackColor = ReoGridSttings.グレー;
            wsh.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;

            //セルの書式と配置の設定
            wsh.SetRangeDataFormat(new RangePosition(8, 1, 1, 1), unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            wsh.Ranges[new RangePosition(8, 1, 1, 1)].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //列幅
            wsh.SetColumnsWidth(0, 13, 200);
            wsh.SetColumnsWidth(1, 13, 250);

            // Locking runs in layers: lock everything, unlock B2:B13, then lock B8 and B10:B11
            // again. Changing the order changes which cells stay editable. B8 is the 桝 heading,
            // and B10:B11 (existing basin and lid) are display-only and shaded gray.
            wsh.Ranges[RangePosition.EntireRange].IsReadonly = true;
            wsh.Ranges["B2:B13"].IsReadonly = false;
            wsh.Ranges["B8"].IsReadonly = true;
            wsh.Ranges["B10:B11"].IsReadonly = true;
            wsh.Ranges["B10:B11"].Style.BackColor = ReoGridSttings.グレー;

            wsh.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });

            //カット、貼り付け、コピー、ペースト、ドラッグによるセルの移動を抑止
            wsh.BeforePaste += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCopy += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };
            wsh.BeforeCut += (object s, unvell.ReoGrid.Events.BeforeRangeOperationEventArgs e) => { e.IsCancelled = true; return; };

            //ドロップダウンリストに設定
            DropdownListCell drp施工区分 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            DropdownListCell drp発生土処分方法 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
            DropdownListCell drp改良土運搬方法 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));
            DropdownListCell drp復旧タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
            DropdownListCell drp山留タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_山留タイプ公ますComboBoxData));
            DropdownListCell drp新設桝 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_新設桝ComboBoxData));
            wsh["B3"] = drp施工区分;
            wsh["B4"] = drp発生土処分方法;
            wsh["B5"] = drp改良土運搬方法;
            wsh["B6"] = drp復旧タイプ;
            wsh["B7"] = drp山留タイプ;
            wsh["B12"] = drp新設桝;
            // Light yellow marks the input cells: the five dropdowns in B3:B7, the number cell B9
            // and the new-basin dropdown B12.
            wsh.Ranges["B3:B7"].Style.BackColor = ReoGridSttings.薄黄;
            wsh.Ranges["B9"].Style.BackColor = ReoGridSttings.薄黄;
            wsh.Ranges["B12"].Style.BackColor = ReoGridSttings.薄黄;

        }
    }
}
