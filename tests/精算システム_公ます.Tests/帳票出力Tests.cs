/*
 * Checks the input screen's outputs against one project built in the constructor. The project
 * holds a computed 公ます entry and a computed pavement-tally entry, saved under a fresh name. Most
 * tests ask 帳票出力 whether output is allowed, run an export, then read sheets, CSV or text files
 * back from the project's data folder. Other tests drive the 集計表作成 and Form24 forms, or call
 * services directly. Clear values saved through 集計表作成Service feed the later amount and attachment
 * calculations.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;
using 精算システム_公ます.Model.ExcelModel.入力画面.完了届_内訳書;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.公ます;
using 精算システム_公ます.Model.ViewModel.計算タイプ.舗装集計;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.集計表作成;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Service.入力画面;
using 精算システム_公ます.Service.計算タイプ;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Service.舗装構成;
using 精算システム_公ます.Service.舗装集計計算実行;
using 出力帳票 = 精算システム_公ます.Const.入力画面出力帳票.種類;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 入力画面の出力（計算表・集計表・完了届内訳書・図面配置CSV・添付ファイル・メール設定）。
    /// 工事は公ます（計算済み：桝 幅0.8×延長1.0、取付管 幅0.6×延長2.0）1件と舗装集計（計算済み：1.5×2.0）1件
    /// </summary>
    public class 帳票出力Tests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own service and its own
        /// freshly built project.
        /// </summary>
        private readonly 入力画面Service _入力画面Service = new 入力画面Service();

        public 帳票出力Tests()
        {
            テスト環境.起動();
            計算済みの工事();

            // 起動コマンドと同じく、ファイルやメールを開く xdg-open を stubs/bin の代替にする
            var bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(このファイル()), "..", "..", "stubs", "bin"));
            // The guard stops the process-wide PATH from growing by one prefix per test.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(bin))
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        private static string このファイル([CallerFilePath] string path = "") => path;

        private static void 計算済みの工事()
        {
            // One division each gives exactly one cross-section in each list, which is why index 0
            // is used below.
            new 計算タイプService().一時保存(new 計算タイプViewModel { 公ます選択 = true, タイトル = "公ますA", 公ますviewModel = new 公ますViewModel { 公ます_分割数 = "1", 取付管_分割数 = "1" } });
            var 公ます = DataStore.入力情報_保存データ呼出().Single(a => a.Value.タイトル == "公ますA");
            var d = 公ます.Value.公ます_詳細;
            d.公ます_新設桝CODE = 1; d.新設取付管CODE = 1;
            var s = d.公ます断面List[0]; s.掘削延長 = "1.0"; s.掘削幅 = "0.8"; s.掘削深 = "1.0"; s.舗装構成 = new 舗装構成Service().CreateViewModel(1);
            var t = d.取付管断面List[0]; t.掘削延長 = "2.0"; t.掘削幅 = "0.6"; t.掘削深_上流 = "0.8"; t.掘削深_下流 = "1.0"; t.舗装構成 = new 舗装構成Service().CreateViewModel(1);
            // The calculation view model is built from the entry's key and saved under it; this
            // gives the entry its computed state.
            DataStore.計算実行_保存(公ます.Key, new 計算実行Service().CreateViewModel(new 入力ListViewTag(公ます.Key)));

            new 計算タイプService().一時保存(new 計算タイプViewModel { 舗装集計選択 = true, タイトル = "舗装集計A", 舗装集計viewModel = new 舗装集計ViewModel { 箇所数 = "1", DataList = new List<舗装集計DataGridViewModel> { new 舗装集計DataGridViewModel { 備考 = "箇所1" } } } });
            var key = DataStore.入力情報_保存データ呼出().Single(a => a.Value.タイトル == "舗装集計A").Key;
            var vm = DataStore.舗装集計入力_保存データ呼出(key);
            vm.舗装集計入力DataModelList[0].舗装構成 = new 舗装構成Service().CreateViewModel(1);
            // A 25×23 grid in which only row 0 is filled and every other cell stays null;
            // ConvertTo舗装復旧DataList turns it into rows.
            var 舗装 = new object[25, 23];
            舗装[0, 0] = "A"; 舗装[0, 1] = 1.5; 舗装[0, 2] = 2.0; 舗装[0, 15] = 3.0; 舗装[0, 16] = 3.0; 舗装[0, 17] = 2.0; 舗装[0, 18] = "なし";
            vm.舗装集計入力DataModelList[0].舗装集計_舗装復旧DataModelList = new 舗装集計入力Service().ConvertTo舗装復旧DataList(舗装);
            vm.舗装集計計算実行vm = new 舗装集計計算実行Service().CreateViewModel(vm, false);
            DataStore.舗装集計入力_保存(key, vm);

            var 工事 = DataStore.工事情報_保存データ呼出();
            // 工事番号 11 and 第号 123 show up later as "中央-123" and "000123"; the period 7/5/1 to
            // 7/6/30 passes the period check.
            工事.工事番号 = 11; 工事.公ます第号 = "123"; 工事.施工会社名 = "テスト建設";
            工事.工期_着手_令和年 = "7"; 工事.工期_着手_月 = "5"; 工事.工期_着手_日 = "1";
            工事.工期_完了_令和年 = "7"; 工事.工期_完了_月 = "6"; 工事.工期_完了_日 = "30";
            new 入力画面Service().新規保存(テスト環境.新しい工事名());
        }

        private static List<string[]> シート(string file, string sheet)
        {
            using (var p = new ExcelPackage(new FileInfo(Path.Combine(公ますApplication.データフォルダ(), file))))
            {
                var ws = p.Workbook.Worksheets[sheet];
                // Only columns 1 to 10 are read, as display text, so assertions index a[0] to
                // a[9].
                return Enumerable.Range(1, ws.Dimension.End.Row).Select(r => Enumerable.Range(1, 10).Select(c => ws.Cells[r, c].Text).ToArray()).ToList();
            }
        }

        private static 完了届内訳書ExcelDataModel 行(List<完了届内訳書ExcelDataModel> list, string key) => list.Single(a => a.Key == key);

        [Fact]
        public void 計算表は入力データごとに計算行を工事フォルダに書く()
        {
            // false because the constructor has already saved the project.
            Assert.False(_入力画面Service.IsNewData());
            Assert.True(_入力画面Service.帳票出力(出力帳票.計算表));
            new 計算表出力Service().Export();

            var rows = シート(計算表出力Service.ファイル名, 計算表出力Service.シート名);
            Assert.Contains(rows, a => a[0] == "■公ますA");
            Assert.Contains(rows, a => a[0] == "■舗装集計A");
            // Column 8 holds the area: 0.8 × 1.0 = 0.8.
            Assert.Contains(rows, a => a[0] == "T13017" && a[4] == "桝 断面(1)" && a[8] == "0.8");      // 破砕面積 0.8×1.0
            Assert.Contains(rows, a => a[0] == "T13017" && a[4] == "取付管 断面(1)" && a[8] == "1.2");  // 0.6×2.0
            // 1.5 × 2.0 = 3, shown as "3" because Text returns the formatted value.
            Assert.Contains(rows, a => a[0] == "T13020" && a[4] == "箇所(1)" && a[8] == "3");           // 1.5×2.0
            // Column 6 holds the calculation inputs, formatted to three decimals.
            Assert.Contains(rows, a => a[4] == "桝 断面(1)" && a[6].StartsWith("掘削幅＝0.800 掘削延長＝1.000")); // 計算諸元
        }

        [Fact]
        public void 集計表は数量を単価コードごとに入力データ別に出し清算値と備考を保存して開き直しても出す()
        {
            Assert.True(_入力画面Service.帳票出力(出力帳票.集計表));
            using (var frm = new 集計表作成())
            {
                frm.Show();
                var dgv = (DataGridView)frm.Controls.Find("dgv集計表", true)[0];
                // After six fixed columns there is one column per entry, in entry order, then
                // total columns, the clear value and remarks.
                Assert.Equal(new[] { "公ますA", "舗装集計A", "計", "合計", "清算値", "備考" }, dgv.Columns.Cast<DataGridViewColumn>().Skip(6).Select(a => a.HeaderText));
                var row = dgv.Rows.Cast<DataGridViewRow>().Single(a => (string)a.Cells[0].Value == "T13017");
                // For T13017 the box gives 0.8 and the pipe 1.2, so 公ますA is 2.000 and the pavement
                // entry is empty. Cells 10 and 11 are the clear-value and remarks columns edited
                // below.
                Assert.Equal(new[] { "", "昼", "舗装版破砕工", "積込(小型) t≦10cm", "m2", "2.000", "", "2.000", "2.0" }, row.Cells.Cast<DataGridViewCell>().Skip(1).Take(9).Select(a => (string)a.Value));
                Assert.Equal(new[] { "", "3.000", "3.000" }, dgv.Rows.Cast<DataGridViewRow>().Single(a => (string)a.Cells[0].Value == "T13020").Cells.Cast<DataGridViewCell>().Skip(6).Take(3).Select(a => (string)a.Value));
                row.Cells[10].Value = "2.5";
                row.Cells[11].Value = "確認済";
                ((Button)frm.Controls.Find("bt保存", true)[0]).PerformClick();
            }
            // Only the edited row is stored, and its unit code T13017 appears as CIVIL-13-017.
            var 修正 = Assert.Single(DataStore.集計表集計Listデータ呼出());
            Assert.Equal(("CIVIL-13-017", "", "昼", "2.5", "確認済"), (修正.CIVILコード, 修正.単価区分, 修正.施工区分, 修正.清算値, 修正.備考));

            // 工事を保存して開き直す
            _入力画面Service.更新();
            var 工事名 = 公ますApplication.工事名;
            公ますApplication.データ初期化();
            公ますApplication.工事名 = 工事名;
            DataStore.DBToDataStore();
            using (var frm = new 集計表作成())
            {
                frm.Show();
                var dgv = (DataGridView)frm.Controls.Find("dgv集計表", true)[0];
                var row = dgv.Rows.Cast<DataGridViewRow>().Single(a => (string)a.Cells[0].Value == "T13017");
                Assert.Equal(new[] { "2.5", "確認済" }, new[] { row.Cells[10].Value, row.Cells[11].Value });
            }
        }

        [Fact]
        public void 完了届内訳書は集計に単価と金額と共通仮設費と消費税を付けて書く()
        {
            Assert.True(_入力画面Service.帳票出力(出力帳票.完了届_内訳書));
            new 完了届内訳書出力Service().Export();

            var 内訳 = シート(完了届内訳書出力Service.ファイル名, "内訳書");
            Assert.Contains(内訳, a => a.Take(7).SequenceEqual(new[] { "T13017", "舗装版破砕工", "積込(小型) t≦10cm", "m2", "2", "1900", "3800" }));
            Assert.Contains(内訳, a => a[0] == "T13020" && a[4] == "3" && a[6] == "9000");
            decimal 金額(string 工種) => decimal.Parse(内訳.Single(a => a[1] == 工種)[6]);
            // Sums column 6 from the first data row up to the subtotal row, treating blanks as 0.
            var 小計 = 内訳.Skip(1).TakeWhile(a => a[1] != "小計（共通仮設費を除く）").Sum(a => decimal.Parse(a[6] == "" ? "0" : a[6]));
            Assert.Equal(小計, 金額("小計（共通仮設費を除く）"));
            // A 15% common-cost rate, truncated to whole yen, applies because this subtotal is
            // small.
            Assert.Equal(Math.Truncate(小計 * 0.15m), 金額("共通仮設費（率分）"));
            // Tax is 10% of 計, truncated, then added.
            Assert.Equal(金額("計") + Math.Truncate(金額("計") * 0.1m), 金額("合計"));
            // Row 8, column B of the 完了届 sheet carries the grand total as plain digits.
            Assert.Equal(金額("合計").ToString(), シート(完了届内訳書出力Service.ファイル名, "完了届")[7][1]);
        }

        [Fact]
        public void 図面配置は工事フォルダにExcel図化のCSVとxlsmを置く()
        {
            Assert.True(DataStore.入力情報_保存データ呼出().Any());
            new 図面配置CSV出力Service().出力();

            var dir = Path.Combine(公ますApplication.データフォルダ(), "Excel図化");
            var csv = File.ReadAllLines(Path.Combine(dir, "Excel図化.csv"), Encoding.GetEncoding("Shift_JIS"));
            // Year 7 is written as 07 and the number as 123.
            Assert.StartsWith("概要,令和07年度　中央出張所　公ます単第123号,", csv[0]);
            Assert.Contains("タイトル,公ますA,##", csv);
            Assert.Contains("タイトル,舗装集計A,##", csv);
            // Metres become millimetres: 1.0→1000 and 0.8→800 for the box, 2.0→2000 and 0.6→600
            // for the pipe.
            Assert.Contains(csv, a => a.StartsWith("平面図,") && a.Contains(",1000,800,") && a.Contains(",2000,600,")); // 延長・幅（mm）
            Assert.True(File.Exists(Path.Combine(dir, "Excel図化.xlsm")));
        }

        [Fact]
        public void 添付ファイル作成は添付フォルダを作り件名と本文を出し数量は清算値_舗装番号は識別番号と地区名()
        {
            // Keeps the setting that opens a mail window for auto-send switched off during this
            // test.
            公ますApplication.自動送信メールウィンドウ立ち上げフラグ = false;
            var 集計 = new 集計表作成Service();
            var rows = 集計.集計<集計表作成DataModel>();
            // The clear value 1.5 replaces the computed 2.0 in every attachment quantity below.
            rows.Single(a => a.単価コード == "T13017").清算値 = "1.5"; // 計算値は 2.0
            集計.保存(rows);
            Assert.True(_入力画面Service.帳票出力(出力帳票.集計表));
            using (var frm = new Form24添付ファイル作成())
            {
                frm.Show();
                string Text(string name) => frm.Controls.Find(name, true)[0].Text;
                Assert.Equal("R07,公ます自動送信,中央-123", Text("tb件名"));
                Assert.Contains("[施工会社名]テスト建設", Text("tb本文"));
                // Separators are normalised so the path compares equal with either slash style.
                Assert.Equal(Path.Combine(公ますApplication.データフォルダ(), "添付ファイル").Replace('\\', '/'), Text("tb添付ファイル").Replace('\\', '/'));
            }

            var dir = Path.Combine(公ますApplication.データフォルダ(), "添付ファイル");
            var sjis = Encoding.GetEncoding("Shift_JIS");
            var 合計 = 行(new 完了届内訳書出力Service().Create添付ファイル用データ(), "合計").金額;
            // File names are the office name, the number zero-padded to six digits, and K or T.
            var K = File.ReadAllText(Path.Combine(dir, "中央_000123K.txt"), sjis);
            Assert.Contains("合計金額\t" + 合計, K);
            // The pavement number is followed by an ideographic space and the area name.
            Assert.Contains("[舗装番号]\t1\u3000中央区：車道 As", K);
            var T = File.ReadAllLines(Path.Combine(dir, "中央_000123T.txt"), sjis);
            // Tab-separated: 1.5 × 1900 = 2850.
            Assert.Contains("T13017\tm2\t1.5\t1900\t2850\t\t昼\t舗装版破砕工\t積込(小型) t≦10cm", T);
            Assert.Contains("[合計]\t" + 合計, T);
            Assert.True(File.Exists(Path.Combine(dir, "DB_工事データ.png")));

            // The connection type is looked up by name in the application's assembly and created
            // by reflection. The .png file is opened as a database with the application's
            // connection-string builder.
            var type = typeof(公ますApplication).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            using (var con = (DbConnection)Activator.CreateInstance(type, DB.DBConnectionString.Create(Path.Combine(dir, "DB_使用単価.png"))))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = "SELECT 数量_小数第三位 || '|' || 数量_小数第一位 || '|' || 金額 FROM 使用単価 WHERE CIVILコード = 'CIVIL-13-017'";
                // Both quantity columns hold the clear value 1.5, and the amount is 2850.0.
                Assert.Equal("1.5|1.5|2850.0", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void 自動送信でメールを開く設定は設定ファイルに残る()
        {
            // finally turns the flag off and writes the settings again, so later tests start with
            // it off.
            try
            {
                公ますApplication.自動送信メールウィンドウ立ち上げフラグ = true;
                // Writes true to the settings file; clearing it in memory and calling Start then
                // shows that the value is reloaded from the file.
                公ますApplication.設定ファイル反映();
                公ますApplication.自動送信メールウィンドウ立ち上げフラグ = false;
                公ますApplication.Start();
                Assert.True(公ますApplication.自動送信メールウィンドウ立ち上げフラグ);
            }
            finally
            {
                公ますApplication.自動送信メールウィンドウ立ち上げフラグ = false;
                公ますApplication.設定ファイル反映();
            }
        }

        [Fact]
        public void 集計は単価コード_単価区分_施工区分ごとで計算行の清算値は計算値に代わる()
        {
            var 公ます = DataStore.入力情報_保存データ呼出().Values.Single(a => a.タイトル == "公ますA").公ます_詳細.計算実行vm;
            // The box row's clear value 1.000 replaces its computed 0.8, and the pipe row moves to
            // 夜, so T13017 splits into two groups.
            公ます.公ます断面計算vmList[0].舗装版破砕工List.Single(a => a.単価 == "T13017").清算値 = "1.000";
            公ます.取付管断面計算vmList[0].舗装版破砕工List.Single(a => a.単価 == "T13017").施工区分 = "夜";

            var list = new 完了届内訳書出力Service().Create添付ファイル用データ().Where(a => a.単価コード == "T13017").ToList();
            // 昼: 1.000 × 1900 = 1900; 夜: 1.200 × 2400 = 2880, ordered by the quantity text.
            Assert.Equal(new[] { ("昼", "1.000", "1900", "1900"), ("夜", "1.200", "2400", "2880") },
                list.Select(a => (a.施工区分, a.数量[0], a.単価, a.金額)).OrderBy(a => a.Item2));
        }

        /// <summary>
        /// T08001 costs 30000 per unit, so the clear values give 30,000, 3,000,000 and 12,000,000.
        /// Together with the other rows, these land the subtotal in each of the three rate bands.
        /// </summary>
        [Theory]
        [InlineData("1", 15)]     // 小計 300万円以下
        [InlineData("100", 12)]   // 1000万円以下
        [InlineData("400", 10)]   // 1000万円超
        public void 完了届の金額は集計表の清算値で計算し共通仮設費は小計の段の率で消費税は最新の率(string 清算値, int 率)
        {
            var 集計 = new 集計表作成Service();
            var rows = 集計.集計<集計表作成DataModel>();
            rows.Single(a => a.単価コード == "T08001").清算値 = 清算値;
            集計.保存(rows);

            var list = new 完了届内訳書出力Service().Create添付ファイル用データ();
            Assert.Equal((30000 * decimal.Parse(清算値)).ToString(), list.Single(a => a.単価コード == "T08001").金額);
            var 小計 = decimal.Parse(行(list, "小計_共通費以外").金額);
            // Line items are the rows whose Key equals their unit code; summary rows use other
            // keys.
            Assert.Equal(list.Where(a => a.Key == a.単価コード).Sum(a => decimal.Parse(a.金額)), 小計);
            // The rate is a percentage, truncated to whole yen.
            Assert.Equal(Math.Truncate(小計 * 率 / 100m).ToString(), 行(list, "小計_共通費").金額);
            var 計 = decimal.Parse(行(list, "計").金額);
            Assert.Equal(小計 + decimal.Parse(行(list, "小計_共通費").金額), 計);
            Assert.Equal(Math.Truncate(計 * 0.1m).ToString(), 行(list, "消費税相当額").金額);
            Assert.Equal((計 + Math.Truncate(計 * 0.1m)).ToString(), 行(list, "合計").金額);
        }

        [Theory]
        [InlineData("7", "5", "1", "7", "6", "30", true)]
        [InlineData("", "", "", "", "", "", false)]    // 工期が入っていない
        [InlineData("7", "6", "30", "7", "5", "1", false)] // 完了が着手より前
        public void 添付ファイル作成の工期チェック(string 着年, string 着月, string 着日, string 完年, string 完月, string 完日, bool ok)
        {
            // Each text part is turned into an int before the check, as the screen supplies
            // numbers.
            int I(string a) => Util.Extension.StringExtension.ConvertToInt(a);
            // Of these cases, only the full period with completion after start passes.
            Assert.Equal(ok, _入力画面Service.添付ファイル作成工期チェック(I(着年), I(着月), I(着日), I(完年), I(完月), I(完日)));
        }
    }
}
