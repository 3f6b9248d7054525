namespace 精算システム_公ます
{
    partial class 舗装構成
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(舗装構成));
            this.bt終了 = new System.Windows.Forms.Button();
            this.bt今回データに保存 = new System.Windows.Forms.Button();
            this.bt元データに上書 = new System.Windows.Forms.Button();
            this.bt元データ呼出 = new System.Windows.Forms.Button();
            this.gb歩車道区分.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt終了
            // 
            this.bt終了.Location = new System.Drawing.Point(769, 12);
            this.bt終了.Name = "bt終了";
            this.bt終了.Size = new System.Drawing.Size(100, 23);
            this.bt終了.TabIndex = 66;
            this.bt終了.Text = "終了";
            this.bt終了.UseVisualStyleBackColor = true;
            this.bt終了.Click += new System.EventHandler(this.bt終了_Click);
            // 
            // bt今回データに保存
            // 
            this.bt今回データに保存.Location = new System.Drawing.Point(664, 70);
            this.bt今回データに保存.Name = "bt今回データに保存";
            this.bt今回データに保存.Size = new System.Drawing.Size(100, 23);
            this.bt今回データに保存.TabIndex = 65;
            this.bt今回データに保存.Text = "今回データに保存";
            this.bt今回データに保存.UseVisualStyleBackColor = true;
            this.bt今回データに保存.Click += new System.EventHandler(this.bt今回データに保存_Click);
            // 
            // bt元データに上書
            // 
            this.bt元データに上書.Location = new System.Drawing.Point(664, 41);
            this.bt元データに上書.Name = "bt元データに上書";
            this.bt元データに上書.Size = new System.Drawing.Size(100, 23);
            this.bt元データに上書.TabIndex = 64;
            this.bt元データに上書.Text = "元データに上書";
            this.bt元データに上書.UseVisualStyleBackColor = true;
            this.bt元データに上書.Click += new System.EventHandler(this.bt元データに上書_Click);
            // 
            // bt元データ呼出
            // 
            this.bt元データ呼出.Location = new System.Drawing.Point(664, 12);
            this.bt元データ呼出.Name = "bt元データ呼出";
            this.bt元データ呼出.Size = new System.Drawing.Size(100, 23);
            this.bt元データ呼出.TabIndex = 63;
            this.bt元データ呼出.Text = "元データ呼出";
            this.bt元データ呼出.UseVisualStyleBackColor = true;
            this.bt元データ呼出.Click += new System.EventHandler(this.bt元データ呼出_Click);
            // 
            // 舗装構成
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 450);
            this.Controls.Add(this.bt終了);
            this.Controls.Add(this.bt今回データに保存);
            this.Controls.Add(this.bt元データに上書);
            this.Controls.Add(this.bt元データ呼出);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "舗装構成";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form15舗装構成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.舗装構成_FormClosing);
            this.Load += new System.EventHandler(this.Form15舗装構成_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.gb歩車道区分, 0);
            this.Controls.SetChildIndex(this.tx地区名, 0);
            this.Controls.SetChildIndex(this.tx識別番号, 0);
            this.Controls.SetChildIndex(this.tx舗装名称, 0);
            this.Controls.SetChildIndex(this.rb委託復旧, 0);
            this.Controls.SetChildIndex(this.rb本復旧, 0);
            this.Controls.SetChildIndex(this.rb仮復旧_路盤先行なし, 0);
            this.Controls.SetChildIndex(this.rb仮復旧_路盤先行あり, 0);
            this.Controls.SetChildIndex(this.rb現況舗装, 0);
            this.Controls.SetChildIndex(this.bt元データ呼出, 0);
            this.Controls.SetChildIndex(this.bt元データに上書, 0);
            this.Controls.SetChildIndex(this.bt今回データに保存, 0);
            this.Controls.SetChildIndex(this.bt終了, 0);
            this.gb歩車道区分.ResumeLayout(false);
            this.gb歩車道区分.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Button bt終了;
        protected System.Windows.Forms.Button bt今回データに保存;
        protected System.Windows.Forms.Button bt元データに上書;
        protected System.Windows.Forms.Button bt元データ呼出;
    }
}
