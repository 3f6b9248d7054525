/*
 * Reads the single 工事情報 row from the 工事データ DB; QuerySingleOrDefault gives null for an empty table
 * and throws if there is more than one row.
 */
using Dapper;
using 精算システム_公ます.DB;
using 精算システム_公ます.Model.EntityDataModel.工事データ;

namespace 精算システム_公ます.Dao.工事情報
{
    public class 工事情報Dao : BaseDao
    {
        /// <summary>
        /// 開いている工事の工事情報
        /// </summary>
        public 工事情報EntityDataModel Select工事情報()
        {
            using (var conn = new 工事データDBConnection().GetConnection())
            {
                return conn.QuerySingleOrDefault<工事情報EntityDataModel>("SELECT * FROM 工事情報");
            }
        }
    }
}
