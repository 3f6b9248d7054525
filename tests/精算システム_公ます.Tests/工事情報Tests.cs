/*
 * Exercises the construction-information screen and its services end to end. Each test takes a
 * filled-in sample view model and passes it through one of four paths: the Form05 OK button, a
 * print service, default registration or the validator. It then reads back the stored view model
 * or the first worksheet of the workbook written into the current project's data folder. The
 * constructor starts the test environment, snapshots the initial-settings file so Dispose can
 * restore it, and prepends the stub bin directory to PATH. Print tests first create a new project
 * so that a data folder exists to write into.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;
using 精算システム_公ます.Model.ViewModel.お客様サービス課長変更;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Service.お客様サービス課長変更;
using 精算システム_公ます.Service.お客様サービス課長登録;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Service.工事情報;
using 精算システム_公ます.Validation.工事情報;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 工事情報画面（Form05）の仕事：入力を残す、3つの帳票の印刷、デフォルト登録、お客さまサービス課長の変更
    /// </summary>
    public class 工事情報Tests : IDisposable
    {
        /// <summary>
        /// The default-registration test rewrites this file, so its contents are captured per
        /// instance and written back afterwards.
        /// </summary>
        private static readonly string 初期設定 = 公ますApplication.DefDirPath + "初期設定.txt";
        /// <summary>
        /// Raw bytes are kept rather than text, so restoring cannot change encoding or line
        /// endings.
        /// </summary>
        private readonly byte[] _初期設定の中身;

        public 工事情報Tests()
        {
            テスト環境.起動();
            _初期設定の中身 = File.ReadAllBytes(初期設定);

            // 起動コマンドと同じく、Process.Start が呼ぶ xdg-open を stubs/bin の代替にする
            var bin = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(このファイル()), "..", "..", "stubs", "bin"));
            // xUnit builds a new instance for every test, but the environment variable lives for
            // the whole process; the StartsWith guard keeps the prefix from being added again on
            // each test. The ':' separator assumes a Unix-style PATH.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(bin))
                Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// CallerFilePath fills in this source file's compile-time path, so stubs/bin is found two
        /// levels above the test project folder whatever the working directory is.
        /// </summary>
        private static string このファイル([CallerFilePath] string path = "") => path;

        /// <summary>
        /// Runs after every test, including failed ones, so a rewritten settings file never leaks
        /// into the next test.
        /// </summary>
        public void Dispose() => File.WriteAllBytes(初期設定, _初期設定の中身);

        /// <summary>どの組も1つだけ選んだ、初期値と違う工事情報</summary>
        private static 工事情報ViewModel 入力例() => new 工事情報ViewModel
        {
            工事番号 = 21, 公ます第号 = "15", 施工場所1 = "墨田区東向島一丁目", 施工場所2 = "二番先",
            工期_着手_令和年 = "7", 工期_着手_月 = "5", 工期_着手_日 = "12", 工期_完了_令和年 = "7", 工期_完了_月 = "9", 工期_完了_日 = "30",
            主たる単価区分_本復旧単独 = true, 主たる施工区分_夜間工事 = true, 共通仮設費_他企業復旧に適用を使用する = true,
            施工会社名 = "テスト建設株式会社", 会社住所1 = "東京都墨田区一丁目", 会社住所2 = "三番地", 代表者名 = "試験 太郎", 電話番号 = "03-0000-1111", 担当者 = "担当 花子",
            完了届備考1 = "備考一", 完了届備考2 = "備考二", 完了届備考3 = "備考三", 完了届備考4 = "備考四", 完了届備考5 = "備考五", 完了届備考6 = "備考六", 完了届備考7 = "備考七",
            埋戻工の選択_BF併用 = true, 改良土運搬工の選択_仮置 = true, 改良土運搬工の選択_小菅不可平和島使用 = true, 発生土運搬工の選択_仮置 = true, 発生土運搬工の選択_小菅不可平和島使用 = true,
            舗装版破砕工_仮復旧CODE = 0, 舗装版破砕工_本復旧CODE = 1, 舗装版破砕工_本復旧_補助工法 = true,
            路床掘削_BF併用 = true, 路盤砕石掘削_BF併用 = true, 路盤遮断砂掘削_BF併用 = true,
            会社番号 = "5678", 選任届_令和年 = "7", 選任届_月 = "5", 選任届_日 = "1", 下水道事務所 = "入力した事務所", お客さまサービス課長 = "入力した課長",
            メンテ代表理事 = "理事 一郎", 現場管理者 = "管理 次郎", 選任届_公ます = "選任15", 報告書表示タイプ_代表取締役 = true,
        };

        /// <summary>
        /// Saves a project under a fresh name from テスト環境, giving the print services a data folder.
        /// </summary>
        private static void 工事を作る() => new 入力画面Service().新規保存(テスト環境.新しい工事名());

        /// <summary>工事のフォルダに書かれたブックの、ラベルの右のセル</summary>
        private static string セル(string ファイル名, string ラベル)
        {
            using (var excel = new ExcelPackage(new FileInfo(公ますApplication.データフォルダ() + "\\" + ファイル名)))
            {
                var sheet = excel.Workbook.Worksheets.First();
                // Looks for the label in column A of the first sheet only. Single throws if the
                // label is missing or repeated, so every asserted label must occur exactly once.
                var row = Enumerable.Range(1, sheet.Dimension.End.Row).Single(r => sheet.Cells[r, 1].Text == ラベル);
                // Text returns the displayed value from column B, so numbers come back as strings
                // such as "30".
                return sheet.Cells[row, 2].Text;
            }
        }

        /// <summary>
        /// NotSame makes sure the read-back object is a different reference from the input, so the
        /// property-by-property comparison is not trivially true.
        /// </summary>
        [Fact]
        public void 工事情報画面のOKで入力がすべて残り入力画面の見出しになる()
        {
            var 入力 = 入力例();
            DataStore.工事情報_保存(入力);
            using (var form = new Form05工事情報())
            {
                form.Show();
                // OfType over Controls sees only top-level controls, so the OK button is found by
                // caption at that level.
                form.Controls.OfType<Button>().Single(a => a.Text == "OK").PerformClick();
            }

            var 残り = DataStore.工事情報_保存データ呼出();
            Assert.NotSame(入力, 残り);
            foreach (var p in typeof(工事情報ViewModel).GetProperties())
                Assert.True(Equals(p.GetValue(入力), p.GetValue(残り)), p.Name);
            var 見出し = new 入力画面Service().一時保存工事情報読み込み(new 入力画面ViewModel());
            // The heading joins office, 出張所, number 15 and both site lines with spaces; the office
            // name is not a field of the sample.
            Assert.Equal("墨田 出張所 公ます 15号 墨田区東向島一丁目 二番先", 見出し.出張所);
            // Dates come from the Reiwa fields as 年/月/日 joined by ～, and 夜間 appears because
            // 主たる施工区分_夜間工事 is true.
            Assert.Equal("7/5/12 ～ 7/9/30 夜間", 見出し.日付);
        }

        [Fact]
        public void 完了届の印刷は入力した施工場所と工期のブックを工事フォルダに書いて開く()
        {
            工事を作る();
            new 印刷ExcelService().出力(入力例());

            Assert.Equal("墨田", セル("完了届.xlsx", "出張所"));
            // In the workbook the two site lines are joined without a separator, unlike the screen
            // heading.
            Assert.Equal("墨田区東向島一丁目二番先", セル("完了届.xlsx", "施工場所"));
            Assert.Equal(new[] { "7", "5", "12", "7", "9", "30" }, new[] { "工期_着手_年", "工期_着手_月", "工期_着手_日", "工期_完了_年", "工期_完了_月", "工期_完了_日" }.Select(a => セル("完了届.xlsx", a)));
            Assert.Equal("本復旧単独", セル("完了届.xlsx", "単価区分"));
            // 仮復旧CODE 0 and 本復旧CODE 1 with 補助工法 set are written as text, not as codes.
            Assert.Equal("仮:人力 本:人力・機械", セル("完了届.xlsx", "舗装版破砕工"));
            Assert.Equal("備考七", セル("完了届.xlsx", "備考7"));
        }

        [Fact]
        public void 写真帳の印刷は年度と出張所と代表理事のブックを書く()
        {
            工事を作る();
            new 写真帳ExcelService().出力(入力例());

            // Both the start and completion years in the sample are 7, so this cell does not show
            // which of them is used.
            Assert.Equal("7", セル("写真帳.xlsx", "年度"));
            Assert.Equal("墨田出張所", セル("写真帳.xlsx", "出張所"));
            Assert.Equal("理事 一郎", セル("写真帳.xlsx", "代表理事"));
            Assert.Equal("30", セル("写真帳.xlsx", "工期_完了_日"));
        }

        [Fact]
        public void 選任届の印刷は入力した事務所と課長と選任届の日付を書く()
        {
            工事を作る();
            new 選任届ExcelService().出力(入力例());

            Assert.Equal("入力した事務所", セル("選任届.xlsx", "下水道事務所"));
            Assert.Equal("入力した課長", セル("選任届.xlsx", "お客さまサービス課長"));
            // The selection day is 1, not the start day 12, which shows that the entered date is
            // used when it is set.
            Assert.Equal("1", セル("選任届.xlsx", "選任届_日"));
            Assert.Equal("管理 次郎", セル("選任届.xlsx", "現場管理者名"));
        }

        [Fact]
        public void 選任届は事務所が空なら出張所の事務所を日付が空なら着手日を書く()
        {
            工事を作る();
            var 入力 = 入力例();
            入力.下水道事務所 = "";
            // All three parts set to "0" count as no date; together with the empty office, this
            // triggers both fallbacks.
            入力.選任届_令和年 = 入力.選任届_月 = 入力.選任届_日 = "0";
            new 選任届ExcelService().出力(入力);

            Assert.Equal("東部第一下水道事務所", セル("選任届.xlsx", "下水道事務所"));
            // The fallback is the start date 7/5/12.
            Assert.Equal(new[] { "7", "5", "12" }, new[] { "選任届_年", "選任届_月", "選任届_日" }.Select(a => セル("選任届.xlsx", a)));
        }

        /// <summary>
        /// Each row selects exactly one backfill method, and one bool drives both transport
        /// selections and the representative's title.
        /// </summary>
        [Theory]
        [InlineData(0, true, "人力", "仮置", "代表取締役")]
        [InlineData(1, false, "機械", "民間プラント", "代表取締役社長")]
        [InlineData(2, false, "BF併用", "民間プラント", "代表取締役社長")]
        public void 完了届には選んだ工法と代表者の肩書きが文字で入る(int 埋戻工, bool 仮置, string 埋戻工の文字, string 運搬工の文字, string 肩書き)
        {
            工事を作る();
            var 入力 = 入力例();
            // The sample has BF併用 set, so all three flags are reassigned to leave only one chosen.
            入力.埋戻工の選択_人力 = 埋戻工 == 0;
            入力.埋戻工の選択_機械 = 埋戻工 == 1;
            入力.埋戻工の選択_BF併用 = 埋戻工 == 2;
            入力.改良土運搬工の選択_仮置 = 入力.発生土運搬工の選択_仮置 = 仮置;
            入力.改良土運搬工の選択_民間プラント = 入力.発生土運搬工の選択_民間プラント = !仮置;
            入力.報告書表示タイプ_代表取締役 = 仮置;
            入力.報告書表示タイプ_代表取締役社長 = !仮置;
            new 印刷ExcelService().出力(入力);

            Assert.Equal(埋戻工の文字, セル("完了届.xlsx", "埋戻工"));
            Assert.Equal(運搬工の文字, セル("完了届.xlsx", "改良土運搬工"));
            Assert.Equal(運搬工の文字, セル("完了届.xlsx", "発生土運搬工"));
            Assert.Equal(肩書き, セル("完了届.xlsx", "代表名タイプ"));
        }

        /// <summary>
        /// false registers the sample as it is; true moves every BF choice to 機械 and the title to
        /// 代表取締役社長.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void デフォルト登録した値で新しい工事が始まり工事情報画面に出る(bool 機械と社長)
        {
            var 入力 = 入力例();
            if (機械と社長)
            {
                // The chained assignment sets all five flags to false.
                入力.埋戻工の選択_BF併用 = 入力.路床掘削_BF併用 = 入力.路盤砕石掘削_BF併用 = 入力.路盤遮断砂掘削_BF併用 = 入力.報告書表示タイプ_代表取締役 = false;
                入力.埋戻工の選択_機械 = 入力.路床掘削_機械 = 入力.路盤砕石掘削_機械 = 入力.路盤遮断砂掘削_機械 = 入力.報告書表示タイプ_代表取締役社長 = true;
            }
            new 工事情報Service().デフォルト登録(入力);
            // Clearing in-memory data means the form can only show the registered defaults, not
            // the sample.
            公ますApplication.データ初期化();
            using (var form = new Form05工事情報()) // 画面に出た選択のまま OK
            {
                form.Show();
                form.Controls.OfType<Button>().Single(a => a.Text == "OK").PerformClick();
            }

            var 新しい工事 = DataStore.工事情報_保存データ呼出();
            // These are name prefixes, so "工期" excludes all six period fields and "選任届_" also
            // excludes 選任届_公ます.
            var 登録しない項目 = new[] { "工事番号", "公ます第号", "施工場所", "工期", "共通仮設費", "選任届_", "下水道事務所", "お客さまサービス課長" };
            foreach (var p in typeof(工事情報ViewModel).GetProperties().Where(p => !登録しない項目.Any(p.Name.StartsWith)))
                Assert.True(Equals(p.GetValue(入力), p.GetValue(新しい工事)), p.Name);
            // 同じファイルの下水道事務所とデータフォルダの行は残る
            var 行 = File.ReadAllLines(初期設定, System.Text.Encoding.GetEncoding("Shift_JIS"));
            // Rewriting defaults must keep the existing 下水道事務所 lines; seven are expected.
            Assert.Equal(7, 行.Count(a => a.StartsWith("下水道事務所")));
            // The tab-separated data-folder entry must also survive the rewrite.
            Assert.Contains("データフォルダ\t" + 公ますApplication.DataDirPath, 行);
        }

        [Fact]
        public void 変更した課長が一覧と工事情報の課長に出る()
        {
            var 一覧 = new お客様サービス課長登録Service();
            // The row is picked by office name, and its ID drives the update.
            var 東部第一 = 一覧.Init().お客様サービス課長List.Single(a => a.下水道事務所 == "東部第一下水道事務所");
            new お客様サービス課長変更Service().更新(new お客様サービス課長変更ViewModel { ID = 東部第一.ID, お客様サービス課長名 = "新任 課長" });

            Assert.Equal("新任 課長", 一覧.Init().お客様サービス課長List.Single(a => a.ID == 東部第一.ID).お客様サービス課長);
            // The sample carries its own office and manager, so these asserts show that both are
            // replaced by the looked-up values.
            var 工事情報 = new 工事情報Service().お客様サービス課長呼出(入力例());
            Assert.Equal("東部第一下水道事務所", 工事情報.下水道事務所);
            Assert.Equal("新任 課長", 工事情報.お客さまサービス課長);
        }

        /// <summary>
        /// Complete valid dates, all-empty start dates and an all-"0" selection date pass with an
        /// empty message. Feb 30, a non-numeric year, year 0 with a real month and day, month 13
        /// and Apr 31 each return that field's error.
        /// </summary>
        [Theory]
        [InlineData("工期_着手", "7", "5", "12", "")]
        [InlineData("工期_着手", "", "", "", "")]
        [InlineData("選任届", "0", "0", "0", "")]
        [InlineData("工期_着手", "7", "2", "30", "着手日エラー")]
        [InlineData("工期_着手", "あ", "5", "12", "着手日エラー")]
        [InlineData("工期_着手", "0", "5", "12", "着手日エラー")]
        [InlineData("工期_完了", "7", "13", "1", "完了日エラー")]
        [InlineData("選任届", "7", "4", "31", "選任届日エラー")]
        public void 日付でない工期と選任届は受け付けない(string 日付, string 年, string 月, string 日, string エラー)
        {
            var 入力 = 入力例();
            // Property names are built from the prefix, which must match exactly; otherwise
            // GetProperty returns null and SetValue throws.
            typeof(工事情報ViewModel).GetProperty(日付 + "_令和年").SetValue(入力, 年);
            typeof(工事情報ViewModel).GetProperty(日付 + "_月").SetValue(入力, 月);
            typeof(工事情報ViewModel).GetProperty(日付 + "_日").SetValue(入力, 日);

            // An empty string means the input is accepted.
            Assert.Equal(エラー, 工事情報Validation.Validation(入力));
        }
    }
}
