/*
 * Maps each kind of work item to a unit-price master record (単価EntityDataModel) held in
 * CacheDataStore.単価List, keyed by a CIVILコード string. Most selectors pick a hard-coded code from
 * their arguments, such as 施工区分コード (0 for day, any other value for night), a thickness band or a
 * combo-box code, and from flags in the saved 工事情報ViewModel. Some first consult 舗装List, 単価区分List,
 * 行政区別単価List, 街きょList or 桝List. The is本復旧単独 flags switch to a parallel code family, for example
 * CIVIL-13 to CIVIL-20. A miss can surface as the "?" placeholder from NotFound単価, a null from
 * List.Find, an exception, or a fallback string.
 */
using 精算システム_公ます.Model;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Service;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// 単価Utilクラス
    /// </summary>
    public class 単価Util
    {
        /// <summary>
        /// 単価設定なし
        /// </summary>
        public static string 単価設定なし = "単価設定なし";

        /// <summary>
        /// 単価なしの単価マスター情報を取得する
        /// </summary>
        /// <returns></returns>
        private static 単価EntityDataModel NotFound単価()
        {
            // Builds a new placeholder record on every call, with only 単価コード and CIVILコード set to
            // "?" and every other property left at its default. is本復旧単独の単価 recognises a miss by
            // checking for this "?" in 単価コード, so the marker value must stay in step with that
            // check.
            return new 単価EntityDataModel
            {
                単価コード = "?",
                CIVILコード = "?"
            };
        }

        #region 単価コードテーブルから取得

        /// <summary>
        /// 単価マスター情報を取得する
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得(string CIVILコード)
        {
            // Exact, case-sensitive lookup by CIVILコード. Where(...).First() throws when nothing
            // matches, and the catch turns that into the "?" placeholder, so this method does not
            // let an exception escape. A null argument matches no entry, because
            // string.Equals(null) is false, and it also ends in the placeholder. Most of the
            // lookups that end in 単価情報の取得 rely on this fallback instead of checking for a miss
            // themselves.
            try
            {
                // When several entries share the same CIVILコード, First returns the earliest one in
                // list order.
                単価EntityDataModel 戻り値 = CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(CIVILコード)).First();
                return 戻り値;
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="施工区分コード"></param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_舗装コード(string 舗装コード, int 施工区分コード, bool is本復旧単独の単価を使用する = false)
        {
            try
            {
                // Resolves the pavement row by its コード. An unknown pavement code makes First
                // throw, and the outer catch then returns the "?" placeholder.
                舗装EntityDataModel 舗装EDM = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();
                // If the pavement's 単価コード is null, StartsWith on the next line throws and the
                // result is the "?" placeholder. If it is non-null but does not begin with
                // "CIVIL", the early return below yields a different marker record.
                string CIVILコード = 舗装EDM.単価コード;
                //取得できなかった場合は"単価設定なし"を返す
                if (!CIVILコード.StartsWith("CIVIL"))
                {
                    // The marker record carries 単価設定なし in CIVILコード and leaves 単価コード null, so
                    // callers can tell "pavement has no price configured" apart from the "?"
                    // lookup failure.
                    return new 単価EntityDataModel
                    {
                        CIVILコード = 単価設定なし
                    };
                }
                // Finds the 単価区分 row that lists the pavement's code in any of its four variant
                // columns. The pavement may therefore point at any variant, and the row supplies
                // the one requested. For example, a pavement coded with a row's 本復旧のみ深夜間 value,
                // asked for with 施工区分コード 0 and no flag, resolves to that row's 公ます昼 code.
                単価区分EntityDataModel 単価区分 = CacheDataStore.単価区分List.Where(a => a.公ます昼 == CIVILコード || a.公ます深夜間 == CIVILコード || a.本復旧のみ昼 == CIVILコード || a.本復旧のみ深夜間 == CIVILコード).First();
                // The 本復旧単独 flag is checked first and returns early. 施工区分コード 0 selects the day
                // column, and any other value, not only 1, selects the night column.
                if (is本復旧単独の単価を使用する)
                {
                    if (施工区分コード == 0)
                    {
                        // These lookups use First rather than Find. A variant column whose code is
                        // missing from 単価List throws, and the catch turns that into the "?"
                        // placeholder rather than returning null.
                        return CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(単価区分.本復旧のみ昼)).First();
                    }
                    else
                    {
                        return CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(単価区分.本復旧のみ深夜間)).First();
                    }
                }
                // Without the flag, the same day/night split picks between the row's 公ます昼 and
                // 公ます深夜間 columns.
                if (施工区分コード == 0)
                {
                    return CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(単価区分.公ます昼)).First();
                }
                else
                {
                    return CacheDataStore.単価List.Where(a => a.CIVILコード.Equals(単価区分.公ます深夜間)).First();
                }
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }

        /// <summary>
        /// CIVILコードを取得する
        /// </summary>
        /// <param name="単価コード"></param>
        /// <returns></returns>
        public static string CIVILコードの取得(string 単価コード)
        {
            try
            {
                // Reverse lookup from 単価コード to CIVILコード, returning the first matching entry's
                // code.
                return CacheDataStore.単価List.Where(a => a.単価コード.Equals(単価コード)).First().CIVILコード;
            }
            catch (Exception)
            {
                // Any failure, such as no entry with that 単価コード, is logged and then reported
                // through the sentinel string "単価なし" instead of an exception.
                LogService.PrintDebugLog("[Error]選択されたCIVILコードが単価テーブルにありません。");
                return "単価なし";
            }
        }

        /// <summary>
        /// 単価コードの取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 単価コードの取得(string CIVILコード)
        {
            try
            {
                // 単価情報の取得 handles its own misses, so an unknown CIVILコード comes back here as "?",
                // the placeholder's 単価コード. The "単価なし" return is used only for exceptions raised in
                // this block itself.
                return 単価情報の取得(CIVILコード).単価コード;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog("[Error]選択されたCIVILコードが単価テーブルにありません。");
                return "単価なし";
            }
        }

        /// <summary>
        /// 名称+形状
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 単価名称の取得(string CIVILコード)
        {
            try
            {
                // A null argument throws at StartsWith and ends in the catch, returning "単価なし". A
                // non-CIVIL code returns an empty string without any lookup.
                if (!CIVILコード.StartsWith("CIVIL"))
                {
                    return String.Empty;
                }
                // For an unknown CIVIL code the placeholder has null 名称 and 形状. C# string
                // concatenation treats null as empty, so the result is an empty string. For a
                // record with 名称 "A" and 形状 "B", the result is "AB".
                単価EntityDataModel 単価EDM = 単価情報の取得(CIVILコード);
                return 単価EDM.名称 + 単価EDM.形状;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog("[Error]選択されたCIVILコードが単価テーブルにありません。");
                return "単価なし";
            }
        }

        /// <summary>
        /// 単位の取得
        /// </summary>
        /// <param name="CIVILコード"></param>
        /// <returns></returns>
        public static string 単位の取得(string CIVILコード)
        {
            try
            {
                // An unknown code yields the placeholder, whose 単位 is left unset, so that case
                // returns null rather than "単価なし".
                return 単価情報の取得(CIVILコード).単位;
            }
            catch (Exception)
            {
                LogService.PrintDebugLog("[Error]選択されたCIVILコードが単価テーブルにありません。");
                return "単価なし";
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(路床_掘削工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_路床_掘削工(bool is本復旧単独の単価を使用する = false)
        {
            try
            {
                // Reads the current project's saved settings. The excavation-method flags are
                // tested in a fixed order (機械, 人力, 併用, BF併用), and the first one that is set
                // decides the code, so if several are set, the earlier one wins.
                工事情報ViewModel 工事情報VM = DataStore.工事情報_保存データ呼出();
                // In both branches, a set 機械 flag throws. The outer catch swallows that exception
                // together with its message and returns the "?" placeholder, so callers see a miss
                // rather than an error.
                if (is本復旧単独の単価を使用する)
                {
                    //本復旧単独
                    if (工事情報VM.路床掘削_機械)
                    {
                        //エラーコード
                        throw new Exception("工事情報 路床掘削で「機械」が選択されています。");
                    }
                    else if (工事情報VM.路床掘削_人力)
                    {
                        // The mapping is 人力 to suffix 003, 併用 to 002 and BF併用 to 001. The 本復旧単独
                        // branch uses the CIVIL-19 family and the other branch uses CIVIL-09 with
                        // the same suffixes. List.Find returns null, not the placeholder, when the
                        // code is absent from the list.
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-003"));
                    }
                    else if (工事情報VM.路床掘削_併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-002"));
                    }
                    else if (工事情報VM.路床掘削_BF併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-001"));
                    }
                    else
                    {
                        // No excavation method selected at all returns the "?" placeholder.
                        return NotFound単価();
                    }
                }
                else
                {
                    //公ます復旧
                    if (工事情報VM.路床掘削_機械)
                    {
                        //エラーコード
                        throw new Exception("工事情報 路床掘削で「機械」が選択されています。");
                    }
                    else if (工事情報VM.路床掘削_人力)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-003"));
                    }
                    else if (工事情報VM.路床掘削_併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-002"));
                    }
                    else if (工事情報VM.路床掘削_BF併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-001"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(遮断砂_掘削工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_遮断砂_掘削工(bool is本復旧単独の単価を使用する = false)
        {
            try
            {
                // Same decision table as the 路床 selector, including the identical
                // CIVIL-19/CIVIL-09 codes and suffixes, but it reads the 路盤遮断砂掘削_* group of flags
                // from the saved settings.
                工事情報ViewModel 工事情報VM = DataStore.工事情報_保存データ呼出();
                if (is本復旧単独の単価を使用する)
                {
                    //本復旧単独
                    if (工事情報VM.路盤遮断砂掘削_機械)
                    {
                        //エラーコード
                        throw new Exception("工事情報 路盤遮断砂掘削で「機械」が選択されています。");
                    }
                    else if (工事情報VM.路盤遮断砂掘削_人力)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-003"));
                    }
                    else if (工事情報VM.路盤遮断砂掘削_併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-002"));
                    }
                    else if (工事情報VM.路盤遮断砂掘削_BF併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-001"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    //公ます復旧
                    if (工事情報VM.路盤遮断砂掘削_機械)
                    {
                        //エラーコード
                        throw new Exception("工事情報 路盤遮断砂掘削で「機械」が選択されています。");
                    }
                    else if (工事情報VM.路盤遮断砂掘削_人力)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-003"));
                    }
                    else if (工事情報VM.路盤遮断砂掘削_併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-002"));
                    }
                    else if (工事情報VM.路盤遮断砂掘削_BF併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-001"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(砕石_掘削工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_砕石_掘削工(bool is本復旧単独の単価を使用する = false)
        {
            try
            {
                // Same decision table and codes as the other two excavation selectors, driven by
                // the 路盤砕石掘削_* flags. Changing the code mapping means changing all three selectors
                // together.
                工事情報ViewModel 工事情報VM = DataStore.工事情報_保存データ呼出();
                if (is本復旧単独の単価を使用する)
                {
                    //本復旧単独
                    if (工事情報VM.路盤砕石掘削_機械)
                    {
                        //エラーコード
                        throw new Exception("工事情報 路盤砕石掘削で「機械」が選択されています。");
                    }
                    else if (工事情報VM.路盤砕石掘削_人力)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-003"));
                    }
                    else if (工事情報VM.路盤砕石掘削_併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-002"));
                    }
                    else if (工事情報VM.路盤砕石掘削_BF併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-19-001"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    //公ます復旧
                    if (工事情報VM.路盤砕石掘削_機械)
                    {
                        //エラーコード
                        throw new Exception("工事情報 路盤砕石掘削で「機械」が選択されています。");
                    }
                    else if (工事情報VM.路盤砕石掘削_人力)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-003"));
                    }
                    else if (工事情報VM.路盤砕石掘削_併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-002"));
                    }
                    else if (工事情報VM.路盤砕石掘削_BF併用)
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-09-001"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }


        /// <summary>
        /// 単価マスター情報を取得する(埋戻工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_埋戻工()
        {
            try
            {
                // Only two methods map to codes here: 人力 to CIVIL-10-004 and BF併用 to CIVIL-10-001.
                // There is no 本復旧単独 variant and no 併用 case. 機械 throws and, like the case with no
                // selection, ends in the "?" placeholder.
                工事情報ViewModel 工事情報VM = DataStore.工事情報_保存データ呼出();
                if (工事情報VM.埋戻工の選択_機械)
                {
                    //エラーコード
                    throw new Exception("工事情報 埋戻工の選択で「機械」が選択されています。");
                }
                else if (工事情報VM.埋戻工の選択_人力)
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-004"));
                }
                else if (工事情報VM.埋戻工の選択_BF併用)
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-10-001"));
                }
                else
                {
                    return NotFound単価();
                }
            }
            catch (Exception)
            {
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(改良土運搬工)
        /// </summary>
        /// <param name="施工区分コード"></param>
        /// <param name="_改良土運搬工コード"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_改良土運搬工(int 施工区分コード, int _改良土運搬工コード)
        {
            try
            {
                // 工事番号 -1 is treated as "no project loaded" and returns the placeholder before the
                // district table is touched.
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();
                if (工事情報.工事番号.Equals(-1))
                {
                    return NotFound単価();
                }
                // The project's 工事番号 is matched against the ID of the 行政区別単価 rows. If no row
                // matches, Find returns null, the next member access throws, and the catch
                // rethrows it wrapped.
                行政区別単価EntityDataModel 行政データ = CacheDataStore.行政区別単価List.Find(a => a.ID.Equals(工事情報.工事番号));
                // Only 0 selects the temporary-yard columns. Any other value falls into the 民間プラント
                // branch.
                if (_改良土運搬工コード == 0) //仮置き場
                {
                    if (工事情報.改良土運搬工の選択_小菅不可平和島使用)
                    {
                        // The alternative column 埋戻仮置2 is used only when the 小菅不可平和島使用 flag is set
                        // and the column is non-blank. Otherwise the primary 埋戻仮置 column is used.
                        if (string.IsNullOrWhiteSpace(行政データ.埋戻仮置2))
                        {
                            // The district columns hold CIVIL codes that go through 単価情報の取得, so a
                            // code that is blank or unknown there becomes the "?" placeholder
                            // rather than an error.
                            return 単価情報の取得(行政データ.埋戻仮置);
                        }
                        else
                        {
                            return 単価情報の取得(行政データ.埋戻仮置2);
                        }
                    }
                    else
                    {
                        return 単価情報の取得(行政データ.埋戻仮置);
                    }
                }
                else //民間プラント
                {
                    // 施工区分コード 0 reads the 昼 column, and every other value reads the 夜 column.
                    if (施工区分コード.Equals(0))
                    {
                        return 単価情報の取得(行政データ.埋戻民間プラント昼);
                    }
                    else
                    {
                        return 単価情報の取得(行政データ.埋戻民間プラント夜);
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike most selectors, failures here are not turned into the placeholder. They
                // propagate, wrapped with the original exception kept as InnerException.
                throw new Exception("[Error]改良土運搬工 単価コードの取得でエラーが発生しました。", e);
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(舗装切断工)
        /// </summary>
        /// <param name="舗装タイプ"></param>
        /// <param name="厚"></param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_舗装切断工(string 舗装タイプ, decimal 厚, bool is本復旧単独の単価を使用する = false)
        {
            // A zero thickness returns the placeholder before the pavement type is read. There is
            // no try/catch, so a null 舗装タイプ throws to the caller. Negative thicknesses are not
            // rejected and fall into the first band.
            if (厚 == decimal.Zero)
            {
                return NotFound単価();
            }
            // The 本復旧単独 flag only switches the family from CIVIL-13 to CIVIL-20. The thickness
            // bands and suffixes are the same in both branches.
            if (is本復旧単独の単価を使用する)
            {
                //本復旧単独
                if (舗装タイプ.Equals("As"))
                {
                    // Bands for "As" are inclusive upper limits checked in order: up to 0.15 gives
                    // 001, up to 0.30 gives 002, up to 0.40 gives 003. Anything thicker gets the
                    // placeholder. For example, 0.20 resolves to CIVIL-20-002 here, or to
                    // CIVIL-13-002 without the flag.
                    if (厚 <= decimal.Parse("0.15"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-001"));
                    }
                    else if (厚 <= decimal.Parse("0.30"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-002"));
                    }
                    else if (厚 <= decimal.Parse("0.40"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-003"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    // Every type other than the exact string "As" uses this table, with only two
                    // bands. Up to 0.15 gives 004, and anything above gives 005, because the last
                    // two branches return the same code. So there is no upper thickness limit
                    // here.
                    if (厚 <= decimal.Parse("0.15"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-004"));
                    }
                    else if (厚 <= decimal.Parse("0.30"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-005"));
                    }
                }
            }
            else
            {
                //公ます復旧
                if (舗装タイプ.Equals("As"))
                {
                    if (厚 <= decimal.Parse("0.15"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-001"));
                    }
                    else if (厚 <= decimal.Parse("0.30"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-002"));
                    }
                    else if (厚 <= decimal.Parse("0.40"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-003"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    if (厚 <= decimal.Parse("0.15"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-004"));
                    }
                    else if (厚 <= decimal.Parse("0.30"))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-005"));
                    }
                }
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(舗装切断工_斜め)
        /// </summary>
        /// <param name="斜め切断タイプコード"></param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_舗装切断工_斜め(int 斜め切断タイプコード, bool is本復旧単独の単価を使用する = false)
        {
            // Code 1 maps to suffix 006 and 2 to suffix 007. 0 and any unlisted value return the
            // placeholder. The flag selects the CIVIL-20 family, otherwise CIVIL-13.
            if (is本復旧単独の単価を使用する)
            {
                //本復旧単独
                switch (斜め切断タイプコード)
                {
                    case 0: //None
                        return NotFound単価();
                    case 1: //As斜め
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-006"));
                    case 2: //Co斜め
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-007"));
                    default:
                        return NotFound単価();
                }
            }
            else
            {
                //公ます復旧
                switch (斜め切断タイプコード)
                {
                    case 0: //None
                        return NotFound単価();
                    case 1: //As斜め
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-006"));
                    case 2: //Co斜め
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-007"));
                    default:
                        return NotFound単価();
                }
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(発生土処分工)
        /// </summary>
        /// <param name="タイプ">埋戻 or 砕石</param>
        /// <param name="施工区分コード"></param>
        /// <param name="発生土運搬工コード">埋戻の場合: 改良土運搬工（仮置or民間プラント）の場所, 　砕石の場合: 無視</param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_発生土処分工(string タイプ, int 施工区分コード, int 発生土運搬工コード, bool is本復旧単独の単価を使用する = false)
        {
            // The exact string "砕石" uses fixed codes. Every other タイプ value, not only "埋戻", takes
            // the district-table path below. The whole method is wrapped, so any failure returns
            // the placeholder.
            try
            {
                string 単価コード = null;
                if (タイプ.Equals("砕石"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        // CIVIL-04-039 is the day code and CIVIL-04-040 the code for any non-zero
                        // 施工区分コード. The district table is not read for this type, and the
                        // transport-place argument is ignored.
                        単価コード = "CIVIL-04-039";
                    }
                    else
                    {
                        単価コード = "CIVIL-04-040";
                    }
                }
                else
                {
                    工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();
                    if (工事情報.工事番号.Equals(-1))
                    {
                        // Same "no project" guard as the 改良土運搬工 selector. A missing district row
                        // here throws inside the try and becomes the placeholder, rather than
                        // being rethrown.
                        return NotFound単価();
                    }
                    行政区別単価EntityDataModel 行政データ = CacheDataStore.行政区別単価List.Find(a => a.ID.Equals(工事情報.工事番号));
                    if (発生土運搬工コード == 0) //仮置き場
                    {
                        // The 発生土処分工仮置2 column is preferred only when the 発生土運搬工の選択_小菅不可平和島使用 flag
                        // is set and the column is non-blank. Otherwise the primary 仮置 column is
                        // used.
                        if (工事情報.発生土運搬工の選択_小菅不可平和島使用)
                        {
                            if (string.IsNullOrWhiteSpace(行政データ.発生土処分工仮置2))
                            {
                                単価コード = 行政データ.発生土処分工仮置;
                            }
                            else
                            {
                                単価コード = 行政データ.発生土処分工仮置2;
                            }
                        }
                        else
                        {
                            単価コード = 行政データ.発生土処分工仮置;
                        }
                    }
                    else //民間プラント
                    {
                        if (施工区分コード.Equals(0))
                        {
                            単価コード = 行政データ.発生土処分工民間プラント昼;
                        }
                        else
                        {
                            単価コード = 行政データ.発生土処分工民間プラント夜;
                        }
                    }
                }

                // The remap applies only when the flag is set and the resolved code starts with
                // "CIVIL-04". For example, CIVIL-04-039 becomes CIVIL-16-039. District codes in
                // other families pass through unchanged. With the flag off, the && short-circuits,
                // so a null code skips StartsWith and reaches 単価情報の取得, which returns the
                // placeholder.
                if (is本復旧単独の単価を使用する && 単価コード.StartsWith("CIVIL-04"))
                {
                    単価コード = 単価コード.Replace("CIVIL-04", "CIVIL-16");
                }
                return 単価情報の取得(単価コード);
            }
            catch (Exception)
            {
                //任意設定の場合はここにくる
                return NotFound単価();
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(アスコン等処分工)
        /// </summary>
        /// <param name="舗装タイプ"></param>
        /// <param name="施工区分コード"></param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_アスコン等処分工(string 舗装タイプ, int 施工区分コード, bool is本復旧単独の単価を使用する = false)
        {
            // Pavement types are matched exactly and case-sensitively against "As", "Co" and
            // "Co有筋". Any other value returns the placeholder, and a null type throws to the
            // caller. Within each type, 施工区分コード 0 takes the odd suffix and any other value takes
            // the next even one.
            if (is本復旧単独の単価を使用する)
            {
                if (舗装タイプ.Equals("As"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        // The 本復旧単独 branch uses the CIVIL-17 family with suffixes 001 to 006, and
                        // the other branch mirrors it with CIVIL-05 and the same suffixes.
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-001"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-002"));
                    }
                }
                else if (舗装タイプ.Equals("Co"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-003"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-004"));
                    }
                }
                else if (舗装タイプ.Equals("Co有筋"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-17-006"));
                    }
                }
                else
                {
                    return NotFound単価();
                }
            }
            else
            {
                //公ます復旧
                if (舗装タイプ.Equals("As"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-001"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-002"));
                    }
                }
                else if (舗装タイプ.Equals("Co"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-003"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-004"));
                    }
                }
                else if (舗装タイプ.Equals("Co有筋"))
                {
                    if (施工区分コード.Equals(0))
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-005"));
                    }
                    else
                    {
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-05-006"));
                    }
                }
                else
                {
                    return NotFound単価();
                }
            }
        }

        /// <summary>
        /// 単価マスター情報の取得(舗装版破砕工)
        /// </summary>
        /// <param name="舗装タイプ">As or Co</param>
        /// <param name="厚">厚さタイプ</param>
        /// <param name="施工区分コード"></param>
        /// <param name="is本復旧"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_舗装版破砕工(string 舗装タイプ, decimal 厚, int 施工区分コード, bool is本復旧 = false, bool is本復旧単独の単価を使用する = false)
        {
            try
            {
                // The saved settings supply the loading type. The try/catch only rethrows, so any
                // exception here or in the helpers reaches the caller unchanged.
                工事情報ViewModel 工事情報 = DataStore.工事情報_保存データ呼出();

                // Thickness becomes a band with inclusive upper limits. Up to 0.04 is 0, up to 0.1
                // is 1, up to 0.15 is 2, and anything above 0.15 is 3. For example, 0.12 becomes
                // band 2.
                int 厚タイプ;
                //入力された数値を厚タイプに変換
                if (厚 <= decimal.Parse("0.04"))
                {
                    厚タイプ = 0; //0 - 4cm
                }
                else if (厚 <= decimal.Parse("0.1"))
                {
                    厚タイプ = 1; //4cm超 - 10cm
                }
                else if (厚 <= decimal.Parse("0.15"))
                {
                    厚タイプ = 2; //10cm超 - 15cm
                }
                else
                {
                    厚タイプ = 3; //15cm以上
                }

                // is本復旧 picks which saved setting supplies the loading type. It is independent of
                // is本復旧単独の単価を使用する, which only swaps the code family inside the helpers.
                int 積込タイプ;
                //本復旧か、仮復旧かを判定
                if (is本復旧)
                {
                    積込タイプ = 工事情報.舗装版破砕工_本復旧CODE;
                }
                else
                {
                    積込タイプ = 工事情報.舗装版破砕工_仮復旧CODE;
                }

                //舗装タイプがAsかCoかを判定
                if (舗装タイプ.Equals("As"))
                {
                    // Only the exact string "As" goes to the As table. Every other type, including
                    // "Co有筋", uses the Co table.
                    return 単価情報の取得_As舗装版破砕工(工事情報, 厚タイプ, 施工区分コード, 積込タイプ, is本復旧単独の単価を使用する);
                }
                else
                {
                    return 単価情報の取得_Co舗装版破砕工(工事情報, 厚タイプ, 施工区分コード, 積込タイプ, is本復旧単独の単価を使用する);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// As舗装版破砕工
        /// </summary>
        /// <param name="工事情報"></param>
        /// <param name="厚タイプ"></param>
        /// <param name="施工区分コード"></param>
        /// <param name="積込タイプ"></param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        private static 単価EntityDataModel 単価情報の取得_As舗装版破砕工(工事情報ViewModel 工事情報, int 厚タイプ, int 施工区分コード, int 積込タイプ, bool is本復旧単独の単価を使用する)
        {

            // The code starts empty and only the branches below assign it. A 積込タイプ other than 0, 1
            // or 2 leaves that initial value in place for the final lookup.
            string CIVILコード = "";
            if (施工区分コード.Equals(0))
            {
                // Loading type 0 is the only case that depends on 施工区分コード. Day maps thickness
                // bands 0 to 3 to 13-008 to 13-011, and night, further down, maps them to 13-012
                // to 13-015.
                if (積込タイプ.Equals(0))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-008";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-009";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-010";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-011";
                    }
                }
                else if (積込タイプ.Equals(1))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-016";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-017";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-018";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-019";
                    }
                }
                else if (積込タイプ.Equals(2))
                {
                    if (厚タイプ <= 2)
                    {
                        CIVILコード = "CIVIL-13-020";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-023";
                    }
                }
            }
            else
            {
                if (積込タイプ.Equals(0))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-012";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-013";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-014";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-015";
                    }
                }
                else if (積込タイプ.Equals(1))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-016";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-017";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-018";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-019";
                    }
                }
                else if (積込タイプ.Equals(2))
                {
                    if (厚タイプ <= 2)
                    {
                        CIVILコード = "CIVIL-13-020";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-023";
                    }
                }
            }
            // Replace swaps the family prefix only. For example, CIVIL-13-017 becomes
            // CIVIL-20-017, so the 20 family must hold matching suffixes. The result uses
            // List.Find, so a missing code yields null rather than the placeholder.
            if (is本復旧単独の単価を使用する)
            {
                CIVILコード = CIVILコード.Replace("CIVIL-13", "CIVIL-20");
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(CIVILコード));
        }

        /// <summary>
        /// Co舗装版破砕工
        /// </summary>
        /// <param name="工事情報"></param>
        /// <param name="厚タイプ"></param>
        /// <param name="施工区分コード"></param>
        /// <param name="積込タイプ"></param>
        /// <param name="is本復旧単独の単価を使用する"></param>
        /// <returns></returns>
        private static 単価EntityDataModel 単価情報の取得_Co舗装版破砕工(工事情報ViewModel 工事情報, int 厚タイプ, int 施工区分コード, int 積込タイプ, bool is本復旧単独の単価を使用する)
        {
            // Identical to the As table except for loading type 2, which uses 13-021 for bands 0
            // to 2 and 13-024 for band 3. The same empty-start and CIVIL-13 to CIVIL-20 rules
            // apply.
            string CIVILコード = "";
            if (施工区分コード.Equals(0))
            {
                if (積込タイプ.Equals(0))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-008";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-009";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-010";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-011";
                    }
                }
                else if (積込タイプ.Equals(1))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-016";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-017";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-018";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-019";
                    }
                }
                else if (積込タイプ.Equals(2))
                {
                    if (厚タイプ <= 2)
                    {
                        CIVILコード = "CIVIL-13-021";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-024";
                    }
                }
            }
            else
            {
                if (積込タイプ.Equals(0))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-012";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-013";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-014";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-015";
                    }
                }
                else if (積込タイプ.Equals(1))
                {
                    if (厚タイプ.Equals(0))
                    {
                        CIVILコード = "CIVIL-13-016";
                    }
                    else if (厚タイプ.Equals(1))
                    {
                        CIVILコード = "CIVIL-13-017";
                    }
                    else if (厚タイプ.Equals(2))
                    {
                        CIVILコード = "CIVIL-13-018";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-019";
                    }
                }
                else if (積込タイプ.Equals(2))
                {
                    if (厚タイプ <= 2)
                    {
                        CIVILコード = "CIVIL-13-021";
                    }
                    else
                    {
                        CIVILコード = "CIVIL-13-024";
                    }
                }
            }
            // The same prefix swap as the As helper, for example CIVIL-13-021 to CIVIL-20-021.
            if (is本復旧単独の単価を使用する)
            {
                CIVILコード = CIVILコード.Replace("CIVIL-13", "CIVIL-20");
            }
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals(CIVILコード));
        }

        /// <summary>
        /// 単価マスター情報を取得する(コンクリートこわし工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_コンクリートこわし工(int 施工区分コード, bool is本復旧単独の単価を使用する = false)
        {
            // 施工区分コード 0 gives suffix 001 and any other value gives 002. The flag selects CIVIL-21,
            // otherwise CIVIL-15.
            if (is本復旧単独の単価を使用する)
            {
                //本復旧単独
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-001"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-21-002"));
                }
            }
            else
            {
                //公ます復旧
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-001"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-002"));
                }
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(ブロック取外工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_ブロック取外工(bool is本復旧単独の単価を使用する = false)
        {
            // No arguments beyond the flag. The flag picks CIVIL-20-158 or CIVIL-13-158, and the
            // two L型側溝 and 植栽 removal selectors below follow the same 20/13 pattern with suffixes
            // 163 and 166.
            if (is本復旧単独の単価を使用する)
            {
                //本復旧単独
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-158"));
            }
            else
            {
                //公ます復旧
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-158"));
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(L型側溝ブロック取外工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_L型側溝ブロック取外工(bool is本復旧単独の単価を使用する = false)
        {
            if (is本復旧単独の単価を使用する)
            {
                //本復旧単独
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-163"));
            }
            else
            {
                //公ます復旧
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-163"));
            }
        }
        /// <summary>
        /// 単価マスター情報を取得する(植栽ブロック取外工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_植栽ブロック取外工(bool is本復旧単独の単価を使用する = false)
        {
            if (is本復旧単独の単価を使用する)
            {
                //本復旧単独
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-166"));
            }
            else
            {
                //公ます復旧
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-166"));
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(境界ブロック設置工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_境界ブロック設置工()
        {
            //本復旧も共通
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-155"));
        }

        //「材料」

        /// <summary>
        /// 単価マスター情報を取得する(L形側溝材料)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_L形側溝材料(int ブロックCode)
        {
            // Codes 0, 1 and 2 map to CIVIL-03-046, 047 and 048. Any other value falls back to the
            // same record as 0.
            switch (ブロックCode)
            {
                case 0:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-046"));
                case 1:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-047"));
                case 2:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-048"));
                default:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-046"));
            }
        }
        /// <summary>
        /// 単価マスター情報を取得する(植栽ブロック材料)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_植栽ブロック材料(int ブロックCode)
        {
            // The suffixes run downward: 0 gives 056, 1 gives 055 and 2 gives 054. Unlisted values
            // share 054 with code 2.
            switch (ブロックCode)
            {
                case 0:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-056"));
                case 1:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-055"));
                case 2:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-054"));
                default:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-054"));
            }
        }
        /// <summary>
        /// 単価マスター情報を取得する(境界ブロック材料)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_境界ブロック材料(int ブロックCode)
        {
            // Both branches return CIVIL-03-051, so the block code has no effect on the result.
            if (ブロックCode == 0)
            {
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-051"));
            }
            else
            {
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-051"));
            }
        }
        /// <summary>
        /// 単価マスター情報を取得する(歩道止石材料)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_歩道止石材料(int ブロックCode)
        {
            // Codes 0 to 3 map to 049, 050, 052 and 053 in the CIVIL-03 family. Unlisted values
            // fall back to 049.
            switch (ブロックCode)
            {
                case 0:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-049"));
                case 1:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-050"));
                case 2:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-052"));
                case 3:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-053"));
                default:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-03-049"));
            }
        }
        /// <summary>
        /// 単価マスター情報を取得する(街渠材料)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_街渠材料(int ブロックCode)
        {
            // The material code comes from the 街きょ row with the given ComboBoxCode. With no such
            // row, FirstOrDefault yields null, which 単価情報の取得 turns into the "?" placeholder.
            return 単価情報の取得
            (
                CacheDataStore.街きょList.Where(a => a.ComboBoxCode == ブロックCode).Select(a => a.材料単価コード).FirstOrDefault()
            );
        }

        //「設置工や据付、製品単価等」

        /// <summary>
        /// 単価マスター情報を取得する(街きょ設置工)
        /// </summary>
        /// <param name="comboBoxCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_街きょ設置工(int comboBoxCode, bool is本復旧単独の単価を使用する = false)
        {
            // The 街きょ row is only checked for existence. Its fields are not read, and the code is
            // chosen from comboBoxCode alone.
            街きょEntityDataModel 街渠種別 = CacheDataStore.街きょList.Where(a => a.ComboBoxCode.Equals(comboBoxCode)).FirstOrDefault();
            if (街渠種別 == null)
            {
                return NotFound単価();
            }

            // Combo codes 0 and 2 share suffix 151, and 1 and 3 share 152, in the CIVIL-20 or
            // CIVIL-13 family depending on the flag. A code that exists in 街きょList but is outside
            // 0 to 3 still gets the placeholder.
            if (comboBoxCode.Equals(0) || comboBoxCode.Equals(2))
            {
                if (is本復旧単独の単価を使用する)
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-151"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-151"));
                }
            }
            else if (comboBoxCode.Equals(1) || comboBoxCode.Equals(3))
            {
                if (is本復旧単独の単価を使用する)
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-152"));
                }
                else
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-152"));
                }
            }
            else
            {
                return NotFound単価();
            }

        }
        /// <summary>
        /// 単価マスター情報を取得する(植栽ブロック設置工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_植栽ブロック設置工()
        {
            //本復旧共通
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-164"));
        }
        /// <summary>
        /// 単価マスター情報を取得する(歩道止石設置工)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_歩道止石設置工(int ブロックCode)
        {
            // Even codes 0 and 2, and any unlisted value, give CIVIL-13-153, while 1 and 3 give
            // CIVIL-13-154. There is no 本復旧単独 variant.
            switch (ブロックCode)
            {
                case 0:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-153"));
                case 1:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-154"));
                case 2:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-153"));
                case 3:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-154"));
                default:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-153"));
            }
        }
        /// <summary>
        /// 単価マスター情報を取得する(U字溝路盤工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_U字溝_路盤工()
        {
            //本復旧共通
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-030"));
        }
        /// <summary>
        /// 単価マスター情報を取得する(U字溝型枠工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_U字溝_型枠工()
        {
            // Fixed codes with no flag or argument. The formwork item uses CIVIL-15-005 and the
            // concrete item below uses CIVIL-15-003, and a missing entry yields null.
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-005"));
        }
        /// <summary>
        /// 単価マスター情報を取得する(U字溝コンクリート工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_U字溝_コンクリート工()
        {
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-15-003"));
        }
        /// <summary>
        /// 単価マスター情報を取得する(L形側溝設置工)
        /// </summary>
        /// <param name="ブロックCode"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_L形側溝設置工(int ブロックCode)
        {
            // Codes 0, 1 and 2 map to CIVIL-13-159, 160 and 161. Any other value reuses 159.
            switch (ブロックCode)
            {
                case 0:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-159"));
                case 1:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-160"));
                case 2:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-161"));
                default:
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-159"));
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(桝設置工_ブロック(深さ毎))
        /// </summary>
        /// <param name="公ます_新設桝CODE"></param>
        /// <param name="施工区分コード"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_桝設置工(int 公ます_新設桝CODE, int 施工区分コード)
        {
            // -1 means no new box selected and returns the placeholder.
            if (公ます_新設桝CODE.Equals(-1))
            {
                return NotFound単価();
            }
            // First throws if the code is absent from 桝List, and there is no catch, so that
            // exception reaches the caller. The matched ComboBoxCode equals the argument, so the
            // range checks below act on the argument itself.
            桝EntityDataModel 桝EDM = CacheDataStore.桝List.Where(a => a.ComboBoxCode.Equals(公ます_新設桝CODE)).First();

            // 種別コード(桝) 0-11(無筋)
            if (0 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 11)
            {
                // For ranges 0 to 11, 12 to 13, 30 to 41 and 42 to 57, both the day and the night
                // branch return the same code (CIVIL-08-001 to 004), so 施工区分コード has no effect
                // there.
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-001"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-001"));
                }
            }
            // 種別コード(桝) 12-13(側溝接続)
            else if (12 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 13)
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-002"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-002"));
                }
            }
            // 種別コード(桝) 30-41(自在蓋付)
            else if (38 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 41
                || 30 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 33
                || 34 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 37
                )
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-003"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-003"));
                }
            }
            // 種別コード(桝) 42-57(防護蓋付)
            else if (46 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 49
                || 42 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 45
                || 50 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 53
                || 54 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 57
                )
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-004"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-004"));
                }
            }
            // 種別コード(桝) 14-29(ドロス掃除)
            else if (14 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 17)
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-006"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-007"));
                }
            }
            else if (18 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 21)
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-008"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-009"));
                }
            }
            else if (22 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 25)
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-010"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-011"));
                }
            }
            else if (26 <= 桝EDM.ComboBoxCode && 桝EDM.ComboBoxCode <= 29)
            {
                if (施工区分コード.Equals(0))
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-012"));
                }
                else //深夜間
                {
                    return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-08-013"));
                }
            }
            // Codes above 57, or negative codes other than -1, match no range and return the
            // placeholder.
            return NotFound単価();
        }

        /// <summary>
        /// 単価マスター情報を取得する(取付管布設工)
        /// </summary>
        /// <param name="施工区分コード"></param>
        /// <param name="新設取付管コード"></param>
        /// <param name="施工単価使用CODE"></param>
        /// <param name="取付管延長"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_取付管布設工(int 施工区分コード, int 新設取付管コード, int 施工単価使用CODE, decimal 取付管延長)
        {
            //施工単価使用CODE == 0
            if (施工単価使用CODE == 0)
            {
                // With 施工単価使用CODE 0, only pipe codes 17 to 22 resolve, in pairs, and the pipe
                // length is ignored. Day maps them to 11-010, 11-007 and 11-008. Night maps them
                // to 11-011, 11-007 and 11-009, so the pair 19/20 has no separate night code.
                if (施工区分コード.Equals(0))
                {
                    switch (新設取付管コード)
                    {
                        case 17:
                        case 18:
                            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-010"));
                        case 19:
                        case 20:
                            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-007"));
                        case 21:
                        case 22:
                            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-008"));
                        default:
                            return NotFound単価();
                    }
                }
                else //深夜間
                {
                    switch (新設取付管コード)
                    {
                        case 17:
                        case 18:
                            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-011"));
                        case 19:
                        case 20:
                            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-007"));
                        case 21:
                        case 22:
                            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-009"));
                        default:
                            return NotFound単価();
                    }
                }
            }
            else //施工単価使用CODE != 0
            {
                // Any non-zero 施工単価使用CODE takes this path, which ignores 施工区分コード. -1 returns the
                // placeholder, any other code up to 1 uses suffixes 001 to 003, and codes above 1
                // use 004 to 006.
                if (新設取付管コード == -1)
                {
                    return NotFound単価();
                }
                else if (新設取付管コード <= 1) //ゴムリング
                {
                    // Length bands are exclusive upper limits: under 3, under 5 and under 12. A
                    // length of 12 or more has no code and returns the placeholder. For example,
                    // pipe code 5 with length 4 resolves to CIVIL-11-005.
                    if (取付管延長 < 3)
                    {
                        //昼・深夜共通
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-001"));
                    }
                    else if (取付管延長 < 5)
                    {
                        //昼・深夜共通
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-002"));
                    }
                    else if (取付管延長 < 12)
                    {
                        //昼・深夜共通
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-003"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
                else
                {
                    if (取付管延長 < 3)
                    {
                        //昼・深夜共通
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-004"));
                    }
                    else if (取付管延長 < 5)
                    {
                        //昼・深夜共通
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-005"));
                    }
                    else if (取付管延長 < 12)
                    {
                        //昼・深夜共通
                        return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-006"));
                    }
                    else
                    {
                        return NotFound単価();
                    }
                }
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(不陸整正工)
        /// </summary>
        /// <param name="_is本復旧単独"></param>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_不陸整正工(bool _is本復旧単独)
        {
            // The flag picks CIVIL-20-041 or CIVIL-13-041. The parameter has no default, unlike
            // the other flag-driven selectors.
            if (_is本復旧単独)
            {
                //本復旧単独
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-20-041"));
            }
            else
            {
                //公ます復旧
                return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-13-041"));
            }
        }


        /// <summary>
        /// is本復旧単独の単価か、確認する
        /// 共有コードと、混合した場合false
        /// </summary>
        /// <param name="civilコード"></param>
        /// <returns></returns>
        public static bool is本復旧単独の単価(string civilコード)
        {
            // Blank or null input returns false before any lookup.
            if (string.IsNullOrWhiteSpace(civilコード))
            {
                return false;
            }
            // An unknown code comes back as the placeholder, and its "?" 単価コード is how the miss is
            // detected and reported as false.
            単価EntityDataModel 単価 = 単価情報の取得(civilコード);
            if (単価.単価コード.Equals("?"))
            {
                return false;
            }
            // The category key is the first two dash-separated parts. For example, "CIVIL-20-041"
            // gives "CIVIL-20". A code with no dash makes s[1] throw, and there is no catch here.
            string[] s = civilコード.Split('-');
            string prefix = s[0] + "-" + s[1]; // example: "CIVIL-14”;
            // First throws when no 単価種別 row has that prefix, and the exception reaches the caller.
            単価種別EntityDataModel 単価種別 = CacheDataStore.単価種別List.First(a => a.コード.Equals(prefix));

            //単価種別に依存しない場合
            if (単価種別.区分.Equals("本復旧単独"))
            {
                // The category's 区分 decides first. If it is not "本復旧単独", an individual record
                // whose 形状 contains "本復旧単独" still counts. Every other case, "共有" included, returns
                // false.
                return true;
            }
            else if (単価 != null && 単価.形状 != null && 単価.形状.Contains("本復旧単独"))
            {
                return true;
            }
            else if (単価種別.区分.Equals("共有"))
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 活用シート(計算用PDF、すべて)で使う改装実行を行う
        /// </summary>
        /// <param name="CIVILコード">現状の CIVIL-123-456</param>
        /// <param name="単価区分">現状の 単価区分</param>
        /// <param name="new施工区分">昼か深夜</param>
        /// <returns>歩車道区分, 施工区分文字列, 単価EntityDataModel</returns>
        public static (string 歩車道区分, string 施工区分, 単価EntityDataModel 単価EDM) 計算実行用_区分の変更(string CIVILコード, string 単価区分, string new施工区分)
        {
            try
            {
                // Uses == and FirstOrDefault, so an unknown or null code leaves entityDataModel
                // null instead of throwing. Only the guard-staff shortcut below needs this record.
                単価EntityDataModel entityDataModel = CacheDataStore.単価List
                .FirstOrDefault(単価 => 単価.CIVILコード == CIVILコード);
                // Only blankness is corrected here. Any non-blank value other than "昼" is treated
                // as night in every branch below.
                new施工区分 = string.IsNullOrWhiteSpace(new施工区分) ? "昼" : new施工区分; //new施工区分の値が正しくない場合 -> 昼で固定

                //施工区分のみ渡されている場合(単価区分が空)
                bool 単価区分Is空 = string.IsNullOrWhiteSpace(単価区分);
                // The 単価区分 row is found by the current code in any of its four variant columns, so
                // the row can be reached from whichever variant the caller currently holds.
                単価区分EntityDataModel 単価区分テーブル = CacheDataStore.単価区分List
                    .Where(a => a.公ます昼 == CIVILコード || a.公ます深夜間 == CIVILコード || a.本復旧のみ昼 == CIVILコード || a.本復旧のみ深夜間 == CIVILコード)
                    .FirstOrDefault();

                //交通誘導警備員の場合
                if (entityDataModel != null && entityDataModel.形状 != null)
                {
                    // Guard-staff records are handled before the 単価区分 row is consulted, so they
                    // resolve even when no such row exists. Type A uses CIVIL-02-001 and 002 for a
                    // blank 単価区分 (day, night) and 003 and 004 for a non-blank one.
                    if (entityDataModel.形状.StartsWith("交通誘導警備員A"))
                    {
                        if (new施工区分.Equals("昼"))
                        {
                            // Only whether 単価区分 is blank matters. Its content is never compared,
                            // and a non-blank value always yields the 歩車道区分 "舗".
                            if (単価区分Is空)
                            {
                                return (string.Empty, "昼", 単価情報の取得("CIVIL-02-001"));
                            }
                            else
                            {
                                return ("舗", "昼", 単価情報の取得("CIVIL-02-003"));
                            }
                        }
                        else //昼以外は深夜間
                        {
                            if (単価区分Is空)
                            {
                                return (string.Empty, "夜", 単価情報の取得("CIVIL-02-002"));
                            }
                            else
                            {
                                return ("舗", "夜", 単価情報の取得("CIVIL-02-004"));
                            }
                        }
                    }
                    else if (entityDataModel.形状.StartsWith("交通誘導警備員B"))
                    {
                        // Type B follows the same pattern with CIVIL-02-005 and 006 for a blank
                        // 単価区分 and 007 and 008 for a non-blank one.
                        if (new施工区分.Equals("昼"))
                        {
                            if (単価区分Is空)
                            {
                                return (string.Empty, "昼", 単価情報の取得("CIVIL-02-005"));
                            }
                            else
                            {
                                return ("舗", "昼", 単価情報の取得("CIVIL-02-007"));
                            }
                        }
                        else //昼以外は深夜間
                        {
                            if (単価区分Is空)
                            {
                                return (string.Empty, "夜", 単価情報の取得("CIVIL-02-006"));
                            }
                            else
                            {
                                return ("舗", "夜", 単価情報の取得("CIVIL-02-008"));
                            }
                        }
                    }
                }

                // A code not listed in 単価区分List returns the placeholder with 施工区分 "昼", whatever
                // new施工区分 was.
                if (単価区分テーブル == null)
                {
                    return (string.Empty, "昼", NotFound単価()); 
                }

                (string 歩車道区分, string 施工区分, string 単価区分) 区分 = (string.Empty, string.Empty, string.Empty);
                // Picks one of the four columns. Day with a blank 単価区分 gives 公ます昼, day with a
                // non-blank one gives 本復旧のみ昼, and the night branch does the same with the 深夜間
                // columns. The chosen column's value goes into the third tuple element.
                if (new施工区分.Equals("昼"))
                {
                    if (単価区分Is空)
                    {
                        //施工区分: 昼, 歩車道区分: 空, 単価区分:　<空>
                        区分 = (string.Empty, "昼", 単価区分テーブル.公ます昼);
                    }
                    else
                    {
                        //施工区分: 昼, 歩車道区分: 舗, 単価区分:　本復旧のみ昼
                        区分 = ("舗", "昼", 単価区分テーブル.本復旧のみ昼);
                    }
                }
                else
                {
                    if (単価区分Is空)
                    {
                        //施工区分: 夜, 歩車道区分: 空, 単価区分:　<空>
                        区分 = (string.Empty, "夜", 単価区分テーブル.公ます深夜間);
                    }
                    else
                    {
                        //施工区分: 夜, 歩車道区分: 舗, 単価区分:　本復旧のみ深夜間
                        区分 = ("舗", "夜", 単価区分テーブル.本復旧のみ深夜間);
                    }
                }
                //存在しない場合
                if (string.IsNullOrWhiteSpace(区分.単価区分))
                {
                    // An empty target column returns empty 歩車道区分 and 施工区分 as well, unlike the
                    // other failure returns, which report "昼".
                    return (string.Empty, string.Empty, NotFound単価());
                }

                //改良土運搬工の場合
                if (区分.単価区分.StartsWith("改良土"))
                {
                    // A column value beginning with "改良土" is not used directly. The district name
                    // is taken from the row's 形状 as the first run of letters ending in "区",
                    // optional whitespace allowed before it. For example, "X区" in "X区 昼" is taken.
                    // Because kanji count as letters, the match starts at the beginning of an
                    // unbroken letter run.
                    Regex r = new Regex(@"[\p{L}]+\s*区");
                    MatchCollection match = r.Matches(単価区分テーブル.形状);
                    // If 形状 has no such match, match[0] throws and the outer catch returns the
                    // placeholder. A null 形状 fails the same way.
                    string 地区名 = match[0].ToString();
                    // Looks for a sibling row with the same 名称 whose 形状 contains both the new 施工区分
                    // text and the district name. That row's columns replace the original row's
                    // columns in the selection below.
                    単価区分EntityDataModel newEntityDataModel = CacheDataStore.単価区分List.FirstOrDefault(a => a.名称 == 単価区分テーブル.名称 && a.形状.Contains(new施工区分) && a.形状.Contains(地区名));
                    if (newEntityDataModel == null)
                    {
                        return (string.Empty, "昼", NotFound単価());
                    }
                    // The same four-way choice of columns as above, applied to the sibling row.
                    if (new施工区分.Equals("昼"))
                    {
                        if (単価区分Is空)
                        {
                            //施工区分: 昼, 歩車道区分: 空, 単価区分:　<空>
                            区分 = (string.Empty, "昼", newEntityDataModel.公ます昼);
                        }
                        else
                        {
                            //施工区分: 昼, 歩車道区分: 舗, 単価区分:　本復旧のみ昼
                            区分 = ("舗", "昼", newEntityDataModel.本復旧のみ昼);
                        }
                    }
                    else
                    {
                        if (単価区分Is空)
                        {
                            //施工区分: 夜, 歩車道区分: 空, 単価区分:　<空>
                            区分 = (string.Empty, "夜", newEntityDataModel.公ます深夜間);
                        }
                        else
                        {
                            //施工区分: 夜, 歩車道区分: 舗, 単価区分:　本復旧のみ深夜間
                            区分 = ("舗", "夜", newEntityDataModel.本復旧のみ深夜間);
                        }
                    }
                }
                // The final code goes through 単価情報の取得, so a column value missing from 単価List still
                // returns the computed 歩車道区分 and 施工区分 together with the "?" placeholder.
                return (区分.歩車道区分, 区分.施工区分, 単価情報の取得(区分.単価区分));
            }
            catch (Exception)
            {
                // Any exception from the steps above collapses to an empty 歩車道区分, 施工区分 "昼" and the
                // placeholder.
                return (string.Empty, "昼", NotFound単価());
            }
        }

        /// <summary>
        /// 単価マスター情報を取得する(ます接続工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_ます接続工()
        {
            // Fixed codes with no day/night or 本復旧単独 variant. This one and the three
            // special-socket selectors below use CIVIL-11-015, 012, 013 and 014, and each returns
            // null if its entry is missing.
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-015"));
        }

        /// <summary>
        /// 単価マスター情報を取得する(特殊ソケット取付工)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_特殊ソケット取付工()
        {
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-012"));
        }

        /// <summary>
        /// 単価マスター情報を取得する(特殊ソケット取付管取付工150)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_特殊ソケット取付管取付工150()
        {
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-013"));
        }

        /// <summary>
        /// 単価マスター情報を取得する(特殊ソケット取付管取付工200)
        /// </summary>
        /// <returns></returns>
        public static 単価EntityDataModel 単価情報の取得_特殊ソケット取付管取付工200()
        {
            return CacheDataStore.単価List.Find(a => a.CIVILコード.Equals("CIVIL-11-014"));
        }

        #endregion
    }
}
