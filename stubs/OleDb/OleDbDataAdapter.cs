// Stand-in for System.Data.OleDb.OleDbDataAdapter (Access/Jet), which Mono lacks: fills a DataTable from
// its select command (SQLite through OleDbCommand, or a CSV file through the text driver).
using System;
using System.Data;

namespace OleDb.StandIn
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection)) { }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Adds the result's columns and rows to the table; opens and closes a closed connection.</summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection.State == ConnectionState.Closed;
            if (opened) connection.Open();
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        if (!dataTable.Columns.Contains(reader.GetName(i)))
                            dataTable.Columns.Add(reader.GetName(i), reader.GetFieldType(i) ?? typeof(object));
                    int count = 0;
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.GetValue(i);
                        dataTable.Rows.Add(row);
                        count++;
                    }
                    return count;
                }
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        public void Dispose() { }
    }
}
