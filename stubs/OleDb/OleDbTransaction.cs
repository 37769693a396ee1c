// Stand-in for System.Data.OleDb.OleDbTransaction (Access/Jet), which Mono lacks: a SQLite transaction
// through Mono.Data.Sqlite on the OleDbConnection's file.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace OleDb.StandIn
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction sqlite)
        {
            this.connection = connection;
            Sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite { get; private set; }

        public new OleDbConnection Connection { get { return connection; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }

        public override void Commit() { Sqlite.Commit(); }

        public override void Rollback() { Sqlite.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Sqlite.Dispose();
            base.Dispose(disposing);
        }
    }
}
