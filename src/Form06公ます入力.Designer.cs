namespace 精算システム_公ます
{
	partial class Form06公ます入力
	{
		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// （コントロールのフィールドと Dispose は Form06_____.cs・06_____.cs にある）
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.tsm終了 = new System.Windows.Forms.ToolStripMenuItem();
			this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label4 = new System.Windows.Forms.Label();
			this.cb施工単価使用 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cb取付管_既設 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cb新設 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tx占用延長 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tx推進ソケット_箇所 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tx本管土被り = new System.Windows.Forms.TextBox();
			this.tb桝_取付管 = new System.Windows.Forms.TabControl();
			this.tab_page_桝 = new System.Windows.Forms.TabPage();
			this.tab_page_取付管 = new System.Windows.Forms.TabPage();
			this.pl桝 = new System.Windows.Forms.Panel();
			this.rg桝 = new unvell.ReoGrid.ReoGridControl();
			this.rg公ます断面 = new unvell.ReoGrid.ReoGridControl();
			this.tb公ます断面 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pl取付管 = new System.Windows.Forms.Panel();
			this.rg取付管 = new unvell.ReoGrid.ReoGridControl();
			this.rg取付管断面 = new unvell.ReoGrid.ReoGridControl();
			this.tb取付管断面 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.tx舗装_歩_舗装構成番号 = new System.Windows.Forms.TextBox();
			this.bt舗装_歩_舗装入力 = new System.Windows.Forms.Button();
			this.dataGridView11 = new System.Windows.Forms.DataGridView();
			this.dataGridView12 = new System.Windows.Forms.DataGridView();
			this.label12 = new System.Windows.Forms.Label();
			this.tx街渠_仮復旧舗装構成番号 = new System.Windows.Forms.TextBox();
			this.bt街渠_舗装入力 = new System.Windows.Forms.Button();
			this.dataGridView13 = new System.Windows.Forms.DataGridView();
			this.dataGridView14 = new System.Windows.Forms.DataGridView();
			this.label13 = new System.Windows.Forms.Label();
			this.tx舗装_車_舗装構成番号 = new System.Windows.Forms.TextBox();
			this.bt舗装_車_舗装入力 = new System.Windows.Forms.Button();
			this.dataGridView15 = new System.Windows.Forms.DataGridView();
			this.dataGridView16 = new System.Windows.Forms.DataGridView();
			this.bt計算実行 = new System.Windows.Forms.Button();
			this.bt計算書編集 = new System.Windows.Forms.Button();
			this.bt集計 = new System.Windows.Forms.Button();
			this.bt終了 = new System.Windows.Forms.Button();
			this.menuStrip1.SuspendLayout();
			this.tb桝_取付管.SuspendLayout();
			this.pl桝.SuspendLayout();
			this.tb公ます断面.SuspendLayout();
			this.pl取付管.SuspendLayout();
			this.tb取付管断面.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm終了, this.保存ToolStripMenuItem });
			this.menuStrip1.Name = "menuStrip1";
			this.tsm終了.Name = "tsm終了";
			this.tsm終了.Text = "終了";
			this.tsm終了.Click += new System.EventHandler(this.tsm終了_Click);
			this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
			this.保存ToolStripMenuItem.Text = "保存";
			this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
			// 
			// 上段：施工単価使用・取付管・占用延長・推進ソケット・本管土被り
			// 
			this.label4.Location = new System.Drawing.Point(12, 38);
			this.label4.Size = new System.Drawing.Size(90, 20);
			this.label4.Text = "施工単価使用";
			this.cb施工単価使用.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb施工単価使用.Location = new System.Drawing.Point(105, 35);
			this.cb施工単価使用.Name = "cb施工単価使用";
			this.cb施工単価使用.Size = new System.Drawing.Size(90, 20);
			this.cb施工単価使用.TabIndex = 1;
			this.cb施工単価使用.SelectedIndexChanged += new System.EventHandler(this.cb施工単価使用_SelectedIndexChanged);
			this.label1.Location = new System.Drawing.Point(215, 38);
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.Text = "取付管 既設";
			this.cb取付管_既設.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb取付管_既設.Location = new System.Drawing.Point(298, 35);
			this.cb取付管_既設.Name = "cb取付管_既設";
			this.cb取付管_既設.Size = new System.Drawing.Size(120, 20);
			this.cb取付管_既設.TabIndex = 2;
			this.label2.Location = new System.Drawing.Point(435, 38);
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.Text = "新設";
			this.cb新設.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb新設.Location = new System.Drawing.Point(478, 35);
			this.cb新設.Name = "cb新設";
			this.cb新設.Size = new System.Drawing.Size(300, 20);
			this.cb新設.TabIndex = 3;
			this.cb新設.SelectedIndexChanged += new System.EventHandler(this.cb新設_SelectedIndexChanged);
			this.label3.Location = new System.Drawing.Point(12, 68);
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.Text = "占用延長(m)";
			this.tx占用延長.Location = new System.Drawing.Point(105, 65);
			this.tx占用延長.Name = "tx占用延長";
			this.tx占用延長.Size = new System.Drawing.Size(90, 19);
			this.tx占用延長.TabIndex = 4;
			this.label6.Location = new System.Drawing.Point(215, 68);
			this.label6.Size = new System.Drawing.Size(120, 20);
			this.label6.Text = "推進ソケット(箇所)";
			this.tx推進ソケット_箇所.Location = new System.Drawing.Point(338, 65);
			this.tx推進ソケット_箇所.Name = "tx推進ソケット_箇所";
			this.tx推進ソケット_箇所.Size = new System.Drawing.Size(80, 19);
			this.tx推進ソケット_箇所.TabIndex = 5;
			this.label7.Location = new System.Drawing.Point(435, 68);
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.Text = "本管土被り(m)";
			this.tx本管土被り.Location = new System.Drawing.Point(538, 65);
			this.tx本管土被り.Name = "tx本管土被り";
			this.tx本管土被り.Size = new System.Drawing.Size(80, 19);
			this.tx本管土被り.TabIndex = 6;
			this.tx本管土被り.TextChanged += new System.EventHandler(this.tx本管土被り_TextChanged);
			// 
			// tb桝_取付管（見出しだけのタブ。選んだ方のパネルを見せる）
			// 
			this.tb桝_取付管.Controls.Add(this.tab_page_桝);
			this.tb桝_取付管.Controls.Add(this.tab_page_取付管);
			this.tb桝_取付管.Location = new System.Drawing.Point(12, 95);
			this.tb桝_取付管.Name = "tb桝_取付管";
			this.tb桝_取付管.SelectedIndex = 0;
			this.tb桝_取付管.Size = new System.Drawing.Size(300, 24);
			this.tb桝_取付管.TabIndex = 7;
			this.tb桝_取付管.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			this.tab_page_桝.Name = "tab_page_桝";
			this.tab_page_桝.Text = "桝";
			this.tab_page_取付管.Name = "tab_page_取付管";
			this.tab_page_取付管.Text = "取付管";
			// 
			// pl桝：左上 rg桝、右上 rg公ます断面、下 断面ごとのタブ
			// 
			this.pl桝.Controls.Add(this.rg桝);
			this.pl桝.Controls.Add(this.rg公ます断面);
			this.pl桝.Controls.Add(this.tb公ます断面);
			this.pl桝.Location = new System.Drawing.Point(12, 120);
			this.pl桝.Name = "pl桝";
			this.pl桝.Size = new System.Drawing.Size(1310, 602);
			this.rg桝.Location = new System.Drawing.Point(0, 0);
			this.rg桝.Name = "rg桝";
			this.rg桝.SheetTabVisible = false;
			this.rg桝.Size = new System.Drawing.Size(460, 265);
			this.rg桝.TabIndex = 8;
			this.rg公ます断面.Location = new System.Drawing.Point(470, 0);
			this.rg公ます断面.Name = "rg公ます断面";
			this.rg公ます断面.SheetTabVisible = false;
			this.rg公ます断面.Size = new System.Drawing.Size(840, 265);
			this.rg公ます断面.TabIndex = 9;
			this.tb公ます断面.Controls.Add(this.tabPage1);
			this.tb公ます断面.Controls.Add(this.tabPage2);
			this.tb公ます断面.Location = new System.Drawing.Point(0, 272);
			this.tb公ます断面.Name = "tb公ます断面";
			this.tb公ます断面.Size = new System.Drawing.Size(900, 330);
			this.tb公ます断面.TabIndex = 10;
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "1)";
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "2)";
			// 
			// pl取付管：左上 rg取付管、右上 rg取付管断面、下 断面ごとのタブ
			// 
			this.pl取付管.Controls.Add(this.rg取付管);
			this.pl取付管.Controls.Add(this.rg取付管断面);
			this.pl取付管.Controls.Add(this.tb取付管断面);
			this.pl取付管.Location = new System.Drawing.Point(12, 120);
			this.pl取付管.Name = "pl取付管";
			this.pl取付管.Size = new System.Drawing.Size(1310, 602);
			this.rg取付管.Location = new System.Drawing.Point(0, 0);
			this.rg取付管.Name = "rg取付管";
			this.rg取付管.SheetTabVisible = false;
			this.rg取付管.Size = new System.Drawing.Size(460, 265);
			this.rg取付管.TabIndex = 8;
			this.rg取付管断面.Location = new System.Drawing.Point(470, 0);
			this.rg取付管断面.Name = "rg取付管断面";
			this.rg取付管断面.SheetTabVisible = false;
			this.rg取付管断面.Size = new System.Drawing.Size(840, 265);
			this.rg取付管断面.TabIndex = 9;
			this.tb取付管断面.Controls.Add(this.tabPage3);
			this.tb取付管断面.Controls.Add(this.tabPage4);
			this.tb取付管断面.Controls.Add(this.tabPage5);
			this.tb取付管断面.Location = new System.Drawing.Point(0, 272);
			this.tb取付管断面.Name = "tb取付管断面";
			this.tb取付管断面.Size = new System.Drawing.Size(900, 330);
			this.tb取付管断面.TabIndex = 10;
			// 
			// tabPage3〜5：旧版の舗装入力欄（断面タブはコードで作り直すので表示されない）
			// 
			this.tabPage3.Controls.Add(this.label11);
			this.tabPage3.Controls.Add(this.tx舗装_歩_舗装構成番号);
			this.tabPage3.Controls.Add(this.bt舗装_歩_舗装入力);
			this.tabPage3.Controls.Add(this.dataGridView11);
			this.tabPage3.Controls.Add(this.dataGridView12);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Text = "舗装(歩)";
			this.tabPage4.Controls.Add(this.label12);
			this.tabPage4.Controls.Add(this.tx街渠_仮復旧舗装構成番号);
			this.tabPage4.Controls.Add(this.bt街渠_舗装入力);
			this.tabPage4.Controls.Add(this.dataGridView13);
			this.tabPage4.Controls.Add(this.dataGridView14);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Text = "街渠";
			this.tabPage5.Controls.Add(this.label13);
			this.tabPage5.Controls.Add(this.tx舗装_車_舗装構成番号);
			this.tabPage5.Controls.Add(this.bt舗装_車_舗装入力);
			this.tabPage5.Controls.Add(this.dataGridView15);
			this.tabPage5.Controls.Add(this.dataGridView16);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Text = "舗装(車)";
			this.label11.Location = new System.Drawing.Point(6, 9);
			this.label11.Size = new System.Drawing.Size(145, 20);
			this.label11.Text = "舗装構成番号";
			this.tx舗装_歩_舗装構成番号.Location = new System.Drawing.Point(157, 9);
			this.tx舗装_歩_舗装構成番号.Size = new System.Drawing.Size(447, 19);
			this.tx舗装_歩_舗装構成番号.ReadOnly = true;
			this.bt舗装_歩_舗装入力.Location = new System.Drawing.Point(610, 7);
			this.bt舗装_歩_舗装入力.Size = new System.Drawing.Size(88, 23);
			this.bt舗装_歩_舗装入力.Text = "舗装入力";
			this.dataGridView11.Location = new System.Drawing.Point(15, 39);
			this.dataGridView11.Size = new System.Drawing.Size(360, 296);
			this.dataGridView12.Location = new System.Drawing.Point(375, 39);
			this.dataGridView12.Size = new System.Drawing.Size(476, 296);
			this.label12.Location = new System.Drawing.Point(6, 9);
			this.label12.Size = new System.Drawing.Size(145, 20);
			this.label12.Text = "仮復旧舗装構成番号";
			this.tx街渠_仮復旧舗装構成番号.Location = new System.Drawing.Point(157, 9);
			this.tx街渠_仮復旧舗装構成番号.Size = new System.Drawing.Size(447, 19);
			this.tx街渠_仮復旧舗装構成番号.ReadOnly = true;
			this.bt街渠_舗装入力.Location = new System.Drawing.Point(610, 7);
			this.bt街渠_舗装入力.Size = new System.Drawing.Size(88, 23);
			this.bt街渠_舗装入力.Text = "舗装入力";
			this.dataGridView13.Location = new System.Drawing.Point(15, 39);
			this.dataGridView13.Size = new System.Drawing.Size(360, 296);
			this.dataGridView14.Location = new System.Drawing.Point(375, 39);
			this.dataGridView14.Size = new System.Drawing.Size(476, 296);
			this.label13.Location = new System.Drawing.Point(6, 9);
			this.label13.Size = new System.Drawing.Size(145, 20);
			this.label13.Text = "舗装構成番号";
			this.tx舗装_車_舗装構成番号.Location = new System.Drawing.Point(157, 9);
			this.tx舗装_車_舗装構成番号.Size = new System.Drawing.Size(447, 19);
			this.tx舗装_車_舗装構成番号.ReadOnly = true;
			this.bt舗装_車_舗装入力.Location = new System.Drawing.Point(610, 7);
			this.bt舗装_車_舗装入力.Size = new System.Drawing.Size(88, 23);
			this.bt舗装_車_舗装入力.Text = "舗装入力";
			this.dataGridView15.Location = new System.Drawing.Point(15, 39);
			this.dataGridView15.Size = new System.Drawing.Size(360, 296);
			this.dataGridView16.Location = new System.Drawing.Point(375, 39);
			this.dataGridView16.Size = new System.Drawing.Size(476, 296);
			// 
			// 下段のボタン
			// 
			this.bt計算実行.Location = new System.Drawing.Point(12, 730);
			this.bt計算実行.Name = "bt計算実行";
			this.bt計算実行.Size = new System.Drawing.Size(110, 30);
			this.bt計算実行.TabIndex = 11;
			this.bt計算実行.Text = "計算実行";
			this.bt計算実行.Click += new System.EventHandler(this.bt計算実行_Click);
			this.bt計算書編集.Location = new System.Drawing.Point(130, 730);
			this.bt計算書編集.Name = "bt計算書編集";
			this.bt計算書編集.Size = new System.Drawing.Size(110, 30);
			this.bt計算書編集.TabIndex = 12;
			this.bt計算書編集.Text = "計算書編集";
			this.bt計算書編集.Click += new System.EventHandler(this.bt計算書編集_Click);
			this.bt集計.Location = new System.Drawing.Point(248, 730);
			this.bt集計.Name = "bt集計";
			this.bt集計.Size = new System.Drawing.Size(110, 30);
			this.bt集計.TabIndex = 13;
			this.bt集計.Text = "集計";
			this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
			this.bt終了.Location = new System.Drawing.Point(1208, 730);
			this.bt終了.Name = "bt終了";
			this.bt終了.Size = new System.Drawing.Size(110, 30);
			this.bt終了.TabIndex = 14;
			this.bt終了.Text = "終了";
			this.bt終了.Click += new System.EventHandler(this.bt終了_Click);
			// 
			// Form06公ます入力
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1330, 768);
			this.Controls.Add(this.pl桝);
			this.Controls.Add(this.pl取付管);
			this.Controls.Add(this.tb桝_取付管);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cb施工単価使用);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cb取付管_既設);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cb新設);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tx占用延長);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.tx推進ソケット_箇所);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.tx本管土被り);
			this.Controls.Add(this.bt計算実行);
			this.Controls.Add(this.bt計算書編集);
			this.Controls.Add(this.bt集計);
			this.Controls.Add(this.bt終了);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form06公ます入力";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "公ます入力";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form06公ます入力_FormClosing);
			this.Load += new System.EventHandler(this.Form06公ます入力_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tb桝_取付管.ResumeLayout(false);
			this.pl桝.ResumeLayout(false);
			this.tb公ます断面.ResumeLayout(false);
			this.pl取付管.ResumeLayout(false);
			this.tb取付管断面.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
