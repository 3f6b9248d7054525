/*
 * Lets the user look up, save and delete pavement structure records identified by district name
 * and identification number. Each handler first reads the form's inputs through BindToViewModel.
 * Lookup and delete both open the Form04 dialog filtered by the current district and number, with
 * a mode flag. Saving validates three fields, then asks _舗装構成Service whether the key exists and
 * either updates or inserts after a confirmation.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using 精算システム_公ます.Model;
using 精算システム_公ます.Model.ViewModel.舗装構成;

namespace 精算システム_公ます
{
    public partial class Form03登録されている舗装構成 : Form舗装構成Base
    {
        public Form03登録されている舗装構成()
        {
            InitializeComponent();
            Text = "登録されている舗装構成";
        }


        private void Form03登録されている舗装構成_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterParent;
            // 車道を選択状態にする
            rd車道.Checked = true;
        }

        #region -------------------- スロットメソッド --------------------
        private void bt呼出_Click_1(object sender, EventArgs e)
        {
            舗装構成ViewModel 舗装構成情報 = BindToViewModel();
            // プロバイダー番号（データ区分）：0：呼出、１：削除
            Form04登録されている舗装データ呼出 form04 = new Form04登録されている舗装データ呼出(舗装構成情報.地区名, 舗装構成情報.舗装識別番号, 0);
            form04.ShowDialog();
            // A null selection means the dialog closed without a choice, so the displayed values
            // stay unchanged.
            if (form04.選択舗装構成 != null)
            {
                // The full record is reloaded from the service by the selected ID and not taken
                // from the dialog's selection object.
                BindToView(_舗装構成Service.CreateViewModel(form04.選択舗装構成.ID));
            }
        }

        private void bt終了_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt登録_上書_Click(object sender, EventArgs e)
        {
            ForceEditEnd();
            舗装構成ViewModel 舗装構成情報 = BindToViewModel();

            StringBuilder sb = new StringBuilder();
            // Missing field names are joined with "、". For example, an empty district and name
            // produce "地区名、舗装構成名称が入力されていません。".
            if (string.IsNullOrWhiteSpace(舗装構成情報.地区名)) sb.Append("地区名");
            if (string.IsNullOrWhiteSpace(舗装構成情報.舗装識別番号))
            {
                if (!sb.Length.Equals(0)) sb.Append("、");
                sb.Append("識別番号");
            }
            if (string.IsNullOrWhiteSpace(舗装構成情報.舗装名称))
            {
                if (!sb.Length.Equals(0)) sb.Append("、");
                sb.Append("舗装構成名称");
            }

            if (!sb.Length.Equals(0))
            {
                MessageBox.Show(sb.Append("が入力されていません。").ToString(), "舗装構成の登録", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // A true result takes the overwrite path through 更新, and false takes 新規登録.
                // Answering No at either prompt saves nothing.
                if (_舗装構成Service.登録チェック(舗装構成情報.地区名, 舗装構成情報.舗装識別番号))
                {
                    DialogResult dr = MessageBox.Show("同じ識別番号があります。上書きしてもよろしいですか？", "舗装構成の上書き", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Yes)
                    {
                        _舗装構成Service.更新(舗装構成情報);
                        MessageBox.Show("元データに保存しました。", 公ますApplication.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    DialogResult dr = MessageBox.Show("追加して保存してもよろしいですか？", "舗装構成の登録", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Yes)
                    {
                        _舗装構成Service.新規登録(舗装構成情報);
                        MessageBox.Show("元データに保存しました。", 公ますApplication.システム名, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

        }

        private void bt削除_Click(object sender, EventArgs e)
        {
            舗装構成ViewModel 舗装構成情報 = BindToViewModel();
            // プロバイダー番号（データ区分）：0：呼出、１：削除
            Form04登録されている舗装データ呼出 form04 = new Form04登録されている舗装データ呼出(舗装構成情報.地区名, 舗装構成情報.舗装識別番号, 1);
            form04.ShowDialog();
        }
        #endregion
    }
}
