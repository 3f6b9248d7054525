/*
 * Carries one row of customer-service section chief data: an ID, an office name and the chief's
 * name, all plain auto-properties with no checks.
 */
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.取付管全体;

namespace 精算システム_公ます.Model.ViewModel.お客様サービス課長登録
{
    class お客様サービス課長ListViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 下水道事務所
        /// </summary>
        public string 下水道事務所 { get; set; }
        /// <summary>
        /// お客様サービス課長
        /// </summary>
        public string お客様サービス課長 { get; set; }
        #endregion プロパティ

        #region コンストラクター

        /// <summary>
        /// The parameterless constructor leaves ID at 0 and both strings null.
        /// </summary>
        public お客様サービス課長ListViewModel() : base()
    {
    }

        #endregion コンストラクター
    }
}
