/*
 * Shows the summary table built by 集計表作成Service. The grid columns are the six 前列, then one
 * quantity column per input in 並び順, then 後列; the last 数量 cell, the total, lands under 計. Only the
 * last two columns, 清算値 and 備考, are editable. 保存 copies them back into the row models by row index
 * and passes the list to the service.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.集計表作成;
using 精算システム_公ます.Service.入力画面;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます
{
    /// <summary>
    /// 集計表：全入力データの数量を単価コード・単価区分・施工区分ごとに表示し、清算値と備考を入力する画面
    /// </summary>
    public partial class 集計表作成 : Form
    {
        private static readonly string[] 前列 = { "単価コード", "単価区分", "施工区分", "工種", "形状", "単位" };
        private static readonly string[] 後列 = { "計", "合計", "清算値", "備考" };

        private readonly 集計表作成Service _集計表作成Service = new 集計表作成Service();
        private readonly 集計表作成ViewModel _viewModel;

        public 集計表作成()
        {
            InitializeComponent();
            this.Text = FormTitle.集計表作成;
            _viewModel = _集計表作成Service.CreateViewModel();
            BindToView();
        }

        private void BindToView()
        {
            foreach (var (name, i) in 前列.Concat(_viewModel.集計対象名List).Concat(後列).Select((name, i) => (name, i)))
            {
                dgv集計表.Columns.Add("col" + i, name);
            }
            foreach (DataGridViewColumn col in dgv集計表.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.ReadOnly = col.Index < dgv集計表.Columns.Count - 2; // 清算値・備考だけ入力できる
            }
            foreach (var a in _viewModel.集計表作成DataModelList)
            {
                // Grid row i matches _viewModel.集計表作成DataModelList[i], and bt保存_Click relies on
                // this. The match holds because adding rows, deleting rows and sorting are all
                // turned off.
                dgv集計表.Rows.Add(new[] { a.単価コード, a.単価区分, a.施工区分, a.工種, a.形状, a.単位 }
                    .Concat(a.数量).Concat(new[] { a.合計, a.清算値, a.備考 }).ToArray());
            }
        }

        private void bt保存_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so its value is read below.
            dgv集計表.EndEdit();
            var 清算値列 = dgv集計表.Columns.Count - 2;
            foreach (var (a, i) in _viewModel.集計表作成DataModelList.Select((a, i) => (a, i)))
            {
                a.清算値 = dgv集計表.Rows[i].Cells[清算値列].Value.ConvertToString();
                a.備考 = dgv集計表.Rows[i].Cells[清算値列 + 1].Value.ConvertToString();
            }
            _集計表作成Service.保存(_viewModel.集計表作成DataModelList);
            Close();
        }

        private void bt閉じる_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
