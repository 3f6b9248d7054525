namespace 精算システム_公ます
{
    partial class Form25保存確認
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
            this.bt新規保存 = new System.Windows.Forms.Button();
            this.bt上書き保存 = new System.Windows.Forms.Button();
            this.bt保存せずに閉じる = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "データを保存しますか？";
            // 
            // bt新規保存
            // 
            this.bt新規保存.Location = new System.Drawing.Point(20, 55);
            this.bt新規保存.Name = "bt新規保存";
            this.bt新規保存.Size = new System.Drawing.Size(120, 30);
            this.bt新規保存.TabIndex = 0;
            this.bt新規保存.Text = "新規保存";
            this.bt新規保存.UseVisualStyleBackColor = true;
            this.bt新規保存.Click += new System.EventHandler(this.bt新規保存_Click);
            // 
            // bt上書き保存
            // 
            this.bt上書き保存.Location = new System.Drawing.Point(150, 55);
            this.bt上書き保存.Name = "bt上書き保存";
            this.bt上書き保存.Size = new System.Drawing.Size(120, 30);
            this.bt上書き保存.TabIndex = 1;
            this.bt上書き保存.Text = "上書き保存";
            this.bt上書き保存.UseVisualStyleBackColor = true;
            this.bt上書き保存.Click += new System.EventHandler(this.bt上書き保存_Click);
            // 
            // bt保存せずに閉じる
            // 
            this.bt保存せずに閉じる.Location = new System.Drawing.Point(280, 55);
            this.bt保存せずに閉じる.Name = "bt保存せずに閉じる";
            this.bt保存せずに閉じる.Size = new System.Drawing.Size(120, 30);
            this.bt保存せずに閉じる.TabIndex = 2;
            this.bt保存せずに閉じる.Text = "保存せずに閉じる";
            this.bt保存せずに閉じる.UseVisualStyleBackColor = true;
            this.bt保存せずに閉じる.Click += new System.EventHandler(this.bt保存せずに閉じる_Click);
            // 
            // Form25保存確認
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt新規保存);
            this.Controls.Add(this.bt上書き保存);
            this.Controls.Add(this.bt保存せずに閉じる);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form25保存確認";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt新規保存;
        private System.Windows.Forms.Button bt上書き保存;
        private System.Windows.Forms.Button bt保存せずに閉じる;
    }
}
