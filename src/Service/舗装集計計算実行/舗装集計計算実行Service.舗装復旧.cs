/*
 * Builds the 本復旧 pavement-restoration line items for one 舗装集計入力DataModel. Each item carries a
 * calculation key, a readable formula, a quantity string and unit-price data from 単価Util. The
 * layer composition for the item's 復旧タイプCODE is fetched once and drives every block. Surface and
 * base layers become area-based items through Create舗装復旧. Is路盤先行 then chooses between a single
 * 不陸整正工 item and the 路盤 volume items, and one 瀝青材散布工 item follows for each layer slot that has a
 * 瀝青材 code. Areas come from the precomputed 計算諸元 totals, and the field _is本復旧単独 is passed to each
 * 単価情報の取得 call here.
 */
using NLog;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.舗装集計計算実行
{

    public partial class 舗装集計計算実行Service : 計算BaseService
    {

        /// <summary>
        /// Returns the items in block order: 表層, 基層, then 不陸整正工 or 路盤, then 瀝青材. The list is empty
        /// only when no layer or 瀝青材 code is set, Is路盤先行 is false and no 路盤 entry passes its
        /// checks.
        /// </summary>
        private List<舗装復旧> 舗装復旧List作成(
            舗装集計計算_計算諸元 計算諸元,
            舗装集計入力DataModel item)
        {
            // A new list is created on each call, so results for different items never share a
            // list.
            var _result = new List<舗装復旧>();

            // This one composition supplies the name code, thickness and 瀝青材 code for all ten
            // layer slots below. Only the 仮復旧部 路盤工 block fetches a second composition.
            var 舗装構図情報 = 舗装Util.本復旧計算用_復旧タイプ別の舗装構成詳細の取得_舗装復旧(item.舗装構成, item.復旧タイプCODE);

            //############表層1#################################
            if (!string.IsNullOrEmpty(舗装構図情報.表層1_名称CODE))
            {
                //舗装厚
                var _舗装厚 = 舗装Util.舗装厚の取得(舗装構図情報.表層1_厚);


                // Surface slots are priced on 舗装_自己負担面積合計 with the thickness from 舗装厚の取得. The "表層"
                // label and the slot key are handed to Create舗装復旧, which builds the entry.
                var 舗装テータ = Create舗装復旧(
                    "表層",
                    舗装構図情報.表層1_名称CODE,
                    _舗装厚,
                    item.単価区分CODE,
                    item.施工区分CODE,
                    計算諸元.舗装_自己負担面積合計,
                    計算Key.本復旧_舗装復旧_表層1);

                // An entry whose CIVILコード equals 単価Util.単価設定なし is dropped, so a layer with a name
                // code but no configured price adds nothing.
                if (舗装テータ.CIVILコード != 単価Util.単価設定なし)
                { _result.Add(舗装テータ); }
            }

            //############表層2#################################
            if (!string.IsNullOrEmpty(舗装構図情報.表層2_名称CODE))
            {
                //舗装厚
                var _舗装厚 = 舗装Util.舗装厚の取得(舗装構図情報.表層2_厚);

                // Same pattern as 表層1. Both slots get the "表層" label, so the Key is the only field
                // passed here that tells them apart.
                var 舗装テータ = Create舗装復旧(
                    "表層",
                    舗装構図情報.表層2_名称CODE,
                    _舗装厚,
                    item.単価区分CODE,
                    item.施工区分CODE,
                    計算諸元.舗装_自己負担面積合計,
                    計算Key.本復旧_舗装復旧_表層2);

                // Same filter: a slot with no configured price is left out of the result.
                if (舗装テータ.CIVILコード != 単価Util.単価設定なし)
                { _result.Add(舗装テータ); }
            }

            //############基層1#################################
            if (!string.IsNullOrEmpty(舗装構図情報.基層1_名称CODE))
            {
                //舗装厚
                var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.基層1_厚);

                // 基層 slots 1 to 4 follow the surface pattern with the "基層" label and the same 舗装
                // area. Only the name code, thickness and key differ between them.
                var 舗装テータ = Create舗装復旧(
                    "基層",
                    舗装構図情報.基層1_名称CODE,
                    _厚,
                    item.単価区分CODE,
                    item.施工区分CODE,
                    計算諸元.舗装_自己負担面積合計,
                    計算Key.本復旧_舗装復旧_基層1);



                // A base layer without a configured price contributes no entry.
                if (舗装テータ.CIVILコード != 単価Util.単価設定なし)
                {
                    _result.Add(舗装テータ);
                }
            }

            //############基層2#################################
            if (!string.IsNullOrEmpty(舗装構図情報.基層2_名称CODE))
            {
                //舗装厚
                var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.基層2_厚);

                // Second base slot, keyed 本復旧_舗装復旧_基層2.
                var 舗装テータ = Create舗装復旧(
                    "基層",
                    舗装構図情報.基層2_名称CODE,
                    _厚,
                    item.単価区分CODE,
                    item.施工区分CODE,
                    計算諸元.舗装_自己負担面積合計,
                    計算Key.本復旧_舗装復旧_基層2);
                // Same price filter as the other layer slots.
                if (舗装テータ.CIVILコード != 単価Util.単価設定なし)
                { _result.Add(舗装テータ); }

            }

            //############基層3#################################
            if (!string.IsNullOrEmpty(舗装構図情報.基層3_名称CODE))
            {
                //舗装厚
                var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.基層3_厚);

                // Third base slot, keyed 本復旧_舗装復旧_基層3.
                var 舗装テータ = Create舗装復旧(
                    "基層",
                    舗装構図情報.基層3_名称CODE,
                    _厚,
                    item.単価区分CODE,
                    item.施工区分CODE,
                    計算諸元.舗装_自己負担面積合計,
                    計算Key.本復旧_舗装復旧_基層3);
                // Same price filter as the other layer slots.
                if (舗装テータ.CIVILコード != 単価Util.単価設定なし)
                { _result.Add(舗装テータ); }

            }

            //############基層4#################################
            if (!string.IsNullOrEmpty(舗装構図情報.基層4_名称CODE))
            {
                //舗装厚
                var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.基層4_厚);

                // Fourth base slot, keyed 本復旧_舗装復旧_基層4.
                var 舗装テータ = Create舗装復旧(
                                 "基層",
                                 舗装構図情報.基層4_名称CODE,
                                 _厚,
                                 item.単価区分CODE,
                                 item.施工区分CODE,
                                 計算諸元.舗装_自己負担面積合計,
                                 計算Key.本復旧_舗装復旧_基層4);
                // Same price filter as the other layer slots.
                if (舗装テータ.CIVILコード != 単価Util.単価設定なし)
                { _result.Add(舗装テータ); }
            }

            // When Is路盤先行 is true, one 不陸整正工 entry replaces all 路盤 volume entries. The 瀝青材 entries
            // after this if/else are added in either case, including those for 路盤 slots.
            if (Is路盤先行(item.復旧タイプCODE))
            {
                //############不陸整正工#################################
                var 不陸整正情報 = 単価Util.単価情報の取得_不陸整正工(_is本復旧単独);
                // Both branches below assign this value, so it is always set before use.
                decimal _計算値;
                string _文字式 = "";
                string _数式 = "";

                // An 街きょ area of exactly zero means the paving area alone is used, and the formula
                // text leaves out the 街きょ term.
                if (計算諸元.街きょ_自己負担面積合計.Equals(decimal.Zero))
                {
                    // For example, a 舗装 area of 12.5 gives a quantity of 12.5.
                    _計算値 = 計算諸元.舗装_自己負担面積合計;
                    _文字式 = $"不陸整正工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                    _数式 = string.Empty;
                }
                else
                {
                    // For example, a 舗装 area of 12.5 plus an 街きょ area of 2.0 gives 14.5. The
                    // formula text names both areas and ends with the formatted 14.5.
                    _計算値 = 計算諸元.舗装_自己負担面積合計 + 計算諸元.街きょ_自己負担面積合計;
                    _文字式 = $"不陸整正工＝舗装面積＋街きょ面積＝{_計算値.ConvertTo3DP_Str_計算用()}";
                    // In both branches the numeric formula stays empty; only the text formula is
                    // filled.
                    _数式 = string.Empty;
                }

                // This entry is added with no 単価設定なし check, unlike the layer entries. 単価区分 is
                // judged from both the item's 単価区分CODE and the looked-up CIVILコード.
                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.不陸整正工,
                    タイプ = "不陸整正工",
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = _計算値.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 不陸整正情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 不陸整正情報.単位,
                    単価 = 不陸整正情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(不陸整正情報.CIVILコード),
                    CIVILコード = 不陸整正情報.CIVILコード
                });
            }
            else
            {


                //############路盤1#################################
                if (!string.IsNullOrEmpty(舗装構図情報.路盤1_名称CODE))
                {
                    //舗装厚
                    var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.路盤1_厚);
                    // 路盤 volume uses 路盤_自己負担面積合計, not the 舗装 area, together with the slot
                    // thickness. The volume is computed before the price check decides whether the
                    // entry is kept.
                    var _体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, _厚);

                    // The price is looked up by the layer's name code and the item's 施工区分CODE.
                    var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤1_名称CODE, item.施工区分CODE, _is本復旧単独);

                    // A 路盤 slot without a configured price adds no entry.
                    if (路盤情報.CIVILコード != 単価Util.単価設定なし)
                    {
                        // The text shows area, thickness and the 体積計算 result, each formatted with
                        // ConvertTo3DP_Str_計算用. The displayed result is whatever 体積計算 returned,
                        // not a product recomputed here.
                        string _文字式 = $"{"路盤工"}＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}" +
                                                                   $"×{_厚.ConvertTo3DP_Str_計算用()}＝" +
                                                                   $"{_体積.ConvertTo3DP_Str_計算用()}";
                        var _数式 = string.Empty;

                        // 計算値 uses the same formatted volume as the formula text, so the text and
                        // the value agree.
                        _result.Add(new 舗装復旧
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤1,
                            タイプ = "路盤",
                            計算式_文字 = _文字式,
                            計算式_数式 = _数式,
                            式 = _文字式,
                            計算値 = _体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 路盤情報.単位,
                            単価 = 路盤情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                            CIVILコード = 路盤情報.CIVILコード,
                        });
                    }
                }

                //############路盤2#################################
                if (!string.IsNullOrEmpty(舗装構図情報.路盤2_名称CODE))
                {
                    //舗装厚
                    var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.路盤2_厚);
                    // Second 路盤 slot: same area, its own thickness.
                    var _体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, _厚);

                    // Lookup by the 路盤2 name code.
                    var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤2_名称CODE, item.施工区分CODE, _is本復旧単独);

                    // Dropped when no price is configured.
                    if (路盤情報.CIVILコード != 単価Util.単価設定なし)
                    {
                        string _文字式 = $"{"路盤工"}＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}" +
                                                                   $"×{_厚.ConvertTo3DP_Str_計算用()}＝" +
                                                                   $"{_体積.ConvertTo3DP_Str_計算用()}";
                        var _数式 = string.Empty;

                        // Keyed 本復旧_舗装復旧_路盤2; otherwise identical to the 路盤1 entry.
                        _result.Add(new 舗装復旧
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤2,
                            タイプ = "路盤",
                            計算式_文字 = _文字式,
                            計算式_数式 = _数式,
                            式 = _文字式,
                            計算値 = _体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 路盤情報.単位,
                            単価 = 路盤情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                            CIVILコード = 路盤情報.CIVILコード,
                        });
                    }
                }
                //############路盤3#################################
                if (!string.IsNullOrEmpty(舗装構図情報.路盤3_名称CODE))
                {
                    //舗装厚
                    var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.路盤3_厚);
                    // Third 路盤 slot: same area, its own thickness.
                    var _体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, _厚);

                    // Lookup by the 路盤3 name code.
                    var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤3_名称CODE, item.施工区分CODE, _is本復旧単独);

                    // Dropped when no price is configured.
                    if (路盤情報.CIVILコード != 単価Util.単価設定なし)
                    {
                        string _文字式 = $"{"路盤工"}＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}" +
                                                                   $"×{_厚.ConvertTo3DP_Str_計算用()}＝" +
                                                                   $"{_体積.ConvertTo3DP_Str_計算用()}";
                        var _数式 = string.Empty;

                        // Keyed 本復旧_舗装復旧_路盤3.
                        _result.Add(new 舗装復旧
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤3,
                            タイプ = "路盤",
                            計算式_文字 = _文字式,
                            計算式_数式 = _数式,
                            式 = _文字式,
                            計算値 = _体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 路盤情報.単位,
                            単価 = 路盤情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                            CIVILコード = 路盤情報.CIVILコード,
                        });
                    }
                }
                //############路盤4#################################
                if (!string.IsNullOrEmpty(舗装構図情報.路盤4_名称CODE))
                {
                    //舗装厚
                    var _厚 = 舗装Util.舗装厚の取得(舗装構図情報.路盤4_厚);
                    // Fourth 路盤 slot: same area, its own thickness.
                    var _体積 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計, _厚);

                    // Lookup by the 路盤4 name code.
                    var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤4_名称CODE, item.施工区分CODE, _is本復旧単独);

                    // Dropped when no price is configured.
                    if (路盤情報.CIVILコード != 単価Util.単価設定なし)
                    {
                        string _文字式 = $"{"路盤工"}＝路盤面積×路盤厚＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}" +
                                                                   $"×{_厚.ConvertTo3DP_Str_計算用()}＝" +
                                                                   $"{_体積.ConvertTo3DP_Str_計算用()}";
                        var _数式 = string.Empty;

                        // Keyed 本復旧_舗装復旧_路盤4.
                        _result.Add(new 舗装復旧
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤4,
                            タイプ = "路盤",
                            計算式_文字 = _文字式,
                            計算式_数式 = _数式,
                            式 = _文字式,
                            計算値 = _体積.ConvertTo3DP_Str_計算用(),
                            単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 路盤情報.単位,
                            単価 = 路盤情報.単価コード,
                            単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                            CIVILコード = 路盤情報.CIVILコード,
                        });
                    }
                }

                //############本復旧_路盤工 #################################
                if (Is路盤先行(item.復旧タイプCODE) == false && 計算諸元.街きょ_仮復旧部_自己負担面積合計 > decimal.Zero)
                {
                    // Reached only when the 仮復旧部 街きょ area is positive. This composition comes from
                    // 復旧タイプ別の舗装構成詳細の取得 called with true, apart from the one at the top of the
                    // method, and is used only to pick a 路盤 name code.
                    var 舗装構図明細 =
                    舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧タイプCODE, true);

                    // Empty means no usable code was found, which skips the whole 仮復旧部 block
                    // below.
                    var _路盤名称コード = "";


                    // Later slots overwrite earlier ones, so the last non-empty 路盤 code that is
                    // not 遮断砂 wins. For example, 路盤1 = A, 路盤2 = 遮断砂, 路盤3 = B and an empty 路盤4 give
                    // B.
                    if (!string.IsNullOrEmpty(舗装構図明細.路盤1_名称CODE) && !舗装Util.is遮断砂(舗装構図明細.路盤1_名称CODE))
                    {
                        _路盤名称コード = 舗装構図明細.路盤1_名称CODE;
                    }

                    if (!string.IsNullOrEmpty(舗装構図明細.路盤2_名称CODE) && !舗装Util.is遮断砂(舗装構図明細.路盤2_名称CODE))
                    {
                        _路盤名称コード = 舗装構図明細.路盤2_名称CODE;
                    }
                    if (!string.IsNullOrEmpty(舗装構図明細.路盤3_名称CODE) && !舗装Util.is遮断砂(舗装構図明細.路盤3_名称CODE))
                    {
                        _路盤名称コード = 舗装構図明細.路盤3_名称CODE;
                    }
                    // 路盤4 is checked last, so a usable code here always takes precedence.
                    if (!string.IsNullOrEmpty(舗装構図明細.路盤4_名称CODE) && !舗装Util.is遮断砂(舗装構図明細.路盤4_名称CODE))
                    {
                        _路盤名称コード = 舗装構図明細.路盤4_名称CODE;
                    }



                    // If all four slots are empty or 遮断砂, no 路盤工 entries are made.
                    if (!string.IsNullOrWhiteSpace(_路盤名称コード))
                    {
                        // Only detail rows whose 計算タイプ exactly equals "仮復旧部" are used.
                        var _明細List = item.舗装集計_街きょ面積DataModelList
                                       .Where(a => a.計算タイプ.Equals("仮復旧部"))
                                       .ToList();

                        // Each matching row adds its own entry under the same key 本復旧_舗装復旧_路盤工.
                        // Several rows therefore give several entries with an identical Key.
                        foreach (var dataModel in _明細List)
                        {
                            // The row's 砕石厚 is converted to decimal and multiplied by 100. For
                            // example, a value converting to 0.15 gives 15.
                            var _砕石厚 = dataModel.砕石厚.ConvertToDecimal() * 100;

                            // The volume is the total 仮復旧部 area, not a per-row area, times this
                            // row's thickness. It is multiplied directly rather than through 体積計算.
                            // For example, 3.2 × 15 = 48.
                            var _体積 = 計算諸元.街きょ_仮復旧部_自己負担面積合計 * _砕石厚;

                            string _文字式 = $"路盤工＝街きょ面積(仮復旧)×基礎砕石厚＝{計算諸元.街きょ_仮復旧部_自己負担面積合計.ConvertTo3DP_Str_計算用()}" +
                                                                       $"×{_砕石厚.ConvertTo3DP_Str_計算用()}＝" +
                                                                       $"{_体積.ConvertTo3DP_Str_計算用()}";
                            var _数式 = string.Empty;

                            // Every row uses the same chosen name code and 施工区分CODE for this
                            // lookup.
                            var 路盤情報 = 単価Util.単価情報の取得_舗装コード(_路盤名称コード, item.施工区分CODE, _is本復旧単独);

                            // Rows whose thickness is zero or less add nothing. There is no 単価設定なし
                            // check here, so an entry is kept even without a configured price.
                            if (_砕石厚 > 0)
                            {
                                _result.Add(new 舗装復旧
                                {
                                    Key = 計算Key.本復旧_舗装復旧_路盤工,
                                    タイプ = "路盤",
                                    計算式_文字 = _文字式,
                                    計算式_数式 = _数式,
                                    式 = _文字式,
                                    計算値 = _体積.ConvertTo3DP_Str_計算用(),
                                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                                    施工区分 = 施工区分判定(item.施工区分CODE),
                                    単位 = 路盤情報.単位,
                                    単価 = 路盤情報.単価コード,
                                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                                    CIVILコード = 路盤情報.CIVILコード,
                                }); ;
                            }
                        }
                    }
                }
            }

            //############本復旧_瀝青__1_表層1###


            if (!string.IsNullOrEmpty(舗装構図情報.表層1_瀝青材CODE))
            {
                // タイプ comes from the 瀝青材 code through 瀝青材料タイプの取得, not from a fixed label.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.表層1_瀝青材CODE);

                // For surface and base slots the quantity is simply the 舗装 area, with no thickness
                // factor.
                string _文字式 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                // The price is looked up with the 瀝青材 code itself and the item's 施工区分CODE.
                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.表層1_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                // Added without a 単価設定なし check. Keys 瀝青材散布工1 to 10 map in order to 表層1, 表層2, 基層1
                // to 4 and 路盤1 to 4.
                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工1,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }

            //############本復旧_瀝青__2_表層2###


            if (!string.IsNullOrEmpty(舗装構図情報.表層2_瀝青材CODE))
            {
                // Second surface slot's 瀝青材, same area basis as 表層1.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.表層2_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.表層2_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工2,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }


            //############本復旧_瀝青__3_基層1###


            if (!string.IsNullOrEmpty(舗装構図情報.基層1_瀝青材CODE))
            {
                // Base slots 1 to 4 also use the 舗装 area for 瀝青材散布工.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.基層1_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.基層1_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工3,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }


            //############本復旧_瀝青__4_基層2###
            if (!string.IsNullOrEmpty(舗装構図情報.基層2_瀝青材CODE))
            {
                // Keyed 瀝青材散布工4 for 基層2.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.基層2_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.基層2_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工4,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }


            //############本復旧_瀝青__5_基層3###
            if (!string.IsNullOrEmpty(舗装構図情報.基層3_瀝青材CODE))
            {
                // Keyed 瀝青材散布工5 for 基層3.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.基層3_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.基層3_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工5,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }

            //############本復旧_瀝青__6_基層4###
            if (!string.IsNullOrEmpty(舗装構図情報.基層4_瀝青材CODE))
            {
                // Keyed 瀝青材散布工6 for 基層4.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.基層4_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝舗装面積＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.基層4_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工6,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }


            //############本復旧_瀝青__7_路盤1###


            if (!string.IsNullOrEmpty(舗装構図情報.路盤1_瀝青材CODE))
            {
                // 路盤 slots switch to 路盤_自己負担面積合計. Because this lies outside the Is路盤先行 branch,
                // these entries appear even when no 路盤 volume entries were made.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.路盤1_瀝青材CODE);

                // The formula text names 路盤面積 instead of 舗装面積, matching the area used.
                string _文字式 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤1_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工7,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }


            //############本復旧_瀝青__8_路盤2###
            if (!string.IsNullOrEmpty(舗装構図情報.路盤2_瀝青材CODE))
            {
                // Keyed 瀝青材散布工8 for 路盤2.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.路盤2_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤2_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工8,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }

            //############本復旧_瀝青__9_路盤3###
            if (!string.IsNullOrEmpty(舗装構図情報.路盤3_瀝青材CODE))
            {
                // Keyed 瀝青材散布工9 for 路盤3.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.路盤3_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤3_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工9,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }
            //############本復旧_瀝青__10_路盤4###
            if (!string.IsNullOrEmpty(舗装構図情報.路盤4_瀝青材CODE))
            {
                // Keyed 瀝青材散布工10 for 路盤4, the last entry appended.
                var 瀝青材料タイプ = 舗装Util.瀝青材料タイプの取得(舗装構図情報.路盤4_瀝青材CODE);

                string _文字式 = $"瀝青材散布工＝路盤面積＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                var _数式 = string.Empty;

                var 路盤情報 = 単価Util.単価情報の取得_舗装コード(舗装構図情報.路盤4_瀝青材CODE, item.施工区分CODE, _is本復旧単独);

                _result.Add(new 舗装復旧
                {
                    Key = 計算Key.瀝青材散布工10,
                    タイプ = 瀝青材料タイプ,
                    計算式_文字 = _文字式,
                    計算式_数式 = _数式,
                    式 = _文字式,
                    計算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, 路盤情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 路盤情報.単位,
                    単価 = 路盤情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(路盤情報.CIVILコード),
                    CIVILコード = 路盤情報.CIVILコード,
                });
            }
            // The list goes back in append order, with no sorting or merging of duplicate keys.
            return _result;
        }
    }
}
