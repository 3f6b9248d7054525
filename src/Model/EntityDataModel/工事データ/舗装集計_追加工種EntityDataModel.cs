/*
 * Serializable stored form of the 追加工種 view data plus its parent 舗装集計入力ID.
 */
using System;

namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    [Serializable]
    public class 舗装集計_追加工種EntityDataModel : 精算システム_公ます.Model.ViewModel.舗装集計入力.舗装集計_追加工種DataModel
    {
        public string 舗装集計入力ID { get; set; }
    }
}
