/*
 * Loads a whole saved project from the 工事データ database into one 登録情報DTO. A single connection runs
 * one SELECT per table and fills one DTO property from each result, then closes when the using
 * block ends. Project information is read as a single row; every other table comes back as a list.
 * Several tables share one entity type, so the same model carries rows from the 桝, 取付管, 舗装集計 and
 * 本復旧単独 variants of a table.
 */
using System.Linq;
using Dapper;
using 精算システム_公ます.DB;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Dao.入力画面;

namespace 精算システム_公ます.Dao.DataStore {

	/// <summary>
	/// 保存から呼び出し処理を行うDao
	/// </summary>
	public class DataStroreDao {

		/// <summary>
		/// Reads every table again on each call; nothing is kept between calls.
		/// </summary>
		public 登録情報DTO Select工事情報DB () {
			// The connection is disposed when this block ends, so ToList reads each result fully
			// into memory before that happens.
			using (var connection = new 工事データDBConnection().GetConnection()) {
				// QuerySingleOrDefault gives null for 工事情報 when the table is empty and throws if
				// it holds more than one row. Only 入力情報, 桝_断面 and 取付管_断面 are sorted by 並び順; the
				// other lists come in whatever order the database returns. The 本復旧単独 tables are
				// mapped onto the 舗装集計 entity types.
				return new 登録情報DTO() {
					工事情報 = connection.QuerySingleOrDefault<工事情報EntityDataModel>("SELECT * FROM 工事情報"),
					入力情報List = connection.Query<入力情報EntityDataModel>("SELECT * FROM 入力情報 ORDER BY 並び順").ToList(),
					公ます詳細List = connection.Query<公ます詳細EntityDataModel>("SELECT * FROM 公ます詳細").ToList(),
					桝断面List = connection.Query<桝断面EntityDataModel>("SELECT * FROM 桝_断面 ORDER BY 並び順").ToList(),
					桝断面舗装構成List = connection.Query<桝_取付管_舗装構成EntityDataModel>("SELECT * FROM 桝_舗装構成").ToList(),
					桝断面舗装構成詳細List = connection.Query<桝_取付管_舗装構成詳細EntityDataModel>("SELECT * FROM 桝_舗装構成_詳細").ToList(),
					取付管断面List = connection.Query<取付管断面EntityDataModel>("SELECT * FROM 取付管_断面 ORDER BY 並び順").ToList(),
					取付管断面舗装構成List = connection.Query<桝_取付管_舗装構成EntityDataModel>("SELECT * FROM 取付管_舗装構成").ToList(),
					取付管断面舗装構成詳細List = connection.Query<桝_取付管_舗装構成詳細EntityDataModel>("SELECT * FROM 取付管_舗装構成_詳細").ToList(),
					断面_舗装集計List = connection.Query<断面_舗装集計EntityDataModel>("SELECT * FROM 断面_舗装集計").ToList(),
					舗装集計入力List = connection.Query<舗装集計入力EntityDataModel>("SELECT * FROM 舗装集計入力").ToList(),
					舗装集計_仮復旧面積List = connection.Query<舗装集計_仮復旧面積EntityDataModel>("SELECT * FROM 舗装集計入力_仮復旧").ToList(),
					舗装集計_街きょ面積List = connection.Query<舗装集計_街きょ面積EntityDataModel>("SELECT * FROM 舗装集計入力_街きょ面積").ToList(),
					舗装集計_関連補修工事List = connection.Query<舗装集計_関連補修工事EntityDataModel>("SELECT * FROM 舗装集計入力_関連補修工事").ToList(),
					舗装集計_追加工種List = connection.Query<舗装集計_追加工種EntityDataModel>("SELECT * FROM 舗装集計入力_追加工種").ToList(),
					舗装集計_舗装復旧List = connection.Query<舗装集計_舗装復旧EntityDataModel>("SELECT * FROM 舗装集計入力_舗装復旧").ToList(),
					舗装集計_路盤復旧List = connection.Query<舗装集計_路盤復旧EntityDataModel>("SELECT * FROM 舗装集計入力_路盤復旧").ToList(),
					舗装集計_舗装構成List = connection.Query<桝_取付管_舗装構成EntityDataModel>("SELECT * FROM 舗装集計_舗装構成").ToList(),
					舗装集計_舗装構成詳細List = connection.Query<桝_取付管_舗装構成詳細EntityDataModel>("SELECT * FROM 舗装集計_舗装構成_詳細").ToList(),
					本復旧単独List = connection.Query<舗装集計入力EntityDataModel>("SELECT * FROM 本復旧単独").ToList(),
					本復旧単独_仮復旧面積List = connection.Query<舗装集計_仮復旧面積EntityDataModel>("SELECT * FROM 本復旧単独_仮復旧").ToList(),
					本復旧単独_街きょ面積List = connection.Query<舗装集計_街きょ面積EntityDataModel>("SELECT * FROM 本復旧単独_街きょ面積").ToList(),
					本復旧単独_関連補修工事List = connection.Query<舗装集計_関連補修工事EntityDataModel>("SELECT * FROM 本復旧単独_関連補修工事").ToList(),
					本復旧単独_追加工種List = connection.Query<舗装集計_追加工種EntityDataModel>("SELECT * FROM 本復旧単独_追加工種").ToList(),
					本復旧単独_舗装復旧List = connection.Query<舗装集計_舗装復旧EntityDataModel>("SELECT * FROM 本復旧単独_舗装復旧").ToList(),
					本復旧単独_路盤復旧List = connection.Query<舗装集計_路盤復旧EntityDataModel>("SELECT * FROM 本復旧単独_路盤復旧").ToList(),
					本復旧単独_舗装構成List = connection.Query<桝_取付管_舗装構成EntityDataModel>("SELECT * FROM 本復旧単独_舗装構成").ToList(),
					本復旧単独_舗装構成詳細List = connection.Query<桝_取付管_舗装構成詳細EntityDataModel>("SELECT * FROM 本復旧単独_舗装構成_詳細").ToList(),
					集計表_修正List = connection.Query<集計表_修正EntityDataModel>("SELECT * FROM 集計表_修正").ToList(),
				};
			}
		}

	}
}
