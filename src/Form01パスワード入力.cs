/*
 * Password gate: OK, or Enter in the masked box, wraps the typed text in a view model for the
 * service's Authentication check. On success this form hides, sets 公ますApplication.工事名 to 工事名未設定,
 * shows Form02入力画面 modally, then closes once that returns. A failed check only changes the label's
 * prompt; Cancel exits the application.
 */
using System;
using System.Windows.Forms;
using 精算システム_公ます.Model.ViewModel.パスワード入力;
using 精算システム_公ます.Service.パスワード入力;

namespace 精算システム_公ます
{
    public partial class Form01パスワード入力 : Form
    {
        パスワード入力Service パスワード入力Service = new パスワード入力Service();
        public Form01パスワード入力()
        {
            InitializeComponent();
        }

        private void Formパスワード入力_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.Activate();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (パスワード入力Service.Authentication(this.BindToViewModel()))
            {
                this.Visible = false; //この2行はForm Open前に隠す
                公ますApplication.工事名 = 公ますApplication.工事名未設定;
                Form02入力画面 form02 = new Form02入力画面();
                // ShowDialog blocks until Form02 closes, so the minimize and Close below run only
                // afterwards.
                form02.ShowDialog();
                this.WindowState = FormWindowState.Minimized;
                this.Close();
                return;
            }
            lbパスワード.Text = "パスワードが違います。再入力して下さい。";
        }
        private パスワード入力ViewModel BindToViewModel()
        {
            return new パスワード入力ViewModel
            {
                Password = this.txパスワード.Text,
            };
        }

        private void txパスワード_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData matches Return only with no modifier held, so Shift+Enter does not submit.
            if (e.KeyData == Keys.Return)
            {
                btOK_Click(sender, e);
            }
        }
    }
}
