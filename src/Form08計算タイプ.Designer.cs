namespace 精算システム_公ます
{
    partial class Form08計算タイプ
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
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
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form08計算タイプ));
            this.label4 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txタイトル = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb箇所数 = new System.Windows.Forms.Label();
            this.pl舗装集計 = new System.Windows.Forms.Panel();
            this.dgv舗装集計 = new System.Windows.Forms.DataGridView();
            this.pl公ます = new System.Windows.Forms.Panel();
            this.dgv公ます = new System.Windows.Forms.DataGridView();
            this.tx箇所数 = new System.Windows.Forms.TextBox();
            this.pl本復旧単独 = new System.Windows.Forms.Panel();
            this.dgv本復旧単独 = new System.Windows.Forms.DataGridView();
            this.rb公ます = new System.Windows.Forms.RadioButton();
            this.rb本復旧単独 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.pl舗装集計.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv舗装集計)).BeginInit();
            this.pl公ます.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv公ます)).BeginInit();
            this.pl本復旧単独.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv本復旧単独)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(12, 12);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 25);
            this.label4.TabIndex = 27;
            this.label4.Text = "計算タイプ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(458, 14);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(88, 23);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(458, 50);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(88, 23);
            this.btキャンセル.TabIndex = 5;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 116);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 25);
            this.label1.TabIndex = 109;
            this.label1.Text = "タイトル";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txタイトル
            // 
            this.txタイトル.Location = new System.Drawing.Point(159, 119);
            this.txタイトル.Name = "txタイトル";
            this.txタイトル.Size = new System.Drawing.Size(337, 19);
            this.txタイトル.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lb箇所数);
            this.groupBox1.Controls.Add(this.pl舗装集計);
            this.groupBox1.Controls.Add(this.pl公ます);
            this.groupBox1.Controls.Add(this.tx箇所数);
            this.groupBox1.Controls.Add(this.pl本復旧単独);
            this.groupBox1.Location = new System.Drawing.Point(12, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(501, 403);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "桝・取付管・本管補修工";
            // 
            // lb箇所数
            // 
            this.lb箇所数.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb箇所数.Enabled = false;
            this.lb箇所数.Location = new System.Drawing.Point(12, 24);
            this.lb箇所数.Margin = new System.Windows.Forms.Padding(3);
            this.lb箇所数.Name = "lb箇所数";
            this.lb箇所数.Size = new System.Drawing.Size(129, 25);
            this.lb箇所数.TabIndex = 123;
            this.lb箇所数.Text = "箇所数";
            this.lb箇所数.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pl舗装集計
            // 
            this.pl舗装集計.Controls.Add(this.dgv舗装集計);
            this.pl舗装集計.Location = new System.Drawing.Point(6, 62);
            this.pl舗装集計.Name = "pl舗装集計";
            this.pl舗装集計.Size = new System.Drawing.Size(489, 335);
            this.pl舗装集計.TabIndex = 129;
            // 
            // dgv舗装集計
            // 
            this.dgv舗装集計.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv舗装集計.Location = new System.Drawing.Point(3, 3);
            this.dgv舗装集計.Name = "dgv舗装集計";
            this.dgv舗装集計.RowTemplate.Height = 21;
            this.dgv舗装集計.Size = new System.Drawing.Size(483, 329);
            this.dgv舗装集計.TabIndex = 124;
            // 
            // pl公ます
            // 
            this.pl公ます.Controls.Add(this.dgv公ます);
            this.pl公ます.Location = new System.Drawing.Point(6, 62);
            this.pl公ます.Name = "pl公ます";
            this.pl公ます.Size = new System.Drawing.Size(489, 335);
            this.pl公ます.TabIndex = 131;
            // 
            // dgv公ます
            // 
            this.dgv公ます.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv公ます.Location = new System.Drawing.Point(3, 3);
            this.dgv公ます.Name = "dgv公ます";
            this.dgv公ます.RowTemplate.Height = 21;
            this.dgv公ます.Size = new System.Drawing.Size(483, 329);
            this.dgv公ます.TabIndex = 124;
            // 
            // tx箇所数
            // 
            this.tx箇所数.Location = new System.Drawing.Point(147, 27);
            this.tx箇所数.Name = "tx箇所数";
            this.tx箇所数.Size = new System.Drawing.Size(87, 19);
            this.tx箇所数.TabIndex = 126;
            this.tx箇所数.TextChanged += new System.EventHandler(this.tx箇所数_TextChanged);
            // 
            // pl本復旧単独
            // 
            this.pl本復旧単独.Controls.Add(this.dgv本復旧単独);
            this.pl本復旧単独.Location = new System.Drawing.Point(6, 62);
            this.pl本復旧単独.Name = "pl本復旧単独";
            this.pl本復旧単独.Size = new System.Drawing.Size(489, 335);
            this.pl本復旧単独.TabIndex = 130;
            // 
            // dgv本復旧単独
            // 
            this.dgv本復旧単独.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv本復旧単独.Location = new System.Drawing.Point(3, 3);
            this.dgv本復旧単独.Name = "dgv本復旧単独";
            this.dgv本復旧単独.RowTemplate.Height = 21;
            this.dgv本復旧単独.Size = new System.Drawing.Size(483, 329);
            this.dgv本復旧単独.TabIndex = 124;
            // 
            // rb公ます
            // 
            this.rb公ます.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb公ます.Location = new System.Drawing.Point(159, 12);
            this.rb公ます.Name = "rb公ます";
            this.rb公ます.Size = new System.Drawing.Size(255, 41);
            this.rb公ます.TabIndex = 110;
            this.rb公ます.TabStop = true;
            this.rb公ます.Text = "公ます";
            this.rb公ます.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb公ます.UseVisualStyleBackColor = true;
            this.rb公ます.CheckedChanged += new System.EventHandler(this.rb公ます_CheckedChanged);
            // 
            // rb本復旧単独
            // 
            this.rb本復旧単独.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb本復旧単独.Location = new System.Drawing.Point(159, 59);
            this.rb本復旧単独.Name = "rb本復旧単独";
            this.rb本復旧単独.Size = new System.Drawing.Size(255, 41);
            this.rb本復旧単独.TabIndex = 111;
            this.rb本復旧単独.TabStop = true;
            this.rb本復旧単独.Text = "本復旧単独";
            this.rb本復旧単独.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rb本復旧単独.UseVisualStyleBackColor = true;
            this.rb本復旧単独.CheckedChanged += new System.EventHandler(this.rb本復旧単独_CheckedChanged);
            // 
            // Form08計算タイプ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 591);
            this.Controls.Add(this.rb本復旧単独);
            this.Controls.Add(this.rb公ます);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txタイトル);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form08計算タイプ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form08計算タイプ";
            this.Load += new System.EventHandler(this.Form08計算タイプ_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pl舗装集計.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv舗装集計)).EndInit();
            this.pl公ます.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv公ます)).EndInit();
            this.pl本復旧単独.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv本復旧単独)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txタイトル;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pl舗装集計;
        private System.Windows.Forms.Label lb箇所数;
        private System.Windows.Forms.DataGridView dgv舗装集計;
        private System.Windows.Forms.TextBox tx箇所数;
        private System.Windows.Forms.DataGridView dgv本復旧単独;
        private System.Windows.Forms.Panel pl本復旧単独;
        private System.Windows.Forms.DataGridView dgv公ます;
        private System.Windows.Forms.Panel pl公ます;
        private System.Windows.Forms.RadioButton rb公ます;
        private System.Windows.Forms.RadioButton rb本復旧単独;
    }
}
