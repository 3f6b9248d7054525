/*
 * Builds code-to-name dictionaries for combo boxes. The source is either a DataTable's CODE and
 * NAME columns or cached combo-box rows filtered by KEY. The dictionary can be led by a -1 key
 * mapped to an empty string as the blank choice.
 */
using 精算システム_公ます.Util.Extension;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace 精算システム_公ます.Util.UI
{
    public class ComboBoxUtil
    {
        /// <summary>
        /// 取得したデータをList型に変換
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static Dictionary<int, string> DtConvertToDic(DataTable dt)
        {

            Dictionary<int, string> dic = new Dictionary<int, string>
            {
                { -1, string.Empty }
            };
            // A CODE that repeats or cannot convert to int makes this throw, so the table must
            // hold unique integer codes.
            Dictionary<int, string> a = dt.AsEnumerable()
                                          .ToDictionary(row => Convert.ToInt32(row["CODE"]),
                                                        row => Convert.ToString(row["NAME"]));

            // Concat places the blank entry first; rebuilding the dictionary throws if any row
            // also uses code -1.
            return dic.Concat(a).ToDictionary(c => c.Key, c => c.Value);

        }

        /// <summary>
        /// 変数テーブルをリスト型に変換
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Dictionary<int, string> ListConvertToDic(string key,bool blankData = true)
        {

            Dictionary<int, string> dic = new Dictionary<int, string>();
            if (blankData) dic.Add(-1, string.Empty);
            // Only cached rows whose KEY equals the given key are kept, and a CODE repeated among
            // them throws.
            Dictionary<int, string> a = CacheDataStore.ComboBoxDataList
                                          .Where(x => x.KEY.Equals(key))
                                          .ToDictionary(row => Convert.ToInt32(row.CODE),
                                                        row => Convert.ToString(row.NAME));
            // With blankData true, a cached -1 code collides with the blank entry and throws; with
            // false, the result holds only the cached rows.
            return dic.Concat(a).ToDictionary(c => c.Key, c => c.Value);

        }
    }
}
