/*
 * Checks the entered password, and a null or empty entry fails at once.
 */
using 精算システム_公ます.Model.ViewModel.パスワード入力;

namespace 精算システム_公ます.Service.パスワード入力 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	internal class パスワード入力Service : BaseService {

		/// <summary>
		/// 認証
		/// </summary>
		public bool Authentication(パスワード入力ViewModel ViewModel) {
			if (string.IsNullOrEmpty(ViewModel.Password)) {
				return false;
			}
			// The input is lowercased with the invariant culture and compared ordinally, so input
			// case is ignored only when the stored ソフト起動パスワード_半角 is all lowercase.
			if (ViewModel.Password.ToLowerInvariant().Equals(公ますApplication.ソフト起動パスワード_半角)) {
				return true;
			}
			else {
				return false;
			}
		}
	}
}
