/*
 * Turns the string inputs of one lateral-pipe cross-section view model into rounded decimal
 * dimensions, then builds itemised quantity rows from them. 計算諸元作成 must run first, because its
 * 街渠_計算諸元 result is the shared input that every list builder reads alongside the view model. Each
 * builder computes one or more quantities and formats a word formula and a numeric formula from
 * the same values. It attaches unit, unit-price code, name and CIVILコード looked up through 単価Util,
 * and returns a typed list. Rows that other code can address carry a Key from 公ます属性.計算Key.
 */
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid.Utility;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Service.計算実行.取付管断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// Builds the quantity rows for this cross-section case; 施工区分判定 and 管控除の計算 are called here but
    /// not defined in this class.
    /// </summary>
    public class 街渠_特殊堀なし計算Service : 取付管断面計算BaseService
    {
        /// <summary>
        /// Reads every dimension once and derives the areas and thicknesses the list builders
        /// reuse, so a change to a derivation here flows into every quantity below. Each input goes
        /// through ConvertTo3DP_計算用 before use.
        /// </summary>
        public 街渠_計算諸元 計算諸元作成(string 取付管_掘削幅, Model.ViewModel.公ます入力.取付管断面ViewModel 取付管断面vm)
        {
            // The view model's own 掘削幅 wins; the 取付管_掘削幅 argument is only a fallback used when
            // that field is null, empty or whitespace.
            decimal 掘削幅 = string.IsNullOrWhiteSpace(取付管断面vm.掘削幅)
                ? 取付管_掘削幅.ConvertTo3DP_計算用()
                : 取付管断面vm.掘削幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用();
            decimal 下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用();
            decimal 平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // 街渠面積 and 復旧面積 use the same expression, and 埋戻面積 is a copy of 掘削面積. Example: 掘削幅 0.8
            // and 掘削延長 2.0 give 掘削面積 1.6; with 舗装控除面積 0.2, 街渠面積 and 復旧面積 are 1.4.
            decimal 街渠面積 = (計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積);
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            decimal 埋戻面積 = 掘削面積;
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            decimal 前厚 = 取付管断面vm.街渠_前厚.ConvertTo3DP_計算用();
            decimal 後厚 = 取付管断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // The average is passed through ConvertTo3DP_計算用 again after the division, while Co厚
            // and 総厚 are plain sums of already-converted values. Example: 前厚 0.15 and 後厚 0.20 give
            // 0.175; with 調整Co厚 0.05 and 基礎砕石厚 0.1, Co厚 is 0.225 and 総厚 is 0.325.
            decimal エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            decimal 基礎砕石厚 = 取付管断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            decimal 調整Co厚 = 取付管断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            decimal Co厚 = (エプロン平均厚 + 調整Co厚);
            decimal 総厚 = (エプロン平均厚 + 調整Co厚 + 基礎砕石厚);

            return new 街渠_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 上流側掘削深,
                下流側掘削深 = 下流側掘削深,
                平均掘削深 = 平均掘削深,
                舗装控除面積 = 舗装控除面積,
                街渠面積 = 街渠面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                エプロン平均厚 = エプロン平均厚,
                前厚 = 前厚,
                後厚 = 後厚,
                基礎砕石厚 = 基礎砕石厚,
                調整Co厚 = 調整Co厚,
                Co厚 = Co厚,
                総厚 = 総厚,
                ブロック施工タイプ = 取付管断面vm.街渠_ブロック施工タイプCODE
            };
        }


        /// <summary>
        /// Produces six display rows that restate the derived values as formulas. Only the 復旧面積 row
        /// carries a Key and a 計算諸元用_計算値, so it is the only row here that can be looked up by key.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(Model.ViewModel.公ます入力.取付管断面ViewModel data, 街渠_計算諸元 計算諸元)
        {
            var result = new List<計算諸元>();
            result.Add(new 計算諸元()
            {

                式 =
                $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} " +
                $"掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });


            // The displayed average is the stored 平均掘削深 taken from the view model, not a value
            // recomputed from the two depths, so the shown arithmetic only agrees if the input
            // already does.
            result.Add(new 計算諸元()
            {

                式 =
                $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine +
                $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）" +
                $"/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });

            // The label reads 街きょ面積 while the value shown is 街渠面積.
            result.Add(new 計算諸元()
            {
                式 = $"街きょ面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                $"" + $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });


            result.Add(new 計算諸元()
            {

                式 =
                $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積,
            });

            result.Add(new 計算諸元()
            {

                Key = Const.公ます属性.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 =
                $"復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                $"" + $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積
            });


            // Summarises every thickness on one row; the numbers must stay in step with the sums
            // built in 計算諸元作成.
            result.Add(new 計算諸元()
            {

                式 =
                $"街渠  エプロン平均厚＝(前厚＋後厚)/2＝({計算諸元.前厚.ConvertTo3DP_Str_計算用()}＋{計算諸元.後厚.ConvertTo3DP_Str_計算用()})/2" +
                $"＝{計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()} 調整Co厚＝{計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()}" + Environment.NewLine +
                $" 基礎砕石厚＝{計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用()}" +
                $" Co厚＝{計算諸元.Co厚.ConvertTo3DP_Str_計算用()}" +
                $" 総厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });


            return result;
        }


        /// <summary>
        /// Emits a single pavement-cut row whose unit-price lookup is keyed by the "Co" material
        /// and 総厚 as the thickness.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var result = new List<舗装版切断工>();

            var 共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            var As_Co = "Co";
            var As_Co_厚 = 計算諸元.総厚;

            var As_Co_情報 = 単価Util.単価情報の取得_舗装切断工(As_Co, As_Co_厚);

            // The cut length is both sides of the trench minus the deduction. Example: 掘削延長 2.0
            // and 切断控除長 0.5 give 2.0×2−0.5 = 3.5.
            var 体積 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 共通_掘削埋戻_切断控除長;

            var 式 = "掘削延長×2－控除長";
            // The deduction in the numeric formula is formatted from the raw view-model string,
            // while the computation uses its ConvertToDecimal value.
            var 数式 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{体積.ConvertTo3DP_Str_計算用()}";


            result.Add(new 舗装版切断工()
            {
                Key = (As_Co == "As" ? 公ます属性.計算Key.舗装版切断工_As切断_舗装版切断工 :
                  公ます属性.計算Key.舗装版切断工_Co切断_舗装版切断工),
                タイプ = $"{As_Co}切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 式,
                計算式_数式 = 数式,
                式 = $"{式}" + Environment.NewLine + $"{数式}",
                計算値 = 体積.ConvertTo3DP_Str_計算用(),
                単位 = As_Co_情報.単位,
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = As_Co_情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(As_Co_情報.CIVILコード),
                CIVILコード = As_Co_情報.CIVILコード,
            });
            return result;
        }

        /// <summary>
        /// Builds the concrete demolition rows, then a disposal row whose quantity equals the
        /// demolition quantity.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var result = new List<舗装版破砕工>();

            var 共通_掘削埋戻_切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();


            var 体積 = 計算諸元.掘削延長 * 2 - 共通_掘削埋戻_切断控除長;

            var To施工雑_コンクリートこわし情報 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE);
            var To施工雑_アスコン等処分情報 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE);

            decimal ブロック_エプロンこわし_コンクリートこわし_計算値 = 0m;
            decimal Co_処分_アスコン等処分_計算値 = 0m;


            string ブロック_エプロンこわし_コンクリートこわし_式
                = $"街きょ面積×(エプロン平均厚＋調整Co厚)";
            // Left unassigned here because both branches below set it before it is read.
            string ブロック_エプロンこわし_コンクリートこわし_数式;

            // A 施工タイプ of 0 adds a block-removal row and demolition by area only. Any other value
            // instead adds the block volume per metre times 掘削幅.
            if (計算諸元.ブロック施工タイプ.Equals(0))
            {
                var To施工雑_ブロック取外工情報 = 単価Util.単価情報の取得_ブロック取外工();

                // The removal quantity is 掘削幅 itself, so the numeric formula is left empty.
                var 取外工式 = $"取外工＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}";
                var 取外工数式 = "";

                result.Add(new 舗装版破砕工()
                {
                    Key = Const.公ます属性.計算Key.ブロック取外工,
                    タイプ = "ブロック取外",
                    計算式_文字 = 取外工式,
                    計算式_数式 = 取外工数式,
                    式 = $"{取外工式}",
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = To施工雑_ブロック取外工情報.単位,
                    単価 = To施工雑_ブロック取外工情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(To施工雑_ブロック取外工情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = To施工雑_ブロック取外工情報.CIVILコード,
                });

                // Example: 街渠面積 1.4 × (0.175 + 0.05) = 0.315.
                ブロック_エプロンこわし_コンクリートこわし_計算値 = 計算Util.体積計算(計算諸元.街渠面積,
                    計算諸元.エプロン平均厚 + 計算諸元.調整Co厚);
                ブロック_エプロンこわし_コンクリートこわし_式 = $"街きょ面積×(エプロン平均厚＋調整Co厚)";
                ブロック_エプロンこわし_コンクリートこわし_数式 =
                    $"{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}×({計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()})＝{ブロック_エプロンこわし_コンクリートこわし_計算値.ConvertTo3DP_Str_計算用()}";

                result.Add(new 舗装版破砕工()
                {
                    Key = Const.公ます属性.計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = "ブロック＋エプロンこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = ブロック_エプロンこわし_コンクリートこわし_式,
                    計算式_数式 = ブロック_エプロンこわし_コンクリートこわし_数式,
                    式 = $"{ブロック_エプロンこわし_コンクリートこわし_式}" + Environment.NewLine + $"{ブロック_エプロンこわし_コンクリートこわし_数式}",
                    計算値 = ブロック_エプロンこわし_コンクリートこわし_計算値.ConvertTo3DP_Str_計算用(),
                    単位 = To施工雑_コンクリートこわし情報.単位,
                    単価 = To施工雑_コンクリートこわし情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(To施工雑_コンクリートこわし情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = To施工雑_コンクリートこわし情報.CIVILコード,
                });
            }
            else
            {
                //ブロック量を出す
                var ブロック量 = CacheDataStore.街きょList.FirstOrDefault(a => a.ComboBoxCode == item.街渠_ブロックCODE)?.ブロック部Coこわし量m3_m ?? 0;

                ブロック_エプロンこわし_コンクリートこわし_計算値 = 計算Util.積算の合計(計算諸元.街渠面積,
                    計算諸元.エプロン平均厚 + 計算諸元.調整Co厚, ブロック量, 計算諸元.掘削幅);
                ブロック_エプロンこわし_コンクリートこわし_式 = $"街きょ面積×(エプロン平均厚＋調整Co厚)＋" +
                                         $"{ブロック量.ConvertTo3DP_Str_計算用()}×掘削幅";
                ブロック_エプロンこわし_コンクリートこわし_数式 =
                    $"{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}×({計算諸元.エプロン平均厚.ConvertTo3DP_Str_計算用()}＋{計算諸元.調整Co厚.ConvertTo3DP_Str_計算用()})＋{ブロック量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}＝{ブロック_エプロンこわし_コンクリートこわし_計算値.ConvertTo3DP_Str_計算用()}";

                result.Add(new 舗装版破砕工()
                {
                    Key = Const.公ます属性.計算Key.舗装版破砕工_ブロックエプロンこわしコンクリートこわし工,
                    タイプ = "ブロック＋エプロンこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = ブロック_エプロンこわし_コンクリートこわし_式,
                    計算式_数式 = ブロック_エプロンこわし_コンクリートこわし_数式,
                    式 = $"{ブロック_エプロンこわし_コンクリートこわし_式}" + Environment.NewLine + $"{ブロック_エプロンこわし_コンクリートこわし_数式}",
                    計算値 = ブロック_エプロンこわし_コンクリートこわし_計算値.ConvertTo3DP_Str_計算用(),
                    単位 = To施工雑_コンクリートこわし情報.単位,
                    単価 = To施工雑_コンクリートこわし情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(To施工雑_コンクリートこわし情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = To施工雑_コンクリートこわし情報.CIVILコード,
                });
            }






            //Co処分
            Co_処分_アスコン等処分_計算値 = ブロック_エプロンこわし_コンクリートこわし_計算値;
            result.Add(new 舗装版破砕工()
            {
                Key = 公ます属性.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                タイプ = $"Co処分",
                計算式_文字 = $"アスコン等処分工＝Coこわし量",
                計算式_数式 = "",
                式 = $"アスコン等処分工＝Coこわし量",
                計算値 = Co_処分_アスコン等処分_計算値.ConvertTo3DP_Str_計算用(),
                単位 = To施工雑_アスコン等処分情報.単位,
                単価 = To施工雑_アスコン等処分情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(To施工雑_アスコン等処分情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = To施工雑_アスコン等処分情報.CIVILコード,
            });


            return result;
        }

        /// <summary>
        /// Computes crushed-stone excavation and its disposal as 街渠面積 × 基礎砕石厚, both rows carrying
        /// the same value. Example: 1.4 × 0.1 = 0.14.
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var result = new List<掘削工_路盤掘削_砕石>();

            var 砕石掘削量 = 計算Util.体積計算(計算諸元.街渠面積,
                    計算諸元.基礎砕石厚);

            var 体積 = 砕石掘削量;

            // Both unit-price lookups run before the zero check, so they happen even when the
            // method then returns nothing.
            var 掘削工情報 = 単価Util.単価情報の取得_砕石_掘削工();

            var 発生土処分情報 = 単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE);

            // With no base-stone thickness there is nothing to excavate, and an empty list is
            // returned.
            if (0 == 計算諸元.基礎砕石厚)
            {
                return result;
            }

            var 掘削量_式 = $"街渠面積×砕石厚";
            var 掘削量_数式 = $"{計算諸元.街渠面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎砕石厚.ConvertTo3DP_Str_計算用()}＝{砕石掘削量.ConvertTo3DP_Str_計算用()}";

            result.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = Const.公ます属性.計算Key.路盤砕石掘削工_掘削工,
                タイプ = $"砕石掘削" + Environment.NewLine + $"掘削工",
                計算式_文字 = 掘削量_式,
                計算式_数式 = 掘削量_数式,
                式 = $"{掘削量_式}" + Environment.NewLine + $"{掘削量_数式}",
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 掘削工情報.単位,
                単価 = 掘削工情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削工情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 掘削工情報.CIVILコード,
            });


            result.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = Const.公ます属性.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = $"砕石処分",
                計算式_文字 = $"発生土処分工＝砕石掘削量",
                計算式_数式 = $"",
                式 = $"発生土処分工＝砕石掘削量",
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分情報.単位,
                単価 = 発生土処分情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分情報.CIVILコード,
            });

            return result;
        }


        /// <summary>
        /// Computes subgrade excavation below the full gutter build-up, plus a disposal row with
        /// the same quantity.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var result = new List<掘削工_路床掘削>();
            var 既設舗装厚 = Util.舗装Util.既設舗装厚の取得(item.舗装構成,
                item.復旧タイプCODE);
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // The depth below the gutter is 平均掘削深 − 総厚, and the deduction is subtracted
            // afterwards. Example: 1.6 × (1.2 − 0.325) − 0.1 = 1.3. Nothing limits the result, so
            // it goes negative when 総厚 exceeds 平均掘削深 or the deduction is large.
            var 路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積,
                    計算諸元.平均掘削深 - (計算諸元.総厚)) - 掘削控除量;
            var 体積 = 路床掘削量;

            var 掘削工情報 = 単価Util.単価情報の取得_路床_掘削工();
            var 発生土処分情報 = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE);


            var 掘削量_式 = $"掘削面積×(平均掘削深－街渠総厚)－掘削控除量";
            var 掘削量_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床掘削量.ConvertTo3DP_Str_計算用()}";


            result.Add(new 掘削工_路床掘削()
            {
                Key = Const.公ます属性.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削" + Environment.NewLine + $"掘削工",
                計算式_文字 = 掘削量_式,
                計算式_数式 = 掘削量_数式,
                式 = $"{掘削量_式}" + Environment.NewLine + $"{掘削量_数式}",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 掘削工情報.単位,
                単価 = 掘削工情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削工情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 掘削工情報.CIVILコード,
            });

            result.Add(new 掘削工_路床掘削()
            {
                Key = Const.公ます属性.計算Key.路床掘削工_土砂処分,
                タイプ = $"発生土処分",
                計算式_文字 = $"発生土処分工＝路床掘削量",
                計算式_数式 = $"",
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分情報.単位,
                単価 = 発生土処分情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分情報.CIVILコード,
            });

            return result;
        }

        /// <summary>
        /// Returns four rows in this order: backfill, transport of the same quantity, a locked
        /// "管控除" heading row, and a locked detail row showing the pipe deduction.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 街渠_計算諸元 計算諸元)
        {
            var result = new List<埋戻工>();


            // The per-metre deduction depends on the new pipe code and on whether construction
            // unit prices are in use. 管控除の計算 combines it with the view model's raw 掘削延長 string.
            var m当り掘削埋戻控除量 = Util.取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            var 管控除 = 管控除の計算(m当り掘削埋戻控除量, item.掘削延長);
            // Backfill is the same volume as the subgrade excavation, except that the pipe
            // deduction and the 埋戻控除量 are subtracted in place of the excavation deduction.
            var 埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積,
                   計算諸元.平均掘削深 - (計算諸元.総厚))
                - 管控除
                - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            var 体積 = 埋戻量;



            var 埋戻工情報 = Util.単価Util.単価情報の取得_埋戻工();
            var 改良土運搬情報 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);


            var 掘削量_式 = $"埋戻面積×(平均掘削深－街渠総厚)－管控除－埋戻控除量";
            var 掘削量_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";

            result.Add(new 埋戻工()
            {
                Key = Const.公ます属性.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻" + Environment.NewLine + $"埋戻工",
                計算式_文字 = 掘削量_式,
                計算式_数式 = 掘削量_数式,
                式 = $"{掘削量_式}" + Environment.NewLine + $"{掘削量_数式}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工情報.単位,
                単価 = 埋戻工情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工情報.CIVILコード,
            });

            // The transport row has no タイプ, so it displays as a continuation of the backfill row
            // above.
            result.Add(new 埋戻工()
            {
                Key = Const.公ます属性.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = $"",
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬情報.単位,
                単価 = 改良土運搬情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬情報.CIVILコード,
            });

            // 変更不可行フラグ marks this heading row and the detail row below as fixed lines.
            result.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = $"管控除"
            });

            result.Add(new 埋戻工()
            {
                変更不可行フラグ = true,

                タイプ = $"新設取付管",
                計算式_文字 = $"m当り控除量×掘削延長＝{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}",
                計算式_数式 = "",
                式 = $"m当り控除量×掘削延長＝{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}",
                計算値 = "",
                単位 = "m3",

            });

            return result;
        }

        /// <summary>
        /// Produces rows only when 復旧タイプCODE equals 2; any other value returns an empty list.
        /// </summary>
        public List<復旧> 復旧List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 街渠_計算諸元 計算諸元)
        {
            var result = new List<復旧>();


            if (item.復旧タイプCODE.Equals(2))
            {
                // 掘削幅 is interpolated directly here without ConvertTo3DP_Str_計算用, so the text can
                // differ in format from 計算値 on the same row.
                var 街きょ設置工量_式 = $"街きょ設置工＝掘削幅＝{計算諸元.掘削幅}";
                var 街きょ設置工量_数式 = "";

                var 街渠補修工情報 = 単価Util.単価情報の取得_街きょ設置工(item.街渠_ブロックCODE);

                result.Add(new 復旧()
                {
                    Key = Const.公ます属性.計算Key.街きょ復旧,
                    タイプ = $"街きょ復旧",
                    計算式_文字 = 街きょ設置工量_式,
                    計算式_数式 = 街きょ設置工量_数式,
                    式 = $"{街きょ設置工量_式}",
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = 街渠補修工情報.単位,
                    単価 = 街渠補修工情報.単価コード,
                    単価名称 = 単価Util.単価名称の取得(街渠補修工情報.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 街渠補修工情報.CIVILコード,
                });


                // The material lookup runs for every block code, including -1, before the check
                // below decides whether to use it.
                var 街渠材料情報 = 単価Util.単価情報の取得_街渠材料(item.街渠_ブロックCODE);
                // A block code of -1 suppresses the material row; otherwise one row with a fixed
                // quantity of "1" is added.
                if (item.街渠_ブロックCODE != -1)
                {
                    result.Add(new 復旧()
                    {
                        Key = Const.公ます属性.計算Key.街きょ材料,
                        タイプ = $"街きょ材料",
                        計算式_文字 = "",
                        計算式_数式 = "",
                        計算値 = "1",
                        単位 = 街渠材料情報.単位,
                        単価 = 街渠材料情報.単価コード,
                        単価名称 = 単価Util.単価名称の取得(街渠材料情報.CIVILコード),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        CIVILコード = 街渠材料情報.CIVILコード,
                    });
                }
            }
            return result;
        }
    }
}
