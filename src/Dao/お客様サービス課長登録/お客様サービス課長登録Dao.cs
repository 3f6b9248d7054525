/*
 * Delegates entirely to the inherited Get下水道事務所List and returns its list of sewer-office rows
 * unchanged.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Dao.お客様サービス課長登録
{
    public class お客様サービス課長登録Dao : BaseDao
    {
        /// <summary>
        /// お客様サービス課長登録情報を返す
        /// </summary>
        /// <returns>お客様サービス課長登録情報</returns>
        public List<下水道事務所EntityDataModel> Selectお客様サービス課長登録情報()
        {
            return Get下水道事務所List();
        }
    }
}
