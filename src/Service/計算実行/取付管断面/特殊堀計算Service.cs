/*
 * Calculates a special-excavation 取付管断面 whose width and depth come from the section's own 特殊堀_幅
 * and 特殊堀_高 fields. 計算諸元作成 builds a 特殊堀_計算諸元, and three list builders read it. One produces
 * display formulas, one produces subgrade excavation with soil disposal, and one produces backfill
 * with transport and a pipe-deduction note. Unit prices come from 単価Util and 取付管Util, while 施工区分判定
 * and 管控除の計算 are inherited from the base class.
 */
using System.Collections.Generic;
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel;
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
    public class 特殊堀計算Service : 取付管断面計算BaseService
    {

        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <param name="取付管_掘削幅"></param>
        /// <param name="取付管断面vm"></param>
        /// <returns></returns>
        public 特殊堀_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // Width and depth are taken from the 特殊堀 fields. The single 掘削深 is used instead of the
            // averaged depth that the other section types rely on for volumes.
            var 掘削幅 = 取付管断面vm.特殊堀_幅.ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 掘削深 = 取付管断面vm.特殊堀_高.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // 舗装版破砕面積 and 復旧面積 are both the area minus the pavement deduction. Here the results
            // are not converted again after the arithmetic.
            var 舗装版破砕面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            var 計算 = new 特殊堀_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                掘削深 = 掘削深,
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 舗装版破砕面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
            };
            return 計算;
        }

        /// <summary>
        /// 計算諸元List作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 特殊堀_計算諸元 計算諸元)
        {
            var list = new List<計算諸元>
            {
                new 計算諸元
                {
                    式 = $"掘削幅＝{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() } 掘削延長＝{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }  掘削深＝{ 計算諸元.掘削深.ConvertTo3DP_Str_計算用() }",
                    単位 = 単位.長さm
                },
                new 計算諸元
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }＝{ 計算諸元.掘削面積.ConvertTo3DP_Str_計算用() }",
                    単位 = 単位.面積
                }
            };

            return list;
        }

        /// <summary>
        /// 掘削工_路床掘削List作成
        /// </summary>
        /// <param name="item"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, 特殊堀_計算諸元 計算諸元)
        {
            var list = new List<掘削工_路床掘削>();

            // The deduction is converted with ConvertToDecimal rather than the 3DP converter used
            // for the other inputs. For example, 掘削面積 3.0 × 掘削深 1.2 − 0.4 gives a 路床掘削量 of 3.2.
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            var 路床掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深) - 掘削控除量;


            var 単価 = 単価Util.単価情報の取得_路床_掘削工(false);
            // The disposal price depends on the section's 施工区分CODE and 発生土処分方法CODE under the fixed
            // category "路床"; both lookups pass false.
            var 単価2 = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE, false);

            var 計算式_文字 = "掘削面積×掘削深－掘削控除量";
            var 計算式_数式 = $"{ 計算諸元.掘削面積.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削深.ConvertTo3DP_Str_計算用() }－{ 掘削控除量.ConvertTo3DP_Str_計算用() }＝{ 路床掘削量.ConvertTo3DP_Str_計算用() }";

            list.Add(new 掘削工_路床掘削
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = "路床掘削\r\n掘削工",

                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{ 計算式_文字 }\r\n{ 計算式_数式 }",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価.CIVILコード,
            });

            // The disposal row reuses 路床掘削量 as its quantity, so its value always equals the
            // excavation row's value.
            list.Add(new 掘削工_路床掘削
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 路床掘削量.ConvertTo3DP_Str_計算用(),
                単位 = 単価2.単位,
                単価 = 単価2.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価2.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価2.CIVILコード,
            });

            return list;
        }

        /// <summary>
        /// 埋戻工List作成
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 特殊堀_計算諸元 計算諸元)
        {
            var list = new List<埋戻工>();

            //埋戻工の管控除の計算
            var m当り控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            // The pipe deduction combines the per-metre quantity for the new pipe code with the
            // section's 掘削延長, shown below as m当り控除量×掘削延長; for example, 0.05 × 5.0 = 0.25.
            var m当り控除量_管 = 管控除の計算(m当り控除量, item.掘削延長);

            // 埋戻量 subtracts both the pipe deduction and the manually entered 埋戻控除量. For example,
            // 3.0 × 1.2 − 0.25 − 0.1 gives 3.25.
            var 埋戻量 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深) - m当り控除量_管 - item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            var 単価 = 単価Util.単価情報の取得_埋戻工();
            var 単価2 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

            var 計算式_文字 = "埋戻面積×掘削深－管控除－埋戻控除量";
            var 計算式_数式 = $"{ 計算諸元.埋戻面積.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削深.ConvertTo3DP_Str_計算用() }－{ m当り控除量_管.ConvertTo3DP_Str_計算用() }－{ item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str() }＝{ 埋戻量.ConvertTo3DP_Str_計算用() }";

            list.Add(new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻\r\n埋戻工",

                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{ 計算式_文字 }\r\n{ 計算式_数式 }",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価.CIVILコード,
            });

            // The transport row uses the same 埋戻量 and is priced by 施工区分CODE and 改良土運搬方法CODE; it
            // sets no タイプ.
            list.Add(new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻量.ConvertTo3DP_Str_計算用(),
                単位 = 単価2.単位,
                単価 = 単価2.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価2.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価2.CIVILコード,
            });

            // The last two rows are locked by 変更不可行フラグ and only explain the deduction. The first
            // is a 管控除 heading; the second gives the formula with an empty 計算値, so it carries no
            // quantity value.
            list.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                式 = "管控除",
            });

            var 計算式2_文字 = $"m当り控除量×掘削延長＝{ m当り控除量.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }＝{ m当り控除量_管.ConvertTo3DP_Str_計算用() }";
            var 計算式2_数式 = string.Empty;

            list.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                タイプ = "新設取付管",

                計算式_文字 = 計算式2_文字,
                計算式_数式 = 計算式2_数式,
                式 = $"{ 計算式2_文字 }",
                計算値 = string.Empty,
                単位 = "m3",
            });

            // The row order is fixed: backfill, transport, deduction heading, deduction detail.
            return list;
        }
    }
}
