/*
 * Holds three separate lists of the same summary row type; nothing here links or totals them, so
 * each list must be filled by the caller.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.公ます入力集計
{
    public class 公ます入力集計ViewModel
    {
        public List<公ます入力集計DataModel> 桝入力集計DataModelList { get; set; }
        public List<公ます入力集計DataModel> 取付管入力集計DataModelList { get; set; }
        public List<公ます入力集計DataModel> 合計集計DataModelList { get; set; }
    }
}
