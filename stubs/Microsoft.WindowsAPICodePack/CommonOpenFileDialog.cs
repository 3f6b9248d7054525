// Microsoft.WindowsAPICodePack の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。
// フォルダ選択は WinForms の FolderBrowserDialog、ファイル選択は OpenFileDialog に渡す。
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None,
        Ok,
        Cancel,
    }

    public class CommonOpenFileDialog : IDisposable
    {
        public string Title { get; set; }

        public string InitialDirectory { get; set; }

        public bool IsFolderPicker { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            DialogResult result;
            if (IsFolderPicker)
            {
                using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory })
                {
                    result = dialog.ShowDialog();
                    FileName = dialog.SelectedPath;
                }
            }
            else
            {
                using (var dialog = new OpenFileDialog { Title = Title, InitialDirectory = InitialDirectory })
                {
                    result = dialog.ShowDialog();
                    FileName = dialog.FileName;
                }
            }
            return result == DialogResult.OK ? CommonFileDialogResult.Ok : CommonFileDialogResult.Cancel;
        }

        /// <summary>
        /// Dispose does nothing here, while the real class releases its native dialog; each
        /// WinForms dialog that ShowDialog uses is disposed inside its using block.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell
{
    // Form12/13 が using するだけの名前空間
    internal static class ShellNamespace
    {
    }
}
