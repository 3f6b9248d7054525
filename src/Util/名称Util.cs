/*
 * Turns numeric or string codes into the display names used on screens and drawing forms. Most
 * public names delegate to a private lookup over the cached ComboBox list, each passing one KEY
 * such as C001 or C027. Paving names come from the cached paving list. Other methods map codes
 * through hard-coded switch tables. The drawing paving-material method shortens a full material
 * name from 舗装Util to a set abbreviation by prefix. The cache lookups return an empty string
 * rather than throwing when nothing matches.
 */
using System;
using System.Linq;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Util
{
    public class 名称Util
    {
        /// <summary>
        /// ComboBoxマスターから名称を取得する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string ComboBox名称取得(string key, int code)
        {
            // First() throws when no row has both the KEY and the CODE. The catch turns that, or
            // any other exception while querying, into an empty string, so callers cannot tell a
            // missing code from an empty name.
            try
            {
                // KEY is compared with string Equals and CODE with int Equals, so both must match
                // exactly; with duplicate rows the first in list order wins.
                return CacheDataStore.ComboBoxDataList.Where(a => a.KEY.Equals(key)).Where(a => a.CODE.Equals(code)).Select(a => a.NAME).First();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 舗装マスターから名称を取得する。
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string 舗装名称取得(string code)
        {
            try
            {
                // Blank or whitespace codes short-circuit to an empty string without touching the
                // cache.
                if (string.IsNullOrWhiteSpace(code))
                {
                    return string.Empty;
                }
                // The name is the two name columns joined with no separator, e.g. 名称1 "A" and 名称2
                // "B" give "AB"; this joined form is also what 舗装コード取得 matches against.
                return CacheDataStore.舗装List
                    .Where(a => a.コード.Equals(code))
                    .Select(a => a.名称1 + a.名称2)
                    .First();
            }
            catch (Exception)
            {
                // Any exception, including no row with that コード, gives an empty string, the same
                // result as a blank code.
                return "";
            }
        }

        /// <summary>
        /// 舗装マスターからコードを取得する。
        /// </summary>
        /// <param name="舗装名称"></param>
        /// <returns></returns>
        private static string 舗装コード取得(string 舗装名称)
        {
            try
            {
                // Blank names return empty without searching the list.
                if (string.IsNullOrWhiteSpace(舗装名称))
                {
                    return string.Empty;
                }
                // This is the reverse of 舗装名称取得: a name is found only if it equals 名称1 + 名称2
                // exactly, and if several rows share that joined name the first row's コード is
                // returned.
                return CacheDataStore.舗装List
                    .Where(a => (a.名称1 + a.名称2).Equals(舗装名称))
                    .Select(a => a.コード)
                    .First();
            }
            catch (Exception)
            {
                // An unknown name yields an empty string, the same as a blank input.
                return "";
            }
        }

        /// <summary>
        /// 工事番号ListからValue(工事番号)を返します
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 工事番号名称(int code) => ComboBox名称取得("C001", code);

        /// <summary>
        /// 路面状況ListからValue(名称)を返します
        /// 新設桝路面状況コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 公ます路面状況名称(int code) => ComboBox名称取得("C003", code);

        /// <summary>
        /// 路面状況ListからValue(名称)を返します
        /// 取付管路面状況コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 取付管路面状況名称(int code) => ComboBox名称取得("C004", code);

        /// <summary>
        /// 新設桝復旧名称ListからValue(名称)を返します
        /// 新設桝 復旧工種コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 復旧タイプ名称(int code) => ComboBox名称取得("C010", code);

        /// <summary>
        /// 施工区分ListからValue(名称)を返します
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 施工区分名称(int code) => ComboBox名称取得("C027", code);

        /// <summary>
        /// 境界ブロック名称ListからValue(名称)を返します
        /// 新設桝までの境界ブロックの種類コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 公ます_境界ブロック名称(int code) => ComboBox名称取得("C015", code);

        /// <summary>
        /// L形側溝(公ます→取付管 区間)ブロック名称ListからValue(名称)を返します
        /// 取付管までのL形側溝ブロックの種類コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 取付管_L形側溝ブロック名称(int code) => ComboBox名称取得("C017", code);

        /// <summary>
        /// 街渠(公ます→取付管 区間)ブロック名称ListからValue(名称)を返します
        /// 取付管まで街渠ブロックの種類コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 取付管_街渠ブロック名称(int code) => ComboBox名称取得("C020", code);

        /// <summary>
        /// 植栽(公ます→取付管 区間)ブロック名称ListからValue(名称)を返します
        /// 取付管までの植栽ブロックの種類コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 取付管_植栽ブロック名称(int code) => ComboBox名称取得("C023", code);

        /// <summary>
        /// 歩道止石ブロック名称ListからValue(名称)を返します
        /// 取付管までの歩道止石ブロックの種類コード
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string 取付管_歩道止石ブロック名称(int code) => ComboBox名称取得("C025", code);

        /// <summary>
        /// 舗装名称をReturnする
        /// </summary>
        /// <returns></returns>
        public static string 舗装名称(string 舗装code) => 舗装名称取得(舗装code);

        /// <summary>
        /// 公ます施工単価単価マスタから名称を取得する。
        /// </summary>
        /// <param name="路面状況コード"></param>
        /// <returns></returns>
        public static string 公ます路面状況名称の取得(int 路面状況コード)
        {
            // This is a hard-coded table independent of the cache. Code -1 and any code outside -1
            // to 4 both give "舗装(歩)"; for example, 7 returns "舗装(歩)".
            switch (路面状況コード)
            {
                case -1:
                    return "舗装(歩)";
                case 0:
                    return "桝";
                case 1:
                    return "境界ブロック";
                case 2:
                    return "土砂堀";
                case 3:
                    return "特殊堀";
                case 4:
                    return "セットバック舗装";
                default:
                    return "舗装(歩)";
            }
        }

        /// <summary>
        /// 取付管施工単価マスタから名称を取得する。
        /// </summary>
        /// <param name="路面状況コード"></param>
        /// <returns></returns>
        public static string 取付管路面状況名称の取得(int 路面状況コード)
        {
            // Codes 0 to 10 each map to their own name; code 0 and every unlisted code, such as -1
            // or 11, return the same "舗装(歩)".
            switch (路面状況コード)
            {
                case 0:
                    return "舗装(歩)";
                case 1:
                    return "舗装(車)";
                case 2:
                    return "街渠";
                case 3:
                    return "L形側溝";
                case 4:
                    return "境界ブロック";
                case 5:
                    return "歩道止石";
                case 6:
                    return "植栽ブロック";
                case 7:
                    return "U字溝";
                case 8:
                    return "植樹帯";
                case 9:
                    return "土砂堀";
                case 10:
                    return "特殊堀";
                default:
                    return "舗装(歩)";
            }
        }

        /// <summary>
        /// 図面連絡票用の復旧名称を取得する。
        /// </summary>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static string 図面作成用_復旧名称の取得(int 復旧タイプコード)
        {
            // Codes 0 to 15 each map to one combination of restoration steps; any other code gives
            // an empty string rather than a default name.
            switch (復旧タイプコード)
            {
                case 0:
                    return "仮復旧+本復旧";
                case 1:
                    return "仮復旧（路盤先行）+本復旧";
                case 2:
                    return "即日復旧";
                case 3:
                    return "仮復旧止";
                case 4:
                    return "仮復旧止+仮復旧（路盤先行）";
                case 5:
                    return "仮復旧止+委託復旧";
                case 6:
                    return "仮復旧止+仮復旧（路盤先行）+委託復旧";
                case 7:
                    return "委託復旧";
                case 8:
                    return "現況舗装+仮復旧+本復旧";
                case 9:
                    return "現況舗装+仮復旧（路盤先行）+本復旧";
                case 10:
                    return "現況舗装+本復旧";
                case 11:
                    return "現況舗装+仮復旧+委託復旧";
                case 12:
                    return "現況舗装+仮復旧（路盤先行）+委託復旧";
                case 13:
                    return "現況舗装+委託復旧";
                case 14:
                    return "現況舗装+仮復旧止";
                case 15:
                    return "現況舗装+仮復旧止+仮復旧（路盤先行）";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 図面連絡票用の舗装材名称を取得する。
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <returns></returns>
        public static string 図面作成用_舗装材名称の取得(string 舗装コード)
        {
            // Gets the full material name from 舗装Util, then returns a short label for the first
            // prefix below that the name starts with.
            var 材料名 = 舗装Util.舗装名称の取得(舗装コード);
            // The checks run top to bottom and stop at the first match, so a new prefix that
            // begins with an existing one must be placed above it to be reached. For example, a
            // name starting "Co有筋" returns "有筋ｺﾝｸﾘｰﾄ".
            if (材料名.StartsWith("敷砂"))
            {
                return "敷砂";
            }
            if (材料名.StartsWith("特殊ﾌﾞﾛｯｸ"))
            {
                return "特殊ﾌﾞﾛｯｸ";
            }
            if (材料名.StartsWith("Co有筋"))
            {
                return "有筋ｺﾝｸﾘｰﾄ";
            }
            if (材料名.StartsWith("Co無筋"))
            {
                return "無筋ｺﾝｸﾘｰﾄ";
            }
            if (材料名.StartsWith("密粒ｱｽｺﾝ"))
            {
                return "密粒";
            }
            if (材料名.StartsWith("敷ﾓﾙﾀﾙ"))
            {
                return "敷ﾓﾙﾀﾙ";
            }
            if (材料名.StartsWith("半たわみ性As"))
            {
                return "半たわみ性As";
            }
            if (材料名.StartsWith("発生材使用"))
            {
                return "発生材";
            }
            // Both this prefix and the next one give the same label "粗粒改質Ⅱ".
            if (材料名.StartsWith("粗粒度ｱｽｺﾝ改質Ⅱ号"))
            {
                return "粗粒改質Ⅱ";
            }
            if (材料名.StartsWith("粗粒土ｱｽｺﾝ改質Ⅱ号"))
            {
                return "粗粒改質Ⅱ";
            }
            // Reached only when neither modified type II prefix matched; plain coarse names return
            // "粗粒".
            if (材料名.StartsWith("粗粒ｱｽｺﾝ"))
            {
                return "粗粒";
            }
            if (材料名.StartsWith("ｾﾒﾝﾄ処理混合物"))
            {
                return "セメ処理";
            }
            if (材料名.StartsWith("ｾﾒﾝﾄ処理混合物"))
            {
                return "セメ処理";
            }
            if (材料名.StartsWith("しゃ断層用砂"))
            {
                return "しゃ断砂";
            }
            if (材料名.StartsWith("細粒ｱｽｺﾝ"))
            {
                return "細粒";
            }
            // Recycled names start with "再生", so they do not match the plain "密粒ｱｽｺﾝ" prefix above
            // and reach their own checks here.
            if (材料名.StartsWith("再生密粒ｱｽｺﾝ"))
            {
                return "再生密粒";
            }
            if (材料名.StartsWith("再生粗粒ｱｽｺﾝ"))
            {
                return "再生粗粒";
            }
            if (材料名.StartsWith("再生細粒ｱｽｺﾝ"))
            {
                return "再生細粒";
            }
            // Likewise, "再生安定処理路盤材" is distinct from the later "安定処理路盤材" prefix, which gives
            // "ｱｽ処理" instead of "再生ｱｽ処理".
            if (材料名.StartsWith("再生安定処理路盤材"))
            {
                return "再生ｱｽ処理";
            }
            if (材料名.StartsWith("高粘土改質As"))
            {
                return "高粘土改質ｱｽ";
            }
            if (材料名.StartsWith("開粒2号"))
            {
                return "開粒2号";
            }
            if (材料名.StartsWith("開粒1号"))
            {
                return "開粒1号";
            }
            // This matches the plain stabilised base material; the recycled variant is caught
            // above.
            if (材料名.StartsWith("安定処理路盤材"))
            {
                return "ｱｽ処理";
            }
            // Prefixes from here on include a space before the grade, so names must use that exact
            // spacing to match; RM40 and RM30 map to hyphenated labels like "RM-40".
            if (材料名.StartsWith("再生粒調砕石 RM40"))
            {
                return "RM-40";
            }
            if (材料名.StartsWith("再生粒調砕石 RM30"))
            {
                return "RM-30";
            }
            if (材料名.StartsWith("再生ｸﾗｯｼｬﾗﾝ砕石 RC40"))
            {
                return "RC-40";
            }
            if (材料名.StartsWith("再生ｸﾗｯｼｬﾗﾝ砕石 RC30"))
            {
                return "RC-30";
            }
            if (材料名.StartsWith("粒調砕石 M40"))
            {
                return "M-40";
            }
            if (材料名.StartsWith("粒調砕石 M30"))
            {
                return "M-30";
            }
            // Names starting with this prefix return the abbreviation "ILB".
            if (材料名.StartsWith("ｲﾝﾀｰﾛｯｷﾝｸﾞ"))
            {
                return "ILB";
            }
            if (材料名.StartsWith("ｸﾗｯｼｬﾗﾝ砕石 C40"))
            {
                return "C-40";
            }
            if (材料名.StartsWith("ｸﾗｯｼｬﾗﾝ砕石 C30"))
            {
                return "C-30";
            }
            // Names matching none of the prefixes, including an empty name, give an empty string.
            return string.Empty;
        }
    }
}
