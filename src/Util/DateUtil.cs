/*
 * Gives the year number held as the string constant 公ますApplication.元号数字, converted to an int.
 */
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// 日付の共通処理
    /// </summary>
    public static class DateUtil
    {
        /// <summary>
        /// 年度（令和の年）
        /// </summary>
        public static int 年度の取得()
        {
            return 公ますApplication.元号数字.ConvertToInt();
        }
    }
}
