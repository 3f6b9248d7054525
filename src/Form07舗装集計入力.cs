/*
 * Edits the pavement aggregation data of one record, chosen by the tag's key, with one tab per
 * data model in the loaded view model. The constructor loads the saved model, builds each tab's
 * combo boxes and six ReoGrid worksheets in code, fills the combo lists and then copies the model
 * onto the controls. Every later lookup finds a control by its name plus the tab index, so tab i,
 * the controls named with _i and entry i of 舗装集計入力DataModelList must stay in step. While the user
 * edits, change handlers fill lookup-derived cells, and a self-pay rate computed from the 仮復旧面積
 * grid is kept per tab in _自己負担率 and read back through the CalcSelfPayRate formula function.
 * Saving reads every tab back into a freshly loaded model and stores it through DataStore, with
 * the mode choosing which pair of DataStore methods is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using unvell.ReoGrid.Events;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.単価の選択;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.舗装構成;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます
{
    public partial class Form07舗装集計入力 : Form
    {
        /// <summary>
        /// Supplies the combo box and dropdown lists, looks up 桝蓋 and 街きょ block rows, and turns raw
        /// grid ranges into the section data model lists.
        /// </summary>
        private readonly 舗装集計入力Service _舗装集計入力Service = new 舗装集計入力Service();
        /// <summary>
        /// Used only by the 保存 menu handler, for the new-or-overwrite choice, the actual store and
        /// the window title.
        /// </summary>
        private readonly 入力画面Service _入力画面Service = new 入力画面Service();
        /// <summary>
        /// The tag's Key selects the record in DataStore; the whole tag is also passed on to Form18
        /// and Form20.
        /// </summary>
        private 入力ListViewTag _tag;
        /// <summary>
        /// Set in the constructor and replaced only in Show舗装構成; BindToViewModel does not start
        /// from it but reloads from DataStore.
        /// </summary>
        private 舗装集計入力ViewModel _data;
        /// <summary>
        /// Chooses between the 舗装集計 and 本復旧単独 DataStore methods and sets the fixed 単価区分 selection
        /// in InitComboBox.
        /// </summary>
        private 舗装入力画面.Mode _mode;
        /// <summary>
        /// These five dictionaries map code to display text; InitComboBox fills them once, and each
        /// combo box gets its own list built from them.
        /// </summary>
        private Dictionary<int, string> _単価区分ComboBoxData;
        private Dictionary<int, string> _施工区分ComboBoxData;
        private Dictionary<int, string> _発生土処分方法ComboBoxData;
        private Dictionary<int, string> _改良土運搬方法ComboBoxData;
        private Dictionary<int, string> _復旧タイプComboBoxData;

        /// <summary>
        /// Rate per tab index, written only by 自己負担率の更新 and read by CalcSelfPayRate; a tab with no
        /// entry yet gets its amounts back unscaled.
        /// </summary>
        private Dictionary<int, decimal> _自己負担率 = new Dictionary<int, decimal>();

        /// <summary>
        /// The order below matters: data must be loaded before tabs are built from it, the controls
        /// must exist before their lists are filled, and the lists must be set before BindToView
        /// can select values by code.
        /// </summary>
        public Form07舗装集計入力(入力ListViewTag tag, 舗装入力画面.Mode mode = 舗装入力画面.Mode.舗装集計)
        {
            InitializeComponent();

            FormUtil.AdjustFormSize(this);

            // Replaces the caption set in the designer code.
            Text = "舗装集計";

            _tag = tag;
            _mode = mode;
            // The number of entries in this model decides how many tabs the next two calls create
            // and fill.
            _data = 保存データ呼出();

            CreateTabPages(_data);
            // The count passed here must equal the number of tabs just created, because
            // InitComboBox indexes TabPages by position.
            InitComboBox(_data.舗装集計入力DataModelList.Count);

            // Runs last so that SelectedValue assignments find their codes in the lists
            // InitComboBox has set.
            BindToView(_data);
        }

        /// <summary>
        /// Loads the stored view model for _tag.Key; 舗装集計 mode reads the aggregation store, and any
        /// other mode reads the stand-alone restoration store.
        /// </summary>
        private 舗装集計入力ViewModel 保存データ呼出()
        {
            if (_mode.Equals(舗装入力画面.Mode.舗装集計))
            {
                return DataStore.舗装集計入力_保存データ呼出(_tag.Key);
            }
            else
            {
                return DataStore.本復旧単独入力_保存データ呼出(_tag.Key);
            }
        }


        /// <summary>
        /// Commits any open cell edit, reads the screen into a model, reports tabs with no pavement
        /// chosen and stores the model in the store that matches the mode.
        /// </summary>
        private void データの保存()
        {
            // Without ending the edit first, text still being typed in a grid cell would not yet
            // be in the cell data that BindToViewModel reads.
            this.ForceEditEnd();

            舗装集計入力ViewModel vm = BindToViewModel();
            // Shows a message only; it returns nothing and throws nothing, so the store call below
            // runs whether or not a tab lacks a pavement.
            入力チェック(vm);

            if (_mode.Equals(舗装入力画面.Mode.舗装集計))
            {
                DataStore.舗装集計入力_保存(_tag.Key, vm);
            }
            else
            {
                DataStore.本復旧単独入力_保存(_tag.Key, vm);
            }
        }
        /// <summary>
        /// Gathers the title of every tab whose 舗装構成 is null, one per line, and shows them with a
        /// closing sentence in one message box; with tabs titled A and B both missing, the text is
        /// A, B and then 舗装が選択されていません。 on three lines.
        /// </summary>
        private void 入力チェック(舗装集計入力ViewModel vm)
        {
            StringBuilder sb = new StringBuilder();

            foreach (var dm in vm.舗装集計入力DataModelList)
            {
                if (dm.舗装構成 == null)
                {
                    sb.Append(dm.タイトル).Append(Environment.NewLine);
                }
            }

            // Nothing is shown when every tab has a pavement, or when the list is empty.
            if (sb.Length > 0)
            {
                sb.Append("舗装が選択されていません。");
                MessageBox.Show(sb.ToString(), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Fetches the five code lists and binds them to each tab's combo boxes, which
        /// CreateTabItems must already have created under the names with the _i suffix.
        /// </summary>
        private void InitComboBox(int tabCount)
        {
            _単価区分ComboBoxData = _舗装集計入力Service.単価区分ComboBoxData取得();
            _施工区分ComboBoxData = _舗装集計入力Service.施工区分ComboBoxData取得();
            _発生土処分方法ComboBoxData = _舗装集計入力Service.発生土処分方法ComboBoxData取得();
            _改良土運搬方法ComboBoxData = _舗装集計入力Service.改良土運搬方法ComboBoxData取得();
            _復旧タイプComboBoxData = _舗装集計入力Service.復旧タイプComboBoxData取得();

            for (int i = 0; i < tabCount; i++)
            {
                // The cast and the later member access need the control; a missing name would give
                // null here and fail on the next line.
                var cb_単価区分 = (ComboBox)tabControl1.TabPages[i].Controls[$"cb単価区分_{i}"];
                cb_単価区分.ValueMember = "Key";
                cb_単価区分.DisplayMember = "Value";
                // ToList gives each combo box its own list object, so the boxes on different tabs
                // do not share one binding position and their selections stay independent.
                cb_単価区分.DataSource = _単価区分ComboBoxData.ToList();
                // 舗装集計 mode selects code 0, 本復旧単独 selects code 1, and any other mode falls back to
                // 0; BindToView afterwards sets the box again from the saved 単価区分CODE.
                switch (_mode)
                {
                    case 舗装入力画面.Mode.舗装集計:
                        cb_単価区分.SelectedValue = 0;
                        break;
                    case 舗装入力画面.Mode.本復旧単独:
                        cb_単価区分.SelectedValue = 1;
                        break;
                    default:
                        cb_単価区分.SelectedValue = 0;
                        break;
                }
                // The user cannot change 単価区分; its value comes only from the mode or the saved
                // data.
                cb_単価区分.Enabled = false;

                var cb_施工区分 = (ComboBox)tabControl1.TabPages[i].Controls[$"cb施工区分_{i}"];
                cb_施工区分.ValueMember = "Key";
                cb_施工区分.DisplayMember = "Value";
                cb_施工区分.DataSource = _施工区分ComboBoxData.ToList();

                var cb_発生土処分方法 = (ComboBox)tabControl1.TabPages[i].Controls[$"cb発生土処分方法_{i}"];
                cb_発生土処分方法.ValueMember = "Key";
                cb_発生土処分方法.DisplayMember = "Value";
                cb_発生土処分方法.DataSource = _発生土処分方法ComboBoxData.ToList();

                var cb_改良土運搬方法 = (ComboBox)tabControl1.TabPages[i].Controls[$"cb改良土運搬方法_{i}"];
                cb_改良土運搬方法.ValueMember = "Key";
                cb_改良土運搬方法.DisplayMember = "Value";
                cb_改良土運搬方法.DataSource = _改良土運搬方法ComboBoxData.ToList();

                var cb_復旧タイプ = (ComboBox)tabControl1.TabPages[i].Controls[$"cb復旧タイプ_{i}"];
                cb_復旧タイプ.ValueMember = "Key";
                cb_復旧タイプ.DisplayMember = "Value";
                cb_復旧タイプ.DataSource = _復旧タイプComboBoxData.ToList();
            }
        }

        /// <summary>
        /// Replaces all tab pages with one page per data model, in list order, and builds the
        /// controls of each page.
        /// </summary>
        private void CreateTabPages(舗装集計入力ViewModel vm)
        {

            // Removes the single page from the designer, so tab indexes start at 0 with the first
            // model.
            tabControl1.TabPages.Clear();

            foreach (var (dm, index) in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                // A blank or whitespace title falls back to the short display name of the model's
                // 舗装構成.
                var title = string.IsNullOrWhiteSpace(dm.タイトル) ? 舗装Util.表示用短縮名称の取得(dm.舗装構成) : dm.タイトル;
                tabControl1.TabPages.Add(new TabPage(title) { AutoScroll = true });
                // Called right after Add, so the new page is at position index when CreateTabItems
                // looks it up.
                CreateTabItems(index);
            }

        }

        /// <summary>
        /// Creates the labels, combo boxes, text boxes, button and six grids of one tab; each
        /// control name ends in _tabNo, which is the key every other method uses to find it.
        /// </summary>
        private void CreateTabItems(int tabNo)
        {
            Label lb_単価区分 = new Label()
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(6, 6),
                Margin = new Padding(3),
                Name = $"lb単価区分_{tabNo}",
                Size = new System.Drawing.Size(93, 25),
                TabIndex = 27,
                Text = "単価区分",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            tabControl1.TabPages[tabNo].Controls.Add(lb_単価区分);
            //---------------------------------------------------------
            ComboBox cb_単価区分 = new ComboBox()
            {
                FormattingEnabled = true,
                Location = new System.Drawing.Point(105, 9),
                Name = $"cb単価区分_{tabNo}",
                Size = new System.Drawing.Size(105, 20),
                TabIndex = 106,
            };
            tabControl1.TabPages[tabNo].Controls.Add(cb_単価区分);
            //---------------------------------------------------------
            Label lb_施工区分 = new Label()
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(216, 6),
                Margin = new Padding(3),
                Name = $"lb施工区分_{tabNo}",
                Size = new System.Drawing.Size(93, 25),
                TabIndex = 107,
                Text = "施工区分",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            tabControl1.TabPages[tabNo].Controls.Add(lb_施工区分);
            //---------------------------------------------------------
            ComboBox cb_施工区分 = new ComboBox()
            {
                FormattingEnabled = true,
                Location = new System.Drawing.Point(315, 9),
                Name = $"cb施工区分_{tabNo}",
                Size = new System.Drawing.Size(76, 20),
                TabIndex = 108,
                BackColor = ApplicationSettings.薄黄,
            };
            tabControl1.TabPages[tabNo].Controls.Add(cb_施工区分);
            //---------------------------------------------------------
            Label lb_舗装番号 = new Label()
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(397, 6),
                Margin = new Padding(3),
                Name = $"lb舗装番号_{tabNo}",
                Size = new System.Drawing.Size(93, 25),
                TabIndex = 109,
                Text = "舗装番号",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            tabControl1.TabPages[tabNo].Controls.Add(lb_舗装番号);
            //---------------------------------------------------------
            TextBox tx_舗装番号 = new TextBox()
            {
                Location = new System.Drawing.Point(496, 9),
                Name = $"tx舗装番号_{tabNo}",
                Size = new System.Drawing.Size(431, 19),
                TabIndex = 114,
                BackColor = ApplicationSettings.薄青,
            };
            // Only BindToView and BindToView基本情報のみ write this box, from the model's 舗装構成; the user
            // changes it through the 舗装入力 button.
            tx_舗装番号.ReadOnly = true;
            tabControl1.TabPages[tabNo].Controls.Add(tx_舗装番号);
            //---------------------------------------------------------
            Button bt_舗装入力 = new Button()
            {
                Location = new System.Drawing.Point(933, 7),
                Name = $"bt舗装入力_{tabNo}",
                Size = new System.Drawing.Size(88, 23),
                TabIndex = 131,
                Text = "舗装入力",
                UseVisualStyleBackColor = true,
                BackColor = ApplicationSettings.薄黄,
            };
            // Every tab's button shares one handler, which finds its tab through
            // tabControl1.SelectedIndex rather than through the sender.
            bt_舗装入力.Click += new EventHandler(Show舗装構成);
            tabControl1.TabPages[tabNo].Controls.Add(bt_舗装入力);
            //---------------------------------------------------------
            Label lb_復旧タイプ = new Label()
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(216, 37),
                Margin = new Padding(3),
                Name = $"lb復旧タイプ_{tabNo}",
                Size = new System.Drawing.Size(93, 25),
                TabIndex = 133,
                Text = "復旧タイプ",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            tabControl1.TabPages[tabNo].Controls.Add(lb_復旧タイプ);
            //---------------------------------------------------------

            ComboBox cb_復旧タイプ = new ComboBox()
            {
                FormattingEnabled = true,
                Location = new System.Drawing.Point(315, 40),
                Name = $"cb復旧タイプ_{tabNo}",
                Size = new System.Drawing.Size(129, 20),
                TabIndex = 134,
                BackColor = ApplicationSettings.薄黄,
            };
            tabControl1.TabPages[tabNo].Controls.Add(cb_復旧タイプ);
            //--------------------------------------------------------- 
            TextBox tx_自己負担比率 = new TextBox()
            {
                Location = new System.Drawing.Point(450, 40),
                Name = $"tx自己負担比率_{tabNo}",
                ReadOnly = true,
                Size = new System.Drawing.Size(186, 19),
                TabIndex = 135,
                Text = "自己負担率=",
            };
            // The starting text here is overwritten by BindToView and by 自己負担率の更新, both of which
            // write the 自己負担比率＝ prefix.
            tabControl1.TabPages[tabNo].Controls.Add(tx_自己負担比率);
            //---------------------------------------------------------

            Label lb_発生土処分方法 = new Label()
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(642, 37),
                Margin = new Padding(3),
                Name = $"lb発生土処分方法_{tabNo}",
                Size = new System.Drawing.Size(103, 25),
                TabIndex = 136,
                Text = "発生土処分方法",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            tabControl1.TabPages[tabNo].Controls.Add(lb_発生土処分方法);
            //---------------------------------------------------------
            ComboBox cb_発生土処分方法 = new ComboBox()
            {
                FormattingEnabled = true,
                Location = new System.Drawing.Point(751, 40),
                Name = $"cb発生土処分方法_{tabNo}",
                Size = new System.Drawing.Size(105, 20),
                TabIndex = 137,
            };
            tabControl1.TabPages[tabNo].Controls.Add(cb_発生土処分方法);
            //---------------------------------------------------------
            Label lb_改良土運搬方法 = new Label()
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(862, 37),
                Margin = new Padding(3),
                Name = $"lb改良土運搬方法_{tabNo}",
                Size = new System.Drawing.Size(103, 25),
                TabIndex = 138,
                Text = "改良土運搬方法",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
            };
            tabControl1.TabPages[tabNo].Controls.Add(lb_改良土運搬方法);
            //---------------------------------------------------------
            ComboBox cb_改良土運搬方法 = new ComboBox()
            {
                FormattingEnabled = true,
                Location = new System.Drawing.Point(971, 40),
                Name = $"cb改良土運搬方法_{tabNo}",
                Size = new System.Drawing.Size(105, 20),
                TabIndex = 139,
            };
            tabControl1.TabPages[tabNo].Controls.Add(cb_改良土運搬方法);
            //---------------------------------------------------------
            tabControl1.TabPages[tabNo].Controls.Add(Create仮復旧面積ReoGrid(tabNo, 103));
            tabControl1.TabPages[tabNo].Controls.Add(Create路盤復旧ReoGrid(tabNo, 28));
            tabControl1.TabPages[tabNo].Controls.Add(Create舗装復旧ReoGrid(tabNo, 28));
            tabControl1.TabPages[tabNo].Controls.Add(Create街きょ面積ReoGrid(tabNo, 28));
            tabControl1.TabPages[tabNo].Controls.Add(Create関連補修工事ReoGrid(tabNo, 52));
            // The rate handler on the 仮復旧面積 sheet is attached after all grids exist, because it
            // reads and recalculates cells in the other grids of the same tab.
            tabControl1.TabPages[tabNo].Controls.Add(Create追加工種ReoGrid(tabNo, 52));

            // 仮復旧グリッドののイベント宣言
            ((unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg仮復旧面積_{tabNo}"]).CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(仮復旧面積Grid変更イベント);
        }

        private void Form07舗装集計入力_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the grid of 仮復旧 areas: rows 0 and 1 are headers, rows 2 to 101 hold inputs, and
        /// row 102 holds column totals. Column R gets its area from CalcArea, and changes in
        /// columns C, F and R drive the self-pay rate and the 桝蓋 deduction.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl Create仮復旧面積ReoGrid(int tabNo, int rowCount = 103)
        {
            unvell.ReoGrid.ReoGridControl reoGrid仮復旧面積 = new unvell.ReoGrid.ReoGridControl
            {
                Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                            | System.Windows.Forms.AnchorStyles.Right,
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 68),
                Name = $"rg仮復旧面積_{tabNo}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1511, 179),
                TabIndex = 146,
                Text = "reoGridControl1",
            };
            // Sizes the sheet to rowCount rows and 18 columns, A to R, before any cell is written.
            ReoGridUtil.DefaultSettings(reoGrid仮復旧面積, rowCount, 18);

            var sheet = reoGrid仮復旧面積.CurrentWorksheet;
            // The sheet name carries the tab index; 仮復旧面積Grid変更イベント reads it back to know which
            // tab's rate to recompute.
            sheet.Name = tabNo.ToString();
            sheet[0, 0] = "仮復旧面積";
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = "他企業";
            sheet[0, 3] = "幅";
            sheet[0, 4] = "延長";
            sheet[0, 5] = string.Empty;
            sheet[0, 6] = "桝蓋";
            sheet[0, 7] = "桝蓋控除(1)";
            sheet[0, 8] = string.Empty;
            sheet[0, 9] = "桝蓋控除(2)";
            sheet[0, 10] = string.Empty;
            sheet[0, 11] = "桝蓋控除(3)";
            sheet[0, 12] = string.Empty;
            sheet[0, 13] = "桝蓋控除(4)";
            sheet[0, 14] = string.Empty;
            sheet[0, 15] = "桝蓋控除(5)";
            sheet[0, 16] = string.Empty;
            sheet[0, 17] = "仮復旧";
            sheet[1, 0] = string.Empty;
            sheet[1, 1] = "施工箇所";
            sheet[1, 2] = "チェック";
            sheet[1, 3] = "(m)";
            sheet[1, 4] = "(m)";
            sheet[1, 5] = "桝タイプ";
            sheet[1, 6] = "控除(m2)";
            sheet[1, 7] = "名称";
            sheet[1, 8] = "面積(m2)";
            sheet[1, 9] = "名称";
            sheet[1, 10] = "面積(m2)";
            sheet[1, 11] = "名称";
            sheet[1, 12] = "面積(m2)";
            sheet[1, 13] = "名称";
            sheet[1, 14] = "面積(m2)";
            sheet[1, 15] = "名称";
            sheet[1, 16] = "面積(m2)";
            sheet[1, 17] = "面積(m2)";
            // Row 102 is hard-coded, so this builder needs rowCount 103; each SUM covers rows 3 to
            // 102 in A1 notation, which are indexes 2 to 101.
            sheet[102, 0] = string.Empty;
            sheet[102, 1] = "計";
            sheet[102, 2] = string.Empty;
            sheet[102, 3] = string.Empty;
            sheet[102, 4] = string.Empty;
            sheet[102, 5] = string.Empty;
            sheet[102, 6] = "=SUM(G3:G102)";
            sheet[102, 7] = string.Empty;
            sheet[102, 8] = "=SUM(I3:I102)";
            sheet[102, 9] = string.Empty;
            sheet[102, 10] = "=SUM(K3:K102)";
            sheet[102, 11] = string.Empty;
            sheet[102, 12] = "=SUM(M3:M102)";
            sheet[102, 13] = string.Empty;
            sheet[102, 14] = "=SUM(O3:O102)";
            sheet[102, 15] = string.Empty;
            sheet[102, 16] = "=SUM(Q3:Q102)";
            sheet[102, 17] = "=SUM(R3:R102)";

            // Ranges takes start row, start column, row count and column count; this paints the
            // two header rows over 17 columns.
            sheet.Ranges[0, 0, 2, 17].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 6, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 17, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[102, 0, 1, 18].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[102, 1, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 6, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 8, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 10, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 12, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 14, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 16, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[102, 17, 1, 1].Style.BackColor = ReoGridSttings.白;

            sheet.Ranges[0, 0, 2, 18].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 18].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            sheet.Ranges[102, 1, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;

            sheet.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            // A1:A2 become one title cell, and each pair of 控除 columns shares one header cell over
            // its 名称 and 面積 sub-headers.
            sheet.Ranges[0, 0, 2, 1].Merge();
            sheet.Ranges[0, 7, 1, 2].Merge();
            sheet.Ranges[0, 9, 1, 2].Merge();
            sheet.Ranges[0, 11, 1, 2].Merge();
            sheet.Ranges[0, 13, 1, 2].Merge();
            sheet.Ranges[0, 15, 1, 2].Merge();

            // Three decimal places for width, length and every area column, including the total
            // row.
            ReoGridUtil.NumFormatSetting(sheet, "R3:R103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "D3:E103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "G3:G103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "I3:I103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "K3:K103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "M3:M103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "O3:O103", 3);
            ReoGridUtil.NumFormatSetting(sheet, "Q3:Q103", 3);

            // Writes serial numbers 1 to 100 in column A; rows 0, 1 and the total row are skipped
            // because the loop stops at rowCount - 1.
            for (int i = 2; i < rowCount - 1; i++)
            {
                sheet[i, 0] = i - 1;
            }

            // Each data row gets its own dropdown cell: column C for the other-company check and
            // column F for the 桝 type.
            for (int i = 2; i < rowCount - 1; i++)
            {
                sheet[i, 2] = CreateDropdownListCell(_舗装集計入力Service.企業チェックComboBoxListData作成());
                sheet[i, 5] = CreateDropdownListCell(_舗装集計入力Service.桝タイプComboBoxListData作成());
            }
            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcArea"] = CalcArea;
            // CustomFunctions is reached through the type name, so the name CalcArea is registered
            // for every sheet; setting the key again replaces the earlier delegate with this
            // form's method. R3 then subtracts G, I, K, M, O and Q from the area of D3 and E3.
            sheet[2, 17] = "=CalcArea(D3,E3,G3,I3,K3,M3,O3,Q3)";
            // Fills R4:R102 from R3 so each row's formula points at its own row.
            sheet.AutoFillSerial("R3", "R4:R102");

            sheet.SetColumnsWidth(5, 1, 120); // 桝タイプのセルは拡張する
            // Everything is made editable first and then the header cells, total row and derived
            // columns G and R are locked, so the later lines win.
            sheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = false;
            sheet.Ranges[0, 0, 2, 16].IsReadonly = true; // 1行目と2行目の0列目から16列目をロック
            sheet.Ranges[102, 0, 1, 18].IsReadonly = true; // 描画行をロック
            sheet.Ranges[0, 6, 103, 1].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 17, 103, 1].IsReadonly = true; // 面積をロック

            // Keeps column A and the two header rows in view while scrolling.
            sheet.FreezeToCell("B3");

            return reoGrid仮復旧面積;
        }

        /// <summary>
        /// Runs on every data change in a 仮復旧面積 sheet: area changes in R or other-company changes
        /// in C recompute the tab's self-pay rate, and a 桝 type change in F writes its deduction
        /// into G.
        /// </summary>
        private void 仮復旧面積Grid変更イベント(object sender, CellEventArgs e)
        {
            var sheet = (unvell.ReoGrid.Worksheet)sender;
            // The sheet name was set to the tab index in Create仮復旧面積ReoGrid; ConvertToInt turns it
            // back into that number.
            var tabNo = (sheet).Name.ConvertToInt();

            var columnRageR = new unvell.ReoGrid.RangePosition("R3:R102");

            // Column R holds CalcArea results, so a new area value changes the sums behind the
            // rate.
            if (columnRageR.Contains(e.Cell.Position))
            {
                自己負担率の計算(tabNo);
            }
            var columnRageC = new unvell.ReoGrid.RangePosition("C3:C102");

            // Column C splits rows between the own area and the other-company area used in the
            // rate.
            if (columnRageC.Contains(e.Cell.Position))
            {
                自己負担率の計算(tabNo);
            }

            var columnF = new unvell.ReoGrid.RangePosition("F3:F102");
            if (columnF.Contains(e.Cell.Position))
            {
                // 桝蓋控除面積を更新
                string cell = e.Cell.Data.ConvertToString();
                if (!string.IsNullOrWhiteSpace(cell))
                {
                    // The (歩) and (車) markers are removed from the dropdown text before the
                    // lookup, so both spellings map to the same 桝蓋 type.
                    桝蓋タイプEntityDataModel 桝蓋 = _舗装集計入力Service.桝蓋控除の取得(cell.Replace("(歩)", "").Replace("(車)", ""));
                    // The deduction goes one column to the right, into read-only column G, which
                    // R's CalcArea formula subtracts.
                    sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = 桝蓋.桝蓋控除面積;
                }
                else
                {
                    // Clearing the 桝 type also clears its deduction, so the area formula stops
                    // subtracting it.
                    sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = string.Empty;
                }
            }
        }

        /// <summary>
        /// Builds the 路盤復旧 grid with 25 input rows and a total row at index 27; column Q is the
        /// area from CalcArea and column R scales Q by the tab's self-pay rate.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl Create路盤復旧ReoGrid(int tabNo, int rowCount = 28)
        {
            unvell.ReoGrid.ReoGridControl reoGrid路盤復旧 = new unvell.ReoGrid.ReoGridControl
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 253),
                Name = $"rg路盤復旧_{tabNo}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1511, 179),
                TabIndex = 147,
                Text = "reoGridControl2",
            };
            // 18 columns, A to R; the total row at index 27 below fixes rowCount at 28.
            ReoGridUtil.DefaultSettings(reoGrid路盤復旧, rowCount, 18);

            var sheet = reoGrid路盤復旧.CurrentWorksheet;
            sheet[0, 0] = "路盤復旧";
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = "幅";
            sheet[0, 3] = "延長";
            sheet[0, 4] = string.Empty;
            sheet[0, 5] = "桝蓋";
            sheet[0, 6] = "路盤控除(1)";
            sheet[0, 7] = string.Empty;
            sheet[0, 8] = "路盤控除(2)";
            sheet[0, 9] = string.Empty;
            sheet[0, 10] = "路盤控除(3)";
            sheet[0, 11] = string.Empty;
            sheet[0, 12] = "路盤控除(4)";
            sheet[0, 13] = string.Empty;
            sheet[0, 14] = "路盤控除(5)";
            sheet[0, 15] = string.Empty;
            sheet[0, 16] = "仮復旧";
            sheet[0, 17] = "自己負担";
            sheet[1, 0] = string.Empty;
            sheet[1, 1] = "施工箇所";
            sheet[1, 2] = "(m)";
            sheet[1, 3] = "(m)";
            sheet[1, 4] = "桝タイプ";
            sheet[1, 5] = "控除(m2)";
            sheet[1, 6] = "名称";
            sheet[1, 7] = "面積(m2)";
            sheet[1, 8] = "名称";
            sheet[1, 9] = "面積(m2)";
            sheet[1, 10] = "名称";
            sheet[1, 11] = "面積(m2)";
            sheet[1, 12] = "名称";
            sheet[1, 13] = "面積(m2)";
            sheet[1, 14] = "名称";
            sheet[1, 15] = "面積(m2)";
            sheet[1, 16] = "面積(m2)";
            sheet[1, 17] = "面積(m2)";
            sheet[27, 0] = string.Empty;
            sheet[27, 1] = "計";
            sheet[27, 2] = string.Empty;
            sheet[27, 3] = string.Empty;
            sheet[27, 4] = string.Empty;
            // Each SUM runs over rows 3 to 27 in A1 notation, which are indexes 2 to 26, the input
            // rows.
            sheet[27, 5] = "=SUM(F3:F27)";
            sheet[27, 6] = string.Empty;
            sheet[27, 7] = "=SUM(H3:H27)";
            sheet[27, 8] = string.Empty;
            sheet[27, 9] = "=SUM(J3:J27)";
            sheet[27, 10] = string.Empty;
            sheet[27, 11] = "=SUM(L3:L27)";
            sheet[27, 12] = string.Empty;
            sheet[27, 13] = "=SUM(N3:N27)";
            sheet[27, 14] = string.Empty;
            sheet[27, 15] = "=SUM(P3:P27)";
            sheet[27, 16] = "=SUM(Q3:Q27)";
            sheet[27, 17] = "=SUM(R3:R27)";

            sheet.Ranges[0, 0, 2, 18].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 5, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 16, 2, 2].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[27, 0, 1, 18].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[27, 1, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 5, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 7, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 9, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 11, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 13, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 15, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 16, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 17, 1, 1].Style.BackColor = ReoGridSttings.白;

            sheet.Ranges[0, 0, 2, 18].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 18].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            sheet.Ranges[27, 1, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;

            sheet.Ranges[0, 0, 2, 1].Merge();
            sheet.Ranges[0, 6, 1, 2].Merge();
            sheet.Ranges[0, 8, 1, 2].Merge();
            sheet.Ranges[0, 10, 1, 2].Merge();
            sheet.Ranges[0, 12, 1, 2].Merge();
            sheet.Ranges[0, 14, 1, 2].Merge();

            ReoGridUtil.NumFormatSetting(sheet, "C3:C28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "D3:D28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "F3:F28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "H3:H28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "J3:J28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "L3:L28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "N3:N28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "P3:P28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "Q3:Q28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "R3:R28", 3);

            sheet.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            for (int i = 2; i < rowCount - 1; i++)
            {
                // Column E is the 桝 type dropdown here, one column left of its place in the 仮復旧面積
                // grid.
                sheet[i, 4] = CreateDropdownListCell(_舗装集計入力Service.桝タイプComboBoxListData作成());
            }

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcArea"] = CalcArea;
            // Q3 is the width in C times the length in D through 面積計算, less the deductions in F,
            // H, J, L, N and P.
            sheet[2, 16] = "=CalcArea(C3,D3,F3,H3,J3,L3,N3,P3)";
            sheet.AutoFillSerial("Q3", "Q4:Q27");

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcSelfPayRate"] = CalcSelfPayRate;
            // The tab index is written into the formula text as a constant, so CalcSelfPayRate
            // knows whose rate to apply; AutoFillSerial keeps that constant on every row while
            // moving Q3 down.
            sheet[2, 17] = $"=CalcSelfPayRate(Q3,{tabNo})";
            sheet.AutoFillSerial("R3", "R4:R27");

            // The lambda captures this sheet, so it writes into the same grid whose E column
            // changed.
            sheet.CellDataChanged += (s, e) =>
            {
                var column = new unvell.ReoGrid.RangePosition("E3:E27");
                if (column.Contains(e.Cell.Position))
                {
                    string cell = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(cell))
                    {
                        // Unlike the 仮復旧面積 handler, the cell text is passed to the lookup as it
                        // stands.
                        桝蓋タイプEntityDataModel 桝蓋 = _舗装集計入力Service.桝蓋控除の取得(cell);
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = 桝蓋.桝蓋控除面積;
                    }
                    else
                    {

                        sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = string.Empty;
                    }
                }
            };

            // Serial numbers 1 to 25 in column A of the input rows.
            for (int i = 2; i < rowCount - 1; i++)
            {
                sheet[i, 0] = i - 1;
            }

            sheet.SetColumnsWidth(4, 1, 120); // 桝タイプのセルは拡張する


            // Header rows, the total row and the derived columns F, Q and R are locked; the column
            // locks cover rows 0 to 26 only.
            sheet.Ranges[0, 0, 2, 18].IsReadonly = true;
            sheet.Ranges[27, 0, 1, 18].IsReadonly = true; // 描画行をロック
            sheet.Ranges[0, 5, 27, 1].IsReadonly = true; // 面積の擬似固定セルをロック
            sheet.Ranges[0, 16, 27, 1].IsReadonly = true; // 面積の擬似固定セルをロック
            sheet.Ranges[0, 17, 27, 1].IsReadonly = true; // 面積の擬似固定セルをロック

            sheet.FreezeToCell("B3");

            return reoGrid路盤復旧;
        }

        /// <summary>
        /// Builds the 舗装復旧 grid, laid out like 路盤復旧 in A to R, plus cut lengths: S is the straight
        /// cut length, T to V the oblique cut type, length and thickness, and W and X the self-pay
        /// shares of S and U.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl Create舗装復旧ReoGrid(int tabNo, int rowCount = 28)
        {
            unvell.ReoGrid.ReoGridControl reoGrid舗装復旧 = new unvell.ReoGrid.ReoGridControl
            {
                Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                            | System.Windows.Forms.AnchorStyles.Right,
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 438),
                Name = $"rg舗装復旧_{tabNo}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1511, 179),
                TabIndex = 148,
                Text = "reoGridControl3",
            };
            // 24 columns, A to X, with the total row at index 27.
            ReoGridUtil.DefaultSettings(reoGrid舗装復旧, rowCount, 24);

            var sheet = reoGrid舗装復旧.CurrentWorksheet;
            sheet[0, 0] = "舗装復旧";
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = "幅";
            sheet[0, 3] = "延長";
            sheet[0, 4] = string.Empty;
            sheet[0, 5] = "桝蓋";
            sheet[0, 6] = "舗装控除(1)";
            sheet[0, 7] = string.Empty;
            sheet[0, 8] = "舗装控除(2)";
            sheet[0, 9] = string.Empty;
            sheet[0, 10] = "舗装控除(3)";
            sheet[0, 11] = string.Empty;
            sheet[0, 12] = "舗装控除(4)";
            sheet[0, 13] = string.Empty;
            sheet[0, 14] = "舗装控除(5)";
            sheet[0, 15] = string.Empty;
            sheet[0, 16] = "舗装復旧";
            sheet[0, 17] = "自己負担";
            sheet[0, 18] = "切断延長";
            sheet[0, 19] = "斜め切断";
            sheet[0, 20] = "斜め切断";
            sheet[0, 21] = "斜め切断";
            sheet[0, 22] = "自己負担";
            sheet[0, 23] = "自己負担";
            sheet[1, 0] = string.Empty;
            sheet[1, 1] = "施工箇所";
            sheet[1, 2] = "(m)";
            sheet[1, 3] = "(m)";
            sheet[1, 4] = "桝タイプ";
            sheet[1, 5] = "控除(m2)";
            sheet[1, 6] = "名称";
            sheet[1, 7] = "面積(m2)";
            sheet[1, 8] = "名称";
            sheet[1, 9] = "面積(m2)";
            sheet[1, 10] = "名称";
            sheet[1, 11] = "面積(m2)";
            sheet[1, 12] = "名称";
            sheet[1, 13] = "面積(m2)";
            sheet[1, 14] = "名称";
            sheet[1, 15] = "面積(m2)";
            sheet[1, 16] = "面積(m2)";
            sheet[1, 17] = "面積(m2)";
            sheet[1, 18] = "(m)";
            sheet[1, 19] = "タイプ";
            sheet[1, 20] = "延長(m)";
            sheet[1, 21] = "厚(m)";
            sheet[1, 22] = "切断延長(m)";
            sheet[1, 23] = "斜め切断延長(m)";
            sheet[27, 0] = string.Empty;
            sheet[27, 1] = "計";
            sheet[27, 2] = string.Empty;
            sheet[27, 3] = string.Empty;
            sheet[27, 4] = string.Empty;
            sheet[27, 5] = "=SUM(F3:F27)";
            sheet[27, 6] = string.Empty;
            sheet[27, 7] = "=SUM(H3:H27)";
            sheet[27, 8] = string.Empty;
            sheet[27, 9] = "=SUM(J3:J27)";
            sheet[27, 10] = string.Empty;
            sheet[27, 11] = "=SUM(L3:L27)";
            sheet[27, 12] = string.Empty;
            sheet[27, 13] = "=SUM(N3:N27)";
            sheet[27, 14] = string.Empty;
            sheet[27, 15] = "=SUM(P3:P27)";
            sheet[27, 16] = "=SUM(Q3:Q27)";
            sheet[27, 17] = "=SUM(R3:R27)";
            sheet[27, 18] = "=SUM(S3:S27)";
            sheet[27, 19] = string.Empty;
            sheet[27, 20] = "=SUM(U3:U27)";
            sheet[27, 21] = string.Empty;
            sheet[27, 22] = "=SUM(W3:W27)";
            sheet[27, 23] = "=SUM(X3:X27)";

            sheet.Ranges[0, 0, 2, 24].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 5, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 16, 2, 2].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 22, 2, 2].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[27, 0, 1, 24].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[27, 1, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 5, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 7, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 9, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 11, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 13, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 15, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 16, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 17, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 18, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 20, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 22, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 23, 1, 1].Style.BackColor = ReoGridSttings.白;

            sheet.Ranges[0, 0, 2, 24].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 24].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
            sheet.Ranges[27, 1, 1, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;

            sheet.Ranges[0, 0, 2, 1].Merge();
            sheet.Ranges[0, 6, 1, 2].Merge();
            sheet.Ranges[0, 8, 1, 2].Merge();
            sheet.Ranges[0, 10, 1, 2].Merge();
            sheet.Ranges[0, 12, 1, 2].Merge();
            sheet.Ranges[0, 14, 1, 2].Merge();

            ReoGridUtil.NumFormatSetting(sheet, "C3:C28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "D3:D28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "F3:F28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "H3:H28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "J3:J28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "L3:L28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "N3:N28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "P3:P28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "S3:S28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "U3:U28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "V3:V28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "Q3:Q28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "R3:R28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "W3:W28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "X3:X28", 3);


            sheet.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;


            for (int i = 2; i < rowCount - 1; i++)
            {
                sheet[i, 4] = CreateDropdownListCell(_舗装集計入力Service.桝タイプComboBoxListData作成());
                sheet[i, 19] = CreateDropdownListCell(_舗装集計入力Service.斜め切断タイプComboBoxListData作成());
                // Each oblique cut type cell starts as なし once its dropdown is in place.
                sheet.Cells[i, 19].Data = "なし";
            }

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcArea"] = CalcArea;
            // Same area rule as in the 路盤復旧 grid: C times D through 面積計算, less F, H, J, L, N and
            // P.
            sheet[2, 16] = "=CalcArea(C3,D3,F3,H3,J3,L3,N3,P3)";
            sheet.AutoFillSerial("Q3", "Q4:Q27");

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcSelfPayRate"] = CalcSelfPayRate;
            sheet[2, 17] = $"=CalcSelfPayRate(Q3,{tabNo})";
            sheet.AutoFillSerial("R3", "R4:R27");

            // W scales the cut length in S and X scales the oblique cut length in U by the same
            // per-tab rate as R.
            sheet[2, 22] = $"=CalcSelfPayRate(S3,{tabNo})";
            sheet.AutoFillSerial("W3", "W4:W27");
            sheet[2, 23] = $"=CalcSelfPayRate(U3,{tabNo})";
            sheet.AutoFillSerial("X3", "X4:X27");

            // Fills column F with the 桝蓋 deduction for the type chosen in E, or clears it when E
            // is blank.
            sheet.CellDataChanged += (s, e) =>
            {
                var column = new unvell.ReoGrid.RangePosition("E3:E27");
                if (column.Contains(e.Cell.Position))
                {
                    string cell = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(cell))
                    {
                        桝蓋タイプEntityDataModel 桝蓋 = _舗装集計入力Service.桝蓋控除の取得(cell);
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = 桝蓋.桝蓋控除面積;
                    }
                    else
                    {
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = string.Empty;
                    }
                }
            };

            for (int i = 2; i < rowCount - 1; i++)
            {
                sheet[i, 0] = i - 1;
            }

            sheet.SetColumnsWidth(4, 1, 120); // 桝タイプのセルは拡張する

            // プルダウンの幅を拡張する
            sheet.SetColumnsWidth(19, 1, 100);

            sheet.Ranges[0, 0, 2, 24].IsReadonly = true;
            sheet.Ranges[27, 0, 1, 24].IsReadonly = true; // 描画行をロック
            // Q is locked twice, once by name here and once by the column range below; both cover
            // the same input rows.
            sheet.Ranges["Q3:Q27"].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 5, 27, 1].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 16, 27, 1].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 17, 27, 1].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 22, 27, 1].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 23, 27, 1].IsReadonly = true; // 面積をロック
            sheet.FreezeToCell("B3");

            return reoGrid舗装復旧;
        }

        /// <summary>
        /// Builds the 街きょ grid with 25 input rows: choosing a block type in F fills the four
        /// thickness columns G to J, O gets the area from CalcArea and P scales it by the tab's
        /// self-pay rate.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl Create街きょ面積ReoGrid(int tabNo, int rowCount = 28)
        {
            unvell.ReoGrid.ReoGridControl reoGrid街きょ面積 = new unvell.ReoGrid.ReoGridControl
            {
                Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                            | System.Windows.Forms.AnchorStyles.Right,
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 623),
                Name = $"rg街きょ面積_{tabNo}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1511, 179),
                TabIndex = 149,
                Text = "reoGridControl4",
            };
            // 16 columns, A to P.
            ReoGridUtil.DefaultSettings(reoGrid街きょ面積, rowCount, 16);

            var sheet = reoGrid街きょ面積.CurrentWorksheet;
            sheet[0, 0] = "街きょ面積";
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = "計算";
            sheet[0, 3] = "施工延長";
            sheet[0, 4] = "施工幅";
            sheet[0, 5] = "ブロック";
            sheet[0, 6] = "前厚";
            sheet[0, 7] = "後厚";
            sheet[0, 8] = "調整Co厚";
            sheet[0, 9] = "砕石厚";
            sheet[0, 10] = "ブロック";
            sheet[0, 11] = "切断延長";
            sheet[0, 12] = "舗装控除";
            sheet[0, 13] = string.Empty;
            sheet[0, 14] = "街きょ";
            sheet[0, 15] = "自己負担";
            sheet[1, 0] = string.Empty;
            sheet[1, 1] = "施工箇所";
            sheet[1, 2] = "タイプ";
            sheet[1, 3] = "(m)";
            sheet[1, 4] = "(m)";
            sheet[1, 5] = "タイプ";
            sheet[1, 6] = "(m)";
            sheet[1, 7] = "(m)";
            sheet[1, 8] = "(m)";
            sheet[1, 9] = "(m)";
            sheet[1, 10] = "施工タイプ";
            sheet[1, 11] = "(m)";
            sheet[1, 12] = "名称";
            sheet[1, 13] = "面積(m2)";
            sheet[1, 14] = "面積(m2)";
            sheet[1, 15] = "面積(m2)";
            sheet[27, 0] = string.Empty;
            sheet[27, 1] = "計";
            sheet[27, 2] = string.Empty;
            sheet[27, 3] = string.Empty;
            sheet[27, 4] = string.Empty;
            sheet[27, 5] = string.Empty;
            sheet[27, 6] = string.Empty;
            sheet[27, 7] = string.Empty;
            sheet[27, 8] = string.Empty;
            sheet[27, 9] = string.Empty;
            sheet[27, 10] = string.Empty;
            sheet[27, 11] = string.Empty;
            sheet[27, 12] = string.Empty;
            sheet[27, 13] = string.Empty;
            sheet[27, 14] = "=SUM(O3:O27)";
            sheet[27, 15] = "=SUM(P3:P27)";

            sheet.Ranges[0, 0, 2, 16].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[0, 14, 2, 2].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[27, 0, 1, 24].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[27, 1, 1, 1].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges[27, 14, 1, 2].Style.BackColor = ReoGridSttings.白;

            sheet.Ranges[0, 0, 2, 1].Merge();

            for (int i = 2; i < rowCount - 1; i++)
            {
                // Three dropdowns per input row: calculation type in C, block type in F and block
                // construction type in K.
                sheet[i, 2] = CreateDropdownListCell(_舗装集計入力Service.計算タイプComboBoxListData作成());
                sheet[i, 5] = CreateDropdownListCell(_舗装集計入力Service.街渠ブロックタイプComboBoxListData作成());
                sheet[i, 10] = CreateDropdownListCell(_舗装集計入力Service.街渠ブロック施工タイプComboBoxListData作成());
            }

            sheet.Ranges[0, 0, 2, 16].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 16].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;

            ReoGridUtil.NumFormatSetting(sheet, "D3:D28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "E3:E28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "G3:J28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "L3:L28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "N3:N28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "O3:O28", 3);
            ReoGridUtil.NumFormatSetting(sheet, "P3:P28", 3);
            sheet.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            for (int i = 2; i < rowCount - 1; i++)
            {
                sheet[i, 0] = i - 1;
            }

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcArea"] = CalcArea;
            // Only the length in D and width in E are passed, so CalcArea subtracts nothing here;
            // the deduction area in N is not part of this formula.
            sheet[2, 14] = "=CalcArea(D3,E3)";
            sheet.AutoFillSerial("O3", "O4:O27");

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcSelfPayRate"] = CalcSelfPayRate;
            // P holds the self-pay share of the area in O.
            sheet[2, 15] = $"=CalcSelfPayRate(O3,{tabNo})";
            sheet.AutoFillSerial("P3", "P4:P27");

            sheet.CellDataChanged += (s, e) =>
            {
                var column = new unvell.ReoGrid.RangePosition("F3:F27");
                if (column.Contains(e.Cell.Position))
                {
                    string cell = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(cell))
                    {
                        街きょEntityDataModel 街きょModel = _舗装集計入力Service.街きょブロックタイプの取得(cell);
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = 街きょModel.前厚m;
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 2].Data = 街きょModel.後厚m;
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 3].Data = 街きょModel.基礎Co厚m;
                        sheet.Cells[e.Cell.Row, e.Cell.Column + 4].Data = 街きょModel.砕石厚m;
                    }
                }
            };

            sheet.SetColumnsWidth(2, 1, 120); // 計算タイプは拡張する
            sheet.SetColumnsWidth(5, 1, 150); // 街渠ブロックは拡張する

            // Headers, total row and the derived columns O and P are locked; the thickness columns
            // stay editable after they are filled.
            sheet.Ranges[0, 0, 2, 16].IsReadonly = true; // 1行目と2行目の0列目から16列目をロック
            sheet.Ranges[27, 0, 1, 16].IsReadonly = true; // 描画行をロック
            sheet.Ranges[0, 14, 27, 1].IsReadonly = true; // 面積をロック
            sheet.Ranges[0, 15, 27, 1].IsReadonly = true;

            sheet.FreezeToCell("B3");

            return reoGrid街きょ面積;
        }

        /// <summary>
        /// Builds the 関連補修工事 grid: type dropdown in B, length in C and the self-pay share of C in
        /// D.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl Create関連補修工事ReoGrid(int tabNo, int rowCount = 52)
        {
            unvell.ReoGrid.ReoGridControl reoGrid関連補修工事 = new unvell.ReoGrid.ReoGridControl
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 808),
                Name = $"rg関連補修工事_{tabNo}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(484, 179),
                TabIndex = 150,
                Text = "reoGridControl5",
            };
            ReoGridUtil.DefaultSettings(reoGrid関連補修工事, rowCount, 4);

            var sheet = reoGrid関連補修工事.CurrentWorksheet;
            sheet[0, 0] = $"関連補修{Environment.NewLine}工事";
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = "延長";
            sheet[0, 3] = "自己負担";
            sheet[1, 0] = string.Empty;
            sheet[1, 1] = "タイプ";
            sheet[1, 2] = "(m)";
            sheet[1, 3] = "面積(m2)";

            sheet.Ranges[0, 0, 2, 3].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[0, 3, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges[0, 0, 2, 1].Merge();
            sheet.Ranges[0, 0, 2, 4].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 4].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;

            sheet.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            ReoGridUtil.NumFormatSetting(sheet, "D3:D52", 3);

            // These loops run to rowCount, so all 50 rows from index 2 are inputs and there is no
            // total row.
            for (int i = 2; i < rowCount; i++)
            {
                sheet[i, 1] = CreateDropdownListCell(_舗装集計入力Service.補修工事関連タイプComboBoxListData作成());
            }

            for (int i = 2; i < rowCount; i++)
            {
                sheet[i, 0] = i - 1;
            }

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcSelfPayRate"] = CalcSelfPayRate;
            // D applies the tab's rate to the length in C, filled down to D52.
            sheet[2, 3] = $"=CalcSelfPayRate(C3,{tabNo})";
            sheet.AutoFillSerial("D3", "D4:D52");


            sheet.SetColumnsWidth(1, 1, 200);
            sheet.SetColumnsWidth(2, 1, 50);
            sheet.SetColumnsWidth(3, 1, 100);

            sheet.Ranges[0, 0, 2, 4].IsReadonly = true;
            // Column D is locked across all 52 rows, since it only holds formulas.
            sheet.Ranges[0, 3, 52, 1].IsReadonly = true;

            sheet.FreezeToCell("B3");

            return reoGrid関連補修工事;
        }

        /// <summary>
        /// Builds the 追加工種 grid, where each row's choice lives as a model in column A's Tag rather
        /// than in the cell text: B shows the chosen item, C its unit, D the quantity typed by the
        /// user and E the self-pay quantity.
        /// </summary>
        private unvell.ReoGrid.ReoGridControl Create追加工種ReoGrid(int tabNo, int rowCount = 52)
        {
            unvell.ReoGrid.ReoGridControl reoGrid追加工種 = new unvell.ReoGrid.ReoGridControl
            {
                BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(496, 808),
                Name = $"rg追加工種_{tabNo}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(950, 179),
                TabIndex = 151,
                Text = "reoGridControl6",
            };
            ReoGridUtil.DefaultSettings(reoGrid追加工種, rowCount, 5);

            var sheet = reoGrid追加工種.CurrentWorksheet;
            sheet[0, 0] = string.Empty;
            sheet[0, 1] = "追加工種";
            sheet[0, 2] = string.Empty;
            sheet[0, 3] = string.Empty;
            sheet[0, 4] = "自己負担";
            sheet[1, 0] = string.Empty;
            // The header tells the user to start an edit in column B, which Show単価の選択 turns into
            // the item selection dialog.
            sheet[1, 1] = "(ダブルクリックで入力)";
            sheet[1, 2] = "単位";
            sheet[1, 3] = "数量";
            sheet[1, 4] = "数量";

            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 2, 4].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[0, 0, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 2, 2, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 4, 2, 1].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges[0, 0, 2, 5].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 5].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;

            sheet.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            sheet.Ranges[0, 0, 2, 1].Merge();

            ReoGridUtil.NumFormatSetting(sheet, "E3:E52", 3);

            for (int i = 2; i < rowCount; i++)
            {
                sheet[i, 0] = i - 1;
            }

            sheet.SetColumnsWidth(0, 1, 40);
            sheet.SetColumnsWidth(1, 1, 350);
            sheet.SetColumnsWidth(2, 1, 50);
            sheet.SetColumnsWidth(3, 1, 70);
            sheet.SetColumnsWidth(4, 1, 100);


            sheet.FreezeToCell("B3");

            ((Dictionary<string, Func<unvell.ReoGrid.Cell, object[], object>>)unvell.ReoGrid.Formula.FormulaExtension.CustomFunctions)["CalcSelfPayRate"] = CalcSelfPayRate;
            // E applies the tab's rate to the quantity in D.
            sheet[2, 4] = $"=CalcSelfPayRate(D3,{tabNo})";
            sheet.AutoFillSerial("E3", "E4:E52");

            // 単価選択
            sheet.BeforeCellEdit += new EventHandler<unvell.ReoGrid.Events.CellBeforeEditEventArgs>(Show単価の選択);
            // Before a cell edit the item dialog may open, and after a data change the quantity is
            // copied into the row's tag model.
            sheet.CellDataChanged += new EventHandler<CellEventArgs>(追加工種_数量変更イベント);

            // The unit in C and the formula in E are locked; B and D stay editable so that both
            // handlers above can run.
            sheet.Ranges[0, 0, 2, 4].IsReadonly = true;
            sheet.Ranges[0, 2, 52, 1].IsReadonly = true;
            sheet.Ranges[0, 4, 52, 1].IsReadonly = true;

            return reoGrid追加工種;
        }

        /// <summary>
        /// Formula function behind the self-pay columns: args[0] is the referenced area, length or
        /// quantity, and args[1] is the tab index written into the formula. With a rate of 0.75 and
        /// a value of 12 it returns the 3-place string for 9; with no rate for the tab yet it
        /// returns the value itself, unscaled.
        /// </summary>
        private object CalcSelfPayRate(unvell.ReoGrid.Cell cell, params object[] args)
        {
            var value = args[0].ConvertToString().ConvertToDecimal();
            // The tab index arrives as the formula's numeric literal and is turned back into an
            // int.
            var tabNo = Convert.ToInt32(args[1]);

            if (_自己負担率.ContainsKey(tabNo))
            {
                return (value * _自己負担率[tabNo]).ConvertTo3DP_Str_計算用();
            }
            else
            {
                // This branch returns a decimal, while the scaled branch returns the string from
                // ConvertTo3DP_Str_計算用.
                return value;
            }
        }

        /// <summary>
        /// Area formula function: args[0] and args[1] go through 計算Util.面積計算, and every later
        /// argument is subtracted. With D=2, E=5 and one deduction of 0.5, the result is 面積計算(2, 5)
        /// minus 0.5.
        /// </summary>
        private object CalcArea(unvell.ReoGrid.Cell cell, params object[] args)
        {
            // When every referenced cell is null, as on an untouched row, the cell shows empty
            // text instead of a number.
            if (!args.Any(a => a != null))
            {
                return string.Empty;
            }
            var whole = args[0].ConvertToString().ConvertToDecimal();
            var widht = args[1].ConvertToString().ConvertToDecimal();
            var value = 計算Util.面積計算(whole, widht);
            for (int i = 2; i < args.Length; i++)
            {
                // Empty deduction cells convert to a decimal before subtracting; the grid call
                // passes six deductions, the 街きょ call none.
                value -= args[i].ConvertToString().ConvertToDecimal();
            }
            return value;
        }

        // Formからのデータを入力画面のデータモデルにマッピングして返す
        private 舗装集計入力ViewModel BindToViewModel()
        {
            // Starts from the stored model, not from _data, and overwrites each entry with what
            // the matching tab shows; tab index i must belong to entry i.
            var vm = 保存データ呼出();

            foreach (var (舗装集計入力DataModel, tabIndex) in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                舗装集計入力DataModel.タイトル = string.IsNullOrWhiteSpace(舗装集計入力DataModel.タイトル) ? tabControl1.TabPages[tabIndex].Text : tabControl1.TabPages[tabIndex].Text;

                // 基本情報
                var cb_単価区分 = (ComboBox)tabControl1.TabPages[tabIndex].Controls[$"cb単価区分_{tabIndex}"];
                // The unboxing cast needs a selected value in every combo box; a null
                // SelectedValue cannot be cast to int.
                舗装集計入力DataModel.単価区分CODE = (int)cb_単価区分.SelectedValue;

                var cb_施工区分 = (ComboBox)tabControl1.TabPages[tabIndex].Controls[$"cb施工区分_{tabIndex}"];
                舗装集計入力DataModel.施工区分CODE = (int)cb_施工区分.SelectedValue;

                var cb_復旧タイプ = (ComboBox)tabControl1.TabPages[tabIndex].Controls[$"cb復旧タイプ_{tabIndex}"];
                舗装集計入力DataModel.復旧タイプCODE = (int)cb_復旧タイプ.SelectedValue;

                var tx_自己負担比率 = (TextBox)tabControl1.TabPages[tabIndex].Controls[$"tx自己負担比率_{tabIndex}"];
                // Removes the prefix that BindToView and 自己負担率の更新 put in front of the rate,
                // leaving only the number text.
                舗装集計入力DataModel.自己負担率 = tx_自己負担比率.Text.Replace("自己負担比率＝ ", "");

                var cb_発生土処分方法 = (ComboBox)tabControl1.TabPages[tabIndex].Controls[$"cb発生土処分方法_{tabIndex}"];
                舗装集計入力DataModel.発生土処分方法CODE = (int)cb_発生土処分方法.SelectedValue;

                var cb_改良土運搬方法 = (ComboBox)tabControl1.TabPages[tabIndex].Controls[$"cb改良土運搬方法_{tabIndex}"];
                舗装集計入力DataModel.改良土運搬方法CODE = (int)cb_改良土運搬方法.SelectedValue;

                // 仮復旧面積
                var rg仮復旧面積 = ConvertToDataList(tabIndex, $"rg仮復旧面積_{tabIndex}", "B3:R102");
                // B3:R102 skips the serial numbers in column A and takes all 100 input rows, from
                // the 施工箇所 column to the area column.
                舗装集計入力DataModel.舗装集計_仮復旧面積DataModelList = _舗装集計入力Service.ConvertTo仮復旧面積DataList(rg仮復旧面積);

                // 路盤復旧
                var rg路盤復旧 = ConvertToDataList(tabIndex, $"rg路盤復旧_{tabIndex}", "B3:R27");
                舗装集計入力DataModel.舗装集計_路盤復旧DataModelList = _舗装集計入力Service.ConvertTo路盤復旧DataList(rg路盤復旧);

                // 舗装復旧
                var rg舗装復旧 = ConvertToDataList(tabIndex, $"rg舗装復旧_{tabIndex}", "B3:X27");
                // B3:X27 covers the widest grid, from 施工箇所 through the oblique cut self-pay
                // column.
                舗装集計入力DataModel.舗装集計_舗装復旧DataModelList = _舗装集計入力Service.ConvertTo舗装復旧DataList(rg舗装復旧);

                // 街きょ面積
                var rg街きょ面積 = ConvertToDataList(tabIndex, $"rg街きょ面積_{tabIndex}", "B3:P27");
                舗装集計入力DataModel.舗装集計_街きょ面積DataModelList = _舗装集計入力Service.ConvertTo街きょ面積DataList(rg街きょ面積);

                // 関連補修工事
                var rg関連補修工事 = ConvertToDataList(tabIndex, $"rg関連補修工事_{tabIndex}", "B3:D52");
                舗装集計入力DataModel.舗装集計_関連補修工事DataModelList = _舗装集計入力Service.ConvertTo関連補修工事DataList(rg関連補修工事);

                // 追加工種
                舗装集計入力DataModel.舗装集計_追加工種DataModelList = ConvertTo追加工種DataList(tabIndex);
            }

            return vm;
        }

        /// <summary>
        /// Builds the 追加工種 list from the tag models in column A, top to bottom; rows without a tag,
        /// including both header rows, are skipped, so the list has no gaps.
        /// </summary>
        private List<舗装集計_追加工種DataModel> ConvertTo追加工種DataList(int tabIndex)
        {
            var list = new List<舗装集計_追加工種DataModel>();

            var sheet = ((unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabIndex].Controls[$"rg追加工種_{tabIndex}"]).CurrentWorksheet;

            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (sheet.Cells[i, 0] != null)
                {
                    var tag = sheet.Cells[i, 0].Tag;
                    if (tag != null)
                    {
                        list.Add((舗装集計_追加工種DataModel)tag);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Copies each data model onto the tab with the same index: the combo codes, the pavement
        /// name, the rate text and all six grids.
        /// </summary>
        private void BindToView(舗装集計入力ViewModel vm)
        {
            foreach (var (dm, tabNo) in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                // This sets the page's Name; the caption shown on the tab was set from the title
                // in CreateTabPages.
                tabControl1.TabPages[tabNo].Name = dm.タイトル;

                var cb_単価区分 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb単価区分_{tabNo}"];
                cb_単価区分.SelectedValue = dm.単価区分CODE;

                var cb_施工区分 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb施工区分_{tabNo}"];
                cb_施工区分.SelectedValue = dm.施工区分CODE;

                var tx_舗装番号 = (TextBox)tabControl1.TabPages[tabNo].Controls[$"tx舗装番号_{tabNo}"];
                // A tab with no 舗装構成 shows an empty box.
                tx_舗装番号.Text = (dm.舗装構成 == null) ? null : 舗装Util.表示用名称の取得(dm.舗装構成);

                var cb_復旧タイプ = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb復旧タイプ_{tabNo}"];
                cb_復旧タイプ.SelectedValue = dm.復旧タイプCODE;

                var tx_自己負担比率 = (TextBox)tabControl1.TabPages[tabNo].Controls[$"tx自己負担比率_{tabNo}"];
                // The stored rate is shown with three decimals after the prefix that
                // BindToViewModel strips again.
                tx_自己負担比率.Text = "自己負担比率＝ " + dm.自己負担率.StrConvertTo3DP_Str();

                var cb_発生土処分方法 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb発生土処分方法_{tabNo}"];
                cb_発生土処分方法.SelectedValue = dm.発生土処分方法CODE;

                var cb_改良土運搬方法 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb改良土運搬方法_{tabNo}"];
                cb_改良土運搬方法.SelectedValue = dm.改良土運搬方法CODE;

                var rg仮復旧面積 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg仮復旧面積_{tabNo}"];
                BindTo仮復旧面積(rg仮復旧面積, dm.舗装集計_仮復旧面積DataModelList);

                var rg路盤復旧 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg路盤復旧_{tabNo}"];
                BindTo路盤復旧(rg路盤復旧, dm.舗装集計_路盤復旧DataModelList);

                var rg舗装復旧 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg舗装復旧_{tabNo}"];
                BindTo舗装復旧(rg舗装復旧, dm.舗装集計_舗装復旧DataModelList);

                var rg街きょ面積 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg街きょ面積_{tabNo}"];
                BindTo街きょ面積(rg街きょ面積, dm.舗装集計_街きょ面積DataModelList);

                var rg関連補修工事 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg関連補修工事_{tabNo}"];
                BindTo関連補修工事(rg関連補修工事, dm.舗装集計_関連補修工事DataModelList);

                var rg追加工種 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg追加工種_{tabNo}"];
                BindTo追加工種(rg追加工種, dm.舗装集計_追加工種DataModelList);

            }
        }

        /// <summary>
        /// Refreshes only the 追加工種 grid of each tab from the given model; used after Form18 closes.
        /// </summary>
        private void BindToView追加工種のみ(舗装集計入力ViewModel vm)
        {
            foreach (var (dm, tabNo) in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                var rg追加工種 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg追加工種_{tabNo}"];
                BindTo追加工種(rg追加工種, dm.舗装集計_追加工種DataModelList);

            }
        }

        /// <summary>
        /// Same as the first part of BindToView, covering the combo boxes, the pavement name and
        /// the rate text, but without touching any grid.
        /// </summary>
        private void BindToView基本情報のみ(舗装集計入力ViewModel vm)
        {
            foreach (var (dm, tabNo) in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                tabControl1.TabPages[tabNo].Name = dm.タイトル;

                var cb_単価区分 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb単価区分_{tabNo}"];
                cb_単価区分.SelectedValue = dm.単価区分CODE;

                var cb_施工区分 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb施工区分_{tabNo}"];
                cb_施工区分.SelectedValue = dm.施工区分CODE;

                var tx_舗装番号 = (TextBox)tabControl1.TabPages[tabNo].Controls[$"tx舗装番号_{tabNo}"];
                tx_舗装番号.Text = (dm.舗装構成 == null) ? null : 舗装Util.表示用名称の取得(dm.舗装構成);

                var cb_復旧タイプ = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb復旧タイプ_{tabNo}"];
                cb_復旧タイプ.SelectedValue = dm.復旧タイプCODE;

                var tx_自己負担比率 = (TextBox)tabControl1.TabPages[tabNo].Controls[$"tx自己負担比率_{tabNo}"];
                tx_自己負担比率.Text = "自己負担比率＝ " + dm.自己負担率.StrConvertTo3DP_Str();

                var cb_発生土処分方法 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb発生土処分方法_{tabNo}"];
                cb_発生土処分方法.SelectedValue = dm.発生土処分方法CODE;

                var cb_改良土運搬方法 = (ComboBox)tabControl1.TabPages[tabNo].Controls[$"cb改良土運搬方法_{tabNo}"];
                cb_改良土運搬方法.SelectedValue = dm.改良土運搬方法CODE;

            }
        }

        /// <summary>
        /// Writes each 仮復旧 row into the sheet from index 2 downward and keeps the model in column
        /// A's Tag.
        /// </summary>
        private void BindTo仮復旧面積(unvell.ReoGrid.ReoGridControl rg仮復旧面積, List<舗装集計_仮復旧面積DataModel> 舗装集計_仮復旧面積DataModelList)
        {
            var sheet = rg仮復旧面積.CurrentWorksheet;

            foreach (var (dm, rowIndex) in 舗装集計_仮復旧面積DataModelList.Select((value, index) => (value, index + 2)))
            {
                // The model kept in the Tag is not read back by BindToViewModel, which converts
                // this sheet's cell range instead.
                sheet.Cells[rowIndex, 0].Tag = dm;
                sheet.Cells[rowIndex, 1].Data = dm.施工箇所;
                sheet.Cells[rowIndex, 2].Data = dm.他企業チェック;
                sheet.Cells[rowIndex, 3].Data = dm.幅.ConvertCellStringData();
                sheet.Cells[rowIndex, 4].Data = dm.延長.ConvertCellStringData();
                // Column G is not written here; the F-column change handler puts the 桝蓋 deduction
                // there, and the formula in R gives the area.
                sheet.Cells[rowIndex, 5].Data = dm.桝タイプ;
                sheet.Cells[rowIndex, 7].Data = dm.舗装控除_名称1;
                sheet.Cells[rowIndex, 8].Data = dm.舗装控除_面積1.ConvertCellStringData();
                sheet.Cells[rowIndex, 9].Data = dm.舗装控除_名称2;
                sheet.Cells[rowIndex, 10].Data = dm.舗装控除_面積2.ConvertCellStringData();
                sheet.Cells[rowIndex, 11].Data = dm.舗装控除_名称3;
                sheet.Cells[rowIndex, 12].Data = dm.舗装控除_面積3.ConvertCellStringData();
                sheet.Cells[rowIndex, 13].Data = dm.舗装控除_名称4;
                sheet.Cells[rowIndex, 14].Data = dm.舗装控除_面積4.ConvertCellStringData();

                sheet.Cells[rowIndex, 15].Data = dm.舗装控除_名称5;
                sheet.Cells[rowIndex, 16].Data = dm.舗装控除_面積5.ConvertCellStringData();

            }
            // A column is fitted to its text only when at least one row has a non-blank value for
            // it, so empty columns keep their set width.
            if (舗装集計_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所)))
            {
                sheet.AutoFitColumnWidth(1, false);
            }
            if (舗装集計_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称1)))
            {
                sheet.AutoFitColumnWidth(7, false);
            }
            if (舗装集計_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称2)))
            {
                sheet.AutoFitColumnWidth(9, false);
            }
            if (舗装集計_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称3)))
            {
                sheet.AutoFitColumnWidth(11, false);
            }
            if (舗装集計_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称4)))
            {
                sheet.AutoFitColumnWidth(13, false);
            }
            if (舗装集計_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称5)))
            {
                sheet.AutoFitColumnWidth(15, false);
            }
        }
        /// <summary>
        /// Same pattern as BindTo仮復旧面積, one column to the left and without the other-company
        /// column; F, Q and R are left to the E-column handler and the formulas.
        /// </summary>
        private void BindTo路盤復旧(unvell.ReoGrid.ReoGridControl rg路盤復旧, List<舗装集計_路盤復旧DataModel> 舗装集計_路盤復旧DataModelList)
        {

            var sheet = rg路盤復旧.CurrentWorksheet;

            foreach (var (dm, rowIndex) in 舗装集計_路盤復旧DataModelList.Select((value, index) => (value, index + 2)))
            {
                sheet.Cells[rowIndex, 0].Tag = dm;
                sheet.Cells[rowIndex, 1].Data = dm.施工箇所;
                sheet.Cells[rowIndex, 2].Data = dm.幅.ConvertCellStringData();
                sheet.Cells[rowIndex, 3].Data = dm.延長.ConvertCellStringData();
                sheet.Cells[rowIndex, 4].Data = dm.桝タイプ;
                sheet.Cells[rowIndex, 6].Data = dm.路盤控除_名称1;
                sheet.Cells[rowIndex, 7].Data = dm.路盤控除_面積1.ConvertCellStringData();
                sheet.Cells[rowIndex, 8].Data = dm.路盤控除_名称2;
                sheet.Cells[rowIndex, 9].Data = dm.路盤控除_面積2.ConvertCellStringData();
                sheet.Cells[rowIndex, 10].Data = dm.路盤控除_名称3;
                sheet.Cells[rowIndex, 11].Data = dm.路盤控除_面積3.ConvertCellStringData();
                sheet.Cells[rowIndex, 12].Data = dm.路盤控除_名称4;
                sheet.Cells[rowIndex, 13].Data = dm.路盤控除_面積4.ConvertCellStringData();
                sheet.Cells[rowIndex, 14].Data = dm.路盤控除_名称5;
                sheet.Cells[rowIndex, 15].Data = dm.路盤控除_面積5.ConvertCellStringData();

            }
            if (舗装集計_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所)))
            {
                sheet.AutoFitColumnWidth(1, false);
            }
            if (舗装集計_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称1)))
            {
                sheet.AutoFitColumnWidth(6, false);
            }
            if (舗装集計_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称2)))
            {
                sheet.AutoFitColumnWidth(8, false);
            }
            if (舗装集計_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称3)))
            {
                sheet.AutoFitColumnWidth(10, false);
            }
            if (舗装集計_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称4)))
            {
                sheet.AutoFitColumnWidth(12, false);
            }
            if (舗装集計_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称5)))
            {
                sheet.AutoFitColumnWidth(14, false);
            }
        }
        /// <summary>
        /// Writes the 舗装復旧 inputs; the area and self-pay columns Q, R, W and X come from their
        /// formulas.
        /// </summary>
        private void BindTo舗装復旧(unvell.ReoGrid.ReoGridControl rg舗装復旧, List<舗装集計_舗装復旧DataModel> 舗装集計_舗装復旧DataModelList)
        {

            var sheet = rg舗装復旧.CurrentWorksheet;

            foreach (var (dm, rowIndex) in 舗装集計_舗装復旧DataModelList.Select((value, index) => (value, index + 2)))
            {
                sheet.Cells[rowIndex, 0].Tag = dm;
                sheet.Cells[rowIndex, 1].Data = dm.施工箇所;
                sheet.Cells[rowIndex, 2].Data = dm.幅.ConvertCellStringData();
                sheet.Cells[rowIndex, 3].Data = dm.延長.ConvertCellStringData();
                sheet.Cells[rowIndex, 4].Data = dm.桝タイプ;
                sheet.Cells[rowIndex, 6].Data = dm.舗装控除_名称1;
                sheet.Cells[rowIndex, 7].Data = dm.舗装控除_面積1.ConvertCellStringData();
                sheet.Cells[rowIndex, 8].Data = dm.舗装控除_名称2;
                sheet.Cells[rowIndex, 9].Data = dm.舗装控除_面積2.ConvertCellStringData();
                sheet.Cells[rowIndex, 10].Data = dm.舗装控除_名称3;
                sheet.Cells[rowIndex, 11].Data = dm.舗装控除_面積3.ConvertCellStringData();
                sheet.Cells[rowIndex, 12].Data = dm.舗装控除_名称4;
                sheet.Cells[rowIndex, 13].Data = dm.舗装控除_面積4.ConvertCellStringData();
                sheet.Cells[rowIndex, 14].Data = dm.舗装控除_名称5;
                sheet.Cells[rowIndex, 15].Data = dm.舗装控除_面積5.ConvertCellStringData();

                // Cut data goes into S to V; T holds the oblique cut type text, replacing the
                // default なし.
                sheet.Cells[rowIndex, 18].Data = dm.切断延長.ConvertCellStringData();
                sheet.Cells[rowIndex, 19].Data = dm.斜め切断タイプ;
                sheet.Cells[rowIndex, 20].Data = dm.斜め切断延長.ConvertCellStringData();
                sheet.Cells[rowIndex, 21].Data = dm.斜め切断厚.ConvertCellStringData();
            }
            if (舗装集計_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所)))
            {
                sheet.AutoFitColumnWidth(1, false);
            }
            if (舗装集計_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称1)))
            {
                sheet.AutoFitColumnWidth(6, false);
            }
            if (舗装集計_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称2)))
            {
                sheet.AutoFitColumnWidth(8, false);
            }
            if (舗装集計_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称3)))
            {
                sheet.AutoFitColumnWidth(10, false);
            }
            if (舗装集計_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称4)))
            {
                sheet.AutoFitColumnWidth(12, false);
            }
            if (舗装集計_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称5)))
            {
                sheet.AutoFitColumnWidth(14, false);
            }
        }

        /// <summary>
        /// Writes all 街きょ inputs, including the four thicknesses, so saved values replace what a
        /// block lookup would give.
        /// </summary>
        private void BindTo街きょ面積(unvell.ReoGrid.ReoGridControl rg街きょ面積, List<舗装集計_街きょ面積DataModel> 舗装集計_街きょ面積DataModelList)
        {

            var sheet = rg街きょ面積.CurrentWorksheet;

            foreach (var (dm, rowIndex) in 舗装集計_街きょ面積DataModelList.Select((value, index) => (value, index + 2)))
            {
                sheet.Cells[rowIndex, 0].Tag = dm;
                sheet.Cells[rowIndex, 1].Data = dm.施工箇所;
                sheet.Cells[rowIndex, 2].Data = dm.計算タイプ;
                sheet.Cells[rowIndex, 3].Data = dm.施工延長.ConvertCellStringData();
                sheet.Cells[rowIndex, 4].Data = dm.施工幅.ConvertCellStringData();
                sheet.Cells[rowIndex, 5].Data = dm.ブロックタイプ;
                sheet.Cells[rowIndex, 6].Data = dm.前厚.ConvertCellStringData();
                sheet.Cells[rowIndex, 7].Data = dm.後厚.ConvertCellStringData();
                sheet.Cells[rowIndex, 8].Data = dm.調整Co厚.ConvertCellStringData();
                sheet.Cells[rowIndex, 9].Data = dm.砕石厚.ConvertCellStringData();
                sheet.Cells[rowIndex, 10].Data = dm.ブロック施工タイプ;
                sheet.Cells[rowIndex, 11].Data = dm.切断延長.ConvertCellStringData();
                sheet.Cells[rowIndex, 12].Data = dm.舗装控除名称;
                sheet.Cells[rowIndex, 13].Data = dm.舗装控除面積.ConvertCellStringData();

            }

            if (舗装集計_街きょ面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所)))
            {
                sheet.AutoFitColumnWidth(1, false);
            }
            if (舗装集計_街きょ面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除名称)))
            {
                sheet.AutoFitColumnWidth(12, false);
            }
        }

        /// <summary>
        /// Only the type and length are written; D comes from the self-pay formula.
        /// </summary>
        private void BindTo関連補修工事(unvell.ReoGrid.ReoGridControl rg関連補修工事, List<舗装集計_関連補修工事DataModel> 舗装集計_関連補修工事DataModelList)
        {

            var sheet = rg関連補修工事.CurrentWorksheet;

            foreach (var (dm, rowIndex) in 舗装集計_関連補修工事DataModelList.Select((value, index) => (value, index + 2)))
            {
                sheet.Cells[rowIndex, 0].Tag = dm;
                sheet.Cells[rowIndex, 1].Data = dm.タイプ;
                sheet.Cells[rowIndex, 2].Data = dm.延長.ConvertCellStringData();
            }
        }

        /// <summary>
        /// Clears columns A to C of every row from index 2 before writing, so entries from an
        /// earlier binding do not stay behind; column E keeps its formulas.
        /// </summary>
        private void BindTo追加工種(unvell.ReoGrid.ReoGridControl rg追加工種, List<舗装集計_追加工種DataModel> 舗装集計_追加工種DataModelList)
        {
            var sheet = rg追加工種.CurrentWorksheet;

            for (int i = 2; i < sheet.RowCount; i++)
            {
                sheet.Cells[i, 0].Tag = null;
                sheet.Cells[i, 1].Data = string.Empty;
                sheet.Cells[i, 2].Data = string.Empty;
                sheet.Cells[i, 3].Data = string.Empty;
            }

            foreach (var (dm, rowIndex) in 舗装集計_追加工種DataModelList.Select((value, index) => (value, index)))
            {
                // The name and unit shown come from the unit price data for the stored CIVILコード.
                var model = 単価Util.単価情報の取得(dm.CIVILコード);

                var row = rowIndex + 2;
                sheet.Cells[row, 0].Tag = dm;
                sheet.Cells[row, 1].Data = model.名称 + model.形状;
                sheet.Cells[row, 2].Data = model.単位;
                sheet.Cells[row, 3].Data = dm.数量.ConvertCellStringData();
            }
            // Column B is fitted to the item names after every binding.
            sheet.AutoFitColumnWidth(1, true);
        }


        /// <summary>
        /// Stores the screen, hides this form while Form18 runs modally, then reloads the 追加工種
        /// grids from _data before showing this form again.
        /// </summary>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            データの保存();
            this.Visible = false;
            Form18舗装集計計算実行 form舗装集計計算実行 = new Form18舗装集計計算実行(_tag, _mode);
            form舗装集計計算実行.ShowDialog();
            // Only 追加工種 is rebound, from _data as this form last held it.
            BindToView追加工種のみ(_data);
            this.Visible = true;
        }


        /// <summary>
        /// Commits any open cell edit but does not store the screen; Form20 receives only the tag.
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            this.ForceEditEnd();

            Form20舗装集計入力集計 form20 = new Form20舗装集計入力集計(_tag);
            form20.ShowDialog();
        }

        #region ReoGrid Cellの生成
        /// <summary>
        /// Each call creates a new dropdown cell, so every row gets its own cell object over its
        /// own list.
        /// </summary>
        private unvell.ReoGrid.CellTypes.DropdownListCell CreateDropdownListCell(object[] data)
        {
            return new unvell.ReoGrid.CellTypes.DropdownListCell(data);
        }

        /// <summary>
        /// Returns the data of the named range from the named grid on the given tab as a
        /// two-dimensional array indexed by row, then column.
        /// </summary>
        private object[,] ConvertToDataList(int tabIndex, string reoGridControlName, string range)
        {
            var obj = ((unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabIndex].Controls[reoGridControlName]).CurrentWorksheet.Ranges[range].Data;

            return (object[,])obj;
        }
        #endregion

        #region 自己負担率の計算
        /// <summary>
        /// Own area is the sum of the 仮復旧 areas in rows with a blank other-company check, other
        /// area the sum in rows with a check; the rate is own area over both, stored and shown for
        /// the tab, and the scaled cells are recalculated.
        /// </summary>
        private decimal 自己負担率の計算(int tabNo)
        {
            try
            {
                var 仮復旧面積 = ConvertToDataList(tabNo, $"rg仮復旧面積_{tabNo}", "B3:R102");
                var 仮復旧面積データリスト = _舗装集計入力Service.ConvertTo仮復旧面積DataList(仮復旧面積);

                // The area is read from each converted row's 仮復旧_面積, so blank rows add zero.
                var 基準面積 = 仮復旧面積データリスト.Where(a => string.IsNullOrWhiteSpace(a.他企業チェック)).Sum(a => a.仮復旧_面積.ConvertToDecimal());
                var 他企業面積 = 仮復旧面積データリスト.Where(a => !string.IsNullOrWhiteSpace(a.他企業チェック)).Sum(a => a.仮復旧_面積.ConvertToDecimal());

                // With no area at all the rate is set to zero; only the nonzero path below calls
                // 再計算.
                if ((基準面積 + 他企業面積) == decimal.Zero)
                {
                    自己負担率の更新(tabNo, decimal.Zero);
                    return decimal.Zero;
                }

                // With an own area of 30 and an other area of 10 this gives 30 / 40 = 0.75, passed
                // through ConvertTo4DP_計算用.
                var 率 = (基準面積 / (基準面積 + 他企業面積)).ConvertTo4DP_計算用();

                自己負担率の更新(tabNo, 率);

                // Must follow the update, because the formulas read _自己負担率 when they are
                // recalculated.
                再計算(tabNo);

                return 率;

            }
            catch (Exception)
            {
                // Any exception while reading or converting the grid sets the tab's rate to zero
                // instead of leaving the earlier one.
                自己負担率の更新(tabNo, decimal.Zero);
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Stores the rate for the tab, adding the entry the first time, and shows it in the tab's
        /// rate box.
        /// </summary>
        private void 自己負担率の更新(int tabNo, decimal rate)
        {
            var tx_自己負担率 = (TextBox)tabControl1.TabPages[tabNo].Controls[$"tx自己負担比率_{tabNo}"];
            if (_自己負担率.ContainsKey(tabNo))
            {
                _自己負担率[tabNo] = rate;
            }
            else
            {
                _自己負担率.Add(tabNo, rate);
            }

            // Uses the same prefix that BindToViewModel removes when reading the rate back.
            tx_自己負担率.Text = "自己負担比率＝ " + rate.ToString();
        }

        /// <summary>
        /// The self-pay formulas take the rate from _自己負担率 and not from a cell, so the grid does
        /// not know they are out of date; each such column is recalculated here one cell at a time.
        /// </summary>
        private void 再計算(int tabNo)
        {

            var rg路盤復旧 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg路盤復旧_{tabNo}"];
            var rg舗装復旧 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg舗装復旧_{tabNo}"];

            // Rows 2 to 26 are the input rows of the 路盤復旧 and 舗装復旧 grids: column R in both, plus W
            // and X in 舗装復旧.
            for (int i = 2; i < 27; i++)
            {
                rg路盤復旧.CurrentWorksheet.RecalcCell(i, 17);

                rg舗装復旧.CurrentWorksheet.RecalcCell(i, 17);
                rg舗装復旧.CurrentWorksheet.RecalcCell(i, 22);
                rg舗装復旧.CurrentWorksheet.RecalcCell(i, 23);
            }


            var rg街きょ面積 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg街きょ面積_{tabNo}"];

            for (int i = 2; i < 51; i++)
            {
                rg街きょ面積.CurrentWorksheet.RecalcCell(i, 15);
            }
            var rg関連補修工事 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg関連補修工事_{tabNo}"];

            // Rows 2 to 51 are all input rows of the two 52-row grids, recalculating column D here
            // and column E below.
            for (int i = 2; i < 52; i++)
            {
                rg関連補修工事.CurrentWorksheet.RecalcCell(i, 3);
            }

            var rg追加工種 = (unvell.ReoGrid.ReoGridControl)tabControl1.TabPages[tabNo].Controls[$"rg追加工種_{tabNo}"];

            for (int i = 2; i < 52; i++)
            {
                rg追加工種.CurrentWorksheet.RecalcCell(i, 4);
            }
        }


        #endregion

        /// <summary>
        /// Opens the pavement selection for the visible tab, preloaded with that tab's 舗装構成 if it
        /// has one. A returned choice is put into a model built from the screen, which becomes
        /// _data, and the basic fields are shown again.
        /// </summary>
        private void Show舗装構成(object sender, EventArgs e)
        {
            舗装構成 form舗装構成;
            // The clicked button sits on the selected tab, so SelectedIndex also indexes the
            // matching entry in _data.
            if (_data.舗装集計入力DataModelList[tabControl1.SelectedIndex].舗装構成 == null)
            {
                form舗装構成 = new 舗装構成();
                form舗装構成.ShowDialog();
            }
            else
            {
                form舗装構成 = new 舗装構成(_data.舗装集計入力DataModelList[tabControl1.SelectedIndex].舗装構成);
                form舗装構成.ShowDialog();
            }

            // A null result means nothing was chosen, and the screen stays as it was.
            if (form舗装構成.選択舗装構成ViewModel != null)
            {
                // Building from the screen first keeps the user's unsaved grid and combo input in
                // the new _data.
                var vm = BindToViewModel();
                vm.舗装集計入力DataModelList[tabControl1.SelectedIndex].舗装構成 = form舗装構成.選択舗装構成ViewModel;
                _data = vm;
                BindToView基本情報のみ(vm);
            }

        }

        /// <summary>
        /// Runs before any edit in the 追加工種 sheet and acts only on column B: it opens the unit
        /// price dialog with the row's current CIVILコード, or an empty one for a new row, and applies
        /// the choice.
        /// </summary>
        private void Show単価の選択(object sender, unvell.ReoGrid.Events.CellEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (unvell.ReoGrid.Worksheet)sender;
            if (!cell.Column.Equals(1))
            {
                return;
            }
            var tag = (舗装集計_追加工種DataModel)sheet.Cells[cell.Row, 0].Tag;

            Form16単価の選択 form = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, tag == null ? string.Empty : tag.CIVILコード, "", "");

            form.ShowDialog();

            // Closing the dialog without a choice leaves the row unchanged.
            if (form._選択単価dto == null)
            {
                return;
            }

            // If any row already holds the chosen CIVILコード, that row is selected and nothing is
            // written, so one item never appears twice; this includes the current row when the
            // same item is chosen again.
            for (int i = 1; i < sheet.RowCount; i++)
            {
                var model = (舗装集計_追加工種DataModel)sheet.Cells[i, 0].Tag;
                if (model != null && model.CIVILコード == form._選択単価dto.単価edm.CIVILコード)
                {
                    sheet.SelectRows(i, 1);
                    return;
                }
            }
            // Only a new item reaches here, and it goes into the row where the edit started.
            TagToRow_材料変更(form._選択単価dto, sheet, cell.Row);
        }

        /// <summary>
        /// Puts a new 追加工種 model into column A's Tag and shows the item's name and unit; the
        /// previous quantity is kept in the model only if it parses as a decimal.
        /// </summary>
        private void TagToRow_材料変更(単価選択DTO dto, unvell.ReoGrid.Worksheet ws, int row)
        {
            // Read before D is cleared below, so the new model still carries the earlier quantity.
            var num = ws.Cells[row, 3].Data.ConvertToString();
            ws.Cells[row, 0].Tag = new 舗装集計_追加工種DataModel()
            {
                CIVILコード = dto.単価edm.CIVILコード,
                単価コード = dto.単価edm.単価コード,
                数量 = decimal.TryParse(num, out decimal _) ? num : "",
                自己負担数量 = ws.Cells[row, 4].Data.ConvertToString(),
            };

            ws.Cells[row, 1].Data = 単価Util.単価名称の取得(dto.単価edm.CIVILコード);
            ws.Cells[row, 2].Data = dto.単価edm.単位;
            // D is emptied so the user enters a quantity for the new item.
            ws.Cells[row, 3].Data = null;
        }

        /// <summary>
        /// Stores the screen and closes the form; the File menu's 終了 does the same.
        /// </summary>
        private void bt終了_Click(object sender, EventArgs e)
        {
            データの保存();
            Close();
        }

        private void tsm終了_Click(object sender, EventArgs e)
        {
            データの保存();
            Close();
        }

        /// <summary>
        /// Copies the row's quantity and self-pay quantity into its tag model; rows without a tag,
        /// and so without a chosen item, are ignored.
        /// </summary>
        private void 追加工種_数量変更イベント(object sender, unvell.ReoGrid.Events.CellEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (unvell.ReoGrid.Worksheet)sender;

            if (sheet.Cells[cell.Row, 0].Tag == null)
            {
                return;
            }
            var model = (舗装集計_追加工種DataModel)sheet.Cells[cell.Row, 0].Tag;

            // Acts on changes in column E, the formula over D, and then reads D itself, so typing
            // a quantity reaches the model once E is recomputed.
            if (cell.Column.Equals(4))
            {
                var num = sheet.Cells[cell.Row, 3].Data.ConvertToString();
                // A quantity that does not parse as a decimal clears both values in the model.
                if (decimal.TryParse(num, out decimal _))
                {
                    model.数量 = num;
                    model.自己負担数量 = sheet.Cells[cell.Row, 4].Data.ConvertToString();
                }
                else
                {
                    model.数量 = string.Empty;
                    model.自己負担数量 = string.Empty;
                }
            }
        }

        /// <summary>
        /// Like bt計算実行_Click, but it only commits open cell edits without storing, and tells Form18
        /// through the third argument to open in its edit mode.
        /// </summary>
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            this.ForceEditEnd();
            this.Visible = false;
            Form18舗装集計計算実行 form舗装集計計算実行 = new Form18舗装集計計算実行(_tag, _mode, true);
            form舗装集計計算実行.ShowDialog();
            BindToView追加工種のみ(_data);
            this.Visible = true;
        }

        /// <summary>
        /// Stores the screen in DataStore first and then asks how to save: a new save asks for a
        /// name and updates the title, and an overwrite calls 更新.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            データの保存();

            // IsNewData tells the dialog whether the data has been saved before, which affects the
            // choices it offers.
            Form25保存確認 form25保存確認 = new Form25保存確認(_入力画面Service.IsNewData());
            form25保存確認.ShowDialog();
            try
            {
                switch (form25保存確認.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        Form11保存選択 form11 = new Form11保存選択();
                        form11.ShowDialog();
                        // An empty name ends the handler without a new save; the DataStore copy
                        // written above stays.
                        if (string.IsNullOrEmpty(form11.登録工事名))
                        {
                            return;
                        }
                        _入力画面Service.新規保存(form11.登録工事名);
                        // The title is rebuilt after a new save and replaces the 舗装集計 caption set
                        // in the constructor.
                        Text = _入力画面Service.フォームタイトル生成();
                        break;
                    case Form25保存確認.保存.上書き保存:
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
                // Any failure in the save calls is thrown again wrapped in a general exception
                // with a Japanese message, keeping the original as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// セル編集を強制終了する（ReoGridUtil.ForceEditEnd）
        /// </summary>
        private void ForceEditEnd() => ReoGridUtil.ForceEditEnd(this);
    }
}
