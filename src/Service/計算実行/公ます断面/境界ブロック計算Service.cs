/*
 * Computes quantities for a pavement section with a boundary block (境界ブロック) and turns them into
 * display rows with unit-price data attached. 計算諸元作成 runs first: it reads widths, depths, the
 * length and deductions from the section view model and derives areas and the total layer
 * thickness. Every List作成 method then takes that result together with the same view model. Each
 * one builds formula text and a quantity string per row and fetches unit, price code and CIVILコード
 * through 単価Util. The class keeps no fields, so the methods can be called in any order once the
 * 計算諸元 exists.
 */
using System;
using System.Collections.Generic;

using 精算システム_公ます.Model.EntityDataModel.Master;

using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel;

using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;

using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

using 精算システム_公ます.Model.ViewModel.公ます入力;


namespace 精算システム_公ます.Service.計算実行.公ます断面
{
    /// <summary>
    /// 公ます断面_境界ブロックの計算情報
    /// </summary>
    public class 境界ブロック計算Service : 断面計算BaseService
    {
        /// <summary>
        /// 計算諸元作成
        /// </summary>
        public 境界ブロック_計算諸元 計算諸元作成(string 公ます_掘削幅, string 桝掘削深, 公ます断面ViewModel 公ます断面vm)
        {
            //********************
            //掘削幅：arg1
            //掘削深：arg2
            //掘削延長：arg3
            //控除面積：arg4
            //********************
            // 計算に使用する切り捨て、切り上げを行って計算式に反映させることで計算過程の小数点以下が１以上になる事象を解消する。
            decimal arg1 = (string.IsNullOrWhiteSpace(公ます断面vm.掘削幅)) ? 公ます_掘削幅.ConvertTo3DP_計算用() : 公ます断面vm.掘削幅.ConvertTo3DP_計算用();
            // The depth follows the same rule as the width above: the section's own value wins,
            // and the parameter is used only when the section field is null, empty or whitespace.
            decimal arg2 = (string.IsNullOrWhiteSpace(公ます断面vm.掘削深)) ? 桝掘削深.ConvertTo3DP_計算用() : 公ます断面vm.掘削深.ConvertTo3DP_計算用();
            // Unlike width and depth, the extension length has no fallback value.
            decimal arg3 = 公ます断面vm.掘削延長.ConvertTo3DP_計算用();
            // The deduction area is subtracted only from the restoration and block areas below. It
            // is not stored in the returned object, so later methods re-read it from the view
            // model.
            decimal arg4 = 公ます断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            //----------
            //埋戻面積：arg1×arg3
            //掘削面積：埋戻面積
            //復旧面積：arg1×arg3－arg4
            //ブロック面積：arg1×arg3－arg4
            //総厚：ブロック厚＋基礎Co厚＋砕石厚
            //----------
            decimal 埋戻面積 = 計算Util.面積計算(arg1, arg3);
            // This equals 埋戻面積 by the same product. Both are kept because 路床 excavation reads 掘削面積
            // and backfill reads 埋戻面積.
            decimal 掘削面積 = 計算Util.面積計算(arg1, arg3);
            // For example, width 0.600 and length 2.000 give 1.200, and 1.200 − 0.200 deduction =
            // 1.000.
            decimal 復旧面積 = 計算Util.面積計算(arg1, arg3) - arg4;
            // This holds the same value as 復旧面積. ブロック面積 is the one that drives the breaking and
            // crushed-stone volumes.
            decimal ブロック面積 = 計算Util.面積計算(arg1, arg3) - arg4;
            // For example, 0.150 + 0.100 + 0.100 = 0.350. This total is subtracted from the depth
            // in the 路床 and backfill volumes, so those volumes leave out the block layers.
            decimal 総厚 = 公ます断面vm.境界ブロック_ブロック厚.ConvertTo3DP_計算用()
                               + 公ます断面vm.境界ブロック_基礎Co厚.ConvertTo3DP_計算用()
                               + 公ます断面vm.境界ブロック_砕石厚.ConvertTo3DP_計算用();

            // Only these eight values are passed on to the list builders. Any other input they
            // need is read straight from the view model.
            return new 境界ブロック_計算諸元()
            {
                掘削幅 = arg1,
                掘削深 = arg2,
                掘削延長 = arg3,
                埋戻面積 = 埋戻面積,
                掘削面積 = 掘削面積,
                復旧面積 = 復旧面積,
                ブロック面積 = ブロック面積,
                総厚 = 総厚
            };
        }


        /// <summary>
        /// 計算諸元のListを作成する
        /// </summary>
        public List<計算諸元> 計算諸元List作成(公ます断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {

            // The rows appear in display order: dimensions, block area, excavation/backfill area,
            // restoration area, then thicknesses.
            List<計算諸元> 計算諸元List = new List<計算諸元>();
            #region
            // This uses ConvertToDecimal rather than the ConvertTo3DP_計算用 applied in 計算諸元作成. The
            // areas shown below subtract this value instead of reading the stored areas.
            decimal tmp_控除面積 = item.共通_掘削埋戻_舗装控除面積.ConvertToDecimal();

            // This dimension row has no Key, so no other code can look it up by key.
            計算諸元List.Add(new 計算諸元()
            {
                式 = string.Format("掘削幅＝{0} 掘削延長＝{1} 掘削深＝{2}",
                        計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                        計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                        計算諸元.掘削深.ConvertTo3DP_Str_計算用()),
                単位 = 単位.長さm
            });

            // The block area is recomputed from width × length minus tmp_控除面積, not taken from
            // 計算諸元.ブロック面積.
            計算諸元List.Add(new 計算諸元()
            {
                式 = "ﾌﾞﾛｯｸ面積＝掘削幅×掘削延長－舗装控除面積" + System.Environment.NewLine +
                      string.Format("{0}×{1}－{2}＝{3}",
                      計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                      計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                      item.共通_掘削埋戻_舗装控除面積.StrConvertTo3DP_Str(),
                      (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - tmp_控除面積).ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });

            // One row serves both excavation and backfill area, because the two are derived
            // identically.
            計算諸元List.Add(new 計算諸元()
            {
                式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長＝{0}×{1}＝{2}",
                      計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                      計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                      計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長).ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });
            // This is the only row with a Key and 計算諸元用_計算値, so it is the value that other code
            // can fetch by key. Its number matches the formula result shown in 式.
            計算諸元List.Add(new 計算諸元()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - tmp_控除面積).ConvertTo3DP_Str_計算用(),
                式 = "復旧面積＝掘削幅×掘削延長－舗装控除面積" + System.Environment.NewLine +
                     string.Format("{0}×{1}－{2}＝{3}",
                     計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                     計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                     item.共通_掘削埋戻_舗装控除面積.StrConvertTo3DP_Str(),
                     (計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長) - tmp_控除面積).ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });

            // The three thicknesses are printed from the raw view-model strings via
            // StrConvertTo3DP_Str, while the total comes from the computed 総厚.
            計算諸元List.Add(new 計算諸元()
            {
                式 = string.Format("境界ブロック  ブロック厚＝{0} 基礎Co厚＝{1} 基礎砕石厚＝{2}" + System.Environment.NewLine +
                                    "総厚＝{3}",
                                    item.境界ブロック_ブロック厚.StrConvertTo3DP_Str(),
                                    item.境界ブロック_基礎Co厚.StrConvertTo3DP_Str(),
                                    item.境界ブロック_砕石厚.StrConvertTo3DP_Str(),
                                    計算諸元.総厚.ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });
            #endregion
            // Always returns the same five rows.
            return 計算諸元List;
        }


        /// <summary>
        /// 舗装版切断工 List 作成
        /// </summary>
        public List<舗装版切断工> 舗装切断工List作成(公ます断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // The list always holds exactly one Co-cut row.
            List<舗装版切断工> 舗装版切断工List = new List<舗装版切断工>();

            #region 舗装版切断工
            // This cut deduction length is subtracted once from the doubled extension.
            decimal tmp_切断小計 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            // Per the formula text, the cut length is extension × 2 minus deduction. For example,
            // 2.000 × 2 − 0.500 = 3.500.
            decimal 切断1 = 計算Util.延長計算(計算諸元.掘削延長, 2) - tmp_切断小計;
            #region 単価取得

            // The price lookup uses the "Co" type together with the computed cut length.
            単価EntityDataModel info_1 = 単価Util.単価情報の取得_舗装切断工("Co", 切断1, false);
            #endregion
            // hasuu1 is the word formula and keisiki1 the numeric one. They are stored separately
            // and also joined into 式.
            string hasuu1 = "掘削延長×2－控除長";
            // The deduction is shown from the raw view-model string, while the result uses the
            // computed 切断1.
            string keisiki1 = string.Format("{0}×2－{1}＝{2}",
                             計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                             item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str(),
                             切断1.ConvertTo3DP_Str_計算用());
            // 計算値 carries the computed length, but 清算値 is fixed at "0" and the note in 式 says it
            // is not counted, so the row is shown without settling an amount.
            舗装版切断工List.Add(new 舗装版切断工()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版切断工_Co切断舗装版切断工,
                タイプ = "Co切断" + System.Environment.NewLine + "舗装版切断工",
                計算式_文字 = hasuu1,
                計算式_数式 = keisiki1,
                式 = string.Format("{0}" + System.Environment.NewLine + "{1} ※境界ブロックの為計上しない。", hasuu1, keisiki1),
                計算値 = 切断1.ConvertTo3DP_Str_計算用(),
                清算値 = "0",
                単位 = info_1.単位,
                単価 = info_1.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_1.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_1.CIVILコード
            });
            #endregion
            // Returns the single cutting row.
            return 舗装版切断工List;
        }


        /// <summary>
        /// 舗装版破砕工 List 作成
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(公ます断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // Depending on the block construction type, this list ends up with three or four rows.
            List<舗装版破砕工> 舗装版破砕工List = new List<舗装版破砕工>();

            #region これまでのやり方

            //**********************************************
            #region ①取外工　：[掘削幅]
            #region 単価取得
            単価EntityDataModel info_BT = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, false);
            // The concrete-breaking and disposal prices are fetched before branching because both
            // branches use them.
            単価EntityDataModel info_1 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, false);
            #endregion

            #region 単価取得
            // This block-removal price is used only by the type-0 branch.
            単価EntityDataModel info_2 = 単価Util.単価情報の取得_ブロック取外工(false);
            #endregion

            // Code 0 gives block removal (length = 掘削幅) plus base-concrete breaking and its
            // disposal: three rows. Any other code gives block breaking and disposal plus
            // base-concrete breaking and disposal: four rows.
            if (item.境界ブロック_ブロック施工タイプCODE.Equals(0))
            {
                // The removal quantity is the excavation width itself, so there is no numeric
                // formula and keisiki1 stays empty.
                string hasuu1 = string.Format("取外工＝{0}",
                                 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());
                string keisiki1 = "";
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.ブロック取外工,
                    タイプ = "ブロック取外",
                    計算式_文字 = hasuu1,
                    計算式_数式 = keisiki1,
                    式 = hasuu1,
                    計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    単位 = info_2.単位,
                    単価 = info_2.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_2.CIVILコード)
          ,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_2.CIVILコード
                });
                #endregion
                //**********************************************
                #region ②基礎Coこわしコンクリートこわし工　：[ブロック面積]
                decimal 基礎Coこわし = 計算Util.体積計算(計算諸元.ブロック面積, item.境界ブロック_基礎Co厚.ConvertToDecimal());

                // For example, ブロック面積 1.000 × 基礎Co厚 0.100 = 0.100.
                string hasuu2 = "ブロック面積×基礎Co厚";
                // Thickness is shown from the raw string, while the volume is computed after
                // ConvertToDecimal.
                string keisiki2 =
                                     string.Format("{0}×{1}＝{2}",
                                    計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                                    item.境界ブロック_基礎Co厚.StrConvertTo3DP_Str(),
                                    基礎Coこわし.ConvertTo3DP_Str_計算用());
                // The disposal row that follows reuses this same 基礎Coこわし volume as its quantity.
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                    タイプ = "基礎Coこわし" + System.Environment.NewLine +
                                                    "コンクリートこわし工",
                    計算式_文字 = hasuu2,
                    計算式_数式 = keisiki2,
                    式 = hasuu2 + System.Environment.NewLine +
                    keisiki2,
                    計算値 = 基礎Coこわし.ConvertTo3DP_Str_計算用(),
                    単位 = info_BT.単位,
                    単価 = info_BT.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_BT.CIVILコード)
,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_BT.CIVILコード
                });
                #endregion
                //*****************************************

                #region ③基礎Co処分アスコン等処分工：[③]
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 基礎Coこわし.ConvertTo3DP_Str_計算用(),
                    単位 = info_1.単位,
                    単価 = info_1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_1.CIVILコード)
,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_1.CIVILコード
                });
                #endregion

            }
            else
            {
                #region ②ブロックこわしコンクリートこわし工　：[ブロック面積]
                // The block volume is ブロック面積 × ブロック厚. For example, 1.000 × 0.150 = 0.150.
                decimal ブロックこわし = 計算Util.体積計算(計算諸元.ブロック面積, item.境界ブロック_ブロック厚.ConvertToDecimal());

                // hasuu2 is declared separately in each branch, so the names repeat without
                // conflict.
                string hasuu2 = "ブロック面積×ブロック厚";
                // This has the same layout as the base-concrete formula, with block thickness in
                // place of base thickness.
                string keisiki2 =
                                     string.Format("{0}×{1}＝{2}",
                                     計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                                     item.境界ブロック_ブロック厚.StrConvertTo3DP_Str(),
                                     ブロックこわし.ConvertTo3DP_Str_計算用());
                // These keys differ from the type-0 rows, so block breaking and its disposal are
                // told apart from base-concrete rows.
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版破砕工_ブロックこわしコンクリートこわし工,
                    タイプ = "ブロックこわし" + System.Environment.NewLine +
                                                    "コンクリートこわし工",
                    計算式_文字 = hasuu2,
                    計算式_数式 = keisiki2,
                    式 = hasuu2 + System.Environment.NewLine +
                    keisiki2,
                    計算値 = ブロックこわし.ConvertTo3DP_Str_計算用(),
                    単位 = info_BT.単位,
                    単価 = info_BT.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_BT.CIVILコード)
,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_BT.CIVILコード
                });
                #endregion
                //*****************************************

                #region ③ブロックこわし：[ブロックこわし]
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版破砕工_ブロックこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = ブロックこわし.ConvertTo3DP_Str_計算用(),
                    単位 = info_1.単位,
                    単価 = info_1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_1.CIVILコード)
,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_1.CIVILコード
                });
                #endregion
                //*****************************************

                #region ④基礎Coこわし：[基礎Coこわし]
                decimal 基礎Coこわし = 計算Util.体積計算(計算諸元.ブロック面積, item.境界ブロック_基礎Co厚.ConvertToDecimal());

                // Base-concrete breaking is computed the same way as in type 0 and uses the same
                // breaking key. Its disposal row below uses a different key from the type-0
                // disposal row.
                string hasuu4 = "ブロック面積×基礎Co厚";
                // The result has the same shape as the type-0 formula, so equal inputs show the
                // same numbers.
                string keisiki4 =
                                     string.Format("{0}×{1}＝{2}",
                                     計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                                     item.境界ブロック_基礎Co厚.StrConvertTo3DP_Str(),
                                     基礎Coこわし.ConvertTo3DP_Str_計算用());
                // This row differs from the type-0 breaking row only in its local names.
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし工,
                    タイプ = "基礎Coこわし" + System.Environment.NewLine +
                                                    "コンクリートこわし工",
                    計算式_文字 = hasuu4,
                    計算式_数式 = keisiki4,
                    式 = hasuu4 + System.Environment.NewLine +
                    keisiki4,
                    計算値 = 基礎Coこわし.ConvertTo3DP_Str_計算用(),
                    単位 = info_BT.単位,
                    単価 = info_BT.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_BT.CIVILコード)
,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_BT.CIVILコード
                });
                #endregion
                //*****************************************

                #region ⑤基礎Co処分：[基礎Co]
                舗装版破砕工List.Add(new 舗装版破砕工()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.舗装版破砕工_基礎Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 基礎Coこわし.ConvertTo3DP_Str_計算用(),
                    単位 = info_1.単位,
                    単価 = info_1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_1.CIVILコード)
,
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = info_1.CIVILコード
                });
                #endregion
                //*****************************************
            }
            #endregion

            // Returns three rows for type 0 and four otherwise.
            return 舗装版破砕工List;
        }

        /// <summary>
        /// 掘削工_砕石掘削工 List 作成
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削工List作成(公ます断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // Returns two rows with the same quantity: crushed-stone excavation and its disposal.
            List<掘削工_路盤掘削_砕石> 掘削工List = new List<掘削工_路盤掘削_砕石>();
            #region これまでの作り

            //*****************************************
            #region ⑥砕石掘削
            decimal 砕石掘削 = item.境界ブロック_砕石厚.ConvertToDecimal();
            // The crushed-stone volume is ブロック面積 × 砕石厚. For example, 1.000 × 0.100 = 0.100.
            decimal 砕石掘削量 = 計算Util.体積計算(計算諸元.ブロック面積, 砕石掘削);

            #region 単価取得
            // The excavation price lookup takes only the false flag.
            単価EntityDataModel info_5 = 単価Util.単価情報の取得_砕石_掘削工(false);
            // The disposal price depends on the "砕石" material, 施工区分 and 発生土処分方法.
            単価EntityDataModel info_6 = 単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE, false);
            #endregion

            // This text is the word form of the formula above.
            string hasuu5 = "ブロック面積×砕石厚";
            // Thickness is shown after ConvertToDecimal and re-formatting, not from the raw
            // string.
            string keisiki5 =
                                 string.Format("{0}×{1}＝{2}",
                                計算諸元.ブロック面積.ConvertTo3DP_Str_計算用(),
                                砕石掘削.ConvertTo3DP_Str_計算用(),
                                砕石掘削量.ConvertTo3DP_Str_計算用());

            // 清算値 is left empty on both rows.
            掘削工List.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.路盤砕石掘削工_掘削工,
                タイプ = "砕石掘削" + System.Environment.NewLine +
                                                "掘削工",
                計算式_文字 = hasuu5,
                計算式_数式 = keisiki5,
                式 = hasuu5 + System.Environment.NewLine +
                    keisiki5,
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = "",
                単位 = info_5.単位,
                単価 = info_5.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_5.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_5.CIVILコード
            });
            #endregion
            //*****************************************

            #region ⑦砕石処分
            掘削工List.Add(new 掘削工_路盤掘削_砕石()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.路盤砕石掘削工_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 砕石掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = info_6.単位,
                単価 = info_6.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_6.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_6.CIVILコード
            });
            #endregion
            //*****************************************
            #endregion

            return 掘削工List;
        }

        /// <summary>
        /// 掘削工_路床掘削工 List 作成
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削工List作成(公ます断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // Returns two rows with the same quantity: 路床 excavation and soil disposal.
            List<掘削工_路床掘削> 掘削工List = new List<掘削工_路床掘削>();
            #region これまでの
            //*****************************************

            #region ⑧路床掘削
            decimal 控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            // For example, 0.600 × (1.200 − 0.350) = 0.510, and 0.510 − 0.010 = 0.500. Nothing
            // here clamps the result, so a total thickness above the depth yields a negative
            // volume in both rows.
            decimal 路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 計算諸元.総厚) - 控除量;
            #region 単価取得
            // The excavation price takes only the false flag.
            単価EntityDataModel info_8 = 単価Util.単価情報の取得_路床_掘削工(false);
            // Disposal is priced for "路床" with the same 施工区分 and 発生土処分方法 used for crushed stone.
            単価EntityDataModel info_9 = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE, false);
            #endregion
            // The text spells out that the block layers and the deduction are removed from the
            // excavated soil.
            string hasuu8 = "掘削面積×(掘削深－境界ブロック総厚)－掘削控除量";
            // The five placeholders follow the order of the formula text, ending with the result.
            string keisiki8 =
                                 string.Format("{0}×({1}－{2})－{3}＝{4}",
                                計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削深.ConvertTo3DP_Str_計算用(),
                                計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                控除量.ConvertTo3DP_Str_計算用(),
                                路床掘削量.ConvertTo3DP_Str_計算用());

            // The disposal row below repeats 路床掘削量 as its quantity.
            掘削工List.Add(new 掘削工_路床掘削()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削" + System.Environment.NewLine +
                                                "掘削工",
                計算式_文字 = hasuu8,
                計算式_数式 = keisiki8,
                式 = hasuu8 + System.Environment.NewLine +
                    keisiki8,
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = info_8.単位,
                単価 = info_8.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_8.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_8.CIVILコード
            });
            #endregion
            //*****************************************

            #region ⑨土処分
            掘削工List.Add(new 掘削工_路床掘削()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.路床掘削工_土砂処分,
                タイプ = "土砂処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = info_9.単位,
                単価 = info_9.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_9.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_9.CIVILコード
            });
            #endregion
            //*****************************************
            #endregion

            return 掘削工List;
        }


        /// <summary>
        /// 埋戻工 List 作成
        /// </summary>
        public List<埋戻工> 埋戻工List作成(公ます断面ViewModel item, bool 施工単価使用, int 新設取付管コード, 境界ブロック_計算諸元 計算諸元)
        {
            // Returns four rows: backfill, transport, a 管控除 header and the pipe deduction detail.
            List<埋戻工> 埋戻工List = new List<埋戻工>();
            #region これまでのやり方と別途シートで正解を確認し
            //*****************************************

            //*****************************************
            // 埋戻は砕石掘削を除いて計算する
            #region ⑩
            decimal 控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            // The per-metre deduction comes from the new pipe code and the 施工単価使用 flag.
            decimal 管控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管コード, 施工単価使用);
            // This passes the raw view-model extension string, not 計算諸元.掘削延長, to the base-class
            // helper.
            decimal m管控除量 = 管控除の計算(管控除量, item.掘削延長);
            // For example, 0.600 × (1.200 − 0.350) = 0.510, then 0.510 − 0.020 pipe − 0.010
            // deduction = 0.480. The backfill deduction is re-read and converted here, giving the
            // same value as 控除量.
            decimal 埋戻工量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深 - 計算諸元.総厚) - m管控除量 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            #region 単価取得
            // The backfill price lookup takes no arguments.
            単価EntityDataModel info_10 = 単価Util.単価情報の取得_埋戻工();
            // The transport price depends on 施工区分 and 改良土運搬方法.
            単価EntityDataModel info_11 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);
            #endregion

            // This text is the word form of the formula used for 埋戻工量.
            string hasuu10 = "埋戻面積×(掘削深－境界ブロック総厚)－管控除－埋戻控除量";
            // The six placeholders follow the formula text, ending with the result.
            string keisiki10 =
                                 string.Format("{0}×({1}－{2})－{3}－{4}＝{5}",
                                計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                                計算諸元.掘削深.ConvertTo3DP_Str_計算用(),
                                計算諸元.総厚.ConvertTo3DP_Str_計算用(),
                                m管控除量.ConvertTo3DP_Str_計算用(),
                                控除量.ConvertTo3DP_Str_計算用(),
                                埋戻工量.ConvertTo3DP_Str_計算用());

            // The transport row below repeats 埋戻工量 as its quantity.
            埋戻工List.Add(new 埋戻工()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + System.Environment.NewLine +
                                                "埋戻工",
                計算式_文字 = hasuu10,
                計算式_数式 = keisiki10,
                式 = hasuu10 + System.Environment.NewLine +
                    keisiki10,
                計算値 = 埋戻工量.ConvertTo3DP_Str_計算用(),
                単位 = info_10.単位,
                単価 = info_10.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_10.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_10.CIVILコード
            });
            #endregion
            //*****************************************

            #region ⑪
            埋戻工List.Add(new 埋戻工()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻工量.ConvertTo3DP_Str_計算用(),
                単位 = info_11.単位,
                単価 = info_11.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_11.CIVILコード)
,
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info_11.CIVILコード
            });
            #endregion
            //*****************************************

            #region m当り控除量

            埋戻工List.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = string.Format("管控除"),
            });

            // Per the text, this shows per-metre deduction × extension. For example, 0.010 × 2.000
            // = 0.020.
            string hasuu12 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}",
                                 管控除量.ConvertTo3DP_Str_計算用(),
                                 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                 m管控除量.ConvertTo3DP_Str_計算用());
            // This detail row has no numeric formula.
            string keisiki12 = string.Empty;

            // This breakdown row is locked (変更不可行フラグ) and has an empty 計算値, so it carries no
            // quantity. Its unit is the literal "m3", not a value from the price table.
            埋戻工List.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = hasuu12,
                計算式_数式 = keisiki12,
                式 = hasuu12,
                計算値 = string.Empty,
                単位 = "m3"
            });




            #endregion
            #endregion
            // Returns the four backfill rows.
            return 埋戻工List;
        }

        /// <summary>
        /// 復旧
        /// </summary>
        public List<復旧> 復旧List作成(公ます断面ViewModel data, 境界ブロック_計算諸元 計算諸元)
        {
            // Holds one row, or two when type code is 1.
            List<復旧> 復旧List = new List<復旧>();
            #region これまでのやり方
            //*****************************************

            #region 復旧
            #region 単価取得
            単価EntityDataModel info_2_1 = 単価Util.単価情報の取得_境界ブロック設置工();
            #endregion

            #region ㉓
            // The installation quantity is the excavation width, used as a length.
            string hasuu2_1 = string.Format("{0}＝掘削幅＝{1}",
                                 "境界ブロック設置工",
                                 計算諸元.掘削幅.ConvertTo3DP_Str_計算用());

            // This row has no numeric formula.
            string keisiki2_1 = string.Empty;
            // This installation row is added for every type code.
            復旧List.Add(new 復旧()
            {
                Key = 精算システム_公ます.Const.公ます属性.計算Key.境界ブロック設置工,
                タイプ = "境界ブロック設置工",
                計算式_文字 = hasuu2_1,
                計算式_数式 = keisiki2_1,
                式 = hasuu2_1,
                計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単位 = info_2_1.単位,
                単価 = info_2_1.単価コード,
                単価名称 = 単価Util.単価名称の取得(info_2_1.CIVILコード)
,
                施工区分 = 施工区分判定(data.施工区分CODE),
                CIVILコード = info_2_1.CIVILコード
            });
            #endregion
            #endregion
            // Only code exactly 1 adds a material row. A code other than 0 or 1 takes the breaking
            // branch in 舗装版破砕工List作成 but gets no material row here.
            if (data.境界ブロック_ブロック施工タイプCODE.Equals(1))
            {
                #region 単価取得

                // The material price is looked up by the block code.
                単価EntityDataModel info_2_2 = 単価Util.単価情報の取得_境界ブロック材料(data.境界ブロック_ブロックCODE);
                #endregion

                #region ㉔
                // The quantity is fixed at "1", and this row sets no 施工区分.
                復旧List.Add(new 復旧()
                {
                    Key = 精算システム_公ます.Const.公ます属性.計算Key.境界ブロック材料,
                    タイプ = "境界ブロック材料",
                    計算値 = "1",
                    単位 = info_2_2.単位,
                    単価 = info_2_2.単価コード,
                    単価名称 = 単価Util.単価名称の取得(info_2_2.CIVILコード)
,
                    CIVILコード = info_2_2.CIVILコード
                });
                #endregion
            }

            #endregion
            // Returns one or two rows.
            return 復旧List;
        }
    }
}
