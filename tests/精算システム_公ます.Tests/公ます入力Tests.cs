/*
 * Drives the 公ます input form, Form06, in-process. A helper creates a 公ます with two 桝 sections and
 * one pipe section, the form is shown for its tag, values go into text boxes and ReoGrid cells,
 * and closing the form stores them in DataStore. The tests check the stored detail, reopen the
 * form to see the values again, handle modal dialogs with a timer, and call the private input
 * check by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.公ます;
using 精算システム_公ます.Service.計算タイプ;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 公ます入力（Form06）で入力し、閉じて開き直す
    /// </summary>
    public class 公ます入力Tests
    {
        public 公ます入力Tests() => テスト環境.起動();

        /// <summary>Form08 と同じように桝 2 断面・取付管 1 断面の公ますを作り、Form02 の一覧の大項目と同じタグを返す</summary>
        private static 入力ListViewTag 公ますを作る()
        {
            new 計算タイプService().一時保存(new 計算タイプViewModel { 公ます選択 = true, タイトル = "公ますA", 公ますviewModel = new 公ますViewModel { 公ます_分割数 = "2", 取付管_分割数 = "1" } });
            // The last key is the entry just saved, because 起動 emptied the store when this test
            // instance was created.
            var key = DataStore.入力情報_保存データ呼出().Keys.Last();
            return new 入力ListViewTag(key, 公ます属性.入力画面種別.公ます, 入力ListViewTag.LevelEnum.大項目, "公ます", 0, 入力ListViewTag.公ます中項目Enum.桝);
        }

        private static Form06公ます入力 開く(入力ListViewTag tag)
        {
            var form = new Form06公ます入力(tag);
            form.Show();
            // DoEvents lets the window messages queued by Show run before the test touches the
            // form's controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches the whole control tree and requires exactly one match, so a missing or
        /// duplicated name fails the test.
        /// </summary>
        private static T 部品<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static Worksheet 表(Control parent, string name) => 部品<ReoGridControl>(parent, name).CurrentWorksheet;

        /// <summary>ドロップダウンの一覧から選んだときと同じ：データを書き、SelectedItemChanged を起こす</summary>
        private static void 一覧から選ぶ(Worksheet sheet, int row, int col, string value)
        {
            // Writing Data alone does not raise the selection event. The cell's private body is
            // fetched and its RaiseSelectedItemChanged is invoked, as a pick from the drop-down
            // would do.
            var cell = sheet.Cells[row, col];
            cell.Data = value;
            var body = typeof(Cell).GetField("body", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cell);
            body.GetType().GetMethod("RaiseSelectedItemChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(body, null);
        }

        /// <summary>モーダルの画面が開いたら操作する（ShowDialog の中で動くタイマー）</summary>
        private static void 開いたら(Func<Form, bool> 画面, Action<Form> 操作)
        {
            // A WinForms timer ticks on the UI thread while ShowDialog's message loop runs, so the
            // test can act on the modal form. The timer stops at the first visible match, so the
            // action runs once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && 画面(f));
                if (form == null) return;
                timer.Stop();
                操作(form);
            };
            timer.Start();
        }

        [Fact]
        public void 入力した値は閉じて開き直すと戻り_路面状況を変えた断面はその表になる()
        {
            var tag = 公ますを作る();
            var form = 開く(tag);
            部品<TextBox>(form, "tx占用延長").Text = "12.5";
            部品<TextBox>(form, "tx本管土被り").Text = "1.5";
            // B3 of the 桝 sheet set to 夜間 is stored as 公ます_施工区分CODE 1, as checked after close.
            表(form, "rg桝").Cells["B3"].Data = "夜間";
            var 断面 = 表(form, "rg公ます断面");
            // Row 2, column 1 of the section sheet holds the first section's 掘削延長, which is stored
            // as "1.5".
            断面.Cells[2, 1].Data = "1.5";
            // Choosing 境界ブロック at row 1, column 2 sets the second section's 路面状況CODE to 1. Its tab
            // is retitled and its 桝 grid is replaced by a 境界ブロック grid.
            一覧から選ぶ(断面, 1, 2, "境界ブロック");
            var tab2 = 部品<TabControl>(form, "tb公ます断面").TabPages[1];
            Assert.Equal("2)境界ブロック", tab2.Text);
            Assert.Null(tab2.Controls["rg桝_公ます_2"]);
            表(tab2, "rg境界ブロック_公ます_2").Cells["B2"].Data = "150X120X600";
            // Row 2, column 1 of the pipe sheet is the pipe section's 掘削延長, which is stored as
            // "3".
            表(form, "rg取付管断面").Cells[2, 1].Data = "3";
            form.Close();

            var 詳細 = DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細;
            // 取付管_掘削幅 0.8 and 掘削深_下流 1.700 are values the test never typed, but they must be
            // present in the stored detail after close.
            Assert.Equal(("12.5", "1.5", 1, "0.8"), (詳細.占用延長, 詳細.本管土被り, 詳細.公ます_施工区分CODE, 詳細.取付管_掘削幅));
            Assert.Equal((0, 1, 1), (詳細.公ます断面List[0].路面状況CODE, 詳細.公ます断面List[1].路面状況CODE, 詳細.公ます断面List[1].施工区分CODE));
            Assert.Equal(("1.5", "3", "1.700"), (詳細.公ます断面List[0].掘削延長, 詳細.取付管断面List[0].掘削延長, 詳細.取付管断面List[0].掘削深_下流));

            form = 開く(tag);
            Assert.Equal("12.5", 部品<TextBox>(form, "tx占用延長").Text);
            Assert.Equal("夜間", 表(form, "rg桝").Cells["B3"].Data);
            // After reopening, the section cell holds the number 1.5, while the pipe cell reads
            // back as the string "3".
            Assert.Equal(1.5, 表(form, "rg公ます断面").Cells[2, 1].Data);
            tab2 = 部品<TabControl>(form, "tb公ます断面").TabPages[1];
            Assert.Equal("150X120X600", 表(tab2, "rg境界ブロック_公ます_2").Cells["B2"].Data);
            Assert.Equal("3", 表(form, "rg取付管断面").Cells[2, 1].Data);
            form.Close();
        }

        [Fact]
        public void 断面の舗装構成は舗装構成画面で選び_開き直しても残る()
        {
            var tag = 公ますを作る();
            var form = 開く(tag);
            // The timer is armed before the click because the pavement form opens modally. Filling
            // 地区名, 識別番号 and 舗装名称 and pressing 終了 puts that composition on section 1.
            開いたら(f => f is 舗装構成, f =>
            {
                部品<TextBox>(f, "tx地区名").Text = "中央区";
                部品<TextBox>(f, "tx識別番号").Text = "1";
                部品<TextBox>(f, "tx舗装名称").Text = "車道 As";
                部品<Button>(f, "bt終了").PerformClick();
            });
            部品<Button>(form, "bt舗装構成番号_公ます_1").PerformClick();
            var 表示 = 部品<TextBox>(form, "tb舗装構成番号_公ます_1").Text;
            Assert.Contains("車道 As", 表示);
            form.Close();

            Assert.Equal("車道 As", DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細.公ます断面List[0].舗装構成.舗装名称);
            form = 開く(tag);
            Assert.Equal(表示, 部品<TextBox>(form, "tb舗装構成番号_公ます_1").Text);
            form.Close();
        }

        [Theory]
        [InlineData("bt計算書編集", "Form14計算実行", true)]
        [InlineData("bt集計", "Form19公ます入力集計", false)]
        public void 計算書編集と集計はその公ますで画面を開く(string ボタン, string 画面, bool 先に保存)
        {
            var tag = 公ますを作る();
            var form = 開く(tag);
            部品<TextBox>(form, "tx占用延長").Text = "7";
            Form 開いた画面 = null;
            // The matching screen is captured and closed from the timer so PerformClick can
            // return.
            開いたら(f => f.GetType().Name == 画面, f => { 開いた画面 = f; f.Close(); });
            部品<Button>(form, ボタン).PerformClick();
            Assert.NotNull(開いた画面);
            // Only 計算書編集 stores the typed 占用延長 before opening its screen; 集計 leaves the stored
            // value null.
            Assert.Equal(先に保存 ? "7" : null, DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細.占用延長);
            form.Close();
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)] // 桝断面の掘削延長なし
        [InlineData(2, false)] // 路面状況が桝で掘削深なし
        [InlineData(3, true)]  // 桝以外なら掘削深なしでよい
        [InlineData(4, false)] // 最初の取付管断面の掘削深（上流）なし
        [InlineData(5, false)] // 最後の取付管断面の掘削深（下流）なし
        public void 入力チェックは計算に要る値がないと計算させない(int 場合, bool 結果)
        {
            var vm = new 公ます詳細ViewModel();
            // Every value starts filled. Each case blanks one of them, and case 3 blanks 掘削深 but
            // also moves the 桝 section to 境界ブロック, where it is not required.
            vm.公ます断面List.Add(new 公ます断面ViewModel { 路面状況CODE = 0, 掘削延長 = 場合 == 1 ? "" : "1", 掘削深 = 場合 == 2 || 場合 == 3 ? "" : "1" });
            if (場合 == 3) vm.公ます断面List[0].路面状況CODE = (int)公ます属性.公ます_路面状況.境界ブロック;
            vm.取付管断面List.Add(new 取付管断面ViewModel { 掘削延長 = "2", 掘削深_上流 = 場合 == 4 ? "" : "1" });
            vm.取付管断面List.Add(new 取付管断面ViewModel { 掘削延長 = "2", 掘削深_下流 = 場合 == 5 ? "" : "1" });

            // The form is constructed but never shown; only its private 入力チェック runs, and it checks
            // the separate view model passed in.
            var form = new Form06公ます入力(公ますを作る());
            var チェック = typeof(Form06公ます入力).GetMethod("入力チェック", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(結果, (bool)チェック.Invoke(form, new object[] { vm }));
            form.Dispose();
        }
    }
}
