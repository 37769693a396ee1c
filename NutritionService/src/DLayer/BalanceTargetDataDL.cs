/*
 * Reads and writes rows of the BalanceTargetData table in PostgreSQL through Npgsql, always
 * limited by the condition DBService.GetWhereGroupCode() returns. GetListItem and the two GetItem
 * overloads each build a SELECT, run it on a command from a new PosGreService, and turn each row
 * into an object through FillSelectDataRecord. Save does an upsert per item: a COUNT query decides
 * between INSERT and UPDATE. In both, Name is bound as the @Name parameter and every number is
 * concatenated into the SQL text. No method here throws to its caller: errors are logged through
 * LogTblManager and the method returns what it has so far, or false from Save.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.BObject;
using Npgsql;

namespace NutritionService.DLayer{
	/// <summary>
	/// Data-access class for BalanceTargetData; it implements IDisposable only to release the
	/// component field below, and each method opens its own PosGreService, so no connection state
	/// is shared between calls.
	/// </summary>
	public class BalanceTargetDataDL : IDisposable
	{
		/// <summary>
		/// The only managed resource released by Dispose(true); nothing else in the class uses it.
		/// </summary>
		private Component component = new Component();
		/// <summary>
		/// Set once by Dispose(bool) so that a second Dispose call, or the finalizer after an
		/// explicit Dispose, does nothing.
		/// </summary>
		private bool disposed = false;
		//************************************************
		//* 処理概要：BalanceTargetDataの一覧を取得
		//* パラメータ　説明					
		//* ＩｎＯｕｔ . 項目    　　　　　　             
		//*        　在  List　               BalanceTargetDataクラスデータ

		//************************************************
		public List<BalanceTargetData> GetListItem(Boolean ListKbn)
		{

			NpgsqlDataReader dataRecord;
			PosGreService pgs = new PosGreService();

			string strSQL = "";
			// Rows come back sorted by BalanceTargetCode, so the returned list keeps that order
			// after filtering.
			strSQL = "SELECT * FROM BalanceTargetData WHERE " + DBService.GetWhereGroupCode() + " ORDER BY BalanceTargetCode";

			// Created before the try so the catch can return it; after a failure mid-read the
			// caller gets the rows added before the error, not an exception.
			List<BalanceTargetData> List = new List<BalanceTargetData>();

			try
			{
				using (dataRecord = pgs.GetCommand(strSQL).ExecuteReader())
				{

					while (dataRecord.Read())
					{
						BalanceTargetData data = new BalanceTargetData();
						data = FillSelectDataRecord(dataRecord);

						// With ListKbn true only rows with a non-empty Name are kept. For example,
						// codes 1 ("A"), 2 (""), 3 ("B") give [1, 3], while ListKbn false gives
						// [1, 2, 3]. Name is read with an empty-string default in
						// FillSelectDataRecord, which this Length check relies on.
						if (ListKbn){
							if (data.Name.Length > 0){
								List.Add(data);
							}
						}else{
							List.Add(data);
						}
					}
					dataRecord.Close();
				}

				//*********************
				//戻り値
				//********************
				return List;

			}

			catch (Exception exp)
			{
				// The log entry carries the full class name and method name joined by a comma,
				// plus only the exception message; the stack trace is not saved.
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exp.Message);

				//*********************
				//戻り値
				//********************
				return List;
			}

		}
		//************************************************
		//* 処理概要：BalanceTargetDataのデータを取得
		//* パラメータ　説明					
		//* ＩｎＯｕｔ . 項目    　　　　　　             
		//*        　在  BalanceTargetData          BalanceTargetDataクラスデータ

		//************************************************
		public BalanceTargetData GetItem(int BalanceTargetCode)
		{

			NpgsqlDataReader dataRecord;
			PosGreService pgs = new PosGreService();

			string strSQL = "";
			strSQL = "SELECT * FROM BalanceTargetData ";
			// The integer code is concatenated straight into the SQL text rather than bound as a
			// parameter.
			strSQL += " WHERE " + DBService.GetWhereGroupCode() + " AND BalanceTargetCode = " + BalanceTargetCode;

			// Returned unchanged when no row matches, so a caller gets an object with default
			// field values instead of null; callers cannot tell "not found" from a row of defaults
			// without checking the fields.
			BalanceTargetData data = new BalanceTargetData();

			try
			{
				using (dataRecord = pgs.GetCommand(strSQL).ExecuteReader())
				{

					// If several rows match, each overwrites data and the last one read is
					// returned.
					while (dataRecord.Read())
					{
						data = FillSelectDataRecord(dataRecord);
					}
					dataRecord.Close();
				}

				//*********************
				//戻り値
				//********************
				return data;

			}

			catch (Exception exp)
			{
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exp.Message);

				//*********************
				//戻り値
				//********************
				return data;
			}

		}

		//************************************************
		//* 処理概要：BalanceTargetDataのデータを取得
		//* パラメータ　説明					
		//* ＩｎＯｕｔ . 項目    　　　　　　             
		//*        　在  BalanceTargetData          BalanceTargetDataクラスデータ

		//************************************************
		public BalanceTargetData GetItem(string ItemName)
		{

			NpgsqlDataReader dataRecord;
			PosGreService pgs = new PosGreService();

			string strSQL = "";
			strSQL = "SELECT * FROM BalanceTargetData ";
			// Unlike the code lookup, the name is bound as the @Name parameter.
			strSQL += " WHERE " + DBService.GetWhereGroupCode() + " AND Name = @Name";

			BalanceTargetData data = new BalanceTargetData();

			try
			{
				NpgsqlCommand cmd = pgs.GetCommand(strSQL);
				// A null name is sent as an empty string, so GetItem(null) looks for rows whose
				// Name is empty.
				cmd.Parameters.AddWithValue("@Name", ItemName ?? "");

				using (dataRecord = cmd.ExecuteReader())
				{

					while (dataRecord.Read())
					{
						// As with the code lookup, a missing name yields the default object and
						// duplicate names yield the last row read.
						data = FillSelectDataRecord(dataRecord);
					}
					dataRecord.Close();
				}

				//*********************
				//戻り値
				//********************
				return data;

			}

			catch (Exception exp)
			{
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exp.Message);

				//*********************
				//戻り値
				//********************
				return data;
			}

		}

		//*********************
		//DataRecord のデータをFillする
		//********************
		private BalanceTargetData FillSelectDataRecord(NpgsqlDataReader dataRecord)
		{
			// Maps one row by column name, so column order in the table does not matter here. Each
			// field falls back to its default (0 or empty string) through the DBService getters,
			// whose null handling is defined there.
			BalanceTargetData data = new BalanceTargetData();

			// BalanceTargetCode is the key Save and GetItem(int) match on, together with the group
			// condition.
			data.BalanceTargetCode = DBService.GetInt("BalanceTargetCode", 0, dataRecord);
			// The empty-string default keeps data.Name usable for the Length check in GetListItem.
			data.Name = DBService.GetString("Name", "", dataRecord);
			// Every other field is read as a double with default 0, including the ones written
			// last in the INSERT list.
			data.Calorie = DBService.GetDouble("Calorie", 0, dataRecord);
			data.CaloriekJ = DBService.GetDouble("CaloriekJ", 0, dataRecord);
			data.Moisture = DBService.GetDouble("Moisture", 0, dataRecord);
			data.Protein = DBService.GetDouble("Protein", 0, dataRecord);
			data.AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0, dataRecord);
			data.Fat = DBService.GetDouble("Fat", 0, dataRecord);
			data.Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0, dataRecord);
			data.FattyAcidSaturation = DBService.GetDouble("FattyAcidSaturation", 0, dataRecord);
			data.FattyAcidMonobalency = DBService.GetDouble("FattyAcidMonobalency", 0, dataRecord);
			data.FattyAcidPolyvalence = DBService.GetDouble("FattyAcidPolyvalence", 0, dataRecord);
			data.Cholestrol = DBService.GetDouble("Cholestrol", 0, dataRecord);
			data.Carbohydrate = DBService.GetDouble("Carbohydrate", 0, dataRecord);
			data.Choavlm = DBService.GetDouble("Choavlm", 0, dataRecord);
			data.Sugariness = DBService.GetDouble("Sugariness", 0, dataRecord);
			data.HighDietaryFiberWaterSolubility = DBService.GetDouble("HighDietaryFiberWaterSolubility", 0, dataRecord);
			data.LowDietaryFiberWaterSolubility = DBService.GetDouble("LowDietaryFiberWaterSolubility", 0, dataRecord);
			data.DietaryFiberInsolubility = DBService.GetDouble("DietaryFiberInsolubility", 0, dataRecord);
			data.DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", 0, dataRecord);
			data.Ash = DBService.GetDouble("Ash", 0, dataRecord);
			data.Sodium = DBService.GetDouble("Sodium", 0, dataRecord);
			data.Potassium = DBService.GetDouble("Potassium", 0, dataRecord);
			data.Calcium = DBService.GetDouble("Calcium", 0, dataRecord);
			data.Magnesium = DBService.GetDouble("Magnesium", 0, dataRecord);
			data.Phosphorus = DBService.GetDouble("Phosphorus", 0, dataRecord);
			data.Iron = DBService.GetDouble("Iron", 0, dataRecord);
			data.Zinc = DBService.GetDouble("Zinc", 0, dataRecord);
			data.Copper = DBService.GetDouble("Copper", 0, dataRecord);
			data.Manganese = DBService.GetDouble("Manganese", 0, dataRecord);
			data.Iodine = DBService.GetDouble("Iodine", 0, dataRecord);
			data.Selenium = DBService.GetDouble("Selenium", 0, dataRecord);
			data.Chromium = DBService.GetDouble("Chromium", 0, dataRecord);
			data.Moriputen = DBService.GetDouble("Moriputen", 0, dataRecord);
			data.CarotinAlpha = DBService.GetDouble("CarotinAlpha", 0, dataRecord);
			data.CarotinBeta = DBService.GetDouble("CarotinBeta", 0, dataRecord);
			data.Criptokisantin = DBService.GetDouble("Criptokisantin", 0, dataRecord);
			data.BetaCarotinEquivalence = DBService.GetDouble("BetaCarotinEquivalence", 0, dataRecord);
			data.Retinol = DBService.GetDouble("Retinol", 0, dataRecord);
			data.Carotin = DBService.GetDouble("Carotin", 0, dataRecord);
			data.RetinolEquivalance = DBService.GetDouble("RetinolEquivalance", 0, dataRecord);
			data.VitaminD = DBService.GetDouble("VitaminD", 0, dataRecord);
			data.TocopherolAlpha = DBService.GetDouble("TocopherolAlpha", 0, dataRecord);
			data.TocopherolBeta = DBService.GetDouble("TocopherolBeta", 0, dataRecord);
			data.TocopherolGamma = DBService.GetDouble("TocopherolGamma", 0, dataRecord);
			data.TocopherolDelta = DBService.GetDouble("TocopherolDelta", 0, dataRecord);
			data.VitaminE = DBService.GetDouble("VitaminE", 0, dataRecord);
			data.VitaminK = DBService.GetDouble("VitaminK", 0, dataRecord);
			data.VitaminB1 = DBService.GetDouble("VitaminB1", 0, dataRecord);
			data.VitaminB2 = DBService.GetDouble("VitaminB2", 0, dataRecord);
			data.Niacin = DBService.GetDouble("Niacin", 0, dataRecord);
			data.NiacinEquivalent = DBService.GetDouble("NiacinEquivalent", 0, dataRecord);
			data.VitaminB6 = DBService.GetDouble("VitaminB6", 0, dataRecord);
			data.VitaminB12 = DBService.GetDouble("VitaminB12", 0, dataRecord);
			data.FolicAcid = DBService.GetDouble("FolicAcid", 0, dataRecord);
			data.PantothenicAcid = DBService.GetDouble("PantothenicAcid", 0, dataRecord);
			data.Piochin = DBService.GetDouble("Piochin", 0, dataRecord);
			data.VitaminC = DBService.GetDouble("VitaminC", 0, dataRecord);
			data.SaltSuitableQuantity = DBService.GetDouble("SaltSuitableQuantity", 0, dataRecord);
			data.Alc = DBService.GetDouble("Alc", 0, dataRecord);
			data.Nitra = DBService.GetDouble("Nitra", 0, dataRecord);
			data.Thebrn = DBService.GetDouble("Thebrn", 0, dataRecord);
			data.Caffn = DBService.GetDouble("Caffn", 0, dataRecord);
			data.Tan = DBService.GetDouble("Tan", 0, dataRecord);
			data.Polyphent = DBService.GetDouble("Polyphent", 0, dataRecord);
			data.Aceac = DBService.GetDouble("Aceac", 0, dataRecord);
			data.CookingOil = DBService.GetDouble("CookingOil", 0, dataRecord);
			data.Oa = DBService.GetDouble("Oa", 0, dataRecord);
			data.Situryoutansui = DBService.GetDouble("Situryoutansui", 0, dataRecord);
			data.Sasihikitansui = DBService.GetDouble("Sasihikitansui", 0, dataRecord);
			data.Toualc = DBService.GetDouble("Toualc", 0, dataRecord);

			return data;

		}

		//************************************************
		//* 処理概要：BalanceTargetDataのデータを追加保存
		//* パラメータ　説明					
		//* ＩｎＯｕｔ . 項目    　　　　　　             
		//*        　在  BalanceData          BalanceTargetDataクラスデータのリスト

		//************************************************
		public Boolean Save(List<BalanceTargetData> BalanceData)
		{
		
			// Reused for every item: count and strSql are reassigned on each pass, so nothing
			// carries over from one item to the next.
			int count;
			string strSql;
			NpgsqlCommand cmd;

			PosGreService pgs = new PosGreService();

			try
			{

				// An empty list writes nothing and returns true. A null list throws in the
				// foreach, which the catch logs, and the method returns false.
				foreach (BalanceTargetData data in BalanceData)
				{
				
					// The existence check uses the same group condition and BalanceTargetCode as
					// the UPDATE WHERE clause, so the choice between INSERT and UPDATE matches the
					// row the UPDATE would touch.
					strSql = "SELECT COUNT(*) FROM BalanceTargetData ";
					strSql += " WHERE " + DBService.GetWhereGroupCode() + " AND BalanceTargetCode = " + data.BalanceTargetCode;
					cmd = pgs.GetCommand(strSql);
					// COUNT(*) comes back as a scalar, is turned into text and then into an int by
					// NMService.ConvertToInt; for one existing row, 1 becomes "1" and then 1.
					count = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
					cmd.Dispose();

					// Items are handled one by one, so two items with the same code in one list
					// are not an error: the first inserts (count 0), the second sees count 1 and
					// updates, and the last item's values remain.
					if (count == 0)
					{

						// VALUES has no column list, so values are matched to columns by position.
						// Their order here has to follow the table's column order, which is not
						// the order FillSelectDataRecord reads them in (here Sugariness comes
						// after Oa).
						strSql = "INSERT INTO BalanceTargetData ";
						strSql += "VALUES( ";
						// Whatever DBService.GetSqlGroupCode() returns is placed directly before
						// BalanceTargetCode, with no separator added here, so its fragment
						// supplies the leading group value or values.
						strSql += DBService.GetSqlGroupCode();
						strSql += data.BalanceTargetCode;							//バランス集計コード
						// The name goes in as the @Name placeholder; its value is bound later,
						// when the command is created, for both INSERT and UPDATE.
						strSql += ", @Name";							//名称
						// Each double is turned into text by string concatenation and written into
						// the SQL as a literal.
						strSql += ", " + data.Calorie;							//calorie[Kcal]
						strSql += ", " + data.CaloriekJ;							//KJ [Kj]
						strSql += ", " + data.Moisture;							//水分[g]
						strSql += ", " + data.Protein;							//蛋白質[g]
						strSql += ", " + data.AminoAcidProtein;							//アミノ酸の蛋白(g)
						strSql += ", " + data.Fat;							//脂質[g]
						strSql += ", " + data.Triacylglycerol;							//中性しぼう酸[g]
						strSql += ", " + data.FattyAcidSaturation;							//脂肪酸飽和[g]
						strSql += ", " + data.FattyAcidMonobalency;							//脂肪酸一価[g]
						strSql += ", " + data.FattyAcidPolyvalence;							//脂肪酸多価[g]
						strSql += ", " + data.Cholestrol;							//コレステロール[mg]
						strSql += ", " + data.Carbohydrate;							//炭水化物[g]
						strSql += ", " + data.Choavlm;							//炭水化物の質量（燃焼）[g]
						strSql += ", " + data.HighDietaryFiberWaterSolubility;							//食物繊維総量高(水溶性) mg
						strSql += ", " + data.LowDietaryFiberWaterSolubility;							//食物繊維総量低(水溶性) mg
						strSql += ", " + data.DietaryFiberInsolubility;							//食物繊維総量(不溶性)[g]
						strSql += ", " + data.DietaryFiberGross;							//食物繊維総量[g]
						strSql += ", " + data.Ash;							//灰分[g]
						strSql += ", " + data.Sodium;							//ナトリウム[mg]
						strSql += ", " + data.Potassium;							//カリウム[mg]
						strSql += ", " + data.Calcium;							//カルシウム[mg]
						strSql += ", " + data.Magnesium;							//マグネシウム[mg]
						strSql += ", " + data.Phosphorus;							//リン[mg]
						strSql += ", " + data.Iron;							//鉄[mg]
						strSql += ", " + data.Zinc;							//亜鉛[mg]
						strSql += ", " + data.Copper;							//銅[mg]
						strSql += ", " + data.Manganese;							//マンガン[mg]
						strSql += ", " + data.Iodine;							//ヨウ素[μg]
						strSql += ", " + data.Selenium;							//セレン[μg]
						strSql += ", " + data.Chromium;							//クロム[μg]
						strSql += ", " + data.Moriputen;							//モリブデン[μg]
						strSql += ", " + data.CarotinAlpha;							//α－カロテン[μg]
						strSql += ", " + data.CarotinBeta;							//β－カロテン[μg]
						strSql += ", " + data.Criptokisantin;							//β－クリプトキサンチン[μg]
						strSql += ", " + data.BetaCarotinEquivalence;							//β－カロテン当量[μg]
						strSql += ", " + data.Retinol;							//レチノール[μg]
						strSql += ", " + data.Carotin;							//カロチン[μg]
						strSql += ", " + data.RetinolEquivalance;							//レチノール当量[μg]
						strSql += ", " + data.VitaminD;							//ビタミンD[μg]
						strSql += ", " + data.TocopherolAlpha;							//α－トコフェロール[μg]
						strSql += ", " + data.TocopherolBeta;							//β－トコフェロール[μg]
						strSql += ", " + data.TocopherolGamma;							//γ－トコフェロール[μg]
						strSql += ", " + data.TocopherolDelta;							//δ－トコフェロール[μg]
						strSql += ", " + data.VitaminE;							//ビタミンE[μg]
						strSql += ", " + data.VitaminK;							//ビタミンK[μg]
						strSql += ", " + data.VitaminB1;							//ビタミンB1[mg]
						strSql += ", " + data.VitaminB2;							//ビタミンB2[mg]
						strSql += ", " + data.Niacin;							//ナイアシン[mg]
						strSql += ", " + data.NiacinEquivalent;							//ナイアシン当量[mg]
						strSql += ", " + data.VitaminB6;							//ビタミンB6[mg]
						strSql += ", " + data.VitaminB12;							//ビタミンB12[μg]
						strSql += ", " + data.FolicAcid;							//葉酸[μg]
						strSql += ", " + data.PantothenicAcid;							//パントテン酸[mg]
						strSql += ", " + data.Piochin;							//ビオチン[μg]
						strSql += ", " + data.VitaminC;							//ビタミンC[mg]
						strSql += ", " + data.SaltSuitableQuantity;							//食塩相当量[g]
						strSql += ", " + data.Alc;							//アルコール（g）
						strSql += ", " + data.Nitra;							//硝酸イオン（mg）
						strSql += ", " + data.Thebrn;							//テオプロミン
						strSql += ", " + data.Caffn;							//カフェイン
						strSql += ", " + data.Tan;							//タンニン
						strSql += ", " + data.Polyphent;							//ポリフェノール
						strSql += ", " + data.Aceac;							//酢酸
						strSql += ", " + data.CookingOil;							//調理油（g）
						strSql += ", " + data.Oa;							//有機酸（g）
						// Sugariness sits here, after Oa and before Situryoutansui, which keeps
						// the positional order the INSERT relies on.
						strSql += ", " + data.Sugariness;							//糖度
						strSql += ", " + data.Situryoutansui;							//可食利用炭水化物
						strSql += ", " + data.Sasihikitansui;							//差し引き炭水化物
						strSql += ", " + data.Toualc;							//トウ糖アルコール
						// Extra trailing values from DBService.GetSqlInsertAdd() go after the last
						// nutrient and before the closing parenthesis, so any columns they fill
						// must come last in the table.
						strSql += DBService.GetSqlInsertAdd();
						strSql += ");";
					}
					else
					{
						// Existing rows have every nutrient column overwritten, not only the ones
						// that changed; BalanceTargetCode itself is never changed by this
						// statement.
						strSql = "UPDATE  BalanceTargetData SET ";

						// The same @Name placeholder as the INSERT branch, so the single parameter
						// binding below works for both statements.
						strSql += "Name = @Name";
						strSql += ",Calorie = " + data.Calorie;
						strSql += ",CaloriekJ = " + data.CaloriekJ;
						strSql += ",Moisture = " + data.Moisture;
						strSql += ",Protein = " + data.Protein;
						strSql += ",AminoAcidProtein = " + data.AminoAcidProtein;
						strSql += ",Fat = " + data.Fat;
						strSql += ",Triacylglycerol = " + data.Triacylglycerol;
						strSql += ",FattyAcidSaturation = " + data.FattyAcidSaturation;
						strSql += ",FattyAcidMonobalency = " + data.FattyAcidMonobalency;
						strSql += ",FattyAcidPolyvalence = " + data.FattyAcidPolyvalence;
						strSql += ",Cholestrol = " + data.Cholestrol;
						strSql += ",Carbohydrate = " + data.Carbohydrate;
						strSql += ",Choavlm = " + data.Choavlm;
						strSql += ",HighDietaryFiberWaterSolubility = " + data.HighDietaryFiberWaterSolubility;
						strSql += ",LowDietaryFiberWaterSolubility = " + data.LowDietaryFiberWaterSolubility;
						strSql += ",DietaryFiberInsolubility = " + data.DietaryFiberInsolubility;
						strSql += ",DietaryFiberGross = " + data.DietaryFiberGross;
						strSql += ",Ash = " + data.Ash;
						strSql += ",Sodium = " + data.Sodium;
						strSql += ",Potassium = " + data.Potassium;
						strSql += ",Calcium = " + data.Calcium;
						strSql += ",Magnesium = " + data.Magnesium;
						strSql += ",Phosphorus = " + data.Phosphorus;
						strSql += ",Iron = " + data.Iron;
						strSql += ",Zinc = " + data.Zinc;
						strSql += ",Copper = " + data.Copper;
						strSql += ",Manganese = " + data.Manganese;
						strSql += ",Iodine = " + data.Iodine;
						strSql += ",Selenium = " + data.Selenium;
						strSql += ",Chromium = " + data.Chromium;
						strSql += ",Moriputen = " + data.Moriputen;
						strSql += ",CarotinAlpha = " + data.CarotinAlpha;
						strSql += ",CarotinBeta = " + data.CarotinBeta;
						strSql += ",Criptokisantin = " + data.Criptokisantin;
						strSql += ",BetaCarotinEquivalence = " + data.BetaCarotinEquivalence;
						strSql += ",Retinol = " + data.Retinol;
						strSql += ",Carotin = " + data.Carotin;
						strSql += ",RetinolEquivalance = " + data.RetinolEquivalance;
						strSql += ",VitaminD = " + data.VitaminD;
						strSql += ",TocopherolAlpha = " + data.TocopherolAlpha;
						strSql += ",TocopherolBeta = " + data.TocopherolBeta;
						strSql += ",TocopherolGamma = " + data.TocopherolGamma;
						strSql += ",TocopherolDelta = " + data.TocopherolDelta;
						strSql += ",VitaminE = " + data.VitaminE;
						strSql += ",VitaminK = " + data.VitaminK;
						strSql += ",VitaminB1 = " + data.VitaminB1;
						strSql += ",VitaminB2 = " + data.VitaminB2;
						strSql += ",Niacin = " + data.Niacin;
						strSql += ",NiacinEquivalent = " + data.NiacinEquivalent;
						strSql += ",VitaminB6 = " + data.VitaminB6;
						strSql += ",VitaminB12 = " + data.VitaminB12;
						strSql += ",FolicAcid = " + data.FolicAcid;
						strSql += ",PantothenicAcid = " + data.PantothenicAcid;
						strSql += ",Piochin = " + data.Piochin;
						strSql += ",VitaminC = " + data.VitaminC;
						strSql += ",SaltSuitableQuantity = " + data.SaltSuitableQuantity;
						strSql += ",Alc = " + data.Alc;
						strSql += ",Nitra = " + data.Nitra;
						strSql += ",Thebrn = " + data.Thebrn;
						strSql += ",Caffn = " + data.Caffn;
						strSql += ",Tan = " + data.Tan;
						strSql += ",Polyphent = " + data.Polyphent;
						strSql += ",Aceac = " + data.Aceac;
						strSql += ",CookingOil = " + data.CookingOil;
						strSql += ",Oa = " + data.Oa;
						strSql += ",Sugariness = " + data.Sugariness;
						strSql += ",Situryoutansui = " + data.Situryoutansui;
						strSql += ",Sasihikitansui = " + data.Sasihikitansui;
						strSql += ",Toualc = " + data.Toualc;

						// DBService.GetSqlUpdateAdd() adds further SET assignments after Toualc,
						// so its fragment has to come before the WHERE clause.
						strSql += DBService.GetSqlUpdateAdd();
						// Targets the same group and BalanceTargetCode that the COUNT query just
						// checked.
						strSql += " WHERE " + DBService.GetWhereGroupCode() + " AND BalanceTargetCode = " + data.BalanceTargetCode;
						
					}

					// Both branches share this execution step; the command is disposed after each
					// item, while pgs lives for the whole loop.
					using (cmd = pgs.GetCommand(strSql))
					{
						// A null Name is stored as an empty string, which makes such a row drop
						// out of GetListItem(true) afterwards.
						cmd.Parameters.AddWithValue("@Name", data.Name ?? "");
						// Insert/Update実行
						cmd.ExecuteNonQuery();
					}

				}

				// Reached only after every item has run without an exception.
				return true;
			}
			catch (Exception exp)
			{
				// A failure stops the loop at the failing item; items processed before it have
				// already been executed on pgs, and the caller only sees false.
				LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exp.Message);
				return false;
			}
		}


		/// <summary>
		/// <para>関連するすべてのリソースを解放します</para>
		/// </summary>
		/// <seealso cref="BalanceTargetDataDL.Dispose(bool)"/>
		public void Dispose()
		{
			//リソースの破棄
			Dispose(true);
			//ファイナライザの抑止
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// <para>リソースの解放</para>
		/// </summary>
		/// <param name="disposing">
		/// <para>trueの時は明示的な破棄</para>
		/// <para>falseの時はファイナライザからの破棄</para>
		/// </param>
		private void Dispose(bool disposing)
		{
			//破棄
			//二度破棄しない仕組み
			if (!this.disposed)
			{
				//解放処理
				if (disposing)
				{
					//マネージリソースの破棄
					this.component.Dispose();
				}
				// Set even when called from the finalizer, where component is left alone because
				// disposing is false.
				this.disposed = true;
			}
		}
		/// <summary>
		/// Runs only if Dispose() was never called, since Dispose() suppresses finalization; it
		/// passes false so managed objects are not touched during finalization.
		/// </summary>
		~BalanceTargetDataDL()
		{
			//破棄
			Dispose(false);
		}
	}
}
