/*
 * Pairs two string codes; Equals and GetHashCode are not overridden, so equality is by reference.
 */
namespace 精算システム_公ます.Model.ViewModel.公ます入力集計
{
    public class 集計Key
    {
        public string 単価コード { get; set; }

        /// <summary>
        /// 施工区分CODE
        /// </summary>
        public string 施工区分 { get; set; }
    }

}
