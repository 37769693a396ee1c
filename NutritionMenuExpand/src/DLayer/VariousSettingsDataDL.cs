using System;

using Npgsql;

using NutritionService.Classes;

using NutritionMenuExpand.BObject;

namespace NutritionMenuExpand.DLayer
{
    /// <summary>
    /// 各種設定DLクラス（OrSettings：グループごとに1行）
    /// </summary>
    class VariousSettingsDataDL : IDisposable
    {
        /// <summary>
        /// 各種設定取得。グループの行がなければ既定値のままの設定を返す
        /// </summary>
        public VariousSettingsData GetItem()
        {
            PosGreService pos = new PosGreService();
            VariousSettingsData data = new VariousSettingsData();

            using (NpgsqlCommand cmd = pos.GetCommand("SELECT * FROM OrSettings WHERE GroupCode = @GroupCode"))
            {
                cmd.Parameters.AddWithValue("GroupCode", DBService.GetGroupId());
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        data.予定実施献立一覧廃棄率 = DBService.GetInt("ListKbn", data.予定実施献立一覧廃棄率, reader);
                        data.予定実施献立発注用廃棄率 = DBService.GetInt("HatuKbn", data.予定実施献立発注用廃棄率, reader);
                        data.実施献立表示廃棄率 = DBService.GetInt("DspKbn", data.実施献立表示廃棄率, reader);
                        data.実施献立指示横献立数 = DBService.GetInt("BesideMenuNum", data.実施献立指示横献立数, reader);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 各種設定保存。グループの行を更新し、なければ追加する。失敗したときはnullを返す
        /// </summary>
        public VariousSettingsData SaveData(VariousSettingsData data)
        {
            PosGreService pos = new PosGreService();
            try
            {
                int count;
                using (NpgsqlCommand cmd = pos.GetCommand("UPDATE OrSettings SET ListKbn = @ListKbn, HatuKbn = @HatuKbn, DspKbn = @DspKbn, "
                    + "BesideMenuNum = @BesideMenuNum, UpdateDate = @Now, UpdateUser = @User WHERE GroupCode = @GroupCode"))
                {
                    count = Execute(cmd, data);
                }
                if (count == 0)
                {
                    using (NpgsqlCommand cmd = pos.GetCommand("INSERT INTO OrSettings (GroupCode, ListKbn, HatuKbn, DspKbn, BesideMenuNum, "
                        + "UpdateDate, UpdateUser, AddDate, AddUser) VALUES (@GroupCode, @ListKbn, @HatuKbn, @DspKbn, @BesideMenuNum, @Now, @User, @Now, @User)"))
                    {
                        count = Execute(cmd, data);
                    }
                }
                return count == 1 ? data : null;
            }
            catch
            {
                return null;
            }
        }

        private static int Execute(NpgsqlCommand cmd, VariousSettingsData data)
        {
            cmd.Parameters.AddWithValue("GroupCode", DBService.GetGroupId());
            cmd.Parameters.AddWithValue("ListKbn", (long)data.予定実施献立一覧廃棄率);
            cmd.Parameters.AddWithValue("HatuKbn", (long)data.予定実施献立発注用廃棄率);
            cmd.Parameters.AddWithValue("DspKbn", (long)data.実施献立表示廃棄率);
            cmd.Parameters.AddWithValue("BesideMenuNum", (long)data.実施献立指示横献立数);
            cmd.Parameters.AddWithValue("Now", DateTime.Now);
            cmd.Parameters.AddWithValue("User", DBService.GetUserId() ?? "");
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Each call makes its own command on the shared connection, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
