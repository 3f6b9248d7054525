using 精算システム_公ます.Const;
using 精算システム_公ます.Util.Extension;
using System;
using System.Linq;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// Each quantity result is cut at the fourth decimal through ConvertTo3DP_Str and then parsed
    /// back to decimal.
    /// </summary>
    public class 計算Util
    {

        /// <summary>
        /// 延長計算メソッド
        /// 小数点第4位を切捨て
        /// w 直長
        /// x 延長
        /// </summary>
        /// <param name="w"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static decimal 延長計算(decimal w, decimal x)
        {
            // With w 1.2345 and x 3, the product 3.7035 becomes 3.703.
            return (w * x).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// 面積計算メソッド
        /// 小数点第4位を切捨て
        /// w 幅
        /// h 高さ
        /// </summary>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <returns></returns>
        public static decimal 面積計算(decimal w, decimal h)
        {
            return (h * w).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// 体積計算メソッド
        /// 小数点第4位を切捨て
        /// a 面積
        /// v 縦横
        /// </summary>
        /// <param name="a"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static decimal 体積計算(decimal a, decimal v)
        {
            return (a * v).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// 体積計算メソッド ３辺用
        /// 小数点第4位を切捨て
        /// w 幅
        /// h 高さ
        /// v 長さ
        /// </summary>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static decimal 体積計算(decimal w, decimal h, decimal v)
        {
            return (w * h * v).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// 比率計算メソッド
        /// 小数点第4位を切捨て
        /// v 入力
        /// r 比率
        /// </summary>
        /// <param name="v"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static decimal 比率計算(decimal v, decimal r)
        {
            return (v * r).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// 積算の合計
        /// 小数点第4位を切捨て
        /// </summary>
        /// <param name="a1"></param>
        /// <param name="a2"></param>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <returns></returns>
        public static decimal 積算の合計(decimal a1, decimal a2, decimal b1, decimal b2)
        {
            // Both products are added before a single cut, so each term keeps its full precision
            // until the end.
            decimal a = a1 * a2;

            decimal b = b1 * b2;

            return (a + b).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// 金額計算メソッド
        /// </summary>
        /// <param name="単価"></param>
        /// <param name="合計"></param>
        /// <returns></returns>
        public static string 金額計算(string 単価, string 合計)
        {
            decimal a = 単価.ConvertToDecimal();

            decimal b = 合計.ConvertToDecimal();

            decimal c = a * b;

            // Truncates toward zero to a whole number: 123.9 gives 123 and -5.5 gives -5.
            return Math.Truncate(c).ToString();
        }

        /// <summary>
        /// 消費税額計算
        /// </summary>
        /// <param name="金額"></param>
        /// <returns></returns>
        public static decimal 消費税額計算(decimal 金額)
        {
            // The rate with the highest ID is used. An empty list makes First throw.
            decimal a = CacheDataStore.消費税List.OrderByDescending((Model.EntityDataModel.Master.消費税EntityDataModel d) => d.ID).First().消費税;
            // With a rate of 0.1, an amount of 1999 gives 199.9, which is truncated to 199.
            return Math.Truncate(金額 * a);
        }

        /// <summary>
        /// 合算
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static decimal 合算(decimal a, decimal b)
        {
            // The sum is cut like the other results, so digits past the third decimal are dropped.
            return (a + b).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }
    }
}
