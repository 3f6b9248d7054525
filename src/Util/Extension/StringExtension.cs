/*
 * Extensions that parse strings with int.TryParse or decimal.TryParse in the current culture,
 * returning null or zero instead of throwing. They also convert objects to strings with an empty
 * or "-1" default and pass values into the DecimalExtension rounding helpers. A null, empty or
 * malformed string always yields the fallback value.
 */
using System;
using System.Linq;
using 精算システム_公ます.Const;

#nullable enable
namespace 精算システム_公ます.Util.Extension
{
    public static class StringExtension
    {
        /// <summary>
        /// string型をNULLableなIntに変換するメソッド
        /// </summary>
        /// <param name="strIntNum"></param>
        /// <returns></returns>
        public static int? ConvertToNullableInt(this string strIntNum)
        {
            // "1.5", "", null and out-of-range text all give null.
            return int.TryParse(strIntNum, out int result) ? result : (int?)null;
        }

        /// <summary>
        /// string型をNULLableなDecimalに変換するメソッド
        /// </summary>
        /// <param name="strDecimalNum"></param>
        /// <returns></returns>
        public static decimal? ConvertToNullableDecimal(this string strDecimalNum)
        {
            return decimal.TryParse(strDecimalNum, out decimal result) ? result : (decimal?)null;
        }

        /// <summary>
        /// string型をIntに変換するメソッド
        /// if null return 0
        /// </summary>
        /// <param name="strIntNum"></param>
        /// <returns></returns>
        public static int ConvertToInt(this string strIntNum)
        {
            // A fractional string such as "1.5" fails int parsing and yields 0, as does a value
            // beyond int range.
            return int.TryParse(strIntNum, out int result) ? result : 0;
        }

        /// <summary>
        /// string型をDecimalに変換するメソッド
        /// if null return 0
        /// </summary>
        /// <param name="strDecimalNum"></param>
        /// <returns></returns>
        public static decimal ConvertToDecimal(this string strDecimalNum)
        {
            // The 0m fallback makes "abc" indistinguishable from "0"; use ConvertToNullableDecimal
            // when a blank must be detected.
            return decimal.TryParse(strDecimalNum, out decimal result) ? result : 0m;
        }
        
        
        /// <summary>
        /// Excel用string型をDecimalに変換するメソッド
        ///  if null or empty return null
        /// </summary>
        /// <param name="strDecimalNum"></param>
        /// <returns></returns>
        public static decimal? ConvertToDecimalForExcel(this string strDecimalNum)
        {
            // Same result as ConvertToNullableDecimal: an unparsable, empty or null string gives
            // null.
            return decimal.TryParse(strDecimalNum, out decimal result) ? result : (decimal?)null;
        }

        /// <summary>
        /// 文字型へ変換：参照型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertToString(this object value)
        {
            return value != null ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// 文字型へ変換：参照型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ComboBoxConvertToString(this object value)
        {
            // A null value maps to "-1", the key ComboBoxUtil gives its blank entry.
            return value != null ? value.ToString() : "-1";
        }


        /// <summary>
        /// 小数点第3位を四捨五入し文字列に戻す
        /// </summary>
        /// <param name="strDecimalNum"></param>
        /// <returns></returns>
        public static string StrConvertTo3DP_Str(this string strDecimalNum)
        {
            // Unparsable text gives "0.000"; otherwise the value is rounded half away from zero at
            // three places ("1.2345" → "1.235").
            return decimal.TryParse(strDecimalNum, out decimal decimalNum)
                   ? decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)
                   : decimal.Zero.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }

        /// <summary>
        /// 清算値まで必要な項目の数値を3DP_Strに変更する場合に使用する
        /// </summary>
        /// <param name="strDecimalNum"></param>
        /// <returns></returns>
        public static string StrConvertTo3DP_Str_清算値(this string strDecimalNum)
        {
            // Parsed values are truncated with the sign-aware rule ("1.2349" → "1.234"), and
            // unparsable text still yields "0.000".
            return decimal.TryParse(strDecimalNum, out decimal decimalNum)
                   ? decimalNum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て)
                   : decimal.Zero.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }


        /// <summary>
        /// MをMmに値を変更
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertMToMm(this object value)
        {
            if (value != null)
            {
                // The value's text is truncated to three places and scaled by 1000, so "1.2345" →
                // 1.234 → 1234.
                decimal result = value.ToString().ConvertTo3DP_計算用() * 1000;
        
                // A zero result, including unparsable text, gives an empty string rather than "0".
                return result != 0 ? Convert.ToInt32(result).ToString() : string.Empty;
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ContainsNonNumeric(this string value)
        {
            // Any character other than an ASCII digit counts, so "-1", "1.5" and full-width digits
            // return true, while an empty string returns false.
            return value.Any(c => !"0123456789".Contains(c));
        }

        /// <summary>
        /// 文字出力用string型からnull or 文字列に変換する（ReoGridUtil.ConvertCellStringData）
        /// </summary>
        public static string ConvertCellStringData(this string value) => UI.ReoGridUtil.ConvertCellStringData(value);
    }
}
