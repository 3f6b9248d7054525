/*
 * Looks up rows of the cached 桝 tables by ComboBoxCode and turns them into type flags, areas,
 * thicknesses, names and material lists for the 精算 calculations. Most lookups filter
 * CacheDataStore.桝List by code; the material methods then match 桝材料List or 桝蓋材料List on the found
 * row's 名称 (and 桝深 for materials). When a code has no row, most methods log a debug line and
 * return a fallback value instead of throwing. 桝材料データの取得 is the exception: it rethrows, so
 * 桝材料のデータの取得 passes that failure on to its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Service;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// Stateless static helpers that only read CacheDataStore, so the lists there must be loaded
    /// before any of them are called.
    /// </summary>
    public class 桝Util
    {
        /// <summary>
        /// First throws when no row has this code, and the catch then returns a newly constructed
        /// model instead of null, so callers such as 桝本体面積の取得 and 桝本体外径の取得 get that model's default
        /// values rather than an exception.
        /// </summary>
        public static 桝EntityDataModel 桝データの取得(int code)
        {
            try
            {
                return CacheDataStore.桝List
                            .Where(a => a.ComboBoxCode.Equals(code))
                            .First();
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]桝データの取得に失敗しました。");
                return new 桝EntityDataModel();
            }
        }
        /// <summary>
        /// A missing 桝 code throws a new Exception with only the message, dropping the original
        /// one; a 桝 row with no material row matching both 名称 and 桝深 returns null instead.
        /// </summary>
        public static 桝材料EntityDataModel 桝材料データの取得(int code)
        {
            try
            {
                var 桝データ = CacheDataStore.桝List
                                              .Where(a => a.ComboBoxCode.Equals(code)).First();

                return CacheDataStore.桝材料List
                                     .Where(a => a.名称 == 桝データ.名称 && a.桝深 == 桝データ.桝深)
                                     .FirstOrDefault();
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]桝データの取得に失敗しました。");
                throw new Exception($"[Error]桝データの取得に失敗しました。");
            }
        }
        /// <summary>
        /// Returns true when タイプ contains "小". An unknown code also returns true, which is what
        /// makes 桝基礎厚の取得 fall back to 0.100.
        /// </summary>
        public static bool Is小型桝(int code)
        {
            try
            {
                if (CacheDataStore.桝List
                                              .Where(a => a.ComboBoxCode.Equals(code))
                                              .First().タイプ.Contains("小"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return true;
            }
        }
        /// <summary>
        /// Derived only from the absence of "L" in タイプ, so every non-L type counts as 丸型. An
        /// unknown code also returns true.
        /// </summary>
        public static bool Is丸型桝(int code)
        {
            try
            {
                if (CacheDataStore.桝List
                                              .Where(a => a.ComboBoxCode.Equals(code))
                                              .First().タイプ.Contains("L"))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return true;
            }
        }
        /// <summary>
        /// Returns true only for タイプ containing "小L"; an unknown code returns false.
        /// </summary>
        public static bool Is小L型桝(int code)
        {
            try
            {
                if (CacheDataStore.桝List
                                              .Where(a => a.ComboBoxCode.Equals(code))
                                              .First().タイプ.Contains("小L"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return false;
            }
        }
        /// <summary>
        /// The plain Contains("L") check is also true for "小L" types, so IsL型桝 and Is小L型桝 can both
        /// be true for one code.
        /// </summary>
        public static bool IsL型桝(int code)
        {
            try
            {
                if (CacheDataStore.桝List
                                              .Where(a => a.ComboBoxCode.Equals(code))
                                              .First().タイプ.Contains("L"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return false;
            }
        }
        /// <summary>
        /// Passes through 桝データの取得, so an unknown code gives the default 掘削埋戻控除面積 of a fresh model.
        /// </summary>
        public static decimal 桝本体面積の取得(int 桝コード)
        {
            return 桝データの取得(桝コード).掘削埋戻控除面積;
        }

        /// <summary>
        /// Chooses the area column by lid code. 0 and any unlisted code use Co舗装控除面積, while 1, 4
        /// and 5 use 鉄舗装控除面積; for example, code 4 reads 鉄舗装控除面積. The value goes through
        /// ConvertTo3DP_Str with the 小数点第4位以下切り捨て setting and is parsed back with ConvertToDecimal.
        /// </summary>
        public static decimal 桝蓋面積の取得(int 桝コード, int 桝蓋コード)
        {
            var 桝データ = 桝データの取得(桝コード);
            //①Co蓋コードの場合
            if (桝蓋コード.Equals(0))
            {
                return DecimalExtension.ConvertTo3DP_Str(桝データ.Co舗装控除面積, ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
            }
            else if (桝蓋コード.Equals(1) || 桝蓋コード.Equals(4) || 桝蓋コード.Equals(5))
            {
                return DecimalExtension.ConvertTo3DP_Str(桝データ.鉄舗装控除面積, ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();

            }
            //②上記以外
            return DecimalExtension.ConvertTo3DP_Str(桝データ.Co舗装控除面積, ApplicationSettings.小数の扱い.小数点第4位以下切り捨て).ConvertToDecimal();
        }

        /// <summary>
        /// Gives 0.100 for a 小型 桝 and 0.150 otherwise. Because Is小型桝 handles its own lookup
        /// failure, an unknown code yields 0.100; the zero fallback here is reached only if this
        /// method's own parsing throws.
        /// </summary>
        public static decimal 桝基礎厚の取得(int 桝コード)
        {
            try
            {
                if (Is小型桝(桝コード))
                {
                    return decimal.Parse("0.100");
                }
                return decimal.Parse("0.150");
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return decimal.Parse("0");
            }
        }
        /// <summary>
        /// Reads 上部構造厚 straight from the cached row and returns zero when the code is missing.
        /// </summary>
        public static decimal 桝上部構造厚の取得(int 桝コード)
        {
            try
            {
                return CacheDataStore.桝List
                                .Where(a => a.ComboBoxCode == 桝コード)
                                .First().上部構造厚;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return decimal.Parse("0");
            }
        }
        /// <summary>
        /// Like 桝本体面積の取得, an unknown code yields the fresh model's default 桝本体外径.
        /// </summary>
        public static decimal 桝本体外径の取得(int 桝コード)
        {
            var 桝データ = 桝データの取得(桝コード);
            return 桝データ.桝本体外径;
        }

        /// <summary>
        /// Builds a name-to-count map from the ten 材料 slots, skipping any slot whose name is blank
        /// or whitespace. Counts stay strings exactly as stored. A missing 材料 row gives an empty
        /// map, but an unknown 桝 code throws from 桝材料データの取得. If two slots hold the same name,
        /// Dictionary.Add throws ArgumentException.
        /// </summary>
        public static Dictionary<string, string> 桝材料のデータの取得(int 公ます_新設桝CODE)
        {
            var 桝材料データ = 桝材料データの取得(公ます_新設桝CODE);
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (桝材料データ == null)
            {
                return result;
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料1))
            {
                result.Add(桝材料データ.材料1, 桝材料データ.材料1個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料2))
            {
                result.Add(桝材料データ.材料2, 桝材料データ.材料2個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料3))
            {
                result.Add(桝材料データ.材料3, 桝材料データ.材料3個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料4))
            {
                result.Add(桝材料データ.材料4, 桝材料データ.材料4個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料5))
            {
                result.Add(桝材料データ.材料5, 桝材料データ.材料5個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料6))
            {
                result.Add(桝材料データ.材料6, 桝材料データ.材料6個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料7))
            {
                result.Add(桝材料データ.材料7, 桝材料データ.材料7個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料8))
            {
                result.Add(桝材料データ.材料8, 桝材料データ.材料8個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料9))
            {
                result.Add(桝材料データ.材料9, 桝材料データ.材料9個数);
            }
            if (!string.IsNullOrWhiteSpace(桝材料データ.材料10))
            {
                result.Add(桝材料データ.材料10, 桝材料データ.材料10個数);
            }
            return result;
        }
        /// <summary>
        /// Maps the lid code to the 蓋種類 text used in 桝蓋材料List. The mapping is 0 Co蓋, 1 鉄蓋, 4
        /// 鉄蓋(T-20), 5 鉄蓋(T-25), 2 ﾀｲﾙ蓋 and 3 ﾚﾝｶﾞ蓋, then the row is found by the 桝 row's 名称 plus
        /// that 蓋種類.
        /// </summary>
        public static Dictionary<string, string> 桝蓋材料のデータの取得(int 公ます_新設桝CODE, int 公ます_新設桝蓋CODE)
        {
            var 桝データ = 桝データの取得(公ます_新設桝CODE);
            string 蓋種類;
            if (公ます_新設桝蓋CODE.Equals(0)) { 蓋種類 = "Co蓋"; }
            else if (公ます_新設桝蓋CODE.Equals(1)) { 蓋種類 = "鉄蓋"; }
            else if (公ます_新設桝蓋CODE.Equals(4)) { 蓋種類 = "鉄蓋(T-20)"; }
            else if (公ます_新設桝蓋CODE.Equals(5)) { 蓋種類 = "鉄蓋(T-25)"; }
            else if (公ます_新設桝蓋CODE.Equals(2)) { 蓋種類 = "ﾀｲﾙ蓋"; }
            else if (公ます_新設桝蓋CODE.Equals(3)) { 蓋種類 = "ﾚﾝｶﾞ蓋"; }
            else { 蓋種類 = ""; }
            var 桝蓋材料データ = CacheDataStore.桝蓋材料List
                                                .Where(a=>a.名称.Equals(桝データ.名称))
                                                .Where(a => a.蓋種類.Equals(蓋種類))
                                                .FirstOrDefault();
            // Only names are reported, so every value is an empty string. No matching row returns
            // an empty map, and identical 蓋 and 縁塊_人孔口環_人孔鉄枠 names make the second Add throw.
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (桝蓋材料データ == null)
            {
                return result;
            }
            if (!string.IsNullOrWhiteSpace(桝蓋材料データ.蓋))
            {
                result.Add(桝蓋材料データ.蓋, "");
            }
            if (!string.IsNullOrWhiteSpace(桝蓋材料データ.縁塊_人孔口環_人孔鉄枠))
            {
                result.Add(桝蓋材料データ.縁塊_人孔口環_人孔鉄枠, "");
            }
            return result;
        }
        /// <summary>
        /// A missing code returns the generic name "桝" so callers still get displayable text.
        /// </summary>
        public static string 桝名称の取得(int 桝コード)
        {
            try
            {
                return CacheDataStore.桝List
                                                .Where(a => a.ComboBoxCode == 桝コード)
                                                .First().名称;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return "桝";
            }
        }
        /// <summary>
        /// Returns the row's 掘削長, or zero when the code is missing, so that 桝 then adds no
        /// excavation length.
        /// </summary>
        public static decimal 桝掘削延長の取得(int 桝コード)
        {
            try
            {
                return CacheDataStore.桝List
                                .Where(a => a.ComboBoxCode == 桝コード)
                                .First().掘削長;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog($"[Error]新設桝コードが桝テーブルにありません。");
                return decimal.Zero;
            }
        }
    }
}
