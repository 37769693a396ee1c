/*
 * Reads and writes the SV1 to SV6 values kept per food in the FoodGuideData table on PostgreSQL,
 * joined to FoodIngredientChart for each food's number, name and group. One GetList filters the
 * chart by an SV column and a food group. The other GetList takes menu ingredients, fetches their
 * rows by food number and scales each value by the quantity consumed per 100. GetValue sums those
 * scaled values and maps each total onto a small set of steps, and GetImagePath turns a type and
 * value into an image file path. Save upserts one row by FoodID, and the list Save wraps many such
 * calls in a DBService transaction.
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
    /// <summary>
    /// Keeps no database state between calls; each method makes its own PosGreService and commands.
    /// </summary>
    internal class FoodGuideDataDL : IDisposable
    {
        /// <summary>
        /// FoodGuideMasterID picks the row filter: a positive N keeps rows with SVN above 0 (for
        /// example 3 gives WHERE FoodGuideData.SV3&gt;0), 0 keeps every row, and a negative value
        /// is handled below. On any error the method logs it and returns the rows gathered so far.
        /// </summary>
        public List<FoodGuideData> GetList(FoodGuideData rFoodGuideData)
        {
            NpgsqlCommand NpgsqlComm = null;
            NpgsqlDataReader dr = null;
            PosGreService myProvider = new PosGreService();
			List<FoodGuideData> allList = new List<FoodGuideData>();
			string L_sSql = "SELECT";
			L_sSql += " FoodIngredientChart.FoodID,";
			L_sSql += " FoodIngredientChart.FoodNumber,";
			L_sSql += " FoodIngredientChart.FoodName,";
			L_sSql += " FoodIngredientChart.IngredientName,";
			L_sSql += " FoodIngredientChart.FoodGroupID,";
			L_sSql += " FoodGuideData.SV1,";
			L_sSql += " FoodGuideData.SV2,";
			L_sSql += " FoodGuideData.SV3,";
			L_sSql += " FoodGuideData.SV4,";
			L_sSql += " FoodGuideData.SV5,";
			L_sSql += " FoodGuideData.SV6";
			L_sSql += " FROM";
			L_sSql += " FoodGuideData";
			// RIGHT JOIN keeps every chart food, even one with no FoodGuideData row; such a row
			// has null SV columns, so a positive-ID filter drops it (null > 0 is not true), while
			// the zero and negative filters keep it.
			L_sSql += " RIGHT JOIN FoodIngredientChart";
			L_sSql += " ON FoodGuideData.FoodID = FoodIngredientChart.FoodID";
			if (rFoodGuideData.FoodGuideMasterID > 0)
				L_sSql += " WHERE FoodGuideData.SV" + rFoodGuideData.FoodGuideMasterID.ToString() + ">0";
			else if (rFoodGuideData.FoodGuideMasterID == 0)
				L_sSql += " WHERE 1=1";
			else
			{
				// A negative FoodGuideMasterID keeps rows whose SV1 to SV5 add up to 0, with null
				// counted as 0. SV6 is not part of this sum.
				L_sSql += " WHERE";
				L_sSql += " ( COALESCE(FoodGuideData.SV1 , 0)";
				L_sSql += " + COALESCE(FoodGuideData.SV2 , 0)";
				L_sSql += " + COALESCE(FoodGuideData.SV3 , 0)";
				L_sSql += " + COALESCE(FoodGuideData.SV4 , 0)";
				L_sSql += " + COALESCE(FoodGuideData.SV5 , 0)";
				L_sSql += " ) = 0";
			}

			// The group filter starts with AND, so it relies on one of the branches above always
			// writing a WHERE clause; above 19 keeps every group past 19, 1 to 19 keeps that one
			// group, and 0 or less adds no group filter.
			if (rFoodGuideData.FoodGroupID > 19)
				L_sSql += " AND FoodIngredientChart.FoodGroupID > 19 ";
			else if (rFoodGuideData.FoodGroupID > 0)
				L_sSql += " AND FoodIngredientChart.FoodGroupID=" + rFoodGuideData.FoodGroupID;
			L_sSql += " ORDER BY FoodNumber";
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
                                allList.Add(this.FillDataRecord(dr));
                            }
                        }
                        dr.Close();
                    }
                }
				return allList;
			}
			catch (Exception ex)
			{
				// The caller gets a list either way, so a failure looks the same as fewer or no
				// rows.
				BLogic.LogTblManager.Save(MsgDefClass.MsgCode.msgCode990, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
				return allList;
			}
		}
        /// <summary>
        /// Looks up ingredient rows by food number and scales their values by QuantityConsumed per
        /// 100. An empty input still runs the query with only WHERE 1=1, but the matching loop then
        /// yields an empty list.
        /// </summary>
        public List<FoodGuideData> GetList(List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            NpgsqlCommand NpgsqlComm = null;
            NpgsqlDataReader dr = null;
            PosGreService myProvider = new PosGreService();
            List<FoodGuideData> allList = new List<FoodGuideData>();//所有
            List<FoodGuideData> MeterialList = new List<FoodGuideData>();
            string L_sSql = "SELECT";
			L_sSql += " FoodIngredientChart.FoodID,";
			L_sSql += " FoodIngredientChart.FoodNumber,";
			L_sSql += " FoodIngredientChart.FoodName,";
			L_sSql += " FoodIngredientChart.IngredientName,";
			L_sSql += " FoodIngredientChart.FoodGroupID,";
			L_sSql += " FoodGuideData.SV1,";
			L_sSql += " FoodGuideData.SV2,";
			L_sSql += " FoodGuideData.SV3,";
			L_sSql += " FoodGuideData.SV4,";
			L_sSql += " FoodGuideData.SV5,";
			L_sSql += " FoodGuideData.SV6";
			L_sSql += " FROM";
			L_sSql += " FoodGuideData";
			// INNER JOIN means a food with no FoodGuideData row is not fetched, so its ingredient
			// drops out of the result.
			L_sSql += " INNER JOIN FoodIngredientChart";
			L_sSql += " ON FoodGuideData.FoodID = FoodIngredientChart.FoodID";
			L_sSql += " WHERE 1=1";
			string foodnumber = "";
			List<string> foodnumberValues = new List<string>();
			foreach (OneItemMenuMeterialMaster oim in rOneItemMenuMeterialMaster)
			{
				// One numbered placeholder per ingredient, e.g. two ingredients give
				// @FoodNumber0,@FoodNumber1, with values bound below in the same order.
				foodnumber += "@FoodNumber" + foodnumberValues.Count + ",";
				// A null food number is bound as an empty string.
				foodnumberValues.Add(oim.FoodNumber ?? "");
			}
			// The string is non-empty only when there was at least one ingredient; the trailing
			// comma is cut before it goes into the IN list.
			if (foodnumber.Length > 1)
			{
				foodnumber = foodnumber.Substring(0, foodnumber.Length - 1);
				L_sSql += " AND FoodIngredientChart.FoodNumber IN (" + foodnumber + ")";
			}
			try
			{
                using (NpgsqlComm = myProvider.GetCommand(L_sSql))
                {
                    for (int p = 0; p < foodnumberValues.Count; p++)
                    {
                        NpgsqlComm.Parameters.AddWithValue("@FoodNumber" + p, foodnumberValues[p]);
                    }
                    using (dr = NpgsqlComm.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                allList.Add(this.FillDataRecord(dr));
                            }
                        }
                        dr.Close();
                    }
                }
			}
			catch (Exception ex)
			{
				BLogic.LogTblManager.Save(MsgDefClass.MsgCode.msgCode990, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
				// This early return hands back the raw, unscaled rows read before the failure, not
				// the scaled list.
				return allList;
			}
			// The output follows the input order: each ingredient takes the first fetched row with
			// the same food number, a repeated ingredient gets its own scaled entry, and one with
			// no match is skipped.
			foreach (OneItemMenuMeterialMaster r in rOneItemMenuMeterialMaster)
			{
				foreach (FoodGuideData f in allList)
				{
					if (f.FoodNumber == r.FoodNumber)
					{
						FoodGuideData m = new FoodGuideData();
						m.FoodGroupID = f.FoodGroupID;
						m.FoodID = f.FoodID;
						m.FoodName = f.FoodName;
						m.FoodNumber = f.FoodNumber;
						m.IngradientName = f.IngradientName;
						m.Weight = r.QuantityConsumed;
						// Example: SV1 2.5 with QuantityConsumed 40 gives 2.5 * 40 / 100 = 1.0,
						// kept to one decimal.
						m.SV1 = MathService.Round(f.SV1 * m.Weight / 100, 1);
						m.SV2 = MathService.Round(f.SV2 * m.Weight / 100, 1);
						m.SV3 = MathService.Round(f.SV3 * m.Weight / 100, 1);
						m.SV4 = MathService.Round(f.SV4 * m.Weight / 100, 1);
						m.SV5 = MathService.Round(f.SV5 * m.Weight / 100, 1);
						m.SV6 = MathService.Round(f.SV6 * m.Weight / 100, 1);
						MeterialList.Add(m);
						break;
					}
				}
			}
			allList.Clear();
			return MeterialList;
		}
		/// <summary>
		/// Returns false for null input, for zero affected rows or when the write throws; an
		/// exception from the existence check is not caught here and reaches the caller. INSERT
		/// relies on the table's column order: FoodID, SV1 to SV6, then whatever
		/// DBService.GetSqlInsertAdd appends.
		/// </summary>
		public bool Save(FoodGuideData rFoodGuideData)
		{
			NpgsqlCommand NpgsqlComm = null;
			PosGreService myProvider = new PosGreService();
			if (rFoodGuideData == null) return false;
			string L_sSql = "";
			bool IsExist = false;
			//SQL-Check
			L_sSql = "SELECT COUNT(*) FROM FoodGuideData WHERE FoodID=" + rFoodGuideData.FoodID;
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
				L_sSql += "UPDATE FoodGuideData SET ";
				L_sSql += " SV1=" + rFoodGuideData.SV1 + ",";
				L_sSql += " SV2=" + rFoodGuideData.SV2 + ",";
				L_sSql += " SV3=" + rFoodGuideData.SV3 + ",";
				L_sSql += " SV4=" + rFoodGuideData.SV4 + ",";
				L_sSql += " SV5=" + rFoodGuideData.SV5 + ",";
				L_sSql += " SV6=" + rFoodGuideData.SV6;
				L_sSql += DBService.GetSqlUpdateAdd();
				L_sSql += " WHERE FoodID=" + rFoodGuideData.FoodID;
			}
			else
			{
				L_sSql = "";
				L_sSql += "INSERT INTO FoodGuideData VALUES (";
				L_sSql += rFoodGuideData.FoodID + ",";
				L_sSql += rFoodGuideData.SV1 + ",";
				L_sSql += rFoodGuideData.SV2 + ",";
				L_sSql += rFoodGuideData.SV3 + ",";
				L_sSql += rFoodGuideData.SV4 + ",";
				L_sSql += rFoodGuideData.SV5 + ",";
				L_sSql += rFoodGuideData.SV6;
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

        /// <summary>
        /// 儲存清單
        /// </summary>
        /// <param name="rFoodGuideDataList"></param>
        /// <returns></returns>
        public bool Save(List<FoodGuideData> rFoodGuideDataList)
        {
            //交易
            DBService.BeginTrans();

            // A null list commits an empty transaction and returns true; the first failed item
            // rolls back every item saved before it.
            if (rFoodGuideDataList != null)
            {
                foreach (FoodGuideData m in rFoodGuideDataList)
                {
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

        /// <summary>
        /// 回傳營養元素
        /// </summary>
        /// <param name="rOneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public List<double> GetValue(List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            // Six running totals, index 0 to 5 for SV1 to SV6, each starting at 0.
            List<double> RET = new List<double>();
            int ElementCount = 6;
            for (int i = 0; i < ElementCount; i++)
			{
				RET.Add(0);
			}
			List<FoodGuideData> FoodDataList = GetList(rOneItemMenuMeterialMaster);
			foreach (FoodGuideData f in FoodDataList)
			{
				RET[0] += MathService.Round(f.SV1, 1);
				RET[1] += MathService.Round(f.SV2, 1);
				RET[2] += MathService.Round(f.SV3, 1);
				RET[3] += MathService.Round(f.SV4, 1);
				RET[4] += MathService.Round(f.SV5, 1);
				RET[5] += MathService.Round(f.SV6, 1);
			}
			// Index 0 maps under 0.7 to 0, 0.7 up to 1.3 to 1, 1.3 up to 1.8 to 1.5, and anything
			// higher to the nearest whole number (1.6 gives 1.5, 2.4 gives 2). The others map
			// under 0.7 to 0, 0.7 up to 1.5 to 1, and round the rest (1.6 gives 2). Negative
			// totals become 0.
			for (int i = 0; i < ElementCount; i++)
			{
				if (i == 0)
				{
					if (RET[i] < 0.7)
						RET[i] = 0;
					else if (RET[i] >= 0.7 && RET[i] < 1.3)
						RET[i] = 1;
					else if (RET[i] >= 1.3 && RET[i] < 1.8)
						RET[i] = 1.5;
					else
						RET[i] = MathService.Round(RET[i], 0);
				}
				else
				{
					if (RET[i] < 0.7)
						RET[i] = 0;
					else if (RET[i] >= 0.7 && RET[i] < 1.5)
						RET[i] = 1;
					else
						RET[i] = MathService.Round(RET[i], 0);
				}
			}
			FoodDataList.Clear();
			return RET;
		}

		/// <summary>
		/// 回傳六大類食物圖片路徑
		/// </summary>
		/// <param name="type"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public string GetImagePath(int type, double val)
		{
			// Builds AppRoot + Images\ + type + _ + value + .jpg, with the value capped per type:
			// 80 for type 1, 7 for 2, 6 for 3, and 3 for types 4 and 5. For example type 2 with
			// 1.5 gives 2_1.5.jpg and with 9 gives 2_7.jpg. Any other type returns only the
			// prefix, with no file name.
			string RET = PathService.AppRoot() + "Images\\" + type + "_";
			switch (type)
			{
				case 1:
					if (val > 80)
					{
						RET += "80.jpg";
					}
					else
					{
						RET += val + ".jpg";
					}
					break;
				case 2:
					if (val > 7)
					{
						RET += "7.jpg";
					}
					else
					{
						RET += val + ".jpg";
					}
					break;
				case 3:
					if (val > 6)
					{
						RET += "6.jpg";
					}
					else
					{
						RET += val + ".jpg";
					}
					break;
				case 4:
				case 5:
					if (val > 3)
					{
						RET += "3.jpg";
					}
					else
					{
						RET += val + ".jpg";
					}
					break;
            }
            return RET;
        }

        /// <summary>
        /// Shared by both GetList methods; passes defaults of 0 and empty string to the DBService
        /// readers, and puts the IngredientName column into the IngradientName property.
        /// </summary>
        private FoodGuideData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new FoodGuideData
            {
                FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord),
                FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord),
                FoodName = DBService.GetString("FoodName", "", r_dtrRecord),
                IngradientName = DBService.GetString("IngredientName", "", r_dtrRecord),
                FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord),
                SV1 = DBService.GetDouble("SV1", 0D, r_dtrRecord),
                SV2 = DBService.GetDouble("SV2", 0D, r_dtrRecord),
                SV3 = DBService.GetDouble("SV3", 0D, r_dtrRecord),
                SV4 = DBService.GetDouble("SV4", 0D, r_dtrRecord),
                SV5 = DBService.GetDouble("SV5", 0D, r_dtrRecord),
                SV6 = DBService.GetDouble("SV6", 0D, r_dtrRecord),
            };
        }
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

		~FoodGuideDataDL()
		{
			//呼叫Dispose
			Dispose(false);
		}
		#endregion

	}
}
