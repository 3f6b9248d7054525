/*
 * Wraps a list of customer-service chief rows; the constructor does not create the list, so
 * お客様サービス課長List is null until a caller assigns it.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.お客様サービス課長登録
{
    class お客様サービス課長登録ViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// お客様サービス課長リスト
        /// </summary>
        public List<お客様サービス課長ListViewModel> お客様サービス課長List
        { get; set; }
        #endregion プロパティ

        #region コンストラクター

        public お客様サービス課長登録ViewModel() : base()
    {
    }
        #endregion コンストラクター
    }
}
