// Access OLE DB プロバイダ（Jet/ACE）の代役。このプロジェクトが呼ぶメンバーだけを、その呼び出しから書き起こしたもの。
// 実際の処理は Mono.Data.Sqlite（SQLite）に引き渡す。Dapper が OleDbConnection.CreateCommand() で受け取るコマンド。
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// OleDbCommand の代役（SqliteCommand を包む）。Transaction には代役の OleDbTransaction を受け取り、中身を渡す。
    /// </summary>
    internal sealed class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand _inner;
        private OleDbConnection _connection;
        private OleDbTransaction _transaction;

        internal OleDbCommand(OleDbConnection connection, SqliteCommand inner)
        {
            _connection = connection;
            _inner = inner;
        }

        // Access の「SELECT @@IDENTITY」（直前の INSERT の自動採番値）は SQLite の last_insert_rowid() にあたる
        public override string CommandText
        {
            get => _inner.CommandText;
            // Only this exact text is rewritten; other spellings, such as lower case or extra
            // spaces, reach SQLite unchanged.
            set => _inner.CommandText = value == "SELECT @@IDENTITY" ? "SELECT last_insert_rowid()" : value;
        }

        public override int CommandTimeout
        {
            get => _inner.CommandTimeout;
            set => _inner.CommandTimeout = value;
        }

        public override CommandType CommandType
        {
            get => _inner.CommandType;
            set => _inner.CommandType = value;
        }

        public override bool DesignTimeVisible
        {
            get => _inner.DesignTimeVisible;
            set => _inner.DesignTimeVisible = value;
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get => _inner.UpdatedRowSource;
            set => _inner.UpdatedRowSource = value;
        }

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (OleDbConnection)value;
                _inner.Connection = _connection?.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

        protected override DbTransaction DbTransaction
        {
            get => _transaction;
            set
            {
                _transaction = (OleDbTransaction)value;
                _inner.Transaction = _transaction?.Inner;
            }
        }

        public override void Cancel() => _inner.Cancel();

        public override int ExecuteNonQuery() => _inner.ExecuteNonQuery();

        public override object ExecuteScalar() => _inner.ExecuteScalar();

        public override void Prepare() => _inner.Prepare();

        /// <summary>
        /// Creates a SqliteParameter where the real class creates an OleDbParameter, so the
        /// Parameters collection holds SQLite parameters.
        /// </summary>
        protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => _inner.ExecuteReader(behavior);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
