namespace 精算システム_公ます
{
    partial class Form19公ます入力集計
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

        private static System.Windows.Forms.DataGridView 集計Grid(string name)
        {
            return new System.Windows.Forms.DataGridView
            {
                Name = name,
                Dock = System.Windows.Forms.DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
            };
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage桝 = new System.Windows.Forms.TabPage();
            this.tabPage取付管 = new System.Windows.Forms.TabPage();
            this.tabPage合計 = new System.Windows.Forms.TabPage();
            this.dgv桝 = 集計Grid("dgv桝");
            this.dgv取付管 = 集計Grid("dgv取付管");
            this.dgv合計 = 集計Grid("dgv合計");
            this.bt閉じる = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage桝);
            this.tabControl1.Controls.Add(this.tabPage取付管);
            this.tabControl1.Controls.Add(this.tabPage合計);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(960, 500);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage桝 / tabPage取付管 / tabPage合計
            // 
            this.tabPage桝.Controls.Add(this.dgv桝);
            this.tabPage桝.Name = "tabPage桝";
            this.tabPage桝.Text = "桝";
            this.tabPage取付管.Controls.Add(this.dgv取付管);
            this.tabPage取付管.Name = "tabPage取付管";
            this.tabPage取付管.Text = "取付管";
            this.tabPage合計.Controls.Add(this.dgv合計);
            this.tabPage合計.Name = "tabPage合計";
            this.tabPage合計.Text = "合計";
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
            // Form19公ます入力集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bt閉じる);
            this.Name = "Form19公ます入力集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage桝;
        private System.Windows.Forms.TabPage tabPage取付管;
        private System.Windows.Forms.TabPage tabPage合計;
        private System.Windows.Forms.DataGridView dgv桝;
        private System.Windows.Forms.DataGridView dgv取付管;
        private System.Windows.Forms.DataGridView dgv合計;
        private System.Windows.Forms.Button bt閉じる;
    }
}
