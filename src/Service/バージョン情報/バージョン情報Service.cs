/*
 * Fills the version screen's model from two values held on 公ますApplication, バージョン表示 and 利用者名.
 */
using 精算システム_公ます.Model.ViewModel.バージョン情報;

namespace 精算システム_公ます.Service.バージョン情報 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	internal class バージョン情報Service : BaseService {

		/// <summary>
		/// 初期化
		/// </summary>
		public バージョン情報ViewModel Init() {
			var vm = new バージョン情報ViewModel {
				Version = 公ますApplication.バージョン表示,
				利用者名 = 公ますApplication.利用者名,
			};
			return vm;
		}
	}
}
