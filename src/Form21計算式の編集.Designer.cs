namespace 精算システム_公ます
{
    partial class Form21計算式の編集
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
            this.tx計算式 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tx計算数式 = new System.Windows.Forms.TextBox();
            this.bt決定 = new System.Windows.Forms.Button();
            this.bt元に戻す = new System.Windows.Forms.Button();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "計算式";
            // 
            // tx計算式
            // 
            this.tx計算式.Location = new System.Drawing.Point(80, 12);
            this.tx計算式.Name = "tx計算式";
            this.tx計算式.Size = new System.Drawing.Size(600, 19);
            this.tx計算式.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "数式";
            // 
            // tx計算数式
            // 
            this.tx計算数式.Location = new System.Drawing.Point(80, 42);
            this.tx計算数式.Name = "tx計算数式";
            this.tx計算数式.Size = new System.Drawing.Size(600, 19);
            this.tx計算数式.TabIndex = 1;
            // 
            // bt決定
            // 
            this.bt決定.Location = new System.Drawing.Point(360, 75);
            this.bt決定.Name = "bt決定";
            this.bt決定.Size = new System.Drawing.Size(100, 25);
            this.bt決定.TabIndex = 2;
            this.bt決定.Text = "決定";
            this.bt決定.UseVisualStyleBackColor = true;
            this.bt決定.Click += new System.EventHandler(this.bt決定_Click);
            // 
            // bt元に戻す
            // 
            this.bt元に戻す.Location = new System.Drawing.Point(470, 75);
            this.bt元に戻す.Name = "bt元に戻す";
            this.bt元に戻す.Size = new System.Drawing.Size(100, 25);
            this.bt元に戻す.TabIndex = 3;
            this.bt元に戻す.Text = "元に戻す";
            this.bt元に戻す.UseVisualStyleBackColor = true;
            this.bt元に戻す.Click += new System.EventHandler(this.bt元に戻す_Click);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(580, 75);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(100, 25);
            this.btキャンセル.TabIndex = 4;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // Form21計算式の編集
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tx計算式);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tx計算数式);
            this.Controls.Add(this.bt決定);
            this.Controls.Add(this.bt元に戻す);
            this.Controls.Add(this.btキャンセル);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form21計算式の編集";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tx計算式;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tx計算数式;
        private System.Windows.Forms.Button bt決定;
        private System.Windows.Forms.Button bt元に戻す;
        private System.Windows.Forms.Button btキャンセル;
    }
}
