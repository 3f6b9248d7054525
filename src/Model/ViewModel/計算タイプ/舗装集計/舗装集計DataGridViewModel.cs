/*
 * Public types of the same shape: a grid row holding one note, and a parent with a location count
 * and its rows.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.計算タイプ.舗装集計
{
    public class 舗装集計DataGridViewModel
    {
        public string 備考 { get; set; }
    }

    public class 舗装集計ViewModel : BaseViewModel
    {
        public string 箇所数 { get; set; }
        public List<舗装集計DataGridViewModel> DataList { get; set; }
    }
}
