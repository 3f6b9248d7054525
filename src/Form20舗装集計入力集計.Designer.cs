namespace 精算システム_公ます
{
    partial class Form20舗装集計入力集計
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
            this.dgv合計 = new System.Windows.Forms.DataGridView();
            this.bt閉じる = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgv合計
            // 
            this.dgv合計.AllowUserToAddRows = false;
            this.dgv合計.AllowUserToDeleteRows = false;
            this.dgv合計.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv合計.Location = new System.Drawing.Point(12, 12);
            this.dgv合計.Name = "dgv合計";
            this.dgv合計.ReadOnly = true;
            this.dgv合計.RowHeadersVisible = false;
            this.dgv合計.Size = new System.Drawing.Size(960, 500);
            this.dgv合計.TabIndex = 0;
            // 
            // bt閉じる
            // 
            this.bt閉じる.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt閉じる.Location = new System.Drawing.Point(872, 522);
            this.bt閉じる.Name = "bt閉じる";
            this.bt閉じる.Size = new System.Drawing.Size(100, 25);
            this.bt閉じる.TabIndex = 1;
            this.bt閉じる.Text = "閉じる";
            this.bt閉じる.UseVisualStyleBackColor = true;
            this.bt閉じる.Click += new System.EventHandler(this.bt閉じる_Click);
            // 
            // Form20舗装集計入力集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 560);
            this.Controls.Add(this.dgv合計);
            this.Controls.Add(this.bt閉じる);
            this.Name = "Form20舗装集計入力集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv合計;
        private System.Windows.Forms.Button bt閉じる;
    }
}
