/*
 * Sets up and keeps in step the ReoGrid sheets of the 公ます input form: a fixed two-column 取付管
 * settings sheet, and a 公ます section sheet with one column per entry in _data.公ます_詳細.公ます断面List. The
 * change handlers copy a B-column choice from a settings sheet into the matching row of every
 * section column of its section sheet. When a 桝 is chosen in B12, its master sizes go into B9 and
 * into the 桝 section columns, and the lid dropdown is rebuilt. Each section column's 路面状況 dropdown
 * rebuilds the tab page with the same index. The section sheet must be filled before the handlers
 * can reach any section, because they stop when the sheet has only its heading column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Util.Extension;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using NLog;
using 精算システム_公ます.Service;
using unvell.ReoGrid.DataFormat;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model;
using unvell.ReoGrid.Graphics;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Service.公ます入力;

namespace 精算システム_公ます
{
    /// <summary>
    /// 公ます入力画面 フォームクラス
    /// </summary>
    public partial class Form06公ます入力 : Form
    {
        #region 入力＿公ます＿ReoGrid
        /// <summary>
        /// Works from the address of the changed cell in the sender sheet: B12 applies the chosen 桝
        /// master, and B3 to B6 are copied across the section sheet; edits to any other cell are
        /// ignored.
        /// </summary>
        private void 公ますGrid変更イベント(object sender, CellEventArgs e)
        {
            var change_cell = e.Cell;
            var sheet = (Worksheet)sender;

            if (e.Cell.Position.Equals("B12"))
            {
                var selectData = e.Cell.Data.ComboBoxConvertToString();
                // Turns the displayed 新設桝 text back into its combo key, then finds the cached
                // master row with that ComboBoxCode; master stays null when no cached row matches,
                // which skips the size updates below.
                var selectKey = _新設桝ComboBoxData.Where(a => a.Value == selectData).Select(a => a.Key).First();
                var master = CacheDataStore.桝List.Where(a => a.ComboBoxCode == selectKey).FirstOrDefault();

                // A blank selection resets B13 to a dropdown whose only item is empty, and returns
                // before B9 or any section size is touched.
                if (string.IsNullOrWhiteSpace(selectData))
                {
                    sheet["B13"] = new DropdownListCell(new List<string>() { "" });
                    return;
                }

                if (master != null)
                {
                    // B9 takes the master's 掘削巾, so the width always follows the chosen 桝.
                    sheet.Cells["B9"].Data = master.掘削巾;

                    //断面グリッドの取得
                    var rg公ます断面sheet = this.rg公ます断面.CurrentWorksheet;
                    // ColumnCount includes heading column 0, so the loop from 1 to max-1 visits
                    // exactly the section columns.
                    var max = rg公ます断面sheet.ColumnCount;

                    //桝のデータだけ更新
                    for (int i = 1; i < max; i++)
                    {
                        // Only section columns whose 路面状況 (row 1) reads "桝" take the master's 掘削長
                        // into row 2 (掘削延長) and 掘削深 into row 4; columns with other surfaces keep
                        // their typed sizes.
                        if (rg公ます断面sheet.Cells[1, i].Data.ComboBoxConvertToString() == "桝")
                        {
                            rg公ます断面sheet.Cells[2, i].Data = master.掘削長;
                            rg公ます断面sheet.Cells[4, i].Data = master.掘削深;
                        }
                    }
                }

                //蓋のリストデータ
                var list = _公ます入力Service.Create新設桝蓋ComboBoxListData(_公ます入力Service.ConvertValueToKey(_新設桝ComboBoxData, selectData));

                //ドロップダウン再描画
                sheet["B13"] = new DropdownListCell(list);
                // The new DropdownListCell has no selection, so one is set: the second item when
                // the list has two or more (a three-item list selects list[1]), otherwise the only
                // item, list[0].
                sheet.Cells["B13"].Data = (list.Count >= 2) ? list[1] : list[0];
            }
            //指定した列の値をすべて同期で変更する
            //施工区分、発生土処分方法、改良土運搬方法、復旧タイプ
            else if (e.Cell.Position.Equals("B3") || e.Cell.Position.Equals("B4") || e.Cell.Position.Equals("B5") || e.Cell.Position.Equals("B6"))
            {
                //断面グリッドの取得
                var rg公ます断面sheet = this.rg公ます断面.CurrentWorksheet;
                // max counts the heading column as well, so a sheet with two sections gives max =
                // 3 and index runs 1 to 2.
                int max = rg公ます断面sheet.ColumnCount;


                //断面の数が1以下は更新しない
                if (max < 2)
                {
                    // max below 2 means the section sheet holds only its heading column, so there
                    // is nothing to copy into.
                    return;
                }


                if (e.Cell.Position.Equals("B3"))
                {
                    for (int index = 1; index < max; index++)
                    {
                        // Row index 10 (8 + 2) is 施工区分 in the section layout, so the B3 choice is
                        // written into every section column.
                        rg公ます断面sheet.Cells[8 + 2, index].Data = e.Cell.Data;
                    }
                    return;
                }
                else if (e.Cell.Position.Equals("B4"))
                {
                    for (int index = 1; index < max; index++)
                    {
                        // Row index 11 (9 + 2) is 発生土処分方法.
                        rg公ます断面sheet.Cells[9 + 2, index].Data = e.Cell.Data;
                    }
                    return;
                }
                else if (e.Cell.Position.Equals("B5"))
                {
                    for (int index = 1; index < max; index++)
                    {
                        // Row index 12 (10 + 2) is 改良土運搬方法.
                        rg公ます断面sheet.Cells[10 + 2, index].Data = e.Cell.Data;
                    }
                    return;
                }
                else if (e.Cell.Position.Equals("B6"))
                {
                    // Keys 0 and 4 are the 路面状況 keys whose sections take the chosen 復旧タイプ; in
                    // 公ます路面状況変更_Tab更新 the same keys select the 桝 and セットバック舗装 layouts.
                    List<int> key即日復旧 = new List<int> { 0, 4 };
                    for (int index = 1; index < max; index++)
                    {
                        var 選択路面状況 = rg公ます断面sheet.Cells[1, index].Data.ComboBoxConvertToString();
                        // FirstOrDefault gives 0 when the row-1 text matches no entry, for example
                        // an empty cell, so such a column counts as key 0 and takes the B6 value.
                        var 公ます路面状況キー = _公ます路面状況ComboBoxData.Where(a => a.Value.Equals(選択路面状況)).Select(a => a.Key).FirstOrDefault();

                        //即日復旧以外の場合のみ更新
                        if (key即日復旧.Contains(公ます路面状況キー))
                        {
                            // Row index 8 (6 + 2) is 復旧タイプ; columns with any other key are set to
                            // "即日復旧" whatever B6 holds.
                            rg公ます断面sheet.Cells[6 + 2, index].Data = e.Cell.Data;
                        }
                        else
                        {
                            //一律で即日復旧
                            rg公ます断面sheet.Cells[6 + 2, index].Data = "即日復旧";
                        }
                    }
                    return;
                }
            }
        }
        #endregion

        #region 入力＿取付管＿左上ReoGrid

        /// <summary>
        /// 入力＿取付管＿ReoGridの作成
        /// </summary>
        private void Create画面左上取付管Grid()
        {
            // Builds the 取付管 settings sheet: column A holds the headings, and column B holds the
            // values that 取付管Grid変更イベント copies into the 取付管 section sheet.
            rg取付管.SetSettings(WorkbookSettings.View_ShowScrollEndSpacing, false);
            rg取付管.SetSettings(WorkbookSettings.View_SelectionColorful, false);
            var sheet = rg取付管.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            // Nine rows match the headings A1 to A9; column B is the only value column.
            sheet.Resize(9, 2);

            //罫線
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            //見出し
            sheet["A1"] = string.Empty;
            // Row 2 is a fixed label, with "公ます" written into B2.
            sheet["A2"] = "単価区分";
            sheet["A3"] = "施工区分";
            sheet["A4"] = "発生土処分方法";
            sheet["A5"] = "改良土運搬方法";
            sheet["A6"] = "復旧タイプ";
            sheet["A7"] = "山留タイプ";
            sheet["A8"] = "取付管";
            sheet["A9"] = "掘削幅";

            sheet["B1"] = "値";
            sheet["B2"] = "公ます";

            //見出しの列の書式
            sheet.Ranges["A1:B9"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A9"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A9"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A9"].Style.BackColor = ReoGridSttings.グレー;

            //単価区分・値の見出し
            sheet.Ranges["B1:B2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1:B2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1:B2"].Style.BackColor = ReoGridSttings.グレー;

            //取付管の見出し
            sheet.Ranges["A8:B8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A8:B8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;

            //掘削巾の書式設定
            sheet.SetRangeDataFormat(8, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges["B9"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //大きさの調整
            sheet.SetColumnsWidth(0, 13, 200);
            // The second call starts at column 1 and overrides the first from there, so column 0
            // stays 200 wide and column 1 becomes 250.
            sheet.SetColumnsWidth(1, 13, 250);
            // Order matters: lock everything, reopen B2:B9, then lock B8 again. Any other order
            // would leave the 取付管 heading editable or a value cell locked.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            //値欄は書き換える
            sheet.Ranges["B2:B9"].IsReadonly = false;

            //取付管の見出しは入力不可
            sheet.Ranges["B8"].IsReadonly = true;

            // 枠を作る
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            //貼り付け禁止に
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;
            //コピー禁止に
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;
            //カット禁止に
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            //ドロップダウンリストの作成
            DropdownListCell dropdownListCell施工区分 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            // Each dropdown is filled through the service from its own combo data; B7 uses the 取付管
            // variant of the 山留タイプ data.
            DropdownListCell dropdownListCell発生土処分方法 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
            DropdownListCell dropdownListCell改良土運搬方法 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));
            DropdownListCell dropdownListCell復旧タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
            DropdownListCell dropdownListCell山留タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_山留タイプ取付管ComboBoxData));

            sheet["B3"] = dropdownListCell施工区分;
            sheet["B4"] = dropdownListCell発生土処分方法;
            sheet["B5"] = dropdownListCell改良土運搬方法;
            sheet["B6"] = dropdownListCell復旧タイプ;
            sheet["B7"] = dropdownListCell山留タイプ;

            //ドロップダウンリストのセル背景色
            sheet.Ranges["B3:B7"].Style.BackColor = ReoGridSttings.薄黄;

            //掘削巾セル背景色
            sheet.Ranges["B9"].Style.BackColor = ReoGridSttings.薄黄;

            // The handler is attached last, so the values and dropdowns written during setup do
            // not pass through it; only later edits are copied to the sections.
            sheet.CellDataChanged += new EventHandler<CellEventArgs>(this.取付管Grid変更イベント);
        }
        /// <summary> 入力＿取付管＿Gridのイベント </summary>
        private void 取付管Grid変更イベント(object sender, CellEventArgs e)
        {
            // Follows the same rules as the 公ます handler, but targets the 取付管 section sheet, uses
            // row offset 4 instead of 2, uses a different set of keys and has no B12 case.
            var change_cell = e.Cell;
            var sheet = (Worksheet)sender;

            //指定した列の値をすべて同期で変更する
            //施工区分、発生土処分方法、改良土運搬方法、復旧タイプ
            if (e.Cell.Position.Equals("B3") || e.Cell.Position.Equals("B4") || e.Cell.Position.Equals("B5") || e.Cell.Position.Equals("B6"))
            {
                //断面グリッドの取得
                var rg取付管断面sheet = this.rg取付管断面.CurrentWorksheet;
                // As on the 公ます side, max counts heading column 0, so the loops cover only the
                // section columns.
                int max = rg取付管断面sheet.ColumnCount;

                //断面の数が1以下は更新しない
                if (max < 2)
                {
                    return;
                }

                if (e.Cell.Position.Equals("B3"))
                {
                    for (int index = 1; index < max; index++)
                    {
                        // Row 12 (8 + 4) takes 施工区分; B4 and B5 below go to rows 13 and 14 in the
                        // same way.
                        rg取付管断面sheet.Cells[8 + 4, index].Data = e.Cell.Data;
                    }
                    return;
                }
                else if (e.Cell.Position.Equals("B4"))
                {
                    for (int index = 1; index < max; index++)
                    {
                        rg取付管断面sheet.Cells[9 + 4, index].Data = e.Cell.Data;
                    }
                    return;
                }
                else if (e.Cell.Position.Equals("B5"))
                {
                    for (int index = 1; index < max; index++)
                    {
                        rg取付管断面sheet.Cells[10 + 4, index].Data = e.Cell.Data;
                    }
                    return;
                }
                else if (e.Cell.Position.Equals("B6"))
                {
                    // Here the 路面状況 keys 0, 1 and 2 from _取付管路面状況ComboBoxData take the chosen
                    // 復旧タイプ; any other key gets "即日復旧" in row 10 (6 + 4).
                    List<int> key即日復旧 = new List<int> { 0, 1, 2 };
                    for (int index = 1; index < max; index++)
                    {
                        var 選択路面状況 = rg取付管断面sheet.Cells[1, index].Data.ComboBoxConvertToString();
                        // No matching text gives the default key 0, which is in the list, so that
                        // column takes the B6 value.
                        var 公ます路面状況キー = _取付管路面状況ComboBoxData.Where(a => a.Value.Equals(選択路面状況)).Select(a => a.Key).FirstOrDefault();

                        //即日復旧以外の場合のみ更新
                        if (key即日復旧.Contains(公ます路面状況キー))
                        {
                            rg取付管断面sheet.Cells[6 + 4, index].Data = e.Cell.Data;
                        }
                        else
                        {
                            //一律で即日復旧
                            rg取付管断面sheet.Cells[6 + 4, index].Data = "即日復旧";
                        }
                    }
                    return;
                }
            }
        }
        #endregion

        #region 入力＿公ます断面＿右上ReoGrid


        /// <summary>
        /// 入力＿断面＿ReoGridの作成
        /// </summary>
        private void Create画面右上公ます断面Grid()
        {
            // Builds the 公ます section sheet sized from the saved section list, then hands the
            // column-by-column filling to データ読み込み_公ます断面.
            rg公ます断面.SetSettings(WorkbookSettings.View_ShowScrollEndSpacing, false);
            rg公ます断面.SetSettings(WorkbookSettings.View_SelectionColorful, false);
            var sheet = rg公ます断面.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);

            //罫線
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            //断面数を求める
            int countMax = 0;
            // countMax is the number of saved sections and stays 0 when the list is empty.
            if (_data.公ます_詳細.公ます断面List.Count() > 0)
            {
                countMax = _data.公ます_詳細.公ます断面List.Count();
            }

            if (countMax > 0)
            {
                // The 13 rows match the 13 headings; each section gets a column after heading
                // column 0, so 3 sections give a 13×4 sheet, and none gives a single heading
                // column.
                sheet.Resize(13, countMax + 1);
            }
            else
            {
                sheet.Resize(13, 1);
            }

            //見出し
            sheet["A1"] = string.Empty;
            sheet["A2"] = "路面状況";
            sheet["A3"] = "掘削延長(m)";
            sheet["A4"] = "掘削幅(m)";
            sheet["A5"] = "掘削深(m)";
            sheet["A6"] = "斜め切断タイプ";
            sheet["A7"] = "斜め切断厚(m)";
            sheet["A8"] = string.Empty;
            sheet["A9"] = "復旧タイプ";
            sheet["A10"] = "単価区分";
            sheet["A11"] = "施工区分";
            sheet["A12"] = "発生土処分方法";
            sheet["A13"] = "改良土運搬方法";

            //フォント
            sheet.Ranges[0, 0, 13, countMax + 1].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            //見出しの列の書式
            sheet.Ranges["A1:A13"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A13"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A13"].Style.BackColor = ReoGridSttings.グレー;

            //取付管の見出し
            sheet.Ranges["A8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A8"].Style.BackColor = ReoGridSttings.薄紫;

            //入力できる箇所の色を変える
            if (countMax > 0)
            {
                // Rows 1 and 2 (路面状況 and 掘削延長) of every section column are shaded as input cells.
                sheet.Ranges[1, 1, 2, countMax].Style.BackColor = ReoGridSttings.薄黄;
            }

            //大きさの調整
            sheet.SetColumnsWidth(0, 13, 200);
            sheet.SetColumnsWidth(1, 13, 250);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            //値がある場合のみ入力可能に
            if (countMax > 0)
            {
                // All section cells from row 1 down are opened for editing; データ読み込み_公ます断面 then
                // locks heading rows 0, 7 and 9 again in each column.
                sheet.Ranges[1, 1, 13, countMax].IsReadonly = false;
            }
            // 枠を作る
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            //貼り付け禁止に
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;
            //コピー禁止に
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;
            //カット禁止に
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;

            // 断面 is the same worksheet as sheet above, taken again from the control.
            var 断面 = rg公ます断面.CurrentWorksheet;

            //断面リストデータをグリッドに敷き詰める
            データ読み込み_公ます断面(断面);
        }

        /// <summary>
        /// 入力＿断面＿断面ReoGridデータの読み込み
        /// </summary>
        private void データ読み込み_公ます断面(Worksheet sheet)
        {
            // The zero-based index ties each saved section to a column and a tab: section n goes
            // in column n + 1 and in tab page n.
            foreach (var (data, index) in _data.公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
            {
                //0 項目名 1 路面状況 
                //2 掘削延長 3 掘削幅 4 掘削深
                //5 斜め切断タイプ 6 斜め切断厚
                //7 見出し 8 復旧タイプ
                //9 単価区分見出し 10 施工区分 11 発生土処分方法 12 改良土運搬方法 

                //カウント用
                int countNum = index + 1;

                //項目
                sheet[0, countNum] = "断面" + countNum.ToString();
                // Each Ranges(row, column, 1, 1) here addresses a single cell of the current
                // section column.
                sheet.Ranges[0, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[0, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[0, countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[0, countNum, 1, 1].IsReadonly = true;

                //取付管
                sheet[7, countNum] = string.Empty;
                sheet.Ranges[7, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[7, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[7, countNum, 1, 1].Style.BackColor = ReoGridSttings.薄紫;
                sheet.Ranges[7, countNum, 1, 1].IsReadonly = true;

                //単価区分見出し
                sheet[9, countNum] = "公ます";
                sheet.Ranges[9, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[9, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[9, countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[9, countNum, 1, 1].IsReadonly = true;

                //掘削巾の書式設定
                sheet.SetRangeDataFormat(2, countNum, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat(6, countNum, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

                sheet.Ranges[2, countNum, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[6, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;



                //ドロップダウンリストの作成
                DropdownListCell dropdownListCell_路面状況 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_公ます路面状況ComboBoxData));
                // New dropdown instances are made for each column, so every cell has its own
                // handlers bound to its own section.
                DropdownListCell dropdownListCell_斜め切断タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
                DropdownListCell dropdownListCell_復旧タイプ = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
                DropdownListCell dropdownListCell_施工区分 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
                DropdownListCell dropdownListCell_発生土処分方法 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
                DropdownListCell dropdownListCell_改良土運搬方法 = new DropdownListCell(_公ます入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

                //路面状況変更時の処理
                dropdownListCell_路面状況.SelectedItemChanged += (s, e) =>
                {
                    //選択路面状況キー
                    var 公ます路面状況キー = _公ます路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    //タブの更新
                    公ます路面状況変更_Tab更新(index, 公ます路面状況キー, sheet[1, countNum].ToString());//更新
                    //断面データに反映 画面表示に合わせて更新
                    公ます路面状況変更_断面更新(index, 公ます路面状況キー, sheet);//更新
                };

                //復旧タイプ変更時の処理
                dropdownListCell_復旧タイプ.SelectedItemChanged += (s, e) =>
                {
                    // The ?. lets an empty 路面状況 cell through as null, which matches no entry, so
                    // the key becomes 0.
                    var 公ます路面状況キー = _公ます路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum]?.ToString())).Select(a => a.Key).FirstOrDefault();
                    //画面表示に合わせて更新
                    公ます復旧タイプ変更(index, 公ます路面状況キー, sheet);//更新
                };

                // The handlers above capture this iteration's index and countNum, so a change in
                // one column affects only its own section. A 路面状況 change first rebuilds tab page
                // index, then updates the section data; a 復旧タイプ change also looks up the current
                // 路面状況 key.
                sheet[1, countNum] = dropdownListCell_路面状況;
                sheet[5, countNum] = dropdownListCell_斜め切断タイプ;
                sheet[8, countNum] = dropdownListCell_復旧タイプ;
                sheet[10, countNum] = dropdownListCell_施工区分;
                sheet[11, countNum] = dropdownListCell_発生土処分方法;
                sheet[12, countNum] = dropdownListCell_改良土運搬方法;

                // The highlight follows the saved 路面状況CODE, not the dropdown: only code 0 shades
                // row 4 (掘削深) as input.
                if (data.路面状況CODE.Equals(0))
                {
                    //路面状況コードが0の場合のみ掘削深のセルの色を変える
                    sheet.Ranges[4, countNum, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                }
            }
        }

        /// <summary>
        /// 公ます断面の路面状況変更で呼び出す 公ます断面タブの路面状況名・構成を画面表示に合わせて更新
        /// </summary>
        private void 公ます路面状況変更_Tab更新(int index, int key, string 選択路面状況)
        {
            // Tab pages are matched to sections by the same zero-based index, and the 1-based
            // number appears in the title and control names, so index 0 with text X gives the
            // title "1)X" and the name suffix "_1".
            int showindex = index + 1;

            this.tb公ます断面.TabPages[index].Text = showindex.ToString() + ")" + 選択路面状況;

            //一度削除
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("rg舗装_歩_公ます_" + @showindex.ToString());
            // Every possible layout control is removed, whichever one was there; a key with no
            // matching control leaves the collection unchanged. This relies on the controls added
            // below carrying these same name prefixes and number.
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("rg桝_公ます_" + @showindex.ToString());
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("rg境界ブロック_公ます_" + @showindex.ToString());
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("rg土砂堀_公ます_" + @showindex.ToString());
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("rg特殊堀_公ます_" + @showindex.ToString());
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("rgセットバック舗装_公ます_" + @showindex.ToString());

            // The 舗装構成 label, button and text box are removed as well, because only some layouts
            // add them back.
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("lb舗装構成番号_公ます_" + @showindex.ToString());
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("bt舗装構成番号_公ます_" + @showindex.ToString());
            this.tb公ます断面.TabPages[index].Controls.RemoveByKey("tb舗装構成番号_公ます_" + @showindex.ToString());

            //保存用データに反映
            _data.公ます_詳細.公ます断面List[index].舗装構成 = null;

            // The saved 舗装構成 is cleared before the new layout is chosen, since it belonged to the
            // previous surface. Key 0 builds the 桝 grid with the 舗装構成番号 controls.
            if (key == 0)
            {
                //再度追加
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_公ます_桝_ReoGrid(@showindex));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(@showindex, true, "舗装構成番号"));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(@showindex, true));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(@showindex, true));
            }
            else if (key == 1)
            {
                // Keys 1, 2 and 3 each get a single grid and no 舗装構成番号 controls.
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_境界ブロック_ReoGrid(@showindex, true));
            }
            else if (key == 2)
            {
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_土砂堀_ReoGrid(@showindex, true));
            }
            else if (key == 3)
            {
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_特殊堀_ReoGrid(@showindex, true));
            }
            else if (key == 4)
            {
                //再度追加
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_公ます_セットバック舗装_ReoGrid(@showindex));
                // Key 4 gets the セットバック舗装 grid with the same three 舗装構成番号 controls as key 0.
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(@showindex, true, "舗装構成番号"));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(@showindex, true));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(@showindex, true));
            }
            else
            {
                //再度追加
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_公ます_舗装歩_ReoGrid(@showindex));
                // Any other key gets the 舗装歩 grid with the 舗装構成番号 controls.
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成Label(@showindex, true, "舗装構成番号"));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成TextBox(@showindex, true));
                this.tb公ます断面.TabPages[index].Controls.Add(CreateControll_舗装構成Button(@showindex, true));
            }
        }

        #endregion
    }
}
