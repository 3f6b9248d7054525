/*
 * Appends 使用単価 rows to the 使用単価 DB in the 添付ファイル folder under the data folder, all inside one
 * transaction.
 */
using Dapper;
using System.Collections.Generic;
using System.Data.OleDb;
using 精算システム_公ます.Model.EntityDataModel.使用単価;

namespace 精算システム_公ます.Dao.添付ファイル作成
{
    /// <summary>
    /// 添付ファイルの使用単価（添付ファイルフォルダにコピーした使用単価DB）への書き込み
    /// </summary>
    public class 添付ファイル作成Dao : BaseDao
    {
        public void Insert使用単価(List<使用単価EntityDataModel> 使用単価List)
        {
            var path = 公ますApplication.データフォルダ() + @"\添付ファイル\" + 公ますApplication.使用単価DBName;
            using (OleDbConnection db = new OleDbConnection(DB.DBConnectionString.Create(path)))
            {
                db.Open();
                using (OleDbTransaction transaction = db.BeginTransaction())
                {
                    // Dapper runs the INSERT once per list element; if any insert throws, Commit
                    // is never reached and none of the rows are kept, and an empty list commits
                    // nothing.
                    db.Execute(@"INSERT INTO 使用単価 (CIVILコード, 年度, 出張所, 工事番号, 施工会社, 会社番号, 数量_小数第三位, 清算値, 数量_小数第一位, 単価, 金額, 単価区分, 施工区分, 名称, 形状)
                                 VALUES (@CIVILコード, @年度, @出張所, @工事番号, @施工会社, @会社番号, @数量_小数第三位, @清算値, @数量_小数第一位, @単価, @金額, @単価区分, @施工区分, @名称, @形状)", 使用単価List, transaction);
                    transaction.Commit();
                }
            }
        }
    }
}
