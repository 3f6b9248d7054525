/*
 * Drives 公ます calculation end to end with xUnit: a helper stores a 公ます with one 桝 section and one
 * 取付管 section in DataStore, then tests call 計算実行Service directly or open Form14計算実行 and operate
 * its grids, menus and buttons. Grid rows are located through the 計算実行GridRowTag on column 0, cell
 * clicks are raised by reflection, and modal dialogs are answered by a polling timer that must be
 * armed before the action that opens them. Results are checked both on screen and by rebuilding
 * the view model from the stored input, which shows whether edits survive recalculation. All tests
 * share the global DataStore, prepared in the constructor.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.公ます;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Service.計算タイプ;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using static 精算システム_公ます.Const.公ます属性;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 公ますの計算実行（Form14 と計算の Service、Form14 から開く画面）
    /// </summary>
    public class 公ます計算Tests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test.
        /// </summary>
        public 公ます計算Tests()
        {
            テスト環境.起動();
            // Unit prices in the expected values depend on this project number being set.
            DataStore.工事情報_保存データ呼出().工事番号 = 11; // 中央（行政区別の単価）
        }

        /// <summary>As 50mm（表層）＋RC-40 150mm（路盤）の舗装構成（厚は mm）</summary>
        private static 舗装構成ViewModel As舗装()
        {
            // One DataModel instance fills all five structure slots, so changing a field on it
            // changes every slot. A test that needs a different 本復旧 structure assigns a new object
            // instead.
            var dm = new 舗装構成DataModel { 表層1_名称CODE = "P01", 表層1_厚 = "50", 路盤1_名称CODE = "P07", 路盤1_厚 = "150" };
            return new 舗装構成ViewModel { 地区名 = "中央区", 舗装識別番号 = "9", 舗装名称 = "As", 歩車道区分_車道 = true,
                舗装構成_本復旧 = dm, 舗装構成_仮復旧_路盤先行なし = dm, 舗装構成_仮復旧_路盤先行あり = dm, 舗装構成_委託復旧 = dm, 舗装構成_現況舗装 = dm };
        }

        /// <summary>
        /// Form08 と同じように桝 1 断面・取付管 1 断面の公ますを作り、Form06 で打つ入力を入れてタグを返す
        /// （小型ます φ200・ゴムリング φ150、掘削 桝 0.8×1.0×深 1.0、取付管 0.6×2.0×深 1.0〜1.2）
        /// </summary>
        private static 入力ListViewTag 公ますを作る(int 桝路面 = 0, int 管路面 = 1, Action<公ます詳細ViewModel> 変更 = null)
        {
            // 一時保存 stores the new entry, and the test takes the last key in the store as that
            // entry.
            new 計算タイプService().一時保存(new 計算タイプViewModel { 公ます選択 = true, タイトル = "公ますA", 公ますviewModel = new 公ますViewModel { 公ます_分割数 = "1", 取付管_分割数 = "1" } });
            var key = DataStore.入力情報_保存データ呼出().Keys.Last();
            var d = DataStore.入力情報_保存データ呼出()[key].公ます_詳細;
            d.施工単価使用CODE = 1; d.新設取付管CODE = 0; d.占用延長 = "2.0"; d.本管土被り = "1.5";
            d.公ます_掘削幅 = "0.8"; d.公ます_新設桝CODE = 0; d.公ます_新設桝蓋CODE = 0; d.取付管_掘削幅 = "0.6";
            var 桝 = d.公ます断面List[0];
            桝.路面状況CODE = 桝路面; 桝.掘削延長 = "1.0"; 桝.掘削深 = "1.0"; 桝.桝_接続口数 = "1"; 桝.舗装構成 = As舗装();
            var 管 = d.取付管断面List[0];
            管.路面状況CODE = 管路面; 管.掘削延長 = "2.0"; 管.掘削深_上流 = "1.0"; 管.掘削深_下流 = "1.2"; 管.植樹帯_客土厚 = "0.3"; 管.舗装構成 = As舗装();
            // Runs after the defaults, so a test can override any of them or clear the section
            // lists.
            変更?.Invoke(d);
            return new 入力ListViewTag(key, 入力画面種別.公ます, 入力ListViewTag.LevelEnum.大項目, "公ますA");
        }

        /// <summary>
        /// First throws when no row has the key, so a missing row fails the test with an exception
        /// rather than a null.
        /// </summary>
        private static IRowData 行(IEnumerable list, 計算Key key) => list.Cast<IRowData>().First(a => a.Key == key);

        /// <summary>
        /// DoEvents lets the shown form process pending messages before the test reads its
        /// controls. 計算 = false opens the saved sheet without recalculating.
        /// </summary>
        private static Form14計算実行 開く(入力ListViewTag tag, bool 計算 = true)
        {
            var form = new Form14計算実行(tag, 計算);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches all nested controls, and Single requires exactly one control with that name.
        /// </summary>
        private static T 部品<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static Worksheet 表(Control parent, string name) => 部品<ReoGridControl>(parent, name).CurrentWorksheet;

        /// <summary>
        /// Scans from row 1 and considers only rows whose column-0 tag is a 計算実行GridRowTag with
        /// Data, so rows without a tag are never matched.
        /// </summary>
        private static int 行番号(Worksheet ws, Func<IRowData, bool> 条件)
            => Enumerable.Range(1, ws.RowCount - 1).First(i => ws.Cells[i, 0].Tag is 計算実行GridRowTag t && t.Data != null && 条件(t.Data));

        /// <summary>セルをクリックしたときと同じ（CellMouseDown を起こす）</summary>
        private static void クリック(Worksheet ws, int row, int col)
            => typeof(Worksheet).GetMethod("RaiseCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ws, new object[] { ws.Cells[row, col] });

        /// <summary>モーダルの画面が開いたら操作する（ShowDialog の中で動くタイマー）</summary>
        internal static void 開いたら<TForm>(Action<TForm> 操作, Func<TForm, bool> 条件 = null) where TForm : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
            // ShowDialog loop. Call this before the action that opens the dialog, because that
            // action blocks until the dialog closes.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && (条件 == null || 条件(f)));
                if (form == null) return;
                // Stopping on the first match means one call handles one dialog; a second dialog
                // needs its own call, as the nested calls below show.
                timer.Stop();
                操作(form);
            };
            timer.Start();
        }

        internal static void 押す(Control parent, string name) => 部品<Button>(parent, name).PerformClick();

        private static 計算実行ViewModel 保存した計算書(入力ListViewTag tag) => DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細.計算実行vm;

        /// <summary>単価の選択でノードを選んで選択OK を押す</summary>
        private static void 単価を選ぶ(Form16単価の選択 form, string ノード)
        {
            var tree = 部品<TreeView>(form, "treeView1");
            // Nodes are found by key, searching all levels, and the first match is selected before
            // OK is pressed.
            tree.SelectedNode = tree.Nodes.Find(ノード, true).First();
            押す(form, "bt選択OK");
        }

        [Fact]
        public void 計算実行は桝と取付管の入力とマスタから五つの表の行と数量を作る()
        {
            var vm = new 計算実行Service().CreateViewModel(公ますを作る());

            // Single also checks that exactly one 桝設置工 row is produced.
            var 桝設置工 = vm.ます全体計算vm.桝設置工List.Single();
            Assert.Equal(("T08001", "1"), (桝設置工.単価, 桝設置工.計算値));
            Assert.Equal(new[] { "T03001", "T03002", "T03031" }, vm.ます全体計算vm.材料List.Select(a => a.単価).OrderBy(a => a));

            var 桝断面 = vm.公ます断面計算vmList.Single();
            var 路床掘削 = 行(桝断面.掘削工_路床掘削List, 計算Key.路床掘削工_路床掘削掘削工);
            Assert.Equal(("T09001", "0.640"), (路床掘削.単価, 路床掘削.計算値)); // 0.8×1.0×(1.0－舗装厚 0.2)

            var 布設 = vm.取付管全体計算vm.取付管布設工List.Single();
            Assert.Equal(("T11001", "1"), (布設.単価, 布設.計算値));

            var 切断 = vm.取付管断面計算vmList.Single().舗装版切断工List.Single();
            Assert.Equal(("T13001", "4.600"), (切断.単価, 切断.計算値)); // 2.0×2＋0.6

            Assert.Equal(new[] { "0.729", "1.200" }, vm.復旧計算vm.仮復旧List.Where(a => a.Key == 計算Key.復旧_復旧面積).Select(a => a.計算値)); // 桝は桝蓋を引く
        }

        [Fact]
        public void 計算書編集は再計算せず直した清算値と夜の単価を出し_計算実行は数量を計算し直して清算値を残す()
        {
            var tag = 公ますを作る();
            using (var form = 開く(tag))
            {
                var 全体 = 表(form, "rg桝全体");
                var r = 行番号(全体, a => a.Key == 計算Key.桝設置工);
                全体.Cells[r, 4].Data = "2.0009"; // 清算値は小数点第4位以下を切り捨てる
                Assert.Equal(2.000m, Convert.ToDecimal(全体.Cells[r, 4].Data));

                var 復旧 = 表(form, "rg復旧");
                var 誘導員 = 行番号(復旧, a => a.CIVILコード == "CIVIL-02-001");
                復旧.Cells[誘導員, 7].Data = "夜";
                Assert.Equal("T02002", 復旧.Cells[誘導員, 8].Data);
                form.Close();
            }
            // Changing the depth after closing lets the next two openings show whether each mode
            // recalculates.
            DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細.公ます断面List[0].掘削深 = "2.0";

            decimal 値(Form form, string 表名, Func<IRowData, bool> 条件, int 列) { var ws = 表(form, 表名); return Convert.ToDecimal(ws.Cells[行番号(ws, 条件), 列].Data); }
            using (var form = 開く(tag, false))
            {
                // With 計算 = false the old quantity stays, although the depth is now 2.0.
                Assert.Equal(0.640m, 値(form, "rg桝_1", a => a.Key == 計算Key.路床掘削工_路床掘削掘削工, 3)); // 前回の計算値のまま
                Assert.Equal(2m, 値(form, "rg桝全体", a => a.Key == 計算Key.桝設置工, 4));
                Assert.Equal("夜", 表(form, "rg復旧").Cells[行番号(表(form, "rg復旧"), a => a.単価 == "T02002"), 7].Data);
                form.Close();
            }
            using (var form = 開く(tag))
            {
                // A recalculation gives 0.8×1.0×(2.0−0.2) = 1.440, while the edited 清算値 of 2 is
                // kept.
                Assert.Equal(1.440m, 値(form, "rg桝_1", a => a.Key == 計算Key.路床掘削工_路床掘削掘削工, 3)); // 0.8×(2.0－0.2)
                Assert.Equal(2m, 値(form, "rg桝全体", a => a.Key == 計算Key.桝設置工, 4));
            }
        }

        [Fact]
        public void 式を編集すると行が赤い印付きの新しい式になり_再計算しても残り_元に戻せる()
        {
            var tag = 公ますを作る();
            using (var form = 開く(tag))
            {
                var ws = 表(form, "rg桝_1");
                var r = 行番号(ws, a => a.Key == 計算Key.路床掘削工_路床掘削掘削工);
                // The handler is armed first because clicking column 2 opens the modal formula
                // editor.
                開いたら<Form21計算式の編集>(f => { 部品<TextBox>(f, "tx計算式").Text = "掘削量"; 部品<TextBox>(f, "tx計算数式").Text = "0.5"; 押す(f, "bt決定"); });
                クリック(ws, r, 2);
                // The cell shows the edited formula text and number joined by a CRLF.
                Assert.Equal("掘削量\r\n0.5", ws.Cells[r, 2].Data);
                Assert.True(((計算実行GridRowTag)ws.Cells[r, 0].Tag).Data.計算式変更フラグ);
                form.Close();
            }
            // Rebuilding through the service shows that the edited formula and its flag persist in
            // the stored input.
            var 行2 = 行(new 計算実行Service().CreateViewModel(tag).公ます断面計算vmList[0].掘削工_路床掘削List, 計算Key.路床掘削工_路床掘削掘削工);
            Assert.Equal(("掘削量\r\n0.5", true), (行2.式, 行2.計算式変更フラグ));

            // Opens the editor directly on the rebuilt row, so 元に戻す and 決定 change that row object,
            // which the asserts then read.
            using (var form = new Form21計算式の編集(new 計算実行GridRowTag { Data = 行2 }))
            {
                form.Show();
                押す(form, "bt元に戻す");
                押す(form, "bt決定");
            }
            Assert.Equal(("掘削面積×(掘削深－既設舗装厚)－掘削控除量", false), (行2.計算式_文字, 行2.計算式変更フラグ));
        }

        [Fact]
        public void 単価を選び直すと行の単価と単価区分が変わり_再計算しても残る()
        {
            var tag = 公ますを作る();
            using (var form = 開く(tag))
            {
                var ws = 表(form, "rg桝_1");
                var r = 行番号(ws, a => a.Key == 計算Key.路床掘削工_路床掘削掘削工);
                string 開いたときの単価 = null;
                // Reads which node is selected when the dialog opens, then picks another price.
                開いたら<Form16単価の選択>(f =>
                {
                    開いたときの単価 = 部品<TreeView>(f, "treeView1").SelectedNode.Name;
                    単価を選ぶ(f, "CIVIL-19-001_昼_本復旧");
                });
                クリック(ws, r, 8);
                Assert.Equal("CIVIL-09-001_昼_公ます", 開いたときの単価); // 今の単価が選ばれて開く
                // Column 8 holds the price code and column 6 the 単価区分.
                Assert.Equal(("T19001", "舗"), (ws.Cells[r, 8].Data, ws.Cells[r, 6].Data));
                form.Close();
            }
            var 行2 = 行(new 計算実行Service().CreateViewModel(tag).公ます断面計算vmList[0].掘削工_路床掘削List, 計算Key.路床掘削工_路床掘削掘削工);
            Assert.Equal(("T19001", "CIVIL-19-001", "舗"), (行2.単価, 行2.CIVILコード, 行2.単価区分));
        }

        [Fact]
        public void 材料は数量を入れて追加し_取り消すと足さず_削除でき_追加した材料は再計算しても残る()
        {
            var tag = 公ますを作る();
            using (var form = 開く(tag))
            {
                var grid = 部品<ReoGridControl>(form, "rg桝全体");
                var ws = grid.CurrentWorksheet;
                // The grid must have focus before the context menu item is clicked by its text.
                void メニュー(string 名前) { grid.Focus(); grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == 名前).PerformClick(); }
                bool ある() => Enumerable.Range(1, ws.RowCount - 1).Any(i => (ws.Cells[i, 8].Data as string) == "T03051");

                開いたら<Form16単価の選択>(f => 単価を選ぶ(f, "CIVIL-03-051"));
                // Cancelling the quantity dialog must leave the grid without the material.
                開いたら<Form22数量入力>(f => 押す(f, "btキャンセル"));
                メニュー("材料追加");
                Assert.False(ある());

                開いたら<Form16単価の選択>(f => 単価を選ぶ(f, "CIVIL-03-051"));
                開いたら<Form22数量入力>(f => { 部品<TextBox>(f, "tx数量").Text = "5"; 押す(f, "btOK"); });
                メニュー("材料追加");
                var r = 行番号(ws, a => a.単価 == "T03051");
                Assert.Equal(("境界ブロック150X120X600", 5m), (ws.Cells[r, 2].Data, Convert.ToDecimal(ws.Cells[r, 4].Data)));

                // Deletion acts on the selected row, so the row is selected first.
                ws.SelectRows(r, 1);
                メニュー("材料削除");
                Assert.False(ある());

                開いたら<Form16単価の選択>(f => 単価を選ぶ(f, "CIVIL-03-051"));
                開いたら<Form22数量入力>(f => { 部品<TextBox>(f, "tx数量").Text = "5"; 押す(f, "btOK"); });
                メニュー("材料追加");
                form.Close();
            }
            // The added material survives a rebuild with its quantity stored as 清算値.
            Assert.Contains(new 計算実行Service().CreateViewModel(tag).ます全体計算vm.材料List, a => a.単価 == "T03051" && decimal.Parse(a.清算値) == 5m);

            // 桝の断面がない公ますでも、取付管の表で追加・全単価から追加・削除ができる
            using (var form = 開く(公ますを作る(変更: d => d.公ます断面List.Clear())))
            {
                var grid = 部品<ReoGridControl>(form, "rg取付管全体");
                var ws = grid.CurrentWorksheet;
                void メニュー(string 名前) { grid.Focus(); grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == 名前).PerformClick(); }
                // Counts rows holding either of the two price codes that the loop adds.
                int 行数() => Enumerable.Range(1, ws.RowCount - 1).Count(i => new[] { "T03051", "T03046" }.Contains(ws.Cells[i, 8].Data as string));

                // Each menu adds one row, so two iterations give a count of 2; deleting the T03051
                // row leaves 1.
                foreach (var (menu, civil) in new[] { ("材料追加", "CIVIL-03-051"), ("全単価から追加", "CIVIL-03-046") })
                {
                    開いたら<Form16単価の選択>(f => 単価を選ぶ(f, civil));
                    開いたら<Form22数量入力>(f => { 部品<TextBox>(f, "tx数量").Text = "5"; 押す(f, "btOK"); });
                    メニュー(menu);
                }
                Assert.Equal(2, 行数());
                ws.SelectRows(行番号(ws, a => a.単価 == "T03051"), 1);
                メニュー("材料削除");
                Assert.Equal(1, 行数());
                form.Close();
            }
        }

        [Fact]
        public void 集計は計算書の数量を単価ごとに桝と取付管と復旧と合計で出す()
        {
            var tag = 公ますを作る();
            using (var form = 開く(tag))
            {
                string[][] 合計 = null;
                開いたら<Form19公ます入力集計>(f =>
                {
                    // The rows are copied to string arrays before the dialog closes, because the
                    // asserts run after it is gone.
                    合計 = 部品<DataGridView>(f, "dgv合計").Rows.Cast<DataGridViewRow>().Select(row => row.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray()).ToArray();
                    f.Close();
                });
                押す(form, "bt集計");
                // 単価コード, 工種, 形状, 単位, 桝, 取付管, 復旧, 合計, 単価区分, 施工区分
                string 数量(string 単価) => string.Join("|", 合計.Single(a => a[0] == 単価).Skip(4).Take(4));
                // 1.000 for 桝, nothing for 取付管 or 復旧, and a total of 1.000.
                Assert.Equal("1.000|||1.000", 数量("T08001"));
                // 0.760 + 1.260 = 2.020 in the total column.
                Assert.Equal("0.760|1.260||2.020", 数量("T09001"));  // 路床と路盤（砕石）の掘削
                Assert.Equal("||9.645|9.645", 数量("T13101"));       // 表層 5cm×復旧面積（0.729＋1.200）
                Assert.NotNull(保存した計算書(tag)); // 集計の前に計算書を保存している
            }
        }

        [Fact]
        public void 本復旧計算は舗装のある断面を新しい舗装集計に送り計算実行を閉じ_送った断面には舗装集計が出て_舗装集計入力は桝蓋を控除して開き_全て上書きは断面ごとに自分の行を書き直す()
        {
            var tag = 公ますを作る();
            using (var form = 開く(tag))
            {
                string[] 断面 = null;
                開いたら<Form17舗装集計先の選択>(f =>
                {
                    断面 = 部品<ListView>(f, "lv断面").Items.Cast<ListViewItem>().Select(a => a.Text).ToArray();
                    // Armed inside the first handler so that the confirmation message raised by
                    // bt新規追加 is answered; it matches any visible form titled with the system name.
                    開いたら<Form>(m => m.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(), m => m.Text == 公ますApplication.システム名); // 確認のメッセージで OK
                    押す(f, "bt新規追加");
                });
                押す(form, "bt本復旧計算");
                Assert.Equal(new[] { "桝1", "取付管1" }, 断面);
                // closeFlag being true shows that Form14 closed itself after sending.
                Assert.True(form.closeFlag);
            }
            var 一覧 = DataStore.舗装集計入力一覧取得().Single();
            var 舗装集計 = 一覧.Value;
            Assert.Equal(new[] { "公ますA 桝-1:桝", "公ますA 取-1:舗(車)" }, 舗装集計.舗装集計入力.舗装集計入力DataModelList.SelectMany(a => a.舗装集計_仮復旧面積DataModelList).Select(a => a.施工箇所));

            // A new extension makes it visible whether 全て上書き rewrote the 取付管 row.
            DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細.取付管断面List[0].掘削延長 = "3.0";
            using (var f = new Form17舗装集計先の選択(tag))
            {
                // Column 4 of each section row shows which 舗装集計 that section was sent to.
                Assert.All(部品<ListView>(f, "lv断面").Items.Cast<ListViewItem>(), a => Assert.Equal(舗装集計.タイトル, a.SubItems[4].Text));
                Assert.Equal(舗装集計.タイトル, 部品<ListView>(f, "lv舗装集計").Items[0].Text);
                f.Show();
                void OK(Form m) => m.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                // Two messages follow: confirmation, then completion. The inner handler skips the
                // first form (m2 != m) so it does not match the confirmation while it is still
                // visible.
                開いたら<Form>(m => { 開いたら<Form>(OK, m2 => m2 != m && m2.Text == 公ますApplication.システム名); OK(m); }, m => m.Text == 公ますApplication.システム名); // 確認と完了のメッセージ
                押す(f, "bt全て上書き");
            }
            // 全て上書きは断面ごとに自分の行を書き直す
            Assert.Equal(new[] { "公ますA 桝-1:桝 1.0", "公ますA 取-1:舗(車) 3.0" }, 舗装集計.舗装集計入力.舗装集計入力DataModelList.SelectMany(a => a.舗装集計_仮復旧面積DataModelList).Select(a => a.施工箇所 + " " + a.延長));
            using (var form = new Form07舗装集計入力(new 入力ListViewTag(一覧.Key, 入力画面種別.舗装集計, 入力ListViewTag.LevelEnum.大項目, 舗装集計.タイトル), 舗装入力画面.Mode.舗装集計))
            {
                var 仮復旧 = ((ReoGridControl)((TabControl)form.Controls["tabControl1"]).TabPages[0].Controls["rg仮復旧面積_0"]).CurrentWorksheet; // タブの Name は null（Mono の Find は落ちる）
                // Row 2 of the first tab holds the 桝 line, with the lid name in column 5 and its
                // area in column 6.
                Assert.Equal(("小型ます(φ200)", "0.071"), (仮復旧[2, 5].ToString(), 仮復旧[2, 6].ToString()));
                Assert.Equal(0.729m, 仮復旧[2, 17].ToString().ConvertToDecimal()); // 0.8×1.0 − 0.071
            }
        }

        [Fact]
        public void 全て上書きは街きょの行も断面ごとに自分の行を書き直す()
        {
            // 管路面 2 is 街渠, so this section goes to the 街きょ area rows.
            var tag = 公ますを作る(管路面: 2);
            // Adds a second 取付管 section through the same context-menu path the UI uses.
            new Service.入力.入力画面Service().ContextMenu_追加(new 入力ListViewTag(tag.Key, 入力画面種別.公ます, 入力ListViewTag.LevelEnum.小項目, "", 0, 入力ListViewTag.公ます中項目Enum.取付管));
            var d = DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細;
            var 管2 = d.取付管断面List[1];
            管2.路面状況CODE = 2; 管2.掘削延長 = "2.0"; 管2.掘削深_上流 = "1.0"; 管2.掘削深_下流 = "1.2"; 管2.舗装構成 = As舗装();
            // Stores a calculated view model before opening Form17, without opening Form14.
            d.計算実行vm = new 計算実行Service().CreateViewModel(tag);
            void 押して閉じる(string ボタン, bool 完了あり)
            {
                using (var f = new Form17舗装集計先の選択(tag))
                {
                    f.Show();
                    void OK(Form m) => m.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    // Adding new shows only a confirmation, while overwriting also shows a
                    // completion message, hence the flag.
                    開いたら<Form>(m => { if (完了あり) 開いたら<Form>(OK, m2 => m2 != m && m2.Text == 公ますApplication.システム名); OK(m); }, m => m.Text == 公ますApplication.システム名);
                    押す(f, ボタン);
                }
            }
            押して閉じる("bt新規追加", false);
            管2.掘削延長 = "3.0";
            押して閉じる("bt全て上書き", true);
            // Only 取-2 changes to 3.0, which shows that each section rewrites just its own row.
            Assert.Equal(new[] { "公ますA 取-1 2.0", "公ますA 取-2 3.0" },
                DataStore.舗装集計入力一覧取得().Single().Value.舗装集計入力.舗装集計入力DataModelList.SelectMany(a => a.舗装集計_街きょ面積DataModelList).Select(a => a.施工箇所 + " " + a.施工延長));
        }

        [Fact]
        public void 新規の舗装集計に追加は舗装の同じ断面を一つの箇所にまとめる()
        {
            var tag = 公ますを作る();
            new Service.入力.入力画面Service().ContextMenu_追加(new 入力ListViewTag(tag.Key, 入力画面種別.公ます, 入力ListViewTag.LevelEnum.小項目, "", 0, 入力ListViewTag.公ます中項目Enum.取付管));
            var d = DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細;
            foreach (var 管 in d.取付管断面List) // 取付管の二つの断面は、桝と同じ舗装の本復旧の表層だけを 40 にしたもの
            {
                管.路面状況CODE = 1; 管.掘削延長 = "2.0"; 管.掘削深_上流 = "1.0"; 管.掘削深_下流 = "1.2";
                管.舗装構成 = As舗装();
                管.舗装構成.舗装構成_本復旧 = new 舗装構成DataModel { 表層1_名称CODE = "P01", 表層1_厚 = "40", 路盤1_名称CODE = "P07", 路盤1_厚 = "150" };
            }
            // The view model is stored before Form17 opens, as in the previous test.
            d.計算実行vm = new 計算実行Service().CreateViewModel(tag);
            using (var f = new Form17舗装集計先の選択(tag))
            {
                f.Show();
                開いたら<Form>(m => m.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick(), m => m.Text == 公ますApplication.システム名);
                押す(f, "bt新規追加");
            }
            // The 桝 stays in its own record, while both 取付管 sections share one record's 仮復旧 list.
            Assert.Equal(new[] { "公ますA 桝-1:桝", "公ますA 取-1:舗(車),公ますA 取-2:舗(車)" },
                DataStore.舗装集計入力一覧取得().Single().Value.舗装集計入力.舗装集計入力DataModelList.Select(a => string.Join(",", a.舗装集計_仮復旧面積DataModelList.Select(b => b.施工箇所))));
        }

        [Fact]
        public void 保存は新しい工事では上書きを出さず_保存した工事なら上書き保存で計算書を書く()
        {
            var tag = 公ますを作る();
            var 工事名 = テスト環境.新しい工事名();
            // Path where the calculation sheet is expected after saving the project under 工事名.
            var 計算書ファイル = 公ますApplication.DataDirPath + 工事名 + $"\\{tag.Key}_計算実行.dat";
            using (var form = 開く(tag))
            {
                bool? 上書き = null;
                開いたら<Form25保存確認>(f => { 上書き = 部品<Button>(f, "bt上書き保存").Visible; 押す(f, "bt保存せずに閉じる"); });
                部品<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().First(a => a.Text == "保存").PerformClick();
                // For a project never saved, the 上書き保存 button is hidden.
                Assert.False(上書き);

                new Service.入力.入力画面Service().新規保存(工事名);
                // The file is deleted after 新規保存, so its presence at the end proves that 上書き保存
                // wrote it.
                System.IO.File.Delete(計算書ファイル);
                開いたら<Form25保存確認>(f => 押す(f, "bt上書き保存"));
                部品<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripItem>().First(a => a.Text == "保存").PerformClick();
            }
            Assert.True(System.IO.File.Exists(計算書ファイル));
        }

        /// <summary>断面の計算で行のできた表（計算諸元を除く）</summary>
        private static string できた表(object 断面vm) => string.Join(",", 断面vm.GetType().GetProperties()
            .Where(p => p.Name.EndsWith("List") && p.Name != "計算諸元List" && p.GetValue(断面vm) is IList l && l.Count > 0)
            .Select(p => p.Name.Replace("List", "")).OrderBy(a => a, StringComparer.Ordinal));

        // 路面状況: 公ます_路面状況（-1 舗装(歩), 0 桝, 1 境界ブロック, 2 土砂堀, 3 特殊堀, 4 セットバック舗装）
        [Theory]
        [InlineData(-1, "")] // 舗装(歩) は復旧だけ
        [InlineData(0, "埋戻工,掘削工_路床掘削,掘削工_路盤_砕石_掘削,桝接続工,舗装版切断工,舗装版破砕工")]
        [InlineData(1, "埋戻工,復旧,掘削工_路床掘削,掘削工_路盤_砕石_掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(2, "埋戻工,掘削工_路床掘削")]
        [InlineData(3, "埋戻工,掘削工_路床掘削")]
        [InlineData(4, "埋戻工,掘削工_路床掘削")]
        public void 桝断面は路面状況ごとの工種の行を作る(int 路面状況, string 表)
        {
            // An empty expected string means no table got rows, as for 舗装(歩).
            Assert.Equal(表, できた表(new 計算実行Service().CreateViewModel(公ますを作る(桝路面: 路面状況)).公ます断面計算vmList.Single()));
        }

        // 路面状況: 取付管_路面状況（0 舗装(歩), 1 舗装(車), 2 街渠, 3 L形側溝, 4 境界ブロック, 5 歩道止石, 6 植栽ブロック, 7 U字溝, 8 植樹帯, 9 土砂堀, 10 特殊堀）
        [Theory]
        [InlineData(0, "埋戻工,掘削工_路床掘削,掘削工_路盤_砕石_掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(1, "埋戻工,掘削工_路床掘削,掘削工_路盤_砕石_掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(2, "埋戻工,掘削工_路床掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(3, "埋戻工,復旧,掘削工_路床掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(4, "埋戻工,復旧,掘削工_路床掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(5, "埋戻工,復旧,掘削工_路床掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(6, "埋戻工,復旧,掘削工_路床掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(7, "埋戻工,復旧,掘削工_路床掘削,掘削工_路盤_砕石_掘削,舗装版切断工,舗装版破砕工")]
        [InlineData(8, "埋戻工,客土埋戻工,客土掘削工,掘削工_路床掘削")]
        [InlineData(9, "埋戻工,掘削工_路床掘削")]
        [InlineData(10, "埋戻工,掘削工_路床掘削")]
        public void 取付管断面は路面状況ごとの工種の行を作る(int 路面状況, string 表)
        {
            Assert.Equal(表, できた表(new 計算実行Service().CreateViewModel(公ますを作る(管路面: 路面状況)).取付管断面計算vmList.Single()));
        }

        // 施工単価使用 1 は新設取付管（C005）と占用延長で 1 箇所の単価、0 は新設取付管（C006）の m 単価で占用延長を数量にする
        [Theory]
        [InlineData(1, 0, "2.0", "T11001", "1")]     // ゴムリング L＜3m
        [InlineData(1, 0, "4.0", "T11002", "1")]     // ゴムリング L＜5m
        [InlineData(1, 2, "2.0", "T11004", "1")]     // 接着 L＜3m
        [InlineData(0, 19, "2.0", "T11007", "2.000")] // VU φ150
        public void 取付管布設工の単価は施工単価使用と新設取付管と占用延長で決まる(int 施工単価使用, int 新設取付管, string 占用延長, string 単価, string 計算値)
        {
            // Overrides only the three fields that pick the laying price, leaving the other
            // defaults unchanged.
            var tag = 公ますを作る(変更: d => { d.施工単価使用CODE = 施工単価使用; d.新設取付管CODE = 新設取付管; d.占用延長 = 占用延長; });
            var 布設 = new 計算実行Service().CreateViewModel(tag).取付管全体計算vm.取付管布設工List.Single();
            Assert.Equal((単価, 計算値), (布設.単価, 布設.計算値));
        }

        // 計算書で単価区分（舗＝本復旧単独）と施工区分を変えたときの単価
        [Theory]
        [InlineData("CIVIL-09-001", "", "夜", "", "夜", "T09001")]   // 掘削工は昼夜同じ単価
        [InlineData("CIVIL-09-001", "舗", "昼", "舗", "昼", "T19001")] // 本復旧単独の掘削工
        [InlineData("CIVIL-02-001", "", "夜", "", "夜", "T02002")]   // 交通誘導警備員A 深夜間
        [InlineData("CIVIL-02-001", "舗", "夜", "舗", "夜", "T02004")] // 交通誘導警備員A 本復旧単独 深夜間
        [InlineData("CIVIL-08-001", "舗", "昼", "", "", "?")]        // 桝設置工に本復旧単独の単価はない
        public void 区分を変えると単価区分と施工区分に合う単価になる(string civil, string 単価区分, string 施工区分, string 歩車道, string 新施工区分, string 単価)
        {
            // Returns the new 歩車道区分, the new 施工区分 and a price record; the last case expects the
            // code "?" when no matching price exists.
            var (歩車道区分, 施工, edm) = 単価Util.計算実行用_区分の変更(civil, 単価区分, 施工区分);
            Assert.Equal((歩車道, 新施工区分, 単価), (歩車道区分, 施工, edm.単価コード));
        }

        [Fact]
        public void 計算の数量は小数点第4位以下を切り捨てる()
        {
            // 掘削面積 0.9×1.111＝0.9999 → 0.999、路床掘削 0.999×(1.0－0.2)＝0.7992 → 0.799
            var tag = 公ますを作る(変更: d => { d.公ます_掘削幅 = "0.9"; d.公ます断面List[0].掘削延長 = "1.111"; });
            // The expected 0.799 comes from truncating twice, first the area and then the volume,
            // as the comment above traces.
            var 路床掘削 = 行(new 計算実行Service().CreateViewModel(tag).公ます断面計算vmList[0].掘削工_路床掘削List, 計算Key.路床掘削工_路床掘削掘削工);
            Assert.Equal("0.799", 路床掘削.計算値);
        }
    }
}
