/*
 * One added work item: unit-price and CIVIL codes, with its quantity and 自己負担 quantity, all as
 * strings.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力
{
    [Serializable]
    public class 舗装集計_追加工種DataModel
    {
        public string 単価コード { get; set; }

        public string CIVILコード { get; set; }

        public string 数量 { get; set; }

        public string 自己負担数量 { get; set; }
    }
}
