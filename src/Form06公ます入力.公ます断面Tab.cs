/*
 * Builds and drives the lower-left cross-section tabs of the 公ます input form. It decides which of
 * the 桝/取付管 tab pages remain and creates one tab page per 公ます断面, with a ReoGrid sheet chosen by
 * that section's road-surface code. Each grid is a two-column label/value sheet, locked except for
 * its value cells, with clipboard operations cancelled; some grids have dropdown cells whose
 * change fills dependent cells from cached master lists. The pavement-composition buttons share
 * one click handler that opens a modal dialog, writes the chosen composition into a freshly bound
 * view model for the selected section, and rebinds the view. Data-changed events on the rg桝 and
 * rg取付管 sheets are suspended around that rebind and resumed afterwards, so StopEvent and
 * StartEvent are used as a pair.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Service.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.DataFormat;
using System.Drawing;
 using ReoCell = unvell.ReoGrid.Cell;
 using ColorTranslator = System.Drawing.ColorTranslator;
using static 精算システム_公ます.Const.ReoGridSttings;

namespace 精算システム_公ます
{
    public partial class Form06公ます入力:Form
    {
#pragma warning disable IDE1006

        /// <summary>
        /// tabページの初期化
        /// </summary>
        private void InitTab()
        {
            //どちらもある場合
            if (_data.公ます_詳細.公ます断面List.Any() && _data.公ます_詳細.取付管断面List.Any())
            {
                // With both lists non-empty, both tab pages stay, and the 公ます中項目 value on _tag
                // picks which panel is visible and which page is selected; any other enum value
                // leaves visibility and selection unchanged.
                switch (_tag.公ます中項目)
                {
                    case 入力ListViewTag.公ます中項目Enum.桝:
                        //桝がタグならば表示を桝にする。
                        pl桝.Visible = true;
                        pl取付管.Visible = false;
                        // Index 0 is the 桝 page and index 1 the 取付管 page, matching the RemoveAt
                        // indexes in the branches below.
                        tb桝_取付管.SelectedIndex = 0;
                        break;
                    case 入力ListViewTag.公ます中項目Enum.取付管:
                        //取付管がタグならば表示を取付管にする
                        pl桝.Visible = false;
                        pl取付管.Visible = true;
                        tb桝_取付管.SelectedIndex = 1;
                        break;
                    default:
                        break;
                }
            }
            //取付管のみの場合
            else if (_data.公ます_詳細.公ます断面List.Any() is false)
            {
                // Reached whenever 公ます断面List is empty, including when 取付管断面List is also empty; in
                // that case only the 桝 page is removed and the 取付管 page remains. After removal the
                // 取付管 page moves to index 0.
                tb桝_取付管.TabPages.RemoveAt(0);
            }
            //桝のみの場合
            else if (_data.公ます_詳細.取付管断面List.Any() is false)
            {
                // Only reached when 公ます断面List has items and 取付管断面List is empty, so the 桝 page at
                // index 0 stays.
                tb桝_取付管.TabPages.RemoveAt(1);
            }
        }

        /// <summary>
        /// 左下の公ます断面のタブを生成する
        /// </summary>
        private void Create画面左下公ます断面Tab()
        {
            // Pages are cleared first, so a repeat call rebuilds the tabs from the current list
            // instead of appending to the old ones.
            tb公ます断面.TabPages.Clear();
            //値、インデックスのタプル
            foreach (var (value, index) in _data.公ます_詳細.公ます断面List
                .Select((value, index) => (value, index)))
            {
                //初期化
                var tabPage = new TabPage($"{index + 1}) {Util.名称Util.公ます路面状況名称の取得(value.路面状況CODE)}");

                //TabControlにTabPageを追加
                tb公ます断面.TabPages.Add(tabPage);

                //ReoGridControll追加
                switch (value.路面状況CODE)
                {
                    //歩車道等
                    case 0:
                        // Code 0 gets the 桝 grid plus the pavement label, read-only text box and
                        // button. num is index + 1, so the second section's controls end in _2
                        // (e.g. rg桝_公ます_2), matching the "2) " prefix of its tab title.
                        tabPage.Controls.Add(CreateControll_公ます_桝_ReoGrid(index + 1));
                        tabPage.Controls.Add(CreateControll_舗装構成Label(index + 1, true));
                        tabPage.Controls.Add(CreateControll_舗装構成TextBox(index + 1, true));
                        tabPage.Controls.Add(CreateControll_舗装構成Button(index + 1, true));
                        break;
                    //境界ブロック
                    case 1:
                        // Codes 1 to 3 add only their grid, with no pavement-composition controls;
                        // true puts 公ます into the control names.
                        tabPage.Controls.Add(CreateControll_境界ブロック_ReoGrid(index + 1, true));
                        break;
                    //土砂堀
                    case 2:
                        tabPage.Controls.Add(CreateControll_土砂堀_ReoGrid(index + 1, true));
                        break;
                    //特殊堀
                    case 3:
                        tabPage.Controls.Add(CreateControll_特殊堀_ReoGrid(index + 1, true));
                        break;
                    //セットバック
                    case 4:
                        tabPage.Controls.Add(CreateControll_公ます_セットバック舗装_ReoGrid(index + 1));
                        tabPage.Controls.Add(CreateControll_舗装構成Label(index + 1, true));
                        tabPage.Controls.Add(CreateControll_舗装構成TextBox(index + 1, true));
                        tabPage.Controls.Add(CreateControll_舗装構成Button(index + 1, true));
                        break;
                    //歩道
                    default:
                        // Any code other than 0 to 4 falls through to the 舗装歩 grid with the same
                        // pavement trio as codes 0 and 4.
                        tabPage.Controls.Add(CreateControll_公ます_舗装歩_ReoGrid(index + 1));
                        tabPage.Controls.Add(CreateControll_舗装構成Label(index + 1, true));
                        tabPage.Controls.Add(CreateControll_舗装構成TextBox(index + 1, true));
                        tabPage.Controls.Add(CreateControll_舗装構成Button(index + 1, true));
                        break;
                }
                // The 掘削埋戻 grid is added to every page, after the code-specific controls.
                tabPage.Controls.Add(CreateControll_掘削埋戻_ReoGrid(index + 1, true));
            }
        }

        /// <summary>
        /// SbmCreateControll舗装構成Label
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private Label CreateControll_舗装構成Label(int num,bool is公ます,string text= "舗装構成番号")
        {
            // The Name joins the fixed prefix, 公ます or 取付管 chosen by is公ます, and num; e.g. num 3
            // with is公ます false gives lb舗装構成番号_取付管_3. The label sits left of the text box at x 157
            // and the button at x 610.
            return new Label
            {
                BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(6, 6),
                Margin = new System.Windows.Forms.Padding(3),
                Name = "lb舗装構成番号_"+(is公ます?"公ます":"取付管")+"_" + num.ToString(),
                Size = new System.Drawing.Size(145, 25),
                TabIndex = 27,
                Text = text,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
        }

        /// <summary>
        /// SbmCreateControll舗装構成TextBox
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private TextBox CreateControll_舗装構成TextBox(int num,bool is公ます)
        {
            // Read-only, so the number shown changes only when code writes it, not by typing.
            return new TextBox
            {
                Location = new System.Drawing.Point(157, 9),
                BackColor = 薄青,
                Name = "tb舗装構成番号_" + (is公ます ? "公ます" : "取付管") + "_" + num.ToString(),
                Size = new System.Drawing.Size(447, 19),
                TabIndex = 121,
                ReadOnly = true,
            };
        }

        /// <summary>
        /// SbmCreateControll舗装構成Button
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private Button CreateControll_舗装構成Button(int num,bool is公ます)
        {
            var button = new Button
            {
                Location = new System.Drawing.Point(610, 7),
            };
            // Same name pattern as the label and text box, e.g. bt舗装構成番号_公ます_1.
            button.Name = "bt舗装構成番号_" + (is公ます ? "公ます" : "取付管") + "_" + num.ToString();
            button.Size = new System.Drawing.Size(88, 23);
            button.TabIndex = 122;
            button.Text = "舗装入力";
            button.UseVisualStyleBackColor = true;
            // Every pavement button shares this handler. It ignores sender and finds the section
            // from the selected index of tb公ます断面 or tb取付管断面, so it acts on whichever section tab
            // is currently selected.
            button.Click += Show舗装構成;

            return button;
        }

        /// <summary>
        /// 舗装構成画面を表示し、選択結果を断面に反映する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Show舗装構成(object sender, EventArgs e)
        {
            // Suspends data-changed events on the rg桝 and rg取付管 sheets until StartEvent at the
            // end, so writes made while rebinding do not raise those sheets' change handlers.
            StopEvent();
            舗装構成 form;
            // Which list is edited is decided by the outer tab page's name, not by the 公ます/取付管
            // part of the button's Name.
            if (tb桝_取付管.SelectedTab.Name == "tab_page_桝")
            {
                // With no existing composition the dialog opens empty; otherwise the current one
                // is passed in. ShowDialog is modal, so the steps below run only after the dialog
                // closes, and they run without checking how it was closed.
                if (_data.公ます_詳細.公ます断面List[tb公ます断面.SelectedIndex].舗装構成 == null)
                {
                    form = new 舗装構成();
                    form.ShowDialog();
                }
                else
                {
                    form = new 舗装構成(_data.公ます_詳細.公ます断面List[tb公ます断面.SelectedIndex].舗装構成);
                    form.ShowDialog();
                }
                // A view model comes from BindToViewModel, is updated for the selected section, is
                // stored back into _data.公ます_詳細 and is pushed to the screen by BindToView. The
                // same tb公ます断面 index is used to read the old value and write the new one.
                var viewModel = BindToViewModel();
                viewModel.公ます断面List[tb公ます断面.SelectedIndex].舗装構成 = form.選択舗装構成ViewModel;
                // The 桝 branch also copies the dialog's is今回データ into 舗装構成_今回データフラグ; the 取付管 branch
                // below sets only the composition.
                viewModel.公ます断面List[tb公ます断面.SelectedIndex].舗装構成.舗装構成_今回データフラグ = form.is今回データ;
                _data.公ます_詳細 = viewModel;
                BindToView();
            }
            else
            {
                if (_data.公ます_詳細.取付管断面List[tb取付管断面.SelectedIndex].舗装構成 == null)
                {
                    form = new 舗装構成();
                    form.ShowDialog();
                }
                else
                {
                    form = new 舗装構成(_data.公ます_詳細.取付管断面List[tb取付管断面.SelectedIndex].舗装構成);
                    form.ShowDialog();
                }
                // Same sequence as the 桝 branch, indexed by the selected tab of tb取付管断面.
                var viewModel = BindToViewModel();
                viewModel.取付管断面List[tb取付管断面.SelectedIndex].舗装構成 = form.選択舗装構成ViewModel;
                _data.公ます_詳細 = viewModel;
                BindToView();
            }
            // Resumes the events suspended at the start; unlike StopEvent, StartEvent has no
            // try/catch around its calls.
            StartEvent();
        }

        /// <summary>
        /// シートのデータ変更イベントを停止する
        /// </summary>
        private void StopEvent()
        {
            // Any exception from either suspend call is swallowed. One thrown by the rg桝 call
            // skips the rg取付管 call.
            try
            {
                rg桝.CurrentWorksheet.SuspendDataChangedEvents();
                rg取付管.CurrentWorksheet.SuspendDataChangedEvents();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// シートのデータ変更イベントを再開する
        /// </summary>
        private void StartEvent()
        {
            // Undoes StopEvent's suspension on the same two sheets.
            rg桝.CurrentWorksheet.ResumeDataChangedEvents();
            rg取付管.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// SbmCreateControll公ます_桝_ReoGrid
        /// </summary>
        /// <remarks>
        /// 断面追加時都度生成する
        /// </remarks>
        /// <param name="num"></param>
        /// <returns></returns>
        private ReoGridControl CreateControll_公ます_桝_ReoGrid(int num)
        {
            //ReoGridControll作成&初期化
            var rg = new ReoGridControl()
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg桝_公ます_" + num.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3,
            };

            //rgへの値設定
            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            // The control shows a single sheet with no sheet tabs and no vertical scroll bar.
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var sheet = rg.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // Ten rows by two columns: column A holds the labels written below, and column B holds
            // the values under the B1 header.
            sheet.Resize(10, 2);
            // Turns off sheet-wide read-only and automatic cell formatting; per-range read-only is
            // set further down.
            sheet.SetSettings(WorksheetSettings.Edit_Readonly | WorksheetSettings.Edit_AutoFormatCell, false);

            //左カラム値を設定
            sheet["A1"] = "桝";
            sheet["A2"] = "裏管土量(m3)";
            sheet["A3"] = "ます接続口数";
            sheet["A4"] = "L形側溝";
            sheet["A5"] = "ブロック";
            sheet["A6"] = "幅(m)";
            sheet["A7"] = "ブロック厚(m)";
            sheet["A8"] = "基礎Co厚(m)";
            sheet["A9"] = "砕石厚(m)";
            sheet["A10"] = "L形こわし";
            sheet["B1"] = "値";

            ////フォーマット
            sheet.Ranges["A1:B10"].Style.FontSize = ReoGridSttings.FontSize;
            // The font size applies to A1:B10 and the font name to the whole sheet.
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A2:A10"].Style.BackColor = グレー;
            sheet.Ranges["A1"].Style.BackColor = 薄紫;
            sheet.Ranges["A4:B4"].Style.BackColor = 薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = グレー;
            sheet.Ranges["B5:B6"].Style.BackColor = 薄黄;
            sheet.Ranges["B10"].Style.BackColor = 薄黄;

            // Range arguments are zero-based row, column, row count and column count, so (1, 1, 1,
            // 1) is B2 and (5, 1, 4, 1) is B6:B9; these get the decimal number format. The (2, 1,
            // 1, 1) range below is B3, which is only centred.
            sheet.SetRangeDataFormat(1, 1, 1, 1, CellDataFormatFlag.Number, 小数セル用フォーマット);
            sheet.Ranges[1, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetRangeDataFormat(5, 1, 4, 1, CellDataFormatFlag.Number, 小数セル用フォーマット);
            sheet.Ranges[5, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[2, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //カラム幅の調整
            sheet.SetColumnsWidth(0, 10, 200);
            // The second call starts at column index 1 and overrides the width the first call gave
            // column B, leaving A at 200 and B at 150.
            sheet.SetColumnsWidth(1, 10, 150);

            //表全体の編集不可
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // The sheet is locked first and then B2:B10 is reopened, so column A and the B1 header
            // stay read-only. The B4 line repeats a cell already inside that range.
            sheet.Ranges["B2:B10"].IsReadonly = false;
            sheet.Ranges["B4"].IsReadonly = false;

            ////外線引き
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = ColorTranslator.FromHtml("lightgray"),
                Style = BorderLineStyle.Solid
            });

            // Paste, copy and cut are cancelled on this sheet, so values enter only by typing or
            // through the dropdowns.
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            //ドロップダウンリスト作成
            var dropdownlist_L_L形側溝ブロック = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_L形側溝ブロックComboBoxData));
            // Both dropdowns get their items from _公ます入力Service.ComboBoxListData作成 over the stored
            // combo-box data and are placed in B5 and B10.
            var dropdownlist_L_L形こわし = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_L形こわしComboBoxData));

            sheet["B5"] = dropdownlist_L_L形側溝ブロック;//B5
            sheet["B10"] = dropdownlist_L_L形こわし;//B10

            // Acts only on changes in B5; other cells, including the B10 dropdown, pass through
            // without effect.
            sheet.CellDataChanged += (s, e) =>
            {
                //L形側溝プルダウンの値が変わったら
                if (new RangePosition("B5").Contains(e.Cell.Position))
                {
                    // A non-blank choice is converted back to a key with ConvertValueToKey. The
                    // first L形側溝List entry whose ComboBoxCode equals that key fills B6 to B9, and
                    // First throws if no entry matches. A blank choice resets those four cells to
                    // the text "0.000".
                    if (!string.IsNullOrWhiteSpace(e.Cell.Data.ConvertToString()))
                    {
                        //プルダウンの選択を取得
                        var selectedValue = e.Cell.Data.ConvertToString();
                        //L形側溝からEntity取得
                        L形側溝EntityDataModel 選択項目 = CacheDataStore.L形側溝List
                            .Where(a => a.ComboBoxCode.Equals(_公ます入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData, selectedValue))).First();

                        //各欄にマスタの情報を書き込み
                        sheet.Cells["B6"].Data = 選択項目.ブロック幅m;
                        // These cells lie outside B5, so any change event they raise fails the
                        // position check above.
                        sheet.Cells["B7"].Data = 選択項目.ブロック厚m;
                        sheet.Cells["B8"].Data = 選択項目.基礎Co厚m;
                        sheet.Cells["B9"].Data = 選択項目.砕石厚m;
                    }
                    else
                    {
                        //nullなら初期化
                        sheet.Cells["B6"].Data = "0.000";
                        sheet.Cells["B7"].Data = "0.000";
                        sheet.Cells["B8"].Data = "0.000";
                        sheet.Cells["B9"].Data = "0.000";
                    }
                }
            };

            // The dropdowns and handler stay attached to this control's own sheet; the caller adds
            // the control to its tab page.
            return rg;
        }

        /// <summary>
        /// SbmCreateControll境界ブロック_ReoGrid
        /// </summary>
        /// <remarks>
        /// 断面追加時都度生成する
        /// </remarks>
        /// <param name="num"></param>
        /// <returns></returns>
        private ReoGridControl CreateControll_境界ブロック_ReoGrid(int num, bool is公ます)
        {
            //ReoGridControll作成&初期化
            var rg = new ReoGridControl()
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg境界ブロック_"+(is公ます?"公ます":"取付管")+"_" + num.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3,
            };

            //rgへの値設定
            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            // Same view settings as the 桝 grid: no sheet tabs and no vertical scroll bar.
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var sheet = rg.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // Six rows by two columns. B2 is the block-size dropdown, B3 to B5 are filled from the
            // master, and B6 is the construction-type dropdown.
            sheet.Resize(6, 2);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly | WorksheetSettings.Edit_AutoFormatCell, false);

            //左カラム値を設定
            sheet["A1"] = "境界ブロック";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";
            sheet["B1"] = "値";

            ////フォーマット
            sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A2:A6"].Style.BackColor = グレー;
            sheet.Ranges["A1"].Style.BackColor = 薄紫;
            sheet.Ranges["A4"].Style.BackColor = 薄紫;

            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = グレー;

            // Zero-based (2, 1, 3, 1) covers B3:B5, the three thickness cells, which get the
            // decimal format and centring.
            sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, 小数セル用フォーマット);
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.Ranges["B2:B6"].Style.BackColor = 薄黄;

            //カラム幅の調整
            sheet.SetColumnsWidth(0, 6, 200);
            // As in the 桝 grid, the second call leaves column A at 200 and column B at 150.
            sheet.SetColumnsWidth(1, 6, 150);

            //表全体の編集不可
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // Only B2:B6 is editable, so the label column and the B1 header stay locked.
            sheet.Ranges["B2:B6"].IsReadonly = false;

            ////外線引き
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = ColorTranslator.FromHtml("lightgray"),
                Style = BorderLineStyle.Solid
            });

            sheet.BeforePaste += (s, e) => e.IsCancelled = true;
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            //ドロップダウンリスト作成
            var dropdownlist_境界ブロック = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_境界ブロックサイズComboBoxData));
            // Items for both dropdowns come from the service, built from the block-size and
            // construction-type combo-box data.
            var dropdownlist_境界ブロック施工タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_境界ブロック施工タイプComboBoxData));

            sheet["B2"] = dropdownlist_境界ブロック;//B2
            sheet["B6"] = dropdownlist_境界ブロック施工タイプ;//B6

            // Only B2 is checked; a change to the B6 construction type triggers no lookup.
            sheet.CellDataChanged += (s, e) =>
            {
                //境界ブロックプルダウンの値が変わったら
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    // A non-blank size is converted to a key, and the first matching 境界ブロックList
                    // entry fills B3 to B5; First throws when none matches. A blank choice resets
                    // the three cells to the text "0.000".
                    if (!string.IsNullOrWhiteSpace(e.Cell.Data.ConvertToString()))
                    {
                        //プルダウンの選択を取得
                        var selectedValue = e.Cell.Data.ConvertToString();
                        //境界ブロックからEntity取得
                        境界ブロックEntityDataModel 選択項目 = CacheDataStore.境界ブロックList.Where(a => a.ComboBoxCode
                                                        .Equals(_公ます入力Service.ConvertValueToKey(_境界ブロックサイズComboBoxData, selectedValue))).First();

                        //各欄にマスタの情報を書き込み
                        sheet.Cells["B3"].Data = 選択項目.ブロック厚m;
                        sheet.Cells["B4"].Data = 選択項目.基礎Co厚m;
                        sheet.Cells["B5"].Data = 選択項目.砕石厚m;
                    }
                    else
                    {
                        //nullなら初期化
                        sheet.Cells["B3"].Data = "0.000";
                        sheet.Cells["B4"].Data = "0.000";
                        sheet.Cells["B5"].Data = "0.000";
                    }
                }
            };
            return rg;
        }

        /// <summary>
        /// SbmCreateControll土砂堀_ReoGrid
        /// </summary>
        /// <remarks>
        /// 断面追加時都度生成する
        /// </remarks>
        /// <param name="num"></param>
        /// <returns></returns>
        private ReoGridControl CreateControll_土砂堀_ReoGrid(int num, bool is公ます)
        {
            //ReoGridControll作成&初期化
            var rg = new ReoGridControl()
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg土砂堀_"+(is公ます?"公ます":"取付管")+"_" + num.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3,
            };

            //rgへの値設定
            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            var sheet = rg.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            // One row only: the 土砂堀 label and the B1 header, with no value cells, dropdowns or
            // change handler.
            sheet.Resize(1, 2);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly | WorksheetSettings.Edit_AutoFormatCell, false);

            //左カラム値を設定
            sheet["A1"] = "土砂堀";
            sheet["B1"] = "値";

            ////フォーマット
            sheet.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1"].Style.BackColor = 薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = グレー;

            //カラム幅の調整
            sheet.SetColumnsWidth(0, 1, 200);
            // After the widths, the whole sheet is marked read-only and no range is reopened, so
            // nothing in this grid can be edited.
            sheet.SetColumnsWidth(1, 1, 150);

            //表全体の編集不可
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            ////外線引き
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = ColorTranslator.FromHtml("lightgray"),
                Style = BorderLineStyle.Solid
            });

            // Clipboard operations are cancelled here too, as in the other grids.
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            return rg;
        }
    }
}
