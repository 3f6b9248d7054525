/*
 * Creates OLE DB connections to four Access database files. Three of them (the master, 舗装構成 and 単価
 * files) sit under DataBase in 公ますApplication.DefDirPath. The fourth is the 工事データ file for the
 * current 工事名 under DataDirPath. Each GetConnection call builds its connection string through
 * DBConnectionString.Create and returns a new connection that is not yet open, so the caller opens
 * and disposes it. Paths are read at call time, so a change of 工事名 affects only later calls.
 */
using System.Data.OleDb;

namespace 精算システム_公ます.DB
{
    /// <summary>
    /// 接続文字列（Access OLE DB）
    /// </summary>
    internal static class DBConnectionString
    {
        public static string Create(string filePath)
        {
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath;
        }
    }

    /// <summary>
    /// マスタDB（DataBase\DB_マスタ.mdb）
    /// </summary>
    public class MasterDBConnection
    {
        public OleDbConnection GetConnection()
        {
            return new OleDbConnection(DBConnectionString.Create(公ますApplication.DefDirPath + "DataBase\\DB_マスタ.mdb"));
        }
    }

    /// <summary>
    /// 舗装構成DB（DataBase\DB_舗装構成.mdb）
    /// </summary>
    public class 舗装構成DBConnection
    {
        public OleDbConnection GetConnection()
        {
            return new OleDbConnection(DBConnectionString.Create(公ますApplication.DefDirPath + "DataBase\\DB_舗装構成.mdb"));
        }
    }

    /// <summary>
    /// 単価DB（DataBase\DB_単価.mdb）
    /// </summary>
    public class 単価DBConnection
    {
        public OleDbConnection GetConnection()
        {
            return new OleDbConnection(DBConnectionString.Create(公ますApplication.DefDirPath + "DataBase\\DB_単価.mdb"));
        }
    }

    /// <summary>
    /// 工事データDB（データフォルダ\工事名\DB_工事データ.mdb）
    /// </summary>
    public class 工事データDBConnection
    {
        public OleDbConnection GetConnection()
        {
            // DataDirPath is joined to 工事名 with nothing between them, so it must already end with
            // a separator; 工事名 and 工事データDBName form the last two parts of the path.
            return new OleDbConnection(DBConnectionString.Create(公ますApplication.DataDirPath + 公ますApplication.工事名 + "\\" + 公ますApplication.工事データDBName));
        }
    }
}
