/*
 * Builds the rows of a cost breakdown for attachment-pipe cross sections: pavement cutting,
 * subgrade excavation, crushed-stone excavation, slab breaking or block removal, and backfill.
 * Each public method reads input strings from the 取付管断面ViewModel and numbers from the
 * calculation-parameter object, computes a quantity with 計算Util, and looks up unit-price info
 * through 単価Util. It then returns a new list of rows that carry formula text with values at three
 * decimals. Inside each list the order is fixed: a work row comes first, then the disposal or
 * transport row that reuses its quantity, and in the backfill lists two locked rows at the end
 * show the pipe deduction. The block-type variants subtract 総厚 from the average depth before
 * computing volumes, and 工種名の取得 supplies the surface name used in formula text and notes.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 計算Key = 精算システム_公ます.Const.公ます属性.計算Key;
using 取付管_路面状況 = 精算システム_公ます.Const.公ます属性.取付管_路面状況;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// No35．取付管断面 計算基本クラス
    /// </summary>
    public class 取付管断面計算BaseService : 断面計算BaseService
    {
        #region 共通処理
        /// <summary>
        /// 共通_計上なし_舗装版切断工_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="計算諸元"></param>
        /// <param name="ブロック厚"></param>
        /// <param name="基礎Co厚"></param>
        /// <returns>List作成</returns>
        public List<舗装版切断工> 共通_計上なし_舗装版切断工List作成( 取付管断面ViewModel item, 取付管断面Base 計算諸元, string ブロック厚, string 基礎Co厚 )
        {
            // A new list is created on every call, so callers get independent rows and nothing is
            // kept in fields between calls.
            var list = new List<舗装版切断工>();

            #region 舗装版切断工（Co切断）
            // The horizontal cutting deduction arrives as a string on the input screen and is
            // converted to decimal before it is subtracted.
            var 水平切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            // The quantity matches the displayed formula 掘削延長×2－控除長: with an excavation length of
            // 3.5 and a deduction of 1.0 the row reads 3.500×2－1.000＝6.000. Nothing here clamps
            // the result, so a deduction larger than twice the length gives a negative quantity.
            var 数量 = 計算Util.延長計算( 計算諸元.掘削延長, 2 ) - 水平切断控除長;

            // The cutting unit price is chosen by material "Co" and the total cut depth, which is
            // block thickness plus base concrete thickness. For example, inputs "0.100" and
            // "0.150" pass 0.25 to the lookup.
            var Co切断工単価 = 単価Util.単価情報の取得_舗装切断工( @"Co", 計算Util.合算( ブロック厚.ConvertToDecimal(), 基礎Co厚.ConvertToDecimal() ) );


            const string 計算式_文字 = @"掘削延長×2－控除長";
            // The numeric formula shows the same three operands as the symbolic one, each
            // formatted to three decimals, followed by the result.
            string 計算式_数字 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{水平切断控除長.ConvertTo3DP_Str_計算用()}＝{数量.ConvertTo3DP_Str_計算用()}";

            // This is the "not counted" variant. 計算値 still shows the computed length, but 清算値 is
            // forced to "0", and the formula text ends with a note naming the surface type from
            // 工種名の取得 as the reason it is not counted.
            list.Add(new 舗装版切断工()
            {
                Key = 計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = $"Co切断{System.Environment.NewLine}舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数字,
                式 = $"{計算式_文字}{System.Environment.NewLine}{計算式_数字} ※{工種名の取得( item.路面状況CODE )}の為計上しない。",
                計算値 = 数量.ConvertTo3DP_Str_計算用(),
                清算値 = "0",
                単位 = Co切断工単価.単位,
                施工区分 = 施工区分判定( item.施工区分CODE ),
                単価 = Co切断工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( Co切断工単価.CIVILコード ),
                CIVILコード = Co切断工単価.CIVILコード
            } );
            #endregion
            // The returned list always holds exactly one row.
            return list;
        }

        /// <summary>
        /// 共通_計上あり_舗装版切断工_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="計算諸元"></param>
        /// <param name="ブロック厚"></param>
        /// <param name="基礎Co厚"></param>
        /// <returns>List作成</returns>
        public List<舗装版切断工> 共通_計上あり_舗装版切断工List作成( 取付管断面ViewModel item, 取付管断面Base 計算諸元, string ブロック厚, string 基礎Co厚 )
        {
            // Apart from the steps listed below, this method matches the not-counted variant
            // above.
            var list = new List<舗装版切断工>();

            #region 舗装版切断工（Co切断）
            // The deduction is again taken from the input string and converted to decimal.
            var 水平切断控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            // The length is computed the same way, for example 3.5×2−1.0 = 6.0.
            var 数量 = 計算Util.延長計算( 計算諸元.掘削延長, 2 ) - 水平切断控除長;

            // The price lookup by "Co" and summed thickness is identical to the not-counted
            // variant.
            var Co切断工単価 = 単価Util.単価情報の取得_舗装切断工( @"Co", 計算Util.合算( ブロック厚.ConvertToDecimal(), 基礎Co厚.ConvertToDecimal() ) );



            const string 計算式_文字 = @"掘削延長×2－控除長";
            string 計算式_数字 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{水平切断控除長.ConvertTo3DP_Str_計算用()}＝{数量.ConvertTo3DP_Str_計算用()}";


            // The counted row leaves 清算値 unset and omits the not-counted note, so the computed
            // length goes into the estimate.
            list.Add(new 舗装版切断工()
            {
                Key = 計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = $"Co切断{System.Environment.NewLine}舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数字,
                式 = $"{計算式_文字}{System.Environment.NewLine}{計算式_数字}",
                計算値 = 数量.ConvertTo3DP_Str_計算用(),
                単位 = Co切断工単価.単位,
                施工区分 = 施工区分判定( item.施工区分CODE ),
                単価 = Co切断工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( Co切断工単価.CIVILコード ),
                CIVILコード = Co切断工単価.CIVILコード
            } );
            #endregion

            // One row is returned.
            return list;
        }

        /// <summary>
        /// 掘削_路床掘削_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="計算諸元"></param>
        /// <returns>List作成</returns>
        public List<掘削工_路床掘削> 共通_掘削工_路床掘削List作成( 取付管断面ViewModel item, 取付管断面Base 計算諸元 )
        {
            var list = new List<掘削工_路床掘削>();

            #region 掘削工_路床掘削
            // The subgrade excavation deduction entered on screen is subtracted from the excavated
            // volume.
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            // The volume is 掘削面積×平均掘削深 minus the deduction: an area of 2.0 and an average depth of
            // 1.2 with a 0.3 deduction gives 2.4−0.3 = 2.1.
            var 路床量 = 計算Util.体積計算( 計算諸元.掘削面積, 計算諸元.平均掘削深 ) - 掘削控除量;
            // The unit price of subgrade excavation takes no arguments, so it does not vary with
            // the input.
            var 路床掘削工_路床掘削単価 = 単価Util.単価情報の取得_路床_掘削工();

            #region 式
            const string 路床掘削_計算式_文字 = @"掘削面積×平均掘削深－掘削控除量";
            // The numeric formula repeats area, depth and deduction at three decimals and ends
            // with the resulting volume.
            string 路床掘削_計算式_数字 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床量.ConvertTo3DP_Str_計算用()}";
            #endregion



            // This excavation row is the first entry and holds the volume with its full formula
            // text.
            list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{System.Environment.NewLine}掘削工",
                計算式_文字 = 路床掘削_計算式_文字,
                計算式_数式 = 路床掘削_計算式_数字,
                式 = $"{路床掘削_計算式_文字}{System.Environment.NewLine}{路床掘削_計算式_数字}",
                計算値 = 路床量.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削工_路床掘削単価.単位,
                単価 = 路床掘削工_路床掘削単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 路床掘削工_路床掘削単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 路床掘削工_路床掘削単価.CIVILコード
            } );

            // The disposal price depends on the material "路床", the construction class and the
            // chosen surplus-soil disposal method.
            var 土砂処分_路床掘削単価 = 単価Util.単価情報の取得_発生土処分工( @"路床", item.施工区分CODE, item.発生土処分方法CODE );

            const string 土砂処分_計算式_文字 = @"発生土処分工＝路床掘削量";

            // The disposal row reuses the excavated volume unchanged and has an empty numeric
            // formula, because its quantity is defined as equal to the excavation.
            list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = 土砂処分_計算式_文字,
                計算式_数式 = string.Empty,
                式 = 土砂処分_計算式_文字,
                計算値 = 路床量.ConvertTo3DP_Str_計算用(),
                単位 = 土砂処分_路床掘削単価.単位,
                単価 = 土砂処分_路床掘削単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 土砂処分_路床掘削単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 土砂処分_路床掘削単価.CIVILコード
            } );
            #endregion
            // The list always holds two rows: the excavation row, then the disposal row.
            return list;
        }

        /// <summary>
        /// 共通_埋戻工_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="施工単価使用">施工単価使用の有無</param>
        /// <param name="新設取付管CODE">新設取付管CODE</param>
        /// <param name="計算諸元"></param>
        /// <returns>List作成</returns>
        public List<埋戻工> 共通_埋戻工List作成( 取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 取付管断面Base 計算諸元 )
        {
            var list = new List<埋戻工>();

            #region 埋戻工
            // The per-metre pipe deduction depends on the new-pipe code and on whether
            // construction unit prices are used.
            var m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得( 新設取付管CODE, 施工単価使用 );

            // The pipe deduction combines the per-metre amount with the excavation length from the
            // input screen. Both the backfill volume and the locked detail row below use this
            // value.
            var 管控除 = 管控除の計算( m当り掘削埋戻控除量, item.掘削延長 );


            // Backfill is 埋戻面積×平均掘削深 minus the pipe deduction and the screen deduction: 1.8×1.2 −
            // 0.05 − 0.1 = 2.01.
            var 埋戻量 = 計算Util.体積計算( 計算諸元.埋戻面積, 計算諸元.平均掘削深 ) - 管控除 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 埋戻工単価 = 単価Util.単価情報の取得_埋戻工();

            #region 式
            const string 計算式_文字 = @"埋戻面積×平均掘削深－管控除－埋戻控除量";
            // The screen deduction is shown by formatting the raw input string with
            // StrConvertTo3DP_Str. The arithmetic uses its decimal conversion instead.
            string 計算式_数字 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";
            #endregion



            // The backfill work row carries the computed volume and its formula.
            list.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{System.Environment.NewLine}埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数字,
                式 = $"{計算式_文字}{System.Environment.NewLine}{計算式_数字}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 埋戻工単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 埋戻工単価.CIVILコード }
            );


            // The transport price for improved soil depends on the construction class and the
            // transport method chosen on screen.
            var 埋戻運搬工_単価 = 単価Util.単価情報の取得_改良土運搬工( item.施工区分CODE, item.改良土運搬方法CODE );


            #region 式
            const string 計算式_文字_埋戻運搬工_埋戻工 = @"埋戻運搬工＝埋戻工";
            #endregion


            // The transport row has no タイプ label and reuses the backfill volume, as its formula
            // text 埋戻運搬工＝埋戻工 states.
            list.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = 計算式_文字_埋戻運搬工_埋戻工,
                計算式_数式 = string.Empty,
                式 = 計算式_文字_埋戻運搬工_埋戻工,
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻運搬工_単価.単位,
                単価 = 埋戻運搬工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 埋戻運搬工_単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 埋戻運搬工_単価.CIVILコード
            } );


            // This locked row has no Key, quantity or price. It only shows the heading "管控除" above
            // the detail row that follows.
            list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = "管控除"
            } );

            #region 式
            const string 計算式_文字_m当り控除量 = @"m当り控除量×掘削延長";
            // The detail formula shows the per-metre deduction, the excavation length from the
            // calculation parameters, and the resulting pipe deduction.
            string 計算式_数字_m当り控除量 = $"{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            #endregion

            // This locked detail row explains the pipe deduction with unit "m3" but has no 計算値.
            // The deduction is already included in the backfill volume above.
            list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = 計算式_文字_m当り控除量,
                計算式_数式 = 計算式_数字_m当り控除量,
                式 = $"{計算式_文字_m当り控除量}{System.Environment.NewLine}{計算式_数字_m当り控除量}",
                単位 = "m3"
            } );
            #endregion

            // The rows come in a fixed order: backfill, transport, the "管控除" heading, then the
            // pipe-deduction detail.
            return list;
        }
        #endregion

        #region ブロック系
        /// <summary>
        /// 共通_ブロック系_舗装版破砕工_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="計算諸元"></param>
        /// <param name="路面状況タイプ"></param>
        /// <returns>List作成</returns>
        public List<舗装版破砕工> 共通_ブロック系_舗装版破砕工List作成( 取付管断面ViewModel item, ブロック系断面Base 計算諸元, 取付管_路面状況 路面状況タイプ )
        {
            var list = new List<舗装版破砕工>();

            #region 舗装版破砕工
            // Both prices are fetched once before the branch, because the base-concrete rows after
            // the branch also use them, whichever branch runs.
            var コンクリートこわし工_単価 = 単価Util.単価情報の取得_コンクリートこわし工( item.施工区分CODE );
            var 発生材料等処分費_Co_単価 = 単価Util.単価情報の取得_アスコン等処分工( @"Co", item.施工区分CODE );


            #region Coこわしブロック取外し

            // When blocks are counted by number, the method adds a single removal row. Otherwise
            // it adds a concrete-breaking row and a disposal row based on block volume.
            if ( 計算諸元.ブロック施工タイプ.Equals( (int)ブロック施工タイプ.個数 ) )
            {

                #region 式
                // The removal quantity is taken directly from 掘削幅, with no further calculation.
                var Coこわしブロック取外し_工 = 計算諸元.掘削幅;

                // The numeric formula stays empty. The value is written into the symbolic text
                // instead, for example "取外工＝1.200".
                string Coこわしブロック取外し_計算式_数字 = string.Empty;
                string Coこわしブロック取外し_計算式 = $"取外工＝{Coこわしブロック取外し_工.ConvertTo3DP_Str_計算用()}";
                #endregion



                // All three branches set the same label. They differ only in which removal price
                // lookup they call.
                string タイプ表記;
                // 路面状況が、「L形側溝」の場合
                if ( 路面状況タイプ == 取付管_路面状況.L形側溝 )
                {
                    // タイプ表記の設定
                    タイプ表記 = @"ブロック取外";

                    // L-shaped gutter surfaces use their own block-removal price.
                    var ブロック取外工_単価 = 単価Util.単価情報の取得_L型側溝ブロック取外工();

                    list.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.ブロック取外工,
                        タイプ = タイプ表記,
                        計算式_文字 = Coこわしブロック取外し_計算式,
                        計算式_数式 = Coこわしブロック取外し_計算式_数字,
                        式 = Coこわしブロック取外し_計算式,
                        計算値 = Coこわしブロック取外し_工.ConvertTo3DP_Str_計算用(),
                        単位 = ブロック取外工_単価.単位,
                        単価 = ブロック取外工_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得( ブロック取外工_単価.CIVILコード ),
                        施工区分 = 施工区分判定( item.施工区分CODE ),
                        CIVILコード = ブロック取外工_単価.CIVILコード
                    } );

                }
                else if ( 路面状況タイプ == 取付管_路面状況.植栽ブロック )
                {
                    // タイプ表記の設定
                    タイプ表記 = @"ブロック取外";

                    // Planting-block surfaces use a separate block-removal price.
                    var ブロック取外工_単価 = 単価Util.単価情報の取得_植栽ブロック取外工();

                    list.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.ブロック取外工,
                        タイプ = タイプ表記,
                        計算式_文字 = Coこわしブロック取外し_計算式,
                        計算式_数式 = Coこわしブロック取外し_計算式_数字,
                        式 = Coこわしブロック取外し_計算式,
                        計算値 = Coこわしブロック取外し_工.ConvertTo3DP_Str_計算用(),
                        単位 = ブロック取外工_単価.単位,
                        単価 = ブロック取外工_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得( ブロック取外工_単価.CIVILコード ),
                        施工区分 = 施工区分判定( item.施工区分CODE ),
                        CIVILコード = ブロック取外工_単価.CIVILコード
                    } );

                }
                else
                {
                    // タイプ表記の設定
                    タイプ表記 = @"ブロック取外";

                    // Every other surface type falls back to the general block-removal price.
                    var ブロック取外工_単価 = 単価Util.単価情報の取得_ブロック取外工();

                    list.Add(new 舗装版破砕工()
                    {
                        Key = 計算Key.ブロック取外工,
                        タイプ = タイプ表記,
                        計算式_文字 = Coこわしブロック取外し_計算式,
                        計算式_数式 = Coこわしブロック取外し_計算式_数字,
                        式 = Coこわしブロック取外し_計算式,
                        計算値 = Coこわしブロック取外し_工.ConvertTo3DP_Str_計算用(),
                        単位 = ブロック取外工_単価.単位,
                        単価 = ブロック取外工_単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得( ブロック取外工_単価.CIVILコード ),
                        施工区分 = 施工区分判定( item.施工区分CODE ),
                        CIVILコード = ブロック取外工_単価.CIVILコード
                    } );
                }
            }
            else
            {
                // Despite its name, this variable holds a volume, ブロック面積×ブロック厚. For example,
                // 2.0×0.08 = 0.16.
                var ブロック厚 = 計算Util.体積計算( 計算諸元.ブロック面積, 計算諸元.ブロック厚 );

                const string Coこわしコンクリートこわし工_計算式_文字 = @"ブロック面積×ブロック厚";
                string Coこわしコンクリートこわし工_計算式_数字 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()}＝{ブロック厚.ConvertTo3DP_Str_計算用()}";


                // The concrete-breaking row uses the concrete-breaking price fetched before the
                // branch.
                list.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし{System.Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = Coこわしコンクリートこわし工_計算式_文字,
                    計算式_数式 = Coこわしコンクリートこわし工_計算式_数字,
                    式 = $"{Coこわしコンクリートこわし工_計算式_文字}{System.Environment.NewLine}{Coこわしコンクリートこわし工_計算式_数字}",
                    計算値 = ブロック厚.ConvertTo3DP_Str_計算用(),
                    単位 = コンクリートこわし工_単価.単位,
                    単価 = コンクリートこわし工_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得( コンクリートこわし工_単価.CIVILコード ),
                    施工区分 = 施工区分判定( item.施工区分CODE ),
                    CIVILコード = コンクリートこわし工_単価.CIVILコード
                } );
                #endregion

                #region Coこわしアスコン等処分
                // 発生材料等処分費（Coこわし）

                #region 式
                const string Coこわしアスコン等処分工_計算式_文字 = @"アスコン等処分工＝Coこわし量";
                #endregion



                // The disposal row reuses the broken-concrete volume and the "Co" disposal price
                // fetched before the branch.
                list.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = @"Co処分",
                    計算式_文字 = Coこわしアスコン等処分工_計算式_文字,
                    計算式_数式 = string.Empty,
                    式 = Coこわしアスコン等処分工_計算式_文字,
                    計算値 = ブロック厚.ConvertTo3DP_Str_計算用(),
                    単位 = 発生材料等処分費_Co_単価.単位,
                    単価 = 発生材料等処分費_Co_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得( 発生材料等処分費_Co_単価.CIVILコード ),
                    施工区分 = 施工区分判定( item.施工区分CODE ),
                    CIVILコード = 発生材料等処分費_Co_単価.CIVILコード
                } );

            }
            #endregion




            #region 舗装版破砕工(基礎Coこわし)

            // The base concrete volume, ブロック面積×基礎Co厚, is added whichever branch ran above. For
            // example, 2.0×0.1 = 0.2.
            var 基礎Coこわしブロック厚 = 計算Util.体積計算( 計算諸元.ブロック面積, 計算諸元.基礎Co厚 );

            const string 基礎Coこわしコンクリートこわし工_計算式_文字 = @"ブロック面積×基礎Co厚";
            string 基礎Coこわしコンクリートこわし工_計算式_数字 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}＝{基礎Coこわしブロック厚.ConvertTo3DP_Str_計算用()}";



            // The base concrete breaking row shares the concrete-breaking price with the
            // block-breaking row.
            list.Add(new 舗装版破砕工()
            {
                Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                タイプ = $"基礎Coこわし{System.Environment.NewLine}コンクリートこわし工",
                計算式_文字 = 基礎Coこわしコンクリートこわし工_計算式_文字,
                計算式_数式 = 基礎Coこわしコンクリートこわし工_計算式_数字,
                式 = $"{基礎Coこわしコンクリートこわし工_計算式_文字}{System.Environment.NewLine}{基礎Coこわしコンクリートこわし工_計算式_数字}",
                計算値 = 基礎Coこわしブロック厚.ConvertTo3DP_Str_計算用(),
                単位 = コンクリートこわし工_単価.単位,
                単価 = コンクリートこわし工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( コンクリートこわし工_単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = コンクリートこわし工_単価.CIVILコード
            } );

            const string 基礎Coこわしアスコン等処分_計算式_文字 = @"アスコン等処分工＝Coこわし量";

            // The base concrete disposal row has its own Key but uses the same "Co" disposal price
            // and quantity as the breaking row.
            list.Add(new 舗装版破砕工()
            {
                Key = 計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工,
                タイプ = "Co処分",
                計算式_文字 = 基礎Coこわしアスコン等処分_計算式_文字,
                計算式_数式 = string.Empty,
                式 = 基礎Coこわしアスコン等処分_計算式_文字,
                計算値 = 基礎Coこわしブロック厚.ConvertTo3DP_Str_計算用(),
                単位 = 発生材料等処分費_Co_単価.単位,
                単価 = 発生材料等処分費_Co_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 発生材料等処分費_Co_単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 発生材料等処分費_Co_単価.CIVILコード
            } );
            #endregion

            #endregion

            // Counted blocks give three rows (removal plus base breaking and disposal). Otherwise
            // the list has four rows.
            return list;
        }

        /// <summary>
        /// 共通_ブロック系_掘削工_砕石掘削_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="計算諸元">計算諸元</param>
        /// <returns>List作成</returns>
        public List<掘削工_路盤掘削_砕石> 共通_ブロック系_掘削工_砕石掘削List作成( 取付管断面ViewModel item, ブロック系断面Base 計算諸元 )
        {
            var list = new List<掘削工_路盤掘削_砕石>();

            #region 掘削工_砕石掘削

            // 砕石厚が"0"の場合は、対象外
            if ( 計算諸元.砕石厚 == 0 ) { return list; }

            // A crushed-stone thickness of exactly 0 returns the empty list above, so no rows
            // appear. Otherwise the volume is ブロック面積×砕石厚, for example 2.0×0.05 = 0.1.
            var 砕石量 = 計算Util.体積計算( 計算諸元.ブロック面積, 計算諸元.砕石厚 );
            var 砕石掘削工_砕石掘削単価 = 単価Util.単価情報の取得_砕石_掘削工();
            // The disposal price is keyed by material "砕石", the construction class and the
            // disposal method.
            var 発生土処分工_砕石掘削単価 = 単価Util.単価情報の取得_発生土処分工( @"砕石", item.施工区分CODE, item.発生土処分方法CODE );

            const string 砕石掘削工_計算式_文字 = @"ブロック面積×砕石厚";
            string 砕石掘削工_計算式_数字 = $"{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}×{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}＝{砕石量.ConvertTo3DP_Str_計算用()}";

            // The excavation row carries the crushed-stone volume with its full formula.
            list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_掘削工,
                タイプ = $"砕石掘削{System.Environment.NewLine}掘削工",
                計算式_文字 = 砕石掘削工_計算式_文字,
                計算式_数式 = 砕石掘削工_計算式_数字,
                式 = $"{砕石掘削工_計算式_文字}{System.Environment.NewLine}{砕石掘削工_計算式_数字}",
                計算値 = 砕石量.ConvertTo3DP_Str_計算用(),
                単位 = 砕石掘削工_砕石掘削単価.単位,
                単価 = 砕石掘削工_砕石掘削単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 砕石掘削工_砕石掘削単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 砕石掘削工_砕石掘削単価.CIVILコード
            } );

            const string 発生土処分工_計算式_文字 = @"発生土処分工＝砕石掘削量";

            // The disposal row reuses the stone volume. Its 計算式_数式 holds the excavation row's
            // numeric formula, while 式 shows only the symbolic equality.
            list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = 発生土処分工_計算式_文字,
                計算式_数式 = 砕石掘削工_計算式_数字,
                式 = 発生土処分工_計算式_文字,
                計算値 = 砕石量.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工_砕石掘削単価.単位,
                単価 = 発生土処分工_砕石掘削単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 発生土処分工_砕石掘削単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 発生土処分工_砕石掘削単価.CIVILコード
            } );
            #endregion

            // The list is either empty or holds the excavation row followed by the disposal row.
            return list;
        }

        /// <summary>
        /// 共通_ブロック系_掘削工_路床掘削_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="計算諸元">計算諸元</param>
        /// <returns>List作成</returns>
        public List<掘削工_路床掘削> 共通_ブロック系_掘削工_路床掘削List作成( 取付管断面ViewModel item, ブロック系断面Base 計算諸元 )
        {
            var list = new List<掘削工_路床掘削>();

            #region 掘削工_路床掘削
            // The screen deduction is converted from its input string before the volume is
            // computed.
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            // The pavement or block layer is removed from the depth first: 2.0×(1.2−0.3)−0.2 =
            // 1.6. A total thickness greater than the average depth gives a negative depth, and
            // this code does not clamp it.
            var 路床量 = 計算Util.体積計算( 計算諸元.掘削面積, 計算諸元.平均掘削深 - 計算諸元.総厚 ) - 掘削控除量;

            var 路床掘削工_路床掘削単価 = 単価Util.単価情報の取得_路床_掘削工();

            var 土砂処分_路床掘削単価 = 単価Util.単価情報の取得_発生土処分工( @"路床", item.施工区分CODE, item.発生土処分方法CODE );

            #region 式
            // The formula text inserts the surface name before 総厚. For an unmapped code the name
            // is empty, so the text reads 平均掘削深－総厚.
            var 路床掘削_計算式_文字 = $"掘削面積×(平均掘削深－{工種名の取得( item.路面状況CODE )}総厚)－掘削控除量";
            string 路床掘削_計算式_数字 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{掘削控除量.ConvertTo3DP_Str_計算用()}＝{路床量.ConvertTo3DP_Str_計算用()}";

            const string 土砂処分_計算式_文字 = @"発生土処分工＝路床掘削量";
            #endregion



            // The excavation row carries the reduced-depth volume and its formula.
            list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{System.Environment.NewLine}掘削工",
                計算式_文字 = 路床掘削_計算式_文字,
                計算式_数式 = 路床掘削_計算式_数字,
                式 = $"{路床掘削_計算式_文字}{System.Environment.NewLine}{路床掘削_計算式_数字}",
                計算値 = 路床量.ConvertTo3DP_Str_計算用(),
                単位 = 路床掘削工_路床掘削単価.単位,
                単価 = 路床掘削工_路床掘削単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 路床掘削工_路床掘削単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 路床掘削工_路床掘削単価.CIVILコード
            } );


            // The disposal row repeats the subgrade volume, as in the common excavation list.
            list.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = 土砂処分_計算式_文字,
                計算式_数式 = string.Empty,
                式 = 土砂処分_計算式_文字,
                計算値 = 路床量.ConvertTo3DP_Str_計算用(),
                単位 = 土砂処分_路床掘削単価.単位,
                単価 = 土砂処分_路床掘削単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 土砂処分_路床掘削単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 土砂処分_路床掘削単価.CIVILコード
            } );

            #endregion

            // Two rows are returned: excavation, then disposal.
            return list;
        }
        /// <summary>
        /// 共通_ブロック系_埋戻工_List作成
        /// </summary>
        /// <param name="item">入力画面</param>
        /// <param name="施工単価使用">施工単価使用の有無</param>
        /// <param name="新設取付管CODE">新設取付管CODE</param>
        /// <param name="計算諸元">計算諸元</param>
        /// <returns>List作成</returns>
        public List<埋戻工> 共通_ブロック系_埋戻工List作成( 取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, ブロック系断面Base 計算諸元 )
        {
            var list = new List<埋戻工>();

            #region 埋戻工
            // The per-metre deduction is looked up the same way as in the common backfill list.
            var m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得( 新設取付管CODE, 施工単価使用 );

            // The pipe deduction again uses the excavation length from the input screen.
            var 管控除 = 管控除の計算( m当り掘削埋戻控除量, item.掘削延長 );

            // The screen backfill deduction is converted to decimal for the arithmetic.
            var 埋戻控除 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            // Backfill uses the depth minus the total layer thickness: 1.8×(1.2−0.3) − 0.05 − 0.1
            // = 1.47.
            var 埋戻量 = 計算Util.体積計算( 計算諸元.埋戻面積, 計算諸元.平均掘削深 - 計算諸元.総厚 ) - 管控除 - 埋戻控除;

            var 埋戻工単価 = 単価Util.単価情報の取得_埋戻工();
            var 埋戻運搬工_単価 = 単価Util.単価情報の取得_改良土運搬工( item.施工区分CODE, item.改良土運搬方法CODE );

            #region 式
            var 計算式_文字 = $"埋戻面積×(平均掘削深－{工種名の取得( item.路面状況CODE )}総厚)－管控除－埋戻控除量";
            // The screen deduction is displayed by formatting its raw input string, as in the
            // common backfill list.
            string 計算式_数字 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}－{計算諸元.総厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str()}＝{埋戻量.ConvertTo3DP_Str_計算用()}";

            const string 計算式_文字_埋戻運搬工_埋戻工 = @"埋戻運搬工＝埋戻工";

            // Unlike the common version, symbolic and numeric parts are joined into one string
            // here, and the separate numeric formula is left empty.
            string 計算式_文字_m当り控除量 = $"m当り控除量×掘削延長＝{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{管控除.ConvertTo3DP_Str_計算用()}";
            string 計算式_数字_m当り控除量 = string.Empty;
            #endregion



            // The backfill work row carries the reduced-depth volume.
            list.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{System.Environment.NewLine}埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数字,
                式 = $"{計算式_文字}{System.Environment.NewLine}{計算式_数字}",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工単価.単位,
                単価 = 埋戻工単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 埋戻工単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 埋戻工単価.CIVILコード
            } );

            // The transport row has no タイプ and reuses the backfill volume.
            list.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = 計算式_文字_埋戻運搬工_埋戻工,
                計算式_数式 = string.Empty,
                式 = 計算式_文字_埋戻運搬工_埋戻工,
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻運搬工_単価.単位,
                単価 = 埋戻運搬工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得( 埋戻運搬工_単価.CIVILコード ),
                施工区分 = 施工区分判定( item.施工区分CODE ),
                CIVILコード = 埋戻運搬工_単価.CIVILコード
            } );


            // A locked heading row with no Key or quantity introduces the pipe-deduction detail.
            list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = @"管控除"
            } );


            // The locked detail row shows the combined deduction formula with unit "m3" and no
            // 計算値.
            list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                タイプ = @"新設取付管",
                計算式_文字 = 計算式_文字_m当り控除量,
                計算式_数式 = 計算式_数字_m当り控除量,
                式 = 計算式_文字_m当り控除量,
                単位 = "m3"
            } );
            #endregion
            // The rows follow the same four-row order as the common backfill list.
            return list;
        }
        #endregion

        /// <summary>
        /// 工種名の取得
        /// </summary>
        /// <param name="路面状況Code">路面状況CODE</param>
        /// <returns>工種名</returns>
        private string 工種名の取得( int 路面状況Code )
        {
            // Surface codes 0 through 10 map to display names, and any other code returns an empty
            // string. The name is used only in formula text and in the not-counted note.
            switch ( 路面状況Code )
            {
                case 0:
                    return "舗装(歩)";
                case 1:
                    return "舗装(車)";
                case 2:
                    return "街渠";
                case 3:
                    return "L形側溝";
                case 4:
                    return "境界ブロック";
                case 5:
                    return "歩道止石";
                case 6:
                    return "植栽ブロック";
                case 7:
                    return "U字溝";
                case 8:
                    return "植樹帯";
                case 9:
                    return "土砂堀";
                case 10:
                    return "特殊堀";
                default:
                    return "";
            }
        }
    }
}
