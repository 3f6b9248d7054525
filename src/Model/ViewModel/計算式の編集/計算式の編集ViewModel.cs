/*
 * Holds a formula as two separate strings, 計算式 and 計算数式.
 */
namespace 精算システム_公ます.Model.ViewModel.計算式の編集
{
    public class 計算式の編集ViewModel : BaseViewModel
    {
        public string 計算式 { get; set; }
        public string 計算数式 { get; set; }
    }
}
