/*
 * Reads, saves and deletes guidance-history rows in the prhistorydata table of a PostgreSQL
 * database. Every read left-joins prhistrynameconvet so that FillDataRecord or
 * FillDataHistorySearch can rebuild the contact fields and the birth date from its item1–item20
 * columns. Queries are built as concatenated SQL text and each one runs on a fresh PosGreService
 * command, with DBService.GetWhereGroupCode clauses limiting most of them to the current group.
 * Save chooses INSERT or UPDATE by counting rows with the history ID, then passes the contact
 * fields to PrNameConvertManager. DelHistoryData opens a transaction, builds one IN list of IDs,
 * and runs the dependent-table deletions in a fixed order before removing the history rows and the
 * name-conversion rows, rolling back on the first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using NutritionService;
using Npgsql;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.Classes;
using NutritionService.Forms;
using GrapeCity.Win.Input.Interop;
using NutritionService.Enums;

namespace NutritionPersonalInf.DLayer
{
	/// <summary>
	/// 個人情報履歴データテーブルクラス
	/// </summary>
    public class PersonalHistoryDataDL : IDisposable
    {
        /// <summary>
        /// Captured from NMService.isGroupId when the instance is constructed. In this class only
        /// DelHistoryData's DeleteIntakeMenu call uses it, while the other delete helpers read
        /// NMService.isGroupId at call time, so the two can differ if the group ID changes while
        /// the instance is alive.
        /// </summary>
        private string GroupCode = NMService.isGroupId;
		#region コンストラクタ・デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PersonalHistoryDataDL() { }

		/// <summary>
		/// Disposeメソッドの実装。オーバーライド不可。staticメンバには触れないこと。
		/// </summary>
		public void Dispose() {
			// The true argument releases the managed component. SuppressFinalize then keeps the
			// finalizer from running a second pass over an object that is already released.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The only disposable member this class owns. It is released only on the disposing path,
		/// never from the finalizer.
		/// </summary>
		private System.ComponentModel.Component component = new System.ComponentModel.Component();
		/// <summary>
		/// Set once the first Dispose pass has run, so repeated Dispose calls, or the finalizer
		/// after an explicit Dispose, do nothing.
		/// </summary>
		private bool disposed = false;

		/// <summary>
		/// Disposeメソッド
		/// </summary>
		/// <param name="disposing">falseのときは追跡できない参照の解放のみ</param>
		private void Dispose(bool disposing) {
			if (!disposed) {
				// Managed members are touched only when called from Dispose(); the finalizer
				// passes false because other managed objects may already have been finalized by
				// then.
				if (disposing) {
					component.Dispose();
				}

				disposed = true;
			}
		}

		/// <summary>
		/// ~コンストラクタ
		/// </summary>
		~PersonalHistoryDataDL() {
			// Finalizer path: passes false so only unmanaged cleanup would run, and the component
			// is left alone.
			Dispose(false);
		}
		#endregion
		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <param name="selectID">何を選択しているか</param>
		/// <param name="mode">プルダウンから選択しているのかを判断（true = プルダウン/false = それ以外）</param>
		/// <returns></returns>
		public PersonalHistoryData GetData(int selectID, bool mode)
		{
			// selectID is a HistoryId when mode is true and a PersonalInfoId otherwise. In both
			// cases the result is built by FillDataRecord from the first row read, or is null when
			// the query returns no rows.
			string strSQL = string.Empty;

			// Pull-down path: an exact lookup of one history row by its ID.
			if (mode == true)
			{
				strSQL = "SELECT ";
				strSQL += "prhistorydata.* ";
				// 名前変換
				strSQL += ",prhistrynameconvet.* ";
				strSQL += "FROM ";
				strSQL += "prhistorydata ";
				strSQL += "LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id  ";
				strSQL += "WHERE ";
				// The two group filters are placed in the WHERE clause, not in the ON clause of
				// the LEFT JOIN.
				strSQL += "prhistorydata.HistoryId = " + selectID + " AND " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");
			}
			else
			{
				strSQL = "SELECT ";
				strSQL += "prhistorydata.* ";
				// 名前変換
				strSQL += ",prhistrynameconvet.* ";
				strSQL += "FROM ";
				strSQL += "prhistorydata ";
				strSQL += "LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id ";
				strSQL += "WHERE ";
				// PersonalInfoId is left unqualified here; it resolves to prhistorydata because it
				// is the only joined table with that column name in this query.
				strSQL += "PersonalInfoId = " + selectID + " ";
				strSQL += "AND " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet") + " ";
				strSQL += "AND ";
				// The subquery picks the person's latest GuidanceDate. If guidance was given on
				// days 1, 5 and 5, two rows match day 5, and only the first of them is read below.
				strSQL += "GuidanceDate = (SELECT ";
				strSQL += "MAX(GuidanceDate) ";
				strSQL += "FROM ";
				strSQL += "prhistorydata ";
				strSQL += "WHERE ";
				strSQL += "prhistorydata.PersonalInfoId = " + selectID + " AND " + DBService.GetWhereGroupCode("prhistorydata") + ")";
			}

			// This instance is always replaced before the method returns: either by
			// FillDataRecord's result or by null.
			PersonalHistoryData data = new PersonalHistoryData();
			
			using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
			{
				using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
				{
					// HasRows separates the empty result, which returns null, from a result with
					// rows, which reads the first row.
					if (dataRecord.HasRows)
					{
						// Only one Read is done, so any further rows are ignored. No ORDER BY
						// decides which tied row is returned first.
						dataRecord.Read();
						data = FillDataRecord(dataRecord);
					}
					else
					{
						data = null;
					}

					dataRecord.Close();
				}
			}

			return data;
		}

		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <param name="personalID">個人ID</param>
		/// <param name="guidanceDate">指導日付</param>
		/// <returns></returns>
		public PersonalHistoryData GetData(int personalID, DateTime guidanceDate)
		{
            // Exact match on person and guidance date, with the date text produced by
            // DBService.GetSqlDate. Returns the first matching row or null, following the same
            // pattern as the overload above.
            string strSQL = "SELECT ";
            strSQL += "prhistorydata.* ";
            // 名前変換
            strSQL += ",prhistrynameconvet.* ";
            strSQL += "FROM ";
            strSQL += "prhistorydata ";
            strSQL += "LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id ";
			strSQL += "WHERE ";
            strSQL += "prhistorydata.PersonalInfoId = " + personalID;
            strSQL += " AND " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");
            // The DateTime overload of GetSqlDate is used here, unlike Save, which first turns the
            // date into text with ToString("d").
            strSQL += " AND prhistorydata.GuidanceDate = " + DBService.GetSqlDate(guidanceDate);

			PersonalHistoryData data = new PersonalHistoryData();

			using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
			{
				using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
				{
					if (dataRecord.HasRows)
					{
						dataRecord.Read();
						data = FillDataRecord(dataRecord);
					}
					else
					{
						data = null;
					}

					dataRecord.Close();
				}
			}

			return data;
		}
        /// <summary>
        /// 生年月日で検索
        /// </summary>
        /// <param name="personalID"></param>
        /// <param name="guidanceDate"></param>
        /// <param name="str生年月日"></param>
        /// <returns></returns>
        public PersonalHistoryData GetData(int personalID, DateTime guidanceDate, string str生年月日)
        {
            // Reads every row for the person and date and keeps the last one whose rebuilt birth
            // date equals str生年月日.
            string strSQL = "SELECT ";
            strSQL += "prhistorydata.* ";
            // 名前変換
            strSQL += ",prhistrynameconvet.* ";
            strSQL += "FROM ";
            strSQL += "prhistorydata ";
            strSQL += "LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id  ";

            strSQL += "WHERE ";
            strSQL += "prhistorydata.PersonalInfoId = " + personalID;
            strSQL += " AND prhistorydata.GuidanceDate = " + DBService.GetSqlDate(guidanceDate);
            strSQL += " AND " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");


            // data starts as a fresh, empty object. It is null only when the query returns no
            // rows. When rows exist but none of their birth dates match, the caller receives this
            // empty object instead of null.
            PersonalHistoryData data = new PersonalHistoryData();
            PersonalHistoryData dataFill = new PersonalHistoryData();

            using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
            {
                using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
                {
                    if (dataRecord.HasRows)
                    {
                        while (dataRecord.Read() == true)
                        {
                            dataFill = FillDataRecord(dataRecord);
                            
                            // Compares against the 生年月日 that FillDataRecord rebuilt from the
                            // name-conversion columns, not the raw Umare column, using exact,
                            // case-sensitive string equality.
                            if (dataFill.生年月日 == str生年月日)
                            {
                                // A later matching row overwrites an earlier one, so with two
                                // matches the second row read wins.
                                data = dataFill;
                            }
                        
                        }
                        dataRecord.Read();

                    }
                    else
                    {
                        data = null;
                    }

                    dataRecord.Close();
                }
            }
            return data;
        }
		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <param name="personalID">個人ID</param>
		/// <param name="DateFrom">指導日付（開始）</param>
		/// <param name="DateTo">指導日付（終了）</param>
		/// <returns></returns>
		public List<PersonalHistoryData> GetBodyData(int personalID, DateTime DateFrom, DateTime DateTo)
		{
			// Returns every row for the person in GuidanceDate order. The list is empty, never
			// null, when nothing matches.
			List<PersonalHistoryData> 身体データ = new List<PersonalHistoryData>();
			string strSQL = "SELECT ";
			strSQL += "prhistorydata.* ";
			// 名前変換
			strSQL += ",prhistrynameconvet.* ";
			strSQL += "FROM ";
			strSQL += "prhistorydata ";
			strSQL += "LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id ";

			strSQL += "WHERE ";
			strSQL += "prhistorydata.PersonalInfoId = " + personalID + " ";
			strSQL += " AND " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");
			// DateTime.MinValue means there is no bound on that side. Passing MinValue for both
			// arguments returns every date, while setting only DateFrom keeps dates on or after
			// it.
			if (DateFrom != DateTime.MinValue)
				strSQL += "AND prhistorydata.GuidanceDate >=" + DBService.GetSqlDate(DateFrom);
			if (DateTo != DateTime.MinValue)
				strSQL += "AND prhistorydata.GuidanceDate <=" + DBService.GetSqlDate(DateTo);

			// Ordering by date lets callers treat the list as a time series for body measurements.
			strSQL += "ORDER BY ";
			strSQL += "GuidanceDate";
			using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
			{
				using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
				{
					if (dataRecord.HasRows)
					{
						while (dataRecord.Read() == true)
						{
							身体データ.Add(FillDataRecord(dataRecord));
						}
					}

					dataRecord.Close();
				}
			}
			return 身体データ;
		}
		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <returns></returns>
		public List<PersonalHistoryDataSearch> GetDataSearch(string dateFrom, string dateTo)
		{
			// data stays null when no rows come back, so callers must test for null rather than
			// for an empty list.
			List<PersonalHistoryDataSearch> data = null;
			string strSQL;
			bool appand = false;

			// 履歴データ一覧取得のクエリ
			strSQL = "SELECT";
			strSQL += " PrHistoryData.HistoryId,";
			strSQL += " PrHistoryData.DoctorId,";
			// Correlated subqueries fetch display names from the master tables. Each lookup
			// matches the same groupcode and requires DeleteFlg false, so a deleted or absent
			// master row yields SQL null for that column.
			strSQL += " (SELECT PrDoctorMaster.DoctorName FROM prdoctormaster WHERE PrDoctorMaster.DoctorId = PrHistoryData.DoctorId AND PrDoctorMaster.groupcode = PrHistoryData.groupcode AND PrDoctorMaster.DeleteFlg = false) AS TanDoctor,";
			strSQL += " PrHistoryData.NutritionistId,";
			strSQL += " (SELECT PrNutritionistMaster.NutritionistName FROM prnutritionistMaster WHERE prnutritionistMaster.NutritionistId = PrHistoryData.NutritionistId AND PrNutritionistMaster.groupcode = PrHistoryData.groupcode AND PrNutritionistMaster.DeleteFlg = false) AS TanNutritionistId,";
			strSQL += " PrHistoryData.PersonalInfoId AS PersonalInfoId,";
			strSQL += " (SELECT PrPersonalInfoData.Name FROM prpersonalinfodata WHERE prpersonalinfodata.PersonalInfoId = PrHistoryData.PersonalInfoId AND PrPersonalInfoData.groupcode = PrHistoryData.groupcode AND PrPersonalInfoData.DeleteFlg = false) AS Name,";
			strSQL += " (SELECT PrDiseaseMaster.DiseaseName FROM prdiseaseMaster WHERE prdiseasemaster.diseaseId = PrHistoryData.DiseaseId AND PrDiseaseMaster.groupcode = PrHistoryData.groupcode AND PrDiseaseMaster.DeleteFlg = false) AS Disease,";
			strSQL += " PrHistoryData.GuidanceDate AS GuidDate,";
			strSQL += " PrHistoryData.Umare,";
			strSQL += " PrHistoryData.GuidanceNum AS Num,";
			// Inpatient 1 and 2 become fixed labels and any other value becomes an empty string.
			// Adding is mapped the same way on the next line.
			strSQL += " ( CASE WHEN PrHistoryData.Inpatient = 1 THEN '入院' WHEN PrHistoryData.Inpatient = 2 THEN '外来'  ELSE '' END  ) AS Inpat,";
			strSQL += " ( CASE WHEN PrHistoryData.Adding = 1  THEN '加算'  WHEN PrHistoryData.Adding = 2 THEN '非加算' ELSE '' END ) AS AddingNoAdd ";
			// 名前変換
			strSQL += ",prhistrynameconvet.* ";
			strSQL += " FROM prhistorydata ";
			strSQL += " LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id ";
			strSQL += " WHERE " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");

			// The WHERE keyword is already in the text from the group filter, so appand is set
			// before the optional filters and each of them is joined with AND.
			appand = true;
			// A null string leaves that side unbounded. A non-null value is passed to the string
			// overload of DBService.GetSqlDate.
			if (dateFrom != null)
			{
				if (appand)
					strSQL += " AND GuidanceDate >=" + DBService.GetSqlDate(dateFrom);
				else
				{
					strSQL += " WHERE GuidanceDate >=" + DBService.GetSqlDate(dateFrom);
					appand = true;
				}
			}
			if (dateTo != null)
			{
				if (appand)
					strSQL += " AND GuidanceDate <=" + DBService.GetSqlDate(dateTo);
				else
				{
					strSQL += " WHERE GuidanceDate <=" + DBService.GetSqlDate(dateTo);
					appand = true;
				}
			}
			// Rows come back grouped by date first and then by person within each date.
			strSQL += " ORDER BY GuidanceDate, PersonalInfoId";
			// Any exception inside this block is absorbed. The method then returns whatever data
			// holds: null if the failure came before the first row, or the rows read so far if it
			// came during the loop.
			try
			{
				using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
				{
					using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
					{
						if (dataRecord.HasRows)
						{
							data = new List<PersonalHistoryDataSearch>();

							while (dataRecord.Read() == true)
							{
								data.Add(FillDataHistorySearch(dataRecord));
							}
						}
						dataRecord.Close();
					}
				}
			}
			catch { }

			return data;
		}
		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <returns></returns>
		public List<PersonalHistoryDataSearch> GetDataSearch(string dateFrom, string dateTo, int DoctorID, int GuidanceID, int NameID, int PreDiseaseID, int NumberofTeaching, int DivisionID, int AddNotAddID)
		{
			// Uses the same base query as the two-argument overload, plus optional equality
			// filters. Each ID filter is applied only when its value is above 0, so 0 or a
			// negative value means "any". With DoctorID 3 and the rest 0, exactly one extra
			// clause, PrHistoryData.DoctorId = 3, is added.
			List<PersonalHistoryDataSearch> data = null;
			string strSQL;
			bool appand = false;

			// 履歴データ一覧取得のクエリ
			strSQL = "SELECT";
			strSQL += " PrHistoryData.HistoryId,";
			strSQL += " PrHistoryData.DoctorId,";
			strSQL += " (SELECT PrDoctorMaster.DoctorName FROM prdoctorMaster WHERE prdoctorMaster.DoctorId = PrHistoryData.DoctorId AND PrDoctorMaster.groupcode = PrHistoryData.groupcode AND PrDoctorMaster.DeleteFlg = false) AS TanDoctor,";
			strSQL += " PrHistoryData.NutritionistId,";
			strSQL += " (SELECT PrNutritionistMaster.NutritionistName FROM prnutritionistmaster WHERE prnutritionistmaster.NutritionistId = PrHistoryData.NutritionistId AND PrNutritionistMaster.groupcode = PrHistoryData.groupcode AND PrNutritionistMaster.DeleteFlg = false) AS TanNutritionistId,";
			strSQL += " PrHistoryData.PersonalInfoId AS PersonalInfoId,";
			strSQL += " (SELECT PrPersonalInfoData.Name FROM prpersonalinfodata WHERE prpersonalinfodata.PersonalInfoId = PrHistoryData.PersonalInfoId AND PrPersonalInfoData.groupcode = PrHistoryData.groupcode AND PrPersonalInfoData.DeleteFlg = false) AS Name,";
			strSQL += " (SELECT PrDiseaseMaster.DiseaseName FROM prdiseaseMaster WHERE prdiseasemaster.diseaseId = PrHistoryData.DiseaseId AND PrDiseaseMaster.groupcode = PrHistoryData.groupcode AND PrDiseaseMaster.DeleteFlg = false) AS Disease,";
			strSQL += " PrHistoryData.GuidanceDate AS GuidDate,";
			strSQL += " PrHistoryData.Umare,";
			strSQL += " PrHistoryData.GuidanceNum AS Num,";
			strSQL += " ( CASE WHEN PrHistoryData.Inpatient = 1 THEN '入院' WHEN PrHistoryData.Inpatient = 2 THEN '外来'  ELSE '' END  ) AS Inpat,";
			strSQL += " ( CASE WHEN PrHistoryData.Adding = 1  THEN '加算'  WHEN PrHistoryData.Adding = 2 THEN '非加算' ELSE '' END ) AS AddingNoAdd ";
			// 名前変換
			strSQL += ",prhistrynameconvet.* ";
			strSQL += " FROM prhistorydata";
			strSQL += " LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id  ";
			strSQL += " WHERE " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");

			// As in the overload above, WHERE is already present, so every optional filter below
			// is appended with AND.
			appand = true;
			if (dateFrom != null)
			{
				if (appand)
					strSQL += " AND GuidanceDate >=" + DBService.GetSqlDate(dateFrom);
				else
				{
					strSQL += " WHERE GuidanceDate >=" + DBService.GetSqlDate(dateFrom);
					appand = true;
				}
			}
			if (dateTo != null)
			{
				if (appand)
					strSQL += " AND GuidanceDate <=" + DBService.GetSqlDate(dateTo);
				else
				{
					strSQL += " WHERE GuidanceDate <=" + DBService.GetSqlDate(dateTo);
					appand = true;
				}
			}
			// The doctor, nutritionist, person, count, division and adding filters all place their
			// integer directly in the SQL text.
			if (DoctorID > 0)
			{
				if (appand)
					strSQL += " AND PrHistoryData.DoctorId = " + DoctorID;
				else
				{
					strSQL += " WHERE PrHistoryData.DoctorId = " + DoctorID;
					appand = true;
				}
			}
			if (GuidanceID > 0)
			{
				if (appand)
					strSQL += " AND PrHistoryData.NutritionistId = " + GuidanceID;
				else
				{
					strSQL += " WHERE PrHistoryData.NutritionistId = " + GuidanceID;
					appand = true;
				}
			}
			if (NameID > 0)
			{
				if (appand)
					strSQL += " AND PrHistoryData.PersonalInfoId = " + NameID;
				else
				{
					strSQL += " WHERE PrHistoryData.PersonalInfoId = " + NameID;
					appand = true;
				}
			}
			// The disease filter refers to a named parameter, @DiseaseId, instead of placing the
			// value in the text.
			if (PreDiseaseID > 0)
				strSQL += " AND PrHistoryData.DiseaseId = @DiseaseId";
			if (NumberofTeaching > 0)
			{
				if (appand)
					strSQL += " AND PrHistoryData.GuidanceNum = " + NumberofTeaching;
				else
				{
					strSQL += " WHERE PrHistoryData.GuidanceNum = " + NumberofTeaching;
					appand = true;
				}
			}
			if (DivisionID > 0)
			{
				if (appand)
					strSQL += " AND PrHistoryData.Inpatient = " + DivisionID;
				else
				{
					strSQL += " WHERE PrHistoryData.Inpatient = " + DivisionID;
					appand = true;
				}
			}
			if (AddNotAddID > 0)
			{
				if (appand)
					strSQL += " AND PrHistoryData.Adding = " + AddNotAddID;
				else
				{
					strSQL += " WHERE PrHistoryData.Adding = " + AddNotAddID;
					appand = true;
				}
			}
			using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
			{
				// The value is bound on every call, but it only takes effect when the DiseaseId
				// clause was appended above. There is no try block here, so database errors reach
				// the caller, unlike in the two-argument overload.
				dbCommand.Parameters.AddWithValue("@DiseaseId", PreDiseaseID);
				using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
				{
					if (dataRecord.HasRows)
					{
						// The list is created only once a row exists, so an empty result returns
						// null.
						data = new List<PersonalHistoryDataSearch>();

						while (dataRecord.Read() == true)
						{
							data.Add(FillDataHistorySearch(dataRecord));
						}
					}

					dataRecord.Close();
				}
			}

			return data;
		}

		private PersonalHistoryDataSearch FillDataHistorySearch(NpgsqlDataReader dataRecord)
		{
			// Maps the search query's aliased columns, such as TanDoctor, GuidDate and Inpat.
			// Integer IDs default to -1 and strings default to "" when the column is null.
			PersonalHistoryDataSearch personalHistoryData = new PersonalHistoryDataSearch();
			// All twenty item columns are collected, but only index 8, the item9 column, is used
			// in this method.
			string[] nameConvert = new string[20];

			personalHistoryData.履歴データID = DBService.GetInt("HistoryId", -1, dataRecord);
			personalHistoryData.担当医師ID = DBService.GetInt("DoctorId", -1, dataRecord);
			personalHistoryData.担当医師 = DBService.GetString("TanDoctor", "", dataRecord);
			personalHistoryData.担当栄養士ID = DBService.GetInt("NutritionistId", -1, dataRecord);
			personalHistoryData.担当栄養士 = DBService.GetString("TanNutritionistId", "", dataRecord);
			personalHistoryData.患者ID = DBService.GetInt("PersonalInfoId", -1, dataRecord);
			personalHistoryData.患者 = DBService.GetString("Name","", dataRecord);
			personalHistoryData.主病名 = DBService.GetString("Disease","", dataRecord);
			personalHistoryData.指導日 = DBService.GetDateTime("GuidDate", DateTime.MinValue, dataRecord);
			// This value from Umare is overwritten further down by the value built from item9, so
			// the Umare column never reaches the caller.
			personalHistoryData.生年月日 = DBService.GetString("Umare", "", dataRecord); 
			personalHistoryData.回数 = DBService.GetInt("Num", -1, dataRecord);
			personalHistoryData.入院外来 = DBService.GetString("Inpat", "", dataRecord);
			personalHistoryData.加算非加算 = DBService.GetString("AddingNoAdd", "", dataRecord);
			
			nameConvert[0] = DBService.GetString("item1", "", dataRecord);
			nameConvert[1] = DBService.GetString("item2", "", dataRecord);
			nameConvert[2] = DBService.GetString("item3", "", dataRecord);
			nameConvert[3] = DBService.GetString("item4", "", dataRecord);
			nameConvert[4] = DBService.GetString("item5", "", dataRecord);
			nameConvert[5] = DBService.GetString("item6", "", dataRecord);
			nameConvert[6] = DBService.GetString("item7", "", dataRecord);
			nameConvert[7] = DBService.GetString("item8", "", dataRecord);
			nameConvert[8] = DBService.GetString("item9", "", dataRecord);
			nameConvert[9] = DBService.GetString("item10", "", dataRecord);
			nameConvert[10] = DBService.GetString("item11", "", dataRecord);
			nameConvert[11] = DBService.GetString("item12", "", dataRecord);
			nameConvert[12] = DBService.GetString("item13", "", dataRecord);
			nameConvert[13] = DBService.GetString("item14", "", dataRecord);
			nameConvert[14] = DBService.GetString("item15", "", dataRecord);
			nameConvert[15] = DBService.GetString("item16", "", dataRecord);
			nameConvert[16] = DBService.GetString("item17", "", dataRecord);
			nameConvert[17] = DBService.GetString("item18", "", dataRecord);
			nameConvert[18] = DBService.GetString("item19", "", dataRecord);
			nameConvert[19] = DBService.GetString("item20", "", dataRecord);

            string strUmase = "";
            // Angou.GetUmase converts the item9 text into the birth-date string that replaces the
            // Umare value.
            strUmase = Angou.GetUmase(nameConvert[8]);
            personalHistoryData.生年月日 = strUmase;

			return personalHistoryData;
		}
		/// <summary>
		/// データテーブルを取得する
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataTable()
		{
			// Loads every prhistorydata row into a DataTable through a data adapter, with no group
			// filter and no ordering.
			DataTable dataTable = new DataTable();
			string strSQL;

			strSQL = "SELECT * FROM prhistorydata";
			using (NpgsqlDataAdapter adapter = new PosGreService().GetdbAdapter(strSQL))
			{
				adapter.Fill(dataTable);
			}

			return dataTable;
		}

		/// <summary>
		/// 個人履歴データを保存する（新規時、主キーが0のときはpsql上でシーケンス処理を行っている為主キーを追加している）
		/// </summary>
		/// <param name="pGroupCode">グループコード</param>
		/// <param name="rPersonalHistoryData">個人履歴データ</param>
		public PersonalHistoryData Save(string pGroupCode, PersonalHistoryData rPersonalHistoryData)
		{

            // Counts rows with this HistoryId, without a group filter, to choose between INSERT
            // and UPDATE. A new record whose ID matches no row gives a count of 0 and takes the
            // insert path with a freshly issued ID.
            string strIsqlWhere = "SELECT COUNT(*) FROM prhistorydata WHERE HistoryId = " + rPersonalHistoryData.履歴データID;
            NpgsqlCommand dbCommand = new PosGreService().GetCommand(strIsqlWhere);
            // ExecuteScalar's count is turned into text and then into an int through
            // NMService.ConvertToInt.
            int i = NMService.ConvertToInt(dbCommand.ExecuteScalar().ToString());
            dbCommand.Dispose();
            string strSQL;
            int ret = 0;
			//新規か更新かを判断
			if (i == 0)
			{
				//レコードが存在しないとき
				rPersonalHistoryData.履歴データID = ContlorManager.GetContolor(pGroupCode, "PrHistoryData", "HistoryId");
				
				dbCommand.Dispose();

				// The INSERT names no columns, so the values must follow the table's column order
				// exactly. Adding, removing or reordering a value here, or a column in the table,
				// shifts every later value into the wrong column.
				strSQL = "INSERT INTO prhistorydata ";
				// The group code is the first column, followed by the history ID just issued by
				// ContlorManager.
				strSQL += "VALUES('" + StringService.SQLInjection(pGroupCode) + "', ";
				strSQL += rPersonalHistoryData.履歴データID + ",";
				strSQL += rPersonalHistoryData.個人情報データID + ",";
				// ToString("d") formats the date with the current culture's short date pattern
				// before GetSqlDate turns it into SQL text.
				strSQL += DBService.GetSqlDate(rPersonalHistoryData.指導日付.ToString("d")) + ",";
				// Empty strings become SQL null, and non-empty ones are quoted after passing
				// through StringService.SQLInjection. These fields are read through .Length, so
				// they must not be null; only 総合評価, 医師コメント and 食事療法ポイント手入力 further down accept
				// null, through string.IsNullOrEmpty.
				strSQL += (rPersonalHistoryData.指導開始時間.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.指導開始時間) + "'") + ",";
				strSQL += (rPersonalHistoryData.指導終了時間.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.指導終了時間) + "'") + ",";
				strSQL += rPersonalHistoryData.指導回数 + ",";
				strSQL += rPersonalHistoryData.予約区分 + ",";
				strSQL += (rPersonalHistoryData.No.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.No) + "'") + ",";
				strSQL += rPersonalHistoryData.性別 + ",";
				// The Umare column is always written as null. The birth date is stored afterwards
				// through PrNameConvertManager.SaveHistryConvert.
				strSQL += "null,";
				strSQL += rPersonalHistoryData.職業ID + ",";
				strSQL += rPersonalHistoryData.担当栄養士ID + ",";
				strSQL += rPersonalHistoryData.担当医師ID + ",";
				strSQL += rPersonalHistoryData.主病名ID + ",";
				strSQL += rPersonalHistoryData.既往歴ID + ",";
				strSQL += rPersonalHistoryData.入院外来区分 + ",";
				strSQL += rPersonalHistoryData.加算非加算区分 + ",";
				strSQL += "null,"; // 名前を暗号化してここには入れない
				strSQL += "null,"; // 名前を暗号化してここには入れない
				strSQL += "null,"; // 名前を暗号化してここには入れない
				strSQL += "null,"; // 名前を暗号化してここには入れない
				strSQL += "null,"; // 名前を暗号化してここには入れない
				strSQL += "null,"; // 名前を暗号化してここには入れない
				strSQL += (rPersonalHistoryData.写真ファイル名.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.写真ファイル名) + "'") + ",";
				strSQL += rPersonalHistoryData.施設ID + ",";
				// Numeric fields are added with their default string conversion and no quotes.
				strSQL += rPersonalHistoryData.身長 + ",";
				strSQL += rPersonalHistoryData.体重 + ",";
				strSQL += rPersonalHistoryData.労作区分 + ",";
				strSQL += rPersonalHistoryData.食品アレルギー区分 + ",";
				strSQL += rPersonalHistoryData.家族構成区分 + ",";
				strSQL += rPersonalHistoryData.料理担当区分 + ",";
				strSQL += (rPersonalHistoryData.メモ投薬.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.メモ投薬) + "'") + ",";
				strSQL += (rPersonalHistoryData.メモ合併症.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.メモ合併症) + "'") + ",";
				strSQL += (rPersonalHistoryData.Bikou.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Bikou) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴01.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴01) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴02.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴02) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴03.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴03) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴04.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴04) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴05.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴05) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴06.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴06) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴07.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴07) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴08.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴08) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴09.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴09) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴10.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴10) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴11.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴11) + "'") + ",";
				strSQL += (rPersonalHistoryData.家族歴12.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴12) + "'") + ",";
				strSQL += (rPersonalHistoryData.Subject.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Subject) + "'") + ",";
				strSQL += (rPersonalHistoryData.Object.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Object) + "'") + ",";
				strSQL += (rPersonalHistoryData.Assessment.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Assessment) + "'") + ",";
				strSQL += (rPersonalHistoryData.Plan.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Plan) + "'") + ",";
				strSQL += rPersonalHistoryData.EN設定区分 + ",";
				strSQL += rPersonalHistoryData.EN変更 + ",";
				strSQL += rPersonalHistoryData.EN指定量 + ",";
				strSQL += (string.IsNullOrEmpty(rPersonalHistoryData.総合評価) ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.総合評価) + "'") + ",";
				strSQL += rPersonalHistoryData.次回予約データID + ",";
				strSQL += rPersonalHistoryData.摂取献立１ID + ",";
				strSQL += rPersonalHistoryData.摂取献立２ID + ",";
				strSQL += rPersonalHistoryData.摂取献立３ID + ",";
				strSQL += rPersonalHistoryData.摂取献立４ID + ",";
				strSQL += rPersonalHistoryData.摂取献立５ID + ",";
				strSQL += (string.IsNullOrEmpty(rPersonalHistoryData.医師コメント) ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.医師コメント) + "'") + ",";
				strSQL += (string.IsNullOrEmpty(rPersonalHistoryData.食事療法ポイント手入力) ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.食事療法ポイント手入力) + "'") + ",";
				strSQL += rPersonalHistoryData.喫煙 + ",";
				strSQL += rPersonalHistoryData.喫煙本数 + ",";
				strSQL += rPersonalHistoryData.病棟ID + ",";
				strSQL += rPersonalHistoryData.病室ID + ",";
				strSQL += rPersonalHistoryData.脈拍 + ",";
				strSQL += rPersonalHistoryData.体脂肪 + ",";
				strSQL += rPersonalHistoryData.腹回り + ",";
				strSQL += rPersonalHistoryData.BMI目標値 + ",";
				strSQL += (rPersonalHistoryData.目標体重.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.目標体重) + "'") + ",";
				strSQL += (rPersonalHistoryData.運動.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.運動) + "'") + ",";
				strSQL += rPersonalHistoryData.妊婦区分 + ",";
				strSQL += rPersonalHistoryData.筋肉 + ",";
				strSQL += rPersonalHistoryData.血清アルブミン + ",";
				strSQL += rPersonalHistoryData.血清総コレステロール + ",";
				// The last listed value has no trailing comma. GetSqlInsertAdd appends any further
				// values, which must be in table order, before the closing bracket.
				strSQL += rPersonalHistoryData.血清ヘモグロビン;
				strSQL += DBService.GetSqlInsertAdd();
				strSQL += ")";
			}
			else
			{
				//レコードが存在するとき
				strSQL = "UPDATE prhistorydata SET ";
				strSQL += "PersonalInfoId = " + rPersonalHistoryData.個人情報データID + ",";
				strSQL += "GuidanceDate = " + DBService.GetSqlDate(rPersonalHistoryData.指導日付.ToString("d")) + ",";
				strSQL += "GuidanceStartTime = " + (rPersonalHistoryData.指導開始時間.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.指導開始時間) + "'") + ",";
				strSQL += "GuidanceEndTime = " + (rPersonalHistoryData.指導終了時間.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.指導終了時間) + "'") + ",";
				strSQL += "GuidanceNum = " + rPersonalHistoryData.指導回数 + ",";
				strSQL += "YoyakuKbn = " + rPersonalHistoryData.予約区分 + ",";
				strSQL += "YoyakuNo =" + (rPersonalHistoryData.No.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.No) + "'") + ",";
				strSQL += "Sex =" + rPersonalHistoryData.性別 + ",";
				// Each update also clears Umare and the six contact columns below, so those values
				// live only in the name-conversion table.
				strSQL += "Umare = null,";
                strSQL += "OccupationId = " + rPersonalHistoryData.職業ID + ",";
				strSQL += "NutritionistId = " + rPersonalHistoryData.担当栄養士ID + ",";
				strSQL += "DoctorId = " + rPersonalHistoryData.担当医師ID + ",";
				strSQL += "DiseaseId = " + rPersonalHistoryData.主病名ID + ",";
				strSQL += "AnamnesisId = " + rPersonalHistoryData.既往歴ID + ",";
				strSQL += "Inpatient = " + rPersonalHistoryData.入院外来区分 + ",";
				strSQL += "Adding = " + rPersonalHistoryData.加算非加算区分 + ",";
				strSQL += "PostNo =  null,"; // 名前を暗号化してここには入れない
				strSQL += "Adr = null,"; // 名前を暗号化してここには入れない
				strSQL += "Tel = null,"; // 名前を暗号化してここには入れない
				strSQL += "Fax = null,"; // 名前を暗号化してここには入れない
				strSQL += "MobileTel = null,"; // 名前を暗号化してここには入れない
				strSQL += "Mail = null,"; // 名前を暗号化してここには入れない
				strSQL += "PhotoPhts = " + (rPersonalHistoryData.写真ファイル名.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.写真ファイル名) + "'") + ",";
				strSQL += "FacilityId = " + rPersonalHistoryData.施設ID + ",";
				strSQL += "Height = " + rPersonalHistoryData.身長 + ",";
				strSQL += "Weight = " + rPersonalHistoryData.体重 + ",";
				strSQL += "ElaborationKbn = " + rPersonalHistoryData.労作区分 + ",";
				strSQL += "FoodAllgerKbn = " + rPersonalHistoryData.食品アレルギー区分 + ",";
				strSQL += "FamilyKbn = " + rPersonalHistoryData.家族構成区分 + ",";
				strSQL += "CookingKbn = " + rPersonalHistoryData.料理担当区分 + ",";
				strSQL += "MemoDosing = " + (rPersonalHistoryData.メモ投薬.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.メモ投薬) + "'") + ",";
				strSQL += "MemoComplications = " + (rPersonalHistoryData.メモ合併症.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.メモ合併症) + "'") + ",";
				strSQL += "Bikou = " + (rPersonalHistoryData.Bikou.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Bikou) + "'") + ",";
				strSQL += "FamilyHistory1 = " + (rPersonalHistoryData.家族歴01.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴01) + "'") + ",";
				strSQL += "FamilyHistory2 = " + (rPersonalHistoryData.家族歴02.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴02) + "'") + ",";
				strSQL += "FamilyHistory3 = " + (rPersonalHistoryData.家族歴03.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴03) + "'") + ",";
				strSQL += "FamilyHistory4 = " + (rPersonalHistoryData.家族歴04.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴04) + "'") + ",";
				strSQL += "FamilyHistory5 = " + (rPersonalHistoryData.家族歴05.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴05) + "'") + ",";
				strSQL += "FamilyHistory6 = " + (rPersonalHistoryData.家族歴06.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴06) + "'") + ",";
				strSQL += "FamilyHistory7 = " + (rPersonalHistoryData.家族歴07.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴07) + "'") + ",";
				strSQL += "FamilyHistory8 = " + (rPersonalHistoryData.家族歴08.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴08) + "'") + ",";
				strSQL += "FamilyHistory9 = " + (rPersonalHistoryData.家族歴09.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴09) + "'") + ",";
				strSQL += "FamilyHistory10 = " + (rPersonalHistoryData.家族歴10.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴10) + "'") + ",";
				strSQL += "FamilyHistory11 = " + (rPersonalHistoryData.家族歴11.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴11) + "'") + ",";
				strSQL += "FamilyHistory12 = " + (rPersonalHistoryData.家族歴12.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.家族歴12) + "'") + ",";
				strSQL += "SubjectInfo = " + (rPersonalHistoryData.Subject.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Subject) + "'") + ",";
				strSQL += "ObjectInfo = " + (rPersonalHistoryData.Object.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Object) + "'") + ",";
				strSQL += "Assessment = " + (rPersonalHistoryData.Assessment.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Assessment) + "'") + ",";
				strSQL += "Plan = " + (rPersonalHistoryData.Plan.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.Plan) + "'") + ",";
				strSQL += "EnSetKbn = " + rPersonalHistoryData.EN設定区分 + ",";
				strSQL += "EnChange = " + rPersonalHistoryData.EN変更 + ",";
				strSQL += "EnMount = " + rPersonalHistoryData.EN指定量 + ",";
				strSQL += "Coordination = " + (string.IsNullOrEmpty(rPersonalHistoryData.総合評価) ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.総合評価) + "'") + ",";
				strSQL += "NextYoyakuId = " + rPersonalHistoryData.次回予約データID + ",";
				strSQL += "IngestionMenuId1 = " + rPersonalHistoryData.摂取献立１ID + ",";
				strSQL += "IngestionMenuId2 = " + rPersonalHistoryData.摂取献立２ID + ",";
				strSQL += "IngestionMenuId3 = " + rPersonalHistoryData.摂取献立３ID + ",";
				strSQL += "IngestionMenuId4 = " + rPersonalHistoryData.摂取献立４ID + ",";
				strSQL += "IngestionMenuId5 = " + rPersonalHistoryData.摂取献立５ID + ",";
				strSQL += "DoctorComment = " + (string.IsNullOrEmpty(rPersonalHistoryData.医師コメント) ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.医師コメント) + "'") + ",";
				strSQL += "DietPoint = " + (string.IsNullOrEmpty(rPersonalHistoryData.食事療法ポイント手入力) ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.食事療法ポイント手入力) + "'") + ",";
				strSQL += "Smoking = " + rPersonalHistoryData.喫煙 + ",";
				strSQL += "SmokingNum = " + rPersonalHistoryData.喫煙本数 + ",";
				strSQL += "WardId = " + rPersonalHistoryData.病棟ID + ",";
				strSQL += "HospitalRoomId = " + rPersonalHistoryData.病室ID + ",";
				strSQL += "Pulse = " + rPersonalHistoryData.脈拍 + ",";
				strSQL += "BodyFat = " + rPersonalHistoryData.体脂肪 + ",";
				strSQL += "BellyAround = " + rPersonalHistoryData.腹回り + ",";
				strSQL += "TergetBmi = " + rPersonalHistoryData.BMI目標値 + ",";
				strSQL += "TergetWeight = " + (rPersonalHistoryData.目標体重.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.目標体重) + "'") + ",";
				strSQL += "Exercise = " + (rPersonalHistoryData.運動.Length == 0 ? "null" : "'" + StringService.SQLInjection(rPersonalHistoryData.運動) + "'") + ",";
				strSQL += "Pregnant = " + rPersonalHistoryData.妊婦区分 + ",";
				strSQL += "Muscle = " + rPersonalHistoryData.筋肉 + ",";
				strSQL += "Albumin = " + rPersonalHistoryData.血清アルブミン + ",";
				strSQL += "Cholesterol = " + rPersonalHistoryData.血清総コレステロール + ",";
				strSQL += "Hemoglobin = " + rPersonalHistoryData.血清ヘモグロビン;
				strSQL += DBService.GetSqlUpdateAdd();
				// The update is limited to pGroupCode and the history ID. If the count above found
				// the ID only under another group, no row is updated, ret is 0, and Save returns
				// null.
				strSQL += "WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND HistoryId = " + rPersonalHistoryData.履歴データID;
			}

			try
			{
				dbCommand = new PosGreService().GetCommand(strSQL);
				ret = dbCommand.ExecuteNonQuery();
				dbCommand.Dispose();

				//便宜上、コード、行数どちらもOKならセーブ終了。
				if (ret == 1)
				{
					// Runs only when exactly one row was written. It stores the contact fields and
					// the birth date under the same history ID, and its result is not checked
					// before returning.
					PrNameConvertManager.SaveHistryConvert(pGroupCode,
						rPersonalHistoryData.履歴データID,
						rPersonalHistoryData.PostNo,
						rPersonalHistoryData.Adr,
						rPersonalHistoryData.生年月日,
						rPersonalHistoryData.Tel,
						rPersonalHistoryData.携帯番号,
						rPersonalHistoryData.Fax,
						rPersonalHistoryData.メールアドレス);
					// Returns the same object that was passed in. On the insert path it now
					// carries the newly issued 履歴データID.
					return rPersonalHistoryData;
				}
				else
					return null;
			}
			catch (Exception ex)
			{
				// A database error shows a dialog and returns null, the same result as a row count
				// other than 1, so callers cannot tell the two cases apart.
				DisplayMessage.ShowDialogMessage(0, " ", MessageType.ERROR, "DBエラー：" + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// 引数の配列のIDを削除する
		/// </summary>
		/// <param name="id">削除対象ID</param>
		public bool DelHistoryData(List<int> id)
		{
            // Deletion requires the 個人認証 option flag, read by the enum's integer value. When the
            // flag is off the method returns false without touching anything.
            if (!OptionService.blOption[Convert.ToInt32(OptionType.個人認証)])
            {
                return false;
            }

			string strDeleteFlgWhere = string.Empty;
			string strDeleteFlgWhere変換 = string.Empty;

			#region 削除対象のWhere文を作成する

			// An empty list returns true before any transaction is opened.
			if (id.Count <= 0)
				return true;


			// From here on, every failure path must call RollbackTrans, because the transaction is
			// already open.
			DBService.BeginTrans();

			// Builds one IN list for all history-keyed tables. For ids [7, 9] the result is "
			// WHERE  HistoryId IN (7 ,9 )".
			for (int i = 0; i < id.Count; i++)
			{
				//名前以外
				if (i == 0)
				{
					strDeleteFlgWhere = " WHERE ";
					strDeleteFlgWhere += " HistoryId";
					strDeleteFlgWhere += " IN (" + Convert.ToString(id[i]);
				}
				else
				{
					strDeleteFlgWhere += " ," + Convert.ToString(id[i]) ;
				}
			}
			strDeleteFlgWhere += " )";

			//名前の変換用ID
			for (int i = 0; i < id.Count; i++)
			{
				// Builds the same list on the Id column for prhistrynameconvet, whose Id holds the
				// history ID, as the read queries' join shows. For ids [7, 9] the result is "
				// WHERE  Id IN (7 ,9 )".
				if (i == 0)
				{
					strDeleteFlgWhere変換 = " WHERE ";
					strDeleteFlgWhere変換 += " Id";
					strDeleteFlgWhere変換 += " IN (" + Convert.ToString(id[i]);
				}
				else
				{
					strDeleteFlgWhere変換 += " ," + Convert.ToString(id[i]) ;
				}
			}
			strDeleteFlgWhere変換 += " )";
			

			#endregion
			

			//栄養目標値データ
			if (!DeleteEiyo(strDeleteFlgWhere))
			{
				// Each step runs inside the one transaction, and the first failure rolls back
				// everything deleted so far, shows I2004 with the table label, and returns false.
				// Dependent tables go first. DeleteIntakeMenu reads the menu IDs from
				// prhistorydata, so it must stay ahead of DeleteHistory.
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "栄養目標値データ");
				return false;
			}

			//食習慣回答データ
			if (!DeleteEatingHabits(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "食習慣回答データ");
				return false;
			}

			//約束食事箋データ
			if (!DeleteYakusokuSyokujiSen(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "約束食事箋データ");
				return false;
			}

			//禁止食データ
			if (!DeleteAllergy(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "禁止食データ");
				return false;
			}

			//検査値データ
			if (!DeleteInspection(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "検査値データ");
				return false;
			}

			//検査統計データ
			if (!DeleteTokei(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "検査統計データ");
				return false;
			}

			//指導コメントデータ
			if (!DeleteReport(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "指導コメントデータ");
				return false;
			}

			//食事記録データ
			if (!DeleteIntakeMenu(GroupCode, strDeleteFlgWhere))
			{
				// A failure here means OneDayMenuDataManager.Delete returned false for one of the
				// referenced menus.
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "食事記録データ");
				return false;
			}

			//履歴データ
			if (!DeleteHistory(strDeleteFlgWhere))
			{
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "履歴データ");
				return false;
			}

			//暗号データ
			if (!DeleteHistoryNameConvert(strDeleteFlgWhere変換))
			{
				// The name-conversion rows go last and use the Id-based clause, not the HistoryId
				// clause.
				DBService.RollbackTrans();
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.ERROR, "暗号データ");
				return false;
			}

			// Committed only after all ten deletion steps have succeeded.
			DBService.CommitTrans();

			return true;
		}

		/// <summary>
		/// 履歴データをコンボボックスにセットする
		/// </summary>
		public void SetHistoryDataToCbo(ClassicComboBox combo, int id)
		{
            // With the 個人認証 option off, the method returns without binding anything, so the combo
            // keeps its previous data source.
            if (!OptionService.blOption[Convert.ToInt32(OptionType.個人認証)])
            {
                return;
            }

			// 履歴データ一覧取得のクエリ
			string strSQL = string.Empty;

			strSQL += "SELECT ";
			strSQL += "HistoryId"; // LIST用
			strSQL += ",GuidanceDate "; // LIST用
			strSQL += ",GuidanceNum "; // LIST用
			strSQL += "FROM ";
			strSQL += "prhistorydata ";
			strSQL += "WHERE ";
			strSQL += "PersonalInfoId = " + id;
			// The no-argument GetWhereGroupCode overload is used because only one table is
			// queried.
			strSQL += " AND " + DBService.GetWhereGroupCode();
			strSQL += " ORDER BY ";
			strSQL += "GuidanceNum";

			// Query処理
			DataTable dTable = DBService.SelectSQL(strSQL);
			// Builds a two-column table whose first row is -1 with empty text, used as the blank
			// choice. One row per history record follows, in GuidanceNum order.
			DataTable dTable2 = new DataTable();
			dTable2.Columns.Add("HISTORYID", typeof(int));
			dTable2.Columns.Add("HISTORYDATA", typeof(string));
			DataRow row = dTable2.NewRow();
			row["HISTORYID"] = -1;
			row["HISTORYDATA"] = "";
			dTable2.Rows.InsertAt(row, 0);

			int i = 1;
			foreach (DataRow dRow in dTable.Rows)
			{
				row = dTable2.NewRow();
				row["HISTORYID"] = dRow[0];
				// Column indexes follow the SELECT list: 0 is HistoryId, 1 is GuidanceDate and 2
				// is GuidanceNum. A row with GuidanceNum 3 shows as 3回目 followed by a full-width
				// space and the date as yyyy/MM/dd.
				row["HISTORYDATA"] = Convert.ToInt32(dRow[2]) + "回目　" + Convert.ToDateTime(dRow[1]).ToString("yyyy/MM/dd");
				// Inserting at i, which counts up from 1, appends each row after the blank row in
				// query order.
				dTable2.Rows.InsertAt(row, i);
				i++;
			}

			// The members are set before DataSource, so the combo binds using these column names.
			combo.ValueMember = dTable2.Columns[0].ColumnName;
			combo.DisplayMember = dTable2.Columns[1].ColumnName;
			combo.DataSource = dTable2;
		}

		/// <summary>
		/// レコードを取得する
		/// </summary>
		/// <param name="personalID">個人ID</param>
		/// <returns></returns>
		public List<PersonalHistoryData> GetList(int personalID)
		{
			// Returns every history row for the person, ordered by HistoryId, each built through
			// FillDataRecord. The list is empty, never null, when there are none.
			string strSQL= string.Empty;

			strSQL = "SELECT ";
			strSQL += "prhistorydata.* ";
			// 名前変換
			strSQL += ",prhistrynameconvet.* ";
			strSQL += "FROM ";
			strSQL += "prhistorydata ";
			strSQL += "LEFT JOIN prhistrynameconvet ON prhistorydata.historyid = prhistrynameconvet.id  ";
			strSQL += "WHERE ";
			strSQL += "PersonalInfoId = " + personalID;
			strSQL += " AND " + DBService.GetWhereGroupCode("prhistorydata") + " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");
			strSQL += " ORDER BY HistoryId";

			List<PersonalHistoryData> Datas = new List<PersonalHistoryData>();

			using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
			{
				using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
				{
					if (dataRecord.HasRows)
					{
						while (dataRecord.Read() == true)
						{
							Datas.Add(FillDataRecord(dataRecord));
						}
					}

					dataRecord.Close();
				}
			}

			return Datas;
		}

		/// <summary>
		/// 食事記録データを一つでも使用しているデータが存在していないかをcheckする
		/// </summary>
		/// <param name="oneDayMenuID"></param>
		/// <returns></returns>
		public int CheckIntakeRecord(int oneDayMenuID)
		{
			string strSQL = string.Empty;

			// -1 means no history row references the menu. Otherwise the method returns the
			// HistoryId of the first row found that uses it in any of the five slots, or 0 if that
			// HistoryId is null. No group filter is applied.
			int intHistory = -1;

			strSQL = "SELECT * FROM prhistorydata";
			strSQL += " WHERE (IngestionMenuId1 = " + oneDayMenuID;
			strSQL += "    OR IngestionMenuId2 = " + oneDayMenuID;
			strSQL += "    OR IngestionMenuId3 = " + oneDayMenuID;
			strSQL += "    OR IngestionMenuId4 = " + oneDayMenuID;
			strSQL += "    OR IngestionMenuId5 = " + oneDayMenuID + ")";

			using (NpgsqlCommand dbCommand = new PosGreService().GetCommand(strSQL))
			{
				using (NpgsqlDataReader dataRecord = dbCommand.ExecuteReader())
				{
					if (dataRecord.HasRows)
					{
						dataRecord.Read();
						intHistory = DBService.GetInt("HistoryId", 0, dataRecord);
					}

					dataRecord.Close();
				}
			}

			return intHistory;
		}

		/// <summary>
		/// UPDATE prhistorydata SET IngestionMenuId1 = IngestionMenuId2 WHERE 
		/// </summary>
		/// <param name="oneDayMenuID">何日目のメニューかを判断</param>
		/// <param name="id">一日で選択した日数（例 一食選択か？二食選択か？）</param>
		/// <returns></returns>
		public int HistoryDayDelete(int oneDayMenuID, int id)
		{
			NpgsqlCommand dbCommand;
			int intRow = 0;
			string strSQL = string.Empty;

			// id picks the slot, from 1 to 5, that holds the deleted menu. Later slots move left
			// by one and slot 5 becomes -1. Slots [10,11,12,-1,-1] with menu 11 and id 2 become
			// [10,12,-1,-1,-1]. PostgreSQL evaluates every SET expression against the old row, so
			// the assignments do not chain.
			if (id == 5)
			{
				strSQL = "UPDATE prhistorydata SET IngestionMenuId5 = -1 WHERE IngestionMenuId5 = " + oneDayMenuID;
			}
			else if (id == 4)
			{
				strSQL = "UPDATE prhistorydata SET IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId4 = " + oneDayMenuID;
			}
			else if (id == 3)
			{
				strSQL = "UPDATE prhistorydata SET IngestionMenuId3 = IngestionMenuId4, IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId3 = " + oneDayMenuID;
			}
			else if (id == 2)
			{
				strSQL = "UPDATE prhistorydata SET IngestionMenuId2 = IngestionMenuId3, IngestionMenuId3 = IngestionMenuId4, IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId2 = " + oneDayMenuID;
			}
			else if (id == 1)
			{
				strSQL = "UPDATE prhistorydata SET IngestionMenuId1 = IngestionMenuId2, IngestionMenuId2 = IngestionMenuId3, IngestionMenuId3 = IngestionMenuId4, IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId1 = " + oneDayMenuID;
			}

			try
			{
				// The group condition is appended as a parameter. For an id outside 1–5 the SQL
				// text is only this AND clause, which the database rejects, so the method returns
				// -1.
				dbCommand = new PosGreService().GetCommand(strSQL + " AND groupcode = @GroupCode");
				dbCommand.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

				intRow = dbCommand.ExecuteNonQuery();

				dbCommand.Dispose();

				// The result is the number of history rows whose slots were shifted, which can be
				// 0.
				return intRow;
			}
			catch (Exception ex)
			{
				DisplayMessage.ShowDialogMessage(0, " ", MessageType.ERROR, "DBエラー：" + ex.Message);
				// -1 signals a database error after its message has been shown, which
				// distinguishes it from a count of 0.
				return -1;
			}
		}
        #region プライベート処理群
		/// <summary>
		/// レコードを取得する際の細かい処理
		/// </summary>
		/// <param name="dataRecord">レコードの内容</param>
		/// <returns></returns>
		private PersonalHistoryData FillDataRecord(NpgsqlDataReader dataRecord)
		{
			// Maps prhistorydata columns with fixed defaults for null. Most IDs and category codes
			// fall back to -1, HistoryId and counts to 0, the guidance date to today, Sex to 1,
			// and measurements to 0.
			PersonalHistoryData personalHistoryData = new PersonalHistoryData();
			string[] nameConvert = new string[20];

			personalHistoryData.履歴データID = DBService.GetInt("HistoryId", 0, dataRecord);
			personalHistoryData.個人情報データID = DBService.GetInt("PersonalInfoId", -1, dataRecord);
			personalHistoryData.指導日付 = DBService.GetDateTime("GuidanceDate", DateTime.Today, dataRecord);
			personalHistoryData.指導回数 = DBService.GetInt("GuidanceNum", 0, dataRecord);
			personalHistoryData.No = DBService.GetString("YoyakuNo", "", dataRecord);
			personalHistoryData.性別 = DBService.GetInt("Sex", 1, dataRecord);
			// This Umare value, like the contact fields read just below, is replaced at the end by
			// the values rebuilt from the name-conversion columns.
			personalHistoryData.生年月日 = DBService.GetString("Umare", "", dataRecord);
			personalHistoryData.職業ID = DBService.GetInt("OccupationId", -1, dataRecord);
            personalHistoryData.担当医師ID = DBService.GetInt("DoctorId", -1, dataRecord);
			personalHistoryData.担当栄養士ID = DBService.GetInt("NutritionistId", -1, dataRecord);
			personalHistoryData.病棟ID = DBService.GetInt("WardId", -1, dataRecord);
			personalHistoryData.病室ID = DBService.GetInt("HospitalRoomId", -1, dataRecord);
			personalHistoryData.主病名ID = DBService.GetInt("DiseaseId", -1, dataRecord);
			personalHistoryData.既往歴ID = DBService.GetInt("AnamnesisId", -1, dataRecord);
			personalHistoryData.入院外来区分 = DBService.GetInt("Inpatient", -1, dataRecord);
			personalHistoryData.加算非加算区分 = DBService.GetInt("Adding", -1, dataRecord);
            // Save writes these columns as null, so the values that reach callers come from
            // PrNameConvertManager.GetHistryData, not from here.
            personalHistoryData.PostNo = DBService.GetString("PostNo", "", dataRecord);
            personalHistoryData.Adr = DBService.GetString("Adr", "", dataRecord);
            personalHistoryData.Tel = DBService.GetString("Tel", "", dataRecord);
            personalHistoryData.Fax = DBService.GetString("Fax", "", dataRecord);
            personalHistoryData.携帯番号 = DBService.GetString("MobileTel", "", dataRecord);
            personalHistoryData.メールアドレス = DBService.GetString("Mail", "", dataRecord);
			personalHistoryData.写真ファイル名 = DBService.GetString("PhotoPhts", "", dataRecord);
			personalHistoryData.施設ID = DBService.GetInt("FacilityId", -1, dataRecord);
			personalHistoryData.身長 = DBService.GetDouble("Height", 0, dataRecord);
			personalHistoryData.体重 = DBService.GetDouble("Weight", 0, dataRecord);
			personalHistoryData.労作区分 = DBService.GetInt("ElaborationKbn", -1, dataRecord);
			personalHistoryData.食品アレルギー区分 = DBService.GetInt("FoodAllgerKbn", -1, dataRecord);
			personalHistoryData.家族構成区分 = DBService.GetInt("FamilyKbn", -1, dataRecord);
			personalHistoryData.料理担当区分 = DBService.GetInt("CookingKbn", -1, dataRecord);
			personalHistoryData.メモ投薬 = DBService.GetString("MemoDosing", "", dataRecord);
			personalHistoryData.メモ合併症 = DBService.GetString("MemoComplications", "", dataRecord);
			personalHistoryData.Bikou = DBService.GetString("Bikou", "", dataRecord);
			personalHistoryData.Subject = DBService.GetString("SubjectInfo", "", dataRecord);
			personalHistoryData.Object = DBService.GetString("ObjectInfo", "", dataRecord);

			personalHistoryData.家族歴01 = DBService.GetString("FamilyHistory1", "", dataRecord);
			personalHistoryData.家族歴02 = DBService.GetString("FamilyHistory2", "", dataRecord);
			personalHistoryData.家族歴03 = DBService.GetString("FamilyHistory3", "", dataRecord);
			personalHistoryData.家族歴04 = DBService.GetString("FamilyHistory4", "", dataRecord);
			personalHistoryData.家族歴05 = DBService.GetString("FamilyHistory5", "", dataRecord);
			personalHistoryData.家族歴06 = DBService.GetString("FamilyHistory6", "", dataRecord);
			personalHistoryData.家族歴07 = DBService.GetString("FamilyHistory7", "", dataRecord);
			personalHistoryData.家族歴08 = DBService.GetString("FamilyHistory8", "", dataRecord);
			personalHistoryData.家族歴09 = DBService.GetString("FamilyHistory9", "", dataRecord);
			personalHistoryData.家族歴10 = DBService.GetString("FamilyHistory10", "", dataRecord);
			personalHistoryData.家族歴11 = DBService.GetString("FamilyHistory11", "", dataRecord);
			personalHistoryData.家族歴12 = DBService.GetString("FamilyHistory12", "", dataRecord);
			personalHistoryData.喫煙 = DBService.GetInt("Smoking", -1, dataRecord);
			personalHistoryData.喫煙本数 = DBService.GetInt("SmokingNum", -1, dataRecord);
			personalHistoryData.腹回り = DBService.GetDouble("BellyAround", 0, dataRecord);
			personalHistoryData.体脂肪 = DBService.GetDouble("BodyFat", 0, dataRecord);
			personalHistoryData.脈拍 = DBService.GetInt("Pulse", 0, dataRecord);
			personalHistoryData.EN設定区分 =DBService.GetInt("EnSetKbn",0,dataRecord);
			personalHistoryData.EN変更 = DBService.GetInt("EnChange", 0, dataRecord);
			personalHistoryData.EN指定量 = DBService.GetInt("EnMount", 0, dataRecord);
			
			personalHistoryData.摂取献立１ID = DBService.GetInt("IngestionMenuId1", 0, dataRecord);
			personalHistoryData.摂取献立２ID = DBService.GetInt("IngestionMenuId2", 0, dataRecord);
			personalHistoryData.摂取献立３ID = DBService.GetInt("IngestionMenuId3", 0, dataRecord);
			personalHistoryData.摂取献立４ID = DBService.GetInt("IngestionMenuId4", 0, dataRecord);
			personalHistoryData.摂取献立５ID = DBService.GetInt("IngestionMenuId5", 0, dataRecord);

			personalHistoryData.BMI目標値 = DBService.GetDouble("TergetBmi", 0, dataRecord);
			personalHistoryData.目標体重 = DBService.GetString("TergetWeight", "", dataRecord);
			personalHistoryData.運動 = DBService.GetString("Exercise", "", dataRecord);
			personalHistoryData.妊婦区分 = DBService.GetInt("Pregnant", 0, dataRecord);
			personalHistoryData.筋肉 = DBService.GetDouble("Muscle", 0, dataRecord);
			personalHistoryData.血清アルブミン = DBService.GetDouble("Albumin", 0, dataRecord);
			personalHistoryData.血清総コレステロール = DBService.GetDouble("Cholesterol", 0, dataRecord);
			personalHistoryData.血清ヘモグロビン = DBService.GetDouble("Hemoglobin", 0, dataRecord);

			// The twenty item columns come from the LEFT JOIN. When no prhistrynameconvet row
			// matches, they are null and take the "" default.
			nameConvert[0] = DBService.GetString("item1", "", dataRecord);
			nameConvert[1] = DBService.GetString("item2", "", dataRecord);
			nameConvert[2] = DBService.GetString("item3", "", dataRecord);
			nameConvert[3] = DBService.GetString("item4", "", dataRecord);
			nameConvert[4] = DBService.GetString("item5", "", dataRecord);
			nameConvert[5] = DBService.GetString("item6", "", dataRecord);
			nameConvert[6] = DBService.GetString("item7", "", dataRecord);
			nameConvert[7] = DBService.GetString("item8", "", dataRecord);
			nameConvert[8] = DBService.GetString("item9", "", dataRecord);
			nameConvert[9] = DBService.GetString("item10", "", dataRecord);
			nameConvert[10] = DBService.GetString("item11", "", dataRecord);
			nameConvert[11] = DBService.GetString("item12", "", dataRecord);
			nameConvert[12] = DBService.GetString("item13", "", dataRecord);
			nameConvert[13] = DBService.GetString("item14", "", dataRecord);
			nameConvert[14] = DBService.GetString("item15", "", dataRecord);
			nameConvert[15] = DBService.GetString("item16", "", dataRecord);
			nameConvert[16] = DBService.GetString("item17", "", dataRecord);
			nameConvert[17] = DBService.GetString("item18", "", dataRecord);
			nameConvert[18] = DBService.GetString("item19", "", dataRecord);
			nameConvert[19] = DBService.GetString("item20", "", dataRecord);

			string strPostNo = "";
			string strAdr = "";
			string strTel = "";
			string strFax = "";
			string strPhoneNo = "";
			string strMail = "";

			string strUmase ="";
			// The ref arguments are in a different order from the assignments below: Umase comes
			// third, and PhoneNo comes before Fax. When editing, match them by name, not by
			// position.
			PrNameConvertManager.GetHistryData(nameConvert, ref strPostNo, ref strAdr, ref strUmase, ref strTel, ref strPhoneNo, ref strFax, ref strMail);

			personalHistoryData.PostNo = strPostNo;
			personalHistoryData.Adr = strAdr;
			personalHistoryData.Tel = strTel;
			personalHistoryData.Fax = strFax;
			personalHistoryData.携帯番号 = strPhoneNo;
			personalHistoryData.メールアドレス = strMail;
			personalHistoryData.生年月日 = strUmase;

			return personalHistoryData;
		}
		#endregion

		#region 個人履歴削除に伴ってのレコード削除

		#region 栄養目標値
		/// <summary>
		/// 栄養目標値を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		/// <returns></returns>
		private bool DeleteEiyo(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// r_strWhere begins with " WHERE  HistoryId IN (...)", so the statement deletes the
			// listed histories' rows for the current group. The table must have a HistoryId
			// column.
			strCMD = "DELETE  FROM PrTagetData";
			strCMD += r_strWhere;
			strCMD += " AND groupcode = @GroupCode";

			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				// The group comes from NMService.isGroupId at call time. An exception returns
				// false, which makes DelHistoryData roll back.
				dbCommand.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch
				{
					return false;
				}
			}

			return true;
		}
		#endregion

		#region 食習慣
		/// <summary>
		/// 食習慣を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteEatingHabits(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// Uses the same pattern as DeleteEiyo, applied to the food-habit answer table.
			strCMD = "DELETE  FROM PrFoodHabitAnswerNoData";
			strCMD += r_strWhere;
			strCMD += " AND groupcode = @GroupCode";

			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				dbCommand.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch
				{
					return false;
				}
			}

			return true;

		}
		#endregion

		#region 約束事項
		/// <summary>
		/// 約束事項を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteYakusokuSyokujiSen(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// Uses the same pattern as DeleteEiyo, applied to the promise-meal table.
			strCMD = "DELETE  FROM PrPromiseMealData";
			strCMD += r_strWhere;
			strCMD += " AND groupcode = @GroupCode";

			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				dbCommand.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch
				{
					return false;
				}
			}

			return true;

		}
		#endregion

		#region 禁止食品
		/// <summary>
		/// 禁止食品を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteAllergy(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// Uses the same pattern as DeleteEiyo, applied to the forbidden-food table.
			strCMD = "DELETE  FROM PrNotFoodData";
			strCMD += r_strWhere;
			strCMD += " AND groupcode = @GroupCode";

			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				dbCommand.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch { return false; }
			}

			return true;

		}
		#endregion

		#region 検査値
		/// <summary>
		/// 検査値を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteInspection(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// Lab value rows are found through their inspection-date rows via USING. They must be
			// deleted before the date rows, because once PrInspectionDateData rows are gone the
			// join can no longer reach them.
			strCMD = "DELETE  FROM PrLaboratoryData a";
			strCMD += " USING PrInspectionDateData b";
			strCMD += r_strWhere;
			strCMD += " AND a.LaboratoryDateId = b.InspectionDateId AND a.groupcode = b.groupcode AND " + DBService.GetWhereGroupCode("a");
			
			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch { }
			}

			// Both statements in this method absorb their exceptions, so the method returns true
			// in every case and this step never triggers DelHistoryData's rollback.
			strCMD = "DELETE  FROM PrInspectionDateData";
			strCMD += r_strWhere;
			strCMD += " AND " + DBService.GetWhereGroupCode("PrInspectionDateData");
			
			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch { }
			}

			return true;

		}
		#endregion

		#region 検査値統計
		/// <summary>
		/// 検査値統計を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteTokei(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// Detail rows are reached through their parent statistics rows and deleted first, for
			// the same reason as the lab values. An exception in this first statement is absorbed.
			strCMD = "DELETE  FROM PrInspectionStatisticsDetailData a";
			strCMD += " USING PrInspectionStatisticsData b ";
			strCMD += r_strWhere;
			strCMD += " AND a.InspectionStatisticsId = b.InspectionStatisticsId AND a.groupcode = b.groupcode AND " + DBService.GetWhereGroupCode("a");

			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch { }
			}

			// Only a failure of this parent-row delete returns false and causes a rollback.
			strCMD = "DELETE  FROM PrInspectionStatisticsData";
			strCMD += r_strWhere;
			strCMD += " AND " + DBService.GetWhereGroupCode("PrInspectionStatisticsData");
			
			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{

				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch { return false; }
			}

			return true;

		}
		#endregion

		#region 指導コメント
		/// <summary>
		/// 指導コメントを削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteReport(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;
			
			// Deletes the selected guidance-comment rows for the listed histories, filtered by
			// group through GetWhereGroupCode.
			strCMD = "DELETE  FROM PrGuidanceCommentSelectData";
			strCMD += r_strWhere;
			strCMD += " AND " + DBService.GetWhereGroupCode("PrGuidanceCommentSelectData");
			
			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{

				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch
				{
					return false;
				}
			}

			return true;

		}
		#endregion

		#region 摂取献立明細
		/// <summary>
		/// 摂取献立明細を削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteIntakeMenu(string pGroupCode, String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			Npgsql.NpgsqlDataReader dataRecord;

			Int32 intVal;
			List<int> menuIds = new List<int>();
			// Collects the menu IDs referenced by the histories about to be deleted, so this query
			// has to run while the prhistorydata rows still exist.
			string strCMD = "SELECT IngestionMenuId1, IngestionMenuId2, IngestionMenuId3, IngestionMenuId4, IngestionMenuId5";
			strCMD += " FROM prhistorydata";
			strCMD += r_strWhere;
			strCMD += " AND " + DBService.GetWhereGroupCode("prhistorydata");

			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				using (dataRecord = dbCommand.ExecuteReader())
				{
					while (dataRecord.Read() == true)
					{
						for (int i = 0; i < 5; i++)
						{
							intVal = DBService.GetInt("IngestionMenuId" + (i + 1).ToString(), -1, dataRecord);
							// Negative slot values, including the -1 default for null, are
							// skipped, while 0 is kept. A row holding 12,13,-1,-1,-1 adds menus 12
							// and 13, and a menu referenced by two rows is added twice.
							if (intVal >= 0)
							{
								menuIds.Add(intVal);
							}
						}
					}
					dataRecord.Close();
				}
			}
			// The menus are deleted once the reader is closed, as the connection runs one command at a time.
			foreach (int menuId in menuIds)
			{
				// Stops at the first menu whose delete fails. Menus deleted before that point
				// remain deleted until DelHistoryData rolls back.
				if (!OneDayMenuDataManager.Delete(pGroupCode, menuId))
				{
					return false;
				}
			}
			return true;

		}
		#endregion

		#region 履歴データ
		/// <summary>
		/// 履歴データを削除
		/// </summary>
		/// <param name="r_strWhere">削除条件</param>
		private bool DeleteHistory(String r_strWhere)
		{
			NpgsqlCommand dbCommand;
			string strCMD = string.Empty;

			// Runs after every dependent table has been cleared and after DeleteIntakeMenu has
			// read the menu slots from these rows.
			strCMD = "DELETE  FROM prhistorydata";
			strCMD += r_strWhere;
			strCMD += " AND " + DBService.GetWhereGroupCode("prhistorydata");
			
			using (dbCommand = new PosGreService().GetCommand(strCMD))
			{
				try
				{
					dbCommand.ExecuteNonQuery();
				}
				catch
				{
					return false;
				}
			}


			return true;

		}
		#endregion

        #region 履歴データ名前変換
        /// <summary>
        /// 履歴データ名前変換を削除
        /// </summary>
        /// <param name="r_strWhere">削除条件</param>
        private bool DeleteHistoryNameConvert(String r_strWhere)
        {
            NpgsqlCommand dbCommand;
            string strCMD = string.Empty;

            // Receives the Id-based clause from DelHistoryData, because this table keys its rows
            // on Id, not on HistoryId.
            strCMD = "DELETE  FROM prhistrynameconvet";
            strCMD += r_strWhere;
            strCMD += " AND " + DBService.GetWhereGroupCode("prhistrynameconvet");
            using (dbCommand = new PosGreService().GetCommand(strCMD))
            {
                try
                {
                    dbCommand.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }


            return true;

        }
        #endregion

		#endregion
	}
}
