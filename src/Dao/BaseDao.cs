/*
 * Resolves 下水道事務所 records and their お客様サービス課長 from tab-separated default data lines when any valid
 * line exists, else from the master DB table. The 工事番号 overload maps the number to a ward row,
 * then finds its office through that same list, so default-data entries apply there too.
 */
using Dapper;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.DB;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.EntityDataModel.Master.複合テーブル;

namespace 精算システム_公ます.Dao
{
    /// <summary>
    /// Dao の共通処理（下水道事務所とお客様サービス課長）
    /// </summary>
    public class BaseDao
    {
        /// <summary>
        /// マスタに登録されている下水道事務所とお客様サービス課長
        /// </summary>
        public List<下水道事務所EntityDataModel> Selectお客様サービス課長情報()
        {
            using (var conn = new MasterDBConnection().GetConnection())
            {
                return conn.Query<下水道事務所EntityDataModel>("SELECT * FROM M_27_下水道事務所 ORDER BY 並び順").ToList();
            }
        }

        /// <summary>
        /// 工事番号（出張所）を受け持つ下水道事務所とお客様サービス課長
        /// </summary>
        public 東京都23区_下水道事務所EntityDataModel Selectお客様サービス課長情報(int 工事番号)
        {
            using (var conn = new MasterDBConnection().GetConnection())
            {
                // The number is matched as text, e.g. 工事番号 5 queries CODE = '5'; when no ward
                // matches, null is returned.
                var 区 = conn.QuerySingleOrDefault<東京都23区EntityDataModel>("SELECT * FROM M_28_東京都23区 WHERE CODE = @CODE", new { CODE = 工事番号.ToString() });
                if (区 == null) { return null; }
                // 下水道事務所ID is stored as text and parsed here; Get下水道事務所 throws if no office in the
                // list has that ID.
                var 事務所 = Get下水道事務所(int.Parse(区.下水道事務所ID));
                return new 東京都23区_下水道事務所EntityDataModel { 下水道事務所名 = 事務所.下水道事務所名, お客様サービス課長 = 事務所.お客様サービス課長 };
            }
        }

        /// <summary>
        /// 下水道事務所の一覧：初期設定.txt の「下水道事務所n」行（課長の変更を含む）、なければマスタ
        /// </summary>
        public List<下水道事務所EntityDataModel> Get下水道事務所List()
        {
            var list = 精算システム_公ます.DataStore.デフォルトデータから下水道事務所を取得()
                .Select(a => a.Split('\t'))
                .Where(a => a.Length == 5)
                .Select(a => new 下水道事務所EntityDataModel { ID = int.Parse(a[1]), 下水道事務所名 = a[2], お客様サービス課長 = a[3], 並び順 = int.Parse(a[4]) })
                .ToList();
            return list.Any() ? list.OrderBy(a => a.並び順).ToList() : Selectお客様サービス課長情報();
        }

        public 下水道事務所EntityDataModel Get下水道事務所(int id)
        {
            return Get下水道事務所List().First(a => a.ID == id);
        }
    }
}
