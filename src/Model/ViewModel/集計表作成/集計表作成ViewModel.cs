/*
 * Holds a target count and a list of names; the count is stored on its own and is not derived from
 * the list.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.集計表作成
{
    public class 集計表作成ViewModel
    {
        public int 集計対象数 { get; set; }

        public List<string> 集計対象名List { get; set; }

        public List<集計表作成DataModel> 集計表作成DataModelList { get; set; }
    }
}
