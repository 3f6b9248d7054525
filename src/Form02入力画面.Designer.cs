namespace 精算システム_公ます
{
    partial class Form02入力画面
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form02入力画面));
            this.bt工事情報 = new System.Windows.Forms.Button();
            this.bt計算表作成 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmファイル = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm新規作成 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm開く = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm保存 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm別名保存 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm登録されている舗装構成 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmメール = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.デフォルトメールの確認ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmバージョン情報 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm終了 = new System.Windows.Forms.ToolStripMenuItem();
            this.bt集計表作成 = new System.Windows.Forms.Button();
            this.bt図面配置_出力 = new System.Windows.Forms.Button();
            this.bt完了届_内訳書 = new System.Windows.Forms.Button();
            this.btデータ修正 = new System.Windows.Forms.Button();
            this.bt追加 = new System.Windows.Forms.Button();
            this.bt分割修正 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbL桝_車道 = new System.Windows.Forms.PictureBox();
            this.pb小L桝_車道 = new System.Windows.Forms.PictureBox();
            this.pb境石_桝_歩道_植栽ブロック_植樹帯 = new System.Windows.Forms.PictureBox();
            this.pb境石_桝_車道 = new System.Windows.Forms.PictureBox();
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道 = new System.Windows.Forms.PictureBox();
            this.pb境石_桝_歩道_街きょ_車道 = new System.Windows.Forms.PictureBox();
            this.bt自動送信 = new System.Windows.Forms.Button();
            this.lb出張所 = new System.Windows.Forms.Label();
            this.lb日付 = new System.Windows.Forms.Label();
            this.lbバージョン = new System.Windows.Forms.Label();
            this.lvデータ = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbL桝_車道)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb小L桝_車道)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_歩道_植栽ブロック_植樹帯)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_車道)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_歩道_街きょ_車道)).BeginInit();
            this.SuspendLayout();
            // 
            // bt工事情報
            // 
            this.bt工事情報.Location = new System.Drawing.Point(107, 40);
            this.bt工事情報.Name = "bt工事情報";
            this.bt工事情報.Size = new System.Drawing.Size(115, 32);
            this.bt工事情報.TabIndex = 0;
            this.bt工事情報.Text = "工事情報";
            this.bt工事情報.UseVisualStyleBackColor = true;
            this.bt工事情報.Click += new System.EventHandler(this.bt工事情報_Click);
            // 
            // bt計算表作成
            // 
            this.bt計算表作成.Location = new System.Drawing.Point(228, 40);
            this.bt計算表作成.Name = "bt計算表作成";
            this.bt計算表作成.Size = new System.Drawing.Size(115, 32);
            this.bt計算表作成.TabIndex = 1;
            this.bt計算表作成.Text = "計算表作成";
            this.bt計算表作成.UseVisualStyleBackColor = true;
            this.bt計算表作成.Click += new System.EventHandler(this.bt計算表作成_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmファイル,
            this.tsm登録されている舗装構成,
            this.tsmメール,
            this.tsmバージョン情報,
            this.tsm終了});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1315, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmファイル
            // 
            this.tsmファイル.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm新規作成,
            this.tsm開く,
            this.toolStripSeparator1,
            this.tsm保存,
            this.tsm別名保存});
            this.tsmファイル.Name = "tsmファイル";
            this.tsmファイル.Size = new System.Drawing.Size(53, 20);
            this.tsmファイル.Text = "ファイル";
            this.tsmファイル.DropDownOpening += new System.EventHandler(this.tsmファイル_DropDownOpening);
            this.tsmファイル.Click += new System.EventHandler(this.tsmファイル_Click);
            // 
            // tsm新規作成
            // 
            this.tsm新規作成.Name = "tsm新規作成";
            this.tsm新規作成.Size = new System.Drawing.Size(132, 22);
            this.tsm新規作成.Text = "新規作成";
            this.tsm新規作成.Click += new System.EventHandler(this.tsm新規作成_Click);
            // 
            // tsm開く
            // 
            this.tsm開く.Name = "tsm開く";
            this.tsm開く.Size = new System.Drawing.Size(132, 22);
            this.tsm開く.Text = "開く";
            this.tsm開く.Click += new System.EventHandler(this.tsm開く_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(129, 6);
            // 
            // tsm保存
            // 
            this.tsm保存.Name = "tsm保存";
            this.tsm保存.Size = new System.Drawing.Size(132, 22);
            this.tsm保存.Text = "保存";
            this.tsm保存.Click += new System.EventHandler(this.tsm保存_Click);
            // 
            // tsm別名保存
            // 
            this.tsm別名保存.Name = "tsm別名保存";
            this.tsm別名保存.Size = new System.Drawing.Size(132, 22);
            this.tsm別名保存.Text = "別名で保存";
            this.tsm別名保存.Visible = false;
            this.tsm別名保存.Click += new System.EventHandler(this.tsm別名で保存_Click);
            // 
            // tsm登録されている舗装構成
            // 
            this.tsm登録されている舗装構成.Name = "tsm登録されている舗装構成";
            this.tsm登録されている舗装構成.Size = new System.Drawing.Size(138, 20);
            this.tsm登録されている舗装構成.Text = "登録されている舗装構成";
            this.tsm登録されている舗装構成.Click += new System.EventHandler(this.tsm登録されている舗装構成_Click);
            // 
            // tsmメール
            // 
            this.tsmメール.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.デフォルトメールの確認ToolStripMenuItem});
            this.tsmメール.Name = "tsmメール";
            this.tsmメール.Size = new System.Drawing.Size(45, 20);
            this.tsmメール.Text = "メール";
            this.tsmメール.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(228, 22);
            this.toolStripMenuItem1.Text = "自動送信でメールウィンドウを開く";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // デフォルトメールの確認ToolStripMenuItem
            // 
            this.デフォルトメールの確認ToolStripMenuItem.Name = "デフォルトメールの確認ToolStripMenuItem";
            this.デフォルトメールの確認ToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.デフォルトメールの確認ToolStripMenuItem.Text = "デフォルトメールの確認";
            this.デフォルトメールの確認ToolStripMenuItem.Click += new System.EventHandler(this.デフォルトメールの確認ToolStripMenuItem_Click);
            // 
            // tsmバージョン情報
            // 
            this.tsmバージョン情報.Name = "tsmバージョン情報";
            this.tsmバージョン情報.Size = new System.Drawing.Size(87, 20);
            this.tsmバージョン情報.Text = "バージョン情報";
            this.tsmバージョン情報.Click += new System.EventHandler(this.tsmバージョン情報_Click);
            // 
            // tsm終了
            // 
            this.tsm終了.Name = "tsm終了";
            this.tsm終了.Size = new System.Drawing.Size(43, 20);
            this.tsm終了.Text = "終了";
            this.tsm終了.Click += new System.EventHandler(this.tsm終了_Click);
            // 
            // bt集計表作成
            // 
            this.bt集計表作成.Location = new System.Drawing.Point(349, 40);
            this.bt集計表作成.Name = "bt集計表作成";
            this.bt集計表作成.Size = new System.Drawing.Size(115, 32);
            this.bt集計表作成.TabIndex = 2;
            this.bt集計表作成.Text = "集計表作成";
            this.bt集計表作成.UseVisualStyleBackColor = true;
            this.bt集計表作成.Click += new System.EventHandler(this.bt集計表作成_Click);
            // 
            // bt図面配置_出力
            // 
            this.bt図面配置_出力.Location = new System.Drawing.Point(591, 40);
            this.bt図面配置_出力.Name = "bt図面配置_出力";
            this.bt図面配置_出力.Size = new System.Drawing.Size(115, 32);
            this.bt図面配置_出力.TabIndex = 5;
            this.bt図面配置_出力.Text = "図面配置・出力";
            this.bt図面配置_出力.UseVisualStyleBackColor = true;
            this.bt図面配置_出力.Click += new System.EventHandler(this.bt図面配置_出力_Click);
            // 
            // bt完了届_内訳書
            // 
            this.bt完了届_内訳書.Location = new System.Drawing.Point(470, 40);
            this.bt完了届_内訳書.Name = "bt完了届_内訳書";
            this.bt完了届_内訳書.Size = new System.Drawing.Size(115, 32);
            this.bt完了届_内訳書.TabIndex = 3;
            this.bt完了届_内訳書.Text = "完了届・内訳書";
            this.bt完了届_内訳書.UseVisualStyleBackColor = true;
            this.bt完了届_内訳書.Click += new System.EventHandler(this.bt完了届_内訳書_Click);
            // 
            // btデータ修正
            // 
            this.btデータ修正.Location = new System.Drawing.Point(591, 164);
            this.btデータ修正.Name = "btデータ修正";
            this.btデータ修正.Size = new System.Drawing.Size(115, 32);
            this.btデータ修正.TabIndex = 8;
            this.btデータ修正.Text = "データ修正";
            this.btデータ修正.UseVisualStyleBackColor = true;
            this.btデータ修正.Click += new System.EventHandler(this.btデータ修正_Click);
            // 
            // bt追加
            // 
            this.bt追加.Location = new System.Drawing.Point(591, 238);
            this.bt追加.Name = "bt追加";
            this.bt追加.Size = new System.Drawing.Size(115, 32);
            this.bt追加.TabIndex = 9;
            this.bt追加.Text = "追加";
            this.bt追加.UseVisualStyleBackColor = true;
            this.bt追加.Click += new System.EventHandler(this.bt追加_Click);
            // 
            // bt分割修正
            // 
            this.bt分割修正.Location = new System.Drawing.Point(591, 288);
            this.bt分割修正.Name = "bt分割修正";
            this.bt分割修正.Size = new System.Drawing.Size(115, 32);
            this.bt分割修正.TabIndex = 10;
            this.bt分割修正.Text = "分割修正";
            this.bt分割修正.UseVisualStyleBackColor = true;
            this.bt分割修正.Click += new System.EventHandler(this.bt分割修正_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.pbL桝_車道);
            this.groupBox1.Controls.Add(this.pb小L桝_車道);
            this.groupBox1.Controls.Add(this.pb境石_桝_歩道_植栽ブロック_植樹帯);
            this.groupBox1.Controls.Add(this.pb境石_桝_車道);
            this.groupBox1.Controls.Add(this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道);
            this.groupBox1.Controls.Add(this.pb境石_桝_歩道_街きょ_車道);
            this.groupBox1.Location = new System.Drawing.Point(754, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 735);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            // 
            // pbL桝_車道
            // 
            this.pbL桝_車道.Image = global::精算システム_公ます.Properties.Resources.ButtonImage6;
            this.pbL桝_車道.Location = new System.Drawing.Point(211, 474);
            this.pbL桝_車道.Name = "pbL桝_車道";
            this.pbL桝_車道.Size = new System.Drawing.Size(172, 105);
            this.pbL桝_車道.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbL桝_車道.TabIndex = 33;
            this.pbL桝_車道.TabStop = false;
            this.pbL桝_車道.Click += new System.EventHandler(this.pbL桝_車道_Click);
            // 
            // pb小L桝_車道
            // 
            this.pb小L桝_車道.Image = global::精算システム_公ます.Properties.Resources.ButtonImage5;
            this.pb小L桝_車道.Location = new System.Drawing.Point(21, 474);
            this.pb小L桝_車道.Name = "pb小L桝_車道";
            this.pb小L桝_車道.Size = new System.Drawing.Size(172, 105);
            this.pb小L桝_車道.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb小L桝_車道.TabIndex = 32;
            this.pb小L桝_車道.TabStop = false;
            this.pb小L桝_車道.Click += new System.EventHandler(this.pb小L桝_車道_Click);
            // 
            // pb境石_桝_歩道_植栽ブロック_植樹帯
            // 
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.Image = global::精算システム_公ます.Properties.Resources.ButtonImage4;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.Location = new System.Drawing.Point(21, 363);
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.Name = "pb境石_桝_歩道_植栽ブロック_植樹帯";
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.Size = new System.Drawing.Size(362, 105);
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.TabIndex = 31;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.TabStop = false;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯.Click += new System.EventHandler(this.pb境石_桝_歩道_植栽ブロック_植樹帯_Click);
            // 
            // pb境石_桝_車道
            // 
            this.pb境石_桝_車道.Image = global::精算システム_公ます.Properties.Resources.ButtonImage3;
            this.pb境石_桝_車道.Location = new System.Drawing.Point(21, 252);
            this.pb境石_桝_車道.Name = "pb境石_桝_車道";
            this.pb境石_桝_車道.Size = new System.Drawing.Size(362, 105);
            this.pb境石_桝_車道.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb境石_桝_車道.TabIndex = 30;
            this.pb境石_桝_車道.TabStop = false;
            this.pb境石_桝_車道.Click += new System.EventHandler(this.pb境石_桝_車道_Click);
            // 
            // pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道
            // 
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.Image = global::精算システム_公ます.Properties.Resources.ButtonImage2;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.Location = new System.Drawing.Point(21, 141);
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.Name = "pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道";
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.Size = new System.Drawing.Size(362, 105);
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.TabIndex = 29;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.TabStop = false;
            this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道.Click += new System.EventHandler(this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道_Click);
            // 
            // pb境石_桝_歩道_街きょ_車道
            // 
            this.pb境石_桝_歩道_街きょ_車道.Image = global::精算システム_公ます.Properties.Resources.ButtonImage1;
            this.pb境石_桝_歩道_街きょ_車道.Location = new System.Drawing.Point(21, 31);
            this.pb境石_桝_歩道_街きょ_車道.Name = "pb境石_桝_歩道_街きょ_車道";
            this.pb境石_桝_歩道_街きょ_車道.Size = new System.Drawing.Size(362, 105);
            this.pb境石_桝_歩道_街きょ_車道.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb境石_桝_歩道_街きょ_車道.TabIndex = 23;
            this.pb境石_桝_歩道_街きょ_車道.TabStop = false;
            this.pb境石_桝_歩道_街きょ_車道.Click += new System.EventHandler(this.pb境石_桝_歩道_街きょ_車道_Click);
            // 
            // bt自動送信
            // 
            this.bt自動送信.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bt自動送信.Location = new System.Drawing.Point(945, 84);
            this.bt自動送信.Name = "bt自動送信";
            this.bt自動送信.Size = new System.Drawing.Size(115, 32);
            this.bt自動送信.TabIndex = 17;
            this.bt自動送信.Text = "添付ファイル作成";
            this.bt自動送信.UseVisualStyleBackColor = false;
            this.bt自動送信.Click += new System.EventHandler(this.bt自動送信_Click);
            // 
            // lb出張所
            // 
            this.lb出張所.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb出張所.Location = new System.Drawing.Point(107, 89);
            this.lb出張所.Name = "lb出張所";
            this.lb出張所.Size = new System.Drawing.Size(423, 25);
            this.lb出張所.TabIndex = 19;
            this.lb出張所.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb日付
            // 
            this.lb日付.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb日付.Location = new System.Drawing.Point(536, 89);
            this.lb日付.Name = "lb日付";
            this.lb日付.Size = new System.Drawing.Size(226, 25);
            this.lb日付.TabIndex = 20;
            this.lb日付.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbバージョン
            // 
            this.lbバージョン.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lbバージョン.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbバージョン.Location = new System.Drawing.Point(804, 89);
            this.lbバージョン.Name = "lbバージョン";
            this.lbバージョン.Size = new System.Drawing.Size(124, 25);
            this.lbバージョン.TabIndex = 21;
            this.lbバージョン.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvデータ
            // 
            this.lvデータ.ContextMenuStrip = this.contextMenuStrip1;
            this.lvデータ.HideSelection = false;
            this.lvデータ.Location = new System.Drawing.Point(107, 134);
            this.lvデータ.Name = "lvデータ";
            this.lvデータ.Size = new System.Drawing.Size(423, 735);
            this.lvデータ.TabIndex = 23;
            this.lvデータ.UseCompatibleStateImageBehavior = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form02入力画面
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1315, 923);
            this.Controls.Add(this.lvデータ);
            this.Controls.Add(this.lbバージョン);
            this.Controls.Add(this.lb日付);
            this.Controls.Add(this.lb出張所);
            this.Controls.Add(this.bt自動送信);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt分割修正);
            this.Controls.Add(this.bt追加);
            this.Controls.Add(this.btデータ修正);
            this.Controls.Add(this.bt完了届_内訳書);
            this.Controls.Add(this.bt図面配置_出力);
            this.Controls.Add(this.bt集計表作成);
            this.Controls.Add(this.bt計算表作成);
            this.Controls.Add(this.bt工事情報);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form02入力画面";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.Form02入力画面_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form02入力画面_FormClosing);
            this.Load += new System.EventHandler(this.Form入力画面_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbL桝_車道)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb小L桝_車道)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_歩道_植栽ブロック_植樹帯)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_車道)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb境石_桝_歩道_街きょ_車道)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button bt工事情報;
        private System.Windows.Forms.Button bt計算表作成;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmファイル;
        private System.Windows.Forms.ToolStripMenuItem tsm登録されている舗装構成;
        private System.Windows.Forms.ToolStripMenuItem tsmメール;
        private System.Windows.Forms.ToolStripMenuItem tsmバージョン情報;
        private System.Windows.Forms.ToolStripMenuItem tsm終了;
        private System.Windows.Forms.Button bt集計表作成;
        private System.Windows.Forms.Button bt図面配置_出力;
        private System.Windows.Forms.Button bt完了届_内訳書;
        private System.Windows.Forms.Button btデータ修正;
        private System.Windows.Forms.Button bt追加;
        private System.Windows.Forms.Button bt分割修正;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bt自動送信;
        private System.Windows.Forms.ToolStripMenuItem tsm新規作成;
        private System.Windows.Forms.ToolStripMenuItem tsm開く;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsm保存;
        private System.Windows.Forms.Label lb出張所;
        private System.Windows.Forms.Label lb日付;
        private System.Windows.Forms.Label lbバージョン;
        private System.Windows.Forms.PictureBox pb境石_桝_歩道_街きょ_車道;
        private System.Windows.Forms.PictureBox pb境石_桝_歩道_植栽ブロック_植樹帯;
        private System.Windows.Forms.PictureBox pb境石_桝_車道;
        private System.Windows.Forms.PictureBox pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道;
        private System.Windows.Forms.PictureBox pbL桝_車道;
        private System.Windows.Forms.PictureBox pb小L桝_車道;
        private System.Windows.Forms.ListView lvデータ;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem デフォルトメールの確認ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsm別名保存;
        private System.Windows.Forms.Timer timer1;
    }
}
