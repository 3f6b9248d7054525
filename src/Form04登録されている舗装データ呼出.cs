/*
 * Shows the stored pavement configurations for one district and, depending on the mode, either
 * hands the chosen one back to the caller or deletes it. The constructor reloads the cache, builds
 * the list view, the five-sheet ReoGrid and the district combo box, then binds the service's
 * initial view model and preselects a district and an item. Changing the district rebuilds the
 * list through the service. Selecting a list item finds the matching configuration in
 * CacheDataStore and writes its detail rows into the sheet chosen by 種別CODE. The radio buttons
 * only switch the visible sheet, and the caller reads 選択舗装構成 after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Service.登録されている舗装データ呼出;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Util;
using 精算システム_公ます.Const;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます
{
    public partial class Form04登録されている舗装データ呼出 : Form
    {

        #region Private Fields

        /// <summary>
        /// Service used to build the initial view model, the district list, the per-district view
        /// model and to delete entries.
        /// </summary>
        private 登録されている舗装データ呼出Service _登録されている舗装データ呼出Service = new 登録されている舗装データ呼出Service();
        /// <summary>
        /// 1 puts the form in delete mode (button relabelled, click deletes); any other value means
        /// call mode and the selection is returned.
        /// </summary>
        private short _mode = 0;

        /// <summary>
        /// 選択した舗装構成を取得
        /// </summary>
        public 舗装データListViewModel 選択舗装構成 = null;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// 現在登録されている舗装構成から選択できるクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="地区名"></param>
        /// <param name="識別番号"></param>
        /// <param name="mode">0:呼出,1:削除</param>
        public Form04登録されている舗装データ呼出(string 地区名 = "", string 識別番号 = "", short mode = 0)
        {
            // Must run before any line below touches a control.
            InitializeComponent();
            FormUtil.AdjustFormSize(this);

            // Replaces the caption set in the designer.
            this.Text = "登録されているデータ呼出";

            _mode = mode;

            //保存欄の値をキャッシュへ再度読み込み
            CacheDataStore.ReLoad舗装構成DataList();

            // ビュー初期化
            InitializeListView();
            // The sheets must exist before any list selection is made below, because the selection
            // handler clears and fills worksheets 0–4.
            InitGrid();

            //地区名コンボボックス初期化
            Init地区名ComboBox();

            //フォームデータバインド
            BindToView(_登録されている舗装データ呼出Service.Init());

            // The same button serves both modes; bt呼出_Click branches on _mode rather than on this
            // text.
            if (mode.Equals((short)1))
            {
                bt呼出.Text = "削除";
            }

            //地区名を選択しておく
            cb地区名.SelectedValue = string.Empty;
            // Selecting the given district rebinds the list through cb地区名_SelectedIndexChanged, so
            // the search for the identifier below runs over that district's items.
            if (!string.IsNullOrWhiteSpace(地区名))
            {
                cb地区名.SelectedValue = 地区名;

                // Linear search by 識別番号; the first match is selected, which fires
                // lv舗装データ_SelectedIndexChanged and fills the grid. If nothing matches, nothing is
                // selected here and the Load handler falls back to the first item.
                foreach (ListViewItem item in lv舗装データ.Items)
                {
                    var lvitem = (舗装データListViewModel)item.Tag;
                    if (lvitem.識別番号.Equals(識別番号))
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
            else
            {
                // With no district given, the district is guessed from the current work's number.
                // The exact name is tried first and then the name with 区 appended; for a name "北"
                // this looks for "北" and then "北区".
                var f = 名称Util.工事番号名称(DataStore.工事情報_保存データ呼出().工事番号);
                var ff = f + "区";
                var idx = cb地区名.FindStringExact(f);
                var iidx = cb地区名.FindStringExact(ff);
                // FindStringExact returns -1 when no item matches, so an unmatched name leaves the
                // combo box as it was.
                if (idx > 0)
                {
                    cb地区名.SelectedIndex = idx;
                }
                else
                {
                    if (iidx > 0)
                    {
                        cb地区名.SelectedIndex = iidx;
                    }
                }
            }


            // Moves focus to the 本復旧 button, whose sheet is worksheet 0 in SelectSheet.
            rb本復旧.Select();
        }

        #endregion Public Constructors


        #region Private Methods

        /// <summary>
        /// ReoGrid初期化
        /// </summary>
        private void InitGrid()
        {
            // ReoGrid初期設定
            rg舗装構成.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowSheetTabControl, false);
            rg舗装構成.SetSettings(unvell.ReoGrid.WorkbookSettings.View_ShowVerticalScroll, false);
            // Five sheets are added; indices 0–4 are the only ones configured below, switched by
            // SelectSheet and addressed by 種別CODE.
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());

            // Each sheet gets the same 11×6 layout. Row 0 holds the headers. Rows 1–2 are 表層, rows
            // 3–6 are 基層 and rows 7–10 are 路盤. Column 0 holds the group, column 1 the layer
            // number, and columns 2–5 the name, thickness, compaction count and bitumen.
            for (int i = 0; i < 5; i++)
            {
                var sheet = rg舗装構成.Worksheets[i];
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_Readonly, false);
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_AllowAdjustRowHeight, false);
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.Edit_AutoFormatCell, false);
                // Clipboard paste, copy and cut are cancelled on every sheet.
                sheet.BeforePaste += (s, e) => { e.IsCancelled = true; }; //貼り付け処理
                sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; }; //コピー処理
                sheet.BeforeCut += (s, e) => { e.IsCancelled = true; }; //切り取り処理
                sheet.SetSettings(unvell.ReoGrid.WorksheetSettings.View_ShowHeaders, false);

                // Rows first, then columns: 11 rows and 6 columns.
                sheet.Resize(11, 6);

                sheet.SetRangeBorders(unvell.ReoGrid.RangePosition.EntireRange,
                                unvell.ReoGrid.BorderPositions.All,
                                new unvell.ReoGrid.RangeBorderStyle()
                                {
                                    Color = Color.LightGray,
                                    Style = unvell.ReoGrid.BorderLineStyle.Solid,
                                }); ;
                sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
                sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
                // String addresses and [row, column] indexers name the same cells; "C1" is [0, 2].
                sheet["A1"] = string.Empty;
                sheet["B1"] = string.Empty;
                sheet["C1"] = "名称";
                sheet["D1"] = $"厚{Environment.NewLine}mm";
                sheet["E1"] = $"転圧{Environment.NewLine}回数";
                sheet["F1"] = $"瀝青材";
                sheet[1, 0] = $"表層";
                sheet[3, 0] = $"基層";
                sheet[7, 0] = $"路盤";
                sheet[1, 1] = $"1";
                sheet[2, 1] = $"2";
                sheet[3, 1] = $"1";
                sheet[4, 1] = $"2";
                sheet[5, 1] = $"3";
                sheet[6, 1] = $"4";
                sheet[7, 1] = $"1";
                sheet[8, 1] = $"2";
                sheet[9, 1] = $"3";
                sheet[10, 1] = $"4";
                sheet.MergeRange("A1:B1");
                // A2:A3, A4:A7 and A8:A11 span rows 1–2, 3–6 and 7–10, so each group label covers
                // its layer numbers.
                sheet.MergeRange("A2:A3");
                sheet.MergeRange("A4:A7");
                sheet.MergeRange("A8:A11");
                // Row 0 is taller because the thickness and compaction headers contain a line
                // break.
                sheet.SetRowsHeight(0, 1, 40);
                sheet.Ranges["A1:F1"].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges["A1:B11"].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges["A1:F1"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges["A1:F1"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                sheet.Ranges["A1:B11"].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
                sheet.Ranges["A1:B11"].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
                // Arguments are start index, count and width; column 0 keeps its default width.
                sheet.SetColumnsWidth(1, 1, 50);
                sheet.SetColumnsWidth(2, 1, 250);
                sheet.SetColumnsWidth(3, 1, 80);
                sheet.SetColumnsWidth(4, 1, 80);
                sheet.SetColumnsWidth(5, 1, 320);

                // Rows 1 to 10 get height 35.
                sheet.SetRowsHeight(1, 10, 35);
                // Every cell is made read-only once the labels are written; the sheet-level
                // read-only setting above stays off.
                sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;
            }
        }

        /// <summary>
        /// 地区名コンボボックスの初期化
        /// </summary>
        private void Init地区名ComboBox()
        {
            // The dictionary's Key is the combo box value and its Value is the displayed text, so
            // SelectedValue and the constructor's 地区名 argument are keys.
            var dic = _登録されている舗装データ呼出Service.地区名リスト作成();
            cb地区名.DisplayMember = "Value";
            cb地区名.ValueMember = "Key";
            cb地区名.DataSource = new BindingSource(dic, null);
        }

        /// <summary>
        /// 画面にデータをバインドします。
        /// </summary>
        /// <param name="viewModel">登録されている舗装データ呼出ViewModelのインスタンス</param>
        private void BindToView(登録されている舗装データ呼出ViewModel viewModel)
        {
            // Items are cleared first so a rebind replaces the list instead of appending to it.
            lv舗装データ.Items.Clear();
            lv舗装データ.Items.AddRange(BindToViewItemList(viewModel.舗装データList));
            // Setting the same value again does not change the index, so this does not re-enter
            // cb地区名_SelectedIndexChanged in a loop.
            cb地区名.SelectedValue = viewModel.選択地区名;
        }

        /// <summary>
        /// 画面のデータをViewModelにバインドします。
        /// </summary>
        /// <returns>登録されている舗装データ呼出ViewModelのインスタンス</returns>
        private 登録されている舗装データ呼出ViewModel BindToViewModel()
        {
            登録されている舗装データ呼出ViewModel viewModel = new 登録されている舗装データ呼出ViewModel();
            // ToString would throw on a null SelectedValue; the only caller,
            // cb地区名_SelectedIndexChanged, returns before this when the value is null or blank.
            viewModel.選択地区名 = cb地区名.SelectedValue.ToString();
            return viewModel;
        }

        /// <summary>
        /// ListViewにバインドするためのListViewItem配列のインスタンスを返します。
        /// </summary>
        /// <param name="list">舗装データListViewModelのリスト</param>
        /// <returns>ListViewにバインドするためのListViewItem配列のインスタンス</returns>
        private ListViewItem[] BindToViewItemList(List<舗装データListViewModel> list)
        {
            // One item per model, in list order. The two subitems match the two columns made in
            // InitializeListView.
            var itemList = new ListViewItem[list.Count];
            foreach (var (value, index) in list.Select((value, index) => (value, index)))
            {
                var viewModel = value;
                itemList[index] = new ListViewItem(new[] {
                    viewModel.識別番号_歩車道区分,
                    viewModel.名称
                });
                // The model is kept in Tag; the selection, delete and call handlers cast it back
                // from there.
                itemList[index].Tag = viewModel;
            }

            return itemList;
        }

        /// <summary>
        /// [キャンセル]ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">このイベントに関連するデータを含むEventArgsオブジェクト</param>
        private void btキャンセル_Click(object sender, EventArgs e)
        {
            // A null result tells the caller nothing was chosen.
            選択舗装構成 = null;
            this.Close();
        }

        /// <summary>
        /// [呼出]ボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">このイベントに関連するデータを含むEventArgsオブジェクト</param>
        private void bt呼出_Click(object sender, EventArgs e)
        {
            // With nothing selected the click is ignored in both modes.
            if (lv舗装データ.SelectedItems.Count.Equals(0))
            {
                return;
            }

            if (_mode.Equals((short)1))//削除
            {
                // Only Yes deletes. The entry is removed through the service and from the list,
                // and the cache is reloaded so later lookups in CacheDataStore no longer find it.
                // The form stays open in delete mode.
                if (MessageBox.Show("このデータを削除してもよろしいですか？", "舗装構成の削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    _登録されている舗装データ呼出Service.削除((舗装データListViewModel)lv舗装データ.SelectedItems[0].Tag);
                    lv舗装データ.SelectedItems[0].Remove();
                    CacheDataStore.ReLoad舗装構成DataList();
                }
                return;
            }

            //上記以外は呼出
            選択舗装構成 = (舗装データListViewModel)lv舗装データ.SelectedItems[0].Tag;
            // The selected model was stored as the dialog result just before closing.
            this.Close();

        }

        /// <summary>
        /// ListViewの初期化
        /// </summary>
        private void InitializeListView()
        {
            //行単位選択にします
            lv舗装データ.FullRowSelect = true;
            //グリッド線を表示するようにします
            lv舗装データ.GridLines = true;
            //ソートしないようにする
            lv舗装データ.Sorting = SortOrder.None;
            //詳細表示にする
            lv舗装データ.View = View.Details;

            // Two columns, 識別番号 at width 200 and 名称 at width 300, both inside the 529-wide list.
            ColumnHeader colheader, colheader2;

            //セルヘッダ作成
            colheader = new ColumnHeader();
            colheader2 = new ColumnHeader();

            //ヘッダのテキストを設定
            colheader.Text = "識別番号";
            colheader.Width = 200;
            colheader2.Text = "名称";
            colheader2.Width = 300;

            //ListViewにヘッダを追加
            ColumnHeader[] colHeaderRegValue = { colheader, colheader2 };
            // Order must match the subitem order built in BindToViewItemList.
            lv舗装データ.Columns.AddRange(colHeaderRegValue);
        }

        /// <summary>
        /// フォームのロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">このイベントに関連するデータを含むEventArgsオブジェクト</param>
        private void Form04登録されている舗装データ呼出_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterParent;

            //選択されているものがゼロだったら0番を選択
            if (lv舗装データ.SelectedItems.Count.Equals(0))
            {
                // Falls back to the first item when the constructor selected nothing; this fires
                // the selection handler, which fills the grid.
                if (lv舗装データ.Items.Count > 0)
                {
                    lv舗装データ.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Each radio handler only calls SelectSheet. The event fires for the button losing its
        /// check as well, and SelectSheet reads the current state either way.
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
        /// 選択舗装構成データ変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">このイベントに関連するデータを含むEventArgsオブジェクト</param>
        private void lv舗装データ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when an item is deselected. In that case the grid
            // keeps its current contents.
            if (lv舗装データ.SelectedItems.Count.Equals(0))
            {
                return;
            }

            var lvitem = (舗装データListViewModel)lv舗装データ.SelectedItems[0].Tag;

            // Matches on both 地区名 and 識別番号 and takes the first configuration found.
            var edm = CacheDataStore.舗装構成List
                .Where(a => a.地区名.Equals(lvitem.地区名))
                .Where(a => a.識別番号.Equals(lvitem.識別番号)).FirstOrDefault();

            // Clearing first stops a sheet that has no detail row for the new configuration from
            // showing the previous one's values.
            Clear舗装構成ReoGrid();
            舗装構成BindToReoGrid(edm);
        }
        /// <summary>
        /// 舗装構成のバインドをReoGridに行う
        /// </summary>
        private void 舗装構成BindToReoGrid(舗装構成EntityDataModel edm)
        {
            //選択している識別番号の舗装構成詳細を取得し、ReoGridに設定する
            foreach (var item in CacheDataStore.舗装構成詳細List
                .Where(a => a.舗装構成ID.Equals(edm.ID))
                .ToList())
            {
                // 種別CODE is used directly as the sheet index, so it lines up with SelectSheet's
                // order: 0 本復旧, 1 仮復旧 without 路盤先行, 2 仮復旧 with it, 3 委託復旧, 4 現況舗装. Name and
                // bitumen codes both go through 舗装名称.
                var sheet = rg舗装構成.Worksheets[item.種別CODE];

                sheet[1, 2] = 名称Util.舗装名称(item.表層1_名称CODE);
                sheet[2, 2] = 名称Util.舗装名称(item.表層2_名称CODE);
                sheet[3, 2] = 名称Util.舗装名称(item.基層1_名称CODE);
                sheet[4, 2] = 名称Util.舗装名称(item.基層2_名称CODE);
                sheet[5, 2] = 名称Util.舗装名称(item.基層3_名称CODE);
                sheet[6, 2] = 名称Util.舗装名称(item.基層4_名称CODE);
                sheet[7, 2] = 名称Util.舗装名称(item.路盤1_名称CODE);
                sheet[8, 2] = 名称Util.舗装名称(item.路盤2_名称CODE);
                sheet[9, 2] = 名称Util.舗装名称(item.路盤3_名称CODE);
                sheet[10, 2] = 名称Util.舗装名称(item.路盤4_名称CODE);

                sheet[1, 3] = item.表層1_厚;
                sheet[2, 3] = item.表層2_厚;
                sheet[3, 3] = item.基層1_厚;
                sheet[4, 3] = item.基層2_厚;
                sheet[5, 3] = item.基層3_厚;
                sheet[6, 3] = item.基層4_厚;
                sheet[7, 3] = item.路盤1_厚;
                sheet[8, 3] = item.路盤2_厚;
                sheet[9, 3] = item.路盤3_厚;
                sheet[10, 3] = item.路盤4_厚;

                sheet[1, 4] = item.表層1_転圧回数;
                sheet[2, 4] = item.表層2_転圧回数;
                sheet[3, 4] = item.基層1_転圧回数;
                sheet[4, 4] = item.基層2_転圧回数;
                sheet[5, 4] = item.基層3_転圧回数;
                sheet[6, 4] = item.基層4_転圧回数;
                sheet[7, 4] = item.路盤1_転圧回数;
                sheet[8, 4] = item.路盤2_転圧回数;
                sheet[9, 4] = item.路盤3_転圧回数;
                sheet[10, 4] = item.路盤4_転圧回数;

                sheet[1, 5] = 名称Util.舗装名称(item.表層1_瀝青材CODE);
                sheet[2, 5] = 名称Util.舗装名称(item.表層2_瀝青材CODE);
                sheet[3, 5] = 名称Util.舗装名称(item.基層1_瀝青材CODE);
                sheet[4, 5] = 名称Util.舗装名称(item.基層2_瀝青材CODE);
                sheet[5, 5] = 名称Util.舗装名称(item.基層3_瀝青材CODE);
                sheet[6, 5] = 名称Util.舗装名称(item.基層4_瀝青材CODE);
                sheet[7, 5] = 名称Util.舗装名称(item.路盤1_瀝青材CODE);
                sheet[8, 5] = 名称Util.舗装名称(item.路盤2_瀝青材CODE);
                sheet[9, 5] = 名称Util.舗装名称(item.路盤3_瀝青材CODE);
                sheet[10, 5] = 名称Util.舗装名称(item.路盤4_瀝青材CODE);
            }
        }


        /// <summary>
        /// 地区名変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">このイベントに関連するデータを含むEventArgsオブジェクト</param>
        private void cb地区名_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No value is present while the data source is being bound, so there is nothing to
            // rebind yet.
            if (cb地区名.SelectedValue is null)
            {
                return;
            }

            // A blank value is ignored; the constructor sets string.Empty before choosing a real
            // district.
            if (string.IsNullOrWhiteSpace(cb地区名.SelectedValue.ToString()))
            {
                return;
            }

            // The grid belongs to the previous list's selection, so it is cleared before the
            // service builds the view model for the new district and the list is replaced.
            Clear舗装構成ReoGrid();
            BindToView(_登録されている舗装データ呼出Service.UpdateViewModel(BindToViewModel()));
        }

        /// <summary>
        /// 開きたいシートを開く
        /// </summary>
        private void SelectSheet()
        {
            // Separate ifs are used; because the buttons behave as one group, at most one is
            // checked. If none is checked, the current sheet is left unchanged.
            if (rb本復旧.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[0];
            }

            if (rb仮復旧_路盤先行なし.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[1];
            }

            if (rb仮復旧_路盤先行あり.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[2];
            }

            if (rb委託復旧.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[3];
            }

            if (rb現況舗装.Checked)
            {
                rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[4];
            }

        }

        /// <summary>
        /// 舗装構成データを5つのシートのセルクリア
        /// </summary>
        private void Clear舗装構成ReoGrid()
        {
            // Only the data cells are cleared: rows 1–10, columns 2–5 on all five sheets. Header
            // row 0 and label columns 0–1 keep their text.
            for (int i = 0; i < 5; i++)
            {
                var sheet = rg舗装構成.Worksheets[i];
                sheet[1, 2] = string.Empty;
                sheet[2, 2] = string.Empty;
                sheet[3, 2] = string.Empty;
                sheet[4, 2] = string.Empty;
                sheet[5, 2] = string.Empty;
                sheet[6, 2] = string.Empty;
                sheet[7, 2] = string.Empty;
                sheet[8, 2] = string.Empty;
                sheet[9, 2] = string.Empty;
                sheet[10, 2] = string.Empty;

                sheet[1, 3] = string.Empty;
                sheet[2, 3] = string.Empty;
                sheet[3, 3] = string.Empty;
                sheet[4, 3] = string.Empty;
                sheet[5, 3] = string.Empty;
                sheet[6, 3] = string.Empty;
                sheet[7, 3] = string.Empty;
                sheet[8, 3] = string.Empty;
                sheet[9, 3] = string.Empty;
                sheet[10, 3] = string.Empty;

                sheet[1, 4] = string.Empty;
                sheet[2, 4] = string.Empty;
                sheet[3, 4] = string.Empty;
                sheet[4, 4] = string.Empty;
                sheet[5, 4] = string.Empty;
                sheet[6, 4] = string.Empty;
                sheet[7, 4] = string.Empty;
                sheet[8, 4] = string.Empty;
                sheet[9, 4] = string.Empty;
                sheet[10, 4] = string.Empty;

                sheet[1, 5] = string.Empty;
                sheet[2, 5] = string.Empty;
                sheet[3, 5] = string.Empty;
                sheet[4, 5] = string.Empty;
                sheet[5, 5] = string.Empty;
                sheet[6, 5] = string.Empty;
                sheet[7, 5] = string.Empty;
                sheet[8, 5] = string.Empty;
                sheet[9, 5] = string.Empty;
                sheet[10, 5] = string.Empty;
            }

        }
        #endregion Private Methods

    }
}
