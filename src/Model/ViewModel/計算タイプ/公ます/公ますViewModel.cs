/*
 * Keeps separate notes and split counts for 公ます and 取付管; the split counts are stored as strings.
 */
namespace 精算システム_公ます.Model.ViewModel.計算タイプ.公ます
{
    public class 公ますViewModel
    {
        public string 公ます_備考  { get; set; }
        public string 取付管_備考 { get; set; }
        public string 公ます_分割数 { get; set; }
        public string 取付管_分割数 { get; set; }

    }
}
