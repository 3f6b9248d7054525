using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.入力画面
{
    /// <summary>
    /// 日付 is kept as a string, not a date, so it is never parsed or checked here.
    /// </summary>
    public class 入力画面ViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// タイトル
        /// </summary>
        public string FormTitle { get; set; }
        /// <summary>
        /// バージョン
        /// </summary>
        public string バージョン { get; set; }
        /// <summary>
        /// 出張所名
        /// </summary>
        public string 出張所 { get; set; }
        /// <summary>
        /// 入力日付
        /// </summary>
        public string 日付 { get; set; }
        /// <summary>
        /// 入力情報リスト
        /// KEY = lvw入力一覧.item.name
        /// </summary>
        public Dictionary<string, 入力ListViewModel> 入力情報List { get; set; }

        #endregion プロパティ

        #region コンストラクター

        /// <summary>
        /// No dictionary is created here, so 入力情報List is null until assigned.
        /// </summary>
        public 入力画面ViewModel() : base()
        {
        }
        #endregion コンストラクター

    }
}
