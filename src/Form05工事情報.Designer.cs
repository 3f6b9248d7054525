using System.Drawing;
using System.Windows.Forms;

namespace 精算システム_公ます
{
    partial class Form05工事情報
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

        /// <summary>
        /// 4つのタブ（工事情報・完了届・工法・選任届）と下のボタン。各コントロールは ラベル の右に置く
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            var tc = 配置(this, new TabControl(), 8, 8, 744);
            tc.Height = 420;
            var tp工事 = new TabPage("工事情報");
            var tp完了届 = new TabPage("完了届");
            var tp工法 = new TabPage("工法の選択");
            var tp選任届 = new TabPage("選任届");
            tc.TabPages.AddRange(new[] { tp工事, tp完了届, tp工法, tp選任届 });

            // 工事情報
            ラベル(tp工事, "出張所", 10, 12);
            cb工事番号 = 配置(tp工事, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 12, 150);
            cb工事番号.SelectionChangeCommitted += new System.EventHandler(this.cb工事番号_SelectionChangeCommitted);
            tx公ます第号 = テキスト(tp工事, "公ます第　号", 360, 12, 150);
            tx施工場所1 = テキスト(tp工事, "施工場所", 10, 42, 280);
            tx施工場所2 = 配置(tp工事, new TextBox(), 430, 42, 280);
            日付(tp工事, "工期　着手", 10, 72, out tx工期_着手_令和年, out tx工期_着手_月, out tx工期_着手_日);
            日付(tp工事, "工期　完了", 10, 102, out tx工期_完了_令和年, out tx工期_完了_月, out tx工期_完了_日);
            var g単価区分 = グループ(tp工事, "主たる単価区分", 10, 132, 330);
            rb主たる単価区分_公ます = ラジオ(g単価区分, "公ます", 0);
            rb主たる単価区分_本復旧単独 = ラジオ(g単価区分, "本復旧単独", 1);
            var g施工区分 = グループ(tp工事, "主たる施工区分", 350, 132, 330);
            rb主たる施工区分_昼間工事 = ラジオ(g施工区分, "昼間工事", 0);
            rb主たる施工区分_夜間工事 = ラジオ(g施工区分, "夜間工事", 1);
            ck共通仮設費_他企業復旧に適用を使用する = 配置(tp工事, new CheckBox { Text = "共通仮設費：他企業復旧に適用を使用する", AutoSize = true }, 10, 190, 300);
            tx会社番号 = テキスト(tp工事, "会社番号", 10, 222, 100);
            tx施工会社名 = テキスト(tp工事, "施工会社名", 10, 252, 280);
            tx会社住所1 = テキスト(tp工事, "会社住所", 10, 282, 280);
            tx会社住所2 = 配置(tp工事, new TextBox(), 430, 282, 280);
            tx代表者名 = テキスト(tp工事, "代表者名", 10, 312, 200);
            tx電話番号 = テキスト(tp工事, "電話番号", 360, 312, 150);
            tx担当者 = テキスト(tp工事, "担当者", 10, 342, 200);

            // 完了届
            tx完了届備考1 = テキスト(tp完了届, "備考1", 10, 12, 580);
            tx完了届備考2 = テキスト(tp完了届, "備考2", 10, 42, 580);
            tx完了届備考3 = テキスト(tp完了届, "備考3", 10, 72, 580);
            tx完了届備考4 = テキスト(tp完了届, "備考4", 10, 102, 580);
            tx完了届備考5 = テキスト(tp完了届, "備考5", 10, 132, 580);
            tx完了届備考6 = テキスト(tp完了届, "備考6", 10, 162, 580);
            tx完了届備考7 = テキスト(tp完了届, "備考7", 10, 192, 580);
            ボタン(tp完了届, "備考を初期化", 140, 228, 150, bt初期化_Click);

            // 工法の選択
            var g埋戻工 = グループ(tp工法, "埋戻工", 10, 8, 700);
            rb埋戻工の選択_人力 = ラジオ(g埋戻工, "人力", 0);
            rb埋戻工の選択_機械 = ラジオ(g埋戻工, "機械", 1);
            rb埋戻工の選択_BF併用 = ラジオ(g埋戻工, "BF併用", 2);
            var g改良土運搬工 = グループ(tp工法, "改良土運搬工", 10, 60, 700);
            rb改良土運搬工の選択_仮置 = ラジオ(g改良土運搬工, "仮置", 0);
            rb改良土運搬工の選択_民間プラント = ラジオ(g改良土運搬工, "民間プラント", 1);
            ck改良土運搬工の選択_小菅不可平和島使用 = 配置(g改良土運搬工, new CheckBox { Text = "小菅は使用不可（平和島を使用）", AutoSize = true }, 250, 18, 250);
            var g発生土運搬工 = グループ(tp工法, "発生土運搬工", 10, 112, 700);
            rb発生土運搬工の選択_仮置 = ラジオ(g発生土運搬工, "仮置", 0);
            rb発生土運搬工の選択_民間プラント = ラジオ(g発生土運搬工, "民間プラント", 1);
            ck発生土運搬工の選択_小菅不可平和島使用 = 配置(g発生土運搬工, new CheckBox { Text = "小菅は使用不可（平和島を使用）", AutoSize = true }, 250, 18, 250);
            ラベル(tp工法, "舗装版破砕工　仮復旧", 10, 170);
            cb舗装版破砕工_仮復旧CODE = 配置(tp工法, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 170, 130);
            ラベル(tp工法, "本復旧", 300, 170);
            cb舗装版破砕工_本復旧CODE = 配置(tp工法, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 350, 170, 130);
            ck舗装版破砕工_本復旧_補助工法 = 配置(tp工法, new CheckBox { Text = "補助工法", AutoSize = true }, 500, 170, 90);
            var g路床掘削 = グループ(tp工法, "路床掘削", 10, 204, 700);
            rb路床掘削_人力 = ラジオ(g路床掘削, "人力", 0);
            rb路床掘削_併用 = ラジオ(g路床掘削, "併用", 1);
            rb路床掘削_機械 = ラジオ(g路床掘削, "機械", 2);
            rb路床掘削_BF併用 = ラジオ(g路床掘削, "BF併用", 3);
            var g路盤砕石掘削 = グループ(tp工法, "路盤砕石掘削", 10, 256, 700);
            rb路盤砕石掘削_人力 = ラジオ(g路盤砕石掘削, "人力", 0);
            rb路盤砕石掘削_併用 = ラジオ(g路盤砕石掘削, "併用", 1);
            rb路盤砕石掘削_機械 = ラジオ(g路盤砕石掘削, "機械", 2);
            rb路盤砕石掘削_BF併用 = ラジオ(g路盤砕石掘削, "BF併用", 3);
            var g路盤遮断砂掘削 = グループ(tp工法, "路盤遮断砂掘削", 10, 308, 700);
            rb路盤遮断砂掘削_人力 = ラジオ(g路盤遮断砂掘削, "人力", 0);
            rb路盤遮断砂掘削_併用 = ラジオ(g路盤遮断砂掘削, "併用", 1);
            rb路盤遮断砂掘削_機械 = ラジオ(g路盤遮断砂掘削, "機械", 2);
            rb路盤遮断砂掘削_BF併用 = ラジオ(g路盤遮断砂掘削, "BF併用", 3);

            // 選任届
            日付(tp選任届, "選任届", 10, 12, out tx選任届_令和年, out tx選任届_月, out tx選任届_日);
            tx下水道事務所 = テキスト(tp選任届, "下水道事務所", 10, 42, 200);
            txお客さまサービス課長 = テキスト(tp選任届, "お客さまサービス課長", 10, 72, 200);
            ボタン(tp選任届, "課長の登録・変更", 360, 70, 150, btお客様サービス課長_Click);
            txメンテ代表理事 = テキスト(tp選任届, "メンテ代表理事", 10, 102, 200);
            tx現場管理者 = テキスト(tp選任届, "現場管理者", 10, 132, 200);
            tx選任届_公ます = テキスト(tp選任届, "選任届　公ます", 10, 162, 200);
            var g報告書表示タイプ = グループ(tp選任届, "報告書表示タイプ", 10, 196, 400);
            rb報告書表示タイプ_代表取締役 = ラジオ(g報告書表示タイプ, "代表取締役", 0);
            rb報告書表示タイプ_代表取締役社長 = ラジオ(g報告書表示タイプ, "代表取締役社長", 1);

            // 下のボタン
            ボタン(this, "完了届・報告書印刷", 8, 440, 140, bt印刷_Click);
            ボタン(this, "写真帳印刷", 156, 440, 110, bt写真帳_Click);
            ボタン(this, "選任届印刷", 274, 440, 110, bt選任届_Click);
            ボタン(this, "デフォルト登録", 400, 440, 130, btデフォルト登録_Click);
            ボタン(this, "OK", 562, 440, 90, btOK_Click);
            this.CancelButton = ボタン(this, "キャンセル", 662, 440, 90, btキャンセル_Click);

            this.ClientSize = new Size(760, 475);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form05工事情報";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form05工事情報_Load);
            this.ResumeLayout(false);
        }

        private static T 配置<T>(Control 親, T control, int x, int y, int 幅) where T : Control
        {
            control.Location = new Point(x, y);
            control.Width = 幅;
            親.Controls.Add(control);
            return control;
        }

        private static void ラベル(Control 親, string text, int x, int y)
        {
            親.Controls.Add(new Label { Text = text, Location = new Point(x, y + 3), AutoSize = true });
        }

        /// <summary>ラベルと、その右のテキストボックス</summary>
        private static TextBox テキスト(Control 親, string ラベル文字, int x, int y, int 幅)
        {
            ラベル(親, ラベル文字, x, y);
            return 配置(親, new TextBox(), x + 130, y, 幅);
        }

        /// <summary>令和［　］年［　］月［　］日</summary>
        private static void 日付(Control 親, string ラベル文字, int x, int y, out TextBox 年, out TextBox 月, out TextBox 日)
        {
            ラベル(親, ラベル文字, x, y);
            ラベル(親, "令和", x + 130, y);
            年 = 配置(親, new TextBox(), x + 165, y, 35);
            ラベル(親, "年", x + 202, y);
            月 = 配置(親, new TextBox(), x + 220, y, 35);
            ラベル(親, "月", x + 257, y);
            日 = 配置(親, new TextBox(), x + 275, y, 35);
            ラベル(親, "日", x + 312, y);
        }

        private static GroupBox グループ(Control 親, string text, int x, int y, int 幅)
        {
            var group = 配置(親, new GroupBox { Text = text }, x, y, 幅);
            group.Height = 46;
            return group;
        }

        private static RadioButton ラジオ(GroupBox group, string text, int 順番)
        {
            return 配置(group, new RadioButton { Text = text, AutoSize = true }, 10 + 順番 * 120, 18, 110);
        }

        private static Button ボタン(Control 親, string text, int x, int y, int 幅, System.EventHandler click)
        {
            var button = 配置(親, new Button { Text = text, Height = 25, UseVisualStyleBackColor = true }, x, y, 幅);
            button.Click += click;
            return button;
        }

        private ComboBox cb工事番号;
        private TextBox tx公ます第号;
        private TextBox tx施工場所1;
        private TextBox tx施工場所2;
        private TextBox tx工期_着手_令和年;
        private TextBox tx工期_着手_月;
        private TextBox tx工期_着手_日;
        private TextBox tx工期_完了_令和年;
        private TextBox tx工期_完了_月;
        private TextBox tx工期_完了_日;
        private RadioButton rb主たる単価区分_公ます;
        private RadioButton rb主たる単価区分_本復旧単独;
        private RadioButton rb主たる施工区分_昼間工事;
        private RadioButton rb主たる施工区分_夜間工事;
        private CheckBox ck共通仮設費_他企業復旧に適用を使用する;
        private TextBox tx会社番号;
        private TextBox tx施工会社名;
        private TextBox tx会社住所1;
        private TextBox tx会社住所2;
        private TextBox tx代表者名;
        private TextBox tx電話番号;
        private TextBox tx担当者;
        private TextBox tx完了届備考1;
        private TextBox tx完了届備考2;
        private TextBox tx完了届備考3;
        private TextBox tx完了届備考4;
        private TextBox tx完了届備考5;
        private TextBox tx完了届備考6;
        private TextBox tx完了届備考7;
        private RadioButton rb埋戻工の選択_人力;
        private RadioButton rb埋戻工の選択_機械;
        private RadioButton rb埋戻工の選択_BF併用;
        private RadioButton rb改良土運搬工の選択_仮置;
        private RadioButton rb改良土運搬工の選択_民間プラント;
        private CheckBox ck改良土運搬工の選択_小菅不可平和島使用;
        private RadioButton rb発生土運搬工の選択_仮置;
        private RadioButton rb発生土運搬工の選択_民間プラント;
        private CheckBox ck発生土運搬工の選択_小菅不可平和島使用;
        private ComboBox cb舗装版破砕工_仮復旧CODE;
        private ComboBox cb舗装版破砕工_本復旧CODE;
        private CheckBox ck舗装版破砕工_本復旧_補助工法;
        private RadioButton rb路床掘削_人力;
        private RadioButton rb路床掘削_併用;
        private RadioButton rb路床掘削_機械;
        private RadioButton rb路床掘削_BF併用;
        private RadioButton rb路盤砕石掘削_人力;
        private RadioButton rb路盤砕石掘削_併用;
        private RadioButton rb路盤砕石掘削_機械;
        private RadioButton rb路盤砕石掘削_BF併用;
        private RadioButton rb路盤遮断砂掘削_人力;
        private RadioButton rb路盤遮断砂掘削_併用;
        private RadioButton rb路盤遮断砂掘削_機械;
        private RadioButton rb路盤遮断砂掘削_BF併用;
        private TextBox tx選任届_令和年;
        private TextBox tx選任届_月;
        private TextBox tx選任届_日;
        private TextBox tx下水道事務所;
        private TextBox txお客さまサービス課長;
        private TextBox txメンテ代表理事;
        private TextBox tx現場管理者;
        private TextBox tx選任届_公ます;
        private RadioButton rb報告書表示タイプ_代表取締役;
        private RadioButton rb報告書表示タイプ_代表取締役社長;
    }
}
