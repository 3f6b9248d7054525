/*
 * Holds one summary row, with the quantities as a list of strings and the total as text; it has
 * the same shape as the 公ます summary row type.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力集計
{
    public class 舗装集計入力集計DataModel
    {
        public string 単価コード { get; set; }

        public string 工種 { get; set; }

        public string 形状 { get; set; }

        public string 単位 { get; set; }

        public List<string> 数量 { get; set; }


        public string 合計 { get; set; }

        public string 単価区分 { get; set; }

        public string 施工区分 { get; set; }
    }
}
