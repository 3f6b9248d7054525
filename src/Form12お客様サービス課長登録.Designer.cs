namespace 精算システム_公ます
{
    partial class Form12お客様サービス課長登録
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form12お客様サービス課長登録));
            this.lvお客様サービス課長 = new System.Windows.Forms.ListView();
            this.bt変更 = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvお客様サービス課長
            // 
            this.lvお客様サービス課長.HideSelection = false;
            this.lvお客様サービス課長.Location = new System.Drawing.Point(12, 12);
            this.lvお客様サービス課長.Name = "lvお客様サービス課長";
            this.lvお客様サービス課長.Size = new System.Drawing.Size(418, 270);
            this.lvお客様サービス課長.TabIndex = 0;
            this.lvお客様サービス課長.UseCompatibleStateImageBehavior = false;
            // 
            // bt変更
            // 
            this.bt変更.Location = new System.Drawing.Point(455, 12);
            this.bt変更.Name = "bt変更";
            this.bt変更.Size = new System.Drawing.Size(88, 23);
            this.bt変更.TabIndex = 31;
            this.bt変更.Text = "変更";
            this.bt変更.UseVisualStyleBackColor = true;
            this.bt変更.Click += new System.EventHandler(this.bt変更_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(455, 51);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(88, 23);
            this.btOK.TabIndex = 32;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(455, 80);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(88, 23);
            this.btキャンセル.TabIndex = 33;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // Form12お客様サービス課長登録
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 294);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.bt変更);
            this.Controls.Add(this.lvお客様サービス課長);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form12お客様サービス課長登録";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form12お客様サービス課長登録";
            this.Load += new System.EventHandler(this.Form12お客様サービス課長登録_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListView lvお客様サービス課長;
        private System.Windows.Forms.Button bt変更;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btキャンセル;
    }
    partial class Form13お客様サービス課長変更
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form13お客様サービス課長変更));
            this.txお客様サービス課長名 = new System.Windows.Forms.TextBox();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txお客様サービス課長名
            // 
            this.txお客様サービス課長名.Location = new System.Drawing.Point(12, 28);
            this.txお客様サービス課長名.Name = "txお客様サービス課長名";
            this.txお客様サービス課長名.Size = new System.Drawing.Size(375, 19);
            this.txお客様サービス課長名.TabIndex = 10;
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(393, 41);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(88, 23);
            this.btキャンセル.TabIndex = 35;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(393, 12);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(88, 23);
            this.btOK.TabIndex = 34;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // Form13お客様サービス課長変更
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 70);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txお客様サービス課長名);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form13お客様サービス課長変更";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form13お客様サービス課長変更";
            this.Load += new System.EventHandler(this.Form13お客様サービス課長変更_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion        
        private System.Windows.Forms.TextBox txお客様サービス課長名;
        private System.Windows.Forms.Button btキャンセル;
        private System.Windows.Forms.Button btOK;
    }
}
