/*
 * Drives the input-screen workflow without a user. Helpers build 公ます and 本復旧単独 view models the way
 * the calculation-type screen does, add pattern entries, and read stored inputs by position from
 * DataStore. The tests cover new, save, reopen and overwrite of a project, section add, insert,
 * delete and copy through the context-menu service methods, and the 15-section limit. Forms are
 * also shown in-process, with modal dialogs handled by 公ます計算Tests' timer helpers and private
 * members reached by reflection.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.公ます;
using 精算システム_公ます.Model.ViewModel.計算タイプ.舗装集計;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Service.計算タイプ;
using 精算システム_公ます.Service.公ます計算パターンの追加;
using 精算システム_公ます.Validation.計算タイプ;
using static 精算システム_公ます.Const.公ます属性;
using パターン = 精算システム_公ます.Const.公ます計算パターン.追加パターン;
using LevelEnum = 精算システム_公ます.Model.ViewModel.入力画面.Tag.入力ListViewTag.LevelEnum;
using 中項目 = 精算システム_公ます.Model.ViewModel.入力画面.Tag.入力ListViewTag.公ます中項目Enum;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 入力画面（Form02）の仕事：Form02 が呼ぶ入力画面Service・計算タイプService・公ます計算パターンの追加Service と DataStore を通す
    /// </summary>
    public class 入力画面Tests
    {
        private readonly 入力画面Service _入力画面 = new 入力画面Service();

        public 入力画面Tests() => テスト環境.起動();

        /// <summary>
        /// Makes a 公ます with 桝 sections per 公ます_分割数 and pipe sections per 取付管_分割数; the counts are
        /// passed as strings because the view model holds them that way.
        /// </summary>
        private static 計算タイプViewModel 公ます(string タイトル, int 桝, int 取付管) => new 計算タイプViewModel
        {
            公ます選択 = true, タイトル = タイトル,
            公ますviewModel = new 公ますViewModel { 公ます_分割数 = 桝.ToString(), 取付管_分割数 = 取付管.ToString() },
        };

        /// <summary>
        /// Makes one grid row per place with 備考 箇所1 to 箇所n; after saving, these values come back as
        /// the row titles that the assertions compare.
        /// </summary>
        private static 計算タイプViewModel 本復旧単独(string タイトル, int 箇所数) => new 計算タイプViewModel
        {
            本復旧単独選択 = true, タイトル = タイトル,
            本復旧単独viewModel = new 舗装集計ViewModel { 箇所数 = 箇所数.ToString(), DataList = Enumerable.Range(1, 箇所数).Select(i => new 舗装集計DataGridViewModel { 備考 = "箇所" + i }).ToList() },
        };

        /// <summary>
        /// Init builds the view model for the pattern number, and 追加 stores it as a new input with
        /// the pattern's sections.
        /// </summary>
        private static void パターン追加(int パターン)
        {
            var service = new 公ます計算パターンの追加Service();
            service.追加(service.Init(パターン));
        }

        /// <summary>
        /// Takes the entry at that position in the store's enumeration order; the tests rely on
        /// that order matching the order in which inputs were added.
        /// </summary>
        private static (string Key, 入力ListViewModel Value) 入力(int index)
        {
            var kv = DataStore.入力情報_保存データ呼出().ElementAt(index);
            return (kv.Key, kv.Value);
        }

        /// <summary>
        /// Renders the 路面状況CODE lists as "桝 codes/pipe codes". For example, a pattern with 桝 1,0
        /// and pipes 0,2,1 gives "1,0/0,2,1", and an empty 桝 list with one pipe gives "/1".
        /// </summary>
        private static string 断面の並び(入力ListViewModel vm) =>
            string.Join(",", vm.公ます_詳細.公ます断面List.Select(a => a.路面状況CODE)) + "/" + string.Join(",", vm.公ます_詳細.取付管断面List.Select(a => a.路面状況CODE));

        /// <summary>
        /// Produces a one-line snapshot of every input: order, kind, title, and either the place
        /// count or, for a 公ます, its section layout. It is compared before and after a reload.
        /// </summary>
        private static string 一覧() => string.Join(" | ", DataStore.入力情報_保存データ呼出().Values
            .Select(a => $"{a.並び順} {a.種別} {a.タイトル} {(a.公ます_詳細 == null ? a.箇所数 : 断面の並び(a))}"));

        [Theory]
        [InlineData("")]
        [InlineData("password")]
        [InlineData("公ます精算システム")]
        public void 起動パスワードはどの入力も断られる(string 入力)
        {
            using (var frm = new Form01パスワード入力())
            {
                frm.Show();
                // Controls are found by name, so renaming the text box, button or label in the
                // form breaks this test.
                frm.Controls["txパスワード"].Text = 入力;
                ((Button)frm.Controls["btOK"]).PerformClick();
                Assert.Equal("パスワードが違います。再入力して下さい。", frm.Controls["lbパスワード"].Text);
                Assert.True(frm.Visible);
            }
        }

        [Fact]
        public void 新規作成で入力と工事名が消える()
        {
            new 計算タイプService().一時保存(公ます("公ますA", 1, 1));
            公ますApplication.工事名 = "前の工事";

            // Init must clear stored inputs and return the project to the new state even though a
            // 工事名 was set just before.
            var vm = _入力画面.Init();

            Assert.Empty(DataStore.入力情報_保存データ呼出());
            Assert.True(_入力画面.IsNewData());
            Assert.EndsWith("新規作成", vm.FormTitle);
        }

        [Theory]
        [InlineData(0, "境石・桝・歩道・街きょ・車道", "1,0/0,2,1")]
        [InlineData(1, "境石・桝・歩道・植栽ブロック・植樹帯・街きょ・車道", "1,0/0,6,8,2,1")]
        [InlineData(2, "境石・桝・車道", "1,0/1")]
        [InlineData(3, "境石・桝・歩道・植栽ブロック・植樹帯", "1,0/0,6,8")]
        [InlineData(4, "小L桝・車道", "0/1")]
        [InlineData(5, "L桝・車道", "0/1")]
        public void パターンの絵から公ますがその断面で追加される(int パターン, string 名称, string 断面)
        {
            // Each case pairs a pattern number with its title prefix and expected layout; the
            // stored 分割数 strings must also equal the section counts the pattern created.
            var vm = new 公ます計算パターンの追加Service().Init(パターン);
            Assert.Equal(名称 + "のタイトル", vm.パターン名);
            vm.タイトル = "パターン公ます";
            new 公ます計算パターンの追加Service().追加(vm);

            var 追加 = 入力(0).Value;
            Assert.Equal((入力画面種別.公ます, "パターン公ます"), (追加.種別, 追加.タイトル));
            Assert.Equal(断面, 断面の並び(追加));
            Assert.Equal((追加.公ます_詳細.公ます断面List.Count.ToString(), 追加.公ます_詳細.取付管断面List.Count.ToString()), (追加.桝_分割数, 追加.取付管_分割数));
        }

        [Fact]
        public void 保存した工事を上書き保存して開くと同じ入力と断面と区分が戻り_全て消して上書きすると空で開く()
        {
            new 計算タイプService().一時保存(公ます("公ますA", 2, 1));
            new 計算タイプService().一時保存(本復旧単独("本復旧B", 2));
            var 工事名 = テスト環境.新しい工事名();
            // After 新規保存 the project is no longer new, so the later 更新 writes to this same
            // project.
            _入力画面.新規保存(工事名);
            Assert.False(_入力画面.IsNewData());
            // This pattern input is added after the first save, so only 更新 can get it into the
            // database that the reload reads.
            パターン追加((int)パターン.境石_桝_歩道_街きょ_車道);
            _入力画面.更新();
            var 保存前 = 一覧();

            公ますApplication.データ初期化();
            公ますApplication.工事名 = 工事名;
            DataStore.DBToDataStore();

            Assert.Equal(保存前, 一覧());
            var 工事情報 = DataStore.工事情報_保存データ呼出(); // 初期設定.txt に区分のない新しい工事は公ます・昼間
            Assert.Equal((true, true), (工事情報.主たる単価区分_公ます, 工事情報.主たる施工区分_昼間工事));
            Assert.Equal("公ます精算システム(令和07年度版) ： " + 工事名, _入力画面.フォームタイトル生成());

            // The keys are copied to a list first so the deletions do not change the sequence
            // being looped over.
            foreach (var key in DataStore.入力情報_保存データ呼出().Keys.ToList())
            {
                _入力画面.ContextMenu_削除(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.大項目, ""));
            }
            // 更新 with no inputs left must overwrite the saved project so it reopens empty.
            _入力画面.更新();
            公ますApplication.データ初期化();
            公ますApplication.工事名 = 工事名;
            DataStore.DBToDataStore();
            Assert.Empty(DataStore.入力情報_保存データ呼出());
        }

        [Fact]
        public void 閉じるときの新規保存で保存選択を保存せずに閉じると入力画面は開いたままで保存しない()
        {
            new 計算タイプService().一時保存(公ます("公ますA", 1, 1));
            var 工事名 = テスト環境.新しい工事名();
            using (var frm = new Form02入力画面())
            {
                frm.Show();
                // Both timers are armed before Close because the confirmation dialog and then the
                // folder dialog are modal, and only timer ticks run while they are open.
                公ます計算Tests.開いたら<Form25保存確認>(f => 公ます計算Tests.押す(f, "bt新規保存"));
                // Typing a folder name and then closing the dialog without confirming abandons the
                // save.
                公ます計算Tests.開いたら<Form11保存選択>(f => { f.Controls.Find("txフォルダ名", true)[0].Text = 工事名; f.Close(); });
                frm.Close();

                // The abandoned save leaves Form02 visible and creates no data folder under that
                // name.
                Assert.True(frm.Visible);
                Assert.False(_入力画面.ExsistDataDir(工事名));
                frm.Hide();
            }
        }

        [Fact]
        public void 既にある工事名へは新規保存しない()
        {
            var 工事名 = テスト環境.新しい工事名();
            _入力画面.新規保存(工事名);
            Assert.True(_入力画面.ExsistDataDir(工事名));
            // A second 新規保存 under an existing name must throw; any exception type satisfies the
            // test.
            Assert.ThrowsAny<System.Exception>(() => _入力画面.新規保存(工事名));
        }

        [Fact]
        public void 別名で保存すると新しいフォルダにDBとExcel図化が写る()
        {
            var 元の工事名 = テスト環境.新しい工事名();
            _入力画面.新規保存(元の工事名);
            // A one-file Excel図化 folder is placed in the current project folder so the copy has
            // content to carry.
            Directory.CreateDirectory(公ますApplication.データフォルダ() + "\\Excel図化");
            File.WriteAllText(公ますApplication.データフォルダ() + "\\Excel図化\\Excel図化.csv", "1");
            var 別名 = テスト環境.新しい工事名();

            // 新規保存 under the new name switches 工事名 to it; Excel図化コピー then copies from the original
            // project under DataDirPath into the current folder.
            _入力画面.新規保存(別名);
            _入力画面.Excel図化コピー(公ますApplication.DataDirPath, 元の工事名);

            Assert.Equal(別名, 公ますApplication.工事名);
            Assert.True(File.Exists(公ますApplication.データフォルダ() + "\\" + 公ますApplication.工事データDBName));
            Assert.True(File.Exists(公ますApplication.データフォルダ() + "\\Excel図化\\Excel図化.csv"));
        }

        [Fact]
        public void 分割修正で断面が足され削られ既存の断面は残る()
        {
            パターン追加((int)パターン.境石_桝_歩道_街きょ_車道);
            var (key, vm) = 入力(0);
            var tag = new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.大項目, "公ます");

            // This resizes 2 桝 and 3 pipe sections to 3 and 1. The existing 桝 codes 1,0 stay and a
            // new section with code -1 is appended, while the pipes are cut back to the first one,
            // code 0.
            new 計算タイプService().一時保存の上書き(公ます("改題", 3, 1), tag);

            Assert.Equal("改題", vm.タイトル);
            Assert.Equal("1,0,-1/0", 断面の並び(vm));
            Assert.Equal(("3", "1"), (vm.桝_分割数, vm.取付管_分割数));
        }

        [Theory]
        [InlineData(15, "")]
        [InlineData(16, "断面の数が15を超えています。")]
        public void 公ますの断面は合わせて15まで(int 断面数, string メッセージ)
        {
            // Pipe sections are fixed at 5 and 桝 sections make up the rest: 15 gives 10+5 with no
            // message, and 16 gives 11+5 with the over-15 message.
            Assert.Equal(メッセージ, 計算タイプValidation.Validation(公ます("公ます", 断面数 - 5, 5), Form08計算タイプ.Mode.公ます));
        }

        [Theory]
        [InlineData(14, "挿入,追加,削除")]
        [InlineData(15, "削除")]
        public void 一覧の断面のメニューは断面が15になると削除だけになる(int 断面数, string メニュー)
        {
            using (var frm = new Form02入力画面())
            {
                frm.Show();
                // Data is stored after Show, and the private BindToView is invoked directly with
                // the read-back view model so the list reflects it.
                new 計算タイプService().一時保存(公ます("公ます", 断面数 - 1, 1));
                typeof(Form02入力画面).GetMethod("BindToView", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { _入力画面.一時保存入力情報読み込み(new 入力画面ViewModel()) });
                var lv = (ListView)frm.Controls.Find("lvデータ", true)[0];
                // The third list item is selected before the menu opens, because the menu items
                // depend on the selected row and on the section total.
                lv.Items[2].Selected = true;
                // OnOpening is called by reflection to run the menu's Opening handler without
                // displaying the menu.
                typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv.ContextMenuStrip, new object[] { new CancelEventArgs() });

                Assert.Equal(メニュー, string.Join(",", lv.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(a => a.Text)));
                frm.Hide();
            }
        }

        [Fact]
        public void コピーは断面IDを振り直した複製を末尾に足す()
        {
            パターン追加((int)パターン.境石_桝_車道);
            var (key, 元) = 入力(0);

            // The copy must land after the single original with 並び順 2, keep its title and layout,
            // and share no 桝断面ID with it, which the empty intersection checks.
            _入力画面.ContextMenu_コピー(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.大項目, "公ます"));

            var 複製 = 入力(1).Value;
            Assert.Equal((元.タイトル, 断面の並び(元), 2), (複製.タイトル, 断面の並び(複製), 複製.並び順));
            Assert.Empty(複製.公ます_詳細.公ます断面List.Select(a => a.桝断面ID).Intersect(元.公ます_詳細.公ます断面List.Select(a => a.桝断面ID)));
        }

        [Fact]
        public void 削除で最後の断面を消すと分割数が0になり大項目の削除で入力が消える()
        {
            パターン追加((int)パターン.小L桝_車道);
            var (key, vm) = 入力(0);

            // Deleting at the 中項目 level leaves the sections unchanged, as the next assertion
            // shows.
            _入力画面.ContextMenu_削除(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.中項目, "公ます-桝"));
            Assert.Equal("0/1", 断面の並び(vm));
            // Deleting the only 桝 section at 小項目 index 0 empties the 桝 list and sets 桝_分割数 to "0";
            // the pipe section stays.
            _入力画面.ContextMenu_削除(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.小項目, "公ます-桝-桝", 0, 中項目.桝));
            Assert.Equal(("/1", "0"), (断面の並び(vm), vm.桝_分割数));

            _入力画面.ContextMenu_削除(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.大項目, "公ます"));
            Assert.Empty(DataStore.入力情報_保存データ呼出());
        }

        [Fact]
        public void 挿入は選んだ断面の前に追加は末尾に断面を足す()
        {
            パターン追加((int)パターン.境石_桝_車道);
            new 計算タイプService().一時保存(本復旧単独("本復旧B", 2));
            var (key, vm) = 入力(0);
            var (key本復旧, vm本復旧) = 入力(1);

            // 挿入 at 桝 index 1 puts a new section before the second, so the list goes from 1,0 to
            // 1,new,0 with count 3. 追加 on pipe index 0 appends, so the pipe count goes from 1 to
            // 2.
            _入力画面.ContextMenu_挿入(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.小項目, "", 1, 中項目.桝));
            _入力画面.ContextMenu_追加(new 入力ListViewTag(key, 入力画面種別.公ます, LevelEnum.小項目, "", 0, 中項目.取付管));
            // On the 本復旧単独 entry, 挿入 at index 1 adds an untitled place before 箇所2, raising 箇所数
            // from 2 to 3.
            _入力画面.ContextMenu_挿入(new 入力ListViewTag(key本復旧, 入力画面種別.本復旧単独, LevelEnum.中項目, "箇所2", 1));

            Assert.Equal(3, vm.公ます_詳細.公ます断面List.Count);
            Assert.Equal((1, 0), (vm.公ます_詳細.公ます断面List[0].路面状況CODE, vm.公ます_詳細.公ます断面List[2].路面状況CODE));
            Assert.Equal(("3", "2"), (vm.桝_分割数, vm.取付管_分割数));
            Assert.Equal(new[] { "箇所1", null, "箇所2" }, vm本復旧.本復旧単独入力.舗装集計入力DataModelList.Select(a => a.タイトル));
            Assert.Equal("3", vm本復旧.箇所数);
        }

        [Fact]
        public void バージョン情報に版と利用者名が出る()
        {
            using (var frm = new Form09バージョン情報())
            {
                // The labels are read without showing the form; together they must contain the
                // version string and Environment.UserName.
                var 表示 = string.Join(" ", frm.Controls.OfType<Label>().Select(a => a.Text));
                Assert.Contains("Ver.1.0.7.0", 表示);
                Assert.Contains(System.Environment.UserName, 表示);
            }
        }

        [Fact]
        public void メールウィンドウのフラグは設定ファイルに残り起動時に読まれる()
        {
            try
            {
                // The flag is written to the settings file, cleared in memory, and then Start must
                // read it back as true. The finally block writes false so later tests start with
                // the flag off.
                公ますApplication.自動送信メールウィンドウ立ち上げフラグ = true;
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
    }
}
