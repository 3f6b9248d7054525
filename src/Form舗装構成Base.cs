/*
 * Builds a form for entering pavement layer layouts for five restoration types, one ReoGrid
 * worksheet per type. The constructor lays out all five sheets once, and the five toggle buttons
 * only switch which sheet is visible. BindToView and BindToReoGridView fill the text boxes and
 * sheets from a 舗装構成ViewModel, turning stored codes into display names. BindToViewModel and
 * ReoGridBindToViewModel build a new view model from the screen, turning the names back into codes
 * through CacheDataStore.舗装List. Derived forms should call ForceEditEnd before reading the screen,
 * so that text still in a cell editor is captured.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Service;
using 精算システム_公ます.Service.舗装構成;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます
{
    public partial class Form舗装構成Base : Form
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this service already exists when
        /// InitGrid asks it for the dropdown lists. BindToReoGridView uses the same service for
        /// code-to-name lookups.
        /// </summary>
        protected 舗装構成Service _舗装構成Service = new 舗装構成Service();
        
        public 舗装構成ViewModel 選択舗装構成ViewModel;

        /// <summary>
        /// Controls are created in InitializeComponent, so it must run before InitGrid, which
        /// configures rg舗装構成.
        /// </summary>
        public Form舗装構成Base()
        {
            InitializeComponent();
            InitGrid();
        }

        /// <summary>
        /// Only focuses the 本復旧 button. The visible sheet changes only when a CheckedChanged
        /// handler calls SelectSheet.
        /// </summary>
        private void Form舗装構成Base_Load(object sender, EventArgs e)
        {
            rb本復旧.Select();
        }

        /// <summary>
        /// Gives every sheet the same 11-row by 6-column template. Row 0 holds the headers, and
        /// rows 1 to 10 hold layers. Columns A and B are read-only labels, and columns C to F are
        /// the editable inputs.
        /// </summary>
        private void InitGrid()
        {
            //セルの書式を格子状にセットする
            rg舗装構成.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowSheetTabControl, false);
            // With the tab strip hidden, the radio buttons are the only way to switch sheets.
            // Without vertical scrolling, the fixed row heights must fit inside the control.
            rg舗装構成.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowVerScroll, false);

            // The loop, SelectSheet and both binding methods address sheets by index 0 to 4.
            // Adding a restoration type means changing this count, the loop bound, SelectSheet,
            // BindToView and BindToViewModel together.
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());

            for (int i = 0; i < 5; i++)
            {
                var worksheet = rg舗装構成.Worksheets[i];
                worksheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
                worksheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
                worksheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowGridLine, false);
                // Cancelling clipboard operations means cells change only by typing or by choosing
                // from a dropdown. A paste cannot bypass the read-only range or put arbitrary text
                // into a list cell.
                worksheet.BeforePaste += (s, e) => e.IsCancelled = true;
                worksheet.BeforeCopy += (s, e) => e.IsCancelled = true;
                worksheet.BeforeCut += (s, e) => e.IsCancelled = true;
                // The 11x6 size set below fixes the cell addresses that every later step and both
                // binding methods depend on.
                worksheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_AllowShowOutlines, false);
                //サイズを設定
                worksheet.Resize(11, 6);
                //罫線リセット
                worksheet.SetRangeBorders(RangePosition.EntireRange, unvell.ReoGrid.BorderPositions.All, new RangeBorderStyle
                {
                    Color = System.Drawing.Color.LightGray,
                    Style = BorderLineStyle.Solid,
                });
                worksheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
                worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
                //セルの値を設定
                worksheet["A1"] = string.Empty;
                worksheet["B1"] = string.Empty;
                worksheet["C1"] = "名称";
                // Header text is split across two lines, which is why row 0 is set to 40 pixels
                // while the layer rows get 25.
                worksheet["D1"] = $"厚{Environment.NewLine}mm";
                worksheet["E1"] = $"転圧{Environment.NewLine}回数";
                worksheet["F1"] = "瀝青材";
                // Row indices here are zero-based, while the A1-style ranges are one-based. For
                // example, worksheet[3, 0] is A4, the top cell of the merged A4:A7 block, so 基層
                // spans rows 3 to 6. 表層 covers rows 1 to 2 and 路盤 rows 7 to 10. Column B numbers
                // the layers within each group.
                worksheet[1, 0] = "表層";
                worksheet[3, 0] = "基層";
                worksheet[7, 0] = "路盤";
                worksheet[1, 1] = "1";
                worksheet[2, 1] = "2";
                worksheet[3, 1] = "1";
                worksheet[4, 1] = "2";
                worksheet[5, 1] = "3";
                worksheet[6, 1] = "4";
                worksheet[7, 1] = "1";
                worksheet[8, 1] = "2";
                worksheet[9, 1] = "3";
                worksheet[10, 1] = "4";
                //セルの結合
                worksheet.MergeRange("A1:B1");
                // Each merge must line up with the group rows above. If the number of layers in a
                // group changes, these ranges, the row labels and every row index in the binding
                // methods must move together.
                worksheet.MergeRange("A2:A3");
                worksheet.MergeRange("A4:A7");
                worksheet.MergeRange("A8:A11");
                //行サイズの変更
                worksheet.SetRowsHeight(0, 1, 40);
                //セルの色変更
                worksheet.Ranges["A1:F1"].Style.BackColor = ReoGridSttings.グレー;
                // Columns A and B share the header grey, marking them as labels rather than
                // inputs.
                worksheet.Ranges["A1:B11"].Style.BackColor = ReoGridSttings.グレー;
                //セルの位置を中央揃えにする
                worksheet.Ranges["A1:F1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
                worksheet.Ranges["A1:F1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
                worksheet.Ranges["A1:B11"].Style.HorizontalAlign = ReoGridHorAlign.Center;
                worksheet.Ranges["A1:B11"].Style.VerticalAlign = ReoGridVerAlign.Middle;
                //列サイズを設定
                worksheet.SetColumnsWidth(1, 1, 50);
                // Column C, for names, and column F, for bituminous materials, are widened for
                // long dropdown text. Columns D and E hold short numbers. Column A keeps its
                // default width.
                worksheet.SetColumnsWidth(2, 1, 300);
                worksheet.SetColumnsWidth(3, 1, 100);
                worksheet.SetColumnsWidth(4, 1, 100);
                worksheet.SetColumnsWidth(5, 1, 300);
                //行サイズを設定
                worksheet.SetRowsHeight(1, 10, 25);
                //編集不可
                worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
                // Order matters here. The whole sheet is locked first and then the 10x4 input
                // block C2:F11 is unlocked. Swapping these two lines would leave every cell
                // locked.
                worksheet.Ranges["C2:F11"].IsReadonly = false;
                //リストボックスの設定
                worksheet[1, 2] = CreateDropdownListCell(_舗装構成Service.表基層舗装名称ComboBoxListData作成());
                worksheet[2, 2] = CreateDropdownListCell(_舗装構成Service.表基層舗装名称ComboBoxListData作成());
                worksheet[3, 2] = CreateDropdownListCell(_舗装構成Service.表基層舗装名称ComboBoxListData作成());
                worksheet[4, 2] = CreateDropdownListCell(_舗装構成Service.表基層舗装名称ComboBoxListData作成());
                worksheet[5, 2] = CreateDropdownListCell(_舗装構成Service.表基層舗装名称ComboBoxListData作成());
                worksheet[6, 2] = CreateDropdownListCell(_舗装構成Service.表基層舗装名称ComboBoxListData作成());
                worksheet[7, 2] = CreateDropdownListCell(_舗装構成Service.路盤舗装名称ComboBoxListData作成());
                worksheet[8, 2] = CreateDropdownListCell(_舗装構成Service.路盤舗装名称ComboBoxListData作成());
                worksheet[9, 2] = CreateDropdownListCell(_舗装構成Service.路盤舗装名称ComboBoxListData作成());
                worksheet[10, 2] = CreateDropdownListCell(_舗装構成Service.路盤舗装名称ComboBoxListData作成());

                // Column F uses the same bituminous material list on all ten rows, whatever the
                // layer group.
                worksheet[1, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[2, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[3, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[4, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[5, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[6, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[7, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[8, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[9, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
                worksheet[10, 5] = CreateDropdownListCell(_舗装構成Service.瀝青材料ComboBoxListData作成());
            }
        }

        private DropdownListCell CreateDropdownListCell(object[] data)
        {
            return new DropdownListCell(data);
        }

        /// <summary>
        /// In WinForms, CheckedChanged fires on both the button being unchecked and the one being
        /// checked, so SelectSheet can run twice per switch. This is harmless because it reads only
        /// the current Checked state.
        /// </summary>
        private void rb本復旧_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb仮復旧_路盤先行なし_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb仮復旧_路盤先行あり_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb委託復旧_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb現況舗装_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        /// <summary>
        /// Maps the checked button to its sheet index, the same order used by BindToView and
        /// BindToViewModel. If no button is checked, the current sheet is left as it is. rd歩道 and
        /// rd車道 sit inside gb歩車道区分, so they form a separate group from these five buttons.
        /// </summary>
        private void SelectSheet()
        {
            if (rb本復旧.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[0];
            }
            else if (rb仮復旧_路盤先行なし.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[1];
            }
            else if (rb仮復旧_路盤先行あり.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[2];
            }
            else if (rb委託復旧.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[3];
            }
            else if (rb現況舗装.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[4];
            }
        }
        /// <summary>
        /// Copies a view model onto the screen and overwrites all five sheets. It does not switch
        /// the visible sheet.
        /// </summary>
        protected void BindToView(舗装構成ViewModel viewModel)
        {
            tx地区名.Text = viewModel.地区名;
            // Both flags are assigned in order. Setting a radio button to checked unchecks its
            // siblings, so if both flags are true, 車道 ends up checked. If both are false, neither
            // is checked.
            rd歩道.Checked = viewModel.歩車道区分_歩道;
            rd車道.Checked = viewModel.歩車道区分_車道;
            tx舗装名称.Text = viewModel.舗装名称;
            tx識別番号.Text = viewModel.舗装識別番号;

            // The first argument is the sheet index and must match SelectSheet and
            // BindToViewModel, or data would appear under the wrong restoration type.
            BindToReoGridView(0, viewModel.舗装構成_本復旧);
            BindToReoGridView(1, viewModel.舗装構成_仮復旧_路盤先行なし);
            BindToReoGridView(2, viewModel.舗装構成_仮復旧_路盤先行あり);
            BindToReoGridView(3, viewModel.舗装構成_委託復旧);
            BindToReoGridView(4, viewModel.舗装構成_現況舗装);
        }

        /// <summary>
        /// Fills rows 1 to 10 of one sheet. Column C gets names from 舗装名称取得, columns D and E get
        /// the model values directly, and column F also gets names from 舗装名称取得. Reading back with
        /// ReoGridBindToViewModel reverses each column.
        /// </summary>
        protected void BindToReoGridView(int sheetNo, 舗装構成DataModel data)
        {
            var worksheet = rg舗装構成.Worksheets[sheetNo];

            // Stored codes are shown as names. 舗装名称のコード変換 performs the reverse mapping when the
            // screen is read.
            worksheet[1, 2] = _舗装構成Service.舗装名称取得(data.表層1_名称CODE);
            worksheet[2, 2] = _舗装構成Service.舗装名称取得(data.表層2_名称CODE);
            worksheet[3, 2] = _舗装構成Service.舗装名称取得(data.基層1_名称CODE);
            worksheet[4, 2] = _舗装構成Service.舗装名称取得(data.基層2_名称CODE);
            worksheet[5, 2] = _舗装構成Service.舗装名称取得(data.基層3_名称CODE);
            worksheet[6, 2] = _舗装構成Service.舗装名称取得(data.基層4_名称CODE);
            worksheet[7, 2] = _舗装構成Service.舗装名称取得(data.路盤1_名称CODE);
            worksheet[8, 2] = _舗装構成Service.舗装名称取得(data.路盤2_名称CODE);
            worksheet[9, 2] = _舗装構成Service.舗装名称取得(data.路盤3_名称CODE);
            worksheet[10, 2] = _舗装構成Service.舗装名称取得(data.路盤4_名称CODE);

            // Thickness and compaction count are written unchanged and read back as strings, so no
            // numeric check is made here.
            worksheet[1, 3] = data.表層1_厚;
            worksheet[2, 3] = data.表層2_厚;
            worksheet[3, 3] = data.基層1_厚;
            worksheet[4, 3] = data.基層2_厚;
            worksheet[5, 3] = data.基層3_厚;
            worksheet[6, 3] = data.基層4_厚;
            worksheet[7, 3] = data.路盤1_厚;
            worksheet[8, 3] = data.路盤2_厚;
            worksheet[9, 3] = data.路盤3_厚;
            worksheet[10, 3] = data.路盤4_厚;
            
            worksheet[1, 4] = data.表層1_転圧回数;
            worksheet[2, 4] = data.表層2_転圧回数;
            worksheet[3, 4] = data.基層1_転圧回数;
            worksheet[4, 4] = data.基層2_転圧回数;
            worksheet[5, 4] = data.基層3_転圧回数;
            worksheet[6, 4] = data.基層4_転圧回数;
            worksheet[7, 4] = data.路盤1_転圧回数;
            worksheet[8, 4] = data.路盤2_転圧回数;
            worksheet[9, 4] = data.路盤3_転圧回数;
            worksheet[10, 4] = data.路盤4_転圧回数;

            // Material codes go through the same 舗装名称取得 lookup as the layer names.
            worksheet[1, 5] = _舗装構成Service.舗装名称取得(data.表層1_瀝青材CODE);
            worksheet[2, 5] = _舗装構成Service.舗装名称取得(data.表層2_瀝青材CODE);
            worksheet[3, 5] = _舗装構成Service.舗装名称取得(data.基層1_瀝青材CODE);
            worksheet[4, 5] = _舗装構成Service.舗装名称取得(data.基層2_瀝青材CODE);
            worksheet[5, 5] = _舗装構成Service.舗装名称取得(data.基層3_瀝青材CODE);
            worksheet[6, 5] = _舗装構成Service.舗装名称取得(data.基層4_瀝青材CODE);
            worksheet[7, 5] = _舗装構成Service.舗装名称取得(data.路盤1_瀝青材CODE);
            worksheet[8, 5] = _舗装構成Service.舗装名称取得(data.路盤2_瀝青材CODE);
            worksheet[9, 5] = _舗装構成Service.舗装名称取得(data.路盤3_瀝青材CODE);
            worksheet[10, 5] = _舗装構成Service.舗装名称取得(data.路盤4_瀝青材CODE);


        }


        /// <summary>
        /// Creates a new view model on every call, so later edits on the screen do not reach a
        /// model returned earlier. Call ForceEditEnd first so that text still in a cell editor is
        /// captured.
        /// </summary>
        protected 舗装構成ViewModel BindToViewModel()
        {
            var viewModel = new 舗装構成ViewModel
            {
                地区名 = tx地区名.Text,
                歩車道区分_歩道 = rd歩道.Checked,
                歩車道区分_車道 = rd車道.Checked,
                舗装識別番号 = tx識別番号.Text,
                舗装名称 = tx舗装名称.Text,
                舗装構成_本復旧 = ReoGridBindToViewModel(0),
                舗装構成_仮復旧_路盤先行なし = ReoGridBindToViewModel(1),
                舗装構成_仮復旧_路盤先行あり = ReoGridBindToViewModel(2),
                舗装構成_委託復旧 = ReoGridBindToViewModel(3),
                舗装構成_現況舗装 = ReoGridBindToViewModel(4),

            };

            return viewModel;
        }

        /// <summary>
        /// Reads back the same 40 cells that BindToReoGridView writes, using the same row and
        /// column indices.
        /// </summary>
        private 舗装構成DataModel ReoGridBindToViewModel(int sheetNo)
        {
            var data = new 舗装構成DataModel();
            var worksheet = rg舗装構成.Worksheets[sheetNo];
            // The dropdown cell value is turned into a string, then mapped from display name to
            // code.
            data.表層1_名称CODE = 舗装名称のコード変換(worksheet.Cells[1, 2].Data.ComboBoxConvertToString());
            data.表層2_名称CODE = 舗装名称のコード変換(worksheet.Cells[2, 2].Data.ComboBoxConvertToString());
            data.基層1_名称CODE = 舗装名称のコード変換(worksheet.Cells[3, 2].Data.ComboBoxConvertToString());
            data.基層2_名称CODE = 舗装名称のコード変換(worksheet.Cells[4, 2].Data.ComboBoxConvertToString());
            data.基層3_名称CODE = 舗装名称のコード変換(worksheet.Cells[5, 2].Data.ComboBoxConvertToString());
            data.基層4_名称CODE = 舗装名称のコード変換(worksheet.Cells[6, 2].Data.ComboBoxConvertToString());
            data.路盤1_名称CODE = 舗装名称のコード変換(worksheet.Cells[7, 2].Data.ComboBoxConvertToString());
            data.路盤2_名称CODE = 舗装名称のコード変換(worksheet.Cells[8, 2].Data.ComboBoxConvertToString());
            data.路盤3_名称CODE = 舗装名称のコード変換(worksheet.Cells[9, 2].Data.ComboBoxConvertToString());
            data.路盤4_名称CODE = 舗装名称のコード変換(worksheet.Cells[10, 2].Data.ComboBoxConvertToString());
            
            // Columns D and E are kept as strings exactly as typed. Any parsing or range check
            // must happen elsewhere.
            data.表層1_厚 = worksheet.Cells[1, 3].Data.ConvertToString();
            data.表層2_厚 = worksheet.Cells[2, 3].Data.ConvertToString();
            data.基層1_厚 = worksheet.Cells[3, 3].Data.ConvertToString();
            data.基層2_厚 = worksheet.Cells[4, 3].Data.ConvertToString();
            data.基層3_厚 = worksheet.Cells[5, 3].Data.ConvertToString();
            data.基層4_厚 = worksheet.Cells[6, 3].Data.ConvertToString();
            data.路盤1_厚 = worksheet.Cells[7, 3].Data.ConvertToString();
            data.路盤2_厚 = worksheet.Cells[8, 3].Data.ConvertToString();
            data.路盤3_厚 = worksheet.Cells[9, 3].Data.ConvertToString();
            data.路盤4_厚 = worksheet.Cells[10, 3].Data.ConvertToString();

            data.表層1_転圧回数 = worksheet.Cells[1, 4].Data.ConvertToString();
            data.表層2_転圧回数 = worksheet.Cells[2, 4].Data.ConvertToString();
            data.基層1_転圧回数 = worksheet.Cells[3, 4].Data.ConvertToString();
            data.基層2_転圧回数 = worksheet.Cells[4, 4].Data.ConvertToString();
            data.基層3_転圧回数 = worksheet.Cells[5, 4].Data.ConvertToString();
            data.基層4_転圧回数 = worksheet.Cells[6, 4].Data.ConvertToString();
            data.路盤1_転圧回数 = worksheet.Cells[7, 4].Data.ConvertToString();
            data.路盤2_転圧回数 = worksheet.Cells[8, 4].Data.ConvertToString();
            data.路盤3_転圧回数 = worksheet.Cells[9, 4].Data.ConvertToString();
            data.路盤4_転圧回数 = worksheet.Cells[10, 4].Data.ConvertToString();

            // Material names resolve through the same 舗装名称のコード変換, and so search the same 舗装List as
            // the layer names.
            data.表層1_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[1, 5].Data.ComboBoxConvertToString());
            data.表層2_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[2, 5].Data.ComboBoxConvertToString());
            data.基層1_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[3, 5].Data.ComboBoxConvertToString());
            data.基層2_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[4, 5].Data.ComboBoxConvertToString());
            data.基層3_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[5, 5].Data.ComboBoxConvertToString());
            data.基層4_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[6, 5].Data.ComboBoxConvertToString());
            data.路盤1_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[7, 5].Data.ComboBoxConvertToString());
            data.路盤2_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[8, 5].Data.ComboBoxConvertToString());
            data.路盤3_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[9, 5].Data.ComboBoxConvertToString());
            data.路盤4_瀝青材CODE = 舗装名称のコード変換(worksheet.Cells[10, 5].Data.ComboBoxConvertToString());
            
            return data;
        }

        /// <summary>
        /// A value of "-1" gives an empty string. Otherwise this returns the コード of the first
        /// 舗装List entry whose 名称1 and 名称2, joined, equal the given name. For example, 名称1 "X" and
        /// 名称2 "Y" match "XY". With duplicate names the first entry wins, and with no match
        /// FirstOrDefault yields null.
        /// </summary>
        private string 舗装名称のコード変換(string name)
        {
            if (name.Equals("-1"))
            {
                return "";
            }
            else
            {
                return CacheDataStore.舗装List
                    .Where(x => (x.名称1 + x.名称2).Equals(name))
                    .Select(x => x.コード)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// ReoGridのIsEditingプロパティは使えない。
        /// ユーザーがReoGridを編集中(IsEditing = true)に保存ボタンを押下した場合、ReoGrid(this)を閉じる必要がある
        /// </summary>
        protected void ForceEditEnd()
        {
            // Copies any cell editor's current text straight into that cell's data, so
            // BindToViewModel sees what the user was still typing. Because the try block wraps the
            // whole loop, an exception skips the remaining sheets and only its message is logged.
            try
            {
                // ToList iterates over a snapshot of the worksheet collection rather than the live
                // collection.
                foreach (var worksheet in rg舗装構成.Worksheets.ToList())
                {
                    if (worksheet.EditingCell != null)
                    {
                        var pos = worksheet.EditingCell.Position;
                        var text = worksheet.CellEditText;
                        worksheet.Cells[pos].Data = text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogService.PrintDebugLog(ex.Message);
            }

        }
    }
}
