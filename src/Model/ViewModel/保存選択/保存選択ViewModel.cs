/*
 * Holds a single save-destination folder name string, null until set; nothing here checks that the
 * folder exists.
 */
namespace 精算システム_公ます.Model.ViewModel.保存選択
{
    class 保存選択ViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// 保存先フォルダ名
        /// </summary>
        public string 保存先フォルダ名 { get; set; }
        #endregion プロパティ

        #region コンストラクター

        public 保存選択ViewModel() : base()
    {
    }
        #endregion コンストラクター
    }
}
