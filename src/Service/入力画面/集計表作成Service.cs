/*
 * Totals the calculated quantities of all inputs per key (unit-price number, 単価区分, 施工区分) and keeps
 * the user's corrections to those totals. 計算区分 turns one input into its sections, and 行 pulls the
 * row lists out of a section's view model by reflection. 区分 decides the two category strings for a
 * row. 集計 combines these per input and across inputs, then merges in the corrections that 保存
 * placed in DataStore, matched by CIVILコード and both categories.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.集計表作成;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 入力画面種別 = 精算システム_公ます.Const.公ます属性.入力画面種別;

namespace 精算システム_公ます.Service.入力画面
{
    /// <summary>
    /// 集計表：全入力データの計算結果を単価コード・単価区分・施工区分ごとに集計する（集計表作成画面・完了届内訳書出力Service）
    /// </summary>
    public class 集計表作成Service
    {
        public 集計表作成ViewModel CreateViewModel()
        {
            var 入力List = DataStore.入力情報_保存データ呼出().Values.OrderBy(a => a.並び順).ToList();
            return new 集計表作成ViewModel
            {
                集計対象数 = 入力List.Count,
                集計対象名List = 入力List.Select(a => a.タイトル).ToList(),
                集計表作成DataModelList = 集計<集計表作成DataModel>()
            };
        }

        /// <summary>
        /// 集計：数量は入力データごと（清算値があれば清算値、なければ計算値の和）と、最後にその合計。
        /// 合計は完了届の桁、清算値・備考は集計表の修正（DataStore）から
        /// </summary>
        public List<T> 集計<T>() where T : 集計表作成DataModel, new()
        {
            // Builds one dictionary per input, in 並び順. Rows with a blank 単価 are dropped, and each
            // key sums 清算値 where it is given, else 計算値. Example: under one key, a row with 計算値 "2"
            // and blank 清算値 plus a row with 計算値 "3" and 清算値 "2.5" give 4.5.
            var 入力別 = DataStore.入力情報_保存データ呼出().Values.OrderBy(a => a.並び順)
                .Select(a => 計算区分(a).SelectMany(s => 行(s.vm))
                    .Where(r => !string.IsNullOrWhiteSpace(r.単価))
                    .GroupBy(r => (r.単価, 区分(r).単価区分, 区分(r).施工区分))
                    .ToDictionary(g => g.Key, g => g.Sum(r => (string.IsNullOrWhiteSpace(r.清算値) ? r.計算値 : r.清算値).ConvertToDecimal())))
                .ToList();
            var 修正List = DataStore.集計表集計Listデータ呼出();

            var result = new List<T>();
            foreach (var key in 入力別.SelectMany(a => a.Keys).Distinct().OrderBy(a => a.Item1).ThenBy(a => a.Item2).ThenBy(a => a.Item3))
            {
                var 合計 = 入力別.Sum(a => a.TryGetValue(key, out var v) ? v : 0);
                // A key whose total over all inputs is zero is left out, even when amounts in
                // single inputs are nonzero but cancel.
                if (合計 == 0) continue;

                // Corrections are keyed by CIVILコード, so the unit-price number is converted before
                // matching; only the first matching correction is used.
                var civilコード = 単価Util.CIVILコードの取得(key.Item1);
                var 単価 = 単価Util.単価情報の取得(civilコード);
                var 修正 = 修正List.FirstOrDefault(a => a.CIVILコード == civilコード && a.単価区分 == key.Item2 && a.施工区分 == key.Item3);
                // 数量 holds one cell per input, in the same 並び順 as 集計対象名List and blank where that
                // input lacks the key, followed by the total. The screen places these cells in
                // that column order.
                var 数量 = 入力別.Select(a => a.TryGetValue(key, out var v) ? v.ConvertTo3DP_Str() : "").ToList();
                数量.Add(合計.ConvertTo3DP_Str());
                result.Add(new T
                {
                    Key = key.Item1,
                    単価コード = key.Item1,
                    単価区分 = key.Item2,
                    施工区分 = key.Item3,
                    工種 = 単価.名称,
                    形状 = 単価.形状,
                    単位 = 単価.単位,
                    数量 = 数量,
                    合計 = 合計.ConvertTo完了届数量(),
                    清算値 = 修正?.清算値,
                    備考 = 修正?.備考
                });
            }
            return result;
        }

        /// <summary>
        /// 清算値・備考の入った行を集計表の修正として DataStore に置く（工事の保存で DB に書かれる）
        /// </summary>
        public void 保存(IEnumerable<集計表作成DataModel> list)
        {
            DataStore.集計表集計Listデータ保存(list
                .Where(a => !string.IsNullOrWhiteSpace(a.清算値) || !string.IsNullOrWhiteSpace(a.備考))
                .Select(a => new 集計表_修正EntityDataModel
                {
                    CIVILコード = 単価Util.CIVILコードの取得(a.単価コード),
                    単価区分 = a.単価区分,
                    施工区分 = a.施工区分,
                    清算値 = a.清算値,
                    備考 = a.備考
                }).ToList());
        }

        /// <summary>
        /// 入力データの計算結果を、断面などの区分（場所・路面状況・計算VM）ごとに返す。計算していなければ空
        /// </summary>
        internal static IEnumerable<(string 場所, string 路面状況, object vm)> 計算区分(入力ListViewModel data)
        {
            // For 公ます inputs, the sections come in this order: 桝 全体, each 桝 断面, 取付管 全体, each 取付管
            // 断面, then 復旧. Numbering starts at 1, so the second 桝 section is "桝 断面(2)".
            if (data.種別 == 入力画面種別.公ます)
            {
                var vm = data.公ます_詳細?.計算実行vm;
                if (vm == null) yield break;
                yield return ("桝 全体", "", vm.ます全体計算vm);
                foreach (var (x, i) in vm.公ます断面計算vmList.Select((x, i) => (x, i)))
                    yield return ($"桝 断面({i + 1})", x.路面状況.ToString(), x);
                yield return ("取付管 全体", "", vm.取付管全体計算vm);
                foreach (var (x, i) in vm.取付管断面計算vmList.Select((x, i) => (x, i)))
                    yield return ($"取付管 断面({i + 1})", x.路面状況.ToString(), x);
                yield return ("復旧", "", vm.復旧計算vm);
            }
            else
            {
                var 入力 = data.種別 == 入力画面種別.舗装集計 ? data.舗装集計入力 : data.本復旧単独入力;
                if (入力?.舗装集計計算実行vm == null) yield break;
                // Entry i of 計算DataList is paired with the i-th input row that has a 舗装構成. That
                // row's 舗装名称 becomes the road surface, or "" when there is no such row.
                foreach (var (x, i) in 入力.舗装集計計算実行vm.計算DataList.Select((x, i) => (x, i)))
                    yield return ($"箇所({i + 1})", 入力.舗装集計入力DataModelList.Where(a => a.舗装構成 != null).ElementAtOrDefault(i)?.舗装構成?.舗装名称 ?? "", x);
            }
        }

        /// <summary>
        /// 計算VMの工種データ（画面の計算表の行。表に出さない L桝用・試算表用の計算諸元を除く）
        /// </summary>
        internal static IEnumerable<IRowData> 行(object vm)
        {
            if (vm == null) return Enumerable.Empty<IRowData>();
            // Every public property whose value is an IEnumerable<IRowData> adds its rows, in the
            // order GetProperties returns them, except the two excluded list types; properties of
            // other types add nothing.
            return vm.GetType().GetProperties()
                .Where(p => p.PropertyType != typeof(List<L桝用計算諸元>) && p.PropertyType != typeof(List<試算表用計算諸元>))
                .Select(p => p.GetValue(vm)).OfType<IEnumerable<IRowData>>().SelectMany(a => a);
        }

        /// <summary>
        /// 計算表の画面に出る単価区分・施工区分（BaseReoGridHelper.BindToGridViewRow と同じ：本復旧単独の単価は「舗」、材料は空）
        /// </summary>
        internal static (string 単価区分, string 施工区分) 区分(IRowData r)
        {
            // Rows whose CIVILコード starts with "CIVIL-03" get empty categories unless their
            // TypeName is "追加工種". Otherwise a 本復旧単独 unit price forces 単価区分 "舗", and null
            // categories become "".
            if (r.CIVILコード != null && r.CIVILコード.StartsWith("CIVIL-03") && r.TypeName != "追加工種") return ("", "");
            return (単価Util.is本復旧単独の単価(r.CIVILコード) ? "舗" : r.単価区分 ?? "", r.施工区分 ?? "");
        }
    }
}
