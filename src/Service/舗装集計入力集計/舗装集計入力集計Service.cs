/*
 * Builds the summary of paving quantities per unit-price key for the input screen, using either
 * the paving-summary input or the standalone-restoration input, depending on the screen type. Each
 * sheet of the chosen calculation result is turned into a table of summed values keyed by code,
 * price category and work category, indexed by the sheet's position. The union of those keys then
 * drives one output row per key, holding a quantity for each sheet and a final total. Sheet
 * positions must stay aligned between the source list and the per-sheet dictionaries.
 */
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.舗装集計入力集計;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.舗装集計入力集計
{
    public class 舗装集計入力集計Service : BaseService
    {
        public 舗装集計入力集計ViewModel CreateViewModel(入力ListViewModel data)
        {
            var vm = new 舗装集計入力集計ViewModel();
            if (data.種別 == 公ます属性.入力画面種別.舗装集計)
            {
                // With no calculation result yet, an empty list is returned rather than null.
                if (data.舗装集計入力.舗装集計計算実行vm == null)
                {
                    vm.合計集計DataModelList = new List<舗装集計入力集計DataModel>();
                }
                else
                {
                    集計(data,vm);
                }
            }
            else
            {
                // Any type other than paving summary is routed here; 集計 then throws if the type is
                // not standalone restoration either.
                if (data.本復旧単独入力.舗装集計計算実行vm == null)
                {
                    vm.合計集計DataModelList = new List<舗装集計入力集計DataModel>();
                }
                else
                {
                    集計(data, vm);
                }
            }
            return vm;
        }

        private void 集計(入力ListViewModel data, 舗装集計入力集計ViewModel vm)
        {
            if (data.種別.Equals(公ます属性.入力画面種別.舗装集計))
            {
                var 舗装集計Data = 舗装入力の単価別集計(data.舗装集計入力.舗装集計計算実行vm.計算DataList);
                var keyLst = KeyList作成(舗装集計Data);
                vm.合計集計DataModelList = 舗装集計(data.舗装集計入力.舗装集計計算実行vm.計算DataList, 舗装集計Data, keyLst);
            }
            else if (data.種別.Equals(公ます属性.入力画面種別.本復旧単独))
            {
                var 舗装集計Data = 舗装入力の単価別集計(data.本復旧単独入力.舗装集計計算実行vm.計算DataList);
                var keyLst = KeyList作成(舗装集計Data);
                vm.合計集計DataModelList = 舗装集計(data.本復旧単独入力.舗装集計計算実行vm.計算DataList, 舗装集計Data, keyLst);
            }
            else
            {
                throw new Exception("舗装集計か本復旧単独の区別がつかないデータです。");
            }
        }

        /// <summary>
        /// Merges the keys of all sheets into one set, so a key present on only one sheet still
        /// yields a row; keys whose code is blank are dropped.
        /// </summary>
        private HashSet<(string, string, string)> KeyList作成(Dictionary<int, Dictionary<(string, string, string), decimal>> 舗装集計data)
        {
            return new HashSet<(string, string, string)>(舗装集計data.Values
                                        .SelectMany(x => x.Keys))
                                        .Where(a => !string.IsNullOrWhiteSpace(a.Item1.ConvertToString())).ToHashSet();
        }

        /// <summary>
        /// Returns, for each sheet index, the summed value per key; a sheet whose grid is null
        /// yields an empty dictionary.
        /// </summary>
        private Dictionary<int, Dictionary<(string, string, string), decimal>> 舗装入力の単価別集計(List<舗装集計計算DataModel> dataList)
        {
            var rtnDict = new Dictionary<int, Dictionary<(string, string, string), decimal>>();
            List<object[,]> DataLst = dataList.Select(a => a.SheetData).ToList();
            

            // The index is the dictionary key, so it must match the position 舗装集計 later uses for
            // the same list.
            foreach (var (value, index) in DataLst.Select((value, index) => (value, index)))
            {
                // Columns used: 7 is the code, 5 the price category, 6 the work category. Column 3
                // supplies the value unless blank, in which case column 2 does, so each row needs
                // at least eight columns.
                var resultQuery = from x in ArrayConvertToList(DataLst[index])
                    where x[7] != null
                    select new
                    {
                        単価コード = x[7].ConvertToString(),
                        単価区分 = x[5].ConvertToString(),
                        施工区分 = x[6].ConvertToString(),
                        値 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal(),
                    }
                    into z where z.単価コード != null
                    group z by new
                    {
                        z.単価コード,
                        z.単価区分,
                        z.施工区分
                    }
                    into g
                    select new
                    {
                        単価コード = g.Key.単価コード.ConvertToString(),
                        単価区分 = g.Key.単価区分.ConvertToString(),
                        施工区分 = g.Key.施工区分.ConvertToString(),
                        合計値 = g.Aggregate(0M, (sum, p) => sum + p.値)
                    };

                // Keys are unique here because the query already grouped on the same three fields;
                // rows 1.5 and 2.25 with the same key sum to 3.75.
                var dict = resultQuery.ToDictionary(grouping => (
                        grouping.単価コード, 
                        grouping.単価区分, 
                        grouping.施工区分),
                    grouping => grouping.合計値);

                rtnDict.Add(index, dict);
            }

            return rtnDict;
        }

        /// <summary>
        /// Copies each row of the two-dimensional grid into its own array, so rows can be queried
        /// with LINQ.
        /// </summary>
        private List<object[]> ArrayConvertToList(object[,] list)
        {
            var rtnLst = new List<object[]>();
            if (list == null) return rtnLst;

            for (int i = 0; i < list.GetLength(0); i++)
            {
                object[] eachRow = new object[list.GetLength(1)];
                for (int j = 0; j < list.GetLength(1); j++)
                {
                    eachRow[j] = list[i, j];
                }
                rtnLst.Add(eachRow);
            }
            return rtnLst;
        }

        private List<舗装集計入力集計DataModel> 舗装集計(List<舗装集計計算DataModel> 舗装集計入力DataModelList, Dictionary<int, Dictionary<(string, string, string), decimal>> 舗装集計data, HashSet<(string,string,string)> keyLst)
        {
            var retLst = new List<舗装集計入力集計DataModel>();
            // Ordering uses the code only, so keys sharing a code follow the set's enumeration
            // order.
            foreach (var Key in keyLst.OrderBy(a => a.Item1))
            {
                //単価コードから、名称、形状、単位を出す。
                var 単価情報 = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(Key.Item1));
                var 舗装集計vm = new 舗装集計入力集計DataModel
                {
                    単価コード = Key.Item1,
                    単価区分 = Key.Item2,
                    施工区分 = Key.Item3,
                    工種 = 単価情報.名称,
                    形状 = 単価情報.形状,
                    単位 = 単価情報.単位,
                };

                var 数量 = new List<string>();
                foreach (var (value, index) in 舗装集計入力DataModelList.Select((value, index) => (value, index)))
                {
                    // Any() guards First() on the following line, so a sheet lacking the key adds
                    // an empty string instead of throwing.
                    if (舗装集計data[index].Where(a => a.Key.Item1 == Key.Item1 && a.Key.Item2 == Key.Item2 && a.Key.Item3 == Key.Item3).Any())
                    {
                        数量.Add(舗装集計data[index].Where(a => a.Key.Item1 == Key.Item1 && a.Key.Item2 == Key.Item2 && a.Key.Item3 == Key.Item3).First().Value.ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    }
                    else
                    {
                        数量.Add("");
                    }
                }
                // A key whose quantities are all blank or zero after rounding on every sheet
                // produces no row.
                if (数量.All(a => string.IsNullOrWhiteSpace(a) || a.Equals("0.000")))
                {
                    //数量すべて未入力なら、出力しない。
                    continue;
                }
                // The total is summed from the rounded per-sheet strings, so it matches the shown
                // values; "1.500" and "2.250" give "3.750". It becomes the last element, so the
                // list holds one more entry than there are sheets.
                数量.Add(数量.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(精算システム_公ます.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                舗装集計vm.数量 = 数量;
                retLst.Add(舗装集計vm);

            }
            return retLst;
        }
    }
}
