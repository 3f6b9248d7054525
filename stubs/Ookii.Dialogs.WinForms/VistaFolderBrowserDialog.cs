// Ookii.Dialogs.WinForms の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。
// WinForms の FolderBrowserDialog にそのまま渡す。
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaFolderBrowserDialog : IDisposable
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        public bool ShowNewFolderButton { get => _dialog.ShowNewFolderButton; set => _dialog.ShowNewFolderButton = value; }

        public string Description { get => _dialog.Description; set => _dialog.Description = value; }

        public string SelectedPath { get => _dialog.SelectedPath; set => _dialog.SelectedPath = value; }

        /// <summary>
        /// Always shows the classic WinForms dialog, whereas Ookii shows the Vista-style picker
        /// where supported.
        /// </summary>
        public DialogResult ShowDialog() => _dialog.ShowDialog();

        public void Dispose() => _dialog.Dispose();
    }
}
