/*
 * Works out the excavation figures for an earth-dig 公ます section and turns them into display lines
 * for the calculation sheet. 計算諸元作成 takes the row's own width and depth, falling back to the
 * 公ます-wide values when these are blank. 計算諸元List作成 then formats the figures it returns.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行.公ます断面
{
    /// <summary>
    /// 土砂堀計算のサービスクラスです。
    /// </summary>
    public class 土砂堀計算Service : 断面計算BaseService
    {
        /// <summary>
        /// 計算諸元を作成してViewModelで返却する
        /// </summary>
        public 土砂堀_計算諸元 計算諸元作成(string 公ます_掘削幅, string 桝掘削深, 公ます断面ViewModel item)
        {
            // A blank or whitespace width on the row uses 公ます_掘削幅 instead. Depth falls back to
            // 桝掘削深 in the same way. Length has no fallback.
            decimal 掘削幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 公ます_掘削幅.ConvertToDecimal() : item.掘削幅.ConvertToDecimal();
            decimal 掘削深 = string.IsNullOrWhiteSpace(item.掘削深) ? 桝掘削深.ConvertToDecimal() : item.掘削深.ConvertToDecimal();
            decimal 掘削延長 = item.掘削延長.ConvertToDecimal();
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // Backfill area equals excavation area, both width × length, as the display formula
            // states: a width of 0.6 and a length of 2.0 give 1.2.
            decimal 埋戻面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            return new 土砂堀_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削深 = 掘削深,
                掘削延長 = 掘削延長,
                埋戻面積 = 埋戻面積,
                掘削面積 = 掘削面積,
            };
        }

        /// <summary>
        /// 計算諸元Listを作成してViewModelで返却する
        /// </summary>
        public List<計算諸元> 計算諸元List作成(公ます断面ViewModel data, 土砂堀_計算諸元 計算諸元)
        {
            return new List<計算諸元>
            {
                new 計算諸元
                {
                    // The first line lists the three inputs in metres. The second line recomputes
                    // the area from the stored width and length, rather than reading the stored
                    // area fields.
                    式 = $"掘削幅＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()} 掘削延長＝{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()} 掘削深＝{計算諸元.掘削深.ConvertTo3DP_Str_計算用()}",
                    単位 = Const.単位.長さm
                },
                new 計算諸元
                {
                    式 = $"掘削面積＝埋戻面積＝掘削幅×掘削延長＝{計算諸元.掘削幅.ConvertTo3DP_Str_計算用()}×{計算諸元.掘削延長.ConvertTo3DP_Str_計算用()}＝{計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長).ConvertTo3DP_Str_計算用()}",
                    単位 = Const.単位.面積
                },
            };
        }
    }
}
