/*
 * Edits the text formula and the numeric formula of one calculation row. 決定 writes any change into
 * 編集対象Tag.Data, and the caller reads it back through 編集対象Tag. 元に戻す only puts the 原本 values back
 * into the text boxes, so nothing is stored until 決定. キャンセル closes without writing anything.
 */
using System;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算式の編集;

namespace 精算システム_公ます
{
    /// <summary>
    /// 計算実行の一行の計算式（文字の式と数式）を編集する画面
    /// </summary>
    public partial class Form21計算式の編集 : Form
    {
        /// <summary>
        /// 編集した行のタグ（キャンセルしたときは受け取ったまま）
        /// </summary>
        public 計算実行GridRowTag 編集対象Tag { get; private set; }

        public Form21計算式の編集(計算実行GridRowTag tag)
        {
            InitializeComponent();
            this.Text = FormTitle.計算式の編集;
            編集対象Tag = tag;
            BindToView(new 計算式の編集ViewModel { 計算式 = tag.Data.計算式_文字, 計算数式 = tag.Data.計算式_数式 });
        }

        private void BindToView(計算式の編集ViewModel vm)
        {
            tx計算式.Text = vm.計算式;
            tx計算数式.Text = vm.計算数式;
        }

        private 計算式の編集ViewModel BindToViewModel()
        {
            return new 計算式の編集ViewModel { 計算式 = tx計算式.Text, 計算数式 = tx計算数式.Text };
        }

        private void bt決定_Click(object sender, EventArgs e)
        {
            var vm = BindToViewModel();
            var data = 編集対象Tag.Data;
            // Stored nulls are compared as "", because the text boxes give "" for them. A null
            // original left empty therefore counts as unchanged, and nothing is written.
            if (vm.計算式 != (data.計算式_文字 ?? "") || vm.計算数式 != (data.計算式_数式 ?? ""))
            {
                data.計算式_文字 = vm.計算式;
                data.計算式_数式 = vm.計算数式;
                // 表示用の式（再表示のときに使われる）も合わせる
                data.式 = string.IsNullOrWhiteSpace(vm.計算数式) ? vm.計算式 : vm.計算式 + "\r\n" + vm.計算数式;
                // The flag compares against the 原本 values, not the previous edit. With 原本 "A",
                // editing to "B" sets it true, and a later edit back to "A" sets it false.
                data.計算式変更フラグ = vm.計算式 != (data.計算式_文字_原本 ?? "") || vm.計算数式 != (data.計算式_数式_原本 ?? "");
            }
            // Closes whether or not anything was changed.
            Close();
        }

        private void bt元に戻す_Click(object sender, EventArgs e)
        {
            // Only the text boxes change here; Data stays as it was until 決定 is pressed.
            BindToView(new 計算式の編集ViewModel { 計算式 = 編集対象Tag.Data.計算式_文字_原本, 計算数式 = 編集対象Tag.Data.計算式_数式_原本 });
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
