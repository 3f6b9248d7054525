/*
 * Writes an edited detail view model back into the saved input data and builds the key-to-label
 * dictionaries behind the input screen's combo boxes. Most lists come from
 * ComboBoxUtil.ListConvertToDic with a code string and a flag. The new-basin list and its lid list
 * are built from CacheDataStore tables instead. ConvertValueToKey and ConvertKeyToValue translate
 * between a label and its integer key in any of these dictionaries, and Create新設桝蓋ComboBoxListData
 * expects a key taken from the new-basin dictionary.
 */
using System.Collections.Generic;
using System.Linq;

using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Service.公ます入力
{
    public class 公ます入力Service : BaseService
    {
        /// <summary>
        /// データを保存する
        /// </summary>
        public void データ保存(入力ListViewTag tag , 公ます詳細ViewModel vm)
        {
            // データ取得
            入力ListViewModel model = DataStore.入力情報_保存データ呼出()[tag.Key];

            // 交換
            model.公ます_詳細 = vm;

            // 保存
            DataStore.入力情報_保存(tag.Key,model);
        }


        //==================================
        // コンボボックス用のデータを取得
        //==================================

        /// <summary>
        /// コンボボックスの表示値からキーを取得する
        /// </summary>
        /// <param name="data">コンボボックスデータ</param>
        /// <param name="value">表示値</param>
        /// <returns>キー（該当なしの場合は0）</returns>
        public int ConvertValueToKey(Dictionary<int, string> data, string value)
        {
            // Returns the key of the first entry whose label matches. With no match,
            // FirstOrDefault yields 0, which cannot be told apart from a real key 0 such as "しない"
            // in the 施工単価使用 list.
            return data
                 .Where(a => a.Value.Equals(value))
                 .Select(a => a.Key)
                 .FirstOrDefault();
        }

        public string ConvertKeyToValue(Dictionary<int, string> data, int code)
        {
            // The dictionary indexer throws KeyNotFoundException when code is absent, so the code
            // must come from the same dictionary.
            return data[code];
        }

        /// <summary>
        /// 施工単価使用コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 施工単価使用ComboBoxData取得()
        {
            // A fixed two-entry list: 0 is しない and 1 is する. Because an unmatched label also
            // converts to 0, an unknown label reads as しない.
            return new Dictionary<int, string>()
            { 
                { 0, "しない" },
                { 1, "する" }
            };
        }

        /// <summary>
        /// 公ます路面状況コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 公ます路面状況ComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C003", true);
        }

        /// <summary>
        /// 取付管路面状況コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 取付管路面状況ComboBoxData取得()
        {
            // Of all the ListConvertToDic calls here, only this list passes false as the second
            // argument.
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C004", false);
        }

        /// <summary>
        /// 施工単価使用する取付管新設従属_施工パーツ1コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> Select取付管新設_施工単価使用するComboBoxData()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C005", true);
        }

        /// <summary>
        /// 施工単価使用しない取付管新設従属_施工パーツ1コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> Select取付管新設_施工単価使用しないComboBoxData()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C006", true);
        }

        /// <summary>
        /// 復旧タイプコンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 復旧タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C010", true);
        }

        /// <summary>
        /// 山留タイプ_公ますコンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 山留タイプ公ますComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C011-1", true);
        }

        /// <summary>
        /// 山留タイプ_取付管コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 山留タイプ取付管ComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C011-2", true);
        }

        /// <summary>
        /// 新設桝コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 新設桝ComboBoxData取得()
        {
            // The result is built by hand from the cached basin table rather than through
            // ListConvertToDic.
            Dictionary<int, string> result = new Dictionary<int, string>();

            // Key -1 holds the blank choice. Create新設桝蓋ComboBoxListData treats -1 as "no basin
            // selected".
            result.Add(-1, "");

            // Only basins whose 新設ますフラグ equals 1 are offered.
            foreach (桝EntityDataModel item in CacheDataStore.桝List.Where(a => a.新設ますフラグ.Equals(1)))
            {
                // The label joins the name and the depth with one decimal, so a depth of 2 shows
                // as "H2.0". Add throws if two basins share a ComboBoxCode, or if one uses -1.
                result.Add(item.ComboBoxCode, item.名称 + " H" + item.桝深.ToString("0.0"));
            }
            return result;
        }

        /// <summary>
        /// 新設桝蓋コンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 新設桝蓋ComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C013", true);
        }

        /// <summary>
        /// 斜め切断タイプコンボボックスデータを取得
        /// </summary>
        public Dictionary<int, string> 斜め切断タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C014", true);
        }

        public Dictionary<int, string> 境界ブロックサイズComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C015", true);
        }

        public Dictionary<int, string> 境界ブロック施工タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C016", true);
        }

        public Dictionary<int, string> L形側溝ブロックComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C017", true);
        }

        public Dictionary<int, string> L形側溝ブロック施工タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C018", true);
        }

        public Dictionary<int, string> L形こわしComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C019", true);
        }

        public Dictionary<int, string> 街渠ブロックComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C020", true);
        }

        public Dictionary<int, string> 街渠ブロック施工タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C021", true);
        }

        public Dictionary<int, string> 街渠特殊堀ComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C022", true);
        }

        public Dictionary<int, string> 植栽ブロックComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C023", true);
        }

        public Dictionary<int, string> 植栽ブロック施工タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C024", true);
        }

        public Dictionary<int, string> 歩道止石ブロックComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C025", true);
        }

        public Dictionary<int, string> 歩道止石ブロック施工タイプComboBoxData取得()
        {
            return 精算システム_公ます.Util.UI.ComboBoxUtil.ListConvertToDic("C026", true);
        }

        public List<string> Create新設桝蓋ComboBoxListData(int data)
        {
            // The blank entry returns an empty list, without even a blank lid item.
            if (data.Equals(-1))
            {
                return new List<string>();
            }

            // The basin is found by ComboBoxCode, but its lid row is found by name, so basins
            // sharing a name share lid options. First throws InvalidOperationException if either
            // lookup finds nothing.
            string 桝名称 = CacheDataStore.桝List.Where(a => a.ComboBoxCode.Equals(data)).First().名称;
            桝名称_桝蓋EntityDataModel 桝data = CacheDataStore.桝名称_桝蓋List.Where(a => a.桝名称.Equals(桝名称)).First();

            // The leading blank item lets the lid stay unselected. Each flag equal to 1 then
            // appends its label in this fixed order, so with only the Co蓋 and 鉄蓋 flags set the
            // list is "", "Co蓋", "鉄蓋".
            List<string> result = new List<string>() { "" };

            if (桝data.Co蓋フラグ.Equals(1)){ result.Add("Co蓋");}
            if (桝data.鉄蓋フラグ.Equals(1)){ result.Add("鉄蓋"); }
            if (桝data.タイル蓋フラグ.Equals(1)){ result.Add("タイル蓋"); }
            if (桝data.レンガ蓋フラグ.Equals(1)){ result.Add("レンガ蓋"); }
            if (桝data.鉄蓋_T20フラグ.Equals(1)){ result.Add("鉄蓋(T-20)"); }
            if (桝data.鉄蓋_T25フラグ.Equals(1)){ result.Add("鉄蓋(T-25)"); }

            return result;
        }
    }
}
