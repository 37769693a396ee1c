/*
 * Copies reference and product data from an OleDb source database into one organization's schema
 * on a PostgreSQL server, then registers the product photos found in an image folder. InitConvert
 * drives the whole run: GetUser looks up the user's group and organization codes, Delete clears
 * the target rows, and each source table is then read row by row into a value list. InsertSqlSet
 * turns that list into a VALUES body and InsertServer sends it, and SetPhotoMaster runs last. The
 * OrgCode field is set during GetUser and is read later for every insert and for the photo step,
 * so that lookup must come first. All server statements share the static PostgreSQL connection and
 * transaction on MdbFoodDBService.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.IO;
using PrisaFen.Service.Classes;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Const;
using PrisaFen.Service.Data;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;

namespace PrisaFen.Service.DLayer
{
	/// <summary>
	/// Holds the organization code of the current conversion between calls. Dispose releases only
	/// the private component field.
	/// </summary>
	internal class V20MdbFoodConvertDL : System.IDisposable
	{
		/// <summary>
		/// Stays empty until InitConvert passes this field by ref to GetUser. InsertServer and
		/// SetPhotoMaster read it afterwards to pick the target schema, so calling either one
		/// before InitConvert builds statements with an empty organization code.
		/// </summary>
		private String OrgCode = "";

		/// <summary>
		/// Set by Dispose(bool) so that a second call does not dispose the component again.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// The only object that Dispose(bool) releases when it is called with disposing true.
		/// </summary>
		private System.ComponentModel.Component component =
			new System.ComponentModel.Component();

		/// <summary>
		/// Fills GroupCode and OrgCode from the first row the join returns for the user and returns
		/// true. When no row matches, both ref arguments keep the values the caller passed in and
		/// the method returns false, which makes InitConvert stop before it deletes anything.
		/// </summary>
		public bool GetUser(String userid, ref string OrgCode, ref string GroupCode)
		{
			// The command comes from this service object and not from the static conPosGre
			// connection and transaction that the insert and delete methods use.
			MdbFoodPosGreService PosGreService = new MdbFoodPosGreService();

			string sql = "";
			NpgsqlDataReader dr;
			bool returnflag = false;

			// The inner join returns only groups that have at least one organization row. A user
			// whose group has no organization therefore gets no row and the method returns false.
			sql = "SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
			sql += " WHERE userid = @userid";
			NpgsqlCommand cmd = PosGreService.GetCommand(sql);
			// A null user id is sent as an empty string, so the query runs and matches only rows
			// whose userid is empty, instead of failing on a null parameter.
			cmd.Parameters.AddWithValue("@userid", userid ?? "");
			using (dr = cmd.ExecuteReader())
			{
				if (dr.HasRows)
				{
					// The break ends the loop after the first row. When a user has several group
					// or organization rows, the one the server returns first is used and any
					// others are ignored.
					while (dr.Read())
					{
						GroupCode = MdbFoodDBService.GetString("groupcode", "", dr);
						OrgCode = MdbFoodDBService.GetString("orgcode", "", dr);
						returnflag = true;
						break;
					}
				}
				dr.Close();
			}

			// True only when at least one row was read, so a caller can trust the ref values only
			// after a true result.
			return returnflag;
		}

		/// <summary>
		/// Builds the text that goes inside VALUES ( ... ). It starts with the quoted Code when
		/// Code is not empty, adds each list entry after a comma, and ends with whatever
		/// MdbFoodDBService.GetSqlInsertAdd returns. Example: for ins = ["5", "'abc'"] and Code
		/// "G1" it returns 'G1',5,'abc' followed by that suffix. With Code "" the same list gives
		/// 5,'abc' followed by the suffix.
		/// </summary>
		private String InsertSqlSet(List<String> sqlIns, string Code)
		{
			string sql = "";
			// Code must not be null, because its Length is read directly. Callers pass "" for
			// tables that have no group column and the group code for the product tables.
			if (Code.Length > 0)
			{
				// Doubling each single quote keeps the code inside a valid SQL string literal. For
				// example O'K becomes 'O''K'. The list entries are not escaped here: each caller
				// must already have quoted and cleaned them.
				sql = "'" + Code.Replace("'", "''") + "'";
			}
			foreach (string s in sqlIns)
			{
				// This test uses the text built so far. With an empty Code, the first entry is
				// written without a leading comma. Every later entry, and the first one when a
				// quoted Code is already present, gets a comma before it.
				if (sql == "")
				{
					sql += s;
				}
				else
				{
					sql += "," + s;
				}
			}

			// The suffix is always appended, even to an empty list. Any values a caller appends
			// after this call therefore land in the columns that come after the suffix.
			sql += MdbFoodDBService.GetSqlInsertAdd();

			return sql;
		}

		#region V20MdbFoodConvertDL

		/// <summary>
		/// Copies each listed Access table into the organization's schema on the PostgreSQL server
		/// in a fixed order, then registers the product photos. It returns false only when the user
		/// has no group row. A row failure is logged and its exception is passed to the caller.
		/// </summary>
		public bool InitConvert(string UserId)
		{
			// Filled by GetUser together with the OrgCode field. Delete uses it, and so do the
			// three product tables and the photo step.
			string GroupCode = "";
			// OrgCode here is the class field, passed by ref, so a successful lookup stores the
			// organization code that every later InsertServer call uses to choose the schema.
			if (GetUser(UserId, ref OrgCode, ref GroupCode) == false)
			{
				return false;
			}

			// One variable names the current source table. The same name is used in the SELECT, as
			// the target table name in InsertServer, and in the log entry, so each source and
			// target table must have the same name.
			string TblName = "";

			/*
			 * Server Delete
			 */
			Delete(OrgCode, GroupCode);

			// Delete has already run at this point, before the OrgCode length test below. The
			// clearing is therefore attempted even when the lookup returned an empty organization
			// code.
			LogTblManager.Save(900, "オンラインコンバート　開始", "OrgCode=" + OrgCode + ", GroupCode=" + GroupCode);
			// rcnt counts source rows read. wcnt adds up the row counts that INSERT reports. wcnt
			// is never reset, so each Write figure in the log is a running total over all tables
			// copied so far.
			int rcnt = 0;
			int wcnt = 0;

			// With an empty organization code no table is copied and no photo is registered, yet
			// the method still returns true.
			if (OrgCode.Length > 0)
			{
				/// ** アレルギー情報 ************************************************************
				/// 

				TblName = "allergymaster";
				// Each table is read with SELECT * on the shared OleDb connection and transaction.
				// Fields are taken by column name rather than by position, so the column order in
				// the source does not matter. The order in which values are added to the list does
				// matter.
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						// An empty source table skips the loop. The log entry below is still
						// written, with the counts unchanged.
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								// INSERT names no columns, so this list must follow the exact
								// column order of the server table. Adding, dropping or moving one
								// entry shifts every value after it into the wrong column.
								List<String> ins = new List<String>();
								// Replacing the ASCII apostrophe with a typographic one keeps the
								// literal closed. The server receives a different character than
								// the source held, but the statement stays valid. A missing value
								// becomes an empty string.
								ins.Add("'" + MdbFoodDBService.GetString("allergycategory", "", dr).Replace("'", "’") + "'");//←前処理
								// A missing integer is written as 0 and is not quoted.
								ins.Add(MdbFoodDBService.GetInt("allergykbn", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("allergyname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("shortname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("dispingredient", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("dispadditive", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("Sort", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("defdispingredient", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("defdispadditive", "", dr).Replace("'", "’") + "'");//前処理

								string strSql = "";

								// An empty Code means no group code is put in front, so this
								// table's server columns start with the first value in the list.
								strSql = InsertSqlSet(ins, "");

								// InsertServer returns the affected row count. A failed row is
								// logged and its exception ends the conversion.
								wcnt += InsertServer(TblName, strSql);
								// Counted only after InsertServer returns. A failing insert throws
								// and leaves the loop, so the row that failed is never counted.
								rcnt++;
							}
						}
						// The reader and command are closed before the log entry is written, and
						// the using blocks dispose them again when they exit.
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				// Company rows carry 13 values: an integer id, six cleaned strings, four flags and
				// two more strings.
				TblName = "companymaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();
								ins.Add(MdbFoodDBService.GetInt("companyid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("companycode", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("companyname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("companykana", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("postno", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("address1", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("address2", "", dr).Replace("'", "’") + "'");//前処理

								// bool.ToString gives True or False without quotes, which
								// PostgreSQL reads as boolean literals. A missing flag becomes
								// False.
								ins.Add(MdbFoodDBService.GetBool("isseller", false, dr).ToString());
								ins.Add(MdbFoodDBService.GetBool("isprocessor", false, dr).ToString());
								ins.Add(MdbFoodDBService.GetBool("isimporter", false, dr).ToString());
								ins.Add(MdbFoodDBService.GetBool("ismanufacturer", false, dr).ToString());

								ins.Add("'" + MdbFoodDBService.GetString("manufacturerno", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("remarks", "", dr).Replace("'", "’") + "'");//前処理

								string strSql = "";

								// A plain master table, so no group code is put in front of the
								// values.
								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				// The read counter starts again for each table, while wcnt keeps growing.
				rcnt = 0;
				// Two values per row: the integer food id and the quoted allergy category.
				TblName = "foodadditiveallergy";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();
								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("allergycategory", "", dr).Replace("'", "’") + "'");//←前処理

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// 17 values per row: ids, descriptive strings, two classification ids, five
				// numeric fields read as double, two more strings and the notuse flag. The same
				// layout is used for foodingredientmaster further down.
				TblName = "foodadditivemaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("foodname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("fooddisp", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("ingredientname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("furigana", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("origin", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("majorclassificationid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("minorclassificationid", 0, dr).ToString());
								// Doubles go in through ToString without quotes. A missing value
								// becomes 0.
								ins.Add(MdbFoodDBService.GetDouble("scrappagerate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("weightchangerate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("weight", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cost", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gmo", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("bikou", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("source", "", dr).Replace("'", "’") + "'");//前処理
								// The last value of the row, a flag that becomes False when the
								// field is missing.
								ins.Add(MdbFoodDBService.GetBool("notuse", false, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}


				rcnt = 0;
				// Three values per row: food id, usage number and the quoted usage name.
				TblName = "foodadditiveusage";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("usageno", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("usagename", "", dr).Replace("'", "’") + "'");//前処理

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}


				rcnt = 0;
				// An amino acid chart with 29 values: food id, quoted food number, then 27 doubles
				// in fixed order. foodingredientchartamino is filled with the same layout.
				TblName = "FoodAdditiveChartAmino";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								// The food id and food number at the start of each chart row link
								// it to the master row of the same food.
								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("protein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("isoleucine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("leucine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lysine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("methionine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cysteine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sulfuraminoacidtotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("phenylalanine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("thyrosin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aromaticaminoacidtotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("threonine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("triptophan", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("valine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("histidine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("arginine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("alanine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("asparticacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glutamicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glycine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("proline", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ceric", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("moisture", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aminoacidprotein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aminoacidtotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ammonia", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("surplusammonia", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hydroxyproline", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// A 44-value chart: food id, quoted food number, then 42 doubles. The layout is
				// repeated exactly for foodingredientchartcar.
				TblName = "FoodAdditiveChartCar";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("water", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("choavlm", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("starch", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glus", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("frus", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gals", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sucs", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("mals", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lacs", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tres", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("choavltotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sortl", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("mantl", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("forac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aceac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glyclac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lacac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glucac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oxalac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("malonicac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sucac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("fumac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("malac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tarac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gluakac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("citac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("salac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pchouac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("caffac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ferac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("chlrac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("quinac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("orotic", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oatotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pirogurutamin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("puropion", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("suiyousei", 0, dr).ToString());
								// From here the source column names are mixed case. Because
								// GetDouble looks fields up by name, the names must match the
								// source columns as the OleDb provider reports them.
								ins.Add(MdbFoodDBService.GetDouble("DietaryFiberInsolubility", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("HighDietaryFiberWaterSolubility", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("LowDietaryFiberWaterSolubility", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("nansyoukasei", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("DietaryFiberGross", 0, dr).ToString());


								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// A 61-value fatty acid chart: food id, quoted food number and 59 numeric fields.
				// foodingredientchartfatty uses the same list.
				TblName = "FoodAdditiveChartFatty";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("butyricacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("decanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("decenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lauricacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("myristicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("myristoleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pentadecanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("o15_0ant", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pentadecenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("palmiticacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("o16_0iso", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("palmetoleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexadecatrienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heptadecanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("o17_0ant", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heptadecenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("stearicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("linoleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("linolenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gammalinolenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octadecatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("arachicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosadienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosatrienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosatrienoicacidn3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("arachidonicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosapentaenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("behenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosadienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosapentaenoicacidn3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosapentaenoicacidn6", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosahexaenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lignocericacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tetracosenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heptanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tridecanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexadecadienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexadecatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("henicosapentaenoicacidn3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("n3polyvalent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("n6polyvalent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("triacylglycerol", 0, dr).ToString());
								// This field is read with GetInt, unlike its neighbours, so any
								// fractional part the source holds does not reach the server
								// value.
								ins.Add(MdbFoodDBService.GetInt("f18d1total", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sysvaccenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octadecatrienoate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heputadekajien", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octadecadienoic", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("unidentifiedfatty", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyTotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyAcidSaturation", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyAcidMonobalency", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyAcidPolyvalence", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}


				rcnt = 0;
				// The widest table, with 76 values per row: food id and number, then nutrient
				// doubles, integer flags, two quoted comment strings and more nutrient doubles.
				// foodingredientcharttomato repeats this sequence.
				TblName = "FoodAdditiveChartTomato";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("calorie", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("caloriekj", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("moisture", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("protein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("fat", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("carbohydrate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ash", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sodium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("potassium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("calcium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("magnesium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("phosphorus", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("iron", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zinc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("copper", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("retinol", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("carotin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("retinolequivalance", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitamind", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitamine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitamink", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb1", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb2", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("niacin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("niacinequivalent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb6", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb12", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("folicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pantothenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zzfattyacidsaturation", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zzfattyacidmonobalency", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zzfattyacidpolyvalence", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cholestrol", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("saltsuitablequantity", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("manganese", 0, dr).ToString());
								// Integer values from here on: the vegetable flag and the five
								// numbered flags, each written unquoted and 0 when missing.
								ins.Add(MdbFoodDBService.GetInt("greenandyellowvegetableflag", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetInt("flag1", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag2", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag4", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag5", 0, dr).ToString());
								// The two free-text comments are the only strings in this chart
								// after the food number, and they are cleaned of apostrophes like
								// every other string.
								ins.Add("'" + MdbFoodDBService.GetString("comment1", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("comment2", "", dr).Replace("'", "’") + "'");//前処理

								ins.Add(MdbFoodDBService.GetDouble("carotinalpha", 0, dr).ToString());
								// These three fields are read with GetInt between doubles, so each
								// one reaches the server as a whole number.
								ins.Add(MdbFoodDBService.GetInt("carotinbeta", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("criptokisantin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("betacarotinequivalence", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetDouble("tocopherolalpha", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tocopherolbeta", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tocopherolgamma", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tocopheroldelta", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetDouble("aminoacidprotein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("triacylglycerol", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetDouble("iodine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("selenium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("chromium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("moriputen", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("piochin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("choavlm", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("alc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("nitra", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("thebrn", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("caffn", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tan", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("polyphent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aceac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cookingoil", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oa", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("weightchange", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("situryoutansui", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sasihikitansui", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("toualc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tousitu", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Seven values per row: major and minor group ids with their names, a group name
				// and two flags.
				TblName = "foodgroupmaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("majorgroupid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("majorgroupname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("minorgroupid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("minorgroupname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("groupname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetBool("isanimal", false, dr).ToString());
								ins.Add(MdbFoodDBService.GetBool("iscereals", false, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Same two-value layout as foodadditiveallergy: food id and quoted allergy
				// category.
				TblName = "foodingredientallergy";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();
								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("allergycategory", "", dr).Replace("'", "’") + "'");//←前処理

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Same 29-value layout as FoodAdditiveChartAmino, so a column change on one of
				// these server tables has to be made in both blocks.
				TblName = "foodingredientchartamino";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("protein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("isoleucine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("leucine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lysine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("methionine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cysteine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sulfuraminoacidtotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("phenylalanine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("thyrosin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aromaticaminoacidtotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("threonine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("triptophan", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("valine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("histidine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("arginine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("alanine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("asparticacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glutamicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glycine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("proline", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ceric", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("moisture", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aminoacidprotein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aminoacidtotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ammonia", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("surplusammonia", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hydroxyproline", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Same 44-value layout as FoodAdditiveChartCar.
				TblName = "foodingredientchartcar";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("water", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("choavlm", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("starch", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glus", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("frus", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gals", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sucs", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("mals", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lacs", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tres", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("choavltotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sortl", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("mantl", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("forac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aceac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glyclac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lacac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("glucac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oxalac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("malonicac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sucac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("fumac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("malac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tarac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gluakac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("citac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("salac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pchouac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("caffac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ferac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("chlrac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("quinac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("orotic", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oatotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pirogurutamin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("puropion", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("suiyousei", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("DietaryFiberInsolubility", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("HighDietaryFiberWaterSolubility", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("LowDietaryFiberWaterSolubility", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("nansyoukasei", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("DietaryFiberGross", 0, dr).ToString());


								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Same 61-value layout as FoodAdditiveChartFatty.
				TblName = "foodingredientchartfatty";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("butyricacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("decanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("decenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lauricacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("myristicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("myristoleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pentadecanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("o15_0ant", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pentadecenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("palmiticacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("o16_0iso", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("palmetoleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexadecatrienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heptadecanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("o17_0ant", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heptadecenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("stearicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("linoleicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("linolenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gammalinolenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octadecatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("arachicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosadienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosatrienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosatrienoicacidn3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("arachidonicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("icosapentaenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("behenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosadienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosapentaenoicacidn3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosapentaenoicacidn6", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosahexaenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("lignocericacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tetracosenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heptanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tridecanoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexadecadienoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("hexadecatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("henicosapentaenoicacidn3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("docosatetraenoicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("n3polyvalent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("n6polyvalent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("triacylglycerol", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("f18d1total", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sysvaccenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octadecatrienoate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("heputadekajien", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("octadecadienoic", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("unidentifiedfatty", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyTotal", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyAcidSaturation", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyAcidMonobalency", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("FattyAcidPolyvalence", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}


				rcnt = 0;
				// Same 76-value layout as FoodAdditiveChartTomato.
				TblName = "foodingredientcharttomato";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("calorie", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("caloriekj", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("moisture", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("protein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("fat", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("carbohydrate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("ash", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sodium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("potassium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("calcium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("magnesium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("phosphorus", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("iron", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zinc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("copper", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("retinol", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("carotin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("retinolequivalance", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitamind", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitamine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitamink", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb1", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb2", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("niacin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("niacinequivalent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb6", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminb12", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("folicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("pantothenicacid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("vitaminc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zzfattyacidsaturation", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zzfattyacidmonobalency", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("zzfattyacidpolyvalence", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cholestrol", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("saltsuitablequantity", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("manganese", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("greenandyellowvegetableflag", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetInt("flag1", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag2", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag3", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag4", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("flag5", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("comment1", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("comment2", "", dr).Replace("'", "’") + "'");//前処理

								ins.Add(MdbFoodDBService.GetDouble("carotinalpha", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("carotinbeta", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("criptokisantin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("betacarotinequivalence", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetDouble("tocopherolalpha", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tocopherolbeta", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tocopherolgamma", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tocopheroldelta", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetDouble("aminoacidprotein", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("triacylglycerol", 0, dr).ToString());

								ins.Add(MdbFoodDBService.GetDouble("iodine", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("selenium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("chromium", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("moriputen", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("piochin", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("choavlm", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("alc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("nitra", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("thebrn", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("caffn", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tan", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("polyphent", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("aceac", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cookingoil", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("oa", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("weightchange", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("situryoutansui", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("sasihikitansui", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("toualc", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("tousitu", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Same 17-value layout as foodadditivemaster.
				TblName = "foodingredientmaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("foodname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("fooddisp", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("ingredientname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("furigana", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("origin", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("majorclassificationid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("minorclassificationid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("scrappagerate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("weightchangerate", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("weight", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("cost", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetDouble("gmo", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("bikou", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("source", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetBool("notuse", false, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Six values per row: three quoted strings, the default and current display order,
				// and a show flag.
				TblName = "foodlabelitem";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add("'" + MdbFoodDBService.GetString("itemcode", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("itemname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("dispname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("disporderDefault", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("disporder", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetBool("labelshow", false, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Four values per row: usage id, quoted usage name, display type and display
				// order.
				TblName = "foodusagemaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("usageid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("usagename", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("disptype", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("disporder", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// 14 values per row: id, type, four quoted strings, two flags, then six integers
				// for decimal digits and display position and order.
				TblName = "nutritionitem";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("itemid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("itemtype", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("itemcode", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("itemname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("dispname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("unit", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetBool("iseditable", false, dr).ToString());
								ins.Add(MdbFoodDBService.GetBool("isshowlabel", false, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("decimaldigit", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("disprow", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("dispcol", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("dispstyle", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("disporderDefault", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("disporder", 0, dr).ToString());

								string strSql = "";

								strSql = InsertSqlSet(ins, "");

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// From this table on, the rows belong to one group. Delete removed only this
				// group's rows, and the group code is written in front of each row.
				TblName = "productgroupmaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("producttype", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("groupid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("groupname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("disporder", 0, dr).ToString());

								string strSql = "";

								// Passing GroupCode makes the quoted group code the first column.
								// The row becomes 'code',type,id,'name',order followed by the
								// suffix.
								strSql = InsertSqlSet(ins, GroupCode);

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// Eleven listed values with the group code in front. Two more values follow after
				// the suffix.
				TblName = "productdetail";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("productid", 0, dr).ToString());//整数
								ins.Add(MdbFoodDBService.GetInt("detailno", 0, dr).ToString());//整数
								ins.Add(MdbFoodDBService.GetInt("childproducttype", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("childproductid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("foodid", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("foodnumber", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("weight", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("origin", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("usagename", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("gmo", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("disporder", 0, dr).ToString());//整数

								string strSql = "";

								// The two values appended after InsertSqlSet come after the suffix
								// columns, so on the server they must follow those columns and not
								// the disporder column.
								strSql = InsertSqlSet(ins, GroupCode);
								strSql += ", " + MdbFoodDBService.GetBool("anbunkbn", false, dr).ToString();
								strSql += ", " + MdbFoodDBService.GetInt("anbunoya", 0, dr).ToString();

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				// 25 listed values with the group code in front, then two more after the suffix,
				// as in productdetail.
				TblName = "productmaster";
				using (System.Data.OleDb.OleDbCommand cmdSrv = new OleDbCommand("SELECT * FROM " + TblName, MdbFoodDBService.conMeister, MdbFoodDBService.trnMeister))
				{	//DB接続
					using (System.Data.OleDb.OleDbDataReader dr = cmdSrv.ExecuteReader())
					{
						if (dr.HasRows == true)
						{
							while (dr.Read())
							{
								List<String> ins = new List<String>();

								ins.Add(MdbFoodDBService.GetInt("productid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("producttype", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("productcode", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("productname", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("productdisp", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("productkana", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("productgroup", 0, dr).ToString());
								// Dates are written as quoted yyyy/MM/dd text. A missing date
								// falls back to DateTime.MinValue and is written as year 0001, not
								// as NULL.
								ins.Add("'" + MdbFoodDBService.GetDateTime("creationdate", DateTime.MinValue, dr).ToString("yyyy/MM/dd") + "'");
								ins.Add(MdbFoodDBService.GetInt("expirationtype", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetDateTime("expirationdate", DateTime.MinValue, dr).ToString("yyyy/MM/dd") + "'");
								ins.Add("'" + MdbFoodDBService.GetString("expirationtext", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("capacityvalue", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("capacityunit", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetBool("contaminationshow", false, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("contaminationtext", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("storageprocedure", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("labelweighttext", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetDouble("labelweightvalue", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("label", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add(MdbFoodDBService.GetInt("sellerid", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("processorId", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("importerId", 0, dr).ToString());
								ins.Add(MdbFoodDBService.GetInt("manufacturerId", 0, dr).ToString());
								ins.Add("'" + MdbFoodDBService.GetString("recipe", "", dr).Replace("'", "’") + "'");//前処理
								ins.Add("'" + MdbFoodDBService.GetString("remarks", "", dr).Replace("'", "’") + "'");//前処理

								string strSql = "";

								// The assortment flag and the label index follow the suffix
								// columns, matching the pattern used for productdetail.
								strSql = InsertSqlSet(ins, GroupCode);
								strSql += ", " + MdbFoodDBService.GetBool("assortment", false, dr).ToString();
								strSql += ", " + MdbFoodDBService.GetInt("nutritionlabelindx", 0, dr).ToString();

								wcnt += InsertServer(TblName, strSql);
								rcnt++;
							}
						}
						dr.Close();
						cmdSrv.Dispose();
						LogTblManager.Save(900, TblName, "Read=" + rcnt + ", Write=" + wcnt);
					}
				}

				rcnt = 0;
				LogTblManager.Save(900, "FoodIngredientChartFattyAcid", "Read=" + rcnt);


				//写真移行				
				SetPhotoMaster(GroupCode);

				// The end entry is written only when every table and the photo step finished
				// without an exception. Any insert failure throws out of this method before it
				// gets here.
				LogTblManager.Save(900, "オンラインコンバート　終了", "");

			}

			// Also reached when OrgCode is empty, in which case nothing was copied even though the
			// result is true.
			return true;
		}

		/// <summary>
		/// Clears the server rows that InitConvert is about to copy again. Master and chart tables
		/// are emptied completely within the organization's schema. Photo and product tables lose
		/// only the rows of this group. A failing statement is logged by DeleteServer and its
		/// exception ends the clearing and is passed to the caller; otherwise the method returns true.
		/// </summary>
		public bool Delete(string OrgCode, string GroupCode)
		{
			// The group code is used inside quoted literals below, so its single quotes are
			// doubled. A null code is treated as an empty string.
			string escapedGroupCode = (GroupCode ?? "").Replace("'", "''");

			// The next 18 statements have no WHERE clause. Each one empties its table within the
			// organization's schema, whatever group the rows were written for.
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "AllergyMaster");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "CompanyMaster");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveAllergy");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartAmino");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartCar");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartFatty");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartTomato");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveMaster");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveUsage");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodGroupMaster");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientAllergy");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartAmino");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartCar");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartFatty");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartTomato");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientMaster");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodLabelItem");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodUsageMaster");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "NutritionItem");
			// Only the photo and product tables are filtered by group, so other groups' rows in
			// the same schema stay in place.
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "PhotoMaster WHERE groupcode ='" + escapedGroupCode + "'");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "ProductDetail WHERE groupcode ='" + escapedGroupCode + "'");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "ProductGroupMaster WHERE groupcode ='" + escapedGroupCode + "'");
			DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "ProductMaster WHERE groupcode ='" + escapedGroupCode + "'");

			// Reached only when every statement succeeded. A failure in DeleteServer throws before
			// this line, and the statements after the failing one are not run.
			return true;
		}

		/// <summary>
		/// Passes the organization code on to EiyouDL.SetSchema. The prefix it returns is placed
		/// directly in front of a table name with nothing in between, both in Delete and in
		/// InsertServer.
		/// </summary>
		public static string SetSchema(string OrgCode)
		{
			return PrisaFen.Service.DLayer.EiyouDL.SetSchema(OrgCode);
		}

		/// <summary>
		/// Sends one INSERT built from the table name and a ready-made value list. Any exception is
		/// logged with code 910 and the table name and then thrown again to the caller.
		/// </summary>
		private int InsertServer(string TblName, string Sql)
		{
			int intTextR = 0;
			// The statement has no column list, so the VALUES text must supply every server column
			// in order. The schema comes from the OrgCode field, not from a parameter, so
			// InitConvert must have filled it first.
			using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO " + SetSchema(OrgCode) + TblName + " VALUES (" + Sql + ")", MdbFoodDBService.conPosGre, MdbFoodDBService.trnPosGre))
			{	//DB接続
				try
				{
					// ExecuteNonQuery returns the number of inserted rows, normally 1 for a single
					// VALUES row. InitConvert adds this number to wcnt.
					intTextR = cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
				catch
				{
					// The log records only the table name. The failing statement text is not
					// logged here, unlike in DeleteServer.
					LogTblManager.Save(910, "INSERT NG", "TBLName=" + TblName);
					// Throwing the same exception again ends InitConvert.
					throw;
				}

				return intTextR;
			}
		}

		/// <summary>
		/// Runs one statement built by the caller and returns the number of rows it affected. On
		/// any exception it logs the statement text and throws the exception again to the caller,
		/// as InsertServer does.
		/// </summary>
		public int DeleteServer(string Sql)
		{
			int intTextR = 0;

			try
			{
				// Runs on the shared PostgreSQL connection and inside its transaction, like the
				// inserts, so the deletions are part of the same transaction as the data copied
				// after them.
				using (NpgsqlCommand cmd = new NpgsqlCommand(Sql, MdbFoodDBService.conPosGre, MdbFoodDBService.trnPosGre))
				{
					intTextR = cmd.ExecuteNonQuery();
					cmd.Dispose();
					// Each successful statement adds a 910 log entry with the number of rows
					// removed, so a full Delete adds 23 entries.
					LogTblManager.Save(910, "DELETE OK", "DElete=" + intTextR);
					return intTextR;
				}
			}
			catch
			{
				// The SQL text is included so the failing table and group filter can be seen in
				// the log.
				LogTblManager.Save(910, "DELETE NG", "DElete=" + intTextR + ", SQL=" + Sql);
				throw;
			}
		}

		/// <summary>
		/// Builds a PhotoData entry for each image file in the fixed source folder whose name has
		/// the form number_number. It hands the list, together with the OrgCode field, the group
		/// code and a fixed target folder, to PhotoFoodMasterDL.SetPhoto. The method always returns
		/// true. Exceptions other than the one caught below are not handled here, so they reach
		/// InitConvert.
		/// </summary>
		public bool SetPhotoMaster(string pGroupCode)
		{
			List<string> photoFilenames = new List<string>();
			// Collects the accepted files in the order Directory.GetFiles returns them.
			List<PhotoData> photoDatas = new List<PhotoData>();
			// Numbers accepted files from 1 upward. Rejected files do not use up a number.
			int photoid = 0;
			List<int> FoodIds = new List<int>();
			List<string> PhotoFileNames = new List<string>();


			// Lists every file directly in the source folder, without subfolders.
			// Directory.GetFiles throws when the folder does not exist, and that exception ends
			// InitConvert after all tables have been copied.
			foreach (string PhotoFileName in System.IO.Directory.GetFiles(@"C:\ProgramData\GallaNia\食品マイスターV10\Images\", "*"))
			{
				Image photoImage;
				try
				{
					// Image.FromFile throws OutOfMemoryException when GDI+ cannot read the file as
					// an image. Such files are skipped, while other exceptions pass to the caller.
					photoImage = Image.FromFile(PhotoFileName);
				}
				catch (OutOfMemoryException)
				{
					continue;
				}
				bool imageCheck = false;
				// Only BMP, GIF, JPEG and PNG pass. Other formats that GDI+ can open, such as TIFF
				// or icons, are dropped.
				if (photoImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
				{
					imageCheck = true;
				}
				else if (photoImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
				{
					imageCheck = true;
				}
				else if (photoImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
				{
					imageCheck = true;
				}
				else if (photoImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
				{
					imageCheck = true;
				}

				// Image.FromFile keeps the file locked until the image is disposed, so it is
				// released here, right after the format check.
				photoImage.Dispose();

				if (imageCheck)
				{
					// Holds the extension including its dot, for example .jpg, and is joined back
					// to the base name below.
					string photofilepath = System.IO.Path.GetExtension(PhotoFileName);
					string photofilename = System.IO.Path.GetFileNameWithoutExtension(PhotoFileName);


					int _indx = 0;
					// Only the first underscore splits the name. For 12_3_4 the part after it is
					// 3_4, which does not parse as an integer, so the file is skipped.
					_indx = photofilename.IndexOf("_");
					// A name with no underscore gives -1 and one that starts with an underscore
					// gives 0. Both are skipped, because the product id before the underscore
					// would be missing.
					if (_indx > 0)
					{//商品コードの取得
						string strProductId = "";

						string strProductidNo = photofilename.Substring(0, _indx);



						int productid = 0;
						int productidno = 0;
						// The part before the underscore must parse as an integer. For 123_2.jpg
						// this gives productid 123.
						if (int.TryParse(strProductidNo, out productid))
						{
							strProductId = photofilename.Substring(_indx + 1);
							// The first test lets an empty suffix through and the check below then
							// drops it, so a file is kept only when the suffix is present and
							// parses as an integer. 123_.png is skipped and 123_2.jpg gives
							// productidno 2.
							if ((strProductId.Length <= 0) || int.TryParse(strProductId, out productidno))
							{
								if (strProductId.Length != 0)
								{
									PhotoData photodata = new PhotoData();
									photodata.ProductId = productid;
									photodata.ProductidNo = productidno;
									// Stores the name with its extension and without the folder,
									// so 123_2.jpg is recorded as it appears in the source folder.
									photodata.FileName = photofilename + photofilepath;
									photoid++;
									photodata.Photoid = photoid;
									photoDatas.Add(photodata);

								}
							}
						}
					}
				}
			}
			PhotoFoodMasterDL dl = new PhotoFoodMasterDL();
			// Uses the OrgCode field set in InitConvert. The source and target folders differ, so
			// the list describes files in the source folder while a separate folder is passed as
			// the target.
			dl.SetPhoto(photoDatas, OrgCode, pGroupCode, @"C:\ProgramData\GallaNia\食品マイスターV20\Images\");

			return true;
		}

		#region Dispose
		// 重複する呼び出しを検出するには
		/// <summary>
		/// リソースの解放
		/// </summary>
		public void Dispose()
		{
			// Releases the component right away. SuppressFinalize then stops the finalizer from
			// running Dispose(false) later.
			Dispose(true);
			//このコードは変更しないでください。クリーンアップ コードを Dispose(bool disposing)
			// の中に記述します。
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			// A repeated call finds disposed already true and does nothing, so calling Dispose
			// twice is allowed.
			if (!disposed)
			{
				if (disposing)
				{
					// The component is released only on an explicit Dispose. A finalizer call must
					// not touch other managed objects, which may already have been collected.
					component.Dispose();
				}
			}
			// Set in both paths, so after the finalizer runs the object is marked disposed as
			// well.
			disposed = true;
		}
		// このクラスが Dispose メソッドを持つ場合にのみ、次のコードを追加します。
		/// <summary>
		/// デストラクタ
		/// </summary>
		~V20MdbFoodConvertDL()
		{
			// Reached only when Dispose was never called. It passes false, so the component is
			// left for the garbage collector.
			Dispose(false);
		}
		#endregion
		#endregion
	}
}
