/*
 * Loads the 下水道事務所 rows through the Dao and maps each one to a list entry for the 課長 registration
 * screen.
 */
using System.Collections.Generic;
using 精算システム_公ます.Dao.お客様サービス課長登録;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.お客様サービス課長登録;
using 精算システム_公ます.Util;

namespace 精算システム_公ます.Service.お客様サービス課長登録 {

	internal class お客様サービス課長登録Service : BaseService {

		private お客様サービス課長登録Dao _お客様サービス課長登録Dao = new お客様サービス課長登録Dao();

		public お客様サービス課長登録ViewModel Init() {
			var vm = new お客様サービス課長登録ViewModel {
				お客様サービス課長List = BindToListViewModel( _お客様サービス課長登録Dao.Selectお客様サービス課長登録情報() ),
			};
			return vm;
		}

		/// <summary>
		/// ViewModelに変換
		/// </summary>
		private List<お客様サービス課長ListViewModel> BindToListViewModel( List<下水道事務所EntityDataModel> dataList ) {
			// Copies ID, 下水道事務所名 and お客様サービス課長 for each row, keeping row order. An empty input
			// gives an empty list, and a null one throws.
			var returnList = new List<お客様サービス課長ListViewModel>();
			foreach( var record in dataList ) {
				var viewModel = new お客様サービス課長ListViewModel {
					ID = record.ID,
					下水道事務所 = record.下水道事務所名,
					お客様サービス課長 = record.お客様サービス課長,
				};
				returnList.Add( viewModel );
			}
			return returnList;
		}
	}
}
