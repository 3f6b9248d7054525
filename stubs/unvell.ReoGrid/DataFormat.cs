// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System;
using System.Globalization;

namespace unvell.ReoGrid.DataFormat
{
    /// <summary>セルの書式の種類。</summary>
    public enum CellDataFormatFlag
    {
        General,
        /// <summary>
        /// Only General and Number exist here, whereas ReoGrid also defines DateTime, Percent,
        /// Currency, Text and Custom.
        /// </summary>
        Number,
    }

    /// <summary>数値書式。入れ子の引数型の入れ物で、整形処理は内部用。</summary>
    public static class NumberDataFormatter
    {
        /// <summary>数値書式の引数。</summary>
        public class NumberFormatArgs
        {
            public bool UseSeparator { get; set; }

            public short DecimalPlaces { get; set; } = 2;

            public NumberNegativeStyle NegativeStyle { get; set; } = NumberNegativeStyle.Minus;
        }

        /// <summary>負数の表示方法。</summary>
        [Flags]
        public enum NumberNegativeStyle : byte
        {
            Minus = 1,
        }

        /// <summary>数値（double, int, decimal など）かどうか。</summary>
        internal static bool IsNumeric(object v) =>
            v is double || v is float || v is decimal || v is int || v is long || v is short || v is byte
            || v is uint || v is ulong || v is ushort || v is sbyte;

        /// <summary>数値か数値文字列（前後空白・桁区切りを許す）を double にする。</summary>
        internal static bool TryGetNumber(object v, out double d)
        {
            d = 0;
            if (v == null || v is bool) return false;
            if (IsNumeric(v)) { d = Convert.ToDouble(v, CultureInfo.CurrentCulture); return true; }
            if (!(v is string s)) return false;
            s = s.Trim();
            if (s.Length == 0) return false;
            var style = NumberStyles.Float;
            return double.TryParse(s, style, CultureInfo.CurrentCulture, out d)
                || double.TryParse(s.Replace(",", ""), style, CultureInfo.CurrentCulture, out d);
        }

        /// <summary>数値を書式どおりの文字列にする（例: 桁区切りあり・小数3桁で "1,234.500"）。</summary>
        internal static string Format(object value, NumberFormatArgs args)
        {
            args = args ?? new NumberFormatArgs();
            var fmt = (args.UseSeparator ? "#,##0" : "0")
                + (args.DecimalPlaces > 0 ? "." + new string('0', args.DecimalPlaces) : "");
            return ((IFormattable)value).ToString(fmt, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>セル書式の整形器。</summary>
    public interface IDataFormatter
    {
        string FormatCell(Cell cell);

        bool PerformTestFormat();
    }
}
