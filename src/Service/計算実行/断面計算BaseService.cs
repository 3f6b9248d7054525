/*
 * Builds the calculation rows for one section of the estimate. Each builder takes section inputs
 * and calculation parameters, computes a quantity and returns row objects. Each row carries the
 * formula in words, the same formula with its numbers filled in, the three-decimal value, and the
 * unit, price code, price name and CIVIL code looked up through 単価Util, plus the day/night label.
 * Companion rows reuse the quantity of the row before them, so excavation and disposal, or
 * backfill and transport, show the same value. Thickness and cut-type checks decide which rows
 * appear and how their formula text reads.
 */
using System.Collections.Generic;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data;

namespace 精算システム_公ます.Service.計算実行
{
    /// <summary>
    /// Section builders get the day/night label for every priced row from 施工区分判定 in the base class.
    /// </summary>
    public class 断面計算BaseService : 計算BaseService
    {

        /// <summary>
        /// 路床掘削工のListを作成する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 路床掘削工List作成(公ます断面ViewModel item, Base計算諸元 計算諸元)
        {
            var RTN_路床掘削工_list = new List<掘削工_路床掘削>();

            var 単価_路床_掘削工vm = 単価Util.単価情報の取得_路床_掘削工();

            var 単価_発生土処分工vm = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE);

            // Excavation volume is the area and depth passed to 体積計算 minus the subgrade deduction
            // entered on the section; the disposal row reuses this D4, so a deduction lowers both
            // rows equally.
            var D4 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深) - item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            var D4_D1 = "掘削面積×掘削深－掘削控除量";

            // Operands and result use the same three-decimal helper as 計算値, so the last figure on
            // this line equals the row's value.
            var D4_D2 = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{D4.ConvertTo3DP_Str_計算用()}";

            RTN_路床掘削工_list.Add(new 掘削工_路床掘削()
            {
                Key = 公ます属性.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{System.Environment.NewLine}掘削工",
                計算式_文字 = D4_D1,
                計算式_数式 = D4_D2,
                式 = $"{D4_D1}{System.Environment.NewLine}{D4_D2}",
                計算値 = D4.ConvertTo3DP_Str_計算用(),
                単位 = 単価_路床_掘削工vm.単位,
                単価 = 単価_路床_掘削工vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_路床_掘削工vm.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_路床_掘削工vm.CIVILコード,
            });

            // The disposal row has no numeric line; its value is D4, and its price comes from the
            // disposal lookup keyed by the section's work class and disposal method.
            RTN_路床掘削工_list.Add(new 掘削工_路床掘削()
            {
                Key = 公ます属性.計算Key.路床掘削工_土砂処分,
                タイプ = "土砂処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = D4.ConvertTo3DP_Str_計算用(),
                単位 = 単価_発生土処分工vm.単位,
                単価 = 単価_発生土処分工vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_発生土処分工vm.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_発生土処分工vm.CIVILコード,
            });

            return RTN_路床掘削工_list;
        }

        public List<埋戻工> 埋戻工List作成(公ます断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, Base計算諸元 計算諸元)
        {
            var 仮設出力list = new List<埋戻工>();
            //①取付管を含んだ控除量
            var m当り控除量new = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            // The pipe deduction is the per-metre deduction for the new lateral-pipe code applied
            // over the section's excavation length, using the overload without a box diameter, so
            // no box allowance is made here.
            var 埋戻工new控除量A = 管控除の計算(m当り控除量new, item.掘削延長);
            //埋戻工
            var D5 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深) - 埋戻工new控除量A - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 埋戻工vm = 単価Util.単価情報の取得_埋戻工();

            var 改良土運搬工vm = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

            var D5_D1 = "埋戻面積×掘削深－管控除－埋戻控除量";

            var D5_D2 = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{埋戻工new控除量A.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{D5.ConvertTo3DP_Str_計算用()}";

            仮設出力list.Add(new 埋戻工()
            {
                Key = 公ます属性.計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{System.Environment.NewLine}埋戻工",
                計算式_文字 = D5_D1,
                計算式_数式 = D5_D2,
                式 = $"{D5_D1}{System.Environment.NewLine}{D5_D2}",
                計算値 = D5.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻工vm.単位,
                単価 = 埋戻工vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻工vm.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻工vm.CIVILコード,
            });

            // The transport row repeats D5 but is priced through the improved-soil transport
            // lookup for the work class and transport method.
            仮設出力list.Add(new 埋戻工()
            {
                Key = 公ます属性.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = D5.ConvertTo3DP_Str_計算用(),
                単位 = 改良土運搬工vm.単位,
                単価 = 改良土運搬工vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(改良土運搬工vm.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 改良土運搬工vm.CIVILコード,
            });

            // A locked row holding only a label opens the breakdown of the pipe deduction that
            // follows.
            仮設出力list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = $"管控除",
            });

            // The breakdown prints per-metre deduction × excavation length = deduction as a single
            // string, and its row has no 計算値, so it shows the working without adding a quantity.
            var 管改良土運搬工_勘定仮名 = $"m当り控除量×掘削延長＝{m当り控除量new.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{埋戻工new控除量A.ConvertTo3DP_Str_計算用()}";
            var 管改良土運搬工_算式 = string.Empty;

            仮設出力list.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = 管改良土運搬工_勘定仮名,
                計算式_数式 = 管改良土運搬工_算式,
                式 = 管改良土運搬工_勘定仮名,
                単位 = "m3",
            });
            return 仮設出力list;
        }

        /// <summary>
        /// Pipe volume is deducted only over the length outside the box. With 掘削延長 "3.0" and 桝本体外径
        /// 0.5, the length passed on is 2.5. A length of 1.2 against a diameter of 1.5 returns 0
        /// instead of a negative volume.
        /// </summary>
        protected decimal 管控除の計算(decimal m当たり控除量, string 掘削延長, decimal 桝本体外径)
        {
            if (掘削延長.ConvertToDecimal() - 桝本体外径 <= 0)
            {
                return 0;
            }
            else
            {
                return 計算Util.体積計算(m当たり控除量, 掘削延長.ConvertToDecimal() - 桝本体外径);
            }

        }

        /// <summary>
        /// This variant uses the whole excavation length, with no box allowance and no floor at
        /// zero.
        /// </summary>
        protected decimal 管控除の計算(decimal m当たり控除量, string 掘削延長)
        {
            return 計算Util.体積計算(m当たり控除量, 掘削延長.ConvertToDecimal());

        }

        protected List<掘削工_路盤掘削_砕石> 掘削工_路盤砕石List作成(int 施工区分CODE, int 発生土処分方法CODE, int 復旧タイプCODE, decimal 舗装版破砕面積, 舗装構成ViewModel 舗装構成vm)
        {
            var RTN_掘削工_路盤砕石list = new List<掘削工_路盤掘削_砕石>();

            // All three thicknesses are read from the pavement structure for the given restoration
            // type before any volume is computed.
            var 路盤厚 = 舗装Util.路盤厚の取得(舗装構成vm, 復旧タイプCODE);
            var 遮断砂厚 = 舗装Util.遮断砂厚の取得(舗装構成vm, 復旧タイプCODE);
            var 発生土厚 = 舗装Util.発生材厚の取得(舗装構成vm, 復旧タイプCODE);

            // D1 is the crushed-stone volume over the base thickness less the cut-off sand. D3
            // also removes the generated-material thickness, so when 発生土厚 is 0 both calls get the
            // same arguments and D3 equals D1.
            var D1 = 計算Util.体積計算(舗装版破砕面積, 路盤厚 - 遮断砂厚);

            var D3 = 計算Util.体積計算(舗装版破砕面積, 路盤厚 - 遮断砂厚 - 発生土厚);

            //各単価情報を取得します。
            var 掘削工_砕石単価情報vm = 単価Util.単価情報の取得_砕石_掘削工();
            var 発生土処分工_砕石単価情報vm = 単価Util.単価情報の取得_発生土処分工("砕石", 施工区分CODE, 発生土処分方法CODE);

            //路盤厚が存在しない場合はスキップする
            if (路盤厚.Equals(0))
            {
                // The caller gets no crushed-stone rows; the unit-price lookups above have already
                // run by this point.
                return RTN_掘削工_路盤砕石list;
            }

            //変数あたりの項目に影響する変数
            string 路盤砕石掘削工_掘削工_計算式_文字;
            string 路盤砕石掘削工_掘削工_計算式_数式;

            // This check only changes the wording; D1 is computed the same way either way, since
            // subtracting a zero sand thickness leaves the base thickness.
            if (遮断砂厚.Equals(0))
            {
                路盤砕石掘削工_掘削工_計算式_文字 = "舗装版破砕面積×路盤厚";
                路盤砕石掘削工_掘削工_計算式_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{路盤厚.ConvertTo3DP_Str_計算用()}＝{D1.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                路盤砕石掘削工_掘削工_計算式_文字 = "舗装版破砕面積×(路盤厚－遮断砂厚)";
                路盤砕石掘削工_掘削工_計算式_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×({路盤厚.ConvertTo3DP_Str_計算用()}－{遮断砂厚.ConvertTo3DP_Str_計算用()})＝{D1.ConvertTo3DP_Str_計算用()}";
            }

            var 式 = $"{路盤砕石掘削工_掘削工_計算式_文字}{System.Environment.NewLine}{路盤砕石掘削工_掘削工_計算式_数式}";

            RTN_掘削工_路盤砕石list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 公ます属性.計算Key.路盤砕石掘削工_掘削工,
                タイプ = $"砕石掘削{System.Environment.NewLine}掘削工",
                計算式_文字 = 路盤砕石掘削工_掘削工_計算式_文字,
                計算式_数式 = 路盤砕石掘削工_掘削工_計算式_数式,
                式 = 式,
                計算値 = D1.ConvertTo3DP_Str_計算用(),
                単位 = 掘削工_砕石単価情報vm.単位,
                単価 = 掘削工_砕石単価情報vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削工_砕石単価情報vm.CIVILコード),
                施工区分 = 施工区分判定(施工区分CODE),
                CIVILコード = 掘削工_砕石単価情報vm.CIVILコード
            });

            //変数あたりの項目に影響する変数
            string 路盤砕石掘削工_砕石処分_計算式_文字;
            string 路盤砕石掘削工_砕石処分_計算式_数式;
            string 路盤砕石掘削工_砕石処分_表示名;

            // The disposal row has three wordings. With no generated material it simply equals the
            // excavated quantity and has no numeric line. Otherwise the parenthesis lists one or
            // both subtracted thicknesses, and the label gains the disposal-work line.
            if (発生土厚.Equals(0))
            {

                路盤砕石掘削工_砕石処分_計算式_文字 = "発生土処分工＝砕石掘削量";
                路盤砕石掘削工_砕石処分_計算式_数式 = string.Empty;
                路盤砕石掘削工_砕石処分_表示名 = "砕石処分";

            }
            else if (遮断砂厚.Equals(0))
            {

                路盤砕石掘削工_砕石処分_計算式_文字 = "舗装版破砕面積×(路盤厚－発生材厚)";
                路盤砕石掘削工_砕石処分_計算式_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×({路盤厚.ConvertTo3DP_Str_計算用()}－{発生土厚.ConvertTo3DP_Str_計算用()})＝{D3.ConvertTo3DP_Str_計算用()}";
                路盤砕石掘削工_砕石処分_表示名 = $"砕石処分{System.Environment.NewLine}発生土処分工";

            }
            else
            {

                路盤砕石掘削工_砕石処分_計算式_文字 = "舗装版破砕面積×(路盤厚－遮断砂厚－発生材厚)";
                路盤砕石掘削工_砕石処分_計算式_数式 = $"{舗装版破砕面積.ConvertTo3DP_Str_計算用()}×({路盤厚.ConvertTo3DP_Str_計算用()}－{遮断砂厚.ConvertTo3DP_Str_計算用()}－{発生土厚.ConvertTo3DP_Str_計算用()})＝{D3.ConvertTo3DP_Str_計算用()}";
                路盤砕石掘削工_砕石処分_表示名 = $"砕石処分{System.Environment.NewLine}発生土処分工";

            }

            string 路盤砕石掘削工_砕石処分_式;
            // The two-line form is used unless both thicknesses are zero.
            if (発生土厚.Equals(0) && 遮断砂厚.Equals(0))
            {
                路盤砕石掘削工_砕石処分_式 = 路盤砕石掘削工_砕石処分_計算式_文字;
            }
            else
            {
                路盤砕石掘削工_砕石処分_式 = $"{路盤砕石掘削工_砕石処分_計算式_文字}{System.Environment.NewLine}{路盤砕石掘削工_砕石処分_計算式_数式}";
            }

            // The value is D3 whichever wording was chosen above.
            RTN_掘削工_路盤砕石list.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 公ます属性.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = 路盤砕石掘削工_砕石処分_表示名,
                計算式_文字 = 路盤砕石掘削工_砕石処分_計算式_文字,
                計算式_数式 = 路盤砕石掘削工_砕石処分_計算式_数式,
                式 = 路盤砕石掘削工_砕石処分_式,
               計算値 = D3.ConvertTo3DP_Str_計算用(),
                単位 = 発生土処分工_砕石単価情報vm.単位,
                単価 = 発生土処分工_砕石単価情報vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(発生土処分工_砕石単価情報vm.CIVILコード),
                施工区分 = 施工区分判定(施工区分CODE),
                CIVILコード = 発生土処分工_砕石単価情報vm.CIVILコード
            });

            return RTN_掘削工_路盤砕石list;
        }


        /// <summary>
        /// is最終断面flg selects the longer cut length, which adds the excavation width not taken by
        /// the lateral pipe.
        /// </summary>
        public List<舗装版切断工_斜め切断> 共通_舗装版切断工_斜め切断List作成(公ます断面ViewModel item, decimal 取付管掘削幅, Base計算諸元 計算諸元, bool is最終断面flg)
        {
            var RTN_舗装版切断工_斜め切断list = new List<舗装版切断工_斜め切断>();

            // 斜め切断取得　なければ計算しない
            if (item.斜め切断タイプCODE.Equals(0))
            {
                return RTN_舗装版切断工_斜め切断list;
            }

            //最終断面が入力されて取り付いている場合はその他断面にも切断が発生するので下記処理で工事面積を算出する
            decimal D1_計算式_控除長;
            // For the final section the cut also runs across the width not taken by the lateral
            // pipe. With a doubled length of 6.0, width 1.0, pipe width 0.6 and deduction 0.4, the
            // cut length is 6.0. Other sections use only the doubled length minus the deduction.
            if (is最終断面flg)
            {
                D1_計算式_控除長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 -item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            }
            else
            {
                D1_計算式_控除長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            }

            // Type 1 uses an asphalt thickness of 0.10; every other nonzero code uses 0.15.
            var As斜め切断_厚 = item.斜め切断タイプCODE.Equals(1) ? 0.10M : 0.15M;
            // The disposal volume is a triangular cross-section, thickness squared times cut
            // length over 2: 0.10 × 0.10 × 6.0 / 2 = 0.03.
            var As斜め切断D17 = As斜め切断_厚 * As斜め切断_厚 * D1_計算式_控除長 / 2;

            var As斜め切断工_単価情報vm = 単価Util.単価情報の取得_舗装切断工_斜め(item.斜め切断タイプCODE);
            var As処分_アスコン等処分工_単価情報 = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE);
            string As斜め切断_D17_計算式_文字;
            string As斜め切断_D17_計算値_文字;

            // The wording follows the same flag as the length calculation, so the figures shown
            // add up to D1_計算式_控除長.
            if (is最終断面flg)
            {
                As斜め切断_D17_計算式_文字 = "掘削延長×2＋掘削幅－取付管掘削幅－控除長";
                As斜め切断_D17_計算値_文字 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{D1_計算式_控除長.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                As斜め切断_D17_計算式_文字 = "掘削延長×2－控除長";
                As斜め切断_D17_計算値_文字 = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{D1_計算式_控除長.ConvertTo3DP_Str_計算用()}";
            }

            var As斜め切断_D17_式 = $"{As斜め切断_D17_計算式_文字}{System.Environment.NewLine}{As斜め切断_D17_計算値_文字}";


            // This row's quantity is the cut length itself, priced by the oblique-cut lookup for
            // the type code.
            RTN_舗装版切断工_斜め切断list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 公ます属性.計算Key.舗装版切断工_As斜め切断工,
                タイプ = "As斜め切断",
                計算式_文字 = As斜め切断_D17_計算式_文字,
                計算式_数式 = As斜め切断_D17_計算値_文字,
                式 = As斜め切断_D17_式,
                計算値 = D1_計算式_控除長.ConvertTo3DP_Str_計算用(),
                単位 = As斜め切断工_単価情報vm.単位,
                単価 = As斜め切断工_単価情報vm.単価コード,
                単価名称 = 単価Util.単価名称の取得(As斜め切断工_単価情報vm.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = As斜め切断工_単価情報vm.CIVILコード
            });

            string As斜め切断_D18_式 = $"As厚×As厚×切断延長/2";
            string As斜め切断_D19_式 = $"{As斜め切断_厚.ConvertTo3DP_Str_計算用()}×{As斜め切断_厚.ConvertTo3DP_Str_計算用()}×{D1_計算式_控除長.ConvertTo3DP_Str_計算用()}/2＝{As斜め切断D17.ConvertTo3DP_Str_計算用()}";

            // The triangular volume is priced with the asphalt disposal lookup for the section's
            // work class.
            RTN_舗装版切断工_斜め切断list.Add(new 舗装版切断工_斜め切断()
            {
                Key = 公ます属性.計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = $"As処分{System.Environment.NewLine}アスコン等処分工",
                計算式_文字 = As斜め切断_D18_式,
                計算式_数式 = As斜め切断_D19_式,
                計算値 = As斜め切断D17.ConvertTo3DP_Str_計算用(),
                式 = $"{As斜め切断_D18_式}{System.Environment.NewLine}{As斜め切断_D19_式}",
                単位 = As処分_アスコン等処分工_単価情報.単位,
                単価 = As処分_アスコン等処分工_単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(As処分_アスコン等処分工_単価情報.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = As処分_アスコン等処分工_単価情報.CIVILコード
            });

            return RTN_舗装版切断工_斜め切断list;
        }


    }
}
