namespace 精算システム_公ます
{
    partial class Form07舗装集計入力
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form07舗装集計入力));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsm終了 = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt終了 = new System.Windows.Forms.Button();
            this.bt集計 = new System.Windows.Forms.Button();
            this.bt計算書編集 = new System.Windows.Forms.Button();
            this.bt計算実行 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.桝 = new System.Windows.Forms.TabPage();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm終了,
            this.保存ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1538, 24);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsm終了
            // 
            this.tsm終了.Name = "tsm終了";
            this.tsm終了.Size = new System.Drawing.Size(43, 20);
            this.tsm終了.Text = "終了";
            this.tsm終了.Click += new System.EventHandler(this.tsm終了_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // bt終了
            // 
            this.bt終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt終了.Location = new System.Drawing.Point(1199, 27);
            this.bt終了.Name = "bt終了";
            this.bt終了.Size = new System.Drawing.Size(88, 23);
            this.bt終了.TabIndex = 120;
            this.bt終了.Text = "終了";
            this.bt終了.UseVisualStyleBackColor = true;
            this.bt終了.Click += new System.EventHandler(this.bt終了_Click);
            // 
            // bt集計
            // 
            this.bt集計.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt集計.Location = new System.Drawing.Point(1105, 27);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(88, 23);
            this.bt集計.TabIndex = 119;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
            // 
            // bt計算書編集
            // 
            this.bt計算書編集.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt計算書編集.Location = new System.Drawing.Point(1011, 27);
            this.bt計算書編集.Name = "bt計算書編集";
            this.bt計算書編集.Size = new System.Drawing.Size(88, 23);
            this.bt計算書編集.TabIndex = 118;
            this.bt計算書編集.Text = "計算書編集";
            this.bt計算書編集.UseVisualStyleBackColor = true;
            this.bt計算書編集.Click += new System.EventHandler(this.bt計算書編集_Click);
            // 
            // bt計算実行
            // 
            this.bt計算実行.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt計算実行.Location = new System.Drawing.Point(917, 27);
            this.bt計算実行.Name = "bt計算実行";
            this.bt計算実行.Size = new System.Drawing.Size(88, 23);
            this.bt計算実行.TabIndex = 117;
            this.bt計算実行.Text = "計算実行";
            this.bt計算実行.UseVisualStyleBackColor = true;
            this.bt計算実行.Click += new System.EventHandler(this.bt計算実行_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.桝);
            this.tabControl1.Location = new System.Drawing.Point(5, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1533, 1055);
            this.tabControl1.TabIndex = 130;
            // 
            // 桝
            // 
            this.桝.AutoScroll = true;
            this.桝.Location = new System.Drawing.Point(4, 22);
            this.桝.Name = "桝";
            this.桝.Padding = new System.Windows.Forms.Padding(3);
            this.桝.Size = new System.Drawing.Size(1525, 1029);
            this.桝.TabIndex = 1;
            this.桝.Text = "舗装番号";
            this.桝.UseVisualStyleBackColor = true;
            // 
            // Form07舗装集計入力
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1538, 1123);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bt終了);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt計算書編集);
            this.Controls.Add(this.bt計算実行);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form07舗装集計入力";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form舗装集計入力";
            this.Load += new System.EventHandler(this.Form07舗装集計入力_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsm終了;
        private System.Windows.Forms.Button bt終了;
        private System.Windows.Forms.Button bt集計;
        private System.Windows.Forms.Button bt計算書編集;
        private System.Windows.Forms.Button bt計算実行;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage 桝;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
    }
}
