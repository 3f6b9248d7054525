/*
 * Lets the user choose a calculation type and edit a title and per-row remarks, either for a new
 * entry (選択データTag left null) or for a saved entry looked up by 選択データTag.Key. The constructor
 * builds the columns of the three grids; Load then calls Init, which either hides every panel and
 * waits for a radio choice, or loads the saved entry through ConvertToViewModel and BindToView.
 * _mode records which grid is active. Init sets it, and so does タイプ切り替え when a radio button
 * changes. BindToView, the 箇所数 row resizing, BindToViewModel and validation all read it. On OK the
 * controls are read back and validated against _mode. If valid, the corrected model is saved as
 * new or overwrites the selected entry, and the form closes; if not, the error message is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.公ます;
using 精算システム_公ます.Model.ViewModel.計算タイプ.舗装集計;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Service.計算タイプ;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Validation.計算タイプ;

namespace 精算システム_公ます
{
    /// <summary>
    /// 計算タイプモーダル
    /// </summary>
    public partial class Form08計算タイプ : Form
    {
        /// <summary>
        /// 選択している入力情報
        /// </summary>
        /// <remarks>RibbonMenu呼出時はNULLになる</remarks>
        public 入力ListViewTag 選択データTag = null;

        /// <summary>
        /// ViewModelに入れてるdgv行数を間違えないように使う
        /// </summary>
        private Mode _mode = Mode.公ます;

        /// <summary>
        /// 計算タイプサービス
        /// </summary>
        private 計算タイプService _計算タイプService = new 計算タイプService();

        /// <summary>
        /// DGVに表示する行数を切り替えるために使う
        /// </summary>
        public enum Mode
        {
            公ます,
            /// <summary>
            /// 舗装集計 has no radio button; only Init sets this mode, when the selected entry is of
            /// that type.
            /// </summary>
            舗装集計,
            本復旧単独
        }

        /// <summary>
        /// 計算タイプモーダル
        /// </summary>
        public Form08計算タイプ()
        {
            // Must run first, because the grid setup below adds columns and rows to controls that
            // it creates.
            InitializeComponent();

            // Columns are built here, before Load, because BindToView writes into cells by
            // position. dgv公ます also gets its two fixed rows at this point.
            InitDataGridView公ます();
            InitDataGridView本復旧単独();
            InitDataGridView舗装集計();
        }

        /// <summary>
        /// 計算タイプモーダル_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form08計算タイプ_Load(object sender, EventArgs e)
        {
            // Init reads 選択データTag only here, so the caller must assign that public field before
            // the form is shown.
            Init();
            this.Text = "計算タイプ";
        }

        // -------- PRIVATE METHOD --------

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            // RibbonMenu呼出時
            if (選択データTag == null)
            {
                // No entry is selected and no radio button is checked yet, so nothing shows until
                // the user picks a type and タイプ切り替え reveals the matching panel.
                pl公ます.Visible = false;
                pl本復旧単独.Visible = false;
                pl舗装集計.Visible = false;
                lb箇所数.Enabled = false;
                tx箇所数.Enabled = false;
                return;
            }

            switch (選択データTag.Type)
            {
                case 入力画面種別.公ます:
                    _mode = Mode.公ます;
                    // Checking the button raises CheckedChanged, so タイプ切り替え runs and repeats these
                    // same settings.
                    rb公ます.Checked = true;
                    groupBox1.Text = "公ます";
                    pl公ます.Visible = true;
                    pl本復旧単独.Visible = false;
                    pl舗装集計.Visible = false;
                    lb箇所数.Enabled = false;
                    tx箇所数.Enabled = false;
                    break;

                case 入力画面種別.本復旧単独:
                    _mode = Mode.本復旧単独;
                    groupBox1.Text = "本復旧単独";
                    pl公ます.Visible = false;
                    pl本復旧単独.Visible = true;
                    pl舗装集計.Visible = false;
                    lb箇所数.Enabled = true;
                    tx箇所数.Enabled = true;
                    break;

                // The other panels are not hidden here. pl舗装集計 occupies the same location and was
                // added to groupBox1 ahead of them, so it sits in front in the z-order.
                case 入力画面種別.舗装集計:
                    _mode = Mode.舗装集計;
                    pl舗装集計.Visible = true;
                    lb箇所数.Enabled = true;
                    tx箇所数.Enabled = true;
                    break;
            }

            // 選択データTag != nullのとき
            rb公ます.Enabled = false;
            // For a saved entry, the type is fixed by its stored kind and cannot be switched.
            rb本復旧単独.Enabled = false;
            // Reduces the saved entry to the fields the grids show and writes them into the
            // controls. The grid's rows must already exist or be created by BindToView.
            BindToView(ConvertToViewModel(DataStore.入力情報_保存データ呼出()[選択データTag.Key]));
        }

        /// <summary>
        /// 入力ListViewModelから、DGVで必要な値だけ取り出す
        /// </summary>
        /// <param name="lvm"></param>
        /// <returns></returns>
        private 計算タイプViewModel ConvertToViewModel(Model.ViewModel.入力画面.入力ListViewModel lvm)
        {
            // Only the sub-model matching lvm.種別 is filled. BindToView reads the one matching
            // _mode, which comes from 選択データTag.Type, so the two kinds need to agree.
            var viewModel = new 計算タイプViewModel()
            {
                タイトル = lvm.タイトル,
            };

            switch (lvm.種別)
            {
                case 入力画面種別.公ます:
                    viewModel.公ますviewModel = new 公ますViewModel
                    {
                        公ます_備考 = lvm.桝_備考,
                        公ます_分割数 = lvm.桝_分割数,
                        取付管_備考 = lvm.取付管_備考,
                        取付管_分割数 = lvm.取付管_分割数
                    };
                    break;

                case 入力画面種別.本復旧単独:
                    // 本復旧単独 reuses the 舗装集計 model shape. For example, three saved items give 箇所数
                    // "3" and three rows whose 備考 is each item's タイトル.
                    viewModel.本復旧単独viewModel = new 舗装集計ViewModel
                    {
                        箇所数 = lvm.本復旧単独入力.舗装集計入力DataModelList.Count.ToString(),
                        DataList = lvm.本復旧単独入力.舗装集計入力DataModelList.Select(x => new 舗装集計DataGridViewModel { 備考 = x.タイトル }).ToList()
                    };
                    break;

                case 入力画面種別.舗装集計:
                    viewModel.舗装集計viewModel = new 舗装集計ViewModel
                    {
                        箇所数 = lvm.舗装集計入力.舗装集計入力DataModelList.Count.ToString(),
                        DataList = lvm.舗装集計入力.舗装集計入力DataModelList.Select(x => new 舗装集計DataGridViewModel { 備考 = x.タイトル }).ToList()
                    };
                    break;
            }

            return viewModel;
        }

        /// <summary>
        /// 既存データをViewにBindする
        /// </summary>
        /// <param name="viewModel"></param>
        private void BindToView(計算タイプViewModel viewModel)
        {
            // ConvertToViewModel never sets 公ます選択 or 本復旧単独選択, so the switch below checks the
            // matching button explicitly from _mode.
            rb公ます.Checked = viewModel.公ます選択;
            rb本復旧単独.Checked = viewModel.本復旧単独選択;
            txタイトル.Text = viewModel.タイトル;

            switch (_mode)
            {
                case Mode.公ます:
                    rb公ます.Checked = true;
                    // The indexer is [column, row]. Row 0 is 桝 and row 1 is 取付管; column 0 is 備考
                    // and column 1 is 分割数, matching InitDataGridView公ます.
                    dgv公ます[0, 0].Value = viewModel.公ますviewModel.公ます_備考;
                    dgv公ます[1, 0].Value = viewModel.公ますviewModel.公ます_分割数;
                    dgv公ます[0, 1].Value = viewModel.公ますviewModel.取付管_備考;
                    dgv公ます[1, 1].Value = viewModel.公ますviewModel.取付管_分割数;
                    break;

                case Mode.舗装集計:
                    // Setting the text fires tx箇所数_TextChanged. With a selected entry and an empty
                    // grid, that handler adds the rows and numbers their headers; for example, "3"
                    // gives rows 1–3. The RowCount assignment then changes nothing.
                    tx箇所数.Text = viewModel.舗装集計viewModel.箇所数;
                    dgv舗装集計.RowCount = viewModel.舗装集計viewModel.DataList.Count();
                    // Pairs each item with its position, so Item2 is the row index and Item1 is
                    // the item.
                    foreach (var item in viewModel.舗装集計viewModel.DataList.Select((value, index) => (value, index)))
                    {
                        dgv舗装集計[0, item.Item2].Value = item.Item1.備考;
                    }
                    break;

                case Mode.本復旧単独:
                    rb本復旧単独.Checked = true;
                    // As in the 舗装集計 case, this text change creates and numbers the rows before
                    // the loop fills them.
                    tx箇所数.Text = viewModel.本復旧単独viewModel.箇所数;
                    dgv本復旧単独.RowCount = viewModel.本復旧単独viewModel.DataList.Count();
                    foreach (var item in viewModel.本復旧単独viewModel.DataList.Select((value, index) => (value, index)))
                    {
                        dgv本復旧単独[0, item.Item2].Value = item.Item1.備考;
                    }
                    break;
            }
        }

        /// <summary>
        /// Viewから入力値取得
        /// </summary>
        /// <returns></returns>
        private 計算タイプViewModel BindToViewModel()
        {
            // Rebuilds the model from the controls. The radio states, not _mode, decide which of
            // the first two sub-models are built.
            var viewModel = new 計算タイプViewModel()
            {
                公ます選択 = rb公ます.Checked,
                本復旧単独選択 = rb本復旧単独.Checked,
                タイトル = txタイトル.Text,
            };

            // Both buttons are in the form's own Controls, so at most one is checked. If neither
            // is checked, neither sub-model is built.
            if (rb公ます.Checked)
            {
                viewModel.公ますviewModel = new 公ますViewModel
                {
                    公ます_備考 = DataGridViewUitl.GetCellValue(dgv公ます.Rows[0].Cells[0]),
                    公ます_分割数 = DataGridViewUitl.GetCellValue(dgv公ます.Rows[0].Cells[1]),
                    取付管_備考 = DataGridViewUitl.GetCellValue(dgv公ます.Rows[1].Cells[0]),
                    取付管_分割数 = DataGridViewUitl.GetCellValue(dgv公ます.Rows[1].Cells[1])
                };
            }

            // Each current grid row becomes one DataList item, so the list length is the grid's
            // row count, not the typed 箇所数.
            if (rb本復旧単独.Checked)
            {
                viewModel.本復旧単独viewModel = new 舗装集計ViewModel
                {
                    箇所数 = tx箇所数.Text,
                    DataList = new List<舗装集計DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv本復旧単独.Rows)
                {
                    舗装集計DataGridViewModel model = new 舗装集計DataGridViewModel
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0])
                    };
                    viewModel.本復旧単独viewModel.DataList.Add(model);
                }
            }

            // 舗装集計 has no radio button, so this branch keys off _mode instead.
            if (_mode == Mode.舗装集計)
            {
                viewModel.舗装集計viewModel = new 舗装集計ViewModel
                {
                    箇所数 = tx箇所数.Text,
                    DataList = new List<舗装集計DataGridViewModel>()
                };

                foreach (DataGridViewRow row in dgv舗装集計.Rows)
                {
                    舗装集計DataGridViewModel model = new 舗装集計DataGridViewModel
                    {
                        備考 = DataGridViewUitl.GetCellValue(row.Cells[0])
                    };
                    viewModel.舗装集計viewModel.DataList.Add(model);
                }
            }

            return viewModel;
        }

        /// <summary>
        /// ラジオボタン切り替わったときのView更新
        /// </summary>
        private void タイプ切り替え()
        {
            // Each click can run this twice, once for the button turning off and once for the one
            // turning on; both calls see the same final state. With neither button checked,
            // nothing changes.
            if (rb公ます.Checked)
            {
                _mode = Mode.公ます;
                groupBox1.Text = "公ます";
                pl公ます.Visible = true;
                pl本復旧単独.Visible = false;
                pl舗装集計.Visible = false;
                lb箇所数.Enabled = false;
                tx箇所数.Enabled = false;
            }
            if (rb本復旧単独.Checked)
            {
                _mode = Mode.本復旧単独;
                groupBox1.Text = "本復旧単独";
                pl公ます.Visible = false;
                pl本復旧単独.Visible = true;
                pl舗装集計.Visible = false;
                lb箇所数.Enabled = true;
                tx箇所数.Enabled = true;
            }
        }

        // -------- UIイベント --------
        /// <summary>
        /// 公ますの選択が切り替わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb公ます_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when this button is unchecked, because the other one was chosen.
            タイプ切り替え();
        }

        /// <summary>
        /// 本復旧単独の選択が切り替わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb本復旧単独_CheckedChanged(object sender, EventArgs e)
        {
            タイプ切り替え();
        }

        /// <summary>
        /// 公ますのDGVを初期化する
        /// </summary>
        private void InitDataGridView公ます()
        {
            var dgvColumn = new List<DataGridViewColumn>();
            // Two columns, 備考 (index 0) and 分割数 (index 1), which BindToView and BindToViewModel
            // address by position.
            dgvColumn.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty() { ColumnName = "備考", Width = 150 }));
            dgvColumn.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty() { ColumnName = "分割数", Width = 150 }));
            dgv公ます.Columns.AddRange(dgvColumn.ToArray());

            //行の追加を不可にする
            dgv公ます.AllowUserToAddRows = false;

            //行数
            dgv公ます.RowCount = 2;

            //行ヘッダー幅と文言
            dgv公ます.RowHeadersWidth = 150;
            // AllowUserToAddRows is turned off before RowCount is set, so there is no placeholder
            // row. That keeps exactly two rows: row 0 for 桝 and row 1 for 取付管, as the fixed
            // indexes elsewhere expect.
            dgv公ます.Rows[0].HeaderCell.Value = "桝";
            dgv公ます.Rows[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv公ます.Rows[1].HeaderCell.Value = "取付管";
            dgv公ます.Rows[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 本復旧単独のDGVを初期化する
        /// </summary>
        private void InitDataGridView本復旧単独()
        {
            var dgvColumn = new List<DataGridViewColumn>();
            // No rows are created here; tx箇所数_TextChanged and BindToView add them. With no
            // placeholder row, Rows.Count equals the number of data rows, which the resizing and
            // read-back loops rely on.
            dgvColumn.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty() { ColumnName = "備考", Width = 350 }));
            dgv本復旧単独.Columns.AddRange(dgvColumn.ToArray());

            //行ヘッダー幅
            dgv本復旧単独.RowHeadersWidth = 100;

            //行の追加を不可にする
            dgv本復旧単独.AllowUserToAddRows = false;
        }

        /// <summary>
        /// 舗装集計のDGVを初期化する
        /// </summary>
        private void InitDataGridView舗装集計()
        {
            var dgvColumn = new List<DataGridViewColumn>();
            // Same layout and rules as the 本復旧単独 grid.
            dgvColumn.Add(DataGridViewUitl.CreateTextBoxColumn(new DgvTextBoxColumnProperty() { ColumnName = "備考", Width = 350 }));
            dgv舗装集計.Columns.AddRange(dgvColumn.ToArray());

            //行ヘッダー幅
            dgv舗装集計.RowHeadersWidth = 100;

            //行の追加を不可にする
            dgv舗装集計.AllowUserToAddRows = false;
        }

        /// <summary>
        /// 箇所数入力されたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tx箇所数_TextChanged(object sender, EventArgs e)
        {
            // An empty box leaves the grid as it is, so deleting the text keeps the old rows.
            if (string.IsNullOrEmpty(tx箇所数.Text)) return;

            // The loops below treat a num of zero or less as no rows.
            var num = tx箇所数.Text.ConvertToInt();

            if (_mode == Mode.本復旧単独)
            {
                // For a new entry the grid is rebuilt on every change, and typed remarks are
                // discarded. Typing "12" fires for "1" and then "12", leaving twelve empty rows
                // numbered 1–12.
                if (選択データTag == null) //RibbonMenu呼出時
                {
                    dgv本復旧単独.Rows.Clear();

                    for (int rowIndex = 0; rowIndex < num; rowIndex++)
                    {
                        dgv本復旧単独.Rows.Add();
                        dgv本復旧単独.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
                        dgv本復旧単独.Rows[rowIndex].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    return;
                }

                // For a saved entry the grid is resized and existing remarks are kept. Shrinking
                // drops rows from the end: with 3 rows, 箇所数 2 removes row 3. Growing appends: 箇所数
                // 5 adds two rows.
                if (dgv本復旧単独.Rows.Count > num)
                {
                    while (dgv本復旧単独.Rows.Count > num)
                    {
                        dgv本復旧単独.Rows.RemoveAt(dgv本復旧単独.Rows.Count - 1);
                    }
                }
                else if (dgv本復旧単独.Rows.Count < num)
                {
                    var addCount = num - dgv本復旧単独.Rows.Count;
                    for (int count = 0; count < addCount; count++)
                    {
                        dgv本復旧単独.Rows.Add();
                    }

                    // Added rows have no header, so every row is renumbered from 1. After
                    // shrinking, the remaining headers are already correct.
                    for (int rowIndex = 0; rowIndex < dgv本復旧単独.Rows.Count; rowIndex++)
                    {
                        dgv本復旧単独.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
                        dgv本復旧単独.Rows[rowIndex].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }
            else if (_mode == Mode.舗装集計)
            {
                // Same new-entry and resize logic as the 本復旧単独 branch, applied to the 舗装集計 grid.
                if (選択データTag == null) //RibbonMenu呼出時
                {
                    dgv舗装集計.Rows.Clear();

                    for (int rowIndex = 0; rowIndex < num; rowIndex++)
                    {
                        dgv舗装集計.Rows.Add();
                        dgv舗装集計.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
                        dgv舗装集計.Rows[rowIndex].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    return;
                }

                if (dgv舗装集計.Rows.Count > num)
                {
                    while (dgv舗装集計.Rows.Count > num)
                    {
                        dgv舗装集計.Rows.RemoveAt(dgv舗装集計.Rows.Count - 1);
                    }
                }
                else if (dgv舗装集計.Rows.Count < num)
                {
                    var addCount = num - dgv舗装集計.Rows.Count;
                    for (int count = 0; count < addCount; count++)
                    {
                        dgv舗装集計.Rows.Add();
                    }

                    for (int rowIndex = 0; rowIndex < dgv舗装集計.Rows.Count; rowIndex++)
                    {
                        dgv舗装集計.Rows[rowIndex].HeaderCell.Value = (rowIndex + 1).ToString();
                        dgv舗装集計.Rows[rowIndex].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
            }
        }

        /// <summary>
        /// 決定クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Validation checks the model against _mode and returns an error message, or an empty
            // one when the input is acceptable.
            var viewModel = BindToViewModel();
            var resultMessage = 計算タイプValidation.Validation(viewModel, _mode);

            if (string.IsNullOrEmpty(resultMessage))
            {
                // A new entry is saved with 一時保存, and a selected entry is overwritten with
                // 一時保存の上書き. Both receive Correction's output rather than the raw model.
                if (選択データTag == null) //RibbonMenu呼出時
                {
                    _計算タイプService.一時保存(計算タイプValidation.Correction(viewModel));
                    Close();
                    return;
                }
                _計算タイプService.一時保存の上書き(計算タイプValidation.Correction(viewModel), 選択データTag);
                Close();
            }
            else
            {
                // The form stays open, so the user can correct the input and press OK again.
                MessageBox.Show(resultMessage, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btキャンセル_Click(object sender, EventArgs e)
        {
            // Closes without reading or saving any input.
            Close();
        }
    }
}
