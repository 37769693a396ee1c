/*
 * Reads and writes FoodGuideMaster rows, each an ID and a FoodGuideName, through PosGreService
 * commands on PostgreSQL. GetList loads every row through FillDataRecord. The single Save updates
 * the name when the ID already exists and inserts otherwise. The list Save deletes all rows inside
 * a DBService transaction and then saves each item, rolling back on the first failure, so a commit
 * leaves the table holding just the given list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using NutritionService.BObject;
using NutritionService.Classes;
//PostgreSQL
using Npgsql;
namespace NutritionService.DLayer
{
    public class FoodGuideMasterDL : IDisposable
    {
        public List<FoodGuideMaster> GetList()
        {
            NpgsqlCommand NpgsqlComm = null;
            NpgsqlDataReader dr = null;
            PosGreService myProvider = new PosGreService();
			List<FoodGuideMaster> FoodGuideMasterList = new List<FoodGuideMaster>();
			// All IDs are read, matching the list Save that replaces the whole table.
			string L_sSql = "SELECT * FROM FoodGuideMaster";
			try
			{
                using (NpgsqlComm = myProvider.GetCommand(L_sSql))
                {
                    using (dr = NpgsqlComm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                FoodGuideMasterList.Add(this.FillDataRecord(dr));
                            }
                        }
                        dr.Close();
                    }
                }
				return FoodGuideMasterList;
			}
			catch (Exception ex)
			{
				BLogic.LogTblManager.Save(MsgDefClass.MsgCode.msgCode990, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
				return FoodGuideMasterList;
			}
		}
		/// <summary>
		/// Returns false for null input, for zero affected rows and on any exception; exceptions
		/// from the existence check are logged, but a failing UPDATE or INSERT is caught by the
		/// inner handler and returns false without a log entry.
		/// </summary>
		public bool Save(FoodGuideMaster rFoodGuideMaster)
		{
			NpgsqlCommand NpgsqlComm = null;
			PosGreService myProvider = new PosGreService();
			if (rFoodGuideMaster == null) return false;
			string L_sSql = "";
			bool IsExist = false;
			//SQL-Check
			L_sSql = "SELECT COUNT(*) FROM FoodGuideMaster WHERE FoodGuideMasterID=" + rFoodGuideMaster.FoodGuideMasterID;
			try
			{
                using (NpgsqlComm = myProvider.GetCommand(L_sSql))
                {
                    if (NMService.ConvertToInt(NpgsqlComm.ExecuteScalar().ToString()) > 0)
                    {
                        IsExist = true;
                    }
                }
				NpgsqlComm.Dispose();
				//SQL-Data
				if (IsExist)
				{
					L_sSql = "";
					L_sSql += "UPDATE FoodGuideMaster SET ";
					// The name is passed through StringService.SQLInjection before being wrapped
					// in single quotes.
					L_sSql += " FoodGuideName='" + StringService.SQLInjection(rFoodGuideMaster.FoodGuideName) + "'";
					L_sSql += DBService.GetSqlUpdateAdd();
					L_sSql += " WHERE FoodGuideMasterID=" + rFoodGuideMaster.FoodGuideMasterID;
				}
				else
				{
					L_sSql = "";
					// Relies on the table's column order: ID, name, then whatever
					// DBService.GetSqlInsertAdd appends.
					L_sSql += "INSERT INTO FoodGuideMaster VALUES (";
					L_sSql += rFoodGuideMaster.FoodGuideMasterID + ",";
					L_sSql += "'" + StringService.SQLInjection(rFoodGuideMaster.FoodGuideName) + "'";
                    L_sSql += DBService.GetSqlInsertAdd();
					L_sSql += ")";
				}
                using (NpgsqlComm = myProvider.GetCommand(L_sSql))
                {
                    try
                    {
                        int RET = NpgsqlComm.ExecuteNonQuery();
                        if (RET > 0) return true;

                        return false;
                    }
                    catch
                    {
                        return false;
                    }
                }
			}
			catch (Exception ex)
			{
				BLogic.LogTblManager.Save(MsgDefClass.MsgCode.msgCode990, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
				return false;
			}
		}
		#region 資料存取
		/// <summary>
		/// 儲存清單
		/// </summary>
		/// <param name="rFoodGuideMasterList"></param>
		/// <returns></returns>
		public bool Save(List<FoodGuideMaster> rFoodGuideMasterList)
		{
			//交易
			PosGreService myProvider = new PosGreService();
			DBService.BeginTrans();
			//清除
            NpgsqlCommand NpgsqlComm;
			// Deleting first removes IDs missing from the new list; a null list therefore commits
			// an empty table.
			string SQL = "DELETE FROM FoodGuideMaster";
            using (NpgsqlComm = myProvider.GetCommand(SQL))
            {
                try
                {
                    NpgsqlComm.ExecuteNonQuery();
                }
                catch
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }
			if (rFoodGuideMasterList != null)
			{
				foreach (FoodGuideMaster m in rFoodGuideMasterList)
				{
					// Each item goes through the single Save, so an existing ID is updated rather
					// than inserted a second time.
					if (!Save(m))
					{
						//異常
						DBService.RollbackTrans();
						return false;
					}
				}
			}

			//提交
			DBService.CommitTrans();
			return true;
		}
		#endregion
		#region 私用函式

		/// <summary>
		/// 根據資料記錄產生FoodGuideMaster物件
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
        private FoodGuideMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
		{
			// Missing values fall back to ID 0 and an empty name through the defaults passed to
			// DBService.
			return new FoodGuideMaster
			{
				FoodGuideMasterID = DBService.GetInt("FoodGuideMasterID", 0, r_dtrRecord),
				FoodGuideName = DBService.GetString("FoodGuideName", "", r_dtrRecord),
			};
		}
		#endregion
		/// <summary>
		/// The only object Dispose releases.
		/// </summary>
		private System.ComponentModel.Component component = new System.ComponentModel.Component();
		#region Dispose()
		// Track whether Dispose has been called.
		private bool disposed = false;
		//實作IDisposable:請實作公用Dispose方法
		public void Dispose()
		{
			// 呼叫Dispose( disposing As Boolean)
			Dispose(true);
			GC.SuppressFinalize(this);//告知GC物件已清理過,不需再清理終結項目(Finalizer)
		}

		// Dispose(ByVal disposing As Boolean)方法清理管理與非管理
		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					//清理管理資源,如SqlConnection,FileStream
					//與建構函式內配置的成員
					component.Dispose();
				}
			}
			// Set on every call, so a later Dispose or the finalizer does nothing more.
			this.disposed = true; //告知Dispose已清理過
		}

		~FoodGuideMasterDL()
		{
			//呼叫Dispose
			Dispose(false);
		}
		#endregion
	}
}
