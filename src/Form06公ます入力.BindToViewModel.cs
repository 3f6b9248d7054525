/*
 * Copies what the user entered on the input form back into the shared _data.公ます_詳細 object and
 * returns it, and loads the combo box lists used for that. BindToViewModel reads plain controls,
 * then the 桝 and 取付管 grids, then one column per section item on the two section sheets, together
 * with the panels on that item's tab page. Every displayed choice is turned into a code by passing
 * the matching list field and the cell text to ConvertValueToKey. So InitComboBoxData must have
 * filled those fields before BindToViewModel runs. The section items are existing list entries
 * updated in place, and the list count decides how many sheet columns and tab pages are read.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;

using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます;

public partial class Form06公ます入力 : Form
{
    #region データ取得

    /// <summary>
    /// Overwrites the fields of _data.公ます_詳細 and its section list items in place; nothing is
    /// created here except local references, so values not read below keep whatever they held
    /// before the call.
    /// </summary>
    private 公ます詳細ViewModel BindToViewModel()
    {
        // 画面の内容をクラスに格納
        _data.公ます_詳細.施工単価使用CODE = (int)cb施工単価使用.SelectedValue;
        _data.公ます_詳細.新設取付管CODE = (int)cb新設.SelectedValue;
        // These text boxes are stored as raw strings with no parsing or range check; an empty box
        // is stored as given.
        _data.公ます_詳細.占用延長 = tx占用延長.Text;
        _data.公ます_詳細.推進ソケット = tx推進ソケット_箇所.Text;
        _data.公ます_詳細.本管土被り = tx本管土被り.Text;

        #region 公ます

        // The grid cell holds the displayed choice; ComboBoxConvertToString takes its text, and
        // ConvertValueToKey looks that text up in the list loaded by InitComboBoxData to produce
        // the stored code.
        _data.公ます_詳細.公ます_施工区分CODE 
            = _公ます入力Service.ConvertValueToKey(
                _施工区分ComboBoxData, 
                rg桝.CurrentWorksheet.Cells["B3"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.公ます_発生土処分方法CODE
            = _公ます入力Service.ConvertValueToKey(
                _発生土処分方法ComboBoxData, 
                rg桝.CurrentWorksheet.Cells["B4"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.公ます_改良土運搬方法CODE
            = _公ます入力Service.ConvertValueToKey(
                _改良土運搬方法ComboBoxData,
                rg桝.CurrentWorksheet.Cells["B5"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.公ます_復旧タイプCODE
            = _公ます入力Service.ConvertValueToKey(
                _復旧タイプComboBoxData,
                rg桝.CurrentWorksheet.Cells["B6"].Data.ComboBoxConvertToString());

        // The 山留 list is the one field in this block that differs between the two grids: 公ます uses
        // _山留タイプ公ますComboBoxData, while 取付管 below uses its own list.
        _data.公ます_詳細.公ます_山留タイプCODE
            = _公ます入力Service.ConvertValueToKey(
                _山留タイプ公ますComboBoxData,
                rg桝.CurrentWorksheet.Cells["B7"].Data.ComboBoxConvertToString());

        // Free-entry cells use ConvertToString instead of a list lookup, so the value is kept as
        // text; rows B8, B10 and B11 are not read from this grid.
        _data.公ます_詳細.公ます_掘削幅 = rg桝.CurrentWorksheet.Cells["B9"].Data.ConvertToString();

        // The 新設桝 and 新設桝蓋 choices sit further down the sheet, at B12 and B13, and exist only on
        // the 桝 grid, not on the 取付管 grid.
        _data.公ます_詳細.公ます_新設桝CODE
            = _公ます入力Service.ConvertValueToKey(
                _新設桝ComboBoxData,
                rg桝.CurrentWorksheet.Cells["B12"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.公ます_新設桝蓋CODE
            = _公ます入力Service.ConvertValueToKey(
                _新設桝蓋ComboBoxData,
                rg桝.CurrentWorksheet.Cells["B13"].Data.ComboBoxConvertToString());

        #endregion

        #region 取付管

        // The 取付管 grid shares the 桝 grid's layout for B3 to B7 and B9, and the first four lookups
        // use the same lists, so a layout change must be made on both grids together.
        _data.公ます_詳細.取付管_施工区分CODE
            = _公ます入力Service.ConvertValueToKey(
                _施工区分ComboBoxData,
                rg取付管.CurrentWorksheet.Cells["B3"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.取付管_発生土処分方法CODE
            = _公ます入力Service.ConvertValueToKey(
                _発生土処分方法ComboBoxData,
                rg取付管.CurrentWorksheet.Cells["B4"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.取付管_改良土運搬方法CODE
            = _公ます入力Service.ConvertValueToKey(
                _改良土運搬方法ComboBoxData,
                rg取付管.CurrentWorksheet.Cells["B5"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.取付管_復旧タイプCODE
            = _公ます入力Service.ConvertValueToKey(
                _復旧タイプComboBoxData,
                rg取付管.CurrentWorksheet.Cells["B6"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.取付管_山留タイプCODE
            = _公ます入力Service.ConvertValueToKey(
                _山留タイプ取付管ComboBoxData,
                rg取付管.CurrentWorksheet.Cells["B7"].Data.ComboBoxConvertToString());

        _data.公ます_詳細.取付管_掘削幅 = rg取付管.CurrentWorksheet.Cells["B9"].Data.ConvertToString();

        #endregion

        #region 断面

        int columns = rg公ます断面.CurrentWorksheet.UsedRange.Cols;

        Worksheet ws = rg公ます断面.CurrentWorksheet;
        // Select pairs each existing item with its zero-based position; iteration follows the list
        // count, so the sheet needs at least that many used columns and the tab control at least
        // that many pages.
        foreach (var (value甲, index) in _data.公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
        {
            // ReoGrid's numeric Cells[row, col] is zero-based, so item 0 reads column 1 (B) and
            // item 2 reads column 3 (D); column 0 is never read here.
            var ii = index + 1;  //ReoGridListの配列指定に使用する
            // The road-condition code is set first because the switch below uses it to choose
            // which extra panel to read for this item.
            value甲.路面状況CODE = _公ます入力Service.ConvertValueToKey(
                _公ます路面状況ComboBoxData,
                ws.Cells[1, ii].Data.ComboBoxConvertToString());

            value甲.掘削延長 = ws.Cells[2, ii].Data.ConvertToString();
            value甲.掘削幅 = ws.Cells[3, ii].Data.ConvertToString();
            value甲.掘削深 = ws.Cells[4, ii].Data.ConvertToString();

            value甲.斜め切断タイプCODE = _公ます入力Service.ConvertValueToKey(
                _斜め切断タイプComboBoxData,
                ws.Cells[5, ii].Data.ComboBoxConvertToString());

            // Rows 7 and 9 of the section sheet are skipped; after them the rows continue with
            // 復旧タイプ at row 8 and the three work choices at rows 10 to 12.
            value甲.斜め切断厚 = ws.Cells[6, ii].Data.ConvertToString();

            value甲.復旧タイプCODE = _公ます入力Service.ConvertValueToKey(
                _復旧タイプComboBoxData,
                ws.Cells[8, ii].Data.ComboBoxConvertToString());

            value甲.施工区分CODE = _公ます入力Service.ConvertValueToKey(
                _施工区分ComboBoxData,
                ws.Cells[10, ii].Data.ComboBoxConvertToString());

            value甲.発生土処分方法CODE = _公ます入力Service.ConvertValueToKey(
                _発生土処分方法ComboBoxData,
                ws.Cells[11, ii].Data.ComboBoxConvertToString());

            value甲.改良土運搬方法CODE = _公ます入力Service.ConvertValueToKey(
                _改良土運搬方法ComboBoxData,
                ws.Cells[12, ii].Data.ComboBoxConvertToString());

            // 路面状況別
            ReoGridControl rg;
            // Only codes 0, 1, 3 and 4 have cases; any other code reads no extra panel, so the
            // type-specific fields of that item keep their earlier values.
            switch (value甲.路面状況CODE)
            {
                case 0: // 0:舗装なし
                    // The panel is found by name on this item's tab page, with the 1-based number
                    // appended using invariant culture, so item 0 looks for "rg桝_公ます_1"; the
                    // control must exist, because a missing name yields null and the worksheet
                    // access then throws.
                    rg = (ReoGridControl)tb公ます断面.TabPages[index]
                        .Controls["rg桝_公ます_" + ii.ToString(CultureInfo.InvariantCulture)];

                    // String addresses are A1-style, so "B2" is the same cell as Cells[1, 1]; this
                    // panel's B4 is not read.
                    value甲.桝_裏管土量
                        = rg.CurrentWorksheet.Cells["B2"].Data.ConvertToString();

                    value甲.桝_接続口数
                        = rg.CurrentWorksheet.Cells["B3"].Data.ConvertToString();

                    // The L形 side-ditch block and its L形こわし choice at B10 go through their own
                    // lists; the widths and thicknesses between them are stored as text.
                    value甲.桝_L型側溝_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData
                            , rg.CurrentWorksheet.Cells["B5"].Data.ComboBoxConvertToString());

                    value甲.桝_L型側溝_幅
                        = rg.CurrentWorksheet.Cells["B6"].Data.ConvertToString();

                    value甲.桝_L型側溝_ブロック厚
                        = rg.CurrentWorksheet.Cells["B7"].Data.ConvertToString();

                    value甲.桝_L型側溝_基礎Co厚
                        = rg.CurrentWorksheet.Cells["B8"].Data.ConvertToString();

                    value甲.桝_L型側溝_砕石厚
                        = rg.CurrentWorksheet.Cells["B9"].Data.ConvertToString();

                    value甲.桝_L型側溝_L形こわしCODE
                        = _公ます入力Service.ConvertValueToKey(_L形こわしComboBoxData
                            , rg.CurrentWorksheet.Cells["B10"].Data.ComboBoxConvertToString());

                    break;
                case 1: // 1:境界ブロック

                    // Code 1 reads the 境界ブロック panel: the block size and construction type are list
                    // lookups, and the three thicknesses in B3 to B5 are text.
                    rg = (ReoGridControl)tb公ます断面.TabPages[index]
                        .Controls["rg境界ブロック_公ます_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value甲.境界ブロック_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_境界ブロックサイズComboBoxData
                            , rg.CurrentWorksheet.Cells["B2"].Data.ComboBoxConvertToString());

                    value甲.境界ブロック_ブロック厚
                        = rg.CurrentWorksheet.Cells["B3"].Data.ConvertToString();

                    value甲.境界ブロック_基礎Co厚
                        = rg.CurrentWorksheet.Cells["B4"].Data.ConvertToString();

                    value甲.境界ブロック_砕石厚
                        = rg.CurrentWorksheet.Cells["B5"].Data.ConvertToString();

                    value甲.境界ブロック_ブロック施工タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_境界ブロック施工タイプComboBoxData
                            , rg.CurrentWorksheet.Cells["B6"].Data.ComboBoxConvertToString());
                    break;

                case 3: // 3:特殊堀

                    // Code 3 reads the 特殊堀 panel, which has only text cells: width, height and a
                    // note in B2 to B4.
                    rg = (ReoGridControl)tb公ます断面.TabPages[index]
                        .Controls["rg特殊堀_公ます_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value甲.特殊堀_幅
                        = rg.CurrentWorksheet.Cells["B2"].Data.ConvertToString();

                    value甲.特殊堀_高
                        = rg.CurrentWorksheet.Cells["B3"].Data.ConvertToString();

                    value甲.特殊堀_備考
                        = rg.CurrentWorksheet.Cells["B4"].Data.ConvertToString();
                    break;
                // Code 4 has no panel of its own; the item still gets its common values and paving
                // data below.
                case 4: // 4:アスファルトカッター

                    break;
            }

            // 共通

            ReoGridControl rgCommon = (ReoGridControl)tb公ます断面.TabPages[ii-1]
                .Controls["rg掘削埋戻_公ます_" + ii.ToString(CultureInfo.InvariantCulture)];

            // The common 掘削埋戻 grid is read for every item whatever its road code, so each tab page
            // must contain it; TabPages[ii-1] is the same page as TabPages[index], and Cells[1..4,
            // 1] are B2 to B5.
            value甲.共通_掘削埋戻_切断控除長 = rgCommon.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
            value甲.共通_掘削埋戻_舗装控除面積 = rgCommon.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
            value甲.共通_掘削埋戻_掘削路床控除量 = rgCommon.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
            value甲.共通_掘削埋戻_埋戻控除量 = rgCommon.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

            // 舗装構成
            if ((TextBox)tb公ます断面.TabPages[index].Controls["tb舗装構成番号_公ます_" + ii.ToString(CultureInfo.InvariantCulture)] != null)
            {
                // This runs only when the paving-number text box exists on the page; otherwise
                // 舗装構成 keeps its earlier value. The box's Tag must hold a 舗装構成ViewModel or null,
                // because any other object makes this cast throw.
                var tb = (TextBox)tb公ます断面
                    .TabPages[index].Controls["tb舗装構成番号_公ます_" + ii.ToString()];

                value甲.舗装構成 = (Model.ViewModel.舗装構成.舗装構成ViewModel)tb.Tag;
            }
        }

        columns = rg取付管断面.CurrentWorksheet.UsedRange.Cols;

        // The same pattern repeats for the 取付管 section sheet, but that sheet has two extra rows,
        // so every later row is two lower: 斜め切断タイプ moves from row 5 to 7, and 改良土運搬方法 from 12 to
        // 14.
        ws = rg取付管断面.CurrentWorksheet;
        foreach (var (value, index) in _data.公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
        {
            var ii = index + 1;  //ReoGridListの配列指定に使用する
            // This sheet uses its own road-condition list, so the same number selects a different
            // panel: code 3 here reads the L形側溝 grid, while code 3 on the 公ます sheet reads the 特殊堀
            // grid.
            value.路面状況CODE = _公ます入力Service.ConvertValueToKey(
                _取付管路面状況ComboBoxData,
                ws.Cells[1, ii].Data.ComboBoxConvertToString());

            value.掘削延長 = ws.Cells[2, ii].Data.ConvertToString();
            value.掘削幅 = ws.Cells[3, ii].Data.ConvertToString();
            // Depth is split into upstream and downstream at rows 4 and 5, with the 段差 value at
            // row 6; the 公ます sheet has a single depth at row 4.
            value.掘削深_上流 = ws.Cells[4, ii].Data.ConvertToString();
            value.掘削深_下流 = ws.Cells[5, ii].Data.ConvertToString();

            value.段差 = ws.Cells[6, ii].Data.ConvertToString();

            value.斜め切断タイプCODE = _公ます入力Service.ConvertValueToKey(
                _斜め切断タイプComboBoxData,
                ws.Cells[7, ii].Data.ComboBoxConvertToString());

            value.斜め切断厚 = ws.Cells[8, ii].Data.ConvertToString();

            // Rows 9 and 11 are skipped, as rows 7 and 9 are on the 公ます sheet.
            value.復旧タイプCODE = _公ます入力Service.ConvertValueToKey(
                _復旧タイプComboBoxData,
                ws.Cells[10, ii].Data.ComboBoxConvertToString());

            value.施工区分CODE = _公ます入力Service.ConvertValueToKey(
                _施工区分ComboBoxData,
                ws.Cells[12, ii].Data.ComboBoxConvertToString());

            value.発生土処分方法CODE = _公ます入力Service.ConvertValueToKey(
                _発生土処分方法ComboBoxData,
                ws.Cells[13, ii].Data.ComboBoxConvertToString());

            value.改良土運搬方法CODE = _公ます入力Service.ConvertValueToKey(
                _改良土運搬方法ComboBoxData,
                ws.Cells[14, ii].Data.ComboBoxConvertToString());

            // 路面状況別
            ReoGridControl rg;
            // The panels here are read with numeric Cells[r, 1], which is still column B starting
            // at row 2. Codes 0 and 1 read no panel, and a code without a case also reads no
            // panel.
            switch (value.路面状況CODE)
            {
                case 3: // 3:L形側溝

                    // Each panel name follows the pattern prefix + "_取付管_" + 1-based number, so
                    // item 1 at code 3 looks for "rgL形側溝_取付管_2".
                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rgL形側溝_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.L形側溝_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData
                            , rg.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());

                    value.L形側溝_ブロック厚
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.L形側溝_基礎Co厚
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();

                    value.L形側溝_砕石厚
                        = rg.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    value.L形側溝_ブロック施工タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_L形側溝ブロック施工タイプComboBoxData
                            , rg.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                    break;

                case 4: // 4:境界ブロック

                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rg境界ブロック_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.境界ブロック_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_境界ブロックサイズComboBoxData
                            , rg.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());

                    value.境界ブロック_ブロック厚
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.境界ブロック_基礎Co厚
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();

                    value.境界ブロック_砕石厚
                        = rg.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    value.境界ブロック_ブロック施工タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_境界ブロック施工タイプComboBoxData
                            , rg.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                    break;

                case 10: // 10:特殊堀

                    // Code 10 reads the 特殊堀 panel of this sheet, with width, height and note at
                    // rows 1 to 3 of column B.
                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rg特殊堀_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.特殊堀_幅
                        = rg.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();

                    value.特殊堀_高
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.特殊堀_備考
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                    break;
                case 7: // 7:U字溝

                    // U字溝 has no list choices; all five cells, from wall thickness to gravel
                    // thickness, are stored as text.
                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rgU字溝_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.U字溝_U字構厚
                        = rg.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();

                    value.U字溝_内空幅
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.U字溝_内空高
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();

                    value.U字溝_基礎Co厚
                        = rg.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    value.U字溝_砕石厚
                        = rg.CurrentWorksheet.Cells[5, 1].Data.ConvertToString();
                    break;

                case 6: // 6:植栽ブロック

                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rg植栽ブロック_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.植栽ブロック_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_植栽ブロックComboBoxData
                            , rg.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());

                    value.植栽ブロック_ブロック厚
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.植栽ブロック_基礎Co厚
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();

                    value.植栽ブロック_砕石厚
                        = rg.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    value.植栽ブロック_ブロック施工タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_植栽ブロック施工タイプComboBoxData
                            , rg.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                    break;

                case 8: // 8:植栽帯

                    // The 植栽帯 case reads only the 客土厚 cell from the 植樹帯 panel.
                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rg植樹帯_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.植樹帯_客土厚
                        = rg.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
                    break;
                case 5: // 5:歩道止石

                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rg歩道止石_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.歩道止石_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_歩道止石ブロックComboBoxData
                            , rg.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());

                    value.歩道止石_ブロック厚
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.歩道止石_基礎Co厚
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();

                    value.歩道止石_砕石厚
                        = rg.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    value.歩道止石_ブロック施工タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_歩道止石ブロック施工タイプComboBoxData
                            , rg.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                    break;

                case 2: // 2:街渠

                    // The 街渠 panel has the most rows read, nine: the block and construction type,
                    // then the 特殊堀 type at row 7 through its own list, with its width and height
                    // at rows 8 and 9.
                    rg = (ReoGridControl)tb取付管断面.TabPages[index]
                        .Controls["rg街渠_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

                    value.街渠_ブロックCODE
                        = _公ます入力Service.ConvertValueToKey(_街渠ブロックComboBoxData
                            , rg.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());

                    value.街渠_後厚
                        = rg.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();

                    value.街渠_前厚
                        = rg.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();

                    value.街渠_調整Co厚
                        = rg.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    value.街渠_砕石厚
                        = rg.CurrentWorksheet.Cells[5, 1].Data.ConvertToString();

                    value.街渠_ブロック施工タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_街渠ブロック施工タイプComboBoxData
                            , rg.CurrentWorksheet.Cells[6, 1].Data.ComboBoxConvertToString());

                    value.街渠_特殊堀タイプCODE
                        = _公ます入力Service.ConvertValueToKey(_街渠特殊堀ComboBoxData
                            , rg.CurrentWorksheet.Cells[7, 1].Data.ComboBoxConvertToString());

                    value.街渠_特殊堀幅
                        = rg.CurrentWorksheet.Cells[8, 1].Data.ConvertToString();

                    value.街渠_特殊堀高
                        = rg.CurrentWorksheet.Cells[9, 1].Data.ConvertToString();
                    break;

                // Codes 0 and 1 read no panel here, but the item still gets its common values and
                // paving data below.
                case 0: // 0:舗装なし
                    break;

                case 1: // 1:アスファルトカッター
                    break;
            }

            // 共通
            ReoGridControl rgCommon = (ReoGridControl)tb取付管断面.TabPages[ii-1]
                .Controls["rg掘削埋戻_取付管_" + ii.ToString(CultureInfo.InvariantCulture)];

            // The 取付管 common grid uses the same four-row layout as the 公ます one, so both loops
            // store deduction values in the same order.
            value.共通_掘削埋戻_切断控除長 = rgCommon.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
            value.共通_掘削埋戻_舗装控除面積 = rgCommon.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
            value.共通_掘削埋戻_掘削路床控除量 = rgCommon.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
            value.共通_掘削埋戻_埋戻控除量 = rgCommon.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

            // 舗装構成
            if ((TextBox)tb取付管断面.TabPages[index].Controls["tb舗装構成番号_取付管_" + ii.ToString(CultureInfo.InvariantCulture)] != null)
            {
                // The second lookup builds the name with ToString() without a culture; it matches
                // the invariant-culture name in the check above for these positive numbers.
                var tb = (TextBox)tb取付管断面
                    .TabPages[index].Controls["tb舗装構成番号_取付管_" + ii.ToString()];

                value.舗装構成 = (Model.ViewModel.舗装構成.舗装構成ViewModel)tb.Tag;
            }
        }
        #endregion
        // Returns the same object stored in _data that every assignment above has just filled.
        return _data.公ます_詳細;
    }
    #endregion

    #region ComboBox取得データ

    /// <summary>
    /// Fills each ComboBoxData field from _公ます入力Service; BindToViewModel depends on these fields,
    /// so this must run before it.
    /// </summary>
    private void InitComboBoxData()
    {
        // 公ます
        this._施工単価使用ComboBoxData = _公ます入力Service.施工単価使用ComboBoxData取得();
        // Two 取付管新設 lists are loaded, one for using construction unit prices and one for not using
        // them; BindToViewModel does not read either list.
        this._取付管新設_施工単価使用するComboBoxData = _公ます入力Service.Select取付管新設_施工単価使用するComboBoxData();
        this._取付管新設_施工単価使用しないComboBoxData = _公ます入力Service.Select取付管新設_施工単価使用しないComboBoxData();


        // The two section sheets get separate road-condition lists, which is why the switches in
        // BindToViewModel read the same code numbers differently.
        this._公ます路面状況ComboBoxData = _公ます入力Service.公ます路面状況ComboBoxData取得();
        this._取付管路面状況ComboBoxData = _公ます入力Service.取付管路面状況ComboBoxData取得();

        // These three lists are requested with a true argument; the other lists take no argument.
        this._施工区分ComboBoxData = _公ます入力Service.施工区分ComboBoxData取得(true);
        this._発生土処分方法ComboBoxData = _公ます入力Service.発生土処分方法ComboBoxData取得(true);
        this._改良土運搬方法ComboBoxData = _公ます入力Service.改良土運搬方法ComboBoxData取得(true);
        // One 復旧タイプ list serves the 桝 and 取付管 grids and both section sheets, while 山留 has one list
        // per grid.
        this._復旧タイプComboBoxData = _公ます入力Service.復旧タイプComboBoxData取得();
        this._山留タイプ公ますComboBoxData = _公ます入力Service.山留タイプ公ますComboBoxData取得();
        this._山留タイプ取付管ComboBoxData = _公ます入力Service.山留タイプ取付管ComboBoxData取得();
        this._新設桝ComboBoxData = _公ます入力Service.新設桝ComboBoxData取得();
        this._新設桝蓋ComboBoxData = _公ます入力Service.新設桝蓋ComboBoxData取得();

        this._斜め切断タイプComboBoxData = _公ます入力Service.斜め切断タイプComboBoxData取得();

        // The lists from here to the end are used only by the type-specific panels read in the
        // switch statements.
        this._境界ブロックサイズComboBoxData = _公ます入力Service.境界ブロックサイズComboBoxData取得();
        this._境界ブロック施工タイプComboBoxData = _公ます入力Service.境界ブロック施工タイプComboBoxData取得();
        this._L形側溝ブロックComboBoxData = _公ます入力Service.L形側溝ブロックComboBoxData取得();
        this._L形側溝ブロック施工タイプComboBoxData = _公ます入力Service.L形側溝ブロック施工タイプComboBoxData取得();
        this._L形こわしComboBoxData = _公ます入力Service.L形こわしComboBoxData取得();

        this._街渠ブロックComboBoxData = _公ます入力Service.街渠ブロックComboBoxData取得();
        this._街渠ブロック施工タイプComboBoxData = _公ます入力Service.街渠ブロック施工タイプComboBoxData取得();
        // _街渠特殊堀ComboBoxData is used only for row 7 of the 街渠 panel.
        this._街渠特殊堀ComboBoxData = _公ます入力Service.街渠特殊堀ComboBoxData取得();

        this._植栽ブロックComboBoxData = _公ます入力Service.植栽ブロックComboBoxData取得();
        this._植栽ブロック施工タイプComboBoxData = _公ます入力Service.植栽ブロック施工タイプComboBoxData取得();

        this._歩道止石ブロックComboBoxData = _公ます入力Service.歩道止石ブロックComboBoxData取得();
        this._歩道止石ブロック施工タイプComboBoxData = _公ます入力Service.歩道止石ブロック施工タイプComboBoxData取得();

    }
    #endregion
}
