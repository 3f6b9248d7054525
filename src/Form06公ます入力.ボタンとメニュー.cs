/*
 * Builds three small two-column ReoGrid property sheets for a lateral pipe section (planting
 * block, U-channel, planting strip) and handles this form's buttons, menu and combo box events.
 * Each grid builder sets up a fixed-size control, writes labels in column A, leaves only column B
 * cells editable and cancels copy, cut and paste. Most button handlers follow one path:
 * ForceEditEnd commits pending cell edits, BindToViewModel gathers the input, and
 * _公ます入力Service.データ保存 stores it under _tag. Calculation and report editing then hide this form
 * behind a modal Form14計算実行, and its closeFlag decides whether this form closes too.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid.CellTypes;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Service.公ます入力;
using 精算システム_公ます.Util.UI;
using unvell.ReoGrid;
using 精算システム_公ます.Util.Extension;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.入力画面;

namespace 精算システム_公ます
{
    public partial class Form06公ます入力 : Form
    {
        #region ReoGrid生成
        /// <summary>
        /// 取付管 植栽ブロック用ReoGridControl生成
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private unvell.ReoGrid.ReoGridControl CreateControll_取付管_植栽ブロック_ReoGrid(int num)
        {
            // Location, size and TabIndex are the same in all three builders; only Name differs,
            // with num appended so that several instances of one grid type get distinct names.
            unvell.ReoGrid.ReoGridControl returnReoGrid = new unvell.ReoGrid.ReoGridControl
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg植栽ブロック_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            //シートタブ・縦スクロールバー非表示
            returnReoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            returnReoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            //シートを取得
            unvell.ReoGrid.Worksheet worksheet = returnReoGrid.CurrentWorksheet;
            //行列・セル見出しを非表示にする
            worksheet.SetSettings(WorksheetSettings.View_ShowCellReferenceIndicator, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            // Six rows by two columns: row 1 is a header ("植栽ブロック" / "値"), and rows 2 to 6 pair a
            // label in column A with its value in column B.
            worksheet.Resize(6, 2);
            //行高・列幅の変更不可
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);

            #region セルの値

            worksheet.Cells["A1"].Data = "植栽ブロック";

            worksheet.Cells["A2"].Data = "ブロック";

            worksheet.Cells["A3"].Data = "ブロック厚(m)";

            worksheet.Cells["A4"].Data = "基礎Co厚(m)";

            worksheet.Cells["A5"].Data = "砕石厚(m)";

            worksheet.Cells["A6"].Data = "ブロック施工タイプ";

            worksheet.Cells["B1"].Data = "値";


            #endregion




            //フォント
            worksheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            // The font name goes to the entire range while the size goes to A1:B6; after the
            // Resize to 6x2 these cover the same cells.
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;



            //センタリング
            worksheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;


            //背景色
            worksheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;

            // A1 and A4 are painted after the grey fill of A2:A6, so A4 ends up purple; swapping
            // the order would leave A4 grey.
            worksheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            worksheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;


            worksheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;


            // Arguments are zero-based (row, column, rows, columns): row 2, column 1, three rows,
            // one column is B3:B5, the three thickness cells that the block dropdown fills in.
            worksheet.SetRangeDataFormat(2, 1, 3, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            worksheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //入力可能枠
            worksheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            //横に文字がはみ出さないように
            worksheet.SetColumnsWidth(0, 6, (ushort)200);
            worksheet.SetColumnsWidth(1, 6, (ushort)150);
            // The whole sheet is locked first and B2:B6 is unlocked afterwards; in the reverse
            // order the editable cells would end up read-only.
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            worksheet.Ranges["B2:B6"].IsReadonly = false;
            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new unvell.ReoGrid.RangeBorderStyle() { Color = SolidColor.LightGray, Style = BorderLineStyle.Solid });

            // Paste, copy and cut are all cancelled, so values can be entered only by typing or
            // through the dropdowns.
            worksheet.BeforePaste += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // 貼付けキャンセル
            });
            worksheet.BeforeCopy += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // コピー禁止
            });
            worksheet.BeforeCut += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // 切取禁止
            });

            #region コンボボックス


            // The service turns the combo box data into the item list for each dropdown: B2
            // selects the block and B6 selects the construction type.
            var kenCbxList = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_植栽ブロックComboBoxData));
            var kenCbxList2 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_植栽ブロック施工タイプComboBoxData));
            worksheet["B2"] = kenCbxList;
            worksheet["B6"] = kenCbxList2;


            #endregion

            #region コンボボックス用セル変更処理

            // Only a change in B2 is acted on; edits to B6 and to the thickness cells fall through
            // without effect.
            worksheet.CellDataChanged += new EventHandler<CellEventArgs>((s, e) =>
            {
                //ブロック選択時
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    string 選択値 = e.Cell.Data.ConvertToString();
                    //空欄の場合
                    if (string.IsNullOrWhiteSpace(選択値))
                    {
                        worksheet.Cells["B3"].Data = "0.000";
                        worksheet.Cells["B4"].Data = "0.000";
                        worksheet.Cells["B5"].Data = "0.000";
                    }
                    else
                    {
                        //マスタから植栽ブロックを抽出
                        植栽ブロックEntityDataModel 植栽ブロック = CacheDataStore.植栽ブロックList.Where(a => a.ComboBoxCode.Equals(_公ます入力Service.ConvertValueToKey(_植栽ブロックComboBoxData, 選択値))).First();


                        // These writes overwrite B3:B5 whenever B2 changes, so values typed by
                        // hand into those cells are replaced the next time a block is chosen.
                        worksheet.Cells["B3"].Data = 植栽ブロック.ブロック厚m;
                        worksheet.Cells["B4"].Data = 植栽ブロック.基礎Co厚m;
                        worksheet.Cells["B5"].Data = 植栽ブロック.砕石厚m;
                    }

                }
            });
            #endregion
            return returnReoGrid;
        }



        /// <summary>
        /// Same layout as the planting block grid, but with no dropdowns and no change handler, so
        /// every value in B2:B6 is typed by hand.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl CreateControll_取付管_U字溝_ReoGrid(int num)
        {
            unvell.ReoGrid.ReoGridControl returnReoGrid = new unvell.ReoGrid.ReoGridControl
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rgU字溝_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            //シートタブ・縦スクロールバー非表示
            returnReoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            returnReoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            //シートを取得
            unvell.ReoGrid.Worksheet worksheet = returnReoGrid.CurrentWorksheet;
            //行列・セル見出しを非表示にする
            worksheet.SetSettings(WorksheetSettings.View_ShowCellReferenceIndicator, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            worksheet.Resize(6, 2);
            //行高・列幅の変更不可
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);

            #region セルの値

            worksheet.Cells["A1"].Data = "U字溝";

            worksheet.Cells["A2"].Data = "U字溝厚(m)";

            worksheet.Cells["A3"].Data = "内空幅(m)";

            worksheet.Cells["A4"].Data = "内空高(m)";

            worksheet.Cells["A5"].Data = "基礎Co厚(m)";

            worksheet.Cells["A6"].Data = "砕石厚(m)";

            worksheet.Cells["B1"].Data = "値";


            #endregion




            //フォント
            //1行目
            worksheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;






            //センタリング
            worksheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;


            //背景色
            worksheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;


            // As in the planting block grid, A4 is painted purple after the grey fill, so the
            // later colour wins.
            worksheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            worksheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;

            worksheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;


            //値の書式
            worksheet.SetRangeDataFormat(1, 1, 5, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            worksheet.Ranges[1, 1, 5, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //入力可能枠
            worksheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            //横に文字がはみ出さないように
            worksheet.SetColumnsWidth(0, 6, (ushort)200);
            worksheet.SetColumnsWidth(1, 6, (ushort)150);
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            worksheet.Ranges["B2:B6"].IsReadonly = false;

            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new unvell.ReoGrid.RangeBorderStyle() { Color = SolidColor.LightGray, Style = BorderLineStyle.Solid });

            worksheet.BeforePaste += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // 貼付けキャンセル
            });
            worksheet.BeforeCopy += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // コピー禁止
            });
            worksheet.BeforeCut += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // 切取禁止
            });
            return returnReoGrid;
        }


        /// <summary>
        /// A 2x2 grid with a single value, 客土厚 in B2, under the header row.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl CreateControll_取付管_植樹帯_ReoGrid(int num)
        {
            unvell.ReoGrid.ReoGridControl returnReoGrid = new unvell.ReoGrid.ReoGridControl
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg植樹帯_取付管_" + num,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            //シートタブ・縦スクロールバー非表示
            returnReoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            returnReoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            //シートを取得
            unvell.ReoGrid.Worksheet worksheet = returnReoGrid.CurrentWorksheet;
            //行列・セル見出しを非表示にする
            worksheet.SetSettings(WorksheetSettings.View_ShowCellReferenceIndicator, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);

            worksheet.Resize(2, 2);
            //行高・列幅の変更不可
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);

            #region セルの値
            worksheet.Cells["A1"].Data = "植樹帯";
            worksheet.Cells["A2"].Data = "客土厚(m)";

            worksheet.Cells["B1"].Data = "値";
            #endregion

            //フォント
            worksheet.Ranges["A1:B2"].Style.FontSize = ReoGridSttings.FontSize;
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;



            //センタリング
            worksheet.Ranges["A1:A2"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet.Ranges["A1:A2"].Style.VerticalAlign = ReoGridVerAlign.Middle;



            worksheet.Ranges["A2:A2"].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;


            worksheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;


            // One row and one column starting at row 1, column 1 is just B2.
            worksheet.SetRangeDataFormat(1, 1, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            worksheet.Ranges[1, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //横に文字がはみ出さないように
            worksheet.SetColumnsWidth(0, 2, (ushort)200);
            worksheet.SetColumnsWidth(1, 2, (ushort)150);
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // B2 is the only editable cell in this grid.
            worksheet.Ranges["B2"].IsReadonly = false;
            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new unvell.ReoGrid.RangeBorderStyle() { Color = SolidColor.LightGray, Style = BorderLineStyle.Solid });

            worksheet.BeforePaste += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // 貼付けキャンセル
            });
            worksheet.BeforeCopy += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // コピー禁止
            });
            worksheet.BeforeCut += new EventHandler<BeforeRangeOperationEventArgs>((s, e) =>
            {
                e.IsCancelled = true; // 切取禁止
            });

            return returnReoGrid;
        }
        #endregion

        #region コンポーネント

        /// <summary>
        /// Rebuilds the 新設 item list to match the unit-price choice: index 0 binds the "使用しない" list
        /// and any other index binds the "使用する" list. The selection is cleared and DataSource is
        /// set to null before ValueMember and DisplayMember are reset to the items' Key and Value
        /// properties, and the new list is then bound.
        /// </summary>
        private void cb施工単価使用_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb新設.SelectedIndex = -1;
            int vs = cb施工単価使用.SelectedIndex;
            //瞬断
            cb新設.DataSource = null;
            cb新設.ValueMember = "Key";
            cb新設.DisplayMember = "Value";

            //新設にコード選択アイテム登録
            if (vs.Equals(0))
            {
                cb新設.DataSource = _取付管新設_施工単価使用しないComboBoxData.ToList();
            }
            else
            {
                cb新設.DataSource = _取付管新設_施工単価使用するComboBoxData.ToList();
            }

        }
        #endregion
        #region メンバーメソッド


        /// <summary>
        /// 計算実行処理
        /// </summary>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            // Commits any cell still in edit mode, so a value being typed is included in what
            // BindToViewModel reads.
            ReoGridUtil.ForceEditEnd(this);
            // Answering No returns without saving or running anything.
            if (MessageBox.Show("計算を開始しますか？", 公ますApplication.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                var inputcontent = BindToViewModel();
                // Input is saved before the completeness check, so incomplete input is still
                // stored.
                _公ます入力Service.データ保存(_tag, inputcontent);
                this.Visible = false;

                // The check result goes to the calculation form as its flag; a false result does
                // not stop the calculation form from opening.
                bool check_takesa = 入力チェック(inputcontent);


                var form = new 精算システム_公ます.Form14計算実行(_tag, check_takesa);
                form.ShowDialog();

                // When this form closes here, its FormClosing handler saves the input once more.
                if (form.closeFlag)
                {
                    this.Close();
                }
                else
                {
                    this.Visible = true;
                }

            }
        }


        /// <summary>
        /// 新しい値でチェック
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        private bool 入力チェック(Model.ViewModel.公ます入力.公ます詳細ViewModel vm)
        {
            // Returns false at the first missing required value and true otherwise; when both
            // lists are empty, true is returned. Example: with two 取付管 rows whose 掘削延長 values are
            // both filled, a first-row 掘削深_上流 of "1.2" and a blank last-row 掘削深_下流, the result is
            // false.
            try
            {
                if (vm.公ます断面List.Any())
                {
                    foreach (var v in vm.公ます断面List)
                    {
                        if (string.IsNullOrWhiteSpace(v.掘削延長))
                        {
                            return false;
                        }

                        // 掘削深 is required only for sections whose road surface code equals the 桝
                        // value; for other codes a blank depth is accepted.
                        if (v.路面状況CODE == (int)Const.公ます属性.公ます_路面状況.桝 && string.IsNullOrWhiteSpace(v.掘削深))
                        {
                            return false;
                        }
                    }
                }

                if (vm.取付管断面List.Any())
                {
                    foreach (var v in vm.取付管断面List)
                    {
                        if (string.IsNullOrWhiteSpace(v.掘削延長))
                        {
                            return false;
                        }
                    }

                    // Only the upstream end of the first section and the downstream end of the
                    // last one are checked; with a single row, First and Last are the same row, so
                    // that row needs both depths.
                    if (string.IsNullOrWhiteSpace(vm.取付管断面List.First().掘削深_上流))
                    {
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(vm.取付管断面List.Last().掘削深_下流))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {

                throw ex;
            }



        }

        /// <summary>
        /// 計算書編集処理
        /// </summary>
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            // Saves the input and opens the same calculation form as 計算実行, but with no
            // confirmation and no input check, passing false as the flag.
            this.Visible = false;

            ReoGridUtil.ForceEditEnd(this);

            var inputcontent = BindToViewModel();

            _公ます入力Service.データ保存(_tag, inputcontent);

            var form = new 精算システム_公ます.Form14計算実行(_tag, false);
            form.ShowDialog();

            if (form.closeFlag)
            {
                this.Close();
            }
            else
            {
                this.Visible = true;
            }


        }

        /// <summary>
        /// 集計ボタンclickイベント
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // Opens the summary form modally without saving first; this form stays visible behind
            // it.
            ReoGridUtil.ForceEditEnd(this);

            Form19公ます入力集計 form19 = new Form19公ます入力集計(_tag);
            form19.ShowDialog();
        }


        /// <summary>
        /// 桝本管土被り_TextChanged
        /// </summary>
        private void tx本管土被り_TextChanged(object sender, EventArgs e)
        {

            // With a blank entry, neither B9 nor the section grid is changed.
            if (string.IsNullOrWhiteSpace(tx本管土被り.Text))
            {
                //本管土被りを入力しなければ0.700のままでやる
                return;
            }

            //管路計算は桝の上流での本管土被り
            decimal 本管土被り = 0;

            // A cover of 1.3 or more sets B9 to "0.800" and anything below sets "0.700": for
            // example, "1.25" gives 0.700 and "1.3" gives 0.800. Unparsable text leaves B9
            // unchanged, but TryParse sets 本管土被り to 0, and the code below still runs with that 0.
            if (decimal.TryParse(tx本管土被り.Text, out 本管土被り))
            {
                if (本管土被り >= 1.3m)
                {
                    rg取付管.CurrentWorksheet.Cells["B9"].Data = "0.800";

                }
                else
                {
                    rg取付管.CurrentWorksheet.Cells["B9"].Data = "0.700";
                }
            }

            //取付管断面データがある場合
            if (_data.公ます_詳細.取付管断面List.Any())
            {
                //本管土被り
                decimal 本管土被り2 = 本管土被り + 0.200m;

                //列
                int columindex = rg取付管断面.CurrentWorksheet.ColumnCount - 1;

                rg取付管断面.CurrentWorksheet.Cells[5, columindex].Data = (本管土被り2).ConvertTo3DP_計算用();
            }


        }
        #endregion

        #region イベント

        /// <summary>
        /// The socket count box is enabled only when the unit price is not used (index 0) and the
        /// selected value is "17" or "18"; in every other case it is disabled and cleared. A null
        /// SelectedValue, as while the list is being rebound, returns early and leaves the box as
        /// it was.
        /// </summary>
        private void cb新設_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb施工単価使用.SelectedIndex.Equals(0))
            {
                if (cb新設.SelectedValue == null)
                {
                    return;
                }
                if (cb新設.SelectedValue.ToString() == "17" || cb新設.SelectedValue.ToString() == "18")
                {
                    tx推進ソケット_箇所.Enabled = true;
                }
                else
                {
                    tx推進ソケット_箇所.Enabled = false;
                    tx推進ソケット_箇所.Text = string.Empty;
                }
            }
            else
            {
                tx推進ソケット_箇所.Enabled = false;
                tx推進ソケット_箇所.Text = string.Empty;
            }

        }
        /// <summary>
        /// Every close path saves the current input, including the close that follows the
        /// calculation form; the handler does not cancel the close.
        /// </summary>
        private void Form06公ます入力_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReoGridUtil.ForceEditEnd(this);

            _公ます入力Service.データ保存(_tag, BindToViewModel());
        }
        #endregion

        #region ボタンイベント

        /// <summary>
        /// 保存ボタンclickイベント
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The input is saved through the service first; the save confirmation dialog is then
            // set up by whether the data is new.
            ReoGridUtil.ForceEditEnd(this);

            _公ます入力Service.データ保存(_tag, BindToViewModel());
            //新規データか判定
            var from = new Form25保存確認(_入力画面Service.IsNewData());

            from.ShowDialog();
            try
            {
                //選択された保存タイプ別の処理
                switch (from.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        Form11保存選択 form11 = new Form11保存選択();
                        form11.ShowDialog();
                        //キャンセルの場合
                        if (string.IsNullOrEmpty(form11.登録工事名))
                        {
                            return;
                        }
                        _入力画面Service.新規保存(form11.登録工事名);
                        // The title is rebuilt after a new save, since saving gives the data a
                        // registered project name.
                        this.Text = _入力画面Service.フォームタイトル生成();
                        break;
                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;
                    // The input was already passed to データ保存 above; this choice does nothing
                    // further.
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the save branches is rethrown with a fixed message and the
                // original exception as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container when disposing explicitly, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
