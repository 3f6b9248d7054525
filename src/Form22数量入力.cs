/*
 * Shows the chosen unit price's name, shape and unit with its current quantity for editing. OK
 * accepts only text that parses as a decimal, writes the converted quantity into the same DTO and
 * exposes it as 数量入力選択単価dto. Cancel leaves that property null and leaves the DTO's quantity
 * unchanged.
 */
using System;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.単価の選択;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます
{
    /// <summary>
    /// 選んだ材料の数量を入力する画面
    /// </summary>
    public partial class Form22数量入力 : Form
    {
        private readonly 単価選択DTO _dto;

        /// <summary>
        /// 数量を入れた単価（キャンセルしたときは null）
        /// </summary>
        public 単価選択DTO 数量入力選択単価dto { get; private set; }

        public Form22数量入力(単価選択DTO dto)
        {
            InitializeComponent();
            this.Text = FormTitle.数量入力;
            _dto = dto;
            lb名称.Text = $"{dto.単価edm.名称} {dto.単価edm.形状}";
            lb単位.Text = dto.単価edm.単位;
            tx数量.Text = dto.数量;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The parsed value is discarded; this check only decides whether to accept the text.
            // On failure the form stays open.
            if (!decimal.TryParse(tx数量.Text, out _))
            {
                MessageBox.Show("数量を数値で入力してください。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Stores the text converted by StrConvertTo3DP_Str_清算値, not the raw input.
            _dto.数量 = tx数量.Text.StrConvertTo3DP_Str_清算値();
            数量入力選択単価dto = _dto;
            Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
