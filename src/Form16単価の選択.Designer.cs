namespace 精算システム_公ます
{
    partial class Form16単価の選択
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form16単価の選択));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.bt選択OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(12, 34);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(545, 661);
            this.treeView1.TabIndex = 0;
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(586, 63);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(100, 23);
            this.btキャンセル.TabIndex = 66;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // bt選択OK
            // 
            this.bt選択OK.Location = new System.Drawing.Point(586, 34);
            this.bt選択OK.Name = "bt選択OK";
            this.bt選択OK.Size = new System.Drawing.Size(100, 23);
            this.bt選択OK.TabIndex = 65;
            this.bt選択OK.Text = "選択OK";
            this.bt選択OK.UseVisualStyleBackColor = true;
            this.bt選択OK.Click += new System.EventHandler(this.bt選択OK_Click);
            // 
            // Form16単価の選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 711);
            this.Controls.Add(this.btキャンセル);
            this.Controls.Add(this.bt選択OK);
            this.Controls.Add(this.treeView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form16単価の選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form16単価の選択";
            this.Load += new System.EventHandler(this.Form16単価の選択_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeView1;
        protected System.Windows.Forms.Button btキャンセル;
        protected System.Windows.Forms.Button bt選択OK;
    }
}
