// Stand-in for System.Data.OleDb.OleDbCommand (Access/Jet), which Mono lacks: runs the Access SQL on the
// connection's SQLite file through Mono.Data.Sqlite, after AccessSql.Translate; parameters bind in order.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace OleDb.StandIn
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string commandText) { CommandText = commandText; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
            : this(commandText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            if (Connection != null && Connection.TextFolder != null)
                return new OleDbDataReader(CsvText.Read(Connection.TextFolder, CommandText).CreateDataReader());
            using (SqliteCommand command = ToSqlite())
                return new OleDbDataReader(command.ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public override void Cancel() { }

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        /// <summary>The SQLite command for CommandText, its placeholders bound to Parameters.</summary>
        private SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            var command = Connection.Sqlite.CreateCommand();
            command.CommandText = AccessSql.Translate(CommandText, parameters.Items, command.Parameters);
            command.CommandTimeout = CommandTimeout;
            if (Transaction != null) command.Transaction = Transaction.Sqlite;
            return command;
        }
    }
}
