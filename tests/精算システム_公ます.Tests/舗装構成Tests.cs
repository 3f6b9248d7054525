/*
 * Drives the registered pavement-composition screens end to end. A Form03 subclass types into
 * named controls and grid cells and reads them back through the same view-model binding the
 * buttons use. The service then registers, checks, updates or deletes the composition. Form04 is
 * shown and its call button clicked to get the selected row, and that row's ID is fed back to the
 * service to fill a fresh Form03. Each test instance uses its own random district name, so the
 * rows it registers never mix with those of other tests or runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using Xunit;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Service.登録されている舗装データ呼出;
using 精算システム_公ます.Service.舗装構成;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 登録されている舗装構成（Form03・Form04）と舗装構成の画面：登録・呼出・上書・削除、選んだ舗装構成を呼び出し元へ返す
    /// </summary>
    public class 舗装構成Tests : IDisposable
    {
        /// <summary>Form03 の画面とグリッドを、ボタンの処理と同じく BindToViewModel / BindToView で読み書きする</summary>
        class Form03画面 : Form03登録されている舗装構成
        {
            public 舗装構成ViewModel 画面から() => BindToViewModel();
            public void 画面へ(舗装構成ViewModel vm) => BindToView(vm);
            /// <summary>
            /// Sheet 0 holds the surface entries and sheet 3 the base-course entry that the input
            /// helper fills.
            /// </summary>
            public Worksheet シート(int 種別) => ((ReoGridControl)Controls["rg舗装構成"]).Worksheets[種別];
        }

        private readonly 舗装構成Service _service = new 舗装構成Service();
        /// <summary>
        /// Eight hex characters of a new GUID keep the district unique, which lets the Single()
        /// lookups and the listed-once check see only this test's rows.
        /// </summary>
        private readonly string _地区名 = "試験区" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Form03画面 _form03 = new Form03画面();

        public 舗装構成Tests() => テスト環境.起動();

        public void Dispose() => _form03.Dispose();

        /// <summary>利用者が Form03 に打ち込む：地区名・識別番号・名称・歩道、本復旧の表層1 と委託復旧の路盤1</summary>
        private 舗装構成ViewModel 入力して読む(string 識別番号, string 厚 = "0.05")
        {
            _form03.Controls["tx地区名"].Text = _地区名;
            _form03.Controls["tx識別番号"].Text = 識別番号;
            _form03.Controls["tx舗装名称"].Text = "試験舗装";
            ((RadioButton)_form03.Controls["gb歩車道区分"].Controls["rd歩道"]).Checked = true;
            _form03.シート(0)[1, 2] = "密粒度ｱｽｺﾝ(13)";
            // The thickness defaults to 0.05; the overwrite test passes 0.10 so the stored change
            // can be seen.
            _form03.シート(0)[1, 3] = 厚;
            _form03.シート(0)[1, 5] = "ﾀｯｸｺｰﾄ";
            _form03.シート(3)[7, 2] = "再生ｸﾗｯｼｬｰﾗﾝ(RC-40)";
            return _form03.画面から();
        }

        /// <summary>Form04 を開き、選ばれている行で［呼出］を押す</summary>
        private static 舗装データListViewModel Form04で呼び出す(string 地区名, string 識別番号)
        {
            using (var form04 = new Form04登録されている舗装データ呼出(地区名, 識別番号, 0))
            {
                // The form is shown first because PerformClick raises Click only on a control that
                // can be selected.
                form04.Show();
                ((Button)form04.Controls["bt呼出"]).PerformClick();
                return form04.選択舗装構成;
            }
        }

        [Fact]
        public void Form03で登録した舗装構成をForm04で呼び出すと五つのシートが戻る()
        {
            var vm = 入力して読む("7");
            // The district is new, so the check is false here; the overwrite test shows the true
            // case paired with 更新.
            Assert.False(_service.登録チェック(vm.地区名, vm.舗装識別番号));
            _service.新規登録(vm);

            var 選択 = Form04で呼び出す(_地区名, "7");
            // The list label joins the identifier with a one-character walkway mark, so 7 with 歩道
            // checked becomes 7:歩.
            Assert.Equal("7:歩", 選択.識別番号_歩車道区分);
            var 画面 = new Form03画面();
            画面.画面へ(_service.CreateViewModel(選択.ID));

            Assert.Equal(_地区名, 画面.Controls["tx地区名"].Text);
            Assert.Equal("試験舗装", 画面.Controls["tx舗装名称"].Text);
            Assert.True(((RadioButton)画面.Controls["gb歩車道区分"].Controls["rd歩道"]).Checked);
            Assert.Equal(new object[] { "密粒度ｱｽｺﾝ(13)", "0.05", "ﾀｯｸｺｰﾄ" }, new[] { 画面.シート(0)[1, 2], 画面.シート(0)[1, 3], 画面.シート(0)[1, 5] });
            Assert.Equal("再生ｸﾗｯｼｬｰﾗﾝ(RC-40)", 画面.シート(3)[7, 2]);
            // A cell left unfilled comes back as an empty string after the round trip.
            Assert.Equal("", 画面.シート(3)[1, 2]);
            画面.Dispose();
        }

        [Fact]
        public void 同じ地区名と識別番号で登録すると上書きされ一件のまま()
        {
            _service.新規登録(入力して読む("8"));

            var vm = 入力して読む("8", "0.10");
            Assert.True(_service.登録チェック(vm.地区名, vm.舗装識別番号));
            _service.更新(vm);

            // Listing by district and calling Single() proves the update replaced the row instead
            // of adding a second one.
            var 一覧 = new 登録されている舗装データ呼出Service().UpdateViewModel(new 登録されている舗装データ呼出ViewModel { 選択地区名 = _地区名 }).舗装データList;
            Assert.Equal("0.10", _service.CreateViewModel(一覧.Single().ID).舗装構成_本復旧.表層1_厚);
        }

        [Fact]
        public void Form04の削除で舗装構成と地区の一覧から消える()
        {
            _service.新規登録(入力して読む("9"));
            var 呼出Service = new 登録されている舗装データ呼出Service();
            var 行 = 呼出Service.UpdateViewModel(new 登録されている舗装データ呼出ViewModel { 選択地区名 = _地区名 }).舗装データList.Single();

            呼出Service.削除(行);
            // The detail list is read from the cache, so it is reloaded before checking that no
            // detail of the deleted ID remains.
            CacheDataStore.ReLoad舗装構成DataList();

            Assert.False(_service.登録チェック(_地区名, "9"));
            Assert.DoesNotContain(_地区名, 呼出Service.地区名リスト作成().Keys);
            Assert.DoesNotContain(CacheDataStore.舗装構成詳細List, a => a.舗装構成ID == 行.ID);
        }

        [Fact]
        public void 舗装構成の画面で呼び出して直した舗装構成を閉じると呼び出し元へ返す()
        {
            // Composition 1 is existing data: a carriageway composition in 中央区 with identifier 1,
            // which the theory below also relies on.
            using (var form = new 舗装構成(_service.CreateViewModel(1)))
            {
                form.Show();
                ((ReoGridControl)form.Controls["rg舗装構成"]).Worksheets[0][1, 3] = "0.08";
                ((Button)form.Controls["bt終了"]).PerformClick();

                var vm = form.選択舗装構成ViewModel;
                Assert.Equal(new[] { "中央区", "1", "車道 As" }, new[] { vm.地区名, vm.舗装識別番号, vm.舗装名称 });
                Assert.True(vm.歩車道区分_車道);
                // Names in the grid come back as codes: the surface name becomes P01 and the
                // bitumen becomes P10.
                Assert.Equal(new[] { "P01", "0.08", "1", "P10" }, new[] { vm.舗装構成_本復旧.表層1_名称CODE, vm.舗装構成_本復旧.表層1_厚, vm.舗装構成_本復旧.表層1_転圧回数, vm.舗装構成_本復旧.表層1_瀝青材CODE });
                Assert.Equal("P07", vm.舗装構成_委託復旧.路盤1_名称CODE);
            }
        }

        [Theory]
        [InlineData("中央区", "1", true)]
        [InlineData("中央区", "3", false)]
        [InlineData("港区", "1", false)]
        public void 登録チェックは地区名と識別番号の両方が同じものを登録済みとする(string 地区名, string 識別番号, bool 登録済み)
        {
            // Only the pair 中央区 and 1 counts as registered. The same district with another number,
            // or the same number in another district, does not.
            Assert.Equal(登録済み, _service.登録チェック(地区名, 識別番号));
        }

        [Fact]
        public void 新しい地区名は二件目を登録しても地区名の表に一度だけ入る()
        {
            _service.新規登録(入力して読む("1"));
            _service.新規登録(入力して読む("2"));

            // Two registrations under one new district must add its name once, not twice.
            Assert.Single(CacheDataStore.舗装構成地区名List, a => a.地区名 == _地区名);
            Assert.Equal(new[] { "1:歩", "2:歩" }, new 登録されている舗装データ呼出Service().UpdateViewModel(new 登録されている舗装データ呼出ViewModel { 選択地区名 = _地区名 }).舗装データList.Select(a => a.識別番号_歩車道区分));
        }
    }
}
