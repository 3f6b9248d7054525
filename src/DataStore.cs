/*
 * Keeps the working data of one open construction job in static memory, loads it from the
 * database, and reads and updates a tab-separated Shift_JIS default-settings file. データ初期化 resets
 * the job header, the input entries, the section-to-paving links and the summary corrections for a
 * new job, and DBToDataStore refills them from one DAO result. The add, insert and delete methods
 * edit entries in place and recompute the count strings the screens show. Create断面舗装集計List drops
 * links whose section or paving row is gone before they are handed out. The remaining methods read
 * the settings file, overlay header defaults from it, and keep its seven office lines in step with
 * the master database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Dao.DataStore;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます
{
    /// <summary>
    /// Every member is static, so all callers share one copy of the job data for the life of the
    /// process, and no member takes a lock.
    /// </summary>
    public static class DataStore
    {
        /// <summary>
        /// デフォルト設定ファイルパス
        /// </summary>
        static readonly string デフォルト設定のファイルパス = 公ますApplication.DefDirPath + "初期設定.txt";

        /// <summary>
        /// Data access object whose Select工事情報DB result DBToDataStore unpacks; it is created once,
        /// when the class is first used.
        /// </summary>
        static DataStroreDao _DataStroreDao = new DataStroreDao();

        /// <summary>
        /// Input entries by key: a new GUID string for entries added through 入力情報_追加 or 舗装集計入力_追加,
        /// and the database 入力情報ID for entries loaded by DBToDataStore. Most methods below index it
        /// directly, so an unknown key throws KeyNotFoundException.
        /// </summary>
        static Dictionary<string, 入力ListViewModel> 入力情報ViewModelList { get; set; } = new Dictionary<string, 入力ListViewModel>();
        /// <summary>
        /// Maps a section ID (桝断面ID or 取付管断面ID) to one 舗装集計入力ID; 断面舗装集計_紐付追加 overwrites an existing
        /// link rather than adding a second one.
        /// </summary>
        static Dictionary<string, string> 断面_舗装入力紐づけList = new Dictionary<string, string>();

        /// <summary>
        /// Summary-table corrections held as one list reference; the save and read methods below
        /// pass the same list object in and out without copying it.
        /// </summary>
        static List<集計表_修正EntityDataModel> 集計表_修正List = new List<集計表_修正EntityDataModel>();

        /// <summary>
        /// Job header. It stays null until データ初期化, DBToDataStore or 工事情報_保存 has run, and the
        /// section factories below read it, so one of those must come first.
        /// </summary>
        static 工事情報ViewModel 工事情報vm
        {
            get;
            set;
        }

        /// <summary>
        /// データを初期化する
        /// </summary>
        public static void データ初期化()
        {
            // Builds the hard-coded defaults and, when the settings file exists, overlays its
            // values, so this call can read the disk.
            工事情報vm = Createデフォルト工事情報ViewModel();
            // New instances are assigned rather than cleared, so a reference a caller still holds
            // to an old dictionary or list keeps the old contents.
            入力情報ViewModelList = new Dictionary<string, 入力ListViewModel>();

            断面_舗装入力紐づけList = new Dictionary<string, string>();

            集計表_修正List = new List<集計表_修正EntityDataModel>();
        }

        /// <summary>
        /// Returns the stored instance itself, so edits a screen makes to it change the stored
        /// header at once.
        /// </summary>
        public static 工事情報ViewModel 工事情報_保存データ呼出()
        {
            return 工事情報vm;
        }

        /// <summary>
        /// Replaces the reference; the previous header object is no longer held here.
        /// </summary>
        public static void 工事情報_保存(工事情報ViewModel viewModel)
        {
            工事情報vm = viewModel;
        }

        /// <summary>
        /// Hands out the live dictionary, so adding or removing through the returned object changes
        /// the store directly.
        /// </summary>
        public static Dictionary<string, 入力ListViewModel> 入力情報_保存データ呼出()
        {
            return 入力情報ViewModelList;
        }

        public static void 入力情報_保存(string key, 入力ListViewModel vm)
        {
            // Indexer assignment inserts a new key or overwrites an existing one, so saving under
            // an existing key replaces that entry.
            入力情報ViewModelList[key] = vm;
        }

        public static void 入力情報_削除_大項目(string key)
        {
            // Remove does nothing for an absent key, so deleting twice is harmless. Links in
            // 断面_舗装入力紐づけList that pointed into this entry stay until Create断面舗装集計List prunes them.
            入力情報ViewModelList.Remove(key);
        }

        /// <summary>
        /// Deletes one location row by position. The calculation row at the same index is removed
        /// too, because 計算DataList is kept parallel to 舗装集計入力DataModelList; other 入力画面種別 values do
        /// nothing.
        /// </summary>
        public static void 入力情報_削除_中項目(string key, int index, 入力画面種別 type)
        {
            if (type == 入力画面種別.舗装集計)
            {
                入力情報ViewModelList[key].舗装集計入力.舗装集計入力DataModelList.RemoveAt(index);
                // A null calculation object means no result has been stored for this entry yet, so
                // only the input row is removed.
                if (入力情報ViewModelList[key].舗装集計入力.舗装集計計算実行vm != null)
                {
                    入力情報ViewModelList[key].舗装集計入力.舗装集計計算実行vm.計算DataList.RemoveAt(index);
                }
            }
            else if (type == 入力画面種別.本復旧単独)
            {
                入力情報ViewModelList[key].本復旧単独入力.舗装集計入力DataModelList.RemoveAt(index);
                if (入力情報ViewModelList[key].本復旧単独入力.舗装集計計算実行vm != null)
                {
                    入力情報ViewModelList[key].本復旧単独入力.舗装集計計算実行vm.計算DataList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Removes one 桝 or 取付管 section by position and rewrites the matching division-count string
        /// from the new list length: with three 桝 sections, removing index 1 leaves two and 桝_分割数
        /// becomes "2". An index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public static void 入力情報_削除_小項目(string key, int index, 入力ListViewTag.公ます中項目Enum enum公ます中項目)
        {
            switch (enum公ます中項目)
            {
                case 入力ListViewTag.公ます中項目Enum.桝:
                    入力情報ViewModelList[key].公ます_詳細.公ます断面List.RemoveAt(index);
                    入力情報ViewModelList[key].桝_分割数 = 入力情報ViewModelList[key].公ます_詳細.公ます断面List.Count.ToString();
                    break;
                case 入力ListViewTag.公ます中項目Enum.取付管:
                    入力情報ViewModelList[key].公ます_詳細.取付管断面List.RemoveAt(index);
                    入力情報ViewModelList[key].取付管_分割数 = 入力情報ViewModelList[key].公ます_詳細.取付管断面List.Count.ToString();
                    break;
            }
        }

        /// <summary>
        /// Appends a new section to the entry named by tag.Key. Only the 小項目 level acts, and
        /// tag.公ます中項目 picks which list grows; tags at 大項目 or 中項目 level are ignored.
        /// </summary>
        public static void 入力情報_追加_公ます(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.中項目:
                    break;
                case 入力ListViewTag.LevelEnum.小項目:
                    switch (tag.公ます中項目)
                    {
                        case 入力ListViewTag.公ます中項目Enum.桝:
                            // The new section takes its codes from the current job header and the
                            // entry's detail; see 追加用公ます断面作成.
                            入力情報ViewModelList[tag.Key].公ます_詳細.公ます断面List.Add(追加用公ます断面作成(入力情報ViewModelList[tag.Key].公ます_詳細));
                            // The count string is recomputed from the list, so it stays in step
                            // after an add: two sections plus one gives "3".
                            入力情報ViewModelList[tag.Key].桝_分割数 = 入力情報ViewModelList[tag.Key].公ます_詳細.公ます断面List.Count.ToString();
                            break;
                        case 入力ListViewTag.公ます中項目Enum.取付管:
                            入力情報ViewModelList[tag.Key].公ます_詳細.取付管断面List.Add(追加用取付管断面作成(入力情報ViewModelList[tag.Key].公ます_詳細));
                            入力情報ViewModelList[tag.Key].取付管_分割数 = 入力情報ViewModelList[tag.Key].公ます_詳細.取付管断面List.Count.ToString();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// For 本復旧単独 entries the rows sit at the 中項目 level: a new row with a fresh GUID 舗装集計入力ID is
        /// appended and 箇所数 is set to the new row count. Only the input list grows; any stored
        /// calculation object is left as it is.
        /// </summary>
        public static void 入力情報_追加_本復旧単独(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    break;
                case 入力ListViewTag.LevelEnum.中項目:
                    入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel()
                    {
                        舗装集計入力ID = System.Guid.NewGuid().ToString()
                    });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Count.ToString();
                    break;
                case 入力ListViewTag.LevelEnum.小項目:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same as 入力情報_追加_本復旧単独, but on the 舗装集計入力 side of the entry.
        /// </summary>
        public static void 入力情報_追加_舗装集計(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    break;
                case 入力ListViewTag.LevelEnum.中項目:
                    // The new 舗装集計入力ID is the value that 断面_舗装入力紐づけList entries and
                    // Create断面舗装集計List refer to.
                    入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel()
                    {
                        舗装集計入力ID = System.Guid.NewGuid().ToString()
                    });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Count.ToString();
                    break;
                case 入力ListViewTag.LevelEnum.小項目:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Registers a new top-level entry under a fresh GUID key. 並び順 is the entry count plus one,
        /// so with four entries stored the new one gets 5.
        /// </summary>
        public static void 入力情報_追加(入力ListViewModel vm)
        {
            // Recreates the dictionary if a caller left it null, so the first add after that gets
            // 並び順 1.
            if (入力情報ViewModelList == null)
            {
                入力情報ViewModelList = new Dictionary<string, 入力ListViewModel>();
            }
            vm.並び順 = 入力情報ViewModelList.Count + 1;
            入力情報ViewModelList.Add(System.Guid.NewGuid().ToString(), vm);
        }

        /// <summary>
        /// Like 入力情報_追加_公ます, but inserts at tag.LevelRowNum so the new section lands before the
        /// clicked row. List.Insert accepts an index equal to the count, which appends, and throws
        /// ArgumentOutOfRangeException beyond it.
        /// </summary>
        public static void 入力情報_挿入_公ます(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                case 入力ListViewTag.LevelEnum.中項目:
                    break;
                case 入力ListViewTag.LevelEnum.小項目:
                    switch (tag.公ます中項目)
                    {
                        case 入力ListViewTag.公ます中項目Enum.桝:
                            入力情報ViewModelList[tag.Key].公ます_詳細.公ます断面List.Insert(tag.LevelRowNum, 追加用公ます断面作成(入力情報ViewModelList[tag.Key].公ます_詳細));
                            入力情報ViewModelList[tag.Key].桝_分割数 = 入力情報ViewModelList[tag.Key].公ます_詳細.公ます断面List.Count.ToString();
                            break;
                        case 入力ListViewTag.公ます中項目Enum.取付管:
                            入力情報ViewModelList[tag.Key].公ます_詳細.取付管断面List.Insert(tag.LevelRowNum, 追加用取付管断面作成(入力情報ViewModelList[tag.Key].公ます_詳細));
                            入力情報ViewModelList[tag.Key].取付管_分割数 = 入力情報ViewModelList[tag.Key].公ます_詳細.取付管断面List.Count.ToString();
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Inserts a blank location row at tag.LevelRowNum for a 本復旧単独 entry and refreshes 箇所数:
        /// with rows [A, B] and LevelRowNum 1 the list becomes [A, new, B] and 箇所数 becomes "3".
        /// </summary>
        public static void 入力情報_挿入_本復旧単独(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    break;
                case 入力ListViewTag.LevelEnum.中項目:
                    入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Insert(tag.LevelRowNum, new 舗装集計入力DataModel()
                    {
                        舗装集計入力ID = System.Guid.NewGuid().ToString()
                    });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].本復旧単独入力.舗装集計入力DataModelList.Count.ToString();
                    break;
                case 入力ListViewTag.LevelEnum.小項目:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same insertion for 舗装集計 entries, on their 舗装集計入力 object.
        /// </summary>
        public static void 入力情報_挿入_舗装集計(入力ListViewTag tag)
        {
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    break;
                case 入力ListViewTag.LevelEnum.中項目:
                    入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Insert(tag.LevelRowNum, new 舗装集計入力DataModel()
                    {
                        舗装集計入力ID = System.Guid.NewGuid().ToString()
                    });
                    入力情報ViewModelList[tag.Key].箇所数 = 入力情報ViewModelList[tag.Key].舗装集計入力.舗装集計入力DataModelList.Count.ToString();
                    break;
                case 入力ListViewTag.LevelEnum.小項目:
                    break;
                default:
                    break;
            }
        }

        public static void 計算実行_保存(string key, 計算実行ViewModel vm)
        {
            // Stores the calculation result on the entry's 公ます detail; the entry must already
            // exist under key.
            入力情報ViewModelList[key].公ます_詳細.計算実行vm = vm;
        }
        public static void 舗装集計入力_保存(string key, 舗装集計入力ViewModel vm)
        {
            // Replaces the entry's whole 舗装集計 input object, rows and calculation included.
            入力情報ViewModelList[key].舗装集計入力 = vm;
        }
        public static Dictionary<string, 入力ListViewModel> 舗装集計入力一覧取得()
        {
            // Filters to 舗装集計 entries and returns them in a new dictionary with the same keys. The
            // dictionary is new but the view models in it are the stored ones, so edits to them
            // reach the store, while adding or removing keys does not.
            return 入力情報ViewModelList.Where(a => a.Value.種別.Equals(入力画面種別.舗装集計)).Select(a => a).ToDictionary(a => a.Key, a => a.Value);
        }

        public static string 舗装集計入力_追加(舗装集計入力ViewModel vm)
        {
            // Wraps a 舗装集計 input in a new entry titled with its 備考, appends it at 並び順 count+1, and
            // returns the GUID key that the later 舗装集計入力_ methods take.
            var Value = new 入力ListViewModel()
            {
                タイトル = vm.備考,
                舗装集計入力 = vm,
                種別 = 入力画面種別.舗装集計,
                並び順 = 入力情報ViewModelList.Count() + 1
            };
            var key = Guid.NewGuid().ToString();
            入力情報ViewModelList.Add(key, Value);
            return key;
        }
        public static void 舗装集計入力_DataModel追加(string key, 舗装集計入力DataModel dm)
        {
            // Appends one row without changing 箇所数 or the calculation list.
            入力情報ViewModelList[key].舗装集計入力.舗装集計入力DataModelList.Add(dm);
        }
        public static 舗装集計入力ViewModel 舗装集計入力_保存データ呼出(string key)
        {
            // Returns the stored object itself, not a copy.
            return 入力情報ViewModelList[key].舗装集計入力;
        }

        public static 舗装集計入力ViewModel 本復旧単独入力_保存データ呼出(string key)
        {
            // Counterpart for 本復旧単独 entries, which keep their rows in 本復旧単独入力 rather than 舗装集計入力.
            return 入力情報ViewModelList[key].本復旧単独入力;
        }

        public static void 断面舗装集計_紐付追加(string 断面ID, string 舗装集計ID)
        {
            // A section that already has a link is relinked to the new 舗装集計ID, so each section
            // carries at most one link.
            if (断面_舗装入力紐づけList.ContainsKey(断面ID))
            {
                断面_舗装入力紐づけList[断面ID] = 舗装集計ID;
            }
            else
            {
                断面_舗装入力紐づけList.Add(断面ID, 舗装集計ID);
            }
        }

        public static bool 断面舗装集計_紐付確認_断面ID(string 断面ID)
        {
            // Check this before calling 断面舗装集計_断面紐付舗装集計ID取得, whose indexer throws
            // KeyNotFoundException for a section with no link.
            return 断面_舗装入力紐づけList.ContainsKey(断面ID);
        }
        public static string 断面舗装集計_断面紐付舗装集計ID取得(string 断面ID)
        {
            return 断面_舗装入力紐づけList[断面ID];
        }

        /// <summary>
        /// Builds the link rows, first dropping links whose section or paving row no longer exists.
        /// Section IDs come from the 桝 and 取付管 lists of 公ます entries, and paving IDs only from the
        /// rows of 舗装集計 entries, so a link to a 本復旧単独 row is dropped as well. Example: links
        /// {S1→P1, S2→P9}, with S1, S2 and P1 present and P9 deleted, leave only S1→P1.
        /// </summary>
        public static List<断面_舗装集計EntityDataModel> Create断面舗装集計List()
        {
            // 存在しない舗装集計IDは削除する
            IEnumerable<string> 舗装集計ID_Select = 入力情報_保存データ呼出().Where(a => a.Value.種別 == 入力画面種別.舗装集計).SelectMany(a => a.Value.舗装集計入力.舗装集計入力DataModelList).Select(z => z.舗装集計入力ID);

            // Materialised with ToList so the 取付管 IDs can be appended; the paving ID query above
            // stays lazy and is evaluated again on each Contains call.
            List<string> 断面ID_Select = 入力情報_保存データ呼出().Where(a => a.Value.種別 == 入力画面種別.公ます).SelectMany(a => a.Value.公ます_詳細.公ます断面List).Select(z => z.桝断面ID).ToList();
            断面ID_Select.AddRange(入力情報_保存データ呼出().Where(a => a.Value.種別 == 入力画面種別.公ます).SelectMany(a => a.Value.公ます_詳細.取付管断面List).Select(z => z.取付管断面ID).ToList());

            // Iterates over a copy, because removing from a Dictionary while enumerating that same
            // dictionary throws InvalidOperationException.
            Dictionary<string, string> dic = 断面_舗装入力紐づけList.ToDictionary(a => a.Key, a => a.Value);
            foreach (var item in dic)
            {
                if (!断面ID_Select.Contains(item.Key))
                {
                    断面_舗装入力紐づけList.Remove(item.Key);
                }
                // A link that fails both tests is removed twice; the second Remove finds no key
                // and does nothing.
                if (!舗装集計ID_Select.Contains(item.Value))
                {
                    断面_舗装入力紐づけList.Remove(item.Key);
                }
            }

            // Projects the surviving links, in dictionary order, into entity rows of 断面ID and
            // 舗装集計ID.
            return 断面_舗装入力紐づけList.Select(a => new 断面_舗装集計EntityDataModel()
            {
                断面ID = a.Key,
                舗装集計ID = a.Value
            }).ToList();
        }
        public static void 本復旧単独入力_保存(string key, 舗装集計入力ViewModel vm)
        {
            // Replaces the entry's whole 本復旧単独 input object.
            入力情報ViewModelList[key].本復旧単独入力 = vm;
        }

        /// <summary>
        /// 集計表_修正データを格納する
        /// </summary>
        /// <param name="list"></param>
        public static void 集計表集計Listデータ保存(List<集計表_修正EntityDataModel> list)
        {
            // Keeps the caller's list reference, so later changes the caller makes to that list
            // show up here.
            集計表_修正List = list;
        }

        /// <summary>
        /// 集計表_修正データを返す
        /// </summary>
        /// <returns></returns>
        public static List<集計表_修正EntityDataModel> 集計表集計Listデータ呼出()
        {
            // Returns the held reference, which DBToDataStore replaces with the list from the DAO.
            return 集計表_修正List;
        }

        /// <summary>
        /// Builds a blank 桝 section for the add and insert paths. 施工区分CODE is 0 when the header
        /// marks daytime work and 1 otherwise; each 民間プラント flag is nullable, so its code is 1 only
        /// for an explicit true and 0 for false or null. 復旧タイプCODE comes from the entry's 公ます
        /// detail; 路面状況CODE starts at -1 here but at 0 for 取付管 sections.
        /// </summary>
        private static 公ます断面ViewModel 追加用公ます断面作成(公ます詳細ViewModel 公ます_詳細)
        {
            // Reads the shared header, which must have been set by データ初期化, DBToDataStore or
            // 工事情報_保存 beforehand.
            var vm = DataStore.工事情報_保存データ呼出();
            return new 公ます断面ViewModel()
            {
                路面状況CODE = -1,
                施工区分CODE = vm.主たる施工区分_昼間工事 ? 0 : 1,
                発生土処分方法CODE = vm.発生土運搬工の選択_民間プラント != null && vm.発生土運搬工の選択_民間プラント == true ? 1 : 0,
                改良土運搬方法CODE = vm.改良土運搬工の選択_民間プラント != null && vm.改良土運搬工の選択_民間プラント == true ? 1 : 0,
                復旧タイプCODE = 公ます_詳細.公ます_復旧タイプCODE
            };
        }

        /// <summary>
        /// Same defaults for a 取付管 section, except that 路面状況CODE is 0 and 復旧タイプCODE comes from
        /// 取付管_復旧タイプCODE.
        /// </summary>
        private static 取付管断面ViewModel 追加用取付管断面作成(公ます詳細ViewModel 公ます_詳細)
        {
            var vm = DataStore.工事情報_保存データ呼出();
            return new 取付管断面ViewModel()
            {
                路面状況CODE = 0,
                施工区分CODE = vm.主たる施工区分_昼間工事 ? 0 : 1,
                発生土処分方法CODE = vm.発生土運搬工の選択_民間プラント != null && vm.発生土運搬工の選択_民間プラント == true ? 1 : 0,
                改良土運搬方法CODE = vm.改良土運搬工の選択_民間プラント != null && vm.改良土運搬工の選択_民間プラント == true ? 1 : 0,
                復旧タイプCODE = 公ます_詳細.取付管_復旧タイプCODE
            };
        }

        /// <summary>
        /// ＤＢからデータを展開する
        /// </summary>
        public static void DBToDataStore()
        {
            // Rebuilds the store from one DAO query. 工事情報vm and the link map change while the
            // method runs, but 入力情報ViewModelList and 集計表_修正List are replaced only at the end, so a
            // failure part way through leaves a new header and some new links next to the old
            // entries.
            try
            {
                var dao = _DataStroreDao.Select工事情報DB();

                工事情報vm = new 工事情報ViewModel(dao.工事情報);

                // Built separately and swapped in at the end. Its keys are the database 入力情報ID
                // values rather than new GUIDs, so an entry keeps the same key across loads.
                var dic = new Dictionary<string, 入力ListViewModel>();
                foreach (var item in dao.入力情報List)
                {
                    var vm = new 入力ListViewModel(item);
                    // Entries split three ways by their stored kind: 公ます, 本復旧単独, and everything
                    // else, which is loaded as 舗装集計.
                    if (item.種別.Equals(入力画面種別_DB.公ます))
                    {
                        // An entry with no detail row keeps the 公ます_詳細 object that the
                        // 入力ListViewModel constructor set, and the section loops below add into
                        // that object.
                        if (dao.公ます詳細List.Any(a => a.入力情報ID.Equals(item.入力情報ID)))
                        {
                            vm.公ます_詳細 = new 公ます詳細ViewModel(dao.公ます詳細List.First(a => a.入力情報ID.Equals(item.入力情報ID)));
                        }
                        if (dao.桝断面List.Any(a => a.入力情報ID.Equals(item.入力情報ID)))
                        {
                            foreach (var item桝断面 in dao.桝断面List.Where(a => a.入力情報ID.Equals(item.入力情報ID)))
                            {
                                var add = new 公ます断面ViewModel(item桝断面);
                                // Only sections that name a 舗装構成ID get a paving structure. First
                                // throws InvalidOperationException if no matching 舗装構成 row came
                                // back, while missing detail rows just give an empty list.
                                if (!string.IsNullOrWhiteSpace(item桝断面.舗装構成ID))
                                {
                                    add.舗装構成 = new 舗装構成ViewModel(舗装情報タイプ.桝断面, dao.桝断面舗装構成List.First(a => a.舗装構成ID.Equals(item桝断面.舗装構成ID)), dao.桝断面舗装構成詳細List.Where(a => a.舗装構成ID.Equals(item桝断面.舗装構成ID)).ToList());
                                }
                                vm.公ます_詳細.公ます断面List.Add(add);
                            }
                        }
                        // 取付管 sections load the same way from their own section and paving tables.
                        if (dao.取付管断面List.Any(a => a.入力情報ID.Equals(item.入力情報ID)))
                        {
                            foreach (var item取付管断面 in dao.取付管断面List.Where(a => a.入力情報ID.Equals(item.入力情報ID)))
                            {
                                var add = new 取付管断面ViewModel(item取付管断面);
                                if (!string.IsNullOrWhiteSpace(item取付管断面.舗装構成ID))
                                {
                                    add.舗装構成 = new 舗装構成ViewModel(舗装情報タイプ.取付管断面, dao.取付管断面舗装構成List.First(a => a.舗装構成ID.Equals(item取付管断面.舗装構成ID)), dao.取付管断面舗装構成詳細List.Where(a => a.舗装構成ID.Equals(item取付管断面.舗装構成ID)).ToList());
                                }
                                vm.公ます_詳細.取付管断面List.Add(add);
                            }
                        }

                        // The calculation result comes from a file keyed by 入力情報ID, not from the
                        // DAO result.
                        vm.公ます_詳細.計算実行vm = FileUtil.Read計算実行(item.入力情報ID);
                    }
                    else
                    {
                        if (item.種別.Equals(入力画面種別_DB.本復旧単独))
                        {
                            舗装集計入力ViewModel 入力 = new 舗装集計入力ViewModel();
                            // Each row gets its paving structure and six child lists, each matched
                            // on 舗装集計入力ID and converted by cast to the 舗装集計 data-model type.
                            foreach (var item本復旧単独 in dao.本復旧単独List.Where(a => a.入力情報ID.Equals(item.入力情報ID)))
                            {
                                var add = new 舗装集計入力DataModel(item本復旧単独);
                                if (!string.IsNullOrWhiteSpace(item本復旧単独.舗装構成ID))
                                {
                                    add.舗装構成 = new 舗装構成ViewModel(舗装情報タイプ.舗装集計, dao.本復旧単独_舗装構成List.First(a => a.舗装構成ID.Equals(item本復旧単独.舗装構成ID)), dao.本復旧単独_舗装構成詳細List.Where(a => a.舗装構成ID.Equals(item本復旧単独.舗装構成ID)).ToList());
                                }
                                add.舗装集計_仮復旧面積DataModelList = dao.本復旧単独_仮復旧面積List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_仮復旧面積DataModel)a).ToList();
                                add.舗装集計_路盤復旧DataModelList = dao.本復旧単独_路盤復旧List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_路盤復旧DataModel)a).ToList();
                                add.舗装集計_舗装復旧DataModelList = dao.本復旧単独_舗装復旧List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_舗装復旧DataModel)a).ToList();
                                add.舗装集計_街きょ面積DataModelList = dao.本復旧単独_街きょ面積List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_街きょ面積DataModel)a).ToList();
                                add.舗装集計_関連補修工事DataModelList = dao.本復旧単独_関連補修工事List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_関連補修工事DataModel)a).ToList();
                                add.舗装集計_追加工種DataModelList = dao.本復旧単独_追加工種List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_追加工種DataModel)a).ToList();
                                入力.舗装集計入力DataModelList.Add(add);
                                // Read inside the loop, so it is read once per row and only when
                                // the entry has at least one row; with no rows the new view model
                                // keeps its own initial value.
                                入力.舗装集計計算実行vm = FileUtil.Read本復旧単独計算実行(item.入力情報ID);
                            }
                            vm.本復旧単独入力 = 入力;
                        }
                        else
                        {
                            舗装集計入力ViewModel 入力 = new 舗装集計入力ViewModel();
                            foreach (var item舗装集計 in dao.舗装集計入力List.Where(a => a.入力情報ID.Equals(item.入力情報ID)))
                            {
                                var add = new 舗装集計入力DataModel(item舗装集計);
                                if (!string.IsNullOrWhiteSpace(item舗装集計.舗装構成ID))
                                {
                                    add.舗装構成 = new 舗装構成ViewModel(舗装情報タイプ.舗装集計, dao.舗装集計_舗装構成List.First(a => a.舗装構成ID.Equals(item舗装集計.舗装構成ID)), dao.舗装集計_舗装構成詳細List.Where(a => a.舗装構成ID.Equals(item舗装集計.舗装構成ID)).ToList());
                                }
                                add.舗装集計_仮復旧面積DataModelList = dao.舗装集計_仮復旧面積List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_仮復旧面積DataModel)a).ToList();
                                add.舗装集計_路盤復旧DataModelList = dao.舗装集計_路盤復旧List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_路盤復旧DataModel)a).ToList();
                                add.舗装集計_舗装復旧DataModelList = dao.舗装集計_舗装復旧List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_舗装復旧DataModel)a).ToList();
                                add.舗装集計_街きょ面積DataModelList = dao.舗装集計_街きょ面積List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_街きょ面積DataModel)a).ToList();
                                add.舗装集計_関連補修工事DataModelList = dao.舗装集計_関連補修工事List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_関連補修工事DataModel)a).ToList();
                                add.舗装集計_追加工種DataModelList = dao.舗装集計_追加工種List.Where(a => a.舗装集計入力ID.Equals(add.舗装集計入力ID)).Select(a => (舗装集計_追加工種DataModel)a).ToList();
                                // Same per-row read as in the 本復旧単独 branch; coming before the Add
                                // here makes no difference to the result.
                                入力.舗装集計計算実行vm = FileUtil.Read舗装集計計算実行(item.入力情報ID);
                                入力.舗装集計入力DataModelList.Add(add);
                            }
                            vm.舗装集計入力 = 入力;
                        }
                    }
                    // Dictionary.Add throws ArgumentException if the DAO returned the same 入力情報ID
                    // twice.
                    dic.Add(item.入力情報ID, vm);
                }

                // 断面ID、舗装集計ID紐付けデータをDataStoreに格納する
                foreach (var item in dao.断面_舗装集計List)
                {
                    // Adds into the existing map without clearing it, so データ初期化 must run first; a
                    // 断面ID that is already present makes Add throw ArgumentException.
                    断面_舗装入力紐づけList.Add(item.断面ID, item.舗装集計ID);
                }

                集計表_修正List = dao.集計表_修正List;

                入力情報ViewModelList = dic;

            }
            catch (System.Exception)
            {
                // Rethrows with the original stack trace; nothing changed so far is rolled back.
                throw;
            }
        }

        /// <summary>
        /// Hard-coded starting header, which the settings file overlays when present. The date
        /// parts start as the string "0" and 工事番号 as -1.
        /// </summary>
        private static 工事情報ViewModel Createデフォルト工事情報ViewModel()
        {
            工事情報ViewModel viewModel = new 工事情報ViewModel()
            {
                工事番号 = -1,
                工期_着手_令和年 = "0",
                工期_着手_月 = "0",
                工期_着手_日 = "0",
                工期_完了_令和年 = "0",
                工期_完了_月 = "0",
                工期_完了_日 = "0",
                施工会社名 = "○×建設株式会社",
                会社住所1 = "東京都△△区××三丁目八番20号",
                代表者名 = "□□□□□□□□□",
                電話番号 = "03-1234-5678",
                完了届備考2 = "小型ます" + string.Empty.PadLeft(6, '　').Replace(" ", "　") + "内径" + string.Empty.PadRight(3, ' ').Replace(" ", "　") + "cm・深" + string.Empty.PadRight(3, ' ').Replace(" ", "　") + "m・取付管 内径" + string.Empty.PadRight(3, ' ').Replace(" ", "　") + "mm 延長" + string.Empty.PadRight(3, ' ').Replace(" ", "　") + "m",

                会社番号 = "1234",

                主たる単価区分_公ます = true,
                主たる施工区分_昼間工事 = true,

                埋戻工の選択_BF併用 = true,

                改良土運搬工の選択_民間プラント = true,
                発生土運搬工の選択_民間プラント = true,

                舗装版破砕工_仮復旧CODE = 1,
                舗装版破砕工_本復旧CODE = 2,

                路床掘削_BF併用 = true,
                路盤砕石掘削_BF併用 = true,
                路盤遮断砂掘削_BF併用 = true,
                選任届_令和年 = "0",
                選任届_月 = "0",
                選任届_日 = "0",
                メンテ代表理事 = "山田 太郎",
                報告書表示タイプ_代表取締役 = true

            };

            // Only existence is checked before reading; a file that exists but has a repeated key
            // makes デフォルトデータファイル読み込み throw.
            if (デフォルトファイルの存在チェック())
            {
                viewModel = デフォルトデータからViewModel作成(viewModel);
            }
            return viewModel;
        }

        /// <summary>
        /// デフォルトファイルの存在チェックを行います
        /// </summary>
        private static bool デフォルトファイルの存在チェック()
        {
            // File.Exists returns false instead of throwing when the path is invalid or cannot be
            // accessed.
            return System.IO.File.Exists(デフォルト設定のファイルパス);
        }

        /// <summary>
        /// Each known key is optional, and a missing key leaves the value from
        /// Createデフォルト工事情報ViewModel. For two-way choices both flags are written: code "0" or "1"
        /// picks one side, and any other text is treated like "0".
        /// </summary>
        private static 工事情報ViewModel デフォルトデータからViewModel作成(工事情報ViewModel viewModel)
        {
            Dictionary<string, string> data = DataStore.デフォルトデータファイル読み込み();
            if (data.ContainsKey("主たる施工区分"))
            {
                switch (data["主たる施工区分"])
                {
                    case "0":
                        viewModel.主たる施工区分_昼間工事 = true;
                        viewModel.主たる施工区分_夜間工事 = false;
                        break;
                    case "1":
                        viewModel.主たる施工区分_昼間工事 = false;
                        viewModel.主たる施工区分_夜間工事 = true;
                        break;
                    default:
                        viewModel.主たる施工区分_昼間工事 = true;
                        viewModel.主たる施工区分_夜間工事 = false;
                        break;
                }
            }
            // The unit-price class works the same way: "1" selects 本復旧単独, and anything else
            // selects 公ます.
            if (data.ContainsKey("主たる単価区分"))
            {
                switch (data["主たる単価区分"])
                {
                    case "0":
                        viewModel.主たる単価区分_公ます = true;
                        viewModel.主たる単価区分_本復旧単独 = false;
                        break;
                    case "1":
                        viewModel.主たる単価区分_公ます = false;
                        viewModel.主たる単価区分_本復旧単独 = true;
                        break;
                    default:
                        viewModel.主たる単価区分_公ます = true;
                        viewModel.主たる単価区分_本復旧単独 = false;
                        break;
                }
            }
            // Plain text keys are copied as stored. The reader keeps the whole line for entries
            // with three or more fields, so such a line would be copied verbatim, tabs included.
            if (data.ContainsKey("会社番号")) viewModel.会社番号 = data["会社番号"];
            if (data.ContainsKey("施工会社名")) viewModel.施工会社名 = data["施工会社名"];
            if (data.ContainsKey("会社住所")) viewModel.会社住所1 = data["会社住所"];
            if (data.ContainsKey("会社住所２")) viewModel.会社住所2 = data["会社住所２"];
            if (data.ContainsKey("代表者名")) viewModel.代表者名 = data["代表者名"];
            if (data.ContainsKey("電話番号")) viewModel.電話番号 = data["電話番号"];
            if (data.ContainsKey("担当者")) viewModel.担当者 = data["担当者"];
            // For multi-choice groups only the chosen flag is set to true; the other flags in the
            // group keep their earlier values, including the BF併用 flag set true in the hard-coded
            // defaults.
            if (data.ContainsKey("埋戻工"))
            {
                switch (data["埋戻工"])
                {
                    case "0":
                        viewModel.埋戻工の選択_人力 = true;
                        break;
                    case "1":
                        viewModel.埋戻工の選択_機械 = true;
                        break;
                    case "2":
                        viewModel.埋戻工の選択_BF併用 = true;
                        break;
                    default:
                        viewModel.埋戻工の選択_人力 = true;
                        break;
                }
            }
            if (data.ContainsKey("改良土運搬工"))
            {
                switch (data["改良土運搬工"])
                {
                    case "0":
                        viewModel.改良土運搬工の選択_仮置 = true;
                        viewModel.改良土運搬工の選択_民間プラント = false;
                        break;
                    case "1":
                        viewModel.改良土運搬工の選択_仮置 = false;
                        viewModel.改良土運搬工の選択_民間プラント = true;
                        break;
                    default:
                        viewModel.改良土運搬工の選択_仮置 = true;
                        viewModel.改良土運搬工の選択_民間プラント = false;
                        break;
                }
            }
            if (data.ContainsKey("発生土運搬工"))
            {
                switch (data["発生土運搬工"])
                {
                    case "0":
                        viewModel.発生土運搬工の選択_仮置 = true;
                        viewModel.発生土運搬工の選択_民間プラント = false;
                        break;
                    case "1":
                        viewModel.発生土運搬工の選択_仮置 = false;
                        viewModel.発生土運搬工の選択_民間プラント = true;
                        break;
                    default:
                        viewModel.発生土運搬工の選択_仮置 = true;
                        viewModel.発生土運搬工の選択_民間プラント = false;
                        break;
                }
            }
            if (data.ContainsKey("舗装版破砕工・仮復旧")) viewModel.舗装版破砕工_仮復旧CODE = data["舗装版破砕工・仮復旧"].ConvertToInt();
            if (data.ContainsKey("舗装版破砕工・本復旧")) viewModel.舗装版破砕工_本復旧CODE = data["舗装版破砕工・本復旧"].ConvertToInt();
            // The auxiliary-method flag is true only when the converted value is exactly 1.
            if (data.ContainsKey("舗装版破砕工・本復旧・補助工法")) viewModel.舗装版破砕工_本復旧_補助工法 = (data["舗装版破砕工・本復旧・補助工法"].ConvertToInt() == 1 ? true : false);
            // Four-way choice with codes "0" to "3"; any other text selects 人力.
            if (data.ContainsKey("路床掘削"))
            {
                switch (data["路床掘削"])
                {
                    case "0":
                        viewModel.路床掘削_人力 = true;
                        break;
                    case "1":
                        viewModel.路床掘削_併用 = true;
                        break;
                    case "2":
                        viewModel.路床掘削_機械 = true;
                        break;
                    case "3":
                        viewModel.路床掘削_BF併用 = true;
                        break;
                    default:
                        viewModel.路床掘削_人力 = true;
                        break;
                }
            }
            // Same four codes as 路床掘削.
            if (data.ContainsKey("路盤砕石掘削"))
            {
                switch (data["路盤砕石掘削"])
                {
                    case "0":
                        viewModel.路盤砕石掘削_人力 = true;
                        break;
                    case "1":
                        viewModel.路盤砕石掘削_併用 = true;
                        break;
                    case "2":
                        viewModel.路盤砕石掘削_機械 = true;
                        break;
                    case "3":
                        viewModel.路盤砕石掘削_BF併用 = true;
                        break;
                    default:
                        viewModel.路盤砕石掘削_人力 = true;
                        break;
                }
            }
            if (data.ContainsKey("路盤遮断砂掘削"))
            {
                switch (data["路盤遮断砂掘削"])
                {
                    case "0":
                        viewModel.路盤遮断砂掘削_人力 = true;
                        break;
                    case "1":
                        viewModel.路盤遮断砂掘削_併用 = true;
                        break;
                    case "2":
                        viewModel.路盤遮断砂掘削_機械 = true;
                        break;
                    case "3":
                        viewModel.路盤遮断砂掘削_BF併用 = true;
                        break;
                    default:
                        viewModel.路盤遮断砂掘削_人力 = true;
                        break;
                }
            }
            // When present, the seven remark lines replace the defaults, including the padded
            // 完了届備考2 template.
            if (data.ContainsKey("完了届備考1")) viewModel.完了届備考1 = data["完了届備考1"];
            if (data.ContainsKey("完了届備考2")) viewModel.完了届備考2 = data["完了届備考2"];
            if (data.ContainsKey("完了届備考3")) viewModel.完了届備考3 = data["完了届備考3"];
            if (data.ContainsKey("完了届備考4")) viewModel.完了届備考4 = data["完了届備考4"];
            if (data.ContainsKey("完了届備考5")) viewModel.完了届備考5 = data["完了届備考5"];
            if (data.ContainsKey("完了届備考6")) viewModel.完了届備考6 = data["完了届備考6"];
            if (data.ContainsKey("完了届備考7")) viewModel.完了届備考7 = data["完了届備考7"];
            if (data.ContainsKey("メンテの代表理事")) viewModel.メンテ代表理事 = data["メンテの代表理事"];
            if (data.ContainsKey("現場管理者")) viewModel.現場管理者 = data["現場管理者"];
            // Code "1" moves the report title from 代表取締役 to 代表取締役社長; "0" and unknown values only
            // set 代表取締役 true.
            if (data.ContainsKey("内訳書の代表取締役タイプ"))
            {
                switch (data["内訳書の代表取締役タイプ"])
                {
                    case "0":
                        viewModel.報告書表示タイプ_代表取締役 = true;
                        break;
                    case "1":
                        viewModel.報告書表示タイプ_代表取締役 = false;
                        viewModel.報告書表示タイプ_代表取締役社長 = true;
                        break;
                    default:
                        viewModel.報告書表示タイプ_代表取締役 = true;
                        break;
                }
            }

            if (data.ContainsKey("改良土運搬工小菅は使用が不可"))
            {
                // Convert.ToBoolean on an int gives true for any nonzero value, so any nonzero
                // converted value counts as set, not only 1.
                viewModel.改良土運搬工の選択_小菅不可平和島使用 = Convert.ToBoolean(data["改良土運搬工小菅は使用が不可"].ConvertToInt());
            }

            if (data.ContainsKey("発生土運搬工小菅は使用が不可"))
            {
                viewModel.発生土運搬工の選択_小菅不可平和島使用 = Convert.ToBoolean(data["発生土運搬工小菅は使用が不可"].ConvertToInt());
            }

            return viewModel;
        }

        /// <summary>
        /// デフォルトデータファイル読み込み
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> デフォルトデータファイル読み込み()
        {
            // Parses the settings file as tab-separated Shift_JIS lines. Lines with fewer than two
            // fields are skipped, a two-field line maps its first field to its second, and a line
            // of three or more fields maps its first field to the whole line. Example: "k\tv"
            // gives k→"v", while a five-field office line maps its key to the full line.
            var dic = new Dictionary<string, string>();

            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // Throws FileNotFoundException if the file is missing, so this must run only when the
            // file exists.
            List<string> lines = System.IO.File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList();

            foreach (var item in lines)
            {
                string[] strings = item.Split('\t');
                if (strings.Length < 2)
                {
                    continue;
                }
                if (strings.Length < 3)
                {
                    // Dictionary.Add throws ArgumentException on a repeated first field, so each
                    // key may appear only once in the file.
                    dic.Add(strings[0], strings[1]);
                }
                else
                {
                    dic.Add(strings[0], item);
                }
            }

            return dic;
        }

        /// <summary>
        /// デフォルトデータから下水道事務所を取得
        /// </summary>
        /// <returns></returns>
        public static List<string> デフォルトデータから下水道事務所を取得()
        {
            // Returns the raw office lines, each still tab-separated with its key first; when
            // there is no file the list is empty.
            if (デフォルトファイルの存在チェック())
            {
                Encoding enc = Encoding.GetEncoding("Shift_JIS");

                var dic = DataStore.デフォルトデータファイル読み込み();

                List<string> lines = System.IO.File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList();

                // Matching is by prefix only, so every line that starts with 下水道事務所 is included,
                // in file order.
                return lines.Where(a => a.StartsWith("下水道事務所")).ToList();
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// デフォルトデータチェック
        /// 帳票選択画面起動処理の最初に呼び出す
        /// </summary>
        public static void デフォルトデータチェック()
        {
            // Brings the file's seven office lines, 下水道事務所1 to 7, in line with the master
            // database. The database rows are read first; a missing line is appended, a line that
            // does not split into exactly five fields (key, ID, name, manager, order) is replaced
            // in place, and the whole file is written back. Each First(a => a.ID == n) throws
            // InvalidOperationException if the database lacks that ID.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // DBに登録済みの下水道事務所情報
            List<下水道事務所EntityDataModel> 下水道事務所ListDB = new Dao.MasterDB.MasterDBDao().Selectお客様サービス課長情報();

            if (デフォルトファイルの存在チェック())
            {
                var dic = DataStore.デフォルトデータファイル読み込み();
                List<string> lines = System.IO.File.ReadAllLines(デフォルト設定のファイルパス, enc).ToList();

                // A line that already has five fields is left as it is, so values written by
                // Updateお客様サービス課長情報 survive this check.
                if (!lines.Any(line => line.StartsWith("下水道事務所1")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 1);

                    lines.Add(string.Format("下水道事務所1\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    // Example: a line "下水道事務所1\tx\ty" splits into three fields, so it is rebuilt
                    // from the database row with ID 1.
                    if (lines.First(line => line.StartsWith("下水道事務所1\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 1);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所1\t"));
                        lines[index] = string.Format("下水道事務所1\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                // Offices 2 to 7 repeat the same test, matching on the name followed by a tab.
                if (!lines.Any(line => line.StartsWith("下水道事務所2\t")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 2);

                    lines.Add(string.Format("下水道事務所2\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    if (lines.First(line => line.StartsWith("下水道事務所2\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 2);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所2\t"));
                        lines[index] = string.Format("下水道事務所2\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                if (!lines.Any(line => line.StartsWith("下水道事務所3\t")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 3);

                    lines.Add(string.Format("下水道事務所3\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    if (lines.First(line => line.StartsWith("下水道事務所3\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 3);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所3\t"));
                        lines[index] = string.Format("下水道事務所3\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                if (!lines.Any(line => line.StartsWith("下水道事務所4\t")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 4);

                    lines.Add(string.Format("下水道事務所4\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    if (lines.First(line => line.StartsWith("下水道事務所4\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 4);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所4\t"));
                        lines[index] = string.Format("下水道事務所4\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                if (!lines.Any(line => line.StartsWith("下水道事務所5\t")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 5);

                    lines.Add(string.Format("下水道事務所5\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    if (lines.First(line => line.StartsWith("下水道事務所5\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 5);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所5\t"));
                        lines[index] = string.Format("下水道事務所5\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                if (!lines.Any(line => line.StartsWith("下水道事務所6\t")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 6);

                    lines.Add(string.Format("下水道事務所6\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    if (lines.First(line => line.StartsWith("下水道事務所6\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 6);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所6\t"));
                        lines[index] = string.Format("下水道事務所6\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                if (!lines.Any(line => line.StartsWith("下水道事務所7\t")))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 7);

                    lines.Add(string.Format("下水道事務所7\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
                else
                {
                    if (lines.First(line => line.StartsWith("下水道事務所7\t")).Split('\t').Length != 5)
                    {
                        var data = 下水道事務所ListDB.First(a => a.ID == 7);
                        int index = lines.FindIndex(line => line.StartsWith("下水道事務所7\t"));
                        lines[index] = string.Format("下水道事務所7\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順);
                    }
                }

                // Rewrites the entire file in Shift_JIS: the other settings lines keep their
                // order, and any appended office lines come at the end.
                System.IO.File.WriteAllLines(デフォルト設定のファイルパス, lines, enc);
            }
            else
            {
                // With no file yet, this creates it (append false) with only the seven office
                // lines, in ID order 1 to 7.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(デフォルト設定のファイルパス, false, enc))
                {
                    var data = 下水道事務所ListDB.First(a => a.ID == 1);

                    sw.WriteLine(string.Format("下水道事務所1\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));

                    data = 下水道事務所ListDB.First(a => a.ID == 2);

                    sw.WriteLine(string.Format("下水道事務所2\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));

                    data = 下水道事務所ListDB.First(a => a.ID == 3);

                    sw.WriteLine(string.Format("下水道事務所3\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));

                    data = 下水道事務所ListDB.First(a => a.ID == 4);

                    sw.WriteLine(string.Format("下水道事務所4\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));

                    data = 下水道事務所ListDB.First(a => a.ID == 5);

                    sw.WriteLine(string.Format("下水道事務所5\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));

                    data = 下水道事務所ListDB.First(a => a.ID == 6);

                    sw.WriteLine(string.Format("下水道事務所6\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));

                    data = 下水道事務所ListDB.First(a => a.ID == 7);

                    sw.WriteLine(string.Format("下水道事務所7\t{0}\t{1}\t{2}\t{3}", data.ID, data.下水道事務所名, data.お客様サービス課長, data.並び順));
                }
            }
        }

        /// <summary>
        /// お客様サービス課長情報の更新を行う
        /// </summary>
        public static void Updateお客様サービス課長情報(int id, string 下水道事務所名, string お客様サービス課長, int 並び順)
        {
            // Replaces the line for office id with the given values and writes the file back; when
            // no line begins with that office key followed by a tab, nothing is written.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            DataStore.デフォルトデータファイル読み込み();
            // The file must exist; ReadAllLines throws FileNotFoundException otherwise.
            string[] lines = System.IO.File.ReadAllLines(デフォルト設定のファイルパス, enc);

            int index = Array.FindIndex(lines, line => line.StartsWith(string.Format("下水道事務所{0}\t", id)));

            if (index != -1)
            {
                // id fills both the key suffix and the ID field: id 3 gives "下水道事務所3\t3\t"
                // followed by name, manager and order, five fields in all, which デフォルトデータチェック
                // accepts as well formed.
                lines[index] = string.Format("下水道事務所{0}\t{1}\t{2}\t{3}\t{4}", id, id, 下水道事務所名, お客様サービス課長, 並び順);
                System.IO.File.WriteAllLines(デフォルト設定のファイルパス, lines, enc);
            }
        }
    }
}
