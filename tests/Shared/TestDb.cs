using Npgsql;

namespace Suite.Tests
{
    /// <summary>Direct SQL on the throwaway PostgreSQL that ../test.sh starts (db/server.sh).</summary>
    public static class TestDb
    {
        public static string ConnString(string database) =>
            "Host=127.0.0.1;Port=55432;Username=nutrition;Password=nutrition;SSL Mode=Require;Database=" + database;

        public static void Execute(string database, string sql)
        {
            using (var con = new NpgsqlConnection(ConnString(database)))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con)) cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string database, string sql)
        {
            using (var con = new NpgsqlConnection(ConnString(database)))
            {
                con.Open();
                using (var cmd = new NpgsqlCommand(sql, con)) return cmd.ExecuteScalar();
            }
        }
    }
}
