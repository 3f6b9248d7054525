/*
 * Checks the extension methods that turn decimals and strings into the figures shown on statements
 * and completion reports. The tests cover rounding to three decimals under the round or truncate
 * setting, completion-report quantities whose precision depends on size, settlement values, and
 * metres converted to millimetres.
 */
using 精算システム_公ます.Const;
using 精算システム_公ます.Util.Extension;
using Xunit;

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// 計算書・完了届の数値の丸めと単位換算（Util.Extension）
    /// </summary>
    public class 数値変換Tests
    {
        // 扱い: 0 四捨五入, 1 切り捨て（Mono は日本語名の入れ子 enum を属性から読めない）
        [Theory]
        [InlineData("1.2345", 0, "1.235")]
        [InlineData("1.2349", 1, "1.234")]
        [InlineData("-1.2341", 1, "-1.235")]
        public void 小数点第3位への丸めは扱いに従う(string 値, int 扱い, string 期待)
        {
            // The int is cast straight to the enum. The -1.2341 case with truncation expects
            // -1.235, so truncating moves negative values downward, not toward zero.
            Assert.Equal(期待, decimal.Parse(値).ConvertTo3DP_Str((ApplicationSettings.小数の扱い)扱い));
        }

        [Theory]
        [InlineData("0.004", "0")]
        [InlineData("0.007", "0.01")]
        [InlineData("0.034", "0.03")]
        [InlineData("0.06", "0.1")]
        [InlineData("12.34", "12.3")]
        public void 完了届の数量は大きさで桁数が変わる(string 値, string 期待)
        {
            // 0.007 and 0.034 keep two places and 0.06 and 12.34 keep one, so the switch lies
            // between 0.034 and 0.06. Trailing zeros are dropped, so 0.004 gives "0".
            Assert.Equal(期待, decimal.Parse(値).ConvertTo完了届数量());
        }

        [Fact]
        public void 清算値は切り捨てで入力が数値でなければ0()
        {
            Assert.Equal("2.345", "2.3459".StrConvertTo3DP_Str_清算値());
            // Non-numeric input gives zero padded to three places instead of throwing.
            Assert.Equal("0.000", "abc".StrConvertTo3DP_Str_清算値());
        }

        [Fact]
        public void メートルをミリに直し0は空欄()
        {
            Assert.Equal("1250", "1.25".ConvertMToMm());
            Assert.Equal("", "0".ConvertMToMm());
            // Zero and null both give an empty string, so the cell shows blank rather than 0.
            Assert.Equal("", ((object)null).ConvertMToMm());
        }
    }
}
