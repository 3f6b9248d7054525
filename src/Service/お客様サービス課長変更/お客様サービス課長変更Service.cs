/*
 * Hands the edited view model straight to the Dao update with no checks or mapping, and each
 * service object owns its own Dao instance.
 */
using 精算システム_公ます.Dao.お客様サービス課長登変更;
using 精算システム_公ます.Model.ViewModel.お客様サービス課長変更;
using 精算システム_公ます.Util;

namespace 精算システム_公ます.Service.お客様サービス課長変更 {

	internal class お客様サービス課長変更Service : BaseService {

		private お客様サービス課長変更Dao _お客様サービス課長変更Dao = new お客様サービス課長変更Dao();

		public void 更新( お客様サービス課長変更ViewModel viewModel ) {
			_お客様サービス課長変更Dao.Updateお客様サービス課長情報( viewModel );
		}
	}
}
