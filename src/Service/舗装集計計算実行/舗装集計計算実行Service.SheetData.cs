/*
 * Turns each pavement-tally input's two-dimensional sheet data into typed calculation lists, and
 * sizes the grid from those lists. 舗装集計計算SheetDataConvertToList walks the inputs and calls
 * CollectTag to pull the non-header row tags from column 0 of each SheetData. It then refills the
 * matching entry in 計算DataList by filtering those tags on their Data.TypeName. RowCount reads the
 * same lists back and returns the largest per-entry total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using タイプ舗装復旧舗装= 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ.舗装復旧;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算実行;
using タイプ追加工種= 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ.追加工種;
using 街きょ= 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ.街きょ;

namespace 精算システム_公ます.Service.舗装集計計算実行 {
    public partial class 舗装集計計算実行Service : 計算BaseService {
        /// <summary>
        /// Entries are matched by 舗装集計入力ID. An input with no matching entry in 計算DataList is
        /// skipped and no entry is added for it, so a vm created here with an empty list receives
        /// no data.
        /// </summary>
        public void 舗装集計計算SheetDataConvertToList(舗装集計入力ViewModel data) {
            if (data.舗装集計計算実行vm == null) {
                data.舗装集計計算実行vm = new 舗装集計計算実行ViewModel {
                    計算DataList = new List<舗装集計計算DataModel>()
                };
            }

            foreach (var item in data.舗装集計入力DataModelList) {
                // CollectTag runs for every input, even one that is then skipped because no entry
                // matches.
                var list = CollectTag(item.SheetData);
                var find =
                    data.舗装集計計算実行vm.計算DataList.FirstOrDefault(t =>
                        t.舗装集計入力ID == item.舗装集計入力ID);
                if (find != null) {
                    // Each tag is matched by comparing its Data's type name with the target
                    // class's short name, then cast. Every list is replaced rather than appended
                    // to, so rerunning on the same sheet gives the same lists.
                    find.計算諸元List = list.Where(a => a.Data.TypeName.Equals(typeof(計算諸元).Name))
                        .Select(a => (計算諸元) a.Data).ToList();
                    find.舗装版切断工List = list.Where(a => a.Data.TypeName.Equals(typeof(舗装版切断工).Name))
                        .Select(a => (舗装版切断工) a.Data).ToList();
                    find.仮復旧部_舗装版破砕工List = list
                        .Where(a => a.Data.TypeName.Equals(typeof(仮復旧部_舗装版破砕工).Name))
                        .Select(a => (仮復旧部_舗装版破砕工) a.Data).ToList();
                    find.仮復旧部_掘削工_路盤_砕石_掘削List = list
                        .Where(a => a.Data.TypeName.Equals(typeof(仮復旧部_掘削工_路盤掘削_砕石).Name))
                        .Select(a => (仮復旧部_掘削工_路盤掘削_砕石) a.Data).ToList();
                    find.影響範囲部_舗装版破砕工List = list
                        .Where(a => a.Data.TypeName.Equals(typeof(影響範囲部_舗装版破砕工).Name))
                        .Select(a => (影響範囲部_舗装版破砕工) a.Data).ToList();
                    find.影響範囲部_掘削工_路盤_砕石List = list
                        .Where(a => a.Data.TypeName.Equals(typeof(影響範囲部_掘削工_路盤掘削_砕石).Name))
                        .Select(a => (影響範囲部_掘削工_路盤掘削_砕石) a.Data).ToList();
                    find.影響範囲部_掘削工_路盤_遮断砂List = list
                        .Where(a => a.Data.TypeName.Equals(typeof(影響範囲部_掘削工_路盤掘削_遮断砂).Name))
                        .Select(a => (影響範囲部_掘削工_路盤掘削_遮断砂) a.Data).ToList();
                    // 街きょ, タイプ舗装復旧舗装 and タイプ追加工種 are using aliases, so typeof(...).Name yields the
                    // aliased class's own name, not the alias.
                    find.街きょ面積List = list.Where(a => a.Data.TypeName.Equals(typeof(街きょ).Name))
                        .Select(a => (街きょ) a.Data).ToList();
                    find.舗装復旧List = list.Where(a => a.Data.TypeName.Equals(typeof(タイプ舗装復旧舗装).Name))
                        .Select(a => (タイプ舗装復旧舗装) a.Data).ToList();
                    find.追加工種List = list.Where(a => a.Data.TypeName.Equals(typeof(タイプ追加工種).Name))
                        .Select(a => (タイプ追加工種) a.Data).ToList();
                    // The sheet is kept on the entry alongside the lists built from it.
                    find.SheetData = item.SheetData;
                }
            }
        }

        /// <summary>
        /// Only column 0 is read, and each non-null cell there must hold a 計算実行GridRowTag or the
        /// cast throws InvalidCastException. Header rows and tags with null Data are dropped. The
        /// result keeps sheet row order.
        /// </summary>
        public List<計算実行GridRowTag> CollectTag(object[,] sheetData) {
            var rowLength = sheetData.GetLength(0);
            var columnLength = sheetData.GetLength(1);
            var list = new List<計算実行GridRowTag>();
            for (var ri = 0; ri < rowLength; ri++) {
                if (sheetData[ri, 0] != null) {
                    var row = (計算実行GridRowTag) sheetData[ri, 0];
                    if (!row.IsHeader && row.Data != null) {
                        list.Add(row);
                    }
                }
            }

            return list;
        }
        
        
        //総行数を計算する
        public int RowCount(舗装集計計算実行ViewModel vm) {
            // A null or empty list returns 0 early, so Max is never called on an empty sequence,
            // which would throw.
            if (vm.計算DataList == null || vm.計算DataList.Any() == false) {
                return 0;
            }

            // Each entry's row count is the sum of its ten list counts, and the result is the
            // largest of these, not their total. For example, entries with 3 + 2 rows and 4 + 0
            // rows give Max(5, 4) = 5.
            return vm.計算DataList.Select(a => {
                var 諸元 = a.計算諸元List.Count();
                var 舗装版切断工 = a.舗装版切断工List.Count();
                var 舗装復旧 = a.舗装復旧List.Count();
                var 追加工種 = a.追加工種List.Count();
                var 街きょ面積 = a.街きょ面積List.Count();
                var 仮復旧部_掘削工_路盤掘削_砕石 = a.仮復旧部_掘削工_路盤_砕石_掘削List.Count();
                var 仮復旧部_舗装版破砕工 = a.仮復旧部_舗装版破砕工List.Count();
                var 影響範囲部_掘削工_路盤掘削_砕石 = a.影響範囲部_掘削工_路盤_砕石List.Count();
                var 影響範囲部_掘削工_路盤砂_砕石 = a.影響範囲部_掘削工_路盤_遮断砂List.Count();
                var 影響範囲部_舗装版破砕工 = a.影響範囲部_舗装版破砕工List.Count();

                return
                    諸元
                    + 舗装版切断工
                    + 舗装復旧
                    + 追加工種
                    + 街きょ面積
                    + 仮復旧部_掘削工_路盤掘削_砕石
                    + 仮復旧部_舗装版破砕工
                    + 影響範囲部_掘削工_路盤掘削_砕石
                    + 影響範囲部_掘削工_路盤砂_砕石
                    + 影響範囲部_舗装版破砕工;
            }).Max();
        }
    }
}
