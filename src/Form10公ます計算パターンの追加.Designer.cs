using System;
using System.Windows.Forms;

namespace 精算システム_公ます
{
    public class Form10公ます計算パターンの追加 : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lb公ます計算パターン;
        private System.Windows.Forms.TextBox txタイトル;
        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Button btOK;

        public string タイトル { get; set; }
        public int パターン { get; set; }

        private Service.公ます計算パターンの追加.公ます計算パターンの追加Service _公ます計算パターンの追加Service
            = new Service.公ます計算パターンの追加.公ます計算パターンの追加Service();

        public Form10公ます計算パターンの追加()
        {
            InitializeComponent();

            this.Text = "公ます計算パターンの追加";
            this.KeyPreview = true;
        }

        private void Form10公ます計算パターンの追加_Load(object sender, EventArgs e)
        {
            BindToView(_公ます計算パターンの追加Service.Init(パターン));
        }

        private void BindToView(Model.ViewModel.公ます計算パターンの追加.公ます計算パターンの追加ViewModel ViewModel)
        {
            txタイトル.Text = ViewModel.タイトル;
            lb公ます計算パターン.Text = ViewModel.パターン名;
        }

        private Model.ViewModel.公ます計算パターンの追加.公ます計算パターンの追加ViewModel BindToViewModel()
        {
            return new Model.ViewModel.公ます計算パターンの追加.公ます計算パターンの追加ViewModel()
            {
                タイトル = txタイトル.Text,
                パターン名 = lb公ます計算パターン.Text,
                パターン = パターン
            };
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            _公ます計算パターンの追加Service.追加(BindToViewModel());
            タイトル = txタイトル.Text;
            this.Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            タイトル = string.Empty;
            this.Close();
        }

        private void Form10公ます計算パターンの追加_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txタイトル.Focused &&
                    !string.IsNullOrWhiteSpace(txタイトル.Text))
                {
                    btOK.PerformClick();
                }
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form10公ます計算パターンの追加));
            lb公ます計算パターン = new System.Windows.Forms.Label();
            txタイトル = new System.Windows.Forms.TextBox();
            btキャンセル = new System.Windows.Forms.Button();
            btOK = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lb公ます計算パターン
            // 
            lb公ます計算パターン.Enabled = false;
            lb公ます計算パターン.Location = new System.Drawing.Point(12, 12);
            lb公ます計算パターン.Margin = new System.Windows.Forms.Padding(3);
            lb公ます計算パターン.Name = "lb公ます計算パターン";
            lb公ます計算パターン.Size = new System.Drawing.Size(385, 25);
            lb公ます計算パターン.TabIndex = 124;
            lb公ます計算パターン.Text = "～のタイトル";
            lb公ます計算パターン.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txタイトル
            // 
            txタイトル.Location = new System.Drawing.Point(12, 43);
            txタイトル.Name = "txタイトル";
            txタイトル.Size = new System.Drawing.Size(385, 19);
            txタイトル.TabIndex = 0;
            // 
            // btキャンセル
            // 
            btキャンセル.Location = new System.Drawing.Point(403, 42);
            btキャンセル.Name = "btキャンセル";
            btキャンセル.Size = new System.Drawing.Size(88, 23);
            btキャンセル.TabIndex = 2;
            btキャンセル.Text = "キャンセル";
            btキャンセル.UseVisualStyleBackColor = true;
            btキャンセル.Click += new System.EventHandler(btキャンセル_Click);
            // 
            // btOK
            // 
            btOK.Location = new System.Drawing.Point(403, 13);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(88, 23);
            btOK.TabIndex = 1;
            btOK.Text = "OK";
            btOK.UseVisualStyleBackColor = true;
            btOK.Click += new System.EventHandler(btOK_Click);
            // 
            // Form10公ます計算パターンの追加
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(504, 78);
            Controls.Add(btキャンセル);
            Controls.Add(btOK);
            Controls.Add(txタイトル);
            Controls.Add(lb公ます計算パターン);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Form10公ます計算パターンの追加";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Form10公ます計算パターンの追加";
            Load += new System.EventHandler(Form10公ます計算パターンの追加_Load);
            KeyDown += new KeyEventHandler(Form10公ます計算パターンの追加_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
