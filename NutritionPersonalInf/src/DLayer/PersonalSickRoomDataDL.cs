/*
 * Manages hospital room master rows in PrHospitalRoomMaster, mapping them to PersonalSickRoomData
 * through a PosGreService command. Lookups by id or by name skip rows flagged deleted and return
 * null when nothing matches. Save counts rows with the room id to choose between INSERT and
 * UPDATE, taking a new key from ContlorManager for inserts. SetSickRoomDataToCbo fills a combo box
 * with the non-deleted rooms through DBService.FillCombo.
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
	/// 患者病室データデータロジックレイヤクラスです
	/// </summary>
	public class PersonalSickRoomDataDL : IDisposable
	{
		/// <summary>
		/// 患者病室データを取得する
		/// </summary>
		public PersonalSickRoomData GetData(int intSickRoomId)
		{
      // Looks up one room by id and ignores deleted rows.
      PosGreService cs = new PosGreService();
      string tSql ="SELECT ";
			tSql += "* ";
			tSql += "FROM ";
			tSql += "PrHospitalRoomMaster ";
			tSql += "WHERE ";
			tSql += "HospitalRoomId = " + intSickRoomId;
			tSql += " AND ";
			tSql += "DeleteFlg = false";

			PersonalSickRoomData rPersonalSickRoomData = new PersonalSickRoomData();
			using(var sqlcommand = cs.GetCommand(tSql))
			{
        using (var r_dtrRecord = sqlcommand.ExecuteReader())
        {
			  // Reads only the first row. When there is no row the result becomes null, so the
			  // empty object created above is never returned.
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
		/// 患者病室データを保存する
		/// </summary>
		/// <param name="rPersonalSickRoomData">一画面の患者病室データ</param>
		/// <returns>成功したらその情報を、しなかったらNUll</returns>
		public PersonalSickRoomData Save(string pGroupCode, PersonalSickRoomData rPersonalSickRoomData)
		{
      PosGreService cs = new PosGreService();
			
      StringBuilder tSb = new StringBuilder();

      // The count does not filter on DeleteFlg, so an id that exists only as a deleted row leads
      // to an UPDATE, not an INSERT.
      string tSql = "SELECT COUNT(*) FROM PrHospitalRoomMaster WHERE HospitalRoomId = " + rPersonalSickRoomData.病室ID;

			var sqlcommand = cs.GetCommand(tSql);
			// Runs before the try block, so an error here propagates to the caller.
			int intNut = NMService.ConvertToInt(sqlcommand.ExecuteScalar().ToString());
			sqlcommand.Dispose();

      int intUniqueKey = rPersonalSickRoomData.病室ID;
			// A count of zero means an insert, and the key then comes from
			// ContlorManager.GetContolor for this group, table and column.
			if(intNut == 0)
			{
        intUniqueKey = ContlorManager.GetContolor(pGroupCode, "PrHospitalRoomMaster", "HospitalRoomId");
				// Values are positional with no column list, so their order must match the table's
				// columns.
				tSb.Append("INSERT INTO PrHospitalRoomMaster VALUES(" + DBService.GetSqlGroupCode());
        tSb.Append(intUniqueKey + ",");
				// An empty room name becomes SQL null and needs no parameter. A non-empty name is
				// bound to @HospitalRoomName after the command is built.
				tSb.Append((rPersonalSickRoomData.病室名.Length == 0 ? "null," : "@HospitalRoomName,"));
				// Both flags are written as their ToString text straight into the statement.
				tSb.Append(rPersonalSickRoomData.削除フラグ.ToString() + ",");
        tSb.Append(rPersonalSickRoomData.入荷時フラグ.ToString() ?? "");
				tSb.Append(DBService.GetSqlInsertAdd());
				tSb.Append(")");
			}
			else
			{
				tSb.Append("UPDATE PrHospitalRoomMaster SET ");
        tSb.Append("HospitalRoomName = " + (rPersonalSickRoomData.病室名.Length == 0 ? "null," : "@HospitalRoomName,"));
        tSb.Append("DeleteFlg = " + rPersonalSickRoomData.削除フラグ.ToString() + ",");
        tSb.Append("NyukaFlg = " + rPersonalSickRoomData.入荷時フラグ.ToString() ?? "");
				tSb.Append(DBService.GetSqlUpdateAdd());
				tSb.Append(" WHERE HospitalRoomId = " + rPersonalSickRoomData.病室ID);
			}

			try
			{
				sqlcommand = cs.GetCommand(tSb.ToString());
				// This test repeats the one that chose between null and @HospitalRoomName, so a
				// parameter exists only when the SQL refers to it.
				if (rPersonalSickRoomData.病室名.Length != 0)
				{
					sqlcommand.Parameters.AddWithValue("@HospitalRoomName", rPersonalSickRoomData.病室名);
				}
				intNut = sqlcommand.ExecuteNonQuery();
				sqlcommand.Dispose();
				// Exactly one affected row counts as success. The object's id is then set to the
				// new key after an insert, or left at the same value after an update.
				if(intNut == 1)
				{
          rPersonalSickRoomData.病室ID = intUniqueKey;
					return rPersonalSickRoomData;
				}
				else
				{
					return null;
				}
			}
			catch
			{
				// Any exception while writing makes Save return null.
				return null;
			}
		}

		/// <summary>
		/// Loads the non-deleted rooms, ordered by HospitalRoomId, into the combo. The binding
		/// itself is done by DBService.FillCombo.
		/// </summary>
		public void SetSickRoomDataToCbo(GrapeCity.Win.Input.Interop.ClassicComboBox combo)
		{
			string tSql = string.Empty;
			tSql += "SELECT ";
			tSql += "HospitalRoomId";
			tSql += ",HospitalRoomName ";
      tSql += ",NyukaFlg ";
			tSql += "FROM ";
			tSql += "PrHospitalRoomMaster ";
			tSql += "WHERE ";
			tSql += "DeleteFlg = false ";
      tSql += "ORDER BY ";
      tSql += "HospitalRoomId";

			DBService.FillCombo(combo, tSql);
		}

    /// <summary>
    /// Finds a room by exact name through a parameter, treating null as "". Only the first matching
    /// non-deleted row is mapped, and the method returns null when none exist.
    /// </summary>
    public PersonalSickRoomData GetData(string name )
    {
      PosGreService cs = new PosGreService();
      string tSql = string.Empty;
      tSql += "SELECT ";
      tSql += "* ";
      tSql += "FROM ";
      tSql += "PrHospitalRoomMaster ";
      tSql += "WHERE ";
      tSql += "HospitalRoomName = @HospitalRoomName";
      tSql += " AND DeleteFlg = false ";

      PersonalSickRoomData rPersonalSickRoomData = new PersonalSickRoomData();
      using (var sqlcommand = cs.GetCommand(tSql))
      {
        sqlcommand.Parameters.AddWithValue("@HospitalRoomName", name ?? "");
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
    /// Fills only the room name, the id (which defaults to -1 when missing) and NyukaFlg. 削除フラグ
    /// keeps whatever a new object holds.
    /// </summary>
    private PersonalSickRoomData FillDataRecord(NpgsqlDataReader r_dtrRecord)
		{
			PersonalSickRoomData rPersonalSickRoomData = new PersonalSickRoomData();
      rPersonalSickRoomData.病室名 = DBService.GetString("HospitalRoomName", "", r_dtrRecord);
      rPersonalSickRoomData.病室ID = DBService.GetInt("HospitalRoomId", -1 , r_dtrRecord);
      rPersonalSickRoomData.入荷時フラグ = DBService.GetBool("NyukaFlg", false, r_dtrRecord);
			return rPersonalSickRoomData;
		}

		#region Dispose処理
		//内部コンポーネント
		private System.ComponentModel.Component component = new System.ComponentModel.Component();
		//重複する呼び出しを検出するには
		private Boolean disposed = false;

		/// <summary>
		/// Performs the managed cleanup and suppresses finalization. Repeated calls are harmless
		/// because of the disposed flag.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// component is disposed only on the explicit path, and disposed is set on both paths.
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
		/// Passing false keeps the finalizer from disposing component.
		/// </summary>
		~PersonalSickRoomDataDL()
		{
			Dispose(false);
        }
		#endregion


   }
}
