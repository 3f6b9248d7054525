// Access OLE DB プロバイダ（Jet/ACE）の代役。このプロジェクトが呼ぶメンバーだけを、その呼び出しから書き起こしたもの。
// 実際の処理は Mono.Data.Sqlite（SQLite）に引き渡す。データベースファイルは .mdb の名前のまま、中身は SQLite。
using System.Data.Common;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// OleDbConnection の代役（SqliteConnection を包む）
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = string.Empty;

        internal SqliteConnection Inner { get; } = new SqliteConnection();

        public OleDbConnection() { }

        /// <summary>
        /// 接続文字列（"Provider=…;Data Source=パス"）またはファイルのパスから作る
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get => _connectionString;
            set => _connectionString = value ?? string.Empty;
        }

        public override string Database => string.Empty;

        public override string DataSource => 実ファイルパス(_connectionString);

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => Inner.State;

        /// <summary>
        /// Only the Data Source is read from the connection string; Provider and every other key
        /// are ignored, while the real class loads the named OLE DB provider.
        /// </summary>
        public override void Open()
        {
            // Access と同じく、ファイルが無ければ作らずに失敗する
            Inner.ConnectionString = new SqliteConnectionStringBuilder { DataSource = DataSource, FailIfMissing = true }.ToString();
            Inner.Open();
        }

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        /// <summary>
        /// トランザクション開始。遅延（DEFERRED）ロックで始め、最初の書き込みまで他の接続を締め出さない
        /// （Mono.Data.Sqlite は ReadCommitted を指定すると BEGIN DEFERRED、Serializable だと BEGIN IMMEDIATE）。
        /// </summary>
        public new OleDbTransaction BeginTransaction() => new OleDbTransaction(this, Inner.BeginTransaction(IsolationLevel.ReadCommitted));

        /// <summary>
        /// The requested isolation level is ignored, unlike the real class, which passes it on;
        /// every transaction begins as described for BeginTransaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction();

        protected override DbCommand CreateDbCommand() => new OleDbCommand(this, Inner.CreateCommand());

        /// <summary>
        /// スキーマ情報。"Columns" の制限は OLE DB と同じ順（TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME）。
        /// </summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) => Inner.GetSchema(collectionName, restrictionValues);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 接続文字列の Data Source を、この OS の実在するファイルパスにする（"\" 区切り、大文字小文字の違いを吸収）
        /// </summary>
        private static string 実ファイルパス(string connectionString)
        {
            string path = connectionString.Trim();
            if (path.Contains("="))
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = path };
                path = builder.TryGetValue("Data Source", out object value) ? Convert.ToString(value) : string.Empty;
            }
            if (Path.DirectorySeparatorChar == '\\' || path.Length == 0)
            {
                return path;
            }

            path = path.Replace('\\', '/');
            // A relative path starts at the current directory, and a part with no matching entry
            // is appended as written, so a missing file still gives a path for Open to reject.
            string current = path.StartsWith("/") ? "/" : Directory.GetCurrentDirectory();
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] entries = Directory.Exists(current) ? Directory.GetFileSystemEntries(current) : new string[0];
                string hit = entries.FirstOrDefault(a => Path.GetFileName(a) == name)
                    ?? entries.FirstOrDefault(a => string.Equals(Path.GetFileName(a), name, StringComparison.OrdinalIgnoreCase));
                current = hit ?? Path.Combine(current, name);
            }
            return current;
        }
    }
}
