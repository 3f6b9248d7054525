/*
 * Shows the system name with the version and the user name, both read once from
 * バージョン情報Service().Init() when the form is built; OK closes it.
 */
using System;
using System.Windows.Forms;
using 精算システム_公ます.Service.バージョン情報;

namespace 精算システム_公ます
{
    public partial class Form09バージョン情報 : Form
    {
        public Form09バージョン情報()
        {
            InitializeComponent();
            Text = Const.FormTitle.バージョン情報;
            var vm = new バージョン情報Service().Init();
            lbバージョン.Text = 公ますApplication.システム名 + "  " + vm.Version;
            lb利用者名.Text = "利用者名：" + vm.利用者名;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
