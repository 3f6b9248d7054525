/*
 * Builds the calculation inputs for an earth-excavation 取付管断面 and turns them into display rows.
 * 計算諸元作成 converts the view model's strings and derives the areas, then returns a 土砂堀_計算諸元.
 * 計算諸元List作成 reads only that object to produce three formula lines, so it has to be given the
 * result of the first method.
 */
using System.Collections.Generic;
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    public class 土砂堀計算Service : 取付管断面計算BaseService
    {
        public 土砂堀計算Service() : base()
        {
        }

        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <param name="取付管_掘削幅"></param>
        /// <param name="取付管断面vm"></param>
        /// <returns></returns>
        public 土砂堀_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            // A blank or whitespace 掘削幅 on the section falls back to the 取付管_掘削幅 argument, so the
            // caller's value acts as the default width.
            var 掘削幅 = (string.IsNullOrWhiteSpace(取付管断面vm.掘削幅) ? 取付管_掘削幅 : 取付管断面vm.掘削幅).ConvertTo3DP_計算用();
            var 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            var 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // 舗装版破砕面積 and 復旧面積 are built from the same expression, excavated area minus the
            // pavement deduction. For width 0.6, length 5.0 and a deduction of 0.5, both are 2.5,
            // while 掘削面積 and 埋戻面積 stay at 3.0.
            var 舗装版破砕面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            var 埋戻面積 = 掘削面積;
            var 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            var 計算 = new 土砂堀_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用(),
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
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 土砂堀_計算諸元 計算諸元)
        {
            // The rows are width and length, average depth, and the shared excavation/backfill
            // area. The average-depth line only displays the Cal_ values converted earlier; no
            // averaging happens here.
            var list = new List<計算諸元>
            {
                new 計算諸元
                {
                    式 = $"掘削幅＝{ 計算諸元.掘削幅.ConvertTo3DP_Str_計算用() } 掘削延長＝{ 計算諸元.掘削延長.ConvertTo3DP_Str_計算用() }",
                    単位 = 単位.長さm
                },
                new 計算諸元
                {
                    式 = $"平均掘削深＝（上流側掘削深＋下流側掘削深）/2\r\n（{ 計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用() }＋{ 計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用() }）/2＝{ 計算諸元.平均掘削深.ConvertTo3DP_Str_計算用() }",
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
    }
}
