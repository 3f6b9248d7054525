/*
 * Carries a version string and a user name as plain auto-properties; both stay null after
 * construction until a caller sets them.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.バージョン情報
{
    class バージョン情報ViewModel : BaseViewModel
    {
        #region プロパティ
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version{ get; set; }
        /// <summary>
        /// 利用者名
        /// </summary>
        public string 利用者名 { get; set; }
        #endregion プロパティ

        #region コンストラクター

        public バージョン情報ViewModel() : base()
    {
    }
        #endregion コンストラクター
    }
}
