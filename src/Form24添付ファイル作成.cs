/*
 * When the form loads, checks the work period from the saved 工事情報. If the period is invalid, it
 * shows an error and closes without creating anything. Otherwise it creates the attachment file
 * and fills the read-only boxes with its path, the mail subject and the body, then calls 自動送信.
 * Every step runs in Load, so the checks repeat each time the form is shown.
 */
using System;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Service.添付ファイル作成;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます
{
    /// <summary>
    /// 自動送信用の添付ファイルを作り、その場所とメールの件名・本文を表示する画面
    /// </summary>
    public partial class Form24添付ファイル作成 : Form
    {
        private readonly 添付ファイル作成Service _添付ファイル作成Service = new 添付ファイル作成Service();
        private readonly 入力画面Service _入力画面Service = new 入力画面Service();

        public Form24添付ファイル作成()
        {
            InitializeComponent();
            this.Text = FormTitle.添付ファイル作成;
        }

        private void Form24添付ファイル作成_Load(object sender, EventArgs e)
        {
            // 工期チェック（着手日が日付でない→着手日エラー、完了日が日付でないか着手日より前→完了日エラー）
            var vm = DataStore.工事情報_保存データ呼出();
            int 着年 = vm.工期_着手_令和年.ConvertToInt(), 着月 = vm.工期_着手_月.ConvertToInt(), 着日 = vm.工期_着手_日.ConvertToInt();
            // The first call passes the start date as both start and end, so it checks only the
            // start date. The second call checks the start date against the completion date. A bad
            // start date is reported first.
            var message = !_入力画面Service.添付ファイル作成工期チェック(着年, 着月, 着日, 着年, 着月, 着日) ? SystemMessage.ErrMsgValidStartDate
                : !_入力画面Service.添付ファイル作成工期チェック(着年, 着月, 着日, vm.工期_完了_令和年.ConvertToInt(), vm.工期_完了_月.ConvertToInt(), vm.工期_完了_日.ConvertToInt()) ? SystemMessage.ErrMsgValidEndDate
                : null;
            // Close inside Load does not stop this method, so the return is what prevents the file
            // from being created.
            if (message != null)
            {
                MessageBox.Show(message, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Close();
                return;
            }

            // The path, subject and body are read only after the file has been created.
            _添付ファイル作成Service.Create添付ファイル();
            tb添付ファイル.Text = _添付ファイル作成Service.Get添付ファイルPath();
            tb件名.Text = _添付ファイル作成Service.Getタイトル();
            tb本文.Text = _添付ファイル作成Service.Get本文();

            // 自動送信メールウィンドウ立ち上げフラグがあればメールを開く
            _入力画面Service.自動送信();
        }

        private void bt閉じる_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
