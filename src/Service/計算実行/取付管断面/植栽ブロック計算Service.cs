/*
 * Calculates and presents a planting-block 取付管断面. 計算諸元作成 converts view-model strings into a
 * 植栽ブロック_計算諸元 holding areas and layer thicknesses. The two list builders read that object to
 * produce display formula rows and 復旧 cost rows. 復旧List作成 also looks up unit prices through 単価Util
 * and adds a block-material row only when the construction type code is 1.
 */
using System;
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
    public class 植栽ブロック計算Service : 取付管断面計算BaseService
    {
        public 植栽ブロック計算Service() : base()
        {
        }

        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <param name="取付管_掘削幅"></param>
        /// <param name="取付管断面vm"></param>
        /// <returns></returns>
        public 植栽ブロック_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // A blank 掘削幅 on the section falls back to the 取付管_掘削幅 argument.
            var 掘削幅 = (string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) ? 取付管_掘削幅 : 取付管断面vm.掘削幅).ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // Unlike the earth-excavation service, each derived area is passed through
            // ConvertTo3DP_計算用 again after the arithmetic. ブロック面積 and 復旧面積 use the same
            // expression, so 0.6 × 5.0 − 0.5 gives 2.5 for both, while 掘削面積 and 埋戻面積 are 3.0.
            var ブロック面積 = (計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積).ConvertTo3DP_計算用();

            var 掘削面積 = (計算Util.面積計算(掘削幅, 掘削延長)).ConvertTo3DP_計算用();
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = (計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積).ConvertTo3DP_計算用();

            var ブロック厚 = 取付管断面vm.植栽ブロック_ブロック厚.ConvertTo3DP_計算用();
            var 基礎Co厚 = 取付管断面vm.植栽ブロック_基礎Co厚.ConvertTo3DP_計算用();
            var 砕石厚 = 取付管断面vm.植栽ブロック_砕石厚.ConvertTo3DP_計算用();
            // 総厚 is the plain sum of the three layer thicknesses, for example 0.06 + 0.10 + 0.10 =
            // 0.26.
            var 総厚 = ブロック厚 + 基礎Co厚 + 砕石厚;

            // ブロック施工タイプ keeps the raw code from the view model so that 復旧List作成 can test it for 1.
            var 計算 = new 植栽ブロック_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),

                舗装控除面積 = 舗装控除面積,

                ブロック面積 = ブロック面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,

                ブロック厚 = ブロック厚,
                基礎Co厚 = 基礎Co厚,
                砕石厚 = 砕石厚,
                総厚 = 総厚,

                ブロック施工タイプ = 取付管断面vm.植栽ブロック_ブロック施工タイプCODE,
            };
            return 計算;
        }

        /// <summary>
        /// 計算諸元List作成
        /// </summary>
        /// <param name="data"></param>
        /// <param name="計算諸元"></param>
        /// <returns></returns>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 植栽ブロック_計算諸元 計算諸元)
        {
            var list = new List<計算諸元>();

            list.Add(new 計算諸元
            {
                式 = $"掘削幅＝{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() } 掘削延長＝{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }",
                単位 = 単位.長さm
            });
            list.Add(new 計算諸元
            {
                式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2\r\n（{ 計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用() }＋{ 計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用() }）/2＝{ 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用() }",
                単位 = 単位.長さm
            });
            list.Add(new 計算諸元
            {
                式 = $"ブロック面積＝掘削幅×掘削延長－舗装控除面積\r\n{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }－{ 計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用() }＝{ 計算諸元.ブロック面積.ConvertTo3DP_Str_計算用() }",
                単位 = 単位.面積
            });
            list.Add(new 計算諸元
            {
                式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }＝{ 計算諸元.掘削面積.ConvertTo3DP_Str_計算用() }",
                単位 = 単位.面積
            });
            // Only the 復旧面積 row carries a Key and a 計算諸元用_計算値, so it is the only row built here
            // that can be identified by key and that exposes a value apart from its text.
            list.Add(new 計算諸元
            {
                Key = 計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = $"復旧面積＝掘削幅×掘削延長－舗装控除面積\r\n{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() }×{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }－{ 計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用() }＝{ 計算諸元.復旧面積.ConvertTo3DP_Str_計算用() }",
                単位 = 単位.面積
            });
            list.Add(new 計算諸元
            {
                //ブロック厚ボックスの文字列のみ使用して計算を行わない
                式 = $"植栽ブロック ブロック厚＝{ 計算諸元.ブロック厚.ConvertTo3DP_Str_計算用() } 基礎Co厚＝{ 計算諸元.基礎Co厚.ConvertTo3DP_Str_計算用() } 基礎砕石厚＝{ 計算諸元.砕石厚.ConvertTo3DP_Str_計算用() }\r\n      総厚＝{ 計算諸元.総厚.ConvertTo3DP_Str_計算用() }",
                単位 = 単位.長さm
            });

            return list;
        }

        /// <summary>
        /// 復旧List作成
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public List<復旧> 復旧List作成(取付管断面ViewModel item, 植栽ブロック_計算諸元 計算諸元)
        {
            var list = new List<復旧>();

            // The setting row's quantity is the excavation width itself (for example 0.6), not an
            // area. Its numeric formula part is left empty, so 式 holds only the text form.
            var 単価 = 単価Util.単価情報の取得_植栽ブロック設置工();

            var 計算式_文字 = $"植栽ブロック設置工＝掘削幅＝{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() }";
            var 計算式_数式 = string.Empty;
            list.Add(new 復旧
            {
                Key = 計算Key.植栽ブロック設置工,
                タイプ = "植栽ブロック設置",

                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = $"{ 計算式_文字 }",
                計算値 = 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                単位 = 単価.単位,
                単価 = 単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価.CIVILコード,
            });

            //植栽ブロック1:一体型の場合 地覆ブロックの材料を表示
            if (計算諸元.ブロック施工タイプ.Equals(1))
            {
                // The material row is priced by the section's 植栽ブロック_ブロックCODE, has a fixed
                // quantity of "1" and sets no 施工区分. For any other type code the list contains just
                // the setting row.
                var 単価2 = 単価Util.単価情報の取得_植栽ブロック材料(item.植栽ブロック_ブロックCODE);
                list.Add(new 復旧
                {
                    Key = 計算Key.植栽ブロック材料,

                    タイプ = "植栽ブロック材料",
                    計算値 = "1",
                    単位 = 単価2.単位,
                    単価 = 単価2.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価2.CIVILコード),
                    CIVILコード = 単価2.CIVILコード,
                });
            }

            return list;
        }
    }
}
