/*
 * Holds a single Password string, null until set, with no checks or processing in this class.
 */
namespace 精算システム_公ます.Model.ViewModel.パスワード入力
{
    class パスワード入力ViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }
        #endregion プロパティ

        #region コンストラクター

        public パスワード入力ViewModel() : base()
    {
    }
        #endregion コンストラクター
    }
}
