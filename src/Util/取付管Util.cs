/*
 * Looks up per-meter attachment-pipe values and display names from cached master lists, choosing
 * the source by a flag: when is施工単価の使用 is true it searches the construction unit-price list (or
 * ComboBox key C005), otherwise the pipe list (or key C006). Each method takes the first row
 * matching the code. When no row matches or a conversion fails, it logs a debug message and
 * returns a constant default instead of throwing.
 */
using System;
using System.Linq;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Service;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Util
{
    public class 取付管Util
    {
        public static decimal m当り掘削埋戻控除量の取得(int 取付管コード, bool is施工単価の使用)
        {
            try
            {
                if (is施工単価の使用)
                {
                    // The value is parsed through its string form, so a stored value that does not
                    // parse as a decimal falls into the catch just like a missing code.
                    return decimal.Parse(CacheDataStore.取付管施工単価List.Where(a => a.ComboBoxCode.Equals(取付管コード)).First().m当たり掘削_埋戻控除m3.ConvertToString());
                }
                else
                {
                    return decimal.Parse(CacheDataStore.管List.Where(a => a.ID.Equals(取付管コード)).First().m当たり掘削_埋戻控除m3.ConvertToString());
                }
            }
            catch (Exception)
            {
                LogService.PrintDebugLog("[Error]新設桝コードが管テーブルにありません。");
                // A constant 0.021 is returned for any lookup or parse failure, so callers always
                // get a number.
                return decimal.Parse("0.021");
            }
        }

        public static string 取付管外径の取得(int 取付管コード, bool is施工単価の使用)
        {
            try
            {
                if (is施工単価の使用)
                {
                    return CacheDataStore.取付管施工単価List.Where(a => a.ComboBoxCode.Equals(取付管コード)).First().呼び径.ConvertToString();
                }
                else
                {
                    return CacheDataStore.管List.Where(a => a.ID.Equals(取付管コード)).First().呼び径.ConvertToString();
                }
            }
            catch (Exception)
            {
                LogService.PrintDebugLog("[Error]新設桝コードが管テーブルにありません。");
                // Any failure, including no matching row, yields the string "150" instead of an
                // exception.
                return "150";
            }
        }

        public static string 取付管名称の取得(int 取付管コード, bool is施工単価の使用)
        {
            try
            {
                if (is施工単価の使用)
                {
                    return CacheDataStore.ComboBoxDataList.Where(a => a.KEY == "C005" && a.CODE == 取付管コード).First().NAME.ConvertToString();
                }
                else
                {
                    return CacheDataStore.ComboBoxDataList.Where(a => a.KEY == "C006" && a.CODE == 取付管コード).First().NAME.ConvertToString();
                }

            }
            catch (Exception)
            {
                LogService.PrintDebugLog("[Error]新設桝コードが管テーブルにありません。");
                return "150";
            }
        }
    }
}
