/*
 * Tests drive the pavement-summary input form, the calculation-run form and their services end to
 * end against the shared DataStore. Each test first creates a fresh work item through 入力を作る, which
 * registers it via 計算タイプService and fills its per-location data models. The test then either sets
 * grid cells on a real form or calls a service directly. Saved results are read back through
 * DataStore. Grid lookups go through small helpers that find ReoGrid controls by name and locate
 * rows by the 単価 held in each row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.舗装集計;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算タイプ;
using 精算システム_公ます.Service.舗装構成;
using 精算システム_公ます.Service.舗装集計入力集計;
using 精算システム_公ます.Service.舗装集計計算実行;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Tests
{
    public class 舗装集計Tests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so テスト環境.起動 runs before each one.
        /// </summary>
        public 舗装集計Tests() => テスト環境.起動();

        [Fact]
        public void 舗装集計入力の面積と自己負担と追加工種の数量が打つたびに計算され終了で保存される()
        {
            var tag = 入力を作る(false, 1, dm => dm.舗装集計_追加工種DataModelList.Add(new 舗装集計_追加工種DataModel { CIVILコード = "CIVIL-09-001", 単価コード = "T09001" }));
            using (var form = new Form07舗装集計入力(tag, 舗装入力画面.Mode.舗装集計))
            {
                form.Show();
                var 仮復旧 = シート(form, "rg仮復旧面積_0");
                // Row 2 has 1.5 × 2 = 3 and row 3, marked ○ in column 2, has 1 × 1 = 1. The
                // self-burden ratio is therefore 3 / (3 + 1) = 0.75, as asserted below.
                仮復旧[2, 1] = "a"; 仮復旧[2, 3] = "1.5"; 仮復旧[2, 4] = "2";
                仮復旧[3, 1] = "b"; 仮復旧[3, 2] = "○"; 仮復旧[3, 3] = "1"; 仮復旧[3, 4] = "1";
                var 舗装 = シート(form, "rg舗装復旧_0");
                // Width 2 × length 3 gives area 6 in column 16. Column 17 gets 6 × 0.75 = 4.5, and
                // the cut length 3 in column 18 becomes 3 × 0.75 = 2.25 in column 22.
                舗装[2, 1] = "P"; 舗装[2, 2] = "2"; 舗装[2, 3] = "3"; 舗装[2, 18] = "3";
                var 追加 = シート(form, "rg追加工種_0");
                // The unit shows before any quantity is typed, because it comes from the 単価 chosen
                // for the added item. The quantity 4 then yields a self-burden quantity of 4 ×
                // 0.75 = 3.
                Assert.Equal("m3", 追加[4, 2]);
                追加[4, 3] = "4";

                Assert.Equal(3m, 値(仮復旧[2, 17]));
                Assert.Equal("自己負担比率＝ 0.7500", form.Controls.Find("tx自己負担比率_0", true)[0].Text);
                Assert.Equal(new[] { 6m, 4.5m, 2.25m }, new[] { 舗装[2, 16], 舗装[2, 17], 舗装[2, 22] }.Select(値));
                Assert.Equal(3m, 値(追加[4, 4]));
                Assert.Equal(("", ""), (シート(form, "rg路盤復旧_0")[27, 0].ConvertToString(), 舗装[27, 0].ConvertToString())); // 計の行に行番号はない

                ((Button)form.Controls.Find("bt終了", true)[0]).PerformClick();
            }
            // The values are only read back after the end button is clicked, so this checks that
            // clicking it stored the recalculated grid values.
            var 保存 = DataStore.舗装集計入力_保存データ呼出(tag.Key).舗装集計入力DataModelList[0];
            Assert.Equal(new[] { 3m, 1m }, 保存.舗装集計_仮復旧面積DataModelList.Select(a => 値(a.仮復旧_面積)));
            var 舗装復旧 = 保存.舗装集計_舗装復旧DataModelList[0];
            Assert.Equal(new[] { 6m, 4.5m, 2.25m }, new[] { 舗装復旧.舗装復旧_面積, 舗装復旧.自己負担_面積, 舗装復旧.自己負担切断延長 }.Select(値));
            Assert.Equal(("CIVIL-09-001", 4m, 3m), 保存.舗装集計_追加工種DataModelList.Select(a => (a.CIVILコード, 値(a.数量), 値(a.自己負担数量))).Last());
        }

        /// <summary>
        /// Worked cases: with no rows the ratio counts as 1, so 6 stays 6. Own area 3 with none
        /// from others keeps 6. A split of 3 and 1 gives 6 × 0.75 = 4.5. Only other-company area
        /// gives 0.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 6)]
        [InlineData(3, 0, 6)]
        [InlineData(3, 1, 4.5)]
        [InlineData(0, 1, 0)]
        public void 自己負担は他企業でない仮復旧面積の割合で舗装面積に掛かる(double 自社面積, double 他企業面積, double 自己負担面積)
        {
            var tag = 入力を作る(false, 1);
            using (var form = new Form07舗装集計入力(tag, 舗装入力画面.Mode.舗装集計))
            {
                var 仮復旧 = シート(form, "rg仮復旧面積_0");
                if (自社面積 > 0) { 仮復旧[2, 3] = "1"; 仮復旧[2, 4] = 自社面積.ToString(); }
                if (他企業面積 > 0) { 仮復旧[3, 2] = "○"; 仮復旧[3, 3] = "1"; 仮復旧[3, 4] = 他企業面積.ToString(); }
                var 舗装 = シート(form, "rg舗装復旧_0");
                舗装[2, 2] = "2"; 舗装[2, 3] = "3";
                Assert.Equal((decimal)自己負担面積, 値(舗装[2, 17]));
            }
        }

        [Fact]
        public void 計算実行は舗装復旧と追加工種から行と数量を作る()
        {
            // 入力する sets only the CIVIL code, not 単価コード. The T09001 check below therefore expects
            // the service to resolve the 単価 from the CIVIL code.
            var tag = 入力を作る(false, 1, dm => 入力する(dm, 6, "CIVIL-09-001", "4"));
            var 計算 = new 舗装集計計算実行Service().CreateViewModel(DataStore.舗装集計入力_保存データ呼出(tag.Key), false).計算DataList.Single();

            // Only rows whose unit is m2 keep their value here. Area 6 should appear on those rows
            // alone.
            Assert.Equal(new[] { ("T13101", ""), ("T13102", ""), ("T13107", ""), ("T13110", "6.000"), ("T13111", "6.000") },
                計算.舗装復旧List.Select(a => (a.単価, a.単位 == "m2" ? a.計算値 : "")));
            Assert.Equal(("T13001", 3m), 計算.舗装版切断工List.Select(a => (a.単価, 値(a.計算値))).Single());
            Assert.Equal(("T13020", "6.000"), 計算.影響範囲部_舗装版破砕工List.Select(a => (a.単価, a.計算値)).First());
            Assert.Contains(("T09001", "4"), 計算.追加工種List.Select(a => (a.単価, a.計算値)));
        }

        [Fact]
        public void 計算書編集は再計算せず前回の計算値と清算値を出し計算実行は清算値を残して数量を計算し直し_舗装のない箇所が前にあっても自分のタブに出す()
        {
            // Columns 3 and 4 of a calculation row are read as the computed value and the settled
            // value. The value typed before Show is expected to persist through the Show/Close
            // cycle.
            var tag = 入力を作る(false, 2, dm => 入力する(dm, 6));
            DataStore.舗装集計入力_保存データ呼出(tag.Key).舗装集計入力DataModelList[1].舗装構成 = null; // 舗装を選んでいない箇所があっても開ける
            using (var form = new Form18舗装集計計算実行(tag, 舗装入力画面.Mode.舗装集計))
            {
                var シート = 計算実行シート(form);
                シート.Cells[行(シート, "T13110"), 4].Data = "5";
                form.Show();
                form.Close();
            }
            // Raising the area to 10 after the first save lets the next two forms show whether
            // they recalculate. The third constructor argument true must keep 6, and the default
            // run must give 10.
            入力する(DataStore.舗装集計入力_保存データ呼出(tag.Key).舗装集計入力DataModelList[0], 10);

            using (var form = new Form18舗装集計計算実行(tag, 舗装入力画面.Mode.舗装集計, true))
            {
                var シート = 計算実行シート(form);
                Assert.Equal((6m, 5m), (値(シート[行(シート, "T13110"), 3]), 値(シート[行(シート, "T13110"), 4])));
            }
            using (var form = new Form18舗装集計計算実行(tag, 舗装入力画面.Mode.舗装集計))
            {
                var シート = 計算実行シート(form);
                Assert.Equal((10m, 5m), (値(シート[行(シート, "T13110"), 3]), 値(シート[行(シート, "T13110"), 4])));
            }

            var tag2 = 入力を作る(false, 2, dm => 入力する(dm, 6));
            // Here the first location has no pavement chosen. The second location's result must
            // still appear on tab _1, not shift to _0.
            DataStore.舗装集計入力_保存データ呼出(tag2.Key).舗装集計入力DataModelList[0].舗装構成 = null; // 舗装を選んでいない箇所が前にあっても、計算はその箇所のタブに出る
            using (var form = new Form18舗装集計計算実行(tag2, 舗装入力画面.Mode.舗装集計))
            {
                var 二つ目 = シート(form, "rg_計算実行_1");
                Assert.Equal(6m, 値(二つ目[行(二つ目, "T13110"), 3]));
            }

            // 表基層が ILB・無筋 Co・有筋 Co の舗装：影響範囲部の無筋 Co の処分（T05003）と有筋 Co の処分（T05005）の清算値は、どちらも残る
            var tag3 = 入力を作る(false, 1, dm =>
            {
                入力する(dm, 6);
                // All five composition slots share one composition object, so every structure the
                // service reads has these layers.
                var 構成 = new Model.ViewModel.舗装構成.舗装構成DataModel { 表層1_名称CODE = "P05", 表層1_厚 = "60", 基層1_名称CODE = "P03", 基層1_厚 = "100", 基層2_名称CODE = "P04", 基層2_厚 = "100", 路盤1_名称CODE = "P07", 路盤1_厚 = "150" };
                dm.舗装構成.舗装構成_本復旧 = dm.舗装構成.舗装構成_仮復旧_路盤先行なし = dm.舗装構成.舗装構成_仮復旧_路盤先行あり = dm.舗装構成.舗装構成_委託復旧 = dm.舗装構成.舗装構成_現況舗装 = 構成;
            });
            using (var form = new Form18舗装集計計算実行(tag3, 舗装入力画面.Mode.舗装集計))
            {
                var シート = 計算実行シート(form);
                // The T05003 row is located through 破砕工の行, because the same 単価 code also appears
                // in other lists such as 関連補修工事List.
                シート.Cells[破砕工の行(シート, "T05003"), 4].Data = "2";
                シート.Cells[破砕工の行(シート, "T05005"), 4].Data = "3";
                form.Show();
                form.Close();
            }
            using (var form = new Form18舗装集計計算実行(tag3, 舗装入力画面.Mode.舗装集計))
            {
                var シート = 計算実行シート(form);
                Assert.Equal((2m, 3m), (値(シート[破砕工の行(シート, "T05003"), 4]), 値(シート[破砕工の行(シート, "T05005"), 4])));
            }
        }

        [Fact]
        public void 集計は計算書の数量を単価ごとに箇所別と合計で出す()
        {
            // The queue is dequeued once per location in list order. Location 1 gets area 6 and
            // location 2 gets 4, so the summary can be checked per location and as a total of 10.
            var 面積 = new Queue<decimal>(new[] { 6m, 4m });
            var tag = 入力を作る(true, 2, dm => 入力する(dm, 面積.Dequeue()));
            using (var form = new Form18舗装集計計算実行(tag, 舗装入力画面.Mode.本復旧単独))
            {
                form.Show();
                form.Close();
            }
            var service = new 舗装集計入力集計Service();
            var 集計 = service.CreateViewModel(service.データ読み込み(tag)).合計集計DataModelList;
            Assert.Equal(new[] { "6.000", "4.000", "10.000" }, 集計.Single(a => a.単価コード == "T20110").数量);
        }

        [Theory]
        [InlineData(false, "", "T13110", "T13020")]
        [InlineData(true, "舗", "T20110", "T20020")]
        public void 本復旧単独は本復旧単独の単価を使う(bool 本復旧, string 単価区分, string タックコート, string 舗装版破砕)
        {
            var tag = 入力を作る(本復旧, 1, dm => 入力する(dm, 6));
            var vm = 本復旧 ? DataStore.本復旧単独入力_保存データ呼出(tag.Key) : DataStore.舗装集計入力_保存データ呼出(tag.Key);
            var 計算 = new 舗装集計計算実行Service().CreateViewModel(vm, 本復旧).計算DataList.Single();

            Assert.Equal((単価区分, タックコート), 計算.舗装復旧List.Where(a => a.タイプ == "ﾀｯｸｺｰﾄ").Select(a => (a.単価区分, a.単価)).Single());
            Assert.Equal(舗装版破砕, 計算.影響範囲部_舗装版破砕工List.First().単価);
        }

        [Theory]
        [InlineData("L形側溝250B", "L形側溝設置", "T13159", "T03046")]
        [InlineData("L形側溝300B", "L形側溝設置", "T13160", "T03047")]
        [InlineData("歩道止石150X170X200X600", "歩道止石設置", "T13153", "T03049")]
        [InlineData("歩道止石205用", "歩道止石設置", "T13154", "T03053")]
        [InlineData("境界ブロック150X120X600", "境界ブロック設置", "T13155", "T03051")]
        [InlineData("植栽ブロック150X180X300", "植栽ブロック設置", "T13164", "T03054")]
        public void 関連補修工事はブロックの種類ごとの設置工と材料とこわしを出す(string 種類, string 設置, string 設置単価, string 材料単価)
        {
            // Two rows of the same kind with third values 1.0 and 0.0 must merge into a single
            // install row with quantity 1.000.
            var tag = 入力を作る(false, 1, dm => dm.舗装集計_関連補修工事DataModelList = new 舗装集計入力Service().ConvertTo関連補修工事DataList(new object[,] { { 種類, 2.0, 1.0 }, { 種類, 2.0, 0.0 } }));
            var 行 = new 舗装集計計算実行Service().CreateViewModel(DataStore.舗装集計入力_保存データ呼出(tag.Key), false).計算DataList.Single().関連補修工事List;

            Assert.Equal((設置単価, "1.000"), 行.Where(a => a.タイプ == 設置).Select(a => (a.単価, a.計算値)).Single());
            Assert.Equal(材料単価, 行.Last().単価);
            Assert.Equal(new[] { "T15001", "T05003" }, 行.Take(2).Select(a => a.単価));
        }

        // Form08 と同じく計算タイプService で作り、Form02 と同じ Tag を返す。どの箇所も舗装構成 1 を選んである
        private static 入力ListViewTag 入力を作る(bool 本復旧, int 箇所数, Action<舗装集計入力DataModel> 入力 = null)
        {
            var タイトル = テスト環境.新しい工事名();
            var 箇所 = new 舗装集計ViewModel { 箇所数 = 箇所数.ToString(), DataList = Enumerable.Range(1, 箇所数).Select(i => new 舗装集計DataGridViewModel { 備考 = "箇所" + i }).ToList() };
            // The same location list is passed for both calculation types. Only the flag picks
            // which input set is filled in the loop below.
            new 計算タイプService().一時保存(new 計算タイプViewModel { 舗装集計選択 = !本復旧, 本復旧単独選択 = 本復旧, タイトル = タイトル, 舗装集計viewModel = 箇所, 本復旧単独viewModel = 箇所 });
            var item = DataStore.入力情報_保存データ呼出().Single(a => a.Value.タイトル == タイトル);
            foreach (var dm in (本復旧 ? item.Value.本復旧単独入力 : item.Value.舗装集計入力).舗装集計入力DataModelList)
            {
                dm.舗装構成 = new 舗装構成Service().CreateViewModel(1);
                dm.施工区分CODE = 0;
                入力?.Invoke(dm);
            }
            // The tag carries the stored key, so forms and services can reload the same item.
            return new 入力ListViewTag(item.Key, item.Value.種別, 入力ListViewTag.LevelEnum.大項目, 本復旧 ? "本復旧単独" : "舗装集計");
        }

        // Form07 の舗装復旧グリッド（B3:X27）の 1 行：幅 2・延長 面積/2・切断 3、自己負担率 1。追加工種は Form16 で選んだ単価
        private static void 入力する(舗装集計入力DataModel dm, decimal 面積, string 追加工種 = null, string 数量 = null)
        {
            // Index 0 maps to grid column 1 (sheet column B), so index n is grid column n + 1. For
            // 面積 6 the length is 3 and 2 × 3 = 6. Indexes 15 and 16 hold the area and self-burden
            // area, and 17 and 21 hold the cut length and self-burden cut length.
            var 行 = new object[1, 23];
            行[0, 0] = "P"; 行[0, 1] = 2m; 行[0, 2] = 面積 / 2; 行[0, 15] = 面積; 行[0, 16] = 面積; 行[0, 17] = 3m; 行[0, 18] = "なし"; 行[0, 21] = 3m;
            dm.舗装集計_舗装復旧DataModelList = new 舗装集計入力Service().ConvertTo舗装復旧DataList(行);
            if (追加工種 != null)
            {
                // The self-burden quantity equals the quantity because these rows use a
                // self-burden ratio of 1.
                dm.舗装集計_追加工種DataModelList.Add(new 舗装集計_追加工種DataModel { CIVILコード = 追加工種, 数量 = 数量, 自己負担数量 = 数量 });
            }
        }

        private static Worksheet シート(Form form, string name) => ((ReoGridControl)form.Controls.Find(name, true)[0]).CurrentWorksheet;

        private static Worksheet 計算実行シート(Form form) => シート(form, "rg_計算実行_0");

        /// <summary>
        /// This returns the first row whose column-0 Tag is a 計算実行GridRowTag with the given 単価.
        /// First throws if no row matches, which fails the test.
        /// </summary>
        private static int 行(Worksheet sheet, string 単価) =>
            Enumerable.Range(0, sheet.RowCount).First(i => (sheet.Cells[i, 0].Tag as 計算実行GridRowTag)?.Data?.単価 == 単価);

        /// <summary>
        /// Matching on TypeName as well restricts the search to the 影響範囲部_舗装版破砕工 section of the
        /// sheet.
        /// </summary>
        private static int 破砕工の行(Worksheet sheet, string 単価) =>
            Enumerable.Range(0, sheet.RowCount).First(i => sheet.Cells[i, 0].Tag is 計算実行GridRowTag t && t.Data?.TypeName == "影響範囲部_舗装版破砕工" && t.Data.単価 == 単価);

        /// <summary>
        /// Cell data and model fields are turned into text first so they can be compared as
        /// decimals.
        /// </summary>
        private static decimal 値(object data) => data.ConvertToString().ConvertToDecimal();
    }
}
