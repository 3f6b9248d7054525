/*
 * Integration tests that write to the project and master databases and read the results back
 * through the DAOs and DataStore after the shared start-up. One test saves two inputs under a
 * fresh project name, clears memory, reloads and compares what comes back. Another inserts,
 * updates and deletes a pavement composition and checks each step with a fresh master read. The
 * rest check the settings file and unit-price trees that start-up produces.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using 精算システム_公ます.Dao.MasterDB;
using 精算システム_公ます.Dao.舗装構成;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.計算タイプ.公ます;
using 精算システム_公ます.Model.ViewModel.計算タイプ.舗装集計;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Service.計算タイプ;

namespace 精算システム_公ます.Tests
{
    public class データベースTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test begins with in-memory input
        /// data cleared.
        /// </summary>
        public データベースTests() => テスト環境.起動();

        [Fact]
        public void 保存した工事を読み込むと同じ入力と断面が戻る()
        {
            var 計算タイプ = new 計算タイプService();
            計算タイプ.一時保存(new 計算タイプViewModel { 公ます選択 = true, タイトル = "公ますA", 公ますviewModel = new 公ますViewModel { 公ます_分割数 = "2", 取付管_分割数 = "1" } });
            計算タイプ.一時保存(new 計算タイプViewModel { 本復旧単独選択 = true, タイトル = "本復旧B", 本復旧単独viewModel = new 舗装集計ViewModel { 箇所数 = "3", DataList = Enumerable.Range(1, 3).Select(i => new 舗装集計DataGridViewModel { 備考 = "箇所" + i }).ToList() } });
            var 工事名 = テスト環境.新しい工事名();
            new 入力画面Service().新規保存(工事名);

            // Memory is cleared and the project name set before DBToDataStore, so the assertions
            // see what was written to the database and not objects still held in memory.
            公ますApplication.データ初期化();
            公ますApplication.工事名 = 工事名;
            DataStore.DBToDataStore();

            var 入力 = DataStore.入力情報_保存データ呼出().Values.ToList();
            Assert.Equal(new[] { "公ますA", "本復旧B" }, 入力.Select(a => a.タイトル));
            Assert.Equal(2, 入力[0].公ます_詳細.公ます断面List.Count);
            Assert.Single(入力[0].公ます_詳細.取付管断面List);
            Assert.Equal(new[] { "箇所1", "箇所2", "箇所3" }, 入力[1].本復旧単独入力.舗装集計入力DataModelList.Select(a => a.タイトル));
        }

        [Fact]
        public void 登録した舗装構成の更新と削除がマスタから見える()
        {
            var dao = new 舗装構成Dao();
            var 識別番号 = テスト環境.新しい工事名();
            // Five detail rows with 種別CODE 0 to 4; the count check below expects all five to come
            // back under the new composition's ID.
            var 詳細 = Enumerable.Range(0, 5).Select(i => new 舗装構成詳細EntityDataModel { 種別CODE = i, 表層1_厚 = "0.05" }).ToList();
            dao.Insert(new 舗装構成EntityDataModel { 地区名 = "テスト地区", 識別番号 = 識別番号, 舗装名称 = "As舗装", 歩車道区分 = 1 }, 詳細, new 舗装構成地区名EntityDataModel { 地区名 = "テスト地区" });

            var 登録 = new MasterDBDao().Select舗装構成Data();
            var 構成 = 登録.舗装構成List.Single(a => a.識別番号 == 識別番号);
            Assert.Equal(5, 登録.舗装構成詳細List.Count(a => a.舗装構成ID == 構成.ID));

            構成.舗装名称 = "Co舗装";
            // The details take the ID read back after insert, and their 表層1_厚 changes from 0.05 to
            // 0.10 so the Update can be seen in the next read.
            詳細.ForEach(a => { a.舗装構成ID = 構成.ID; a.表層1_厚 = "0.10"; });
            dao.Update(構成, 詳細);
            登録 = new MasterDBDao().Select舗装構成Data();
            Assert.Equal("Co舗装", 登録.舗装構成List.Single(a => a.ID == 構成.ID).舗装名称);
            Assert.All(登録.舗装構成詳細List.Where(a => a.舗装構成ID == 構成.ID), a => Assert.Equal("0.10", a.表層1_厚));

            dao.Delete(構成.ID);
            登録 = new MasterDBDao().Select舗装構成Data();
            Assert.DoesNotContain(登録.舗装構成List, a => a.ID == 構成.ID);
            Assert.DoesNotContain(登録.舗装構成詳細List, a => a.舗装構成ID == 構成.ID);
        }

        [Fact]
        public void 起動時に初期設定ファイルへ下水道事務所1から7が書かれる()
        {
            // The file is read as Shift_JIS. Each 下水道事務所1 to 下水道事務所7 line must exist exactly once
            // and split into five tab-separated fields.
            var 行 = File.ReadAllLines(公ますApplication.DefDirPath + "初期設定.txt", Encoding.GetEncoding("Shift_JIS"));
            for (int i = 1; i <= 7; i++)
            {
                Assert.Equal(5, 行.Single(a => a.StartsWith("下水道事務所" + i + "\t")).Split('\t').Length);
            }
        }

        [Fact]
        public void 単価の選択のツリーが単価区分から作られる()
        {
            // Both trees are built during start-up; at least one top-level node of the full tree
            // must have child nodes.
            Assert.NotEmpty(CacheDataStore.単価AllNodes);
            Assert.NotEmpty(CacheDataStore.材料単価Nodes);
            Assert.Contains(CacheDataStore.単価AllNodes, a => a.Nodes.Count > 0);
        }
    }
}
