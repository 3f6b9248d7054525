/*
 * Turns the string inputs of a U-shaped channel cross section into decimal quantities, then builds
 * display rows from them. Each row carries formula text, a computed value and unit-price data.
 * 計算諸元作成 must run first, because every other public method reads the U字溝_計算諸元 it returns rather
 * than the view model's numbers. Unit-price entities come from 単価Util, mostly keyed on the view
 * model's 施工区分CODE. Every row's 施工区分 comes from the inherited 施工区分判定.
 */
using System.Collections.Generic;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// Keeps no fields, so each method depends only on its arguments and on the 単価Util and 計算Util
    /// helpers.
    /// </summary>
    public class U字溝計算Service : 取付管断面計算BaseService
    {

        /// <summary>
        /// Width comes from the section's own 掘削幅 when it has text, otherwise from the fallback
        /// 取付管_掘削幅. All other figures come from the view model through ConvertTo3DP_計算用.
        /// </summary>
        public U字溝_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // A null, empty or whitespace-only section width selects the fallback argument, so a
            // blank entry on the section inherits the connecting pipe's width.
            var 掘削幅 = string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) ? 取付管_掘削幅.ConvertTo3DP_計算用() : 取付管断面vm.掘削幅.ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // U字溝面積 and 復旧面積 use the same expression, width times length minus the pavement
            // deduction. 掘削面積 and 埋戻面積 keep the full area. Example: width 0.8, length 2.0,
            // deduction 0.3 gives 1.6 for excavation and backfill and 1.3 for the channel and
            // restoration.
            var U字ブロック面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            var 埋戻し面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            // Co厚 is the block thickness plus the base concrete thickness, and 総厚 adds the
            // crushed-stone thickness on top. Example: 0.1 + 0.1 gives Co厚 0.2, and adding 0.15
            // gives 総厚 0.35.
            var Co厚 = 取付管断面vm.U字溝_U字構厚.ConvertTo3DP_計算用() + 取付管断面vm.U字溝_基礎Co厚.ConvertTo3DP_計算用();
            var 総厚 = 取付管断面vm.U字溝_U字構厚.ConvertTo3DP_計算用() + 取付管断面vm.U字溝_基礎Co厚.ConvertTo3DP_計算用() + 取付管断面vm.U字溝_砕石厚.ConvertTo3DP_計算用();
            return new U字溝_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                U字溝面積 = U字ブロック面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻し面積,
                復旧面積 = 復旧面積,
                Co厚 = Co厚,
                内空幅 = 取付管断面vm.U字溝_内空幅.ConvertTo3DP_計算用(),
                内空高 = 取付管断面vm.U字溝_内空高.ConvertTo3DP_計算用(),
                ブロック厚 = 取付管断面vm.U字溝_U字構厚.ConvertTo3DP_計算用(),
                砕石厚 = 取付管断面vm.U字溝_砕石厚.ConvertTo3DP_計算用(),
                基礎Co厚 = 取付管断面vm.U字溝_基礎Co厚.ConvertTo3DP_計算用(),
                総厚 = 総厚,
            };
        }

        /// <summary>
        /// Produces six rows in a fixed order: dimensions, average depth, channel area, excavation
        /// and backfill area, restoration area, and the thickness summary. The values are only
        /// formatted here; nothing is recalculated.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, U字溝_計算諸元 計算諸元)
        {
            var 計算諸元List = new List<計算諸元>();
            計算諸元List.Add(new 計算諸元
            {
                式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });
            // The average depth shown after the formula is the view model's stored Cal_平均掘削深, not
            // a value computed from the two depths printed beside it.
            計算諸元List.Add(new 計算諸元
            {
                式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2{System.Environment.NewLine}（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });
            計算諸元List.Add(new 計算諸元
            {
                式 = $"U字溝面積＝掘削幅×掘削延長－舗装控除面積{System.Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.U字溝面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積,
            });
            計算諸元List.Add(new 計算諸元
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積,
            });
            // Only this row sets Key and 計算諸元用_計算値, so the restoration area is the one figure here
            // that can be found by key.
            計算諸元List.Add(new 計算諸元
            {
                Key = 公ます属性.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積{System.Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.面積,
            });
            計算諸元List.Add(new 計算諸元
            {
                式 = $"U字溝 ブロック厚＝{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()} 基礎Co厚＝{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}{System.Environment.NewLine}内空幅＝{計算諸元.内空幅.ConvertTo3DP_Str_計算用()} 内空高＝{計算諸元.内空高.ConvertTo3DP_Str_計算用()} Co厚＝{計算諸元.Co厚.ConvertTo3DP_Str_計算用()} 総厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                単位 = 単位.長さm,
            });
            return 計算諸元List;
        }
        /// <summary>
        /// Returns two rows, concrete demolition and its disposal. The disposal price is looked up
        /// with the fixed material argument "Co" alongside 施工区分CODE.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(取付管断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            var 舗装版破砕工List = new List<舗装版破砕工>();
            var コンクリートこわし工エンティティ = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE);
            var アスコンこわし工エンティティ = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE);

            // Demolition volume is the channel area times Co厚, minus the hollow interior (width ×
            // inner width × inner height). Example: 1.3 × 0.2 = 0.26, minus 0.8 × 0.3 × 0.3 =
            // 0.072, gives 0.188.
            var Coこわし = 計算Util.体積計算(計算諸元.U字溝面積, 計算諸元.Co厚) - 計算Util.体積計算(計算諸元.掘削幅,　計算諸元.内空幅, 計算諸元.内空高);
            var Coこわし数式 = "U字溝面積×Co厚－掘削幅×内空幅×内空高";
            var Coこわし数式結果 = $"{計算諸元.U字溝面積.ConvertTo3DP_Str_計算用()}×{計算諸元.Co厚.ConvertTo3DP_Str_計算用()}－{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.内空幅.ConvertTo3DP_Str_計算用()}×{計算諸元.内空高.ConvertTo3DP_Str_計算用()}＝{Coこわし.ConvertTo3DP_Str_計算用()}";
            舗装版破砕工List.Add(new 舗装版破砕工
            {
                Key = 公ます属性.計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                タイプ = "Coこわし" + $"{System.Environment.NewLine}" + "コンクリートこわし工",
                計算式_文字 = Coこわし数式,
                計算式_数式 = Coこわし数式結果,
                式 = $"{Coこわし数式}{System.Environment.NewLine}{Coこわし数式結果}",
                計算値 = Coこわし.ConvertTo3DP_Str_計算用(),
                単位 = コンクリートこわし工エンティティ.単位,
                単価 = コンクリートこわし工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(コンクリートこわし工エンティティ.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = コンクリートこわし工エンティティ.CIVILコード
            });
            // Disposal reuses the demolition volume unchanged, so 計算式_数式 is left empty: there is
            // no arithmetic to show.
            var Co処分 = Coこわし;
            舗装版破砕工List.Add(new 舗装版破砕工
            {
                Key = 公ます属性.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                タイプ = "Co処分",
                計算式_文字 = "アスコン等処分工＝Coこわし量",
                計算式_数式 = string.Empty,
                式 = "アスコン等処分工＝Coこわし量",
                計算値 = Co処分.ConvertTo3DP_Str_計算用(),
                単位 = アスコンこわし工エンティティ.単位,
                単価 = アスコンこわし工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスコンこわし工エンティティ.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = アスコンこわし工エンティティ.CIVILコード
            });
            return 舗装版破砕工List;
        }

        /// <summary>
        /// Crushed-stone excavation is the channel area times 砕石厚, and its disposal takes the same
        /// amount. The disposal price also depends on 発生土処分方法CODE. Example: 1.3 × 0.15 = 0.195 for
        /// both rows.
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(取付管断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            var 掘削工_砕石掘削List = new List<掘削工_路盤掘削_砕石>();
            var 砕石掘削量 = 計算Util.体積計算(計算諸元.U字溝面積,　計算諸元.砕石厚);
            var 砕石掘削処分量 = 砕石掘削量;
            // This excavation price lookup takes no arguments, so it does not vary with 施工区分CODE.
            // The 施工区分 field is still set from it.
            var 砕石掘削工エンティティ = 単価Util.単価情報の取得_砕石_掘削工();
            var 発生土処分工エンティティ = 単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE);
            var 砕石掘削数式 = "U字溝面積×砕石厚";
            var 砕石掘削数式結果 = $"{計算諸元.U字溝面積.ConvertTo3DP_Str_計算用()}×{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}＝{砕石掘削量.ConvertTo3DP_Str_計算用()}";
            掘削工_砕石掘削List.Add(new 掘削工_路盤掘削_砕石
            {
                Key = 公ます属性.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + $"{System.Environment.NewLine}" + "掘削工",
                計算式_文字 = 砕石掘削数式,
                計算式_数式 = 砕石掘削数式結果,
                式 = $"{砕石掘削数式}{System.Environment.NewLine}{砕石掘削数式結果}",
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 砕石掘削工エンティティ.単位,
                単価 = 砕石掘削工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(砕石掘削工エンティティ.CIVILコード),
                CIVILコード = 砕石掘削工エンティティ.CIVILコード,
                施工区分 = 施工区分判定(item.施工区分CODE)
            });
            掘削工_砕石掘削List.Add(new 掘削工_路盤掘削_砕石
            {
                Key = 公ます属性.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 砕石掘削処分量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工エンティティ.単位,
                単価 = 発生土処分工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工エンティティ.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 発生土処分工エンティティ.CIVILコード
            });
            return 掘削工_砕石掘削List;
        }

        public List<復旧> 復旧List作成(取付管断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            var 復旧List = new List<復旧>();
            // The stone thickness is multiplied by 100 to match the "(cm)" in the formula text, so
            // the result is area times thickness in centimetres. It uses the full excavation area,
            // not the deducted U字溝面積. Example: 0.8 × 2.0 × 15 = 24.
            var U字溝路盤工 = 計算Util.体積計算(計算諸元.掘削幅, 計算諸元.掘削延長, 計算諸元.砕石厚 * 100);
            var U字溝路盤工計算式_文字 = "掘削幅×掘削延長×砕石厚(cm)";
            // The displayed thickness is the same ×100 value passed to 体積計算, keeping the text
            // consistent with 計算値.
            var U字溝路盤工計算式_数式 = $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×{(計算諸元.砕石厚*100).ConvertTo3DP_Str_計算用()}＝{U字溝路盤工.ConvertTo3DP_Str_計算用()}";
            var U字溝路盤工エンティティ = 単価Util.単価情報の取得_U字溝_路盤工();
            復旧List.Add(new 復旧
            {
                Key = 公ます属性.計算Key.U字溝路盤工,
                タイプ = "U字溝" + $"{System.Environment.NewLine}" + "路盤工",
                計算式_文字 = U字溝路盤工計算式_文字,
                計算式_数式 = U字溝路盤工計算式_数式,
                式 = $"{U字溝路盤工計算式_文字}{System.Environment.NewLine}{U字溝路盤工計算式_数式}",
                計算値 = U字溝路盤工.ConvertTo3DP_Str_計算用(),
                単位 = U字溝路盤工エンティティ.単位,
                単価 = U字溝路盤工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(U字溝路盤工エンティティ.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = U字溝路盤工エンティティ.CIVILコード,
            });
            // Formwork counts two faces each for the concrete thickness and the inner height
            // across the width. Example: 0.8 × 0.2 × 2 = 0.32 plus 0.8 × 0.3 × 2 = 0.48, giving
            // 0.8.
            var U字溝型枠工 = 計算Util.体積計算(計算諸元.掘削幅, 計算諸元.Co厚, 2.0m) + 計算Util.体積計算(計算諸元.掘削幅, 計算諸元.内空高, 2.0m);
            var U字溝型枠工計算式_文字 = "掘削幅×Co厚×2＋掘削幅×内空高×2";
            var U字溝型枠工計算式_数式 = $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.Co厚.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.内空高.ConvertTo3DP_Str_計算用()}×2＝{U字溝型枠工.ConvertTo3DP_Str_計算用()}";
            var U字溝型枠工エンティティ = 単価Util.単価情報の取得_U字溝_型枠工();
            復旧List.Add(new 復旧
            {
                Key = 公ます属性.計算Key.U字溝型枠工,
                タイプ = "U字溝" + $"{System.Environment.NewLine}" + "型枠工",
                計算式_文字 = U字溝型枠工計算式_文字,
                計算式_数式 = U字溝型枠工計算式_数式,
                式 = $"{U字溝型枠工計算式_文字}{System.Environment.NewLine}{U字溝型枠工計算式_数式}",
                計算値 = U字溝型枠工.ConvertTo3DP_Str_計算用(),
                単位 = U字溝型枠工エンティティ.単位,
                単価 = U字溝型枠工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(U字溝型枠工エンティティ.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = U字溝型枠工エンティティ.CIVILコード,
            });
            // Concrete volume uses the full width × length × Co厚 and subtracts the interior with
            // plain multiplication. The text lists 内空高 before 内空幅, but the product is the same.
            // Example: 0.8 × 2.0 × 0.2 = 0.32, minus 0.072, gives 0.248.
            var U字溝コンクリート工 = 計算Util.体積計算(計算諸元.掘削幅, 計算諸元.掘削延長, 計算諸元.Co厚) - 計算諸元.掘削幅 * 計算諸元.内空幅 * 計算諸元.内空高;
            var U字溝コンクリート工計算式_文字 = "掘削幅×掘削延長×Co厚－掘削幅×内空高×内空幅";
            var U字溝コンクリート工計算式_数式 = $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×{計算諸元.Co厚.ConvertTo3DP_Str_計算用()}－{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.内空高.ConvertTo3DP_Str_計算用()}×{計算諸元.内空幅.ConvertTo3DP_Str_計算用()}＝{U字溝コンクリート工.ConvertTo3DP_Str_計算用()}";
            var U字溝コンクリート工エンティティ = 単価Util.単価情報の取得_U字溝_コンクリート工();
            復旧List.Add(new 復旧
            {
                Key = 公ます属性.計算Key.U字溝コンクリート工,
                タイプ = "U字溝" + $"{System.Environment.NewLine}" + "コンクリート工",
                計算式_文字 = U字溝コンクリート工計算式_文字,
                計算式_数式 = U字溝コンクリート工計算式_数式,
                式 = $"{U字溝コンクリート工計算式_文字}{System.Environment.NewLine}{U字溝コンクリート工計算式_数式}",
                計算値 = U字溝コンクリート工.ConvertTo3DP_Str_計算用(),
                単位 = U字溝コンクリート工エンティティ.単位,
                単価 = U字溝コンクリート工エンティティ.単価コード,
                単価名称 = 単価Util.単価名称の取得(U字溝コンクリート工エンティティ.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = U字溝コンクリート工エンティティ.CIVILコード,
            });
            // The list always holds three rows, in order: roadbed, formwork, concrete.
            return 復旧List;
        }
    }
}
