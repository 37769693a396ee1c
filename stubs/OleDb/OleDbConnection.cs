// Stand-in for System.Data.OleDb.OleDbConnection (Access/Jet), which Mono lacks: the same members over a
// SQLite file through Mono.Data.Sqlite. "Data Source=...x.mdb" opens the SQLite database file at that path
// (backslashes turned to '/'); Provider and "Jet OLEDB:Database Password" are accepted and ignored.
// "Extended Properties=text" (the Jet text driver) makes Data Source a folder of CSV files (see CsvText).
//
// A part binds the OleDb names to these types in its csproj, so its files stay as they are:
//   <ItemGroup>
//     <ProjectReference Include="../stubs/OleDb/OleDb.csproj" />
//     <Using Include="OleDb.StandIn.OleDbConnection" Alias="OleDbConnection" />
//     <Using Include="OleDb.StandIn.OleDbCommand" Alias="OleDbCommand" />
//     <Using Include="OleDb.StandIn.OleDbDataReader" Alias="OleDbDataReader" />
//     <Using Include="OleDb.StandIn.OleDbParameter" Alias="OleDbParameter" />
//     <Using Include="OleDb.StandIn.OleDbParameterCollection" Alias="OleDbParameterCollection" />
//     <Using Include="OleDb.StandIn.OleDbDataAdapter" Alias="OleDbDataAdapter" />
//     <Using Include="OleDb.StandIn.OleDbTransaction" Alias="OleDbTransaction" />
//   </ItemGroup>
// The alias beats a file's top-level `using System.Data.OleDb;`, but not a `using System.Data.OleDb;`
// written inside a namespace block, nor a fully qualified System.Data.OleDb.X: such lines must change.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace OleDb.StandIn
{
    public class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        private ConnectionState state = ConnectionState.Closed;

        static OleDbConnection() { AccessSql.RegisterFunctions(); }

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        internal SqliteConnection Sqlite { get; private set; }

        /// <summary>The CSV folder when the connection uses the Jet text driver, else null.</summary>
        internal string TextFolder { get; private set; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (state == ConnectionState.Open)
                    throw new InvalidOperationException("The ConnectionString property cannot be changed while the connection is open.");
                connectionString = value ?? "";
            }
        }

        public override string DataSource
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object path;
                return builder.TryGetValue("Data Source", out path) ? Convert.ToString(path).Trim().Replace('\\', '/') : "";
            }
        }

        public override string Database { get { return ""; } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return state; } }

        public override void Open()
        {
            if (state == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object props;
            string path = DataSource;
            if (builder.TryGetValue("Extended Properties", out props) && Convert.ToString(props).IndexOf("text", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                if (!System.IO.Directory.Exists(path))
                    throw new InvalidOperationException("'" + path + "' is not a valid path.");
                TextFolder = path;
            }
            else
            {
                if (!System.IO.File.Exists(path))
                    throw new InvalidOperationException("Could not find file '" + path + "'.");
                Sqlite = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
                Sqlite.Open();
            }
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (Sqlite != null) Sqlite.Dispose();
            Sqlite = null;
            TextFolder = null;
            state = ConnectionState.Closed;
        }

        public new OleDbTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (Sqlite == null)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            return new OleDbTransaction(this, Sqlite.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
