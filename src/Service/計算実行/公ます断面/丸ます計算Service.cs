/*
 * Turns the inputs of one 公ます断面ViewModel section into dimension figures and priced quantity rows
 * for a cost calculation. 計算諸元作成 works out the width, length, depth and the derived areas once and
 * returns them in a 丸ます_計算諸元, and each List作成 method then reads that object together with the view
 * model. Those methods get layer thicknesses from 舗装Util, manhole sizes from 桝Util and unit-price
 * records from 単価Util. Each returns a new list of rows that carry a Key, formula label and number
 * text, a computed value and price fields, so the 計算諸元 must be built before any of them is called.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Const;
using System;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 計算Key = 精算システム_公ます.Const.公ます属性.計算Key;

namespace 精算システム_公ます.Service.計算実行.公ます断面
{
    /// <summary>
    /// Uses the inherited helpers 施工区分判定, 管控除の計算 and base.掘削工_路盤砕石List作成, and keeps no fields of
    /// its own, so each call depends only on its arguments and the Util lookups.
    /// </summary>
    public class 丸ます計算Service : 断面計算BaseService
    {
        #region　計算諸元

        /// <summary>
        /// Builds the dimension set that every later method here reads. 掘削面積 holds the plain 面積計算
        /// result, while 舗装版破砕面積, 埋戻面積 and 復旧面積 each subtract a different deduction from that same
        /// base area.
        /// </summary>
        public 丸ます_計算諸元 計算諸元作成(string 公ます_掘削幅, int 桝コード, int 桝蓋コード, Model.ViewModel.公ます入力.公ます断面ViewModel 公ます断面vm)
        {
            // A blank or whitespace width on the section falls back to the caller's 公ます_掘削幅, so a
            // section-level value overrides the shared one only when it is actually filled in.
            decimal 掘削幅 = string.IsNullOrWhiteSpace(公ます断面vm.掘削幅) ? 公ます_掘削幅.ConvertTo3DP_計算用() : 公ます断面vm.掘削幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 公ます断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 掘削深 = 公ます断面vm.掘削深.ConvertTo3DP_計算用();
            decimal 桝本体面積 = 桝Util.桝本体面積の取得(桝コード);
            // The lid area depends on both the manhole code and the lid code, whereas the body
            // area depends on the manhole code alone.
            decimal 桝蓋面積 = 桝Util.桝蓋面積の取得(桝コード, 桝蓋コード);
            decimal 舗装控除面積 = 公ます断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // Only the pavement deduction comes off here; for example, if 面積計算 gives 1.200 and
            // 舗装控除面積 is 0.200, the breaking area is 1.000.
            decimal 舗装版破砕面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Only 埋戻面積 and 復旧面積 pass through ConvertTo3DP_計算用 again after subtraction; 掘削面積 and
            // 舗装版破砕面積 keep the unrounded 面積計算 result.
            decimal 埋戻面積 = (計算Util.面積計算(掘削幅, 掘削延長) - 桝本体面積).ConvertTo3DP_計算用();
            decimal 復旧面積 = (計算Util.面積計算(掘削幅, 掘削延長) - 桝蓋面積 - 舗装控除面積).ConvertTo3DP_計算用();
            return new 丸ます_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削深 = 掘削深,
                掘削延長 = 掘削延長,
                埋戻面積 = 埋戻面積,
                掘削面積 = 掘削面積,
                復旧面積 = 復旧面積,
                舗装版破砕面積 = 舗装版破砕面積,
                舗装控除面積 = 舗装控除面積,
                桝本体面積 = 桝本体面積,
                桝蓋面積 = 桝蓋面積
            };
        }

        /// <summary>
        /// Produces the display rows for the dimension block in a fixed order: dimensions first,
        /// then the breaking, excavation, backfill and restoration areas. Each row's 式 puts the
        /// formula in words on one line and the substituted numbers on the next.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(公ます断面ViewModel data, 丸ます_計算諸元 計算諸元)
        {
            List<計算諸元> 計算諸元List = new();

            //掘削幅・延長・深さ
            {
                計算諸元 model = new()
                {
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.長さm
                };
                計算諸元List.Add(model);
            }
            //舗装版破砕面積
            {
                計算諸元 model = new()
                {
                    式 = $"舗装版破砕面積＝掘削幅×掘削延長－舗装控除面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                };

                計算諸元List.Add(model);
            }
            //掘削面積＝埋戻面積＝掘削幅×掘削延長
            {
                計算諸元 model = new()
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                };

                計算諸元List.Add(model);
            }
            //埋戻面積
            {
                計算諸元 model = new()
                {
                    式 = $"埋戻面積＝掘削幅×掘削延長－桝本体面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.桝本体面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                };

                計算諸元List.Add(model);
            }
            //復旧面積
            {
                // This is the only row here that carries a Key and 計算諸元用_計算値, so it is the one row
                // of this block that can be found by key elsewhere.
                計算諸元 model = new()
                {
                    Key = 計算Key.計算諸元_復旧面積,
                    計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                    式 = $"復旧面積＝掘削幅×掘削延長－桝蓋面積－舗装控除面積{Environment.NewLine}{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{計算諸元.桝蓋面積.ConvertTo3DP_Str_計算用()}－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                    単位 = 単位.面積
                };

                計算諸元List.Add(model);
            }

            return 計算諸元List;
        }
        #endregion

        #region 舗装版切断工
        /// <summary>
        /// Produces a single pavement-cutting row. The surface layer's name and thickness choose
        /// the unit price, and whether this is the last section with an attached-pipe trench
        /// decides the cut length.
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(公ます断面ViewModel item, decimal 取付管掘削幅, 丸ます_計算諸元 計算諸元, bool is最終断面flg)
        {
            List<舗装版切断工> 切断Model = new();

            // The deduction is parsed from the raw input string here, but the number text further
            // down formats the original string with StrConvertTo3DP_Str.
            decimal 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            string 表層の名称 = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE, false);
            decimal 表層厚 = decimal.Zero;
            // Any prefix other than "As" is treated as concrete, so the Co thickness lookup is the
            // default path.
            if (表層の名称.Equals("As")) { 表層厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE); }
            else { 表層厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE); }

            string strILB = "";
            // An interlocking or special-block surface overrides the name to "Co" and uses that
            // block's thickness, and it adds a note to the number text saying the cut is not
            // counted.
            if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
            {
                strILB = "※インターロッキングの為計上しない。";
                表層の名称 = "Co";
                表層厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
            }
            else if (舗装Util.Is表層1に特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                strILB = "※特殊ブロックの為計上しない。";
                表層の名称 = "Co";
                表層厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
            }

            decimal 舗装版切断工 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 控除長;
            // When this is the last section and an attached-pipe trench exists, the cut covers
            // both long sides plus the width minus the pipe trench; otherwise it covers only the
            // two long sides. Taking the text's 掘削延長×2 as 2.400, with a width of 1.000, a pipe
            // trench of 0.600 and a deduction of 0.100, the result is 2.700 in the first case and
            // 2.300 in the second.
            if (is最終断面flg && 取付管掘削幅 > decimal.Zero)
            {
                舗装版切断工 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 取付管掘削幅 - 控除長;
            }
            else
            {
                舗装版切断工 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
            }

            string strCal, strNum;

            // Repeats the condition at 134 so the formula text matches the branch that produced
            // the value; change both conditions together.
            if (is最終断面flg && 取付管掘削幅 > decimal.Zero)
            {
                strCal = "掘削延長×2＋掘削幅－取付管掘削幅－控除長";
                strNum = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2＋{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}－{取付管掘削幅.ConvertTo3DP_Str_計算用()}－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{舗装版切断工.ConvertTo3DP_Str_計算用()}　{strILB}";
            }
            else
            {
                strCal = "掘削延長×2－控除長";
                strNum = $"{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}×2－{item.共通_掘削埋戻_切断控除長.StrConvertTo3DP_Str()}＝{舗装版切断工.ConvertTo3DP_Str_計算用()}　{strILB}";
            }


            // The price lookup sees the name and thickness after any ILB or special-block
            // override, so those surfaces are priced as concrete cutting.
            単価EntityDataModel data = 単価Util.単価情報の取得_舗装切断工(表層の名称, 表層厚);

            計算Key 計算key = (計算Key)(表層の名称 == "As" ? 計算Key.Asカッタ入 : 計算Key.Coカッタ入);

            切断Model.Add(new 舗装版切断工()
            {
                Key = 計算key,
                タイプ = $"{表層の名称}切断{Environment.NewLine}舗装版切断工",
                計算式_文字 = strCal,
                計算式_数式 = strNum,
                式 = $"{strCal}{Environment.NewLine}{strNum}",
                計算値 = 舗装版切断工.ConvertTo3DP_Str_計算用(),
                清算値 = 舗装Util.IsILB_Or_特B(item.舗装構成, item.復旧タイプCODE) ? "0" : "",
                単位 = data.単位,
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = data.単価コード,
                単価名称 = data.名称 + data.形状,
                CIVILコード = data.CIVILコード
            });


            return 切断Model;
        }
        #endregion

        #region 舗装版破砕工
        /// <summary>
        /// Adds two rows for each pavement material the composition contains: a breaking row
        /// measured by area and a disposal row measured by area times that layer's thickness. The
        /// four checks are independent, so a mixed composition produces several pairs, and a
        /// composition matching none of them gives an empty list.
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(公ます断面ViewModel item, 丸ます_計算諸元 計算諸元)
        {
            List<舗装版破砕工> 破砕Model = new();

            decimal 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            // Both volumes are computed up front whether or not that material is present; each is
            // only used inside its own branch.
            decimal As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal As量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, As厚);
            decimal Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal Co量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Co厚);


            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE))
            {
                // Reinforced concrete changes only the name passed to the two price lookups; the
                // thickness and volume are the same as for plain concrete.
                string 名称 = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE) ? "Co有筋" : "Co";

                単価EntityDataModel data = 単価Util.単価情報の取得_舗装版破砕工(名称, Co厚, item.施工区分CODE);
                単価EntityDataModel data1 = 単価Util.単価情報の取得_アスコン等処分工(名称, item.施工区分CODE);

                string cal = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
                string num = String.Empty;


                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co舗装版破砕工,
                    タイプ = $"Co舗装版破砕工",
                    計算式_文字 = cal,
                    計算式_数式 = num,
                    式 = cal,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });

                // The disposal quantity is a volume, for example 1.000 of breaking area times
                // 0.150 of thickness gives 0.150, while the breaking row above reports the area
                // itself.
                string cal1 = $"舗装版破砕面積×Co厚";
                string num1 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{Co厚.ConvertTo3DP_Str_計算用()}＝{Co量.ConvertTo3DP_Str_計算用()}";

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = $"Co処分{Environment.NewLine}アスコン等処分工",
                    計算式_文字 = cal1,
                    計算式_数式 = num1,
                    式 = $"{cal1}{Environment.NewLine}{num1}",
                    計算値 = Co量.ConvertTo3DP_Str_計算用(),
                    単位 = data1.単位,
                    単価 = data1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data1.CIVILコード
                });
            }

            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE))
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.施工区分CODE);
                単価EntityDataModel data1 = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE);

                string cal = $"舗装版破砕工＝舗装版破砕面積＝{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}";
                string num = String.Empty;

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = $"As舗装版破砕工",
                    計算式_文字 = cal,
                    計算式_数式 = num,
                    式 = cal,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });

                string cal1 = $"舗装版破砕面積×As厚";
                string num1 = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{As量.ConvertTo3DP_Str_計算用()}";

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = $"As処分{Environment.NewLine}アスコン等処分工",
                    計算式_文字 = cal1,
                    計算式_数式 = num1,
                    式 = $"{cal1}{Environment.NewLine}{num1}",
                    計算値 = As量.ConvertTo3DP_Str_計算用(),
                    単位 = data1.単位,
                    単価 = data1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data1.CIVILコード
                });
            }


            // Interlocking blocks are priced as concrete demolition instead of pavement breaking
            // and are disposed of at the "Co" disposal price. Both rows carry the same
            // area-times-ILB-thickness volume.
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE))
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE);
                単価EntityDataModel data1 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE);

                decimal ILB厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);

                string cal = $"舗装版破砕面積×インターロッキング厚";
                string num = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{ILB厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, ILB厚).ConvertTo3DP_Str_計算用()}";

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし{Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = cal,
                    計算式_数式 = num,
                    式 = $"{cal}{Environment.NewLine}{num}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });

                // The disposal row shows only the word formula; its value is the demolition volume
                // recomputed from the same inputs.
                string cal1 = $"アスコン等処分工＝Coこわし量";

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = cal1,
                    計算式_数式 = String.Empty,
                    式 = $"{cal1}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, ILB厚).ConvertTo3DP_Str_計算用(),
                    単位 = data1.単位,
                    単価 = data1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data1.CIVILコード
                });
            }


            // The special-block branch mirrors the interlocking branch, using the special-block
            // thickness and its own Keys.
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                単価EntityDataModel data = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE);
                単価EntityDataModel data1 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE);

                decimal 特B厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);

                string cal = $"舗装版破砕面積×特殊ブロック厚";
                string num = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{特B厚.ConvertTo3DP_Str_計算用()}＝{計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用()}";

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = $"Coこわし{Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = cal,
                    計算式_数式 = num,
                    式 = $"{cal}{Environment.NewLine}{num}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
                    単位 = data.単位,
                    単価 = data.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data.CIVILコード
                });

                string cal1 = $"アスコン等処分工＝Coこわし量";

                破砕Model.Add(new 舗装版破砕工()
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = $"Co処分",
                    計算式_文字 = cal1,
                    計算式_数式 = String.Empty,
                    式 = $"{cal1}",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
                    単位 = data1.単位,
                    単価 = data1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = data1.CIVILコード
                });
            }





            return 破砕Model;
        }
        #endregion

        #region 路盤砕石
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(公ます断面ViewModel item, 丸ます_計算諸元 計算諸元)
        {
            // Roadbed crushed-stone rows are built entirely by the base service from the section's
            // codes, the pavement composition and the breaking area.
            return base.掘削工_路盤砕石List作成(item.施工区分CODE, item.発生土処分方法CODE, item.復旧タイプCODE, 計算諸元.舗装版破砕面積, item.舗装構成);
        }
        #endregion

        #region 遮断砂

        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(公ます断面ViewModel item, 丸ます_計算諸元 計算諸元)
        {
            List<掘削工_路盤掘削_遮断砂> 路盤遮断砂Model = new();

            decimal 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
            // A zero sand thickness means the composition has no isolation sand layer, so the
            // method returns an empty list without looking up any prices.
            if (遮断砂厚.Equals(decimal.Zero)) { return 路盤遮断砂Model; }
            decimal 遮断砂量 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);
            単価EntityDataModel data = 単価Util.単価情報の取得_遮断砂_掘削工();
            // The disposal price depends on the construction class and the spoil disposal method,
            // and the disposal row reuses the excavated sand volume.
            単価EntityDataModel data1 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.施工区分CODE, item.発生土処分方法CODE);

            string cal = $"舗装版破砕面積×遮断砂厚";
            string num = $"{計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()}×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{遮断砂量.ConvertTo3DP_Str_計算用()}";

            路盤遮断砂Model.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = 計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = $"遮断砂掘削{Environment.NewLine}掘削工",
                計算式_文字 = cal,
                計算式_数式 = num,
                式 = $"{cal}{Environment.NewLine}{num}",
                計算値 = 遮断砂量.ConvertTo3DP_Str_計算用(),
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード
            });

            string cal1 = $"発生土処分工＝遮断砂掘削量";

            路盤遮断砂Model.Add(new 掘削工_路盤掘削_遮断砂()
            {
                Key = 計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = $"遮断砂処分",
                計算式_文字 = cal1,
                計算式_数式 = String.Empty,
                式 = $"{cal1}",
                計算値 = 遮断砂量.ConvertTo3DP_Str_計算用(),
                単位 = data1.単位,
                単価 = data1.単価コード,
                単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data1.CIVILコード
            });

            return 路盤遮断砂Model;
        }
        #endregion

        #region 路床掘削
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(公ます断面ViewModel item, 丸ます_計算諸元 計算諸元)
        {
            List<掘削工_路床掘削> 路床掘削Model = new();

            // Excavation below the pavement uses the existing pavement thickness, so the subgrade
            // depth is 掘削深 minus that thickness.
            decimal 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();
            decimal 裏菅土量 = item.桝_裏管土量.ConvertToDecimal();

            単価EntityDataModel data = 単価Util.単価情報の取得_路床_掘削工();
            単価EntityDataModel data1 = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE);

            string strPlus = "";
            string strNum1 = "";
            // The "＋裏管土量" term is added to the formula text only when the extra soil volume is
            // positive, which keeps the text free of a "＋0.000" suffix.
            if (裏菅土量 > decimal.Zero)
            {
                strPlus = "＋裏管土量";
                strNum1 = "＋" + 裏菅土量.ConvertTo3DP_Str_計算用();
            }

            // Using the text's formula, an excavation area of 1.200, a depth of 1.500, an existing
            // pavement of 0.100, a deduction of 0.050 and no extra soil give 1.200×1.400−0.050 =
            // 1.630. The spoil disposal row below reuses this value.
            decimal 掘削量 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.掘削深 - 既設舗装厚) - 掘削控除量 + 裏菅土量;
            string cal = $"掘削面積×(掘削深－既設舗装厚)－掘削控除量{strPlus}";
            string num = $"{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{既設舗装厚.ConvertTo3DP_Str_計算用()})－{掘削控除量.ConvertTo3DP_Str_計算用()}{strNum1}＝{掘削量.ConvertTo3DP_Str_計算用()}";

            路床掘削Model.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_路床掘削掘削工,
                タイプ = $"路床掘削{Environment.NewLine}掘削工",
                計算式_文字 = cal,
                計算式_数式 = num,
                式 = $"{cal}{Environment.NewLine}{num}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード
            });


            string cal1 = $"発生土処分工＝路床掘削量";

            路床掘削Model.Add(new 掘削工_路床掘削()
            {
                Key = 計算Key.路床掘削工_土砂処分,
                タイプ = "発生土処分",
                計算式_文字 = cal1,
                計算式_数式 = String.Empty,
                式 = $"{cal1}",
                計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                単位 = data1.単位,
                単価 = data1.単価コード,
                単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data1.CIVILコード
            });


            return 路床掘削Model;
        }
        #endregion

        #region 埋戻工
        /// <summary>
        /// Builds four rows: the backfill quantity, a transport row with the same quantity, a
        /// read-only "管控除" heading, and a read-only row that shows how the pipe deduction is worked
        /// out.
        /// </summary>
        public List<埋戻工> 埋戻工List作成(公ます断面ViewModel item, bool 施工単価使用, int 新設取付管コード, int 桝コード, string 公ます_掘削幅, 丸ます_計算諸元 計算諸元)
        {
            List<埋戻工> 埋戻工List = new();

            decimal 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            decimal 桝基礎厚 = 桝Util.桝基礎厚の取得(桝コード);
            decimal 桝本体外径 = 桝Util.桝本体外径の取得(桝コード);
            // The per-metre deduction depends on the new attached-pipe code and the 施工単価使用 flag.
            decimal m当り掘削埋戻控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管コード, 施工単価使用);
            decimal 管控除;
            decimal 埋戻控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();
            decimal 裏菅土量 = item.桝_裏管土量.ConvertToDecimal();

            // For pipe codes 21 and 22 the deduction is measured along the shared 公ます_掘削幅; every
            // other code measures it along this section's 掘削延長.
            if (新設取付管コード == 21 || 新設取付管コード == 22) { 管控除 = 管控除の計算(m当り掘削埋戻控除量, 公ます_掘削幅.ConvertToString(), 桝本体外径); }
            else { 管控除 = 管控除の計算(m当り掘削埋戻控除量, 計算諸元.掘削延長.ConvertToString(), 桝本体外径); }

            // This local depth is the backfill depth. It is the excavation depth less the new
            // pavement and the manhole foundation, and it differs from 計算諸元.掘削深.
            decimal 掘削深 = 計算諸元.掘削深 - 新設舗装厚 - 桝基礎厚;

            // The backfill uses 埋戻面積, which already excludes the manhole body. Pipe and manual
            // deductions are subtracted and any positive extra soil is added back.
            decimal 埋戻 = 計算Util.体積計算(計算諸元.埋戻面積, 掘削深) - 管控除 - 埋戻控除量 + 裏菅土量;

            string strPlus = "";
            string strNum1 = "";
            if (裏菅土量 > decimal.Zero)
            {
                strPlus = "＋裏管土量";
                strNum1 = "＋" + 裏菅土量.ConvertTo3DP_Str_計算用();
            }

            単価EntityDataModel data = 単価Util.単価情報の取得_埋戻工();
            単価EntityDataModel data1 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);


            string cal = $"埋戻面積×(掘削深－新設舗装厚－桝基礎厚)－管控除－埋戻控除量{strPlus}";
            string num = $"{計算諸元.埋戻面積.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削深.ConvertTo3DP_Str_計算用()}－{新設舗装厚.ConvertTo3DP_Str_計算用()}－{桝基礎厚.ConvertTo3DP_Str_計算用()})－{管控除.ConvertTo3DP_Str_計算用()}－{埋戻控除量.ConvertTo3DP_Str_計算用()}{strNum1}＝{埋戻.ConvertTo3DP_Str_計算用()}";

            埋戻工List.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = $"埋戻{Environment.NewLine}埋戻工",
                計算式_文字 = cal,
                計算式_数式 = num,
                式 = $"{cal}{Environment.NewLine}{num}",
                計算値 = 埋戻.ConvertTo3DP_Str_計算用(),
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード
            });

            // The transport row has no タイプ and takes its price from the improved-soil transport
            // method; its quantity always equals the backfill.
            埋戻工List.Add(new 埋戻工()
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = $"埋戻運搬工＝埋戻工",
                計算式_数式 = String.Empty,
                式 = $"埋戻運搬工＝埋戻工",
                計算値 = 埋戻.ConvertTo3DP_Str_計算用(),
                単位 = data1.単位,
                単価 = data1.単価コード,
                単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data1.CIVILコード
            });


            // The two rows flagged 変更不可行フラグ carry no Key or price, so they serve as fixed
            // explanatory lines under the backfill.
            埋戻工List.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                式 = $"管控除"
            });

            string strCal, strNum;
            // This must use the same 21/22 test as the 管控除 calculation above so that the
            // explanation shows the same length basis.
            if (新設取付管コード == 21 || 新設取付管コード == 22)
            {
                strCal = $"m当り控除量×(掘削幅－桝本体外径)";
                // The explanation works out the product inline with 体積計算 from the per-metre value
                // and the length minus the body diameter, instead of reading 管控除. Its 計算値 is left
                // empty, so this row adds no quantity.
                strNum = $"{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×({公ます_掘削幅.ConvertToDecimal().ConvertTo3DP_Str_計算用()}－{桝本体外径.ConvertTo3DP_Str_計算用()})＝{計算Util.体積計算(m当り掘削埋戻控除量, (公ます_掘削幅.ConvertToDecimal() - 桝本体外径)).ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                strCal = $"m当り控除量×(掘削延長－桝本体外径)";
                strNum = $"{m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用()}×({計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}－{桝本体外径.ConvertTo3DP_Str_計算用()})＝{計算Util.体積計算(m当り掘削埋戻控除量, (計算諸元.掘削延長 - 桝本体外径)).ConvertTo3DP_Str_計算用()}";
            }


            埋戻工List.Add(new 埋戻工()
            {
                変更不可行フラグ = true,
                計算式_文字 = strCal,
                計算式_数式 = strNum,
                タイプ = $"新設取付管",
                式 = $"{strCal}{Environment.NewLine}{strNum}",
                計算値 = "",
                単位 = "m3"
            });


            return 埋戻工List;
        }
        #endregion

        #region 管布設工
        /// <summary>
        /// Returns a laying row only for the 公ますOnly case, and an empty list otherwise.
        /// </summary>
        public List<管布設工> 管布設工List作成(公ます断面ViewModel item, bool is公ますOnly, int 桝コード, string 公ます_掘削幅, int 新設取付管CODE, int 施工単価使用CODE)
        {
            List<管布設工> 管布設工List = new();

            if (!is公ますOnly) { return 管布設工List; }

            decimal 桝本体外径 = 桝Util.桝本体外径の取得(桝コード);
            // The laid length is the shared excavation width less the manhole body's outer
            // diameter; for example, 1.000 − 0.400 gives 0.600.
            decimal 公ます_布設長 = 公ます_掘削幅.ConvertTo3DP_計算用() - 桝本体外径;

            string cal = $"管布設工＝（掘削幅－桝本体外径）＝{公ます_掘削幅.ConvertTo3DP_計算用()}－{桝本体外径.ConvertTo3DP_Str_計算用()}＝{公ます_布設長.ConvertTo3DP_Str_計算用()}";
            string num = string.Empty;

            // The laid length is also passed to the price lookup, so the chosen unit price can
            // depend on it as well as on the pipe code and the 施工単価使用 code.
            単価EntityDataModel data = 単価Util.単価情報の取得_取付管布設工(item.施工区分CODE, 新設取付管CODE, 施工単価使用CODE, 公ます_布設長);

            管布設工List.Add(new 管布設工()
            {
                Key = 計算Key.取付管布設工,
                タイプ = $"取付管布設",
                計算式_文字 = cal,
                計算式_数式 = num,
                式 = cal,
                計算値 = 公ます_布設長.ConvertTo3DP_Str_計算用(),
                清算値 = "0",
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード
            });

            return 管布設工List;
        }
        #endregion

        #region 桝接続工
        public List<桝接続工> 桝接続工List作成(公ます断面ViewModel item, bool is公ますOnly)
        {
            List<桝接続工> 桝接続工List = new();

            // With no connection count entered and no 公ますOnly case, no row is produced; in the
            // 公ますOnly case a row is always made.
            if (String.IsNullOrWhiteSpace(item.桝_接続口数) && !is公ますOnly) { return 桝接続工List; }

            string num = item.桝_接続口数;
            // The 公ますOnly case ignores the entered count and uses exactly one connection.
            if (is公ますOnly) { num = "1"; }

            string cal = $"桝接続工＝{num}";
            string num1 = String.Empty;


            単価EntityDataModel data = 単価Util.単価情報の取得_ます接続工();

            桝接続工List.Add(new 桝接続工()
            {
                Key = 計算Key.桝接続工_桝接続,
                タイプ = $"桝接続",
                計算式_文字 = cal,
                計算式_数式 = num1,
                式 = cal,
                計算値 = num.ConvertToString(),
                清算値 = is公ますOnly ? "0" : String.Empty,
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード
            });

            return 桝接続工List;
        }
        #endregion
    }
}
