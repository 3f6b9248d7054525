/*
 * Builds the upper-right attachment-pipe (取付管) cross-section grid and keeps it and its tab pages
 * in step with dropdown choices, using one column per entry in _data.公ます_詳細.取付管断面List after a
 * label column. Create画面右上取付管断面Grid lays out and styles the sheet, then calls データ読み込み_取付管断面 to put
 * dropdown cells in each section column. When the road-surface dropdown changes, its handler turns
 * the chosen text into an integer key through _取付管路面状況ComboBoxData. That key drives a rebuild of
 * the matching tab page's controls and a recolour or reset of the column's cells; the
 * restoration-type dropdown feeds a similar key to 取付管復旧タイプ変更. The file also switches panels on
 * tab selection, closes the form, and builds an L形側溝 sub-grid whose block dropdown fills thickness
 * cells from CacheDataStore.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;
using 精算システム_公ます.Const;
using 精算システム_公ます.Service.公ます入力;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます
{
    public partial class Form06公ます入力 : Form
    {
        #region private function
        /// <summary>
        /// 公ます　路面状況 断面Grid更新 
        /// </summary>
        private void 公ます路面状況変更_断面更新(int index, int key, Worksheet sheet)
        {
            // The target column is index + 1 because column 0 holds the row labels, so index 0
            // edits column 1.
            var num = index + 1;
            // The cell goes back to white first so that a yellow highlight left by an earlier
            // choice does not remain when the key changes to something other than 0.
            sheet.Ranges[4, num, 1, 1].Style.BackColor = ReoGridSttings.白;
            switch (key)
            {
                case 0: // 歩
                    sheet.Ranges[4, num, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                    break;
                case 1: // 車
                // Keys 1, 2 and 3 share one branch and write the text 即日復旧 into row 8 of the
                // column; key 0 only recolours, and any other key leaves both cells as they are.
                case 2: // 街渠
                case 3: // 境界ブロック撤去
                    //即日復旧セット
                    sheet.Ranges[8, num, 1, 1].Data = "即日復旧";

                    break;
            }
        }

        /// <summary>
        /// 公ます復旧タイプ変更 Grid更新 
        /// </summary>
        private void 公ます復旧タイプ変更(int index, int key, Worksheet sheet)
        {
            var num = index + 1;
            // Keys 2 and 3 force 即日復旧 into row 8. Keys 0, 1 and 4 return without change, and a key
            // not listed also changes nothing.
            switch (key)
            {
                case 2: // 仮復旧A
                case 3: // 仮復旧可能B
                    //復旧タイプ 即日復旧
                    sheet.Ranges[8, num, 1, 1].Data = "即日復旧";
                    break;
                case 0: // 舗装切断
                case 1: // 即現場取め
                case 4: // 覆工板
                    return;

            }
        }

        /// <summary>
        /// 右上の取付管情報断面Gridを作る
        /// </summary>
        private void Create画面右上取付管断面Grid()
        {
            rg取付管断面.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg取付管断面.SetSettings(WorkbookSettings.Behavior_AutoInsertNewRowWhenTabKeyPressed, false);
            var sheet = rg取付管断面.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            sheet.SetSettings(WorksheetSettings.Edit_SingleClickToEdit, false);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            // The number of section entries sets the column count; for example, 3 entries give a
            // 15×4 sheet with labels in column A and sections in columns B–D.
            var cell_count = _data.公ます_詳細.取付管断面List.Count();
            if (cell_count > 0)
            {
                sheet.Resize(15, cell_count + 1);
            }
            else
            {
                // With an empty list the sheet still keeps its 15-row label column and has no
                // section columns.
                sheet.Resize(15, 1);
            }

            sheet.SetSettings(WorksheetSettings.Edit_AutoFormatCell, false);
            sheet["A1"] = string.Empty;
            sheet["A2"] = "路面状況";
            sheet["A3"] = "掘削延長(m)";
            sheet["A4"] = "掘削幅(m)";
            sheet["A5"] = "掘削深:上流(m)";
            sheet["A6"] = "掘削深:下流(m)";
            sheet["A7"] = "段差(m)";
            sheet["A8"] = "斜め切断タイプ";
            sheet["A9"] = "斜め切断厚(m)";
            sheet["A10"] = string.Empty;
            sheet["A11"] = "復旧タイプ";
            sheet["A12"] = "単価区分";
            sheet["A13"] = "施工区分";
            sheet["A14"] = "発生土処分方法";
            sheet["A15"] = "改良土運搬方法";

            // When the list is not empty, the loop in データ読み込み_取付管断面 overwrites B1 with 断面1 and
            // writes B12 again.
            sheet["B1"] = "断面";
            sheet["B12"] = "公ます";

            sheet.Ranges[0, 0, 15, cell_count + 1].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A15"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A15"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A15"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A10"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A10"].Style.BackColor = ReoGridSttings.薄紫;
            // Rows 1–2 (路面状況 and 掘削延長) of every section column are tinted as input fields.
            sheet.Ranges[1, 1, 2, cell_count].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[4, 1, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[5, cell_count, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

            // The second call sets columns 1 onward to 250, so only column A keeps the 200 width.
            sheet.SetColumnsWidth(0, 13, 200);
            sheet.SetColumnsWidth(1, 13, 250);

            // The whole sheet is locked first and then the section columns below the header row
            // are reopened. Label column A stays locked, and the loader relocks rows 0, 9 and 11
            // in each section.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges[1, 1, 15, cell_count].IsReadonly = false;

            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // Paste, copy and cut are all cancelled, so values enter only by typing or through
            // dropdowns.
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

            // Loading runs after the general styling because it overrides the header, separator
            // and 公ます cells for each section column.
            データ読み込み_取付管断面(sheet);
        }

        /// <summary>
        /// 右上の取付管情報断面Gridにデータを読み込む
        /// </summary>
        private void データ読み込み_取付管断面(Worksheet sheet)
        {
            // Each entry is paired with its zero-based position; countNum is its sheet column, and
            // the tab page index stays zero-based.
            foreach (var (value, index) in _data.公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
            {

                int countNum = index + 1;
                // Row 0 gets a 1-based heading such as 断面2 for the second entry, centred, grey and
                // locked.
                sheet[0, countNum] = "断面" + countNum.ToString();
                sheet.Ranges[0, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[0, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[0, countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[0, countNum, 1, 1].IsReadonly = true;

                // Row 9 is an empty purple separator that matches A10 and cannot be edited.
                sheet[9, countNum] = string.Empty;
                sheet.Ranges[9, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[9, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[9, countNum, 1, 1].Style.BackColor = ReoGridSttings.薄紫;
                sheet.Ranges[9, countNum, 1, 1].IsReadonly = true;

                // Row 11 (単価区分) always shows 公ます and is locked.
                sheet[11, countNum] = "公ます";
                sheet.Ranges[11, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[11, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[11, countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[11, countNum, 1, 1].IsReadonly = true;


                // Rows 2–6 (掘削延長 down to 段差) and row 8 (斜め切断厚) use the decimal number format.
                sheet.SetRangeDataFormat(2, countNum, 5, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat(8, countNum, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

                sheet.Ranges[2, countNum, 6, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[8, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

                // This dropdown goes into row 1 (路面状況); its handler uses the closure values
                // countNum, index and sheet.
                DropdownListCell cbxCell = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_取付管路面状況ComboBoxData));

                                
                cbxCell.SelectedItemChanged += (s, e) =>
                {

                    // The handler reads the text now in the cell and finds its key. If no value
                    // matches, FirstOrDefault gives the default key, which the switches treat like
                    // the first case.
                    var key = _取付管路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    // The tab update takes the zero-based index, while the grid update takes the
                    // one-based column countNum.
                    取付管路面状況変更_Tab更新(index, sheet[1, countNum].ToString());
                    取付管路面状況変更_断面更新(countNum, key, sheet);
                };

                DropdownListCell cbxCell復旧 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));


                cbxCell復旧.SelectedItemChanged += (s, e) =>
                {
                    // The key comes from the road-surface text in row 1, looked up in
                    // _取付管路面状況ComboBoxData, and is passed with the column to 取付管復旧タイプ変更.
                    var key = _取付管路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum]?.ToString())).Select(a => a.Key).FirstOrDefault();
                    取付管復旧タイプ変更(countNum, key, sheet);
                };

                // Each cell is placed only after its handler has been attached; rows 7, 12, 13 and
                // 14 get dropdowns without handlers.
                sheet[1, countNum] = cbxCell;
                sheet[7, countNum] = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
                sheet[10, countNum] = cbxCell復旧;
                sheet[12, countNum] = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
                sheet[13, countNum] = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
                sheet[14, countNum] = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

                // A stored 路面状況CODE of 2 starts rows 4–6 highlighted, the same result that key 2
                // gives in 取付管路面状況変更_断面更新.
                if (value.路面状況CODE.Equals(2))
                {
                    sheet.Ranges[4, countNum, 3, 1].Style.BackColor = ReoGridSttings.薄黄;
                }

            }

        }

        /// <summary>
        /// 取付管路面状況 Tab更新 
        /// </summary>
        private void 取付管路面状況変更_Tab更新(int index, string 選択路面状況)
        {
            var num = index + 1;
            // The tab caption pairs the 1-based number with the choice, for example index 0 and 歩道
            // give "1)歩道".
            tb取付管断面.TabPages[index].Text = num.ToString() + ")" + 選択路面状況;


            // Every control that a surface type may have added for this section is removed by its
            // suffixed name, so that switching types does not stack grids or pavement-number
            // inputs on the page.
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rgL形側溝_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg境界ブロック_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg土砂堀_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg特殊堀_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rgU字溝_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg植栽ブロック_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg植樹帯_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg歩道止石_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg舗装_歩_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg舗装_車_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("rg街渠_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("lb舗装構成番号_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("bt舗装構成番号_取付管_" + num.ToString());
            tb取付管断面.TabPages[index].Controls.RemoveByKey("tb舗装構成番号_取付管_" + num.ToString());

            var key = _取付管路面状況ComboBoxData.Where(a => a.Value.Equals(選択路面状況)).Select(a => a.Key).FirstOrDefault();

            // A new surface choice discards the section's stored pavement composition.
            _data.公ます_詳細.取付管断面List[index].舗装構成=null;
            // Keys 3–10 each add one sub-grid. Keys 0, 1 and 2 also add a label, text box and
            // button for the pavement number, with key 2 labelling it 仮復旧舗装構成番号, and any other key
            // leaves the page empty.
            switch (key)
            {


                case 3:
                    // L形側溝
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_L形側溝_ReoGrid(num));
                    break;
                case 4:
                    // 境界ブロック
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_境界ブロック_ReoGrid(num, false));
                    break;
                case 9:
                    // 土砂堀
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_土砂堀_ReoGrid(num, false));
                    break;
                case 10:
                    // 特殊堀
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_特殊堀_ReoGrid(num, false));
                    break;
                case 7:
                    // U字溝
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_U字溝_ReoGrid(num));
                    break;
                case 6:
                    // 植栽ブロック
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_植栽ブロック_ReoGrid(num));
                    break;
                case 8:
                    //植樹帯
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_植樹帯_ReoGrid(num));
                    break;
                case 5:
                    //歩道止石
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_歩道止石_ReoGrid(num));
                    break;
                case 0:
                    //舗装切断歩
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_舗装歩_ReoGrid(num));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(num, false, "舗装構成番号"));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(num, false));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(num, false));
                    break;
                case 1:
                    //舗装切断車
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_舗装車_ReoGrid(num));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(num, false, "舗装構成番号"));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(num, false));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(num, false));
                    break;
                case 2:
                    //街渠
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_取付管_街渠_ReoGrid(num));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(num, false, "仮復旧舗装構成番号"));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(num, false));
                    tb取付管断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(num, false));
                    break;
            }



        }

        /// <summary>
        /// 取付管路面状況変更 断面更新
        /// </summary>
        private void 取付管路面状況変更_断面更新(int index, int key, Worksheet sheet)
        {
            // Here index is already the sheet column; rows 4–6 are reset to white before an
            // optional highlight.
            sheet.Ranges[4, index, 3, 1].Style.BackColor = ReoGridSttings.白;
            switch (key)
            {
                case 2: // 歩道
                    sheet.Ranges[4, index, 3, 1].Style.BackColor = ReoGridSttings.薄黄;
                    break;
                case 3: // L形側溝
                case 4: // 境界ブロック
                case 5: // 歩道止石
                case 6: // 植栽ブロック
                case 7: // U字溝
                case 8: // 植樹帯
                case 9: // 土砂堀り
                // Keys 3–10 set the 復旧タイプ cell in row 10 to 即日復旧; keys 0 and 1 leave that cell
                // alone.
                case 10: // 特殊堀
                    //即日復旧セット
                    sheet.Ranges[10, index, 1, 1].Data = "即日復旧";

                    break;
            }
        }



        /// <summary>
        /// 取付管復旧タイプ変更 Grid更新 
        /// </summary>
        private void 取付管復旧タイプ変更(int index, int key, Worksheet sheet)
        {
            // index is the one-based sheet column, so the tab page and list entry use index - 1.
            switch (key)
            {
                case 2://仮復旧A
                    // These controls are the ones 取付管路面状況変更_Tab更新 adds with matching suffixed
                    // names for the key-2 surface.
                    var bt = (Button)tb取付管断面.TabPages[index - 1].Controls["bt舗装構成番号_取付管_" + index.ToString()];
                    var tb = (TextBox)tb取付管断面.TabPages[index - 1].Controls["tb舗装構成番号_取付管_" + index.ToString()];
                    var lb = (Label)tb取付管断面.TabPages[index - 1].Controls["lb舗装構成番号_取付管_" + index.ToString()];
                    // Choosing 即日復旧 hides the pavement-number inputs, clears the text and drops
                    // the stored composition. Any other restoration type shows the inputs again
                    // without restoring earlier values.
                    if (sheet.Cells[10, index].Data.ComboBoxConvertToString() == "即日復旧")
                    {
                        this._data.公ます_詳細.取付管断面List[index - 1].舗装構成 = null;
                        bt.Visible = false;
                        tb.Visible = false;
                        lb.Visible = false;
                        tb.Text = string.Empty;
                    }
                    else
                    {
                        bt.Visible = true;
                        tb.Visible = true;
                        lb.Visible = true;

                    }
                    break;
                case 0:
                case 1:
                    return;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                // For keys 3–10 the restoration type is forced back to 即日復旧 whatever was picked.
                case 10:
                    //復旧タイプ 即日復旧
                    sheet.Ranges[10, index, 1, 1].Data = "即日復旧";
                    break;
            }
        }

        #endregion

        #region event　tabControl1 切り替えイベント
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The 桝 tab shows the 桝 panel. Among the other tabs only index 1 shows the 取付管 panel,
            // and any other tab leaves both panels as they were.
            if (e.TabPage.Name == "tab_page_桝")
            {
                pl桝.Visible = true;
                pl取付管.Visible = false;
            }
            else
            {
                if (e.TabPageIndex == 1)
                {
                    pl桝.Visible = false;
                    pl取付管.Visible = true;
                }
            }
        }
        #endregion

        #region event　メニュー　終了
        /// <summary>
        /// The menu item and the bottom button both just close the form.
        /// </summary>
        private void tsm終了_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region event 下段終了ボタン
        private void bt終了_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Builds a detached 6×2 grid for one section. The caller adds it to the tab page, and the
        /// name suffix num lets 取付管路面状況変更_Tab更新 remove it again by key.
        /// </summary>
        private ReoGridControl CreateControll_取付管_L形側溝_ReoGrid(int num)
        {
            ReoGridControl rg = new ReoGridControl();

            rg.BackColor = Color.FromArgb(255, 255, 255);
            rg.ColumnHeaderContextMenuStrip = null;
            rg.LeadHeaderContextMenuStrip = null;
            rg.Location = new System.Drawing.Point(15, 39);
            rg.Name = "rgL形側溝_取付管_" + num.ToString();
            rg.RowHeaderContextMenuStrip = null;
            rg.Script = null;
            rg.SheetTabContextMenuStrip = null;
            rg.SheetTabNewButtonVisible = false;
            rg.SheetTabVisible = false;
            rg.SheetTabWidth = 60;
            rg.ShowScrollEndSpacing = true;
            rg.Size = new System.Drawing.Size(360, 296);
            rg.TabIndex = 3;

            rg.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg.SetSettings(WorkbookSettings.Behavior_AutoInsertNewRowWhenTabKeyPressed, false);
            var sheet = rg.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);
            sheet.SetSettings(WorksheetSettings.Edit_SingleClickToEdit, false);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);

            // Column A holds the labels and column B the values; rows are block, three
            // thicknesses, and construction type.
            sheet.Resize(6, 2);

            sheet.SetSettings(WorksheetSettings.Edit_AutoFormatCell, false);
            sheet["A1"] = "L形側溝";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";

            sheet["B1"] = "値";

            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // Only the three thickness cells B3:B5 get the decimal number format and centring.
            sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 10, 200);
            sheet.SetColumnsWidth(1, 10, 150);

            // Everything is locked except B2:B6, the yellow value cells.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = Color.LightGray,
                Style = BorderLineStyle.Solid
            });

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

            DropdownListCell cbxCell_ブロック = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_L形側溝ブロックComboBoxData));
            DropdownListCell cbxCell_ブロック施工 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_L形側溝ブロック施工タイプComboBoxData));

            sheet["B2"] = cbxCell_ブロック;
            sheet["B6"] = cbxCell_ブロック施工;
            // Only changes to B2, the block dropdown, are handled; edits elsewhere, including the
            // thickness cells, pass through.
            sheet.CellDataChanged += (s, e) =>
            {

                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    var data = e.Cell.Data.ConvertToString();

                    if (!(string.IsNullOrWhiteSpace(data)))
                    {
                        // The selected text is turned into its code, and the first cached L形側溝 row
                        // with that ComboBoxCode supplies the three thicknesses.
                        var alldata = CacheDataStore.L形側溝List.Where(a => a.ComboBoxCode.Equals(_公ます入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData, data))).First();

                        sheet.Cells["B" + 3].Data = alldata.ブロック厚m;
                        sheet.Cells["B" + 4].Data = alldata.基礎Co厚m;
                        sheet.Cells["B" + 5].Data = alldata.砕石厚m;

                    }
                    else
                    {
                        // An empty or blank selection sets the thickness cells to the string
                        // "0.000" rather than to a number.
                        sheet.Cells["B" + 3].Data = "0.000";
                        sheet.Cells["B" + 4].Data = "0.000";
                        sheet.Cells["B" + 5].Data = "0.000";
                    }
                }
            };

            return rg;
        }
    }
}
