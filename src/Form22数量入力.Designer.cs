namespace 精算システム_公ます
{
    partial class Form22数量入力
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
            this.lb名称 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tx数量 = new System.Windows.Forms.TextBox();
            this.lb単位 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb名称
            // 
            this.lb名称.AutoSize = true;
            this.lb名称.Location = new System.Drawing.Point(12, 15);
            this.lb名称.Name = "lb名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Text = "数量";
            // 
            // tx数量
            // 
            this.tx数量.Location = new System.Drawing.Point(60, 44);
            this.tx数量.Name = "tx数量";
            this.tx数量.Size = new System.Drawing.Size(120, 19);
            this.tx数量.TabIndex = 0;
            this.tx数量.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lb単位
            // 
            this.lb単位.AutoSize = true;
            this.lb単位.Location = new System.Drawing.Point(186, 47);
            this.lb単位.Name = "lb単位";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(150, 80);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 25);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(250, 80);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(90, 25);
            this.btキャンセル.TabIndex = 2;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // Form22数量入力
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btキャンセル;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.lb名称);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tx数量);
            this.Controls.Add(this.lb単位);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btキャンセル);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form22数量入力";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb名称;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tx数量;
        private System.Windows.Forms.Label lb単位;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
    }
}
