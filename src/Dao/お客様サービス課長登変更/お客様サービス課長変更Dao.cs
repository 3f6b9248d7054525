/*
 * Changes only the お客様サービス課長名 of one sewer office. The current record is loaded by viewModel.ID,
 * then its ID, 下水道事務所名 and 並び順 are written back unchanged together with the new name through
 * DataStore.
 */
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.お客様サービス課長変更;

namespace 精算システム_公ます.Dao.お客様サービス課長登変更
{
    class お客様サービス課長変更Dao : BaseDao
    {
        /// <summary>
        /// お客様サービス課長情報を更新する
        /// </summary>
        /// <param name="viewModel">お客様サービス課長変更ビューモデル</param>
        public void Updateお客様サービス課長情報(お客様サービス課長変更ViewModel viewModel)
        {
            try
            {
                下水道事務所EntityDataModel お客様サービス課長情報 = Get下水道事務所(viewModel.ID);

                精算システム_公ます.DataStore.Updateお客様サービス課長情報(
                    お客様サービス課長情報.ID,
                    お客様サービス課長情報.下水道事務所名,
                    viewModel.お客様サービス課長名,
                    お客様サービス課長情報.並び順);
            }
            catch (System.Exception ex)
            {

                // Any failure, including a null lookup result, is rethrown with a fixed message
                // and the original exception as InnerException.
                throw new System.Exception("お客様サービス課長情報の更新に失敗しました。", ex);
            }
        }
    }
}
