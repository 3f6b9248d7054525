/*
 * Edits one pavement composition on top of Form舗装構成Base and exchanges data through its BindToView
 * and BindToViewModel. The caller reads 選択舗装構成ViewModel, captured on every close, and is今回データ.
 * 元データに上書 checks three required fields, then updates or newly registers the record through the
 * service.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.舗装構成;

namespace 精算システム_公ます
{
    public partial class 舗装構成 : Form舗装構成Base
    {
        /// <summary>
        /// Becomes true after 今回データに保存 and false only after a reload returns a selection;
        /// cancelling the reload keeps it.
        /// </summary>
        public bool is今回データ { get; set; }

        public 舗装構成()
        {
            InitializeComponent();
        }

        public 舗装構成(舗装構成ViewModel 舗装構成vm)
        {
            InitializeComponent();
            // ViewModelをビューに反映
            BindToView(舗装構成vm);
        }

        private void Form15舗装構成_Load(object sender, EventArgs e)
        {
            this.Text = "舗装構成";
        }

        private void bt元データ呼出_Click(object sender, EventArgs e)
        {
            var vm = BindToViewModel();

            // The current 地区名 and 舗装識別番号 go to the lookup dialog with the fixed argument 0. A null
            // 選択舗装構成 afterwards leaves the form unchanged.
            var formroad = new Form04登録されている舗装データ呼出(vm.地区名, vm.舗装識別番号, 0);
            formroad.ShowDialog();

            if (formroad.選択舗装構成 is not null)
            {
                var 選択舗装構成 = CacheDataStore.舗装構成List.Where(a => a.ID.Equals(formroad.選択舗装構成.ID)).First();

                var 選択舗装構成詳細 = CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID.Equals(formroad.選択舗装構成.ID)).ToList();
                if (formroad.選択舗装構成 is not null)
                {
                    BindToView(_舗装構成Service.CreateViewModel(formroad.選択舗装構成.ID));
                }

                //基データを呼び出し直した場合は今回データフラグをfalseに戻す
                is今回データ = false;
            }
        }

        private void bt終了_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which captures the view model again, so closing from the
            // title bar stores it too.
            選択舗装構成ViewModel = BindToViewModel();
            Close();
        }

        private void bt今回データに保存_Click(object sender, EventArgs e)
        {
            ForceEditEnd();

            // Only the flag changes here; the data reaches the caller through 選択舗装構成ViewModel on
            // close.
            is今回データ = true;

            MessageBox.Show("今回データに保存しました。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bt元データに上書_Click(object sender, EventArgs e)
        {
            ForceEditEnd();
            var viewModel = BindToViewModel();
            //登録前のデータチェック
            var stbErrMsg = new System.Text.StringBuilder();

            if (string.IsNullOrWhiteSpace(viewModel.地区名))
            {
                stbErrMsg.Append("地区名");
            }

            if (string.IsNullOrWhiteSpace(viewModel.舗装識別番号))
            {
                // Missing names are joined with 、 in check order. Empty 地区名 and 舗装名称 give
                // 地区名、舗装構成名称が入力されていません。, and nothing is saved.
                if (!stbErrMsg.Length.Equals(0)) stbErrMsg.Append("、");
                stbErrMsg.Append("識別番号");
            }

            if (string.IsNullOrWhiteSpace(viewModel.舗装名称))
            {
                if (!stbErrMsg.Length.Equals(0)) stbErrMsg.Append("、");
                stbErrMsg.Append("舗装構成名称");
            }

            if (!stbErrMsg.Length.Equals(0))
            {
                MessageBox.Show(stbErrMsg.Append("が入力されていません。").ToString(), "舗装構成の登録", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // 登録チェック on 地区名 and 舗装識別番号 chooses between updating and new registration.
            if (_舗装構成Service.登録チェック(viewModel.地区名, viewModel.舗装識別番号))
            {   // 登録されている場合更新
                _舗装構成Service.更新(viewModel);
                MessageBox.Show("元データに保存しました。", 公ますApplication.システム名, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
            }
            else
            {   // 未登録の場合新規登録
                _舗装構成Service.新規登録(viewModel);
                MessageBox.Show("元データに保存しました。", 公ますApplication.システム名, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
            }
        }

        private void 舗装構成_FormClosing(object sender, FormClosingEventArgs e)
        {
            選択舗装構成ViewModel = BindToViewModel();
        }
    }
}
