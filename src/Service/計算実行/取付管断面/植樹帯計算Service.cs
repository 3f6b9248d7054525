/*
 * Turns one planting-strip (植樹帯) section of a 取付管断面ViewModel into quantities and priced line
 * items. 計算諸元作成 runs first: it reads widths, lengths, depths, deductions and 客土厚 from the view
 * model and derives the areas into a 植樹帯_計算諸元. The other methods each take that object with the
 * same view model and return display rows: formula text, quantity and unit-price data from 単価Util.
 * The 客土 methods cover the top 客土厚 layer. The 路床掘削 and 埋戻 methods use 平均掘削深 minus 客土厚, so the two
 * sets split the depth between them.
 */
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System;
using System.Collections.Generic;
using static 精算システム_公ます.Util.単価Util;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// Holds no state of its own, so every method depends only on its arguments. 施工区分判定 and 管控除の計算
    /// are called unqualified, from the base class or the static 単価Util import.
    /// </summary>
    public class 植樹帯計算Service : 取付管断面計算BaseService
    {
        /// <summary>
        /// Every area comes from the same 掘削幅×掘削延長 product. For example, width 0.6, length 2.0 and
        /// 舗装控除面積 0.3 give 掘削面積 and 埋戻面積 1.2, and 舗装版破砕面積 and 復旧面積 0.9.
        /// </summary>
        public 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面.植樹帯_計算諸元 計算諸元作成(string 取付管_掘削幅,
            取付管断面ViewModel 取付管断面vm)
        {
            /************ 基本情報を取得 *************/
            decimal nDecimal掘削幅;
            // A blank or whitespace-only section width falls back to the 取付管_掘削幅 argument, so a
            // section without its own width inherits the pipe's width.
            if (string.IsNullOrWhiteSpace(取付管断面vm.掘削幅))
            {
                nDecimal掘削幅 = 取付管_掘削幅.ConvertTo3DP_計算用(); // 取付管の掘削幅を使用
            }
            else
            {
                nDecimal掘削幅 = 取付管断面vm.掘削幅.ConvertTo3DP_計算用(); // 取付管断面の掘削幅を取得
            }
            decimal nDecimal掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            // A 客土厚 of exactly zero later makes both 客土 methods return empty lists and switches
            // the formula text in the 路床 and 埋戻 methods.
            decimal decimal客土厚 = 取付管断面vm.植樹帯_客土厚.ConvertTo3DP_計算用();
            // This deduction is subtracted only from the breaking and restoration areas, not from
            // the excavation or backfill areas.
            decimal nDecimal舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用(); // 舗装版破砕面積出しに利用

            // Nothing clamps the result, so a deduction larger than width×length yields a negative
            // area here and in 復旧面積.
            decimal nDecimal舗装版破砕面積 = 計算Util.面積計算(nDecimal掘削幅, nDecimal掘削延長) - nDecimal舗装控除面積;
            decimal nDecimal掘削面積 = 計算Util.面積計算(nDecimal掘削幅, nDecimal掘削延長); // 有効幅 * 延長
            // The backfill area is the excavation area itself, so the excavation and backfill
            // volumes below share one base area.
            decimal nDecimal埋戻面積 = nDecimal掘削面積;
            decimal nDecimal復旧面積 = 計算Util.面積計算(nDecimal掘削幅, nDecimal掘削延長) - nDecimal舗装控除面積;
            /************ 基本情報を取得 *************/

            return new 植樹帯_計算諸元()
            {
                掘削幅 = nDecimal掘削幅,
                掘削延長 = nDecimal掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = nDecimal舗装控除面積,
                舗装版破砕面積 = nDecimal舗装版破砕面積,
                掘削面積 = nDecimal掘削面積,
                埋戻面積 = nDecimal埋戻面積,
                復旧面積 = nDecimal復旧面積,
                客土厚 = decimal客土厚,
            };
        }

        /// <summary>
        /// Builds four read-only explanation rows from values already in 植樹帯計算諸元. 平均掘削深 is shown as
        /// taken from the view model's Cal_ fields and is not recomputed here.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 植樹帯_計算諸元 植樹帯計算諸元)
        {
            List<計算諸元> result = new List<計算諸元>();
            result.Add(new 計算諸元()
            {
                式 = $"掘削幅＝{植樹帯計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{植樹帯計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                単位 = 精算システム_公ます.Const.単位.長さm,
            });
            result.Add(new 計算諸元()
            {
                式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2{Environment.NewLine}（{植樹帯計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}＋{植樹帯計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）/2＝{植樹帯計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = 精算システム_公ます.Const.単位.長さm,
            });
            result.Add(new 計算諸元()
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{植樹帯計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{植樹帯計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{植樹帯計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = 精算システム_公ます.Const.単位.面積,
            });
            result.Add(new 計算諸元()
            {
                式 = $"客土厚＝{植樹帯計算諸元.客土厚.ConvertTo3DP_Str_計算用()}",
                単位 = 精算システム_公ます.Const.単位.長さm,
            });

            return result;
        }

        /// <summary>
        /// Returns no rows when 客土厚 is zero. Otherwise the volume is 掘削面積×客土厚, e.g. 1.2×0.3 = 0.36.
        /// That volume feeds both an excavation row and a surplus-soil disposal row with the same
        /// 計算値.
        /// </summary>
        public List<客土掘削工> 掘削工_客土掘削List作成(取付管断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            List<客土掘削工> result = new List<客土掘削工>();

            // Only an exact zero skips the rows. Any other value, negative included, goes on to
            // the calculation.
            if (計算諸元.客土厚 == decimal.Zero)
            {
                /************ 客土厚が入力されていない場合の処理 *************/
                return result;
            }

            /************ 計算 *************/
            decimal nDecimal客土掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.客土厚);
            /************ 計算 *************/

            /**** 単価情報を取得 ****/
            単価EntityDataModel single掘削工単価Model = 単価Util.単価情報の取得_路床_掘削工(false);
            // The disposal price is looked up with the "路床" category together with the row's
            // 施工区分CODE and 発生土処分方法CODE. The excavation price comes from the same 路床 lookup that
            // 掘削工_路床掘削List作成 uses.
            単価EntityDataModel single発生土処分工単価Model = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE, false);

            /****** 表示 *******/
            /** 掘削工 *******/
            string s掘削工式_文字 = $"掘削面積×客土厚";
            // The 計算値 of both rows is the same 3-decimal string as the result shown in this
            // formula, so the displayed formula and quantity agree.
            string s掘削工式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{nDecimal客土掘削量.ConvertTo3DP_Str_計算用()}";
            result.Add(new 客土掘削工()
            {
                Key = 計算Key.客土掘削_掘削工,
                タイプ = "客土掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = s掘削工式_文字,
                計算式_数式 = s掘削工式_数式,
                式 = $"{s掘削工式_文字}{Environment.NewLine}{s掘削工式_数式}",
                計算値 = nDecimal客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = single掘削工単価Model.単位,
                単価 = single掘削工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single掘削工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single掘削工単価Model.CIVILコード,
            });
            /** 発生土処分工 *******/
            result.Add(new 客土掘削工()
            {
                Key = 計算Key.客土掘削_発生土処分工,
                タイプ = "発生土処分",
                計算式_文字 = $"発生土処分工＝客土掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = nDecimal客土掘削量.ConvertTo3DP_Str_計算用(),
                単位 = single発生土処分工単価Model.単位,
                単価 = single発生土処分工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single発生土処分工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single発生土処分工単価Model.CIVILコード,
            });
            /****** 表示 *******/

            return result;
        }

        /// <summary>
        /// The volume below the 客土 layer is 掘削面積×(平均掘削深−客土厚)−掘削路床控除量. For example,
        /// 1.2×(1.0−0.3)−0.1 = 0.74. With 客土厚 zero this reduces to 掘削面積×平均掘削深−控除量.
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, 植樹帯_計算諸元 計算諸元)
        {
            List<掘削工_路床掘削> result = new List<掘削工_路床掘削>();

            /************ 基本情報を取得 *************/
            decimal decimal掘削埋戻_掘削路床控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            /************ 基本情報を取得 *************/

            /************ 計算 *************/
            decimal nDecimal路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.客土厚) - decimal掘削埋戻_掘削路床控除量;
            /************ 計算 *************/

            /**** 単価情報を取得 ****/
            単価EntityDataModel single掘削工単価Model = 単価Util.単価情報の取得_路床_掘削工(false);
            // The disposal row reuses the 路床 disposal price, so surplus soil from this volume and
            // from the 客土 layer is priced alike.
            単価EntityDataModel single発生土処分工単価Model = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE, false);

            /****** 表示 *******/
            /*** 掘削工 *****/
            string s掘削工式_文字, s掘削工式_数式;
            // Only the text depends on this test. The volume above always subtracts 客土厚, and a
            // non-positive 客土厚 shows the shorter formula.
            if (計算諸元.客土厚 > decimal.Zero)
            {
                s掘削工式_文字 = $"掘削面積×(平均掘削深－客土厚)－掘削控除量";
                s掘削工式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})－{decimal掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{nDecimal路床掘削量.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                s掘削工式_文字 = $"掘削面積×平均掘削深－掘削控除量";
                s掘削工式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{decimal掘削埋戻_掘削路床控除量.ConvertTo3DP_Str_計算用()}＝{nDecimal路床掘削量.ConvertTo3DP_Str_計算用()}";
            }
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = s掘削工式_文字,
                計算式_数式 = s掘削工式_数式,
                式 = $"{s掘削工式_文字}{Environment.NewLine}{s掘削工式_数式}",
                計算値 = nDecimal路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = single掘削工単価Model.単位,
                単価 = single掘削工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single掘削工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single掘削工単価Model.CIVILコード,
            });
            /*** 発生土処分工 *****/
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = $"発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = nDecimal路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = single発生土処分工単価Model.単位,
                単価 = single発生土処分工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single発生土処分工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single発生土処分工単価Model.CIVILコード,
            });
            /****** 表示 *******/

            return result;
        }

        /// <summary>
        /// 埋戻量 = 埋戻面積×(平均掘削深−客土厚) − 管控除 − 埋戻控除量. For example, 1.2×0.7 − 0.04 − 0.1 = 0.7. It
        /// returns the backfill row, a transport row with the same quantity, and two locked rows
        /// that explain 管控除.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item
            , bool 施工単価使用, int 新設取付管CODE
            , 植樹帯_計算諸元 計算諸元)
        {
            List<埋戻工> result = new List<埋戻工>();

            /************ 基本情報を取得 *************/
            // 管控除面積
            decimal m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            // 管控除 is the per-metre deduction for the new pipe code times the excavation length.
            // For example, 0.02 per metre over 2.0 gives 0.04. It receives the view model's raw
            // 掘削延長 text.
            decimal m当り管控除面積 = 管控除の計算(m当り掘削埋戻控除量, item.掘削延長);
            // Read with ConvertToDecimal rather than the 3-decimal conversion used elsewhere. The
            // displayed formula shows the raw text through StrConvertTo3DP_Str.
            decimal decimal掘削埋戻_埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            /************ 基本情報を取得 *************/

            /************ 計算 *************/
            decimal nDecimal埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.客土厚) - m当り管控除面積 - decimal掘削埋戻_埋戻控除量;
            /************ 計算 *************/

            /**** 単価情報を取得 ****/
            単価EntityDataModel single埋戻工単価Model = 単価Util.単価情報の取得_埋戻工();
            // The transport price depends on 施工区分CODE and 改良土運搬方法CODE. Its row carries the full
            // 埋戻量 as its quantity.
            単価EntityDataModel single改良土運搬工単価Model = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

            /****** 表示 *******/
            /** 埋戻工 *****/
            string s埋戻工式_文字, s埋戻工式_数式;
            // Both branches add a row with the same Key, price and quantity. Only the formula
            // strings differ, depending on whether the 客土厚 term is shown.
            if (計算諸元.客土厚 > decimal.Zero)
            {
                s埋戻工式_文字 = $"埋戻面積×(平均掘削深－客土厚)－管控除－埋戻控除量";
                s埋戻工式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.客土厚.ConvertTo3DP_Str_計算用()})－{m当り管控除面積.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{nDecimal埋戻量.ConvertTo3DP_Str_計算用()}";
                result.Add(new 埋戻工()
                {
                    Key = 計算Key.埋戻工_埋戻埋戻工,
                    タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                    計算式_文字 = s埋戻工式_文字,
                    計算式_数式 = s埋戻工式_数式,
                    式 = $"{s埋戻工式_文字}{Environment.NewLine}{s埋戻工式_数式}",
                    計算値 = nDecimal埋戻量.ConvertTo3DP_Str_計算用(),
                    単位 = single埋戻工単価Model.単位,
                    単価 = single埋戻工単価Model.単価コード,
                    単価名称 = 単価Util.単価名称の取得(single埋戻工単価Model.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = single埋戻工単価Model.CIVILコード,
                });
            }
            else
            {
                s埋戻工式_文字 = $"埋戻面積×平均掘削深－管控除－埋戻控除量";
                s埋戻工式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{m当り管控除面積.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{nDecimal埋戻量.ConvertTo3DP_Str_計算用()}";
                result.Add(new 埋戻工()
                {
                    Key = 計算Key.埋戻工_埋戻埋戻工,
                    タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                    計算式_文字 = s埋戻工式_文字,
                    計算式_数式 = s埋戻工式_数式,
                    式 = $"{s埋戻工式_文字}{Environment.NewLine}{s埋戻工式_数式}",
                    計算値 = nDecimal埋戻量.ConvertTo3DP_Str_計算用(),
                    単位 = single埋戻工単価Model.単位,
                    単価 = single埋戻工単価Model.単価コード,
                    単価名称 = 単価Util.単価名称の取得(single埋戻工単価Model.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = single埋戻工単価Model.CIVILコード,
                });
            }
            /** 埋戻運搬工 *****/
            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = nDecimal埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = single改良土運搬工単価Model.単位,
                単価 = single改良土運搬工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single改良土運搬工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single改良土運搬工単価Model.CIVILコード,
            });
            /*** 管控除 ***/
            result.Add(new 埋戻工() { 変更不可行フラグ = true, 式 = $"管控除" });
            // The 管控除 header row and this detail row have 変更不可行フラグ set, and neither has a Key, a
            // price or a 計算値. They only explain how the 管控除 subtracted above was obtained.
            string s管控除_式_数式 = $"m当り控除量×掘削延長";
            string s管控除_数式 = $"{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{m当り管控除面積.ConvertTo3DP_Str_計算用()}";
            result.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                タイプ = $"新設取付管",
                計算式_文字 = s管控除_式_数式,
                計算式_数式 = s管控除_数式,
                式 = $"{s管控除_式_数式}{Environment.NewLine}{s管控除_数式}",
                単位 = $"m3",
            });
            /****** 表示 *******/

            return result;
        }

        /// <summary>
        /// Returns no rows when 客土厚 is zero. Otherwise the backfill of the 客土 layer is 埋戻面積×客土厚,
        /// e.g. 1.2×0.3 = 0.36. Together with 埋戻工List作成's volume, this covers 埋戻面積×平均掘削深 before
        /// deductions. No 管控除 or 埋戻控除量 is subtracted in this layer.
        /// </summary>
        public List<客土埋戻工> 客土埋戻工List作成(取付管断面ViewModel item
            , bool 施工単価使用, int 新設取付管CODE
            , 植樹帯_計算諸元 計算諸元)
        {
            List<客土埋戻工> result = new List<客土埋戻工>();

            // Only an exact zero skips the rows, matching 掘削工_客土掘削List作成, so the 客土 excavation and
            // backfill rows appear or disappear together.
            if (計算諸元.客土厚 == decimal.Zero)
            {
                /************ 客土厚が入力されていない場合の処理 *************/
                return result;
            }

            /************ 計算 *************/
            decimal nDecimal客土厚埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.客土厚);
            /************ 計算 *************/

            /**** 単価情報を取得 ****/
            単価EntityDataModel single埋戻工単価Model = 単価Util.単価情報の取得_埋戻工();
            // The transport row uses the same price lookup as in 埋戻工List作成, with the 客土 backfill
            // volume as its quantity.
            単価EntityDataModel single改良土運搬工単価Model = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

            /****** 表示 *******/
            /** 埋戻工 *****/
            string s埋戻工式_文字 = $"埋戻面積×客土厚";
            string s埋戻工式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.客土厚.ConvertTo3DP_Str_計算用()}＝{nDecimal客土厚埋戻量.ConvertTo3DP_Str_計算用()}";
            result.Add(new 客土埋戻工()
            {
                Key = 計算Key.客土埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = s埋戻工式_文字,
                計算式_数式 = s埋戻工式_数式,
                式 = $"{s埋戻工式_文字}{Environment.NewLine}{s埋戻工式_数式}",
                計算値 = nDecimal客土厚埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = single埋戻工単価Model.単位,
                単価 = single埋戻工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single埋戻工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single埋戻工単価Model.CIVILコード,
            });
            /** 埋戻運搬工 *****/
            result.Add(new 客土埋戻工()
            {
                Key = 計算Key.客土埋戻_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = nDecimal客土厚埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = single改良土運搬工単価Model.単位,
                単価 = single改良土運搬工単価Model.単価コード,
                単価名称 = 単価Util.単価名称の取得(single改良土運搬工単価Model.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = single改良土運搬工単価Model.CIVILコード,
            });
            /****** 表示 *******/

            return result;
        }
    }
}
