/*
 * Shows the data behind restoration costs in ReoGrid sheets and lets the user edit it. There is an
 * overall sheet plus one sheet per section for 公ます and for 取付管, and one 復旧 sheet. The constructor
 * loads the 入力ListViewModel for the tag and builds the tabs and grids. It then either recalculates
 * a 計算実行ViewModel or reuses the one stored in the data, writes it into the grids through the
 * ReoGrid helpers, and only after that attaches the change handlers. Each row's column A cell
 * carries a 計算実行GridRowTag, and edits update both that tag and the visible cells. データ保存 reads
 * every grid back into the view model and hands it to DataStore and the service; it runs before
 * the 本復旧計算, 集計 and 保存 dialogs and again on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Service;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.ViewHelper.Form15計算実行;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;

// ============================================================
//  Form14計算実行
// ------------------------------------------------------------
//  ◆概要：
//      入力画面で作成した入力Tagを基に復旧費用の根拠となるデー
//      タの一覧表示と編集を行う
// ------------------------------------------------------------
//  ◆処理概要
//      ○初期起動
//          ・UI編集
//          ・初期データ読み込み(空でもOK)
//
//      ○状態はdataプロパティで管理
// ============================================================
namespace 精算システム_公ます
{
    /// <summary>
    /// 復旧費用の計算実行を処理行うクラス
    /// </summary>
    public partial class Form14計算実行 : Form
    {
        /// <summary>
        /// Services shared across the form. The calculation service loads the input data, builds
        /// and converts the view model and writes the 清算値 save data. The input-screen service is
        /// used only by the 保存 menu.
        /// </summary>
        private readonly 計算実行Service _計算実行Service = new 計算実行Service();
        private readonly 入力画面Service _入力画面Service = new 入力画面Service();

        // ビューヘルパー
        公ます全体ReoGridHelper _公ます全体ReoGridHelper = new 公ます全体ReoGridHelper();
        /// <summary>
        /// Per-sheet writers. The 公ます overall sheet is also filled through _公ます断面ReoGridHelper's
        /// shared method, and the 施工区分 dropdown cells come from that same helper.
        /// </summary>
        取付管全体ReoGridHelper _取付管全体ReoGridHelper = new 取付管全体ReoGridHelper();
        復旧ReoGridHelper _復旧ReoGridHelper = new 復旧ReoGridHelper();
        公ます断面ReoGridHelper _公ます断面ReoGridHelper = new 公ます断面ReoGridHelper();
        取付管断面ReoGridHelper _取付管断面ReoGridHelper = new 取付管断面ReoGridHelper();
        //---------------------------------------------
        // state
        //---------------------------------------------
        private 入力ListViewTag _tag;
        /// <summary>
        /// Input data loaded for _tag in the constructor. Its 公ます断面List and 取付管断面List decide which
        /// tabs and grids exist, and other methods re-check those lists before looking a grid up by
        /// name.
        /// </summary>
        private 入力ListViewModel _data;
        /// <summary>
        /// The view model shown in the grids. It stays null when no saved 工事情報 exists;
        /// SettingEvent, BindToView and BindToViewModel then do nothing, and データ保存 passes null on
        /// to DataStore and the service.
        /// </summary>
        private 計算実行ViewModel _計算実行ViewModel;
        /// <summary>
        /// Set only in bt本復旧計算_Click, copied from Form17's own flag just before this form closes.
        /// </summary>
        public bool closeFlag = false;  // true なら、親のFormも閉じる

        /// <summary>
        /// コンストラクタ  
        /// </summary>
        /// <param name="tag">施設一覧のtag</param>
        public Form14計算実行(入力ListViewTag tag,bool executeCalc =true)
        {
            // Must run first, because the tab controls and context menu it creates are filled and
            // referenced by every step below.
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            this.Text = FormTitle.計算実行;

            // 対象情報のセット
            _tag = tag;

            // 編集対象の入力データ取得
            _data = _計算実行Service.データ読み込み(tag);

            // 必要タブページ作成
            CreateTabPages();

            // The 全体 grid goes on page 0 of tb桝, the page created in the designer. CreateTabPages
            // has already appended the section pages after it, so page n holds section n.
            if (_data.公ます_詳細.公ます断面List.Any())
            {
                // Only the three overall grids get the context menu (isContextMenu true). These
                // are the same three grids the material menu handlers check for focus.
                tb桝.TabPages[0].Controls.Add(Create計算実行表("rg桝全体", 100, true));
            }
            else
            {
                // Removes the 桝 page from the main tabs by index. This runs before the 取付管 check,
                // so index 0 is still tabPage1 here.
                tbメイン.TabPages.RemoveAt(0);
            }

            if (_data.公ます_詳細.取付管断面List.Any())
            {
                tb取付管.TabPages[0].Controls.Add(Create計算実行表("rg取付管全体", 100, true));
            }
            else
            {
                // Removed by reference rather than by index, because the RemoveAt above may
                // already have shifted the 取付管 page to index 0.
                tbメイン.TabPages.Remove(tabPage2);
            }

            // The 復旧 grid is always created, which is why code that looks it up by name makes no
            // null check.
            tb復旧.TabPages[0].Controls.Add(Create計算実行表("rg復旧", 100, true));

            // 工事情報の保存データがない場合はここでreturn
            if (DataStore.工事情報_保存データ呼出() is null)
            {
                // Returning here keeps _計算実行ViewModel null. The grids then show only headings and
                // row numbers, and no CellDataChanged handlers are attached.
                return;
            }

            // 計算実行のvmを作成する
            if (executeCalc)
            {
                // executeCalc true builds a fresh view model from the tag through the service.
                // False reuses the view model already held inside _data.
                _計算実行ViewModel = _計算実行Service.CreateViewModel(_tag);
            }
            else
            {
                //dataの中に保持しているvmがそのまま使われる
                _計算実行ViewModel = _data.公ます_詳細.計算実行vm;
            }

            // Binding runs before SettingEvent. The CellDataChanged handlers are therefore not yet
            // attached, and the many cell writes made while binding do not run 計算実行Grid変更イベント.
            BindToView(_計算実行ViewModel);

            // イベントの追加
            SettingEvent();
        }

        //---------------------------------------------
        // form lifecycle
        //---------------------------------------------
        /// <summary>
        /// フォームLoadイベント
        /// </summary>
        private void Form14計算実行_Load(object sender, EventArgs e)
        {
            // Repeats the CenterScreen setting already made in InitializeComponent.
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 必要なタブページを作成する
        /// </summary>
        private void CreateTabPages()
        {
            // 公ます断面
            if (_data.公ます_詳細.公ます断面List.Any())
            {
                // Pairs each section with its zero-based position. The tab title and grid name use
                // position + 1, so the third section gets a title starting "3)" and a grid named
                // "rg桝_3".
                foreach (var (values, index) in _data.公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
                {
                    var s = values;
                    var number = index + 1;
                    var tabPageNumber = number + ")";
                    var tab = new TabPage();

                    // タブのタイトルを決める
                    switch (s.路面状況CODE)
                    {
                        // 路面状況CODE is an int here, so each enum case is cast. Any code not listed
                        // falls through to the 舗装(歩) title.
                        case (int)Const.公ます属性.公ます_路面状況.桝:
                            tab.Text = tabPageNumber + "桝";
                            break;
                        case (int)Const.公ます属性.公ます_路面状況.境界ブロック:
                            tab.Text = tabPageNumber + "境界ブロック";
                            break;
                        case (int)Const.公ます属性.公ます_路面状況.土砂堀:
                            tab.Text = tabPageNumber + "土砂堀";
                            break;
                        case (int)Const.公ます属性.公ます_路面状況.特殊堀:
                            tab.Text = tabPageNumber + "特殊堀";
                            break;
                        case (int)Const.公ます属性.公ます_路面状況.セットバック舗装:
                            tab.Text = tabPageNumber + "セットバック舗装";
                            break;
                        case (int)Const.公ます属性.公ます_路面状況.舗装_歩:
                        default:
                            tab.Text = tabPageNumber + "舗装(歩)";
                            break;
                    }
                    // Section grids get no context menu, so adding and deleting materials is only
                    // reachable from the overall grids.
                    tab.Controls.Add(Create計算実行表("rg桝_" + number, 100));
                    // Appending keeps each page index equal to number, because page 0 is the
                    // overall page. SettingEvent, BindToViewModel and the bind methods rely on
                    // TabPages[number] holding grid "rg桝_" + number.
                    tb桝.TabPages.Add(tab);
                }
            }

            // 取付管断面
            if (_data.公ます_詳細.取付管断面List.Any())
            {
                foreach (var (values, index) in _data.公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
                {
                    var s = values;
                    var number = index + 1;
                    var tabPageNumber = number + ")";
                    var tab = new TabPage();

                    // Unlike the 公ます switch there is no default case here, so an unlisted code
                    // leaves the tab title empty.
                    switch (s.路面状況CODE)
                    {
                        case (int)Const.公ます属性.取付管_路面状況.L形側溝:
                            tab.Text = tabPageNumber + "L形側溝";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.境界ブロック:
                            tab.Text = tabPageNumber + "境界ブロック";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.土砂堀:
                            tab.Text = tabPageNumber + "土砂堀";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.特殊堀:
                            tab.Text = tabPageNumber + "特殊堀";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.U字溝:
                            tab.Text = tabPageNumber + "U字溝";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.植栽ブロック:
                            tab.Text = tabPageNumber + "植栽ブロック";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.植樹帯:
                            tab.Text = tabPageNumber + "植樹帯";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.歩道止石:
                            tab.Text = tabPageNumber + "歩道止石";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.舗装_歩:
                            tab.Text = tabPageNumber + "舗装(歩)";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.舗装_車:
                            tab.Text = tabPageNumber + "舗装(車)";
                            break;
                        case (int)Const.公ます属性.取付管_路面状況.街渠:
                            tab.Text = tabPageNumber + "街渠";
                            break;
                    }
                    // Same naming rule as for 公ます: section n sits on page n and holds grid
                    // "rg取付管_n".
                    tab.Controls.Add(Create計算実行表("rg取付管_" + number, 100));
                    tb取付管.TabPages.Add(tab);
                }
            }
        }


        /// <summary>
        /// Builds one calculation sheet with a fixed A–J layout. Column indices match 計算表列 (0
        /// heading column, 1 タイプ through 9 単価名称), and every other method addresses cells by those
        /// indices.
        /// </summary>
        private ReoGridControl Create計算実行表(string name, int rowCount = 100, bool isContextMenu = false)
        {
            var reoGrid = new ReoGridControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(7, 4),
                Name = name,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(2097, 834),
                TabIndex = 0,
                Text = "reoGridControl1",
                ContextMenuStrip = isContextMenu ? contextMenuStrip1 : null
            };

            var sheet = reoGrid.CurrentWorksheet;
            // Receives rowCount and a column count of 10, the same as the ten headings A–J written
            // below.
            ReoGridUtil.DefaultSettings(reoGrid, rowCount, 10);
            ReoGridUtil.計算実行表DefaultSettings(reoGrid);

            // 初期見出しのセット
            sheet["A1"] = string.Empty;
            // Row 0 is the heading row and data rows start at 1, which is why every bind method
            // starts at targetRow 1.
            sheet["B1"] = "タイプ";
            sheet["C1"] = "式";
            sheet["D1"] = "計算値";
            sheet["E1"] = "清算値";
            sheet["F1"] = "単位";
            sheet["G1"] = "単価区分";
            sheet["H1"] = "施工区分";
            sheet["I1"] = "単価";
            sheet["J1"] = "単価名称";

            // 色
            sheet.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;
            // The range (row 0, column 0, rowCount rows, 1 column) is the whole of column A,
            // shaded like the heading row.
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            // 配置
            sheet.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // Overrides the centered alignment just set on A1:C1 and J1, so these lines must stay
            // after the Center line.
            sheet.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;


            // Centers the row numbers that the loop below writes into column A.
            sheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // セルのサイズ
            sheet.SetRowsHeight(0, 1, 40);
            // Writes 1 to rowCount-1 into column A of the data rows, so with the default of 100
            // the last numbered row is 99. Row tags are later stored on these same column A cells.
            for (int i = 1; i < rowCount; i++)
            {
                sheet[i, 0] = i;
            }
            sheet.SetColumnsWidth(0, 1, 80);
            sheet.SetColumnsWidth(1, 1, 200);
            sheet.SetColumnsWidth(2, 1, 500);
            sheet.SetColumnsWidth(8, 1, 100);
            sheet.SetColumnsWidth(9, 1, 800);

            // 編集不可
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // いくつかの列の固定
            sheet.FreezeToCell("B2");

            // イベントの追加
            sheet.CellMouseDown += new EventHandler<CellMouseEventArgs>(計算実行Gridイベント);

            // The whole sheet was made read-only above. Cells become editable only where later
            // code clears IsReadonly, as TagToRow_単価変更 and TagToRow_材料追加 do. CellMouseDown is
            // attached to every grid here, while CellDataChanged is attached only by SettingEvent.
            return reoGrid;
        }

        /// <summary>
        /// Attaches 計算実行Grid変更イベント to each grid the constructor created, looking each one up by the
        /// name it was given at creation.
        /// </summary>
        private void SettingEvent()
        {
            // Without a view model nothing was bound, so no change handling is attached.
            if (_計算実行ViewModel == null)
            {
                return;
            }

            if (_data.公ます_詳細.公ます断面List.Any())
            {
                var grid = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                grid.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(計算実行Grid変更イベント);
            }

            // 取付管全体表
            if (_data.公ます_詳細.取付管断面List.Any())
            {
                var grid = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                grid.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(計算実行Grid変更イベント);
            }

            // 公ます断面
            foreach (var (values, index) in _計算実行ViewModel.公ます断面計算vmList.Select((value, index) => (value, index)))
            {
                var number = index + 1;
                // Sections are walked from the view model's list, not from _data. That list must
                // not be longer than the pages CreateTabPages built from _data.
                var grid = (ReoGridControl)tb桝.TabPages[number].Controls["rg桝_" + number];
                grid.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(計算実行Grid変更イベント);
            }

            // 取付管断面
            foreach (var (values, index) in _計算実行ViewModel.取付管断面計算vmList.Select((value, index) => (value, index)))
            {
                var number = index + 1;
                var grid = (ReoGridControl)tb取付管.TabPages[number].Controls["rg取付管_" + number];
                grid.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(計算実行Grid変更イベント);
            }

            // 復旧
            var gridFukkyu = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
            // The 復旧 grid always exists, so it is subscribed without a condition.
            gridFukkyu.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(計算実行Grid変更イベント);
        }

        /// <summary>
        /// グリッドにバインド
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView(計算実行ViewModel vm)
        {
            // vm is null when no saved 工事情報 exists or the stored view model is null. The grids
            // then keep only their headings.
            if (vm == null)
            {
                return;
            }
            // 公ます・取付管全体表
            if (_data.公ます_詳細.公ます断面List.Any())
            {
                // Overall and section sheets are filled only when the constructor kept their tabs
                // and created their grids; otherwise the lookups by name would find nothing.
                BindTo公ます全体GridView(vm.ます全体計算vm);
                BindTo公ます断面GridView(vm.公ます断面計算vmList);
            }

            // 取付管全体表
            if (_data.公ます_詳細.取付管断面List.Any())
            {
                BindTo取付管全体GridView(vm.取付管全体計算vm);
                BindTo取付管断面GridView(vm.取付管断面計算vmList);
            }

            // 復旧
            BindTo復旧GridView(vm.復旧計算vm);
        }

        /// <summary>
        /// Reverse of BindToView. Each grid is flattened by ReoGridConvertToArray into SheetData,
        /// and the service parses that array back into the view model's lists. This is how edits
        /// made in the sheets reach the returned view model.
        /// </summary>
        private 計算実行ViewModel BindToViewModel()
        {
            // Returns null when no view model was ever built, instead of reading grids that hold
            // only headings.
            if (_計算実行ViewModel is null)
            {
                return null;
            }

            if (_data.公ます_詳細.公ます断面List.Any())
            {
                // 全体表
                var grid1 = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                // SheetData must be assigned before the conversion call, because that call reads
                // it from the same view model.
                _計算実行ViewModel.ます全体計算vm.SheetData = ReoGridConvertToArray(grid1.CurrentWorksheet);
                _計算実行Service.ます全体SheetDataConvertToList(_計算実行ViewModel.ます全体計算vm); // VMに取込
            }

            if (_data.公ます_詳細.取付管断面List.Any())
            {
                var grid2 = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                _計算実行ViewModel.取付管全体計算vm.SheetData = ReoGridConvertToArray(grid2.CurrentWorksheet);
                _計算実行Service.取付管全体SheetDataConvertToList(_計算実行ViewModel.取付管全体計算vm); // VMに取込
            }

            // 公ます断面
            foreach (var (values, index) in _計算実行ViewModel.公ます断面計算vmList.Select((value, index) => (value, index)))
            {
                var number = index + 1;
                // Section n is read from page n of tb桝 under the name given in CreateTabPages.
                var grid = (ReoGridControl)tb桝.TabPages[number].Controls["rg桝_" + number];
                _計算実行ViewModel.公ます断面計算vmList[index].SheetData = ReoGridConvertToArray(grid.CurrentWorksheet);
                _計算実行Service.公ます断面SheetDataConvertToList(_計算実行ViewModel.公ます断面計算vmList[index]); // VMに取込
            }

            // 取付管断面
            foreach (var (values, index) in _計算実行ViewModel.取付管断面計算vmList.Select((value, index) => (value, index)))
            {
                var number = index + 1;
                var grid = (ReoGridControl)tb取付管.TabPages[number].Controls["rg取付管_" + number];
                _計算実行ViewModel.取付管断面計算vmList[index].SheetData = ReoGridConvertToArray(grid.CurrentWorksheet);
                _計算実行Service.取付管断面SheetDataConvertToList(_計算実行ViewModel.取付管断面計算vmList[index]); // VMに取込
            }

            // 復旧
            var gridFukkyu = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
            _計算実行ViewModel.復旧計算vm.SheetData = ReoGridConvertToArray(gridFukkyu.CurrentWorksheet);
            _計算実行Service.復旧SheetDataConvertToList(_計算実行ViewModel.復旧計算vm); // VMに取込

            // Returns the same instance held in _計算実行ViewModel, which has been updated in place.
            return _計算実行ViewModel;
        }


        /// <summary>
        /// 公ます全体表グリッドにバインド
        /// </summary>
        /// <param name="vm"></param>
        public void BindTo公ます全体GridView(公ます全体計算ViewModel vm)
        {
            // The overall grid sits on page 0 of tb桝. BindToView calls this only when that grid
            // was created.
            var currentWorksheet = ((ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"]).CurrentWorksheet;


            // 桝設置工書き込み
            var targetRow = 1;
            // Each block call returns the next free row, which feeds the next call, so the blocks
            // stack without gaps in the order 桝設置工, 山留工, 材料. Only the 材料 call passes the extra
            // true argument. 材料開始行番号取得 looks for a タイプ cell reading 材料 and treats every row after
            // it as a material row.
            targetRow = _公ます断面ReoGridHelper.BindToGridView共通(vm.桝設置工List, currentWorksheet, "桝設置工", targetRow);

            // 山留工書き込み
            targetRow = _公ます断面ReoGridHelper.BindToGridView共通(vm.山留工List, currentWorksheet, "山留工", targetRow);

            // 材料書き込み
            targetRow = _公ます断面ReoGridHelper.BindToGridView共通(vm.材料List, currentWorksheet, "材料", targetRow, true);
        }

        /// <summary>
        /// 公ます断面グリッドにバインド
        /// </summary>
        /// <param name="公ます断面計算VmList"></param>
        private void BindTo公ます断面GridView(List<公ます断面計算ViewModel> 公ます断面計算VmList)
        {
            // Writes each section's sheet onto tb桝 page index + 1.
            foreach (var (values, index) in 公ます断面計算VmList.Select((value, index) => (value, index)))
            {
                var 公ます断面計算vm = values;
                var number = index + 1;
                var currentWorksheet = ((ReoGridControl)tb桝.TabPages[number].Controls["rg桝_" + number]).CurrentWorksheet;
                // Row 0 holds the headings, so each section's blocks start at row 1.
                var targetRow = 1;

                // The 計算諸元 block is written first, and only when it has rows; otherwise the work
                // blocks start at row 1.
                if (公ます断面計算vm.計算諸元List != null && 公ます断面計算vm.計算諸元List.Count != 0)
                {
                    targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.計算諸元List, currentWorksheet, "計算諸元", targetRow);
                }

                // 路面状況 decides which work blocks appear and in what order. Values not listed write
                // nothing beyond 計算諸元.
                switch (公ます断面計算vm.路面状況)
                {
                    // 桝 has the fullest set. Only 桝 adds 斜め切断, 路盤(遮断砂)掘削, 管布設 and 桝接続工 to the
                    // cutting, breaking, excavation, backfill and 復旧 blocks.
                    case Const.公ます属性.公ます_路面状況.桝:
                        // 舗装版切断工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.舗装版切断工_斜め切断工List, currentWorksheet, "斜め切断", targetRow);
                        // 舗装版破砕工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路盤(遮断砂))
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路盤_遮断砂_掘削List, currentWorksheet, "路盤(遮断砂)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 管布設工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.管布設工List, currentWorksheet, "管布設", targetRow);
                        // 桝接続工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.桝接続工List, currentWorksheet, "桝接続工", targetRow);
                        // 復旧工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    // 境界ブロック uses the 桝 set without 斜め切断, 遮断砂 excavation, 管布設 and 桝接続工.
                    case Const.公ます属性.公ます_路面状況.境界ブロック:
                        // 舗装版切断工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    // 土砂堀, 特殊堀 and セットバック舗装 each write only 路床掘削 and 埋戻.
                    case Const.公ます属性.公ます_路面状況.土砂堀:
                        // 掘削工(路床)
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        break;
                    case Const.公ます属性.公ます_路面状況.特殊堀:
                        // 掘削工(路床)
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        break;
                    case Const.公ます属性.公ます_路面状況.セットバック舗装:
                        // 掘削工(路床)
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _公ます断面ReoGridHelper.BindToGridView共通(公ます断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        break;
                    // 舗装(歩) sections show only the 計算諸元 block, if there is one.
                    case Const.公ます属性.公ます_路面状況.舗装_歩:
                        break;
                }
            }
        }

        /// <summary>
        /// 取付管全体表グリッドにバインド
        /// </summary>
        /// <param name="vm"></param>
        private void BindTo取付管全体GridView(取付管全体計算ViewModel vm)
        {
            // Same stacking as on the 公ます overall sheet, with the blocks 取付管占有延長, 取付管布設工, 桝接続工,
            // 山留工 and 材料. The 材料 block again comes last and again takes the extra true argument.
            var currentWorksheet = ((ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"]).CurrentWorksheet;

            // 取付管占有延長
            var targetRow = 1;
            LogService.PrintDebugLog("取付管全体");
            targetRow = _取付管全体ReoGridHelper.BindToGridView共通(vm.取付管占有延長List, currentWorksheet, "取付管占有延長", targetRow);

            // 取付管布設工
            targetRow = _取付管全体ReoGridHelper.BindToGridView共通(vm.取付管布設工List, currentWorksheet, "取付管布設工", targetRow);

            // 桝接続工
            targetRow = _取付管全体ReoGridHelper.BindToGridView共通(vm.桝接続工List, currentWorksheet, "桝接続工", targetRow);

            // 山留工
            targetRow = _取付管全体ReoGridHelper.BindToGridView共通(vm.山留工List, currentWorksheet, "山留工", targetRow);

            // 材料
            targetRow = _取付管全体ReoGridHelper.BindToGridView共通(vm.材料List, currentWorksheet, "材料", targetRow, true);
        }
        /// <summary>
        /// 取付管断面グリッドにバインド
        /// </summary>
        /// <param name="取付管断面計算VmList"></param>
        private void BindTo取付管断面GridView(List<取付管断面計算ViewModel> 取付管断面計算VmList)
        {
            // Same pattern as the 公ます sections, writing onto tb取付管 page index + 1.
            foreach (var (values, index) in 取付管断面計算VmList.Select((value, index) => (value, index)))
            {
                var 取付管断面計算vm = values;
                var number = index + 1;
                var currentWorksheet = ((ReoGridControl)tb取付管.TabPages[number].Controls["rg取付管_" + number]).CurrentWorksheet;
                var targetRow = 1;

                // The 計算諸元 block goes first, and only when it is non-empty.
                if (取付管断面計算vm.計算諸元List != null && 取付管断面計算vm.計算諸元List.Count != 0)
                {
                    targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.計算諸元List, currentWorksheet, "計算諸元", targetRow);
                }

                // Unlisted 路面状況 values write nothing after 計算諸元.
                switch (取付管断面計算vm.路面状況)
                {
                    // Pavement on the sidewalk and on the roadway share one branch. They are the
                    // only 取付管 cases that add 斜め切断 and 路盤(遮断砂)掘削.
                    case Const.公ます属性.取付管_路面状況.舗装_歩:
                    case Const.公ます属性.取付管_路面状況.舗装_車:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工_斜め切断工List, currentWorksheet, "斜め切断", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路盤(遮断砂))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_遮断砂_掘削List, currentWorksheet, "路盤(遮断砂)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    // 街渠, L形側溝, 境界ブロック, 歩道止石, 植栽ブロック and U字溝 all write the same six blocks:
                    // cutting, breaking, 路盤(砕石) excavation, 路床 excavation, backfill and 復旧.
                    case Const.公ます属性.取付管_路面状況.街渠:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    case Const.公ます属性.取付管_路面状況.L形側溝:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    case Const.公ます属性.取付管_路面状況.境界ブロック:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    case Const.公ます属性.取付管_路面状況.歩道止石:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    case Const.公ます属性.取付管_路面状況.植栽ブロック:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    case Const.公ます属性.取付管_路面状況.U字溝:
                        // 舗装版切断工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版切断工List, currentWorksheet, "舗装版切断工", targetRow);
                        // 舗装版破砕工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.舗装版破砕工List, currentWorksheet, "舗装版破砕工", targetRow);
                        // 掘削工(路盤(砕石))
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路盤_砕石_掘削List, currentWorksheet, "路盤(砕石)掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 復旧工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.復旧List, currentWorksheet, "復旧", targetRow);
                        break;
                    // 植樹帯 writes no pavement work. Instead it places 客土 excavation before, and 客土
                    // backfill after, the 路床掘削 and 埋戻 blocks.
                    case Const.公ます属性.取付管_路面状況.植樹帯:
                        // 客土掘削工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.客土掘削工List, currentWorksheet, "客土掘削", targetRow);
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        // 客土埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.客土埋戻工List, currentWorksheet, "客土埋戻", targetRow);
                        break;
                    // 土砂堀 and 特殊堀 write only 路床掘削 and 埋戻.
                    case Const.公ます属性.取付管_路面状況.土砂堀:
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        break;
                    case Const.公ます属性.取付管_路面状況.特殊堀:
                        // 掘削工(路床)
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.掘削工_路床掘削List, currentWorksheet, "路床掘削", targetRow);
                        // 埋戻工
                        targetRow = _取付管断面ReoGridHelper.BindToGridView共通(取付管断面計算vm.埋戻工List, currentWorksheet, "埋戻", targetRow);
                        break;
                }
            }
        }

        /// <summary>
        /// 復旧グリッドにバインド
        /// </summary>
        /// <param name="vm"></param>
        private void BindTo復旧GridView(復旧計算ViewModel vm)
        {
            // The 復旧 grid always exists, so no presence check is made.
            var currentWorksheet = ((ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"]).CurrentWorksheet;

            // Blocks stack from row 1 in the order 仮復旧, 即日復旧, 材料, each call returning the next
            // free row.
            var targetRow = 1;
            // 復旧

            LogService.PrintDebugLog("復旧");
            // シート上のタイプ欄に"仮復旧"と記載されているもの
            targetRow = _復旧ReoGridHelper.BindTo仮復旧(vm.仮復旧List, currentWorksheet, targetRow);

            // シート上のタイプ欄に"即日復旧"と記載されているもの
            targetRow = _復旧ReoGridHelper.BindTo即日復旧(vm.即日復旧List, currentWorksheet, targetRow);

            // シート上のタイプ欄に"材料"と記載されているもの
            targetRow = _復旧ReoGridHelper.BindTo材料(vm.材料List, currentWorksheet, targetRow);

            // 区分チェック
            for (var i = 1; i < currentWorksheet.RowCount; i++)
            {
                // The cast assumes any tag in column A is a 計算実行GridRowTag. Rows without a tag are
                // skipped.
                var dummyTag = (計算実行GridRowTag)currentWorksheet.Cells[i, 0].Tag;
                // Data rows, not block heading rows, get their タイプ text right-aligned, which sets
                // them apart from the headings.
                if ((dummyTag is null != true) && !dummyTag.IsHeader)
                {
                    currentWorksheet.Ranges[i, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;
                }
            }

            // Centers columns 3 to 8 (計算値 through 単価) from row 1 down. The heading row keeps the
            // alignment set in Create計算実行表.
            currentWorksheet.Ranges[1, 3, currentWorksheet.RowCount, 6].Style.HorizontalAlign = ReoGridHorAlign.Center;
            currentWorksheet.Ranges[1, 3, currentWorksheet.RowCount, 6].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 計算値セル小数点フォーマット設定 
            currentWorksheet.SetRangeDataFormat(1, 3, currentWorksheet.RowCount, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            // 清算値セル小数点フォーマット設定 
            currentWorksheet.SetRangeDataFormat(1, 4, currentWorksheet.RowCount, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
        }

        //---------------------------------------------
        // form action
        //---------------------------------------------

        /// <summary>
        /// 本復旧計算ボタン
        /// </summary>
        private void bt本復旧計算_Click(object sender, EventArgs e)
        {
            // Saves before the dialog opens, so the stored data matches the current sheets while
            // Form17 is shown.
            データ保存();
            var form = new Form17舗装集計先の選択(_tag);
            form.ShowDialog();

            // When Form17 sets its closeFlag, this form sets its own and closes. Closing raises
            // FormClosed, which saves once more.
            if (form.closeFlag)
            {
                closeFlag = true;
                Close();
            }
        }

        /// <summary>
        /// Saves, then shows the 集計 dialog modally for the same tag. This form stays open
        /// afterwards.
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            データ保存();
            var form = new Form19公ます入力集計(_tag);
            form.ShowDialog();
        }

        /// <summary>
        ///編集終了時のデータ保存と画面切替処理
        /// </summary>
        private void bt編集終了_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, whose handler runs データ保存 again, so this path saves twice.
            データ保存();
            Close();
        }

        //---------------------------------------------
        // private func
        //---------------------------------------------

        /// <summary>
        /// REOGridを配列に変換
        /// </summary>
        /// <returns></returns>
        private object[,] ReoGridConvertToArray(Worksheet sheet)
        {
            // Reads from sheet row 1 and column 1 (タイプ), 10 columns wide. Array column 0 therefore
            // starts out holding the タイプ value.
            var range = new RangePosition(1, 1, sheet.Rows, 10);
            var objects = sheet.GetRangeData(range);

            // Array column 0 is then overwritten row by row with the tag from column A of sheet
            // row i. The service receives each row's tag next to its cell values.
            for (var i = 0; i < objects.GetLength(0); i++)
            {
                var tag = sheet.Cells[i, 0].Tag;
                if (tag != null)
                {
                    // The visible 清算値 in column E is copied into the tag before the tag is stored.
                    // Edits that 計算実行Grid変更イベント did not take, such as text that is not a number,
                    // still reach the tag this way.
                    var tempTag = (計算実行GridRowTag)tag;
                    if (tempTag.Data != null)
                    {
                        tempTag.Data.清算値 = sheet.Cells[i, 4].Data.ConvertToString();
                        objects[i, 0] = tempTag;
                    }
                    else
                    {
                        // Tags without Data are passed through unchanged, and rows with no tag
                        // leave null in column 0.
                        objects[i, 0] = sheet.Cells[i, 0].Tag;
                    }
                }
                else
                {
                    objects[i, 0] = sheet.Cells[i, 0].Tag;
                }
            }
            return objects;
        }

        /// <summary>
        /// フォームClosedイベント
        /// </summary>
        private void Form14計算実行_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including the buttons and menu items that already saved
            // before calling Close.
            データ保存();
            Close();
        }

        /// <summary>
        /// データを保存する
        /// </summary>
        private void データ保存()
        {
            // Called first, so any cell still being edited is finished before BindToViewModel
            // reads the sheets.
            ReoGridUtil.ForceEditEnd(this);
            // May be null when no view model was built; that null is what gets stored and passed
            // to the service.
            計算実行ViewModel 計算実行VM = BindToViewModel();
            // Stored under the tag's key before the 清算値 and 復旧清算値 save data are built from the
            // same view model.
            DataStore.計算実行_保存(_tag.Key, 計算実行VM);

            // 清算値保存データを作る
            _計算実行Service.清算値保存データ作成(_tag, 計算実行VM);
            // 復旧清算値保存データを作る
            _計算実行Service.復旧清算値保存データ作成(_tag, 計算実行VM);
        }

        //---------------------------------------------
        // right click menu
        //---------------------------------------------
        /// <summary>
        /// 材料削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 材料削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 選択中のシート、セルを取得
            ReoGridControl sheet;
            CellPosition pos;
            // Acts on whichever overall grid has focus, not on the cell that was right-clicked.
            // The ?. guards cover the 桝 and 取付管 overall grids, which exist only when their lists
            // are non-empty; the 復旧 grid always exists.
            if (tb桝.TabPages[0].Controls["rg桝全体"]?.Focused == true)
            {
                sheet = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                pos = sheet.CurrentWorksheet.FocusPos;
            }
            else if (tb取付管.TabPages[0].Controls["rg取付管全体"]?.Focused == true)
            {
                sheet = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                pos = sheet.CurrentWorksheet.FocusPos;
            }
            else if (tb復旧.TabPages[0].Controls["rg復旧"].Focused)
            {
                sheet = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
                pos = sheet.CurrentWorksheet.FocusPos;
            }
            else { return; }
            // Material rows start just below the タイプ cell that reads 材料. With no such cell this
            // returns 999.
            var materialsStartRow = 材料開始行番号取得(sheet.CurrentWorksheet);
            var materialsEndRow = 材料終了行番号取得(sheet.CurrentWorksheet, materialsStartRow);

            // With no 材料 row the start is 999, and every row of a 100-row grid lies above it, so
            // nothing is deleted. Otherwise the focused row must be at or below the first material
            // row.
            if (materialsStartRow.Equals(0) || pos.Row < materialsStartRow)
            {
                return;
            }
            // An empty row has no tag, so there is nothing to delete.
            if (sheet.CurrentWorksheet.Cells[pos.Row, 0].Tag is null)
            {
                return;
            }
            // Rows flagged as default material prices are kept; only rows without that flag can be
            // removed.
            if (((計算実行GridRowTag)sheet.CurrentWorksheet.Cells[pos.Row, 0].Tag).Data.デフォルト材料単価フラグ)
            {
                return;// チェック
            }

            // 削除処理
            sheet.CurrentWorksheet.Cells[pos.Row, 0].Tag = null;
            // With the tag cleared just above, this clears 式, 施工区分, 単価区分, 単価, 単位 and 清算値 (columns
            // 2, 7, 6, 8, 5, 4). 計算値 and 単価名称 are left as they are. The row is now tagless, so
            // 材料終了行番号取得 stops there. After deleting row 14 of materials on 13–15, the next added
            // material goes to row 14.
            sheet.CurrentWorksheet.Cells[pos.Row, 2].Data = string.Empty;
            sheet.CurrentWorksheet.Cells[pos.Row, 7].Data = string.Empty;
            sheet.CurrentWorksheet.Cells[pos.Row, 6].Data = string.Empty;
            sheet.CurrentWorksheet.Cells[pos.Row, 8].Data = string.Empty;
            sheet.CurrentWorksheet.Cells[pos.Row, 5].Data = string.Empty;
            sheet.CurrentWorksheet.Cells[pos.Row, 4].Data = string.Empty;

            // 施工区分のプルダウン削除
            sheet.CurrentWorksheet[pos.Row, 7] = null;

            // 色削除
            sheet.CurrentWorksheet.Ranges[pos.Row, 4, 1, 1].Style.BackColor = ReoGridSttings.白;
            // Resets the colours that TagToRow_材料追加 gave to 清算値, 施工区分 and 単価 (columns 4, 7, 8).
            sheet.CurrentWorksheet.Ranges[pos.Row, 7, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.CurrentWorksheet.Ranges[pos.Row, 8, 1, 1].Style.BackColor = ReoGridSttings.白;
        }

        /// <summary>
        /// 材料開始行を返す
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            // Scans column B (タイプ) from the top for the exact text 材料 and returns the row below
            // it. A 材料 heading at row 12 gives 13.
            int startRow = 0;
            for (var i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, 1].Data.ConvertToString() == "材料")
                {
                    startRow = i + 1;
                    return startRow;
                }
            }
            // 999 means no 材料 heading. Callers compare row numbers against it, so on a 100-row
            // sheet every row counts as lying before the materials.
            return 999;
        }

        /// <summary>
        /// 材料終了行を返す
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <param name="開始行数"></param>
        /// <returns>tagのない行がない場合は0を返す</returns>
        private int 材料終了行番号取得(Worksheet currentWorksheet, int 開始行数)
        {
            // Returns the first row from 開始行数 onward whose column A has no tag; that is where a
            // new material is written. Start 13 with tags on rows 13–15 returns 16.
            for (var i = 開始行数; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, 0].Tag is null)
                {
                    return i;
                }
            }
            // 0 when every row from 開始行数 to the end has a tag, or when 開始行数 is 999 and the loop
            // never runs.
            return 0;
        }

        /// <summary>
        /// 材料追加
        /// </summary>
        private void 材料追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 選択セルを求める（単価の選択を閉じた後はフォーカスが戻らないことがあるので先に求める）
            ReoGridControl sheet;
            // Same focus rule as in 材料削除: only the three overall grids qualify, and anything else
            // ends the handler.
            if (tb桝.TabPages[0].Controls["rg桝全体"]?.Focused == true)
            {
                sheet = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                var pos = sheet.CurrentWorksheet.FocusPos;
            }
            else if (tb取付管.TabPages[0].Controls["rg取付管全体"]?.Focused == true)
            {
                sheet = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                var pos = sheet.CurrentWorksheet.FocusPos;
            }
            else if (tb復旧.TabPages[0].Controls["rg復旧"].Focused)
            {
                sheet = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
                var pos = sheet.CurrentWorksheet.FocusPos;
            }
            else { return; }

            // Opens the price picker limited to materials, passing three empty strings for the
            // remaining arguments.
            var form = new Form16単価の選択(Form16単価の選択.表示タイプ.材料のみ, "", "", "");
            form.ShowDialog();


            // A null selection means the picker closed without a choice, and nothing changes.
            if (form._選択単価dto == null)
            {
                return;
            }

            // 材料の行を求める
            var materialsStartRow = 材料開始行番号取得(sheet.CurrentWorksheet);
            // The search span [start, end) covers the existing material rows. When end is 0 the
            // duplicate loop does not run.
            var materialsEndRow = 材料終了行番号取得(sheet.CurrentWorksheet, materialsStartRow);

            // 同じコードがあったらそこまでスクロールして終了
            for (var i = materialsStartRow; i < materialsEndRow; i++)
            {
                if (sheet.CurrentWorksheet.Cells[i, 8].Data.ToString() == form._選択単価dto.単価edm.単価コード)
                {
                    sheet.CurrentWorksheet.SelectRows(i, 1);
                    return;
                }
            }


            // 追加データ作成
            var newRow = new 計算実行GridRowTag();
            // 計算値 stays null for an added material. 清算値 starts at the quantity chosen in the
            // picker, and 式 shows the price name looked up from the CIVIL code.
            newRow.Data = new 材料
            {
                CIVILコード = form._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(form._選択単価dto.単価edm.CIVILコード),
                計算値 = null,
                清算値 = form._選択単価dto.数量,
                単価 = form._選択単価dto.単価edm.単価コード,
                単位 = form._選択単価dto.単価edm.単位,
                単価区分 = form._選択単価dto.単価区分,
                施工区分 = form._選択単価dto.施工区分
            };

            // 書き込み
            sheet.CurrentWorksheet.SuspendDataChangedEvents(); // 念のためsuspend
            // Writes after the last tagged material row, or at the start row when end is 0. With a
            // heading at row 12 and tags on 13–15 the new row is 16. Suspending keeps these writes
            // from running 計算実行Grid変更イベント.
            TagToRow_材料追加(newRow, sheet.CurrentWorksheet, materialsEndRow.Equals(0)
                ? materialsStartRow // なかったら一行目
                : materialsEndRow);// あったらそのおしり
            sheet.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// 全単価から材料追加
        /// </summary>
        private void 全単価から追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 選択セルを求める（単価の選択を閉じた後はフォーカスが戻らないことがあるので先に求める）
            ReoGridControl sheet;
            if (tb桝.TabPages[0].Controls["rg桝全体"]?.Focused == true)
            {
                sheet = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                var pos = sheet.CurrentWorksheet.FocusPos;
            }
            else if (tb取付管.TabPages[0].Controls["rg取付管全体"]?.Focused == true)
            {
                sheet = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                var pos = sheet.CurrentWorksheet.FocusPos;
            }
            else if (tb復旧.TabPages[0].Controls["rg復旧"].Focused)
            {
                sheet = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
                var pos = sheet.CurrentWorksheet.FocusPos;
            }
            else { return; }

            // Same flow as 材料追加, except that the picker shows every price type.
            var form = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, "", "", "");
            form.ShowDialog();

            if (form._選択単価dto == null)
            {
                return;
            }

            // 材料の行を求める
            var materialsStartRow = 材料開始行番号取得(sheet.CurrentWorksheet);
            var materialsEndRow = 材料終了行番号取得(sheet.CurrentWorksheet, materialsStartRow);

            // 同じコードがあったらそこまでスクロールして終了
            for (var i = materialsStartRow; i < materialsEndRow; i++)
            {
                if (sheet.CurrentWorksheet.Cells[i, 8].Data.ToString() == form._選択単価dto.単価edm.単価コード)
                {
                    sheet.CurrentWorksheet.SelectRows(i, 1);
                    return;
                }
            }

            // 追加データ作成
            var newRow = new 計算実行GridRowTag();
            // The formula fields are set to empty strings here. The write below is not wrapped in
            // SuspendDataChangedEvents, so when handlers are attached 計算実行Grid変更イベント sees the new
            // 清算値 and 区分 cells.
            newRow.Data = new 材料
            {
                計算式_文字 = "",
                計算式_数式 = "",
                CIVILコード = form._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(form._選択単価dto.単価edm.CIVILコード),
                計算値 = null,
                清算値 = form._選択単価dto.数量,
                単価 = form._選択単価dto.単価edm.単価コード,
                単位 = form._選択単価dto.単価edm.単位,
                単価区分 = form._選択単価dto.単価区分,
                施工区分 = form._選択単価dto.施工区分
            };

            // 書き込み
            TagToRow_材料追加(newRow, sheet.CurrentWorksheet, materialsEndRow.Equals(0)
                ? materialsStartRow // なかったら一行目
                : materialsEndRow);// あったらそのおしり
        }

        //---------------------------------------------
        // 右クリックの処理
        //---------------------------------------------
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 右クリックしたセルではなくフォーカスしている任意のセルに作業する
        }

        /// <summary>
        /// Runs after a cell value changes in any grid that SettingEvent subscribed. It normalizes
        /// a typed 清算値 and, when a 区分 changes, asks 単価Util for the matching price and rewrites the
        /// row.
        /// </summary>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {

            var cell = e.Cell;
            var ws = (Worksheet)sender;

            // Rows without a tag, tags without Data and rows flagged 変更不可行フラグ are ignored.
            if (ws.Cells[cell.Row, 0].Tag is null)
            {
                return;
            }
            var tag = (計算実行GridRowTag)ws.Cells[cell.Row, 0].Tag;

            if (tag.Data == null)
            {
                return;
            }

            if (tag.Data.変更不可行フラグ)
            {
                return;
            }


            //---------------------------------------
            // 清算値列が選択されていたら数値チェック
            //---------------------------------------
            if (cell.Column.Equals((int)計算表列.清算値))
            {
                // Column 4 is 計算表列.清算値. Text that does not parse as a decimal stays in the cell
                // unchanged and the tag is not touched here, although ReoGridConvertToArray still
                // copies it on save.
                var s = ws.Cells[cell.Row, 4].Data.ConvertToString();
                if (decimal.TryParse(s, out decimal result))
                {
                    // The tag and the cell both receive the converted string. Suspend and resume
                    // keep the write-back from firing this handler again.
                    tag.Data.清算値 = s.StrConvertTo3DP_Str_清算値();
                    ws.SuspendDataChangedEvents();
                    ws.Cells[cell.Row, 4].Data = s.StrConvertTo3DP_Str_清算値();
                    ws.ResumeDataChangedEvents();
                }
            }

            //---------------------------------------
            //単価区分と施工区分が操作されたとき
            //---------------------------------------
            if (cell.Column.Equals((int)計算表列.施工区分) || cell.Column.Equals((int)計算表列.単価区分))
            {
                //施工区分
                string tanka;

                //単価区分
                string syugou;

                tanka = ws.Cells[cell.Row, 7].Data.ConvertToString();

                syugou = ws.Cells[cell.Row, 6].Data.ConvertToString();
                // The row's current CIVIL code and the two 区分 values from columns 6 and 7 select a
                // replacement price. The result supplies the new CIVIL code, price code, price
                // name and 施工区分, and its 歩車道区分 becomes the tag's 単価区分.
                var aa = 単価Util.計算実行用_区分の変更(
                    CIVILコード: tag.Data.CIVILコード,
                    単価区分: syugou,
                    new施工区分: tanka);
                tag.Data.CIVILコード = aa.単価EDM.CIVILコード;
                tag.Data.単価 = aa.単価EDM.単価コード;
                tag.Data.単価名称 = 単価Util.単価名称の取得(aa.単価EDM.CIVILコード);
                tag.Data.単価区分 = aa.歩車道区分;
                tag.Data.施工区分 = aa.施工区分;

                // 書き込み
                ws.SuspendDataChangedEvents();
                // Suspended because TagToRow_単価変更 rewrites columns 6 and 7, which would otherwise
                // re-enter this same branch.
                TagToRow_単価変更(tag, ws, cell.Row);
                ws.ResumeDataChangedEvents();
            }
        }

        // タグを読み込んで、表示用のシートを更新
        private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
        {

            // A mouse-down opens an editor for the clicked row. The 式 column opens the formula
            // editor for rows above the materials, and the 単価 column opens the price picker.
            // Read-only cells still trigger this.
            var cell = e.Cell;
            var ws = (Worksheet)sender;

            // Rows without a tag, tags without Data and rows flagged 変更不可行フラグ are ignored.
            if (ws.Cells[cell.Row, 0].Tag is null)
            {
                return;
            }
            var tag = (計算実行GridRowTag)ws.Cells[cell.Row, 0].Tag;

            if (tag.Data == null)
            {
                return;
            }

            if (tag.Data.変更不可行フラグ)
            {
                return;
            }

            // 材料開始行数を取得
            int materialsStartRow = 材料開始行番号取得(ws);

            //---------------------------------------
            // 型式が
            // "2" 計算表列.式 で "材料が出てくる前"ならすべて、計算式編集へ向かう
            //---------------------------------------
            if (cell.Column.Equals((int)計算表列.式) && cell.Row < materialsStartRow)
            {
                // Only rows above the material heading reach here. With no heading the start is
                // 999, so every row of a section sheet qualifies.
                var form = new Form21計算式の編集(tag);
                form.ShowDialog();

                // タグ更新
                ws.Cells[cell.Row, 0].Tag = form.編集対象Tag;

                // 表示セルの更新
                if (string.IsNullOrWhiteSpace(tag.Data.計算式_数式))
                {
                    // Column C shows the formula text alone, or the text and the expression on two
                    // lines when an expression exists.
                    ws.Cells[cell.Row, 2].Data = string.Format("{0}", tag.Data.計算式_文字);
                }
                else
                {
                    ws.Cells[cell.Row, 2].Data = string.Format("{0}\r\n{1}", tag.Data.計算式_文字, tag.Data.計算式_数式);
                }

                // 警告表示
                if (tag.Data.計算式変更フラグ)
                {
                    // A changed formula is shown in red and the row height is refitted to the
                    // text. The black branch leaves the height as it is.
                    ws.Cells[cell.Row, 2].Style.TextColor = ReoGridSttings.赤;
                    ws.AutoFitRowHeight(cell.Row, true);
                }
                else
                {
                    ws.Cells[cell.Row, 2].Style.TextColor = ReoGridSttings.黒;
                }
            }

            //---------------------------------------
            // 型式が
            // "8" 計算表列.単価 で開いたら、単価選択ビューへ
            //---------------------------------------
            if (cell.Column.Equals((int)計算表列.単価))
            {
                string 施工;
                // Only 昼 or 夜 in column 7 is passed to the picker as 施工区分; anything else is sent
                // as empty.
                if (ws.Cells[cell.Row, 7].Data.ConvertToString().Equals("昼"))
                {
                    施工 = "昼";
                }
                else if (ws.Cells[cell.Row, 7].Data.ConvertToString().Equals("夜"))
                {
                    施工 = "夜";
                }
                else
                {
                    施工 = string.Empty;
                }

                string 単価区分;
                // 舗 in column 6 opens the picker on 本復旧 prices. Every other value, including
                // empty, uses 公ます.
                if (ws.Cells[cell.Row, 6].Data.ConvertToString().Equals("舗"))
                {
                    単価区分 = "本復旧";
                }
                else
                {
                    単価区分 = "公ます";
                }

                if (tag == null)
                {
                    return;
                }
                if (tag.Data == null)
                {
                    return;
                }

                // 山留工 rows open the picker only when 選択フラグ is set.
                if (tag.Data.TypeName.Equals("山留工") && !tag.Data.選択フラグ)
                {
                    return;
                }

                // ウィンドウの表示
                var form_単価選択 = new Form16単価の選択(type: Form16単価の選択.表示タイプ.ALL, civilコード: tag.Data.CIVILコード, 施工区分: 施工, 単価区分: 単価区分);
                // The picker opens on the row's current CIVIL code, with the 施工 and 単価区分 values
                // derived above.
                form_単価選択.ShowDialog();

                if (form_単価選択._選択単価dto == null)
                {
                    return;
                }
                // A chosen price replaces the tag's CIVIL code, price code, unit, both 区分 values
                // and price name.
                tag.Data.CIVILコード = form_単価選択._選択単価dto.単価edm.CIVILコード;
                tag.Data.単価 = form_単価選択._選択単価dto.単価edm.単価コード;
                tag.Data.単位 = form_単価選択._選択単価dto.単価edm.単位;
                tag.Data.単価区分 = form_単価選択._選択単価dto.単価区分;
                tag.Data.施工区分 = form_単価選択._選択単価dto.施工区分;
                tag.Data.単価名称 = 単価Util.単価名称の取得(form_単価選択._選択単価dto.単価edm.CIVILコード);

                // 書き込み
                ws.SuspendDataChangedEvents();
                // Suspended so that rewriting the 区分 cells does not run 計算実行Grid変更イベント, which
                // would look the price up again from the 区分 values.
                TagToRow_単価変更(tag, ws, cell.Row);
                ws.ResumeDataChangedEvents();
            }
        }

        // 単価変更
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Applies a tag's price to its row and marks the tag with 単価変更フラグ. The material start
            // row decides which column the price name goes into.
            int materialsStartRow = 材料開始行番号取得(ws);
            tag.Data.単価変更フラグ = true;
            ws.Cells[row, 0].Tag = tag;
            ws.Cells[row, 5].Data = tag.Data.単位;
            ws.Cells[row, 8].Data = tag.Data.単価;

            //---------------------------------------
            //区分の入力を抑制
            //---------------------------------------
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                // For CIVIL codes starting with CIVIL-03, the 区分 cells are replaced by plain
                // bodies, which drops any dropdown. They are then emptied, locked and painted
                // white.
                ws[row, 7] = new unvell.ReoGrid.CellTypes.CellBody();
                ws[row, 6] = new unvell.ReoGrid.CellTypes.CellBody();

                ws.Cells[row, 6].Data = string.Empty;
                ws.Cells[row, 7].Data = string.Empty;

                //施工区分が入力できなくなる
                ws.Ranges[row, 6, 1, 1].IsReadonly = true;
                ws.Ranges[row, 7, 1, 1].IsReadonly = true;
                //色
                ws.Ranges[row, 6, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, 7, 1, 1].Style.BackColor = ReoGridSttings.白;
            }
            else
            {
                // Other codes get editable 区分 cells, a fresh 施工区分 dropdown and light-green
                // shading. The dropdown is placed before the values are written.
                string 施区 = tag.Data.施工区分;
                string 単区 = tag.Data.単価区分;

                ws.Ranges[row, 6, 1, 1].IsReadonly = false;
                ws.Ranges[row, 7, 1, 1].IsReadonly = false;
                ws[row, 7] = _公ます断面ReoGridHelper.Create施工区分DropdownListCell();

                // 色
                ws.Cells[row, 6].Data = 単区;
                ws.Cells[row, 7].Data = 施区;
                ws.Ranges[row, 6, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                ws.Ranges[row, 7, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            }

            // On material rows the name goes into column C (式) and into tag.式, and 単価名称 is
            // cleared. Rows above the materials show it in column J. With materials from row 13,
            // row 14 gets the name in C and row 5 gets it in J.
            if (materialsStartRow <= row)
            {
                ws.Cells[row, 2].Data = tag.Data.単価名称;
                tag.Data.式 = tag.Data.単価名称;
                tag.Data.単価名称 = string.Empty;
            }
            else
            {
                ws.Cells[row, 9].Data = tag.Data.単価名称;
            }
        }

        // 材料追加
        private void TagToRow_材料追加(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Shades 清算値 pink, 施工区分 green and 単価 yellow. Only 清算値 and 施工区分 are then opened for
            // editing; 単価区分 stays read-only.
            ws.Ranges[row, 4, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;
            ws.Ranges[row, 7, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, 8, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

            // 個別にを入力状態にする
            ws.Ranges[row, 4, 1, 1].IsReadonly = false;
            ws.Ranges[row, 7, 1, 1].IsReadonly = false;
            // CIVIL-03 codes get no dropdown in the 施工区分 cell.
            if (!tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                ws[row, 7] = _公ます断面ReoGridHelper.Create施工区分DropdownListCell();
            }


            string 施区 = tag.Data.施工区分;
            string 単区 = tag.Data.単価区分;

            //excelcolに書き込み
            ws.Cells[row, 0].Tag = tag;
            // The tag is stored in column A before any data is written, so a change handler
            // running on these writes already finds it.
            ws.Cells[row, 3].Data = tag.Data.計算値;
            ws.Cells[row, 4].Data = tag.Data.清算値;
            ws.Cells[row, 5].Data = tag.Data.単位;
            ws.Cells[row, 6].Data = 単区;
            ws.Cells[row, 7].Data = 施区;
            ws.Cells[row, 8].Data = tag.Data.単価;
            ws.Cells[row, 2].Data = tag.Data.式;
        }

        /// <summary>
        /// 計算表Gridの列
        /// </summary>
        public enum 計算表列
        {
            /// <summary>
            /// ヘッダー列
            /// </summary>
            ヘッダー = 0,
            /// <summary>
            /// タイプ列
            /// </summary>
            タイプ = 1,
            /// <summary>
            /// 式列
            /// </summary>
            式 = 2,
            /// <summary>
            /// 計算値列
            /// </summary>
            計算値 = 3,
            /// <summary>
            /// 清算値列
            /// </summary>
            清算値 = 4,
            /// <summary>
            /// 単位列
            /// </summary>
            単位 = 5,
            /// <summary>
            /// 単価区分列
            /// </summary>
            単価区分 = 6,
            /// <summary>
            /// 施工区分列
            /// </summary>
            施工区分 = 7,
            /// <summary>
            /// 単価列
            /// </summary>
            単価 = 8,
            /// <summary>
            /// 単価名称列
            /// </summary>
            単価名称 = 9,
        }

        /// <summary>
        /// Saves and closes. FormClosed then saves once more.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            データ保存();
            this.Close();
        }

        private void ts保存_Click(object sender, EventArgs e)
        {
            データ保存();
            // Saves to DataStore first. Form25 receives IsNewData() and returns the chosen save
            // type.
            Form25保存確認 form = new Form25保存確認(_入力画面Service.IsNewData());
            form.ShowDialog();

            try
            {
                switch (form.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        // 新規保存 asks for a name in Form11. An empty name cancels; otherwise the
                        // data is saved under that name and the window title is rebuilt by the
                        // service.
                        Form11保存選択 test = new Form11保存選択();
                        test.ShowDialog();
                        if (string.IsNullOrEmpty(test.登録工事名))
                        {
                            break;//何もしない
                        }
                        _入力画面Service.新規保存(test.登録工事名);
                        this.Text = _入力画面Service.フォームタイトル生成();
                        break;
                    case Form25保存確認.保存.上書き保存:
                        // 上書き保存 updates the existing save. 保存せずに閉じる and any other value do
                        // nothing, and this form stays open in every case.
                        _入力画面Service.更新();
                        break;
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any failure while saving is rethrown with a fixed message, and the original
                // exception is kept as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }

            return;
        }
    }
}
