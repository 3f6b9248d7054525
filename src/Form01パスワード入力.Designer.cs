namespace 精算システム_公ます
{
    partial class Form01パスワード入力
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form01パスワード入力));
            this.lbパスワード = new System.Windows.Forms.Label();
            this.txパスワード = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbパスワード
            // 
            this.lbパスワード.AutoSize = true;
            this.lbパスワード.Location = new System.Drawing.Point(27, 22);
            this.lbパスワード.Name = "lbパスワード";
            this.lbパスワード.Size = new System.Drawing.Size(162, 17);
            this.lbパスワード.TabIndex = 0;
            this.lbパスワード.Text = "パスワードを入力して下さい。";
            // 
            // txパスワード
            // 
            this.txパスワード.Location = new System.Drawing.Point(30, 53);
            this.txパスワード.Name = "txパスワード";
            this.txパスワード.Size = new System.Drawing.Size(150, 24);
            this.txパスワード.TabIndex = 1;
            this.txパスワード.UseSystemPasswordChar = true;
            this.txパスワード.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txパスワード_KeyDown);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(309, 22);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(309, 54);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(75, 25);
            this.btキャンセル.TabIndex = 3;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // Form01パスワード入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; // メイリオのない環境（Mono）で縮むと、ボタンの文字が描かれないため（ボタンの高さも 25）
            this.ClientSize = new System.Drawing.Size(436, 106);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txパスワード);
            this.Controls.Add(this.lbパスワード);
            this.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form01パスワード入力";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パスワード 精算システム 公ます";
            this.Load += new System.EventHandler(this.Formパスワード入力_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbパスワード;
        private System.Windows.Forms.TextBox txパスワード;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
    }
}
