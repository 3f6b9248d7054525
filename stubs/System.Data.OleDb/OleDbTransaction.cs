// Access OLE DB プロバイダ（Jet/ACE）の代役。このプロジェクトが呼ぶメンバーだけを、その呼び出しから書き起こしたもの。
// 実際の処理は Mono.Data.Sqlite（SQLite）に引き渡す。
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// OleDbTransaction の代役（SqliteTransaction を包む）
    /// </summary>
    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection _connection;

        internal SqliteTransaction Inner { get; }

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public new OleDbConnection Connection => _connection;

        protected override DbConnection DbConnection => _connection;

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        public override void Commit() => Inner.Commit();

        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
