/*
 * Both types are internal to the assembly: a grid row holding one note, and a parent with a
 * location count and the row list.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.計算タイプ.本復旧単独
{
    internal class 本復旧単独DataGridViewModel
    {
        public string 備考 { get; set; }
    }

    internal class 本復旧単独ViewModel : BaseViewModel
    {
        public string 箇所数 { get; set; }
        public List<本復旧単独DataGridViewModel> DataList { get; set; }
    }
}
