// Stand-in for System.Data.OleDb.OleDbParameter (Access/Jet), which Mono lacks: a name and a value that
// OleDbCommand binds to SQLite (OleDb binds by position; see AccessSql.Translate).
using System.Data;
using System.Data.Common;

namespace OleDb.StandIn
{
    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType() { DbType = DbType.Object; }
    }
}
