
/*
 * Carries a title and a numbered pattern with its name; パターン starts at 0.
 */
namespace 精算システム_公ます.Model.ViewModel.公ます計算パターンの追加
{
    public class 公ます計算パターンの追加ViewModel : BaseViewModel
    {
        public string タイトル { get; set; }
        public int パターン { get; set; } = 0;
        public string パターン名 { get; set; }
    }
}
