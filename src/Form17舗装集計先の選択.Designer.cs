namespace 精算システム_公ます
{
    partial class Form17舗装集計先の選択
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
            this.label1 = new System.Windows.Forms.Label();
            this.lv断面 = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.lv舗装集計 = new System.Windows.Forms.ListView();
            this.bt新規追加 = new System.Windows.Forms.Button();
            this.bt既存の舗装集計に追加 = new System.Windows.Forms.Button();
            this.bt全て上書き = new System.Windows.Forms.Button();
            this.btキャンセル = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "舗装のある断面";
            // 
            // lv断面
            // 
            this.lv断面.Columns.Add("断面", 80);
            this.lv断面.Columns.Add("路面状況", 110);
            this.lv断面.Columns.Add("舗装構成", 120);
            this.lv断面.Columns.Add("復旧タイプ", 150);
            this.lv断面.Columns.Add("舗装集計", 180);
            this.lv断面.FullRowSelect = true;
            this.lv断面.HideSelection = false;
            this.lv断面.Location = new System.Drawing.Point(12, 27);
            this.lv断面.Name = "lv断面";
            this.lv断面.Size = new System.Drawing.Size(660, 200);
            this.lv断面.TabIndex = 0;
            this.lv断面.View = System.Windows.Forms.View.Details;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 237);
            this.label2.Name = "label2";
            this.label2.Text = "既存の舗装集計";
            // 
            // lv舗装集計
            // 
            this.lv舗装集計.Columns.Add("舗装集計", 400);
            this.lv舗装集計.FullRowSelect = true;
            this.lv舗装集計.HideSelection = false;
            this.lv舗装集計.MultiSelect = false;
            this.lv舗装集計.Location = new System.Drawing.Point(12, 255);
            this.lv舗装集計.Name = "lv舗装集計";
            this.lv舗装集計.Size = new System.Drawing.Size(660, 120);
            this.lv舗装集計.TabIndex = 1;
            this.lv舗装集計.View = System.Windows.Forms.View.Details;
            // 
            // bt新規追加
            // 
            this.bt新規追加.Location = new System.Drawing.Point(12, 390);
            this.bt新規追加.Name = "bt新規追加";
            this.bt新規追加.Size = new System.Drawing.Size(150, 28);
            this.bt新規追加.TabIndex = 2;
            this.bt新規追加.Text = "新規の舗装集計に追加";
            this.bt新規追加.UseVisualStyleBackColor = true;
            this.bt新規追加.Click += new System.EventHandler(this.bt新規追加_Click);
            // 
            // bt既存の舗装集計に追加
            // 
            this.bt既存の舗装集計に追加.Location = new System.Drawing.Point(172, 390);
            this.bt既存の舗装集計に追加.Name = "bt既存の舗装集計に追加";
            this.bt既存の舗装集計に追加.Size = new System.Drawing.Size(150, 28);
            this.bt既存の舗装集計に追加.TabIndex = 3;
            this.bt既存の舗装集計に追加.Text = "既存の舗装集計に追加";
            this.bt既存の舗装集計に追加.UseVisualStyleBackColor = true;
            this.bt既存の舗装集計に追加.Click += new System.EventHandler(this.bt既存の舗装集計に追加_Click);
            // 
            // bt全て上書き
            // 
            this.bt全て上書き.Location = new System.Drawing.Point(332, 390);
            this.bt全て上書き.Name = "bt全て上書き";
            this.bt全て上書き.Size = new System.Drawing.Size(150, 28);
            this.bt全て上書き.TabIndex = 4;
            this.bt全て上書き.Text = "全て上書き";
            this.bt全て上書き.UseVisualStyleBackColor = true;
            this.bt全て上書き.Click += new System.EventHandler(this.bt全て上書き_Click);
            // 
            // btキャンセル
            // 
            this.btキャンセル.Location = new System.Drawing.Point(572, 390);
            this.btキャンセル.Name = "btキャンセル";
            this.btキャンセル.Size = new System.Drawing.Size(100, 28);
            this.btキャンセル.TabIndex = 5;
            this.btキャンセル.Text = "キャンセル";
            this.btキャンセル.UseVisualStyleBackColor = true;
            this.btキャンセル.Click += new System.EventHandler(this.btキャンセル_Click);
            // 
            // Form17舗装集計先の選択
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 430);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lv断面);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lv舗装集計);
            this.Controls.Add(this.bt新規追加);
            this.Controls.Add(this.bt既存の舗装集計に追加);
            this.Controls.Add(this.bt全て上書き);
            this.Controls.Add(this.btキャンセル);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form17舗装集計先の選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lv断面;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView lv舗装集計;
        private System.Windows.Forms.Button bt新規追加;
        private System.Windows.Forms.Button bt既存の舗装集計に追加;
        private System.Windows.Forms.Button bt全て上書き;
        private System.Windows.Forms.Button btキャンセル;
    }
}
