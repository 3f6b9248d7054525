/*
 * Turns one attachment-pipe cross-section view model into quantity rows for a gutter section with
 * special excavation. 計算諸元作成 runs first: it converts the view model's width, height, length,
 * deduction and thickness inputs into a 街渠_計算諸元 holding areas and thicknesses. The other three
 * methods take that object and build display rows. 計算諸元List作成 builds the condition lines.
 * 掘削工_路床掘削List作成 builds the excavation and disposal rows. 埋戻工List作成 builds the backfill, transport
 * and pipe-deduction rows. Each priced row gets its unit and price codes from a 単価Util lookup.
 */
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System;
using System.Collections.Generic;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// 街渠_特殊堀あり計算Service
    /// </summary>
    public class 街渠_特殊堀あり計算Service : 取付管断面計算BaseService
    {
        #region -- 計算諸元作成 --
        /// <summary>
        /// 様式計算情報作成
        /// </summary>
        /// <param name="取付管_掘削幅"></param>
        /// <param name="取付管断面vm"></param>
        /// <returns></returns>
        public Model.ViewModel.計算実行.計算諸元Data.取付管断面.街渠_計算諸元 計算諸元作成(
                    string 取付管_掘削幅,
                    取付管断面ViewModel 取付管断面vm)
        {
            var 掘削幅 = 取付管断面vm.街渠_特殊堀幅.ConvertTo3DP_計算用();
            var 掘削高 = 取付管断面vm.街渠_特殊堀高.ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // 街渠面積 and 復旧面積 are width times length less the pavement deduction; 掘削面積 keeps the
            // full product. For example, width 1.000, length 2.500 and deduction 0.300 give 2.500
            // for excavation and 2.200 for gutter and restoration.
            var 街渠面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill uses the undeducted excavation area, so later backfill volumes start from
            // the same area as excavation.
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            #region エプロン厚 / CO厚 / 総厚
            var 前厚 = 取付管断面vm.街渠_前厚.ConvertTo3DP_計算用();
            var 後厚 = 取付管断面vm.街渠_後厚.ConvertTo3DP_計算用();
            // Apron thickness is the mean of front and back thickness, converted again after
            // dividing. For example, 0.150 and 0.200 give 0.175.
            var エプロン平均厚 = ((前厚 + 後厚) / 2).ConvertTo3DP_計算用();
            var 基礎砕石厚 = 取付管断面vm.街渠_砕石厚.ConvertTo3DP_計算用();
            var 調整Co厚 = 取付管断面vm.街渠_調整Co厚.ConvertTo3DP_計算用();
            // Co厚 and 総厚 are plain sums with no further conversion. For example, 0.175 + 0.050
            // adjustment gives 0.225, and adding 0.100 crushed stone gives 0.325.
            var Co厚 = (エプロン平均厚 + 調整Co厚);
            var 総厚 = (エプロン平均厚 + 調整Co厚 + 基礎砕石厚);
            #endregion

            // 掘削深 is filled from the special excavation height, while the upstream, downstream and
            // average depths are copied from the view model's Cal_ fields.
            return new Model.ViewModel.計算実行.計算諸元Data.取付管断面.街渠_計算諸元()
            {   掘削幅 = 掘削幅
              , 掘削延長 = 掘削延長
              , 掘削深 = 掘削高
              , 上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用()
              , 下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用()
              , 平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用()
              , 舗装控除面積 = 舗装控除面積
              , 街渠面積 = 街渠面積
              , 掘削面積 = 掘削面積
              , 埋戻面積 = 埋戻面積
              , 復旧面積 = 復旧面積
              , エプロン平均厚 = エプロン平均厚
              , 前厚 = 前厚
              , 後厚 = 後厚
              , 基礎砕石厚 = 基礎砕石厚
              , 調整Co厚 = 調整Co厚
              , Co厚 = Co厚
              , 総厚 = 総厚
              , ブロック施工タイプ = 取付管断面vm.街渠_ブロック施工タイプCODE
            };
        }
        #endregion

        #region -- 計算諸元List作成
        /// <summary>
        /// 計算諸元List作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data,
                        Model.ViewModel.計算実行.計算諸元Data.取付管断面.街渠_計算諸元 計算諸元)
        {
            // Two display lines, in length and area units, repeat the dimensions and the area
            // product using the converted string form of each value.
            var result = new List<計算諸元>()
            {new 計算諸元()
                {   式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}"
                  , 単位 = 単位.長さm
                }
              ,new 計算諸元()
                {   式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}"
                  , 単位 = 単位.面積
                }
            };

            return result;
        }
        #endregion

        #region --  掘削工  -- 
        /// <summary>
        /// 掘削工_路床掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item,
                Model.ViewModel.計算実行.計算諸元Data.取付管断面.街渠_計算諸元 計算諸元)
        {
            var result = new List<掘削工_路床掘削>();

            // The deduction string is converted here, so a blank or non-numeric value depends on
            // how ConvertToDecimal handles it.
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // Volume is excavation area times depth less the deduction. For example, 2.500 × 1.200
            // − 0.100 gives 2.900; the unformatted decimal is kept and only the displayed text is
            // formatted.
            decimal 掘削量 = 計算諸元.掘削面積 * 計算諸元.掘削深 - 掘削控除量;

            #region -- 単価セット --
            var entity_掘削工 = 単価Util.単価情報の取得_路床_掘削工(is本復旧単独の単価を使用する: false);
            // The disposal price lookup combines the fixed "路床" category with the row's
            // construction and disposal-method codes, so both codes must be set.
            var entity_発生土処分工 = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE);
            #endregion

            #region -- 掘削工 -- 
            //掘削量 = 掘削面積 × 掘削深 - 掘削控除量
            var kou計算式_文字 = $"掘削面積×掘削深－掘削控除量";
            var kou計算式_数式 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{掘削量.ConvertTo3DP_Str_計算用()}";
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = kou計算式_文字,
                計算式_数式 = kou計算式_数式,
                式 = $"{kou計算式_文字}{Environment.NewLine}{kou計算式_数式}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = entity_掘削工.単位,
                単価 = entity_掘削工.単価コード,
                単価名称 = 単価Util.単価名称の取得(entity_掘削工.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = entity_掘削工.CIVILコード
            });

            // The disposal row reuses 掘削量 unchanged, so disposal quantity always equals excavation
            // volume.
            result.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = $"発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = $"発生土処分工＝路床掘削量",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = entity_発生土処分工.単位,
                単価 = entity_発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(entity_発生土処分工.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = entity_発生土処分工.CIVILコード
            });
            #endregion

            return result;
        }
        #endregion

        #region --  埋戻工  -- 
        /// <summary>
        /// 埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="施工単価使用"></param>
        /// <param name="新設取付管CODE"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item,
                bool 施工単価使用,
                int 新設取付管CODE,
                Model.ViewModel.計算実行.計算諸元Data.取付管断面.街渠_計算諸元 計算諸元)
        {
            var result = new List<埋戻工>();

            var m当たり控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            // The pipe deduction uses a per-metre quantity chosen by new pipe code and unit-price
            // mode, applied to the view model's raw 掘削延長 rather than the converted value in 計算諸元.
            var 管控除 = this.管控除の計算(m当たり控除量, item.掘削延長);
            //埋戻面積＝掘削面積
            var 埋戻量 = (計算Util.面積計算(計算諸元.埋戻面積, 計算諸元.掘削深) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal());

            #region -- 単価セット --
            var entity_埋戻工 = 単価Util.単価情報の取得_埋戻工();
            var entity_改良土運搬工 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);
            #endregion

            #region -- 埋戻工 --
            //埋戻量 = 埋戻面積 × 掘削深 - 管控除 - 埋戻控除量
            var umi計算式_文字 = $"埋戻面積×掘削深－管控除－埋戻控除量";
            // The displayed backfill deduction is formatted from the raw string, while the
            // computation above converted it to decimal separately.
            var umi計算式_数式 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";
            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = umi計算式_文字,
                計算式_数式 = umi計算式_数式,
                式 = $"{umi計算式_文字}{Environment.NewLine}{umi計算式_数式}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = entity_埋戻工.単位,
                単価 = entity_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(entity_埋戻工.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = entity_埋戻工.CIVILコード
            });

            // The transport row copies the backfill volume and leaves タイプ unset, so it carries no
            // type label.
            result.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = entity_改良土運搬工.単位,
                単価 = entity_改良土運搬工.単価コード,
                単価名称 = 単価Util.単価名称の取得(entity_改良土運搬工.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = entity_改良土運搬工.CIVILコード
            });

            // Both pipe-deduction rows are flagged 変更不可行フラグ. The first is a heading, and the
            // second shows the per-metre × length working with an empty 計算値 and a literal "m3"
            // unit.
            result.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = $"管控除"
            });
            var m計算式_文字 = $"m当り控除量×掘削延長＝{m当たり控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            var m計算式_数式 = string.Empty;
            result.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                タイプ = $"新設取付管",
                計算式_文字 = m計算式_文字,
                計算式_数式 = m計算式_数式,
                式 = m計算式_文字,
                計算値 = string.Empty,
                単位 = "m3"
            });
            #endregion
            return result;
        }
        #endregion

    }
}
