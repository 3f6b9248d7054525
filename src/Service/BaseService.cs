/*
 * Shared helpers for the input screens. They fetch saved input data from DataStore by a tag's key
 * and check whether a data directory exists for a registered name. They also build combo-box
 * dictionaries from cached code lists through ComboBoxUtil, whose values can be flattened into a
 * plain display list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます.Service
{
    public class BaseService
    {
        /// <summary>
        /// データ読み込み
        /// </summary>
        /// <returns></returns>
        public 入力ListViewModel データ読み込み(入力ListViewTag tag)
        {
            // The lookup uses tag.Key on what DataStore returns, and nothing checks first that the
            // key is present.
            return DataStore.入力情報_保存データ呼出()[tag.Key];
        }

        public bool ExsistDataDir(string 登録工事名)
        {
            // The name is appended to DataDirPath with no separator added, so DataDirPath must
            // already end with one for the path to point inside it.
            return Directory.Exists(公ますApplication.DataDirPath + 登録工事名);
        }

        public List<string> ComboBoxListData作成(Dictionary<int,string> data)
        {
            // Only the display strings are kept and the codes are dropped, so a selected index
            // must be mapped back to a key by position.
            return data.Values.ToList();
        }

        public Dictionary<int,string> 施工区分ComboBoxData取得(bool blancData = true)
        {
            // With blancData true, a -1 key mapped to an empty string precedes the cached entries
            // for this code list.
            return ComboBoxUtil.ListConvertToDic("C007", blancData);
        }

        public Dictionary<int,string> 発生土処分方法ComboBoxData取得(bool blancData = true)
        {
            return ComboBoxUtil.ListConvertToDic("C008",blancData);
        }

        public Dictionary<int, string> 改良土運搬方法ComboBoxData取得(bool blancData = true)
        {
            return ComboBoxUtil.ListConvertToDic("C009", blancData);
        }
    }
}
