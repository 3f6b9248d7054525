using System;
using System.Windows.Forms;

namespace 精算システム_公ます
{
    public class Form11保存選択 : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txフォルダ名;
        private System.Windows.Forms.Button bt保存;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bt変更;
        private System.Windows.Forms.Label label4;

        public string 登録工事名 { get; set; }

        private System.Windows.Forms.TextBox tb保存先;

        private bool _保存押下 = false;

        Service.保存.保存Service _保存Service
            = new Service.保存.保存Service();

        Service.入力.入力画面Service _入力画面Service = new Service.入力.入力画面Service();

        public Form11保存選択()
        {
            InitializeComponent();
            this.Text = Const.FormTitle.保存選択;
            if(!_入力画面Service.IsNewData())
            {
                this.txフォルダ名.Text = 公ますApplication.工事名;
            }
        }

        private void BindToView(Model.ViewModel.保存選択.保存選択ViewModel viewModel)
        {
            this.txフォルダ名.Text = viewModel.保存先フォルダ名;
        }

        private Model.ViewModel.保存選択.保存選択ViewModel BindToViewModel()
        {
            var viewModel = new Model.ViewModel.保存選択.保存選択ViewModel();
            viewModel.保存先フォルダ名 = this.txフォルダ名.Text;
            this.登録工事名 = this.txフォルダ名.Text;

            return viewModel;
        }

        private void bt保存_Click(object sender, EventArgs e)
        {
            var viewModel = BindToViewModel();
            if (string.IsNullOrEmpty(viewModel.保存先フォルダ名))
            {
                MessageBox.Show("保存するフォルダ名が入力されていません。",
                                        公ますApplication.システム名,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                return;
            }

            if (_保存Service.ExsistDataDir(viewModel.保存先フォルダ名))
            {
                MessageBox.Show(string.Format("既に{0}は存在します。別のフォルダ名をつけてください。",viewModel.保存先フォルダ名),
                                        公ますApplication.システム名,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                return;
            }

            _保存押下 = true;
            this.Close();
        }

        private void Form11保存選択_Load(object sender, EventArgs e)
        {
            try
            {
                if (公ますApplication.DataDirPath == 公ますApplication.DefaultDataDirPath)
                {
                    this.tb保存先.Text = "Data";
                }
                else
                {
                    var dirInfo = new System.IO.DirectoryInfo(公ますApplication.DataDirPath);
                    var dir = dirInfo.Name;

                    if (IsDriveRoot(dir))
                    {
                        var drivInfo = new System.IO.DriveInfo(dir);
                        this.tb保存先.Text = drivInfo.Name;
                    }
                    else
                    {
                        this.tb保存先.Text = System.IO.Path.GetFileName(dir) ?? "";
                    }
                }
            }
            catch (Exception)
            {
                this.tb保存先.Text = 公ますApplication.DefaultDataDirPath;
                公ますApplication.DataDirPath = 公ますApplication.DefaultDataDirPath;
            }
        }

        private void bt変更_Click(object sender, EventArgs e)
        {
            var path = FileOpenDialog();
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }

                var dirInfo = new System.IO.DirectoryInfo(path);
                var dir = dirInfo.Name;

                if (!string.IsNullOrWhiteSpace(path))
                {
                    公ますApplication.DataDirPath = path + "\\";
                }

                if (IsDriveRoot(path))
                {
                    var drivInfo = new System.IO.DriveInfo(path);
                    this.tb保存先.Text = drivInfo.Name;
                }
                else
                {
                    this.tb保存先.Text = System.IO.Path.GetFileName(dir) ?? "";
                }

                公ますApplication.設定ファイル反映();

            }
            catch(Exception)
            {
                公ますApplication.DataDirPath = 公ますApplication.DefaultDataDirPath;
                this.tb保存先.Text = "Data";
            }
        }

        private bool IsDriveRoot(string path)
        {
            return path.EndsWith("\\") && (System.IO.Path.GetPathRoot(path) == path);
        }

        private string FileOpenDialog()
        {
            using (var dialog = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog()
            {
                Title = "フォルダを選択してください",
                InitialDirectory = 公ますApplication.DataDirPath.TrimEnd('\\'),
                IsFolderPicker = true,
            })
            {
                if (dialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    return dialog.FileName;
                }
            }
            return string.Empty;
        }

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

        private void Form11保存選択_FormClosing(object sender, FormClosingEventArgs e)
        {
            var viewModel = BindToViewModel();
            if (!_保存押下 || _保存Service.ExsistDataDir(viewModel.保存先フォルダ名))
            {
                this.登録工事名 = string.Empty;
            }
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form11保存選択));
            txフォルダ名 = new System.Windows.Forms.TextBox();
            bt保存 = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            bt変更 = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            tb保存先 = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // txフォルダ名
            // 
            txフォルダ名.Location = new System.Drawing.Point(77, 89);
            txフォルダ名.Name = "txフォルダ名";
            txフォルダ名.Size = new System.Drawing.Size(316, 19);
            txフォルダ名.TabIndex = 0;
            // 
            // bt保存
            // 
            bt保存.Location = new System.Drawing.Point(318, 119);
            bt保存.Name = "bt保存";
            bt保存.Size = new System.Drawing.Size(75, 23);
            bt保存.TabIndex = 1;
            bt保存.Text = "保存";
            bt保存.UseVisualStyleBackColor = true;
            bt保存.Click += new EventHandler(bt保存_Click);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label1.Location = new System.Drawing.Point(13, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(99, 25);
            label1.TabIndex = 2;
            label1.Text = "保存";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 124);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(199, 12);
            label2.TabIndex = 3;
            label2.Text = "※保存するフォルダ名を入力してください。";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(16, 55);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(55, 12);
            label3.TabIndex = 4;
            label3.Text = "　保存先：";
            // 
            // bt変更
            // 
            bt変更.Location = new System.Drawing.Point(318, 50);
            bt変更.Name = "bt変更";
            bt変更.Size = new System.Drawing.Size(75, 23);
            bt変更.TabIndex = 6;
            bt変更.Text = "参照";
            bt変更.UseVisualStyleBackColor = true;
            bt変更.Click += new EventHandler(bt変更_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(13, 92);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(58, 12);
            label4.TabIndex = 7;
            label4.Text = "フォルダ名：";
            // 
            // tb保存先
            // 
            tb保存先.Location = new System.Drawing.Point(77, 54);
            tb保存先.Name = "tb保存先";
            tb保存先.ReadOnly = true;
            tb保存先.Size = new System.Drawing.Size(235, 19);
            tb保存先.TabIndex = 8;
            // 
            // Form11保存選択
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(411, 155);
            Controls.Add(tb保存先);
            Controls.Add(label4);
            Controls.Add(bt変更);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(bt保存);
            Controls.Add(txフォルダ名);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Form11保存選択";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Form11保存選択";
            FormClosing += new FormClosingEventHandler(Form11保存選択_FormClosing);
            Load += new EventHandler(Form11保存選択_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
