/*
 * Edits the 工事情報 screen: Load fills the three combo boxes and binds the values saved in DataStore,
 * and BindToView and BindToViewModel copy every field between the controls and a 工事情報ViewModel.
 * 工事番号 changes, the 課長 dialog and the 備考 reset each send the current screen values through
 * 工事情報Service and rebind what it returns. Printing and OK both validate first; printing also needs
 * a saved 工事, and OK writes the model to DataStore before closing, while Cancel closes without
 * writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Service.工事情報;
using 精算システム_公ます.Validation.工事情報;

namespace 精算システム_公ます
{
    /// <summary>
    /// 工事情報（見出し・完了届・工法・選任届）の入力、3つの帳票の印刷、デフォルト登録。
    /// OK で DataStore に残し、入力画面はそれを読み直す
    /// </summary>
    public partial class Form05工事情報 : Form
    {
        /// <summary>
        /// One service instance serves all handlers; it supplies the combo data and the 課長, reset
        /// and default-save round trips.
        /// </summary>
        private readonly 工事情報Service _工事情報Service = new 工事情報Service();

        public Form05工事情報()
        {
            InitializeComponent();
            this.Text = FormTitle.工事情報報;
        }

        private void Form05工事情報_Load(object sender, EventArgs e)
        {
            // Combo data sources are set before BindToView so that assigning SelectedValue can
            // find the saved codes.
            コンボ設定(cb工事番号, _工事情報Service.Create工事番号ComboBoxData());
            コンボ設定(cb舗装版破砕工_仮復旧CODE, _工事情報Service.Create舗装版破砕工ComboBoxData());
            コンボ設定(cb舗装版破砕工_本復旧CODE, _工事情報Service.Create舗装版破砕工ComboBoxData());
            BindToView(DataStore.工事情報_保存データ呼出());
        }

        private static void コンボ設定(ComboBox comboBox, Dictionary<int, string> data)
        {
            comboBox.ValueMember = "Key";
            comboBox.DisplayMember = "Value";
            // ToList gives each box its own list of key/value pairs, so boxes fed the same data
            // keep separate selections; with ValueMember Key, SelectedValue is the int key.
            comboBox.DataSource = data.ToList();
        }

        #region データバインディング

        /// <summary>
        /// 組のラジオボタンは、サービスが読む順（先の項目が優先）になるよう後ろから入れる
        /// </summary>
        private void BindToView(工事情報ViewModel vm)
        {
            cb工事番号.SelectedValue = vm.工事番号;
            tx公ます第号.Text = vm.公ます第号;
            tx施工場所1.Text = vm.施工場所1;
            tx施工場所2.Text = vm.施工場所2;
            tx工期_着手_令和年.Text = vm.工期_着手_令和年;
            tx工期_着手_月.Text = vm.工期_着手_月;
            tx工期_着手_日.Text = vm.工期_着手_日;
            tx工期_完了_令和年.Text = vm.工期_完了_令和年;
            tx工期_完了_月.Text = vm.工期_完了_月;
            tx工期_完了_日.Text = vm.工期_完了_日;
            // Checking a radio button unchecks the others in its group and setting false changes
            // nothing else, so the last true assignment wins: with both 公ます and 本復旧単独 true, 本復旧単独
            // is checked first and then unchecked by 公ます; with both false, neither is checked.
            rb主たる単価区分_本復旧単独.Checked = vm.主たる単価区分_本復旧単独;
            rb主たる単価区分_公ます.Checked = vm.主たる単価区分_公ます;
            rb主たる施工区分_夜間工事.Checked = vm.主たる施工区分_夜間工事;
            rb主たる施工区分_昼間工事.Checked = vm.主たる施工区分_昼間工事;
            ck共通仮設費_他企業復旧に適用を使用する.Checked = vm.共通仮設費_他企業復旧に適用を使用する;
            tx施工会社名.Text = vm.施工会社名;
            tx会社住所1.Text = vm.会社住所1;
            tx会社住所2.Text = vm.会社住所2;
            tx代表者名.Text = vm.代表者名;
            tx電話番号.Text = vm.電話番号;
            tx担当者.Text = vm.担当者;
            tx完了届備考1.Text = vm.完了届備考1;
            tx完了届備考2.Text = vm.完了届備考2;
            tx完了届備考3.Text = vm.完了届備考3;
            tx完了届備考4.Text = vm.完了届備考4;
            tx完了届備考5.Text = vm.完了届備考5;
            tx完了届備考6.Text = vm.完了届備考6;
            tx完了届備考7.Text = vm.完了届備考7;
            // Same reverse order for the three- and four-way groups: BF併用 first, 人力 last, so 人力
            // wins if several flags are true.
            rb埋戻工の選択_BF併用.Checked = vm.埋戻工の選択_BF併用;
            rb埋戻工の選択_機械.Checked = vm.埋戻工の選択_機械;
            rb埋戻工の選択_人力.Checked = vm.埋戻工の選択_人力;
            rb改良土運搬工の選択_民間プラント.Checked = vm.改良土運搬工の選択_民間プラント;
            rb改良土運搬工の選択_仮置.Checked = vm.改良土運搬工の選択_仮置;
            // The 小菅 check boxes sit inside the groups but are independent of the radio buttons.
            ck改良土運搬工の選択_小菅不可平和島使用.Checked = vm.改良土運搬工の選択_小菅不可平和島使用;
            rb発生土運搬工の選択_民間プラント.Checked = vm.発生土運搬工の選択_民間プラント;
            rb発生土運搬工の選択_仮置.Checked = vm.発生土運搬工の選択_仮置;
            ck発生土運搬工の選択_小菅不可平和島使用.Checked = vm.発生土運搬工の選択_小菅不可平和島使用;
            cb舗装版破砕工_仮復旧CODE.SelectedValue = vm.舗装版破砕工_仮復旧CODE;
            cb舗装版破砕工_本復旧CODE.SelectedValue = vm.舗装版破砕工_本復旧CODE;
            ck舗装版破砕工_本復旧_補助工法.Checked = vm.舗装版破砕工_本復旧_補助工法;
            rb路床掘削_BF併用.Checked = vm.路床掘削_BF併用;
            rb路床掘削_機械.Checked = vm.路床掘削_機械;
            rb路床掘削_併用.Checked = vm.路床掘削_併用;
            rb路床掘削_人力.Checked = vm.路床掘削_人力;
            rb路盤砕石掘削_BF併用.Checked = vm.路盤砕石掘削_BF併用;
            rb路盤砕石掘削_機械.Checked = vm.路盤砕石掘削_機械;
            rb路盤砕石掘削_併用.Checked = vm.路盤砕石掘削_併用;
            rb路盤砕石掘削_人力.Checked = vm.路盤砕石掘削_人力;
            rb路盤遮断砂掘削_BF併用.Checked = vm.路盤遮断砂掘削_BF併用;
            rb路盤遮断砂掘削_機械.Checked = vm.路盤遮断砂掘削_機械;
            rb路盤遮断砂掘削_併用.Checked = vm.路盤遮断砂掘削_併用;
            rb路盤遮断砂掘削_人力.Checked = vm.路盤遮断砂掘削_人力;
            tx会社番号.Text = vm.会社番号;
            tx選任届_令和年.Text = vm.選任届_令和年;
            tx選任届_月.Text = vm.選任届_月;
            tx選任届_日.Text = vm.選任届_日;
            tx下水道事務所.Text = vm.下水道事務所;
            txお客さまサービス課長.Text = vm.お客さまサービス課長;
            txメンテ代表理事.Text = vm.メンテ代表理事;
            tx現場管理者.Text = vm.現場管理者;
            tx選任届_公ます.Text = vm.選任届_公ます;
            rb報告書表示タイプ_代表取締役社長.Checked = vm.報告書表示タイプ_代表取締役社長;
            rb報告書表示タイプ_代表取締役.Checked = vm.報告書表示タイプ_代表取締役;
        }

        /// <summary>
        /// Reads every control into a new model; each radio flag is read separately, so a group
        /// with nothing checked yields all false.
        /// </summary>
        private 工事情報ViewModel BindToViewModel()
        {
            return new 工事情報ViewModel
            {
                工事番号 = cb工事番号.SelectedValue is int 工事番号 ? 工事番号 : -1,
                公ます第号 = tx公ます第号.Text,
                施工場所1 = tx施工場所1.Text,
                施工場所2 = tx施工場所2.Text,
                工期_着手_令和年 = tx工期_着手_令和年.Text,
                工期_着手_月 = tx工期_着手_月.Text,
                工期_着手_日 = tx工期_着手_日.Text,
                工期_完了_令和年 = tx工期_完了_令和年.Text,
                工期_完了_月 = tx工期_完了_月.Text,
                工期_完了_日 = tx工期_完了_日.Text,
                主たる単価区分_公ます = rb主たる単価区分_公ます.Checked,
                主たる単価区分_本復旧単独 = rb主たる単価区分_本復旧単独.Checked,
                主たる施工区分_昼間工事 = rb主たる施工区分_昼間工事.Checked,
                主たる施工区分_夜間工事 = rb主たる施工区分_夜間工事.Checked,
                共通仮設費_他企業復旧に適用を使用する = ck共通仮設費_他企業復旧に適用を使用する.Checked,
                施工会社名 = tx施工会社名.Text,
                会社住所1 = tx会社住所1.Text,
                会社住所2 = tx会社住所2.Text,
                代表者名 = tx代表者名.Text,
                電話番号 = tx電話番号.Text,
                担当者 = tx担当者.Text,
                完了届備考1 = tx完了届備考1.Text,
                完了届備考2 = tx完了届備考2.Text,
                完了届備考3 = tx完了届備考3.Text,
                完了届備考4 = tx完了届備考4.Text,
                完了届備考5 = tx完了届備考5.Text,
                完了届備考6 = tx完了届備考6.Text,
                完了届備考7 = tx完了届備考7.Text,
                埋戻工の選択_人力 = rb埋戻工の選択_人力.Checked,
                埋戻工の選択_機械 = rb埋戻工の選択_機械.Checked,
                埋戻工の選択_BF併用 = rb埋戻工の選択_BF併用.Checked,
                改良土運搬工の選択_仮置 = rb改良土運搬工の選択_仮置.Checked,
                改良土運搬工の選択_民間プラント = rb改良土運搬工の選択_民間プラント.Checked,
                改良土運搬工の選択_小菅不可平和島使用 = ck改良土運搬工の選択_小菅不可平和島使用.Checked,
                発生土運搬工の選択_仮置 = rb発生土運搬工の選択_仮置.Checked,
                発生土運搬工の選択_民間プラント = rb発生土運搬工の選択_民間プラント.Checked,
                発生土運搬工の選択_小菅不可平和島使用 = ck発生土運搬工の選択_小菅不可平和島使用.Checked,
                舗装版破砕工_仮復旧CODE = cb舗装版破砕工_仮復旧CODE.SelectedValue is int 仮復旧 ? 仮復旧 : -1,
                舗装版破砕工_本復旧CODE = cb舗装版破砕工_本復旧CODE.SelectedValue is int 本復旧 ? 本復旧 : -1,
                舗装版破砕工_本復旧_補助工法 = ck舗装版破砕工_本復旧_補助工法.Checked,
                路床掘削_人力 = rb路床掘削_人力.Checked,
                路床掘削_併用 = rb路床掘削_併用.Checked,
                路床掘削_機械 = rb路床掘削_機械.Checked,
                路床掘削_BF併用 = rb路床掘削_BF併用.Checked,
                路盤砕石掘削_人力 = rb路盤砕石掘削_人力.Checked,
                路盤砕石掘削_併用 = rb路盤砕石掘削_併用.Checked,
                路盤砕石掘削_機械 = rb路盤砕石掘削_機械.Checked,
                路盤砕石掘削_BF併用 = rb路盤砕石掘削_BF併用.Checked,
                路盤遮断砂掘削_人力 = rb路盤遮断砂掘削_人力.Checked,
                路盤遮断砂掘削_併用 = rb路盤遮断砂掘削_併用.Checked,
                路盤遮断砂掘削_機械 = rb路盤遮断砂掘削_機械.Checked,
                路盤遮断砂掘削_BF併用 = rb路盤遮断砂掘削_BF併用.Checked,
                会社番号 = tx会社番号.Text,
                選任届_令和年 = tx選任届_令和年.Text,
                選任届_月 = tx選任届_月.Text,
                選任届_日 = tx選任届_日.Text,
                下水道事務所 = tx下水道事務所.Text,
                お客さまサービス課長 = txお客さまサービス課長.Text,
                メンテ代表理事 = txメンテ代表理事.Text,
                現場管理者 = tx現場管理者.Text,
                選任届_公ます = tx選任届_公ます.Text,
                報告書表示タイプ_代表取締役 = rb報告書表示タイプ_代表取締役.Checked,
                報告書表示タイプ_代表取締役社長 = rb報告書表示タイプ_代表取締役社長.Checked,
            };
        }

        #endregion

        /// <summary>
        /// 入力した値（日付が正しくなければメッセージを出して null）
        /// </summary>
        private 工事情報ViewModel 入力チェック()
        {
            // Any non-empty message from Validation is shown and null is returned, so callers must
            // stop on null.
            var vm = BindToViewModel();
            var message = 工事情報Validation.Validation(vm);
            if (message.Length > 0)
            {
                MessageBox.Show(message, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            return vm;
        }

        /// <summary>
        /// 帳票は工事のフォルダに書くので、保存した工事でだけ印刷する
        /// </summary>
        private void 印刷(Action<工事情報ViewModel> 出力)
        {
            var vm = 入力チェック();
            if (vm == null) return;

            // 工事名 still equal to 工事名未設定 means the 工事 has not been saved, so nothing is printed;
            // this runs after validation, so input errors are reported first.
            if (公ますApplication.工事名.Equals(公ますApplication.工事名未設定))
            {
                MessageBox.Show(SystemMessage.ErrMsgNoSaveData, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // The delegate receives the validated model; which report is written depends only on
            // the service method passed in.
            出力(vm);
        }

        #region イベント

        private void cb工事番号_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebinds every control from the model the service returns, starting from current
            // screen values rather than from DataStore, so unsaved edits carry into the round
            // trip.
            BindToView(_工事情報Service.お客様サービス課長呼出(BindToViewModel()));
        }

        private void btお客様サービス課長_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the refresh below sees any 課長 changes
            // made in it.
            new Form12お客様サービス課長登録().ShowDialog();
            BindToView(_工事情報Service.お客様サービス課長呼出(BindToViewModel()));
        }

        private void bt初期化_Click(object sender, EventArgs e)
        {
            // Same round trip: current values go in and every control is rebound from the
            // service's result.
            BindToView(_工事情報Service.初期化(BindToViewModel()));
        }

        /// <summary>
        /// Each print button passes a new service's 出力 method; 印刷 calls it only after validation
        /// and the saved-工事 check.
        /// </summary>
        private void bt印刷_Click(object sender, EventArgs e) => 印刷(new 印刷ExcelService().出力);

        private void bt写真帳_Click(object sender, EventArgs e) => 印刷(new 写真帳ExcelService().出力);

        private void bt選任届_Click(object sender, EventArgs e) => 印刷(new 選任届ExcelService().出力);

        private void btデフォルト登録_Click(object sender, EventArgs e)
        {
            // Stores the current values without running 入力チェック, then confirms with a message.
            _工事情報Service.デフォルト登録(BindToViewModel());
            MessageBox.Show(SystemMessage.InfoMsgSave, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            var vm = 入力チェック();
            if (vm == null) return;

            // Only validated input reaches DataStore; Cancel closes without this step, leaving
            // DataStore as it was.
            DataStore.工事情報_保存(vm);
            this.Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
