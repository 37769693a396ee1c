/*
 * Reads and writes ward master rows in PrWardMaster through a PosGreService command and maps them
 * to PersonalSickBuildingData. Rows can be looked up by id or by name, and both lookups skip
 * deleted rows. Save decides between INSERT and UPDATE by counting rows with the given id, taking
 * a new key from ContlorManager when none exist. SetSickBuildingDataToCbo loads the non-deleted
 * wards into a combo box through DBService.FillCombo.
 */
using System;
using System.Text;
using NutritionService.Classes;
using System.Data.SqlClient;
using NutritionPersonalInf.BObject;
using NutritionService.BLogic;

using Npgsql;

namespace NutritionPersonalInf.DLayer
{
	/// <summary>
	/// 患者病棟データデータロジックレイヤクラスです
	/// </summary>
	public class PersonalSickBuildingDataDL : IDisposable
	{
		/// <summary>
		/// 患者病棟データを取得する
		/// </summary>
		public PersonalSickBuildingData GetData(int intSickBuildingId)
		{
      // Looks up one ward by id and ignores rows flagged deleted. Returns null when there is no
      // match.
      PosGreService cs = new PosGreService();
      string tSql ="SELECT ";
      tSql += "* ";
			tSql += "FROM ";
      tSql += "PrWardMaster ";
			tSql += "WHERE ";
			tSql += "WardId = " + intSickBuildingId;
			tSql += " AND ";
			tSql += "DeleteFlg = false";

			PersonalSickBuildingData rPersonalSickRoomData = new PersonalSickBuildingData();
			using(var sqlcommand = cs.GetCommand(tSql))
			{
        using (var r_dtrRecord = sqlcommand.ExecuteReader())
        {
			  // Only the first row is read. A missing or deleted id replaces the new object with
			  // null, so callers must check for null.
			  if(r_dtrRecord.HasRows)
			  {
				  r_dtrRecord.Read();
				  rPersonalSickRoomData = FillDataRecord(r_dtrRecord);
			  }
			  else
			  {
				  rPersonalSickRoomData = null;
			  }

			  r_dtrRecord.Close();
		  }
			}
			return rPersonalSickRoomData;
		}

		/// <summary>
		/// 患者病棟データを保存する
		/// </summary>
		/// <param name="rPersonalSickBuildingData">一画面の患者病棟データ</param>
		/// <returns>成功したらその情報を、しなかったらNUll</returns>
		public PersonalSickBuildingData Save(string pGroupCode, PersonalSickBuildingData rPersonalSickBuildingData)
		{
      PosGreService cs = new PosGreService();

      StringBuilder tSb = new StringBuilder();

      // The count includes deleted rows, so a deleted ward with this id is updated rather than
      // inserted again.
      string tSql = "SELECT COUNT(*) FROM PrWardMaster WHERE WardId = " + rPersonalSickBuildingData.病棟ID;

      var sqlcommand = cs.GetCommand(tSql);
			// This count query runs outside the try block below, so its exceptions reach the
			// caller instead of producing null.
			int intNut = NMService.ConvertToInt(sqlcommand.ExecuteScalar().ToString());
      sqlcommand.Dispose();
      int intUniqueKey = rPersonalSickBuildingData.病棟ID;
      // Zero rows means a new ward: the key comes from ContlorManager.GetContolor for this group
      // and table, not from the object's own 病棟ID.
      if (intNut == 0)
      {
        intUniqueKey = ContlorManager.GetContolor(pGroupCode, "PrWardMaster", "WardId");
        // The INSERT gives no column list, so the values must follow the table's column order.
        tSb.Append("INSERT INTO PrWardMaster VALUES(" + DBService.GetSqlGroupCode());
        tSb.Append(intUniqueKey + ",");
        // An empty name is written as SQL null and no parameter is added. Otherwise the @WardName
        // placeholder is used, and it is bound after the command is created.
        tSb.Append((rPersonalSickBuildingData.病棟名.Length == 0 ? "null," : "@WardName,"));
        // The flags go into the SQL as the text of their ToString values, not as parameters.
        tSb.Append(rPersonalSickBuildingData.削除フラグ.ToString() + ",");
        tSb.Append(rPersonalSickBuildingData.入荷時フラグ.ToString() ?? "");
        tSb.Append(DBService.GetSqlInsertAdd());
        tSb.Append(")");
      }
      else
      {
        tSb.Append("UPDATE PrWardMaster SET ");
        tSb.Append("WardName = " + (rPersonalSickBuildingData.病棟名.Length == 0 ? "null," : "@WardName,"));
        tSb.Append("DeleteFlg = " + rPersonalSickBuildingData.削除フラグ.ToString() + ",");
        tSb.Append("NyukaFlg = " + (rPersonalSickBuildingData.入荷時フラグ.ToString() ?? ""));
        tSb.Append(DBService.GetSqlUpdateAdd());
        tSb.Append(" WHERE WardId = " + rPersonalSickBuildingData.病棟ID);
      }

			try
			{
        sqlcommand = cs.GetCommand(tSb.ToString());
        // The parameter is added under the same condition that put @WardName into the SQL, so the
        // placeholder and its value stay matched.
        if (rPersonalSickBuildingData.病棟名.Length != 0)
        {
          sqlcommand.Parameters.AddWithValue("@WardName", rPersonalSickBuildingData.病棟名);
        }
        intNut = sqlcommand.ExecuteNonQuery();
        sqlcommand.Dispose();
				// Success means exactly one affected row. The returned object then carries the new
				// key after an insert, or the unchanged id after an update.
				if(intNut == 1)
				{
          rPersonalSickBuildingData.病棟ID = intUniqueKey;
					return rPersonalSickBuildingData;
				}
				else
				{
					return null;
				}
			}
			catch
			{
				// Any failure in building or running the write returns null instead of throwing.
				return null;
			}
		}

		/// <summary>
		/// Fills the combo with every non-deleted ward, ordered by WardId. The column choice and
		/// binding are left to DBService.FillCombo.
		/// </summary>
		public void SetSickBuildingDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo)
		{
			string tSql = string.Empty;
			tSql += "SELECT ";
			tSql += "WardId";
			tSql += ",WardName ";
      tSql += ",NyukaFlg ";
			tSql += "FROM ";
			tSql += "PrWardMaster ";
			tSql += "WHERE ";
			tSql += "DeleteFlg = false ";
			tSql += "ORDER BY ";
			tSql += "WardId";

			DBService.FillCombo(combo, tSql);
		}

    /// <summary>
    /// Looks up one ward by exact name, passed as a parameter, and skips deleted rows. A null name
    /// is searched as "". When several rows share the name, only the first is used, and null is
    /// returned when none match.
    /// </summary>
    public PersonalSickBuildingData GetData(string name)
    {
      PosGreService cs = new PosGreService();
      string tSql = string.Empty;
      tSql += "SELECT ";
      tSql += "* ";
      tSql += "FROM ";
      tSql += "PrWardMaster ";
      tSql += "WHERE ";
      tSql += "WardName = @WardName";
      tSql += " AND DeleteFlg = false ";

      PersonalSickBuildingData rPersonalSickRoomData = new PersonalSickBuildingData();
      using (var sqlcommand = cs.GetCommand(tSql))
      {
        sqlcommand.Parameters.AddWithValue("@WardName", name ?? "");
        using (var r_dtrRecord = sqlcommand.ExecuteReader())
        {
			  if(r_dtrRecord.HasRows)
			  {
				  r_dtrRecord.Read();
				  rPersonalSickRoomData = FillDataRecord(r_dtrRecord);
			  }
			  else
			  {
				  rPersonalSickRoomData = null;
			  }

			  r_dtrRecord.Close();
		  }
      }
      return rPersonalSickRoomData;
    }

    /// <summary>
    /// Maps only name, id and NyukaFlg. A missing id becomes -1, and 削除フラグ is left at the default
    /// of a new object.
    /// </summary>
    private PersonalSickBuildingData FillDataRecord(NpgsqlDataReader r_dtrRecord)
    {
      PersonalSickBuildingData rPersonalSickRoomData = new PersonalSickBuildingData();
      rPersonalSickRoomData.病棟名 = DBService.GetString("WardName", "", r_dtrRecord);
      rPersonalSickRoomData.病棟ID = DBService.GetInt("WardId", -1, r_dtrRecord);
      rPersonalSickRoomData.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);
      return rPersonalSickRoomData;
    }

		#region Dispose処理
		//内部コンポーネント
		private System.ComponentModel.Component component = new System.ComponentModel.Component();
		//重複する呼び出しを検出するには
		private Boolean disposed = false;

		/// <summary>
		/// Releases component and suppresses the finalizer. Calling it again has no further effect.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes component only when called from Dispose(), then marks the instance disposed
		/// either way.
		/// </summary>
		private void Dispose(Boolean disposing)
		{
			if(!this.disposed)
            {
				if(disposing)
                {
					component.Dispose();
				}
			}
			this.disposed = true;
        }

		/// <summary>
		/// Passes false so that finalization only sets the flag and leaves component alone.
		/// </summary>
		~PersonalSickBuildingDataDL()
		{
			Dispose(false);
        }
		#endregion
	}
}
