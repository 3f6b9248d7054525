namespace 精算システム_公ます
{
    partial class Form09バージョン情報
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
            this.lbバージョン = new System.Windows.Forms.Label();
            this.lb利用者名 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbバージョン
            // 
            this.lbバージョン.AutoSize = true;
            this.lbバージョン.Location = new System.Drawing.Point(20, 20);
            this.lbバージョン.Name = "lbバージョン";
            // 
            // lb利用者名
            // 
            this.lb利用者名.AutoSize = true;
            this.lb利用者名.Location = new System.Drawing.Point(20, 50);
            this.lb利用者名.Name = "lb利用者名";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(225, 80);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // Form09バージョン情報
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(320, 115);
            this.Controls.Add(this.lbバージョン);
            this.Controls.Add(this.lb利用者名);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form09バージョン情報";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbバージョン;
        private System.Windows.Forms.Label lb利用者名;
        private System.Windows.Forms.Button btOK;
    }
}
