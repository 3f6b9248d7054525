/*
 * Decimal helpers that round a value under one of the ApplicationSettings.小数の扱い modes and return
 * it as a fixed-decimal string. The 計算用 variants parse that string back through ConvertToDecimal,
 * so calculations carry exactly the precision that is shown. In the truncating and ceiling modes,
 * negatives are handled on their absolute value and the sign is restored afterwards.
 */
using 精算システム_公ます.Const;
using System;
#nullable enable
namespace 精算システム_公ます.Util.Extension
    {
        public static class DecimalExtension
        {
        /// <summary>
        /// 小数点第３位未満の処理を行い文字列で戻す
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <param name="f">小数点第３位未満の処理</param>
        /// <returns></returns>
        public static string ConvertTo3DP_Str(this decimal decimalNum,ApplicationSettings.小数の扱い f = ApplicationSettings.小数の扱い.小数点第4位四捨五入)
        {
            decimal d;
            // 四捨五入 rounds half away from zero at three places (1.2345 → 1.235). The two sign-aware
            // modes below work on the magnitude, and any other mode value rounds to a whole
            // number.
            switch (f)
            {
                case ApplicationSettings.小数の扱い.小数点第4位四捨五入:
                    d = Math.Round(decimalNum, 3, MidpointRounding.AwayFromZero);
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切り捨て:



                    // 正負の判定
                    decimal w = decimalNum; // 作業用

                    // For negatives, the magnitude is first raised to the next thousandth, so
                    // truncating and restoring the sign moves the value downward: -1.2341 becomes
                    // 1.2341, then 1.235, then -1.235. A positive such as 1.2349 simply becomes
                    // 1.234.
                    bool flg = (w < 0);

                    if (flg)
                    {
                        w *= -1;
                        w = Math.Ceiling(w * 1000) / 1000;
                    }

                    d = Math.Truncate(w * 1000) / 1000;


                    if (flg)
                    {
                        d *= -1;
                    }
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切上げ:


                    // 正負の判定
                    decimal w1 = decimalNum; // 作業用

                    // For negatives, the magnitude goes up at four places and is then cut at
                    // three. The result moves toward zero unless digits beyond the fourth place
                    // tip it: -1.2341 gives -1.234, but -1.2349001 becomes 1.235 before the cut
                    // and gives -1.235. Positives go straight to the ceiling, 1.2341 → 1.235.
                    bool flg1 = (w1 < 0);

                    if (flg1)
                    {
                        w1 *= -1;
                        w1 = Math.Ceiling(w1 * 10000) / 10000;
                    }

                    d = flg1 ? Math.Truncate(w1 * 1000) / 1000 : Math.Ceiling(w1 * 1000) / 1000;


                    if (flg1)
                    {
                        d *= -1;
                    }
                    break;
                default:
                    // Rounds to a whole number, so 2.5 yields "3.000".
                    d = Math.Round(decimalNum, MidpointRounding.AwayFromZero);
                    break;
            }
            // Always shows three places with the current culture's decimal separator, padding 1.2
            // to "1.200".
            return $"{d:0.000}";
        }

        /// <summary>
        /// 表示用の数値を指定の小数点に変更
        /// 整数、１、小数点第３位
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <returns></returns>
        public static string ConvertTo完了届数量(this decimal decimalNum)
        {
            // Values are sorted into bands by size. Below 0.005, including every negative, shows
            // "0"; 0.005 to under 0.01 is lifted to "0.01"; 0.01 to under 0.05 rounds to two
            // places (0.0345 → "0.03"); 0.05 to under 0.1 is lifted to "0.1"; from 0.1 up it
            // rounds to one place (2.345 → "2.3").
            if (decimalNum < 0.005m)
            {
                return "0";
            }
            else if (0.005m <= decimalNum && decimalNum < 0.010m)
            {
                return "0.01";
            }
            else if (0.010m <= decimalNum && decimalNum < 0.050m)
            {
                return ConvertTo2DP_Str(decimalNum, ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            else if (0.050m <= decimalNum && decimalNum < 0.100m)
            {
                return "0.1";
            }
            else if(0.100m <= decimalNum)
            {
                return ConvertTo1DP_Str(decimalNum, ApplicationSettings.小数の扱い.小数点第4位四捨五入); ;
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// 小数点第２位未満の処理を行い文字列で戻す
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <param name="f">小数点第２位未満の処理</param>
        /// <returns></returns>
        public static string ConvertTo1DP_Str(this decimal decimalNum, ApplicationSettings.小数の扱い f = ApplicationSettings.小数の扱い.小数点第4位四捨五入)
        {
            decimal d;
            switch (f)
            {
                case ApplicationSettings.小数の扱い.小数点第4位四捨五入:
                    // Rounds half away from zero at one place, so 0.25 → "0.3" and -0.25 → "-0.3".
                    d = Math.Round(decimalNum, 1, MidpointRounding.AwayFromZero);
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切り捨て:
                    // Truncates toward zero, so -0.27 → "-0.2", unlike the downward handling of
                    // negatives in ConvertTo3DP_Str.
                    d = Math.Truncate(decimalNum * 10) / 10;
                    break;
                default:
                    // Rounds to a whole number shown with one decimal, so 2.5 → "3.0".
                    d = Math.Round(decimalNum, MidpointRounding.AwayFromZero);
                    break;
            }

            return $"{d:0.0}";
        }
        /// <summary>
        /// 小数点第３位未満の処理を行い文字列で戻す
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <param name="f">小数点第３位未満の処理</param>
        /// <returns></returns>
        public static string ConvertTo2DP_Str(this decimal decimalNum, ApplicationSettings.小数の扱い f = ApplicationSettings.小数の扱い.小数点第4位四捨五入)
        {
            decimal d;
            switch (f)
            {
                case ApplicationSettings.小数の扱い.小数点第4位四捨五入:
                    d = Math.Round(decimalNum, 2, MidpointRounding.AwayFromZero);
                    break;
                case ApplicationSettings.小数の扱い.小数点第4位以下切り捨て:
                    // Truncates toward zero at two places: 1.239 → "1.23" and -1.239 → "-1.23".
                    d = Math.Truncate(decimalNum * 100) / 100;
                    break;
                default:
                    d = Math.Round(decimalNum, MidpointRounding.AwayFromZero);
                    break;
            }

            return $"{d:0.00}";
        }


        /// <summary>
        /// 計算用小数点処理メソッド
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <returns></returns>
        public static string ConvertTo3DP_Str_計算用(this decimal decimalNum)
        {
            // Uses the sign-aware truncation of ConvertTo3DP_Str, e.g. 2.3456 → "2.345" and
            // -2.3451 → "-2.346".
            return decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
        }

        public static decimal ConvertTo3DP_計算用(this string decimalNum)
        {
            // Text that does not parse becomes 0 before rounding, so the result is 0.
            return decimalNum.ConvertToDecimal().ConvertTo3DP_計算用();
        }

        public static decimal ConvertTo3DP_計算用(this decimal decimalNum)
        {
            // Formatting and re-parsing both use the current culture, so the round trip returns
            // the truncated value as a three-place decimal.
            return decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て)
                             .ConvertToDecimal();
        }

        /// <summary>
        /// 小数点第４位未満の処理を行い文字列で戻す,
        /// 第5位を四捨五入から 小数点第４位を切り捨て
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <returns></returns>
        public static string ConvertTo4DP_Str(this decimal decimalNum)
        {
        // 正負の判定
        // 作業用変数。マイナスの場合は正の数にしてから処理し戻す。
        decimal d;
        decimal w = decimalNum; // 作業用


            // Same sign handling as the truncation mode of ConvertTo3DP_Str, but at four places:
            // -0.12341 → 0.1235 → -0.1235, while 0.12349 → 0.1234.
            bool flg = (w < 0);

            if (flg)
            {
                w *= -1;
                w = Math.Ceiling(w * 10000) / 10000;
            }

            d = Math.Truncate(w * 10000) / 10000;


            if (flg)
            {
                d *= -1;
            }

            return $"{d:0.0000}";
        }

        /// <summary>
        /// 計算用に0.0001まで必要な際の
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <returns></returns>
        public static decimal ConvertTo4DP_計算用(this decimal decimalNum)
        {
            // The value is parsed back from the four-place string, so it carries the same
            // truncation.
            return decimalNum.ConvertTo4DP_Str().ConvertToDecimal();
        }
    }
}
