/*
 * Holds the pavement totals run: a list of per-input data models and a dictionary from four-part
 * tuple keys to result rows. The dictionary starts empty, but 計算DataList stays null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.舗装集計計算実行
{
    [System.Serializable]
    public class 舗装集計計算実行ViewModel : BaseViewModel
    {
        /// <summary>
        /// 舗装集計計算DataModelList
        /// </summary>
        public List<舗装集計計算DataModel> 計算DataList { get; set; }

        /// <summary>
        /// 舗装集計_清算値
        /// </summary>
        public Dictionary<(string, string, 計算Key, string), 工種データ> 舗装集計清算値 { get; set; } = new Dictionary<(string, string, 計算Key, string), 工種データ>();
    }
}
