/*
 * Loads the 公ます data for the given tag, builds a view model and passes it through AdjustData, then
 * fills three read-only grids: 桝, 取付管 and the overall 合計. The quantity columns of the first two
 * grids come from each grid's own section count: "全体", one "n)" per section, then "合計". Each model
 * row is flattened into a tuple by ToRow, so the shared static 集計表示, which Form20 also calls, can
 * lay out every grid the same way.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.公ます入力集計;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Service.公ます入力集計;

namespace 精算システム_公ます
{
    /// <summary>
    /// 公ますの計算結果を単価ごとに集計して見せる画面（読み取り専用）
    /// </summary>
    public partial class Form19公ます入力集計 : Form
    {
        private readonly 公ます入力集計Service _公ます入力集計Service = new 公ます入力集計Service();

        public Form19公ます入力集計(入力ListViewTag tag)
        {
            InitializeComponent();
            this.Text = FormTitle.集計;

            var data = _公ます入力集計Service.データ読み込み(tag);
            // The view model from CreateViewModel goes through AdjustData before anything is
            // shown.
            var vm = _公ます入力集計Service.AdjustData(_公ます入力集計Service.CreateViewModel(data));

            // The 桝 grid is sized by 公ます断面List and the 取付管 grid by 取付管断面List, so the two grids can
            // have different column counts.
            集計表示(dgv桝, 断面見出し(data.公ます_詳細.公ます断面List.Count), vm.桝入力集計DataModelList.Select(ToRow));
            集計表示(dgv取付管, 断面見出し(data.公ます_詳細.取付管断面List.Count), vm.取付管入力集計DataModelList.Select(ToRow));
            集計表示(dgv合計, new List<string> { "桝", "取付管", "復旧", "合計" }, vm.合計集計DataModelList.Select(ToRow));
        }

        /// <summary>
        /// For example, 断面数 2 gives 全体, 1), 2), 合計, which is four quantity columns. 断面数 0 gives
        /// only 全体 and 合計.
        /// </summary>
        private static List<string> 断面見出し(int 断面数)
        {
            var list = new List<string> { "全体" };
            list.AddRange(Enumerable.Range(1, 断面数).Select(i => i + ")"));
            list.Add("合計");
            return list;
        }

        private static (string, string, string, string, List<string>, string, string) ToRow(公ます入力集計DataModel m)
            => (m.単価コード, m.工種, m.形状, m.単位, m.数量, m.単価区分, m.施工区分);

        /// <summary>
        /// 集計表（単価コード, 工種, 形状, 単位, 数量…, 単価区分, 施工区分）を表示する（Form20 でも使う）
        /// </summary>
        internal static void 集計表示(DataGridView dgv, List<string> 数量見出し,
            IEnumerable<(string 単価コード, string 工種, string 形状, string 単位, List<string> 数量, string 単価区分, string 施工区分)> rows)
        {
            dgv.Columns.Clear();
            // Column order is four fixed columns, then one column per quantity header, then 単価区分
            // and 施工区分. The quantity columns therefore sit at indexes 4 to 4+n-1.
            foreach (var title in new[] { "単価コード", "工種", "形状", "単位" }.Concat(数量見出し).Concat(new[] { "単価区分", "施工区分" }))
            {
                dgv.Columns.Add(title, title);
            }
            foreach (var r in rows)
            {
                // Fits each row's quantities to the header count. With three headers and 数量
                // ["1.000","2.000"], the cells are "1.000", "2.000", "". Values beyond the header
                // count are dropped.
                var 数量 = Enumerable.Range(0, 数量見出し.Count).Select(i => (object)(i < r.数量.Count ? r.数量[i] : ""));
                dgv.Rows.Add(new object[] { r.単価コード, r.工種, r.形状, r.単位 }.Concat(数量).Concat(new object[] { r.単価区分, r.施工区分 }).ToArray());
            }
            // Right-aligns only the quantity columns, starting at index 4 after the four fixed
            // columns.
            for (var i = 4; i < 4 + 数量見出し.Count; i++)
            {
                dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            dgv.AutoResizeColumns();
        }

        private void bt閉じる_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
