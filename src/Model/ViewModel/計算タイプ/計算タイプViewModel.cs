/*
 * Holds four selection flags, all false at start, a title, and one view model for each calculation
 * type.
 */
namespace 精算システム_公ます.Model.ViewModel.計算タイプ
{
    using 公ます;
    using 舗装集計;
    using 本復旧単独;

    public class 計算タイプViewModel : BaseViewModel
    {
        public bool 公ます選択 { get; set; }=false;
        public bool 本復旧単独選択 { get; set; } = false;
        public bool 舗装集計選択 { get; set; } = false;
        public bool 桝_取付管_本管補修工 { get; set; } = false;

        public string タイトル { get; set; }

        public 公ますViewModel 公ますviewModel { get; set; }

        /// <summary>
        /// Its type is the public 舗装集計ViewModel, not the internal 本復旧単独ViewModel.
        /// </summary>
        public 舗装集計ViewModel 本復旧単独viewModel { get; set; }

        public 舗装集計ViewModel 舗装集計viewModel { get; set; }

    }
}
