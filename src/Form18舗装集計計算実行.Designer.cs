namespace 精算システム_公ます
{
	partial class Form18舗装集計計算実行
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form18舗装集計計算実行));
			this.tbメイン = new System.Windows.Forms.TabControl();
			this.bt集計 = new System.Windows.Forms.Button();
			this.bt編集終了 = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbメイン
			// 
			this.tbメイン.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbメイン.Location = new System.Drawing.Point(12, 56);
			this.tbメイン.Name = "tbメイン";
			this.tbメイン.SelectedIndex = 0;
			this.tbメイン.Size = new System.Drawing.Size(1874, 849);
			this.tbメイン.TabIndex = 1;
			this.tbメイン.SelectedIndexChanged += new System.EventHandler(this.tbメイン_SelectedIndexChanged);
			// 
			// bt集計
			// 
			this.bt集計.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt集計.Location = new System.Drawing.Point(1669, 30);
			this.bt集計.Name = "bt集計";
			this.bt集計.Size = new System.Drawing.Size(100, 23);
			this.bt集計.TabIndex = 71;
			this.bt集計.Text = "集計";
			this.bt集計.UseVisualStyleBackColor = true;
			this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
			// 
			// bt編集終了
			// 
			this.bt編集終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt編集終了.Location = new System.Drawing.Point(1798, 30);
			this.bt編集終了.Name = "bt編集終了";
			this.bt編集終了.Size = new System.Drawing.Size(100, 23);
			this.bt編集終了.TabIndex = 70;
			this.bt編集終了.Text = "編集終了";
			this.bt編集終了.UseVisualStyleBackColor = true;
			this.bt編集終了.Click += new System.EventHandler(this.bt編集終了_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.終了ToolStripMenuItem,
			this.保存ToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1916, 24);
			this.menuStrip1.TabIndex = 72;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// 終了ToolStripMenuItem
			// 
			this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
			this.終了ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
			this.終了ToolStripMenuItem.Text = "終了";
			this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
			// 
			// 保存ToolStripMenuItem
			// 
			this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
			this.保存ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
			this.保存ToolStripMenuItem.Text = "保存";
			this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
			// 
			// Form18舗装集計計算実行
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1916, 983);
			this.Controls.Add(this.bt集計);
			this.Controls.Add(this.bt編集終了);
			this.Controls.Add(this.tbメイン);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form18舗装集計計算実行";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form18舗装集計計算実行";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form18舗装集計計算実行_FormClosed);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.TabControl tbメイン;
		protected System.Windows.Forms.Button bt集計;
		protected System.Windows.Forms.Button bt編集終了;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
	}
}
