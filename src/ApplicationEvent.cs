/*
 * Starts the Windows Forms application. Main hooks three global exception sources before any other
 * startup step runs: UI thread exceptions, unhandled exceptions in the app domain, and unobserved
 * task exceptions. It then starts 公ますApplication, sets the rendering defaults, runs the default
 * data check, and opens the password form as the main window. Every handler passes its exception
 * to ShowErrorMessage, which shows the same error dialog.
 */
using NLog;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace 精算システム_公ます
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            公ますApplication.Start();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DataStore.デフォルトデータチェック();
            Application.Run(new Form01パスワード入力());
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ShowErrorMessage(e.Exception, "エラーが発生しました。");
        }

        public static void ShowErrorMessage(Exception ex, string extraMessage)
        {
            // The dialog shows the lead text, then the exception message, then the inner
            // exception's message if there is one; inner exceptions nested deeper than that are
            // not shown.
            var message = extraMessage
                + Environment.NewLine
                + "【エラー内容】"
                + Environment.NewLine
                + ex.Message
                + Environment.NewLine;
            if (ex.InnerException != null)
                message += ex.InnerException.Message + Environment.NewLine;
            MessageBox.Show(message, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowErrorMessage((Exception)e.ExceptionObject, "エラーが発生しました。");
        }

        private static void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            ShowErrorMessage(e.Exception, "エラーが発生しました。");
        }

    }
}
