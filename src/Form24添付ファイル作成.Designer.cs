namespace 精算システム_公ます
{
    partial class Form24添付ファイル作成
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb添付ファイル = new System.Windows.Forms.TextBox();
            this.tb件名 = new System.Windows.Forms.TextBox();
            this.tb本文 = new System.Windows.Forms.TextBox();
            this.bt閉じる = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "添付ファイル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "件名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "本文";
            // 
            // tb添付ファイル
            // 
            this.tb添付ファイル.Location = new System.Drawing.Point(90, 12);
            this.tb添付ファイル.Name = "tb添付ファイル";
            this.tb添付ファイル.ReadOnly = true;
            this.tb添付ファイル.Size = new System.Drawing.Size(480, 19);
            this.tb添付ファイル.TabIndex = 0;
            // 
            // tb件名
            // 
            this.tb件名.Location = new System.Drawing.Point(90, 42);
            this.tb件名.Name = "tb件名";
            this.tb件名.ReadOnly = true;
            this.tb件名.Size = new System.Drawing.Size(480, 19);
            this.tb件名.TabIndex = 1;
            // 
            // tb本文
            // 
            this.tb本文.Location = new System.Drawing.Point(90, 72);
            this.tb本文.Multiline = true;
            this.tb本文.Name = "tb本文";
            this.tb本文.ReadOnly = true;
            this.tb本文.Size = new System.Drawing.Size(480, 100);
            this.tb本文.TabIndex = 2;
            // 
            // bt閉じる
            // 
            this.bt閉じる.Location = new System.Drawing.Point(465, 185);
            this.bt閉じる.Name = "bt閉じる";
            this.bt閉じる.Size = new System.Drawing.Size(105, 30);
            this.bt閉じる.TabIndex = 3;
            this.bt閉じる.Text = "閉じる";
            this.bt閉じる.UseVisualStyleBackColor = true;
            this.bt閉じる.Click += new System.EventHandler(this.bt閉じる_Click);
            // 
            // Form24添付ファイル作成
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 227);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb添付ファイル);
            this.Controls.Add(this.tb件名);
            this.Controls.Add(this.tb本文);
            this.Controls.Add(this.bt閉じる);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form24添付ファイル作成";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Form24添付ファイル作成_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb添付ファイル;
        private System.Windows.Forms.TextBox tb件名;
        private System.Windows.Forms.TextBox tb本文;
        private System.Windows.Forms.Button bt閉じる;
    }
}
