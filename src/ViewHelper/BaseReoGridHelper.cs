/*
 * Writes calculation result rows into a ReoGrid worksheet using a fixed column layout and per-row
 * styling, and supplies the dropdown cells and header rows that the form-specific helpers reuse. A
 * caller hands BindToGridView共通 a block of rows and a start row. It writes an optional header,
 * passes each item to BindToGridViewRow, and returns the next free row, so blocks stack by feeding
 * each return value into the next call. Rows and headers keep a 計算実行GridRowTag in column 0, which
 * BeforeCellEditEvent reads back by row. Within a row, later styling steps override earlier ones,
 * so their order decides the final look.
 */
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using System.Linq;
using System.Collections.Generic;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Util;
using 精算システム_公ます.Const;

namespace 精算システム_公ます.ViewHelper
{
    public class BaseReoGridHelper
    {
        public DropdownListCell _ComboBoxData施工区分;

        /// <summary>
        /// Each helper instance owns its own service, which supplies the item lists behind the 施工区分
        /// and 単価区分 dropdowns.
        /// </summary>
        private 計算実行Service _計算実行Service = new 計算実行Service();

        /// <summary>
        /// Builds a fresh cell from the Value of each item the service returns; every call fetches
        /// the list again, so each row gets its own dropdown instance.
        /// </summary>
        public DropdownListCell Create施工区分DropdownListCell()
        {
            return new DropdownListCell(_計算実行Service.GetComboBoxData施工区分().Select(a => a.Value).ToList());
        }

        public DropdownListCell Create単価区分DropdownListCell()
        {
            return new DropdownListCell(_計算実行Service.GetComboBoxData単価区分().Select(a => a.Value).ToList());
        }

        /// <summary>
        /// Returns the row after the last one written, so blocks can be chained. E.g. with a title,
        /// startRowNum 5 and three items, the header goes at 5, the items at 6 to 8, and it returns
        /// 9. Without a title the items start at the given row instead (5 to 7) and it returns 8.
        /// </summary>
        public int BindToGridView共通(IEnumerable<IRowData> data, Worksheet sheet, string title, int startRowNum, bool titleOnly=false, bool is公ます = true)
        {
            // An empty or null block is skipped entirely and returns startRowNum, unless titleOnly
            // asks for the header alone; that writes the header and returns startRowNum + 1.
            if (data == null || data.Count().Equals(0))
            {
                if (!titleOnly)
                    return startRowNum;
            }

            // Null data gets this far only when titleOnly is set; the empty sequence lets the loop
            // and the count below run with no rows.
            data = data ?? Enumerable.Empty<IRowData>();

            if (string.IsNullOrEmpty(title))
            {
                // 無しの場合は行設定をシフト
                startRowNum--;
            }
            else
            {
                // ヘッダー行
                BindToGridViewHeaderRow(title, sheet, startRowNum);
            }

            foreach (var (value, index) in data.Select((value, index) => (value, index)))
            {
                var row = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, row, is公ます);
            }

            return startRowNum + 1 + data.Count();
        }

        public void BindToGridViewRow(IRowData item, Worksheet sheet, int wirteRowNum, bool is公ます = true)
        {
            // Column 0 holds no visible value but keeps a tag pointing back at the source item;
            // this is how BeforeCellEditEvent finds a row's data.
            sheet.Cells[wirteRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                Data = item
            };

            // 基本動作はこちら
            if (!string.IsNullOrWhiteSpace(item.施工区分))
            {
                sheet[wirteRowNum, 7] = Create施工区分DropdownListCell();
            }

            // Column 6 becomes an editable light-green dropdown only for rows outside 公ます mode
            // that have a 単価区分 and are not locked by 変更不可行フラグ.
            if (item.単価区分 != null && !item.変更不可行フラグ && !is公ます)
            {
                sheet[wirteRowNum, 6] = Create単価区分DropdownListCell();
                sheet.Cells[wirteRowNum, 6].IsReadOnly = false;
                sheet.Cells[wirteRowNum, 6].Style.BackColor = ReoGridSttings.薄緑;
            }


            // 公ます：ここで初めてDataを入れる（単価区分のDropdownListCellを入れる前にデータを入れるエラーが起こるから）
            sheet.Cells[wirteRowNum, 1].Data = item.タイプ;
            // The column order here, from 1 タイプ to 9 単価名称, is what every later step relies on when
            // it addresses columns by number.
            sheet.Cells[wirteRowNum, 2].Data = item.式;
            sheet.Cells[wirteRowNum, 3].Data = item.計算値;
            sheet.Cells[wirteRowNum, 4].Data = item.清算値;
            sheet.Cells[wirteRowNum, 5].Data = item.単位;
            sheet.Cells[wirteRowNum, 6].Data = item.単価区分;
            sheet.Cells[wirteRowNum, 7].Data = item.施工区分;
            sheet.Cells[wirteRowNum, 8].Data = item.単価;
            sheet.Cells[wirteRowNum, 9].Data = item.単価名称;
            sheet.AutoFitRowHeight(wirteRowNum, true);

            //単価グリッドのみの処理
            if (!string.IsNullOrWhiteSpace(item.CIVILコード))
            {
                // Runs after the data is written, so column 6 is replaced with "舗" for codes that
                // 単価Util reports as 本復旧単独 prices.
                if (単価Util.is本復旧単独の単価(item.CIVILコード))
                {
                    sheet.Cells[wirteRowNum, 6].Data = "舗";
                }
            }

            // Editable rows open columns 4 and 7 for input and colour columns 4, 7 and 8.
            if (!item.変更不可行フラグ)
            {
                // 材料用色
                if (item.TypeName == "材料")
                {
                    sheet.Ranges[wirteRowNum, 4, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;
                    sheet.Ranges[wirteRowNum, 7, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                    sheet.Ranges[wirteRowNum, 8, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                    sheet.Ranges[wirteRowNum, 4, 1, 1].IsReadonly = false;
                    sheet.Ranges[wirteRowNum, 7, 1, 1].IsReadonly = false;
                }
                else
                {
                    sheet.Ranges[wirteRowNum, 4, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;
                    sheet.Ranges[wirteRowNum, 7, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                    sheet.Ranges[wirteRowNum, 8, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                    sheet.Ranges[wirteRowNum, 4, 1, 1].IsReadonly = false;
                    sheet.Ranges[wirteRowNum, 7, 1, 1].IsReadonly = false;
                }
            }

            // 復旧の場合は文字色を変える
            if (item.TypeName == "仮復旧" || item.TypeName == "即日復旧")
            {
                // Header-style items of the two restoration types: with a formula they are styled
                // like a section header; without one, the タイプ text is right-aligned in blue.
                if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式))
                {
                    sheet.Ranges[wirteRowNum, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Left;
                    sheet.Ranges[wirteRowNum, 1, 1, 9].Style.BackColor = ReoGridSttings.薄青;
                    sheet.Ranges[wirteRowNum, 1, 1, 2].Style.TextColor = ReoGridSttings.赤;
                }
                else if (item.ヘッダー行フラグ && string.IsNullOrWhiteSpace(item.式))
                {
                    sheet.Ranges[wirteRowNum, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;
                    sheet.Ranges[wirteRowNum, 1, 1, 1].Style.TextColor = ReoGridSttings.青;
                }
            }

            // Runs after the editable step above, so an unselected 山留工 row ends with columns 7 and
            // 8 locked and white even when the row is otherwise editable.
            if (item.TypeName == "山留工" && item.選択フラグ == false)
            {
                sheet.Ranges[wirteRowNum, 7, 1, 1].IsReadonly = true;
                sheet.Ranges[wirteRowNum, 7, 1, 1].Style.BackColor = ReoGridSttings.白;
                sheet.Ranges[wirteRowNum, 8, 1, 1].IsReadonly = true;
                sheet.Ranges[wirteRowNum, 8, 1, 1].Style.BackColor = ReoGridSttings.白;
            }

            if (item.TypeName == "埋戻工")
            {
                if (item.式 == "管控除")
                {
                    if (string.IsNullOrWhiteSpace(item.タイプ))
                        sheet.Ranges[wirteRowNum, 2, 1, 1].Style.TextColor = ReoGridSttings.緑;
                }
            }

            // These labels in the formula column are shown in red.
            if (item.式 == "L桝部" || item.式 == "L形部" || item.式 =="舗装部" || item.式 == "計")
            {
                sheet.Ranges[wirteRowNum, 2, 1, 1].Style.TextColor = ReoGridSttings.赤;
            }

            // Comes after the other column-2 colour rules, so a changed formula ends up red
            // whatever colour the earlier rules chose.
            if (item.計算式変更フラグ == true)
            {
                sheet.Cells[wirteRowNum, 2].Style.TextColor = ReoGridSttings.赤;
            }

            //公ます単価専用処理
            if (!string.IsNullOrWhiteSpace(item.CIVILコード))
            {
                // 施工（新設）以外かつ追加工種以外単価区分選択できない
                if (item.CIVILコード.StartsWith("CIVIL-03") && item.TypeName != "追加工種")
                {

                    // CIVIL-03 codes outside 追加工種 clear and lock columns 6 and 7, overriding the
                    // dropdowns and colours set above, and return before the 追加工種 step.
                    sheet.Ranges[wirteRowNum, 6, 1, 1].IsReadonly = true;
                    sheet.Ranges[wirteRowNum, 7, 1, 1].IsReadonly = true;
                    sheet.Cells[wirteRowNum, 6].Data = string.Empty;
                    sheet.Cells[wirteRowNum, 7].Data = string.Empty;
                    sheet.Ranges[wirteRowNum, 6, 1, 1].Style.BackColor = ReoGridSttings.白;
                    sheet.Ranges[wirteRowNum, 7, 1, 1].Style.BackColor = ReoGridSttings.白;

                    return;
                }

                // 恒久対策
                if (item.TypeName == "追加工種")
                {
                    sheet.Cells[wirteRowNum, 9].Data = item.単価名称;
                }
            }
         }

        /// <summary>
        /// Writes the title in column 1, a light-blue band over columns 1 to 9, and a tag flagged
        /// IsHeader with no Data set.
        /// </summary>
        public void BindToGridViewHeaderRow(string title, Worksheet sheet, int startRowNum)
        {
            sheet.Cells[startRowNum, 1].Data = title;
            sheet.Ranges[startRowNum, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges[startRowNum, 1, 1, 9].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[startRowNum, 1, 1, 1].Style.TextColor = ReoGridSttings.赤;
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true,
            };
        }

        public void BeforeCellEditEvent(object sender, CellBeforeEditEventArgs e)
        {
           // Reads the tag stored in column 0 of the row being edited; rows written by
           // BindToGridViewRow carry their item as Data.
           var tag = (計算実行GridRowTag)((Worksheet)sender).Cells[e.Cell.Position.Row, 0].Tag;
           if (tag != null)
            {
                var タイプ = tag.Data.タイプ;
            }
        }

    }
}
