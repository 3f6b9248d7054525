/*
 * Asks how to save and exposes the answer through 選択保存タイプ, which the caller reads after the dialog
 * closes. Closing without pressing a button keeps the default, 保存せずに閉じる.
 */
using System;
using System.Windows.Forms;
using 精算システム_公ます.Const;

namespace 精算システム_公ます
{
    /// <summary>
    /// 保存の仕方（新規保存・上書き保存・保存せずに閉じる）を選ぶ画面
    /// </summary>
    public partial class Form25保存確認 : Form
    {
        public enum 保存
        {
            新規保存,
            上書き保存,
            保存せずに閉じる
        }

        /// <summary>
        /// 選ばれた保存の仕方（ボタンを押さずに閉じたときは保存せずに閉じる）
        /// </summary>
        public 保存 選択保存タイプ { get; private set; } = 保存.保存せずに閉じる;

        public Form25保存確認(bool isNewData)
        {
            InitializeComponent();
            this.Text = FormTitle.保存選択;

            // 新しいデータはまだ保存先がないので上書きできない
            bt上書き保存.Visible = !isNewData;
        }

        private void bt新規保存_Click(object sender, EventArgs e) => 選択(保存.新規保存);

        private void bt上書き保存_Click(object sender, EventArgs e) => 選択(保存.上書き保存);

        private void bt保存せずに閉じる_Click(object sender, EventArgs e) => 選択(保存.保存せずに閉じる);

        /// <summary>
        /// Every button records its choice first and then closes, so the property is set before the
        /// caller reads it.
        /// </summary>
        private void 選択(保存 type)
        {
            選択保存タイプ = type;
            Close();
        }
    }
}
