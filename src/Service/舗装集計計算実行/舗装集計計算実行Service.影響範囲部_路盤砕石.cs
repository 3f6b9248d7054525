/*
 * Builds the crushed-stone excavation rows for one pavement input item and returns either no rows
 * or exactly two: an excavation row priced with the crushed-stone excavation unit price, then a
 * disposal row with the same quantity priced with the soil-disposal unit price. The thicknesses
 * come from the item's pavement composition and restoration type, and the areas come from the
 * shared 計算諸元 totals. Whether 遮断砂厚 is zero decides which area total and which thickness enter the
 * volume. Each row carries both a worded and a numeric formula, so the calculation can be shown as
 * well as stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    /// <summary>
    /// 計算実行サービス
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 影響範囲部_掘削工_路盤掘削_砕石List
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<影響範囲部_掘削工_路盤掘削_砕石> 影響範囲部_掘削工_路盤_砕石List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Returned as-is by the early exit, so callers must accept an empty list.
            var result = new List<影響範囲部_掘削工_路盤掘削_砕石>();

            // Restoration types for which Is路盤先行 holds produce no rows here at all.
            if (Is路盤先行(item.復旧タイプCODE))
            {
                return result;
            }
            // Both thicknesses depend on the same composition and type code, so they always
            // describe the same layer build-up.
            var 路盤厚 =
                舗装Util.本復旧計算用_影響範囲部_路盤厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 遮断砂厚 =
                舗装Util.本復旧計算用_影響範囲部_遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
            // Both unit prices are looked up once, before the branch, and each branch reuses them,
            // so both branches price their rows identically.
            var 単価砕石掘削 = 単価Util.単価情報の取得_砕石_掘削工(_is本復旧単独);
            // The disposal price is keyed by the fixed material "砕石" plus the item's construction
            // and disposal-method codes.
            var 単価路盤掘削 = 単価Util.単価情報の取得_発生土処分工("砕石",item.施工区分CODE,item.発生土処分方法CODE, _is本復旧単独);

            // A zero sand thickness uses 路盤_自己負担面積合計 with the full 路盤厚, while a nonzero one uses
            // 路盤_面積合計 with 路盤厚 minus 遮断砂厚.
            if (遮断砂厚.Equals(decimal.Zero))
            {
                // E.g. a self-borne area of 12.5, a temporary area of 4.0 and a thickness of 0.2
                // pass 8.5 and 0.2 to 体積計算.
                var 掘削量 =
                  計算Util.体積計算(計算諸元.路盤_自己負担面積合計 - 計算諸元.仮復旧_面積合計, 路盤厚);

                var 式1 = "(路盤復旧面積－仮復旧面積)×路盤厚";
                // Every figure is formatted with the same three-decimal helper, so the displayed
                // formula matches the stored 計算値.
                var 式2 = string.Format("({0}－{1})×{2}＝{3}",
                    計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                    計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                    路盤厚.ConvertTo3DP_Str_計算用(),
                    掘削量.ConvertTo3DP_Str_計算用());

                result.Add(new 影響範囲部_掘削工_路盤掘削_砕石
                {
                    Key = 計算Key.本復旧_砕石掘削掘削工,
                    タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                    計算式_文字 = 式1,
                    計算式_数式 = 式2,
                    式 = 式1+Environment.NewLine + 式2,
                    計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE, 単価砕石掘削.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価砕石掘削.単位,
                    単価 = 単価砕石掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価砕石掘削.CIVILコード),
                    CIVILコード = 単価砕石掘削.CIVILコード
                });
                // The disposal quantity is the excavation quantity itself, so its numeric formula
                // is left empty.
                result.Add(new 影響範囲部_掘削工_路盤掘削_砕石
                {
                    Key = 計算Key.本復旧_砕石処分,
                    タイプ = "砕石処分",
                    計算式_文字 = "発生土処分工＝砕石掘削量",
                    計算式_数式 = string.Empty,
                    式 = "発生土処分工＝砕石掘削量",
                    計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE, 単価路盤掘削.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価路盤掘削.単位,
                    単価 = 単価路盤掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価路盤掘削.CIVILコード),
                    CIVILコード = 単価路盤掘削.CIVILコード
                });
            }
            else
            {
                // E.g. 12.5 and 4.0 with a thickness of 0.3 and sand of 0.05 pass 8.5 and 0.25 to
                // 体積計算.
                var 掘削量 =
                    計算Util.体積計算(計算諸元.路盤_面積合計 - 計算諸元.仮復旧_面積合計, 路盤厚 - 遮断砂厚);

                var 式1 = "(路盤復旧面積－仮復旧面積)×(路盤厚－遮断砂厚)";
                var 式2 = string.Format("({0}－{1})×({2}－{3})＝{4}",
                    計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                    計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                    路盤厚.ConvertTo3DP_Str_計算用(),
                    遮断砂厚.ConvertTo3DP_Str_計算用(),
                    掘削量.ConvertTo3DP_Str_計算用());

                result.Add(new 影響範囲部_掘削工_路盤掘削_砕石
                {
                    Key = 計算Key.本復旧_砕石掘削掘削工,
                    タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                    計算式_文字 = 式1,
                    計算式_数式 = 式2,
                    式 = 式1+Environment.NewLine + 式2,
                    計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE, 単価砕石掘削.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価砕石掘削.単位,
                    単価 = 単価砕石掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価砕石掘削.CIVILコード),
                    CIVILコード = 単価砕石掘削.CIVILコード
                });
                // The disposal row mirrors the zero-sand branch and differs only in the quantity
                // it carries.
                result.Add(new 影響範囲部_掘削工_路盤掘削_砕石
                {
                    Key = 計算Key.本復旧_砕石処分,
                    タイプ = "砕石処分",
                    計算式_文字 = "発生土処分工＝砕石掘削量",
                    計算式_数式 = string.Empty,
                    式 = "発生土処分工＝砕石掘削量",
                    計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE, 単価路盤掘削.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = 単価路盤掘削.単位,
                    単価 = 単価路盤掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価路盤掘削.CIVILコード),
                    CIVILコード = 単価路盤掘削.CIVILコード
                });
            }

            // On the non-early path the list holds the excavation row first, then the disposal
            // row.
            return result;
        }
    }
}
