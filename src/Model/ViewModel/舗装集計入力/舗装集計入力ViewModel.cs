/*
 * Holds a list of input sets, which starts empty, together with a 備考 text and a reference to a
 * calculation-run view model.
 */
using System;
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力
{
    [Serializable]
    public class 舗装集計入力ViewModel : BaseViewModel
    {
        public List<舗装集計入力DataModel> 舗装集計入力DataModelList { get; set; } = new List<舗装集計入力DataModel>();
        public string 備考 { get; set; }

        public 舗装集計計算実行ViewModel 舗装集計計算実行vm { get; set; }
    }
}
