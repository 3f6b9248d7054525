namespace 精算システム_公ます
{
    partial class 集計表作成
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
            this.dgv集計表 = new System.Windows.Forms.DataGridView();
            this.bt保存 = new System.Windows.Forms.Button();
            this.bt閉じる = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv集計表)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv集計表
            // 
            this.dgv集計表.AllowUserToAddRows = false;
            this.dgv集計表.AllowUserToDeleteRows = false;
            this.dgv集計表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv集計表.Location = new System.Drawing.Point(12, 12);
            this.dgv集計表.Name = "dgv集計表";
            this.dgv集計表.RowHeadersVisible = false;
            this.dgv集計表.Size = new System.Drawing.Size(1060, 500);
            this.dgv集計表.TabIndex = 0;
            // 
            // bt保存
            // 
            this.bt保存.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt保存.Location = new System.Drawing.Point(852, 522);
            this.bt保存.Name = "bt保存";
            this.bt保存.Size = new System.Drawing.Size(105, 30);
            this.bt保存.TabIndex = 1;
            this.bt保存.Text = "保存";
            this.bt保存.UseVisualStyleBackColor = true;
            this.bt保存.Click += new System.EventHandler(this.bt保存_Click);
            // 
            // bt閉じる
            // 
            this.bt閉じる.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt閉じる.Location = new System.Drawing.Point(967, 522);
            this.bt閉じる.Name = "bt閉じる";
            this.bt閉じる.Size = new System.Drawing.Size(105, 30);
            this.bt閉じる.TabIndex = 2;
            this.bt閉じる.Text = "閉じる";
            this.bt閉じる.UseVisualStyleBackColor = true;
            this.bt閉じる.Click += new System.EventHandler(this.bt閉じる_Click);
            // 
            // 集計表作成
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 564);
            this.Controls.Add(this.dgv集計表);
            this.Controls.Add(this.bt保存);
            this.Controls.Add(this.bt閉じる);
            this.Name = "集計表作成";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgv集計表)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgv集計表;
        private System.Windows.Forms.Button bt保存;
        private System.Windows.Forms.Button bt閉じる;
    }
}
