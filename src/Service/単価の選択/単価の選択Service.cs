/*
 * Builds the 単価の選択 view model: the ALL display type gets the whole cached 単価区分List, and any other
 * type gets a new list holding only entries whose 分類 is "2" or "3".
 */
using System.Linq;
using 精算システム_公ます.Dao.単価の選択;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.単価の選択;

namespace 精算システム_公ます.Service.単価の選択
{
    public class 単価の選択Service : BaseService
    {
        private readonly 単価の選択Dao _単価の選択Dao = new 単価の選択Dao();

        public Model.ViewModel.単価の選択.単価の選択ViewModel CreateViewModel(Form16単価の選択.表示タイプ type)
        {
            var viewModel = new 単価の選択ViewModel()
            {
                単価区分List =
                    type.Equals(Form16単価の選択.表示タイプ.ALL)
                        ? CacheDataStore.単価区分List
                        : CacheDataStore.単価区分List.Where(a => a.分類.Equals("2") || a.分類.Equals("3")).ToList()
            };

            return viewModel;
        }
    }
}
