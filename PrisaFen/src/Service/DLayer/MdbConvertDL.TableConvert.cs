using System;
using System.Collections.Generic;
using System.Globalization;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;
using Npgsql;
using NpgsqlTypes;

namespace PrisaFen.Service.DLayer
{
    internal partial class MdbConvertDL : IDisposable
    {
        /// <summary>
        /// ローカルデータ（MdbDBService で開いた mdb）を、ユーザーの施設スキーマに移す。
        /// </summary>
        public bool InitConvert(string usercode)
        {
            string OrgCode = "";
            string GroupCode = "";
            if (!GetUser(usercode, ref OrgCode, ref GroupCode))
            {
                return false;
            }
            ConvertTables(OrgCode, GroupCode);
            SetPhotoMaster(GroupCode, OrgCode);
            LogTblManager.Save(900, "オンラインコンバート　終了", "");
            return true;
        }

        /// <summary>
        /// 施設スキーマのテーブルごとに、同じ名前の mdb のテーブルがあれば、施設のテーブルを空にしてから
        /// mdb の全行を列名で対応させて登録する。groupcode には施設グループCD、更新日・登録日には現在日時、
        /// 更新者・登録者には "0000" を入れ、mdb に無い列は NULL。mdb に無いテーブルはそのまま。
        /// 施設CDが空なら何もしない。
        /// </summary>
        public void ConvertTables(string OrgCode, string GroupCode)
        {
            LogTblManager.Save(900, "オンラインコンバート　開始", "OrgCode=" + OrgCode + ", GroupCode=" + GroupCode);
            if (OrgCode.Length == 0)
            {
                return;
            }

            SortedDictionary<string, List<string>> tables = new SortedDictionary<string, List<string>>();
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = @schema ORDER BY table_name, ordinal_position", MdbDBService.conPosGre, MdbDBService.trnPosGre))
            {
                cmd.Parameters.AddWithValue("@schema", OrgCode.ToLowerInvariant());
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (!tables.ContainsKey(dr.GetString(0))) tables.Add(dr.GetString(0), new List<string>());
                        tables[dr.GetString(0)].Add(dr.GetString(1));
                    }
                }
            }

            foreach (KeyValuePair<string, List<string>> table in tables)
            {
                List<object[]> rows = ReadMdb(table.Key, table.Value);
                if (rows == null)
                {
                    continue;
                }

                int intCountWRITE = 0;
                string tbl = EiyouDL.SetSchema(OrgCode) + table.Key;
                List<string> names = new List<string>();
                for (int i = 0; i < table.Value.Count; i++) names.Add("@p" + i);
                using (NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM " + tbl, MdbDBService.conPosGre, MdbDBService.trnPosGre))
                {
                    cmd.ExecuteNonQuery();
                }
                foreach (object[] row in rows)
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO " + tbl + " VALUES (" + string.Join(",", names) + ")", MdbDBService.conPosGre, MdbDBService.trnPosGre))
                    {
                        for (int i = 0; i < row.Length; i++)
                        {
                            switch (table.Value[i])
                            {
                                case "groupcode": row[i] = GroupCode; break;
                                case "updatedate": case "adddate": row[i] = DateTime.Now; break;
                                case "updateuser": case "adduser": row[i] = "0000"; break;
                            }
                            cmd.Parameters.Add(Param(names[i], row[i]));
                        }
                        try
                        {
                            intCountWRITE += cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            LogTblManager.Save(910, "INSERT NG", "Msg=" + ex.Message + ",TBLName=" + table.Key);
                        }
                    }
                }
                LogTblManager.Save(900, table.Key, "Read=" + rows.Count + ", " + "Write=" + intCountWRITE);
            }
        }

        /// <summary>
        /// mdb のテーブルの全行を、columns の順の値で返す（mdb に無い列は DBNull）。テーブルが読めなければ null
        /// </summary>
        private static List<object[]> ReadMdb(string table, List<string> columns)
        {
            List<object[]> rows = new List<object[]>();
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("SELECT * FROM " + table, MdbDBService.conMeister, MdbDBService.trnMeister))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    Dictionary<string, int> ordinal = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < reader.FieldCount; i++) ordinal[reader.GetName(i)] = i;
                    while (reader.Read())
                    {
                        object[] row = new object[columns.Count];
                        for (int i = 0; i < columns.Count; i++)
                        {
                            row[i] = ordinal.ContainsKey(columns[i]) ? reader.GetValue(ordinal[columns[i]]) : DBNull.Value;
                        }
                        rows.Add(row);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return rows;
        }

        /// <summary>
        /// 値を文字で渡し、型は列に合わせてサーバーが決める（バイナリはそのまま）
        /// </summary>
        private static NpgsqlParameter Param(string name, object value)
        {
            if (value is byte[])
            {
                return new NpgsqlParameter(name, NpgsqlDbType.Bytea) { Value = value };
            }
            if (value is DateTime)
            {
                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            return new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = value is DBNull ? value : Convert.ToString(value, CultureInfo.InvariantCulture) };
        }
    }
}
