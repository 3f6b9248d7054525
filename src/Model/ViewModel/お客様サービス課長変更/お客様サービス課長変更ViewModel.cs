/*
 * Holds an ID and a name for a customer-service section chief; the class adds no behavior beyond
 * what it inherits from BaseViewModel.
 */
namespace 精算システム_公ます.Model.ViewModel.お客様サービス課長変更
{
    class お客様サービス課長変更ViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        { get; set; }

        /// <summary>
        /// お客様サービス課長名
        /// </summary>
        public string お客様サービス課長名
        { get; set; }
        #endregion プロパティ

        #region コンストラクター

        public お客様サービス課長変更ViewModel() : base()
    {
    }
        #endregion コンストラクター
    }
}
