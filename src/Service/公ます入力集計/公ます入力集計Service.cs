/*
 * Builds the summary tables for the 公ます入力集計 screen from the sheet arrays held in a 計算実行 result.
 * CreateViewModel passes the data to 集計. 集計 sums each sheet's rows by the triple (単価コード, 単価区分,
 * 施工区分) and collects the set of keys for each group. It then builds one row per key for the 桝 list
 * and the 取付管 list, plus a 合計 list that adds the two group totals to the 復旧 sum. Each row gets its
 * 名称, 形状 and 単位 through 単価Util. AdjustData is a separate step run on a built ViewModel; it blanks
 * exact "0" strings and drops rows whose quantities are all zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid.DataFormat;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力集計;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.公ます入力集計
{
    /// <summary>
    /// 公ます入力集計画面のサービスクラス。
    /// </summary>
    public class 公ます入力集計Service : BaseService
    {

        /// <summary>
        /// 公ます入力集計画面のViewModel情報を作成。
        /// </summary>
        /// <param name="data">データ</param>
        /// <returns>公ます入力集計ViewModel</returns>
        public 公ます入力集計ViewModel CreateViewModel(入力ListViewModel data)
        {
            // This vm is returned only when 計算実行vm is set; 集計 fills its three lists in place
            // rather than returning new ones.
            公ます入力集計ViewModel vm = new 公ます入力集計ViewModel();
            // Only 計算実行vm is checked, so data and 公ます_詳細 must be non-null. Without a calculation
            // result the screen still gets three empty, non-null lists, so AdjustData and the view
            // can iterate them.
            if (data.公ます_詳細.計算実行vm == null)
            {
                return new 公ます入力集計ViewModel()
                {
                    取付管入力集計DataModelList = new List<公ます入力集計DataModel>(),
                    合計集計DataModelList = new List<公ます入力集計DataModel>(),
                    桝入力集計DataModelList = new List<公ます入力集計DataModel>(),
                };
            }
            集計(data,vm);

            return vm;
        }

        /// <summary>
        /// データを集計。
        /// </summary>
        /// <param name="vm"></param>
        private void 集計(入力ListViewModel data,公ます入力集計ViewModel vm)
        {
            #region 桝計算集計
            // The 桝 whole-sheet totals become the first quantity column of every 桝 row.
            var 桝全体集計data = 全体Sheet集計(data.公ます_詳細.計算実行vm.ます全体計算vm.SheetData);
            // Each 断面 sheet gets its own dictionary, keyed by its position 0..n-1 in
            // 公ます断面計算vmList. 桝集計 later indexes these with positions from the same list, so the
            // list order must stay the same between these calls.
            var 桝断面集計data = 断面Sheet集計(data.公ます_詳細.計算実行vm.公ます断面計算vmList.Select(a => a.SheetData).ToList());
            #endregion
            #region 取付管計算集計
            var 取付管全体集計data = 全体Sheet集計(data.公ます_詳細.計算実行vm.取付管全体計算vm.SheetData);
            var 取付管断面集計data = 断面Sheet集計(data.公ます_詳細.計算実行vm.取付管断面計算vmList.Select(a => a.SheetData).ToList());
            #endregion
            #region 復旧計算集計
            // 復旧 has a single whole sheet and no 断面 sheets, so its totals feed the 合計 table
            // directly as one column.
            var 復旧集計data = 全体Sheet集計(data.公ます_詳細.計算実行vm.復旧計算vm.SheetData);
            #endregion
            #region KeyList作成
            // Keys from the whole sheet and from all 断面 sheets are merged, then sorted by 単価コード
            // before ToHashSet. The sort sets the order in which the set receives the keys, which
            // is the order in which the rows are built.
            var 桝KeyLst = KeyList作成(桝全体集計data, 桝断面集計data).OrderBy(a => a._単価コード).ToHashSet();
            var 取付管KeyLst = KeyList作成(取付管全体集計data, 取付管断面集計data).OrderBy(a => a._単価コード).ToHashSet();

            // Collects the 復旧 keys so that a code found only in 復旧 still gets a 合計 row.
            var keyLst = new HashSet<(string _単価コード, string _単価区分, string _施工区分)>();
            foreach (var item in 復旧集計data)
            {
                keyLst.Add(item.Key);
            }
            // This is the union of the three key sets. Keys shared across groups collapse because
            // the set compares tuple values, and any key with a null 単価コード is dropped here.
            var 合計KeyLst = 桝KeyLst.Concat(取付管KeyLst).Concat(keyLst).Where(a => a._単価コード != null).OrderBy(a => a._単価コード).ToHashSet();
            #endregion
            // 合計集計 reads the finished 桝 and 取付管 lists, so those two must be assigned before it
            // runs.
            vm.桝入力集計DataModelList=桝集計(data.公ます_詳細.計算実行vm.公ます断面計算vmList, 桝全体集計data, 桝断面集計data, 桝KeyLst);
            vm.取付管入力集計DataModelList=取付管集計(data.公ます_詳細.計算実行vm.取付管断面計算vmList, 取付管全体集計data, 取付管断面集計data, 取付管KeyLst);
            vm.合計集計DataModelList=合計集計(vm.桝入力集計DataModelList, vm.取付管入力集計DataModelList, 復旧集計data,合計KeyLst);

        }

        /// <summary>
        /// ViewModelのデータを調整。
        /// </summary>
        /// <param name="vm">vm</param>
        public 公ます入力集計ViewModel AdjustData(公ます入力集計ViewModel vm)
        {
            // Only the exact string "0" is blanked, and only in the 桝 and 取付管 lists; 合計 rows keep
            // their cells as they are.
            vm.桝入力集計DataModelList.ForEach(a =>
            {
                a.数量 = a.数量.Select(item => item == "0" ? string.Empty : item).ToList();
            });
            vm.取付管入力集計DataModelList.ForEach(a =>
            {
                a.数量 = a.数量.Select(item => item == "0" ? string.Empty : item).ToList();
            });

            // A row is removed only when every cell, the total cell included, converts to zero, so
            // any nonzero 断面 value keeps the row.
            vm.桝入力集計DataModelList.RemoveAll(a =>
            {
                return a.数量.All(b => b.ConvertToDecimal() == Decimal.Zero);
            });

            vm.取付管入力集計DataModelList.RemoveAll(a =>
            {
                return a.数量.All(b => b.ConvertToDecimal() == Decimal.Zero);
            });

            // 合計 rows are filtered by the same all-zero rule, although they were not blanked
            // above.
            vm.合計集計DataModelList.RemoveAll(a =>
            {
                return a.数量.All(b => b.ConvertToDecimal() == Decimal.Zero);
            });

            // The same instance passed in is returned after being changed in place.
            return vm;
        }


        /// <summary>
        /// 合計集計
        /// </summary>
        /// <param name="桝入力集計DataModelList"></param>
        /// <param name="取付管入力集計DataModelList"></param>
        /// <param name="復旧集計data"></param>
        /// <param name="合計KeyLst"></param>
        /// <returns></returns>
        private List<公ます入力集計DataModel> 合計集計(
            List<公ます入力集計DataModel> 桝入力集計DataModelList,
            List<公ます入力集計DataModel> 取付管入力集計DataModelList,
            Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal> 復旧集計data,
            HashSet<(string _単価コード, string _単価区分, string _施工区分)> 合計KeyLst)
        {
            var model = new List<公ます入力集計DataModel>();

            foreach (var item in 合計KeyLst)
            {
                // Display fields come from the 単価 master record found through the CIVIL code of
                // 単価コード; each of the three row builders repeats this lookup once per key.
                var danka = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(item._単価コード));
                var row = new 公ます入力集計DataModel() { 単価コード = item._単価コード, 単価区分 = item._単価区分, 施工区分 = item._施工区分, 工種 = danka.名称, 形状 = danka.形状, 単位 = danka.単位 };

                // tmp ends with four cells: the 桝 total, the 取付管 total, the 復旧 sum and the grand
                // total. A missing source adds "" so every 合計 row keeps the same column layout.
                List<string> tmp = new List<string>();
                // All three key parts must match. If more than one row matched, First would take
                // the earliest one.
                if (桝入力集計DataModelList.Where(a => a.単価コード == item._単価コード).Where(a => a.単価区分 == item._単価区分).Where(a => a.施工区分 == item._施工区分).Any())
                {
                    //桝集計追加
                    var 桝集計項目 = 桝入力集計DataModelList.Where(a => a.単価コード == item._単価コード).Where(a => a.単価区分 == item._単価区分).Where(a => a.施工区分 == item._施工区分).First();
                    // Last() is the total cell that 桝集計 appended, not a single 断面 value.
                    tmp.Add(桝集計項目.数量.Last());
                }
                else
                {
                    tmp.Add("");
                }

                if (取付管入力集計DataModelList.Where(a => a.単価コード == item._単価コード).Where(a => a.単価区分 == item._単価区分).Where(a => a.施工区分 == item._施工区分).Any())
                {
                    //取付管集計追加
                    var 取付管集計項目 = 取付管入力集計DataModelList.Where(a => a.単価コード == item._単価コード).Where(a => a.単価区分 == item._単価区分).Where(a => a.施工区分 == item._施工区分).First();
                    // As for 桝, Last() takes the 取付管 row's total cell.
                    tmp.Add(取付管集計項目.数量.Last());
                }
                else
                {
                    tmp.Add("");
                }

                // Matches the key by comparing all three parts against each dictionary entry. The
                // 復旧 value is formatted here because it arrives as a raw decimal, not as a row
                // string.
                if (復旧集計data.Where(a =>
                {
                    var 条件 = a.Key;
                    var 存在するKey = item;
                    return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                }).Any())
                {
                    //復旧追加
                    tmp.Add(復旧集計data.Where(a =>
                    {
                        var 条件 = a.Key;
                        var 存在するKey = item;
                        return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                    }).First().Value.ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                }
                else
                {
                    tmp.Add("");
                }

                //計算
                tmp.Add(tmp.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                // The grand total appended just above sums the already formatted strings, so it is
                // a sum of rounded parts. For example, 桝 "1.250", 取付管 "0.500" and 復旧 "2.000" give
                // "3.750".
                row.数量 = tmp;

                model.Add(row);

            }
            return model;
        }

        /// <summary>
        /// 取付管集計
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="全体集計data"></param>
        /// <param name="断面集計data"></param>
        /// <param name="KeyLst"></param>
        /// <returns>List<DataModel></returns>
        private List<公ます入力集計DataModel> 取付管集計(List<取付管断面計算ViewModel> dataList, Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal> 全体集計data, Dictionary<int, Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal>> 断面集計data, HashSet<(string _単価コード, string _単価区分, string _施工区分)> KeyLst)
        {
            // Builds one row per key in KeyLst, in the order the set yields them. Every key comes
            // from at least one of the dictionaries, so each row has at least one source.
            var model = new List<公ます入力集計DataModel>();

            foreach (var item in KeyLst)
            {
                var danka = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(item._単価コード));

                var row = new 公ます入力集計DataModel() { 単価コード = item._単価コード, 単価区分 = item._単価区分, 施工区分 = item._施工区分, 工種 = danka.名称, 形状 = danka.形状, 単位 = danka.単位 };

                List<string> tmp = new List<string>();
                // The first cell is the whole-sheet total for the key, formatted with the
                // 小数点第4位四捨五入 setting, or "" when the whole sheet has no such key.
                if (全体集計data.Where(a =>
                {
                    var 条件 = a.Key;
                    var 存在するKey = item;
                    return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                }).Any())
                {
                    //取付管全体集計追加
                    tmp.Add(全体集計data.Where(a =>
                    {
                        var 条件 = a.Key;
                        var 存在するKey = item;
                        return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                    }).First().Value.ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                }
                else
                {
                    tmp.Add("");
                }
                // dataList supplies only the count and positions; the values come from
                // 断面集計data[index]. That dictionary must hold an entry for every position or the
                // indexer throws. A 断面 with nothing for this key still adds "", so the columns
                // stay aligned.
                foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
                {
                    if (断面集計data[index].Where(a =>
                    {
                        var 条件 = a.Key;
                        var 存在するKey = item;
                        return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                    }).Any())
                    {
                        //取付管断面集計追加
                        tmp.Add(断面集計data[index].Where(a =>
                        {
                            var 条件 = a.Key;
                            var 存在するKey = item;
                            return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                        }).First().Value.ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    }
                    else
                    {
                        tmp.Add("");
                    }
                }
                //計算
                tmp.Add(tmp.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                // The row layout is [whole sheet, 断面 0 .. 断面 n-1, total]. With two 断面 sheets and
                // cells "1.000", "0.500", "2.000", the total cell is "3.500".
                row.数量 = tmp;
                model.Add(row);
            }
            return model;

        }

        /// <summary>
        /// 桝の集計
        /// </summary>
        /// <param name="公ます断面計算vmList"></param>
        /// <param name="桝全体集計data"></param>
        /// <param name="桝断面集計data"></param>
        /// <param name="桝KeyLst"></param>
        /// <returns>List<DataModel></returns>
        private List<公ます入力集計DataModel> 桝集計(List<公ます断面計算ViewModel> 公ます断面計算vmList, Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal> 桝全体集計data, Dictionary<int, Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal>> 桝断面集計data, HashSet<(string _単価コード, string _単価区分, string _施工区分)> 桝KeyLst)
        {
            // Follows the same layout and rules as 取付管集計, but is fed with the 桝 whole-sheet and 断面
            // data.
            var model = new List<公ます入力集計DataModel>();

            foreach (var item in 桝KeyLst)
            {
                var danka = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(item._単価コード));

                var row = new 公ます入力集計DataModel() { 単価コード = item._単価コード, 単価区分 = item._単価区分, 施工区分 = item._施工区分, 工種 = danka.名称, 形状 = danka.形状, 単位 = danka.単位 };

                List<string> tmp = new List<string>();
                if (桝全体集計data.Where(a =>
                {
                    var 条件 = a.Key;
                    var 存在するKey = item;
                    return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                }).Any())
                {
                    //桝全体集計追加
                    tmp.Add(桝全体集計data.Where(a =>
                    {
                        var 条件 = a.Key;
                        var 存在するKey = item;
                        return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                    }).First().Value.ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                }
                else
                {
                    tmp.Add("");
                }
                // Indexes 桝断面集計data by position in 公ます断面計算vmList. 集計 builds both from that same
                // list, so the positions line up.
                foreach (var (value, index) in 公ます断面計算vmList.Select((value, index) => (value, index)))
                {
                    if (桝断面集計data[index].Where(a =>
                    {
                        var 条件 = a.Key;
                        var 存在するKey = item;
                        return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                    }).Any())
                    {
                        //桝断面集計追加
                        tmp.Add(桝断面集計data[index].Where(a =>
                        {
                            var 条件 = a.Key;
                            var 存在するKey = item;
                            return 条件._単価コード == 存在するKey._単価コード && 条件._単価区分 == 存在するKey._単価区分 && 条件._施工区分 == 存在するKey._施工区分;
                        }).First().Value.ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    }
                    else
                    {
                        tmp.Add("");
                    }
                }
                //計算
                tmp.Add(tmp.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                row.数量 = tmp;
                model.Add(row);
            }

            return model;
        }

        /// <summary>
        /// KeyList作成
        /// </summary>
        /// <param name="全体集計"></param>
        /// <param name="断面集計data"></param>
        /// <returns></returns>
        private HashSet<(string _単価コード, string _単価区分, string _施工区分)> KeyList作成(Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal> 全体集計, Dictionary<int, Dictionary<(string _単価コード, string _単価区分, string _施工区分), decimal>> 断面集計data)
        {
            // Starts from every key of every 断面 dictionary, then adds the whole-sheet keys. The
            // set absorbs duplicates, and empty inputs give an empty set.
            var keyLst = new HashSet<(string _単価コード, string _単価区分, string _施工区分)>(断面集計data.Values.SelectMany(x => x.Keys));
            foreach (var item in 全体集計)
            {
                keyLst.Add(item.Key);
            }
            return keyLst;
        }
        /// <summary>
        /// 全体Sheet集計
        /// </summary>
        /// <param name="sheetData"></param>
        /// <returns></returns>
        private Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal> 全体Sheet集計(object[,] sheetData)
        {
            // Column 7 holds 単価コード, column 5 単価区分 and column 6 施工区分; rows with nothing in column 7
            // are skipped. The quantity is column 3, or column 2 when column 3 is blank. A row
            // with column 2 "1.5" and column 3 "" adds 1.5, and one with column 3 "2" adds 2.
            // Groups whose sum is zero are kept.
            var ans = ArrayConvertToList(sheetData).Where(x => x[7] != null)
             .Select(x =>
                              new
                              {
                                  単価コード = x[7].ConvertToString(),
                                  単価区分 = x[5].ConvertToString(),
                                  施工区分 = x[6].ConvertToString(),
                                  公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                              })
             .Where(x => x.単価コード != null)
             .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
             .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
            .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);
            // The tuple element names here lack the leading underscore that callers use. Names are
            // not part of a tuple's type, so callers can use this dictionary as it is.
            return ans;
        }

        /// <summary>
        /// 断面Sheet集計
        /// </summary>
        /// <param name="sheetDatas"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 断面Sheet集計(List<object[,]> sheetDatas)
        {
            // Holds one dictionary per sheet, keyed by the sheet's index in sheetDatas, so key 0
            // is the first 断面. A null sheet yields an empty dictionary through ArrayConvertToList
            // but still takes its index.
            var result = new Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>>();
            foreach (var (value, index) in sheetDatas.Select((value, index) => (value, index)))
            {
                // Uses the same column rules and grouping as 全体Sheet集計, and keeps zero totals as
                // well.
                var ans = ArrayConvertToList(sheetDatas[index]).Where(x => x[7] != null)
             .Select(x =>
                              new
                              {
                                  単価コード = x[7].ConvertToString(),
                                  単価区分 = x[5].ConvertToString(),
                                  施工区分 = x[6].ConvertToString(),
                                  公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                              })
             .Where(x => x.単価コード != null)
             .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
             .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
              .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);

                // Indexes are unique because each comes from the enumeration position, so Add
                // cannot meet a duplicate key.
                result.Add(index, ans);
            }
            return result;
        }

        /// <summary>
        /// 桝計算。全体集計data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal> 桝全体集計(公ます全体計算ViewModel data)
        {
            var a = data.SheetData;
            // Aggregates like 全体Sheet集計 but drops groups whose sum is zero. A key whose rows
            // cancel out, such as 1 and -1, is therefore absent rather than mapped to 0.
            var ans = ArrayConvertToList(a).Where(x => x[7] != null)
                 .Select(x =>
                                  new
                                  {
                                      単価コード = x[7].ConvertToString(),
                                      単価区分 = x[5].ConvertToString(),
                                      施工区分 = x[6].ConvertToString(),
                                      公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                                  })
                 .Where(x => x.単価コード != null)
                 .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
                 .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
             .Where(x => x.合計値 != 0)
                  .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);
            return ans;
        }

        /// <summary>
        /// 取付管計算。全体集計data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal> 取付管全体集計(取付管全体計算ViewModel data)
        {
            var a = data.SheetData;
            // Uses the same aggregation as 桝全体集計, applied to the 取付管 whole sheet; zero sums are
            // dropped.
            var ans = ArrayConvertToList(a).Where(x => x[7] != null)
                 .Select(x =>
                                  new
                                  {
                                      単価コード = x[7].ConvertToString(),
                                      単価区分 = x[5].ConvertToString(),
                                      施工区分 = x[6].ConvertToString(),
                                      公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                                  })
                 .Where(x => x.単価コード != null)
                 .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
                 .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
             .Where(x => x.合計値 != 0)
                  .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);
            return ans;
        }

        /// <summary>
        /// Gives per-sheet totals from the 断面 ViewModels directly, keyed by list position as in
        /// 断面Sheet集計, but with zero sums removed.
        /// </summary>
        private Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 桝断面集計(List<公ます断面計算ViewModel> dataList)
        {
            var result = new Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>>();
            var sheetDatas = dataList.Select(a => a.SheetData).ToList();
            foreach (var (value, index) in sheetDatas.Select((value, index) => (value, index)))
            {
                var ans = ArrayConvertToList(sheetDatas[index]).Where(x => x[7] != null)
             .Select(x =>
                              new
                              {
                                  単価コード = x[7].ConvertToString(),
                                  単価区分 = x[5].ConvertToString(),
                                  施工区分 = x[6].ConvertToString(),
                                  公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                              })
             .Where(x => x.単価コード != null)
             .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
             .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
             .Where(a => a.合計値 != 0)
              .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);


                result.Add(index, ans);
            }
            return result;
        }
        /// <summary>
        /// Builds the 取付管 counterpart of 桝断面集計: per-sheet totals keyed by position, with zero sums
        /// removed.
        /// </summary>
        private Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 取付管断面集計(List<取付管断面計算ViewModel> dataList)
        {
            var result = new Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>>();
            var sheetDatas = dataList.Select(a => a.SheetData).ToList();
            foreach (var (value, index) in sheetDatas.Select((value, index) => (value, index)))
            {
                var ans = ArrayConvertToList(sheetDatas[index]).Where(x => x[7] != null)
             .Select(x =>
                              new
                              {
                                  単価コード = x[7].ConvertToString(),
                                  単価区分 = x[5].ConvertToString(),
                                  施工区分 = x[6].ConvertToString(),
                                  公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                              })
             .Where(x => x.単価コード != null)
             .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
             .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
             .Where(a => a.合計値 != 0)
              .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);
                result.Add(index, ans);
            }
            return result;
        }

        /// <summary>
        /// 復旧集計
        /// </summary>
        /// <param name="復旧計算vm"></param>
        private Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal> 復旧集計(復旧計算ViewModel 復旧計算vm)
        {
            var a = 復旧計算vm.SheetData;
            // Differs from 全体Sheet集計 in two ways: there is no second 単価コード test after the column 7
            // check, and groups that sum to zero are dropped.
            var ans = ArrayConvertToList(a).Where(x => x[7] != null)
                .Select(x =>
                                 new
                                 {
                                     単価コード = x[7].ConvertToString(),
                                     単価区分 = x[5].ConvertToString(),
                                     施工区分 = x[6].ConvertToString(),
                                     公ます入力 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                                 })
                .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
                .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.公ます入力) })
                  .Where(x => x.合計値 != 0)
              .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);
            return ans;

        }

        /// <summary>
        /// 2次元配列をリストに変換
        /// </summary>
        /// <param name="list">リスト</param>
        private List<object[]> ArrayConvertToList(object[,] list)
        {
            var result = new List<object[]>();
            // A null array gives an empty list, so a missing sheet adds no keys and no totals.
            if (list == null)
            {
                return result;
            }
            // Copies row i into a new object[] with one entry per column. Callers read index 7, so
            // sheets need at least eight columns.
            for (int i = 0; i < list.GetLength(0); i++)
            {
                object[] tmp = new object[list.GetLength(1)];
                for (int j = 0; j < list.GetLength(1); j++)
                {
                    tmp[j] = list[i, j];
                }
                result.Add(tmp);
            }
            return result;
        }
    }
}
