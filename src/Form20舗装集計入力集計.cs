/*
 * Shows the per-unit-price totals for 舗装集計 or 本復旧単独 data in a single read-only grid, reusing
 * Form19's 集計表示. The service loads the data and builds the view model. The quantity columns are
 * one "n)" per location plus "合計".
 */
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Service.舗装集計入力集計;

namespace 精算システム_公ます
{
    /// <summary>
    /// 舗装集計・本復旧単独の計算結果を単価ごとに集計して見せる画面（読み取り専用）
    /// </summary>
    public partial class Form20舗装集計入力集計 : Form
    {
        private readonly 舗装集計入力集計Service _舗装集計入力集計Service = new 舗装集計入力集計Service();

        public Form20舗装集計入力集計(入力ListViewTag tag)
        {
            InitializeComponent();
            this.Text = FormTitle.集計;

            var data = _舗装集計入力集計Service.データ読み込み(tag);
            var vm = _舗装集計入力集計Service.CreateViewModel(data);

            // 数量の列は箇所ごと＋合計
            var 入力 = data.種別 == 公ます属性.入力画面種別.舗装集計 ? data.舗装集計入力 : data.本復旧単独入力;
            // Uses the computed list's count when the calculation view model and its list are both
            // non-null, otherwise the input row count. A count of 3 gives 1), 2), 3), 合計.
            var 箇所数 = 入力.舗装集計計算実行vm?.計算DataList?.Count ?? 入力.舗装集計入力DataModelList.Count;
            var 見出し = Enumerable.Range(1, 箇所数).Select(i => i + ")").Append("合計").ToList();

            Form19公ます入力集計.集計表示(dgv合計, 見出し,
                vm.合計集計DataModelList.Select(m => (m.単価コード, m.工種, m.形状, m.単位, m.数量, m.単価区分, m.施工区分)));
        }

        private void bt閉じる_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
