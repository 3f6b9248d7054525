/*
 * Reads a boundary-block section's input strings into numeric calculation values, then renders
 * those values as display formula rows and as restoration line items. 計算諸元作成 must run first. Its
 * 境界ブロック_計算諸元 result is the only source of numbers for 計算諸元List作成 and 復旧List作成, which only read
 * it. The inputs are converted once with ConvertTo3DP_計算用, so the formulas and restoration rows
 * show the same converted values.
 */
using System;
using System.Collections.Generic;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using static 精算システム_公ます.Const.公ます属性;
using static 精算システム_公ます.Const.単位;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    public class 境界ブロック計算Service : 取付管断面計算BaseService
    {
        #region 計算諸元

        /// <summary>
        /// Converts the section's input strings and derives the areas and total thickness from
        /// them. 取付管_掘削幅 is used only as a fallback width.
        /// </summary>
        public 境界ブロック_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // A null, empty or whitespace-only section width falls back to the 取付管_掘削幅 argument.
            // Any other value, including zero, is taken from the section.
            var 掘削幅 = string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) ? 取付管_掘削幅.ConvertTo3DP_計算用() : 取付管断面vm.掘削幅.ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用();
            var 下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用();
            var 平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // ブロック面積 and 復旧面積 use the same expression, so they are always equal. 掘削面積 and 埋戻面積
            // skip the deduction. For example, if the width is 0.6, the length is 2.0 and the
            // deduction is 0.2, then 掘削面積 is 1.2 and ブロック面積 is 1.0, assuming 面積計算 multiplies as
            // the formula text states.
            var ブロック面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill area is the excavation area value itself, not a separate calculation.
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            var ブロック厚 = 取付管断面vm.境界ブロック_ブロック厚.ConvertTo3DP_計算用();
            var 基礎Co厚 = 取付管断面vm.境界ブロック_基礎Co厚.ConvertTo3DP_計算用();
            var 砕石厚 = 取付管断面vm.境界ブロック_砕石厚.ConvertTo3DP_計算用();
            // Total thickness adds block, foundation concrete and crushed stone. For example, 0.15
            // + 0.10 + 0.10 = 0.35.
            var 総厚 = ブロック厚 + 基礎Co厚 + 砕石厚;
            var ブロック施工タイプ = 取付管断面vm.境界ブロック_ブロック施工タイプCODE;

            return new 境界ブロック_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 上流側掘削深,
                下流側掘削深 = 下流側掘削深,
                平均掘削深 = 平均掘削深,
                舗装控除面積 = 舗装控除面積,
                ブロック面積 = ブロック面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                ブロック厚 = ブロック厚,
                基礎Co厚 = 基礎Co厚,
                砕石厚 = 砕石厚,
                総厚 = 総厚,
                ブロック施工タイプ = ブロック施工タイプ
            };
        }

        /// <summary>
        /// Builds six display rows in a fixed order. Each row formats values already stored in 計算諸元
        /// rather than recomputing them, so the text always matches the computed results.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 境界ブロック_計算諸元 計算諸元)
        {
            var 式リスト = new List<計算諸元>();

            式リスト.Add(new 計算諸元()
            {
                式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} " +
                    $"掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });

            式リスト.Add(new 計算諸元()
            {
                式 = "平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine +
                    $"（{計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用()}" +
                    $"＋{計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用()}）" +
                    $"/2＝{計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });

            式リスト.Add(new 計算諸元()
            {
                式 = "ブロック面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}" +
                    $"×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}" +
                    $"－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}" +
                    $"＝{計算諸元.ブロック面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });

            式リスト.Add(new 計算諸元()
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長" +
                    $"＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}" +
                    $"×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}" +
                    $"＝{計算諸元.掘削面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });

            // This is the only row given a Key and a raw 計算諸元用_計算値, which makes the restoration
            // area the one entry here that can be found by key.
            式リスト.Add(new 計算諸元()
            {
                Key = 公ます属性.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = "復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                    $"{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}" +
                    $"×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}" +
                    $"－{計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用()}" +
                    $"＝{計算諸元.復旧面積.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.面積
            });

            式リスト.Add(new 計算諸元()
            {
                式 = $"境界ブロック ブロック厚＝{計算諸元.ブロック厚.ConvertTo3DP_Str_計算用()}" +
                     $" 基礎Co厚＝{計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用()}" +
                     $" 基礎砕石厚＝{計算諸元.砕石厚.ConvertTo3DP_Str_計算用()}" +
                     Environment.NewLine +
                     $"      総厚＝{計算諸元.総厚.ConvertTo3DP_Str_計算用()}",
                単位 = Const.単位.長さm
            });

            return 式リスト;
        }
        #endregion

        #region 復旧
        /// <summary>
        /// Builds the restoration items. The installation row is always added, and a material row
        /// is added only for construction type 1.
        /// </summary>
        public List<復旧> 復旧List作成(取付管断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            var 復旧list = new List<復旧>();

            var data = 単価Util.単価情報の取得_境界ブロック設置工();
            // The installation quantity is the excavation width. 計算式_数式 stays empty, so the text
            // formula is the only formula shown.
            var 式_文字 = $"境界ブロック設置工＝掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}";
            var 式_数式 = string.Empty;

            復旧list.Add(new 復旧()
            {
                Key = 公ます属性.計算Key.境界ブロック設置工,
                タイプ = "境界ブロック設置",
                計算式_文字 = 式_文字,
                計算式_数式 = 式_数式,
                式 = 式_文字,
                計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                単位 = data.単位,
                単価 = data.単価コード,
                単価名称 = 単価Util.単価名称の取得(data.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = data.CIVILコード,

            });

            //境界ブロック材料 使用分のみ
            if (計算諸元.ブロック施工タイプ.Equals(1))
            {
                // Unit price data for the material comes from the section's block code. The row
                // has a fixed quantity of 1 and sets no 施工区分.
                var data1 = 単価Util.単価情報の取得_境界ブロック材料(item.境界ブロック_ブロックCODE);
                復旧list.Add(new 復旧()
                {
                    Key = 公ます属性.計算Key.境界ブロック材料,
                    タイプ = "境界ブロック材料",
                    計算値 = "1",
                    単位 = data1.単位,
                    単価 = data1.単価コード,
                    単価名称 = 単価Util.単価名称の取得(data1.CIVILコード),
                    CIVILコード = data1.CIVILコード,
                });
            }

            // The list holds either one row or two, with installation always first.
            return 復旧list;
        }
        #endregion




    }
}
