/*
 * Holds one list of summary rows, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力集計
{
    public class 舗装集計入力集計ViewModel : BaseViewModel
    {
        public List<舗装集計入力集計DataModel> 合計集計DataModelList { get; set; }
    }
}
