/*
 * Loads nutrient rows from FoodIngredientChartTomato, scales them to an eaten amount, rounds them,
 * adds them into totals and writes them back. Every query joins FoodIngredientChartCar for a fibre
 * value, and several also join FoodIngredientChart to reach food numbers and food group IDs. Read
 * paths get an NpgsqlCommand from a new PosGreService and map one row or every row with
 * FillDataRecord or FillReportDataRecord. The result then goes through RoundValue, which also
 * rebuilds vitamin E, beta-carotene equivalent and retinol equivalent when they are zero. Sum,
 * Sum2 and ReportSum add field by field into a target object, ReportCalc divides a report total by
 * a menu count, and Save chooses GetInsertQuery or GetUpdateQuery after a lookup. RoundValue, Sum
 * and the scaling GetItem change and return the object they are given, so callers share those
 * instances instead of receiving copies.
 */
namespace NutritionService.DLayer
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;

	using Npgsql;

	using NutritionService.BObject;
	using NutritionService.BLogic;
	using NutritionService.Classes;

	/// <summary>
	/// FoodIngredientTomatoDL の概要の説明です。
	/// </summary>
	internal class FoodIngredientTomatoDL : IDisposable
	{
		/// <summary>
		/// Set at the end of the first Dispose(bool) run, whether that run came from Dispose or
		/// from the finalizer, so any later run skips disposing component again.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Loads one food's nutrient row already scaled to an eaten amount. IDType 0 filters on
		/// FoodIngredientChartTomato.ID and any other value, including unexpected codes, filters on
		/// its FoodID. The inner join means a row is found only when FoodIngredientChartCar has the
		/// same FoodId. Only the first row is mapped, by FillReportDataRecord with QuantityConsumed
		/// and Retu. No matching row gives null. A thrown error is logged and returns whatever had
		/// been mapped before it, which may be null.
		/// </summary>
		public FoodIngredientTomato GetReportItem(Int32 ID, Int32 IDType, Double QuantityConsumed, Double Retu)
		{
			NpgsqlCommand r_cmdExecCommand;
			NpgsqlDataReader r_dtrRecord;
			// A new PosGreService is created for each call and builds the command; the class keeps
			// no reference to it in a field once the method ends.
			PosGreService cls = new PosGreService();
			String strQuery = "";

			if (IDType == 0)
			{
				// SQL文章セット
				strQuery = "Select FoodIngredientChartTomato.*,  FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"Where FoodIngredientChartTomato.ID = " + ID;
			}
			else
			{
				// SQL文章セット
				strQuery = "Select FoodIngredientChartTomato.*, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"Where  FoodIngredientChartTomato.FoodID = " + ID;
			}

			// Declared before the try so the catch block can return it; it stays null when no row
			// matches or when the failure happens before the row is mapped.
			FoodIngredientTomato foodIngredientTomato = null;
			FoodIngredientTomato ret = null;
			try
			{
				r_cmdExecCommand = cls.GetCommand(strQuery);
				// The using block disposes the reader even if FillReportDataRecord throws, before
				// control moves to the catch block.
				using (r_dtrRecord = r_cmdExecCommand.ExecuteReader())
				{
					// Read is called only once, so when several rows share the ID or FoodID, only
					// the first row in the order the server returns is used and the rest are
					// ignored.
					if (r_dtrRecord.Read())
					{
						foodIngredientTomato = this.FillReportDataRecord(r_dtrRecord, QuantityConsumed, Retu);
					}
					r_dtrRecord.Close();
				}
				r_cmdExecCommand.Dispose();

				// RoundValue changes the object in place and returns the same reference, so ret
				// and foodIngredientTomato are one object, and the next call rounds that object
				// again.
				ret = this.RoundValue(foodIngredientTomato);

				// A null from an empty result passes through both RoundValue calls unchanged,
				// because RoundValue returns a null argument as it is.
				return this.RoundValue(ret);
			}
			catch (System.Exception e)
			{
				// The error is logged with the class name and this method's name and is not
				// rethrown, so callers see only a null or partly built result, never the exception
				// itself.
				LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
				return foodIngredientTomato;
			}
		}

		/// <summary>
		/// Returns nutrient rows for several food numbers at once, unscaled and rounded one by one.
		/// Through Number it also returns each row's FoodNumber in the same order. Number is
		/// appended to and not cleared, so position i among the entries added by this call names
		/// the food at position i of the returned list. FoodNumberAll is placed straight after IN,
		/// so it must already be a complete SQL list in parentheses. IDType 0 joins
		/// FoodIngredientChart on ID and any other value joins on FoodId.
		/// </summary>
		public List<FoodIngredientTomato> GetItemAll(string FoodNumberAll, Int32 IDType, ref List<string> Number)
		{
			NpgsqlCommand r_cmdExecCommand;
			NpgsqlDataReader r_dtrRecord;
			PosGreService cls = new PosGreService();
			String strQuery = "";

			// Both branches also select FoodIngredientChart.FoodGroupId, which FillDataRecord
			// reads so that RoundValue can apply its food-group rules to each row it maps.
			if (IDType == 0)
			{
				// SQL文章セット
				strQuery = "SELECT FoodIngredientChart.foodnumber, FoodIngredientChartTomato.*, FoodIngredientChart.FoodGroupId, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM (FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChart ON FoodIngredientChartTomato.Id = FoodIngredientChart.ID) " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChart.FoodID = FoodIngredientChartCar.FoodID " +
					"WHERE FoodIngredientChart.foodnumber IN " + FoodNumberAll;
			}
			else
			{
				// SQL文章セット
				strQuery = "SELECT FoodIngredientChart.foodnumber, FoodIngredientChartTomato.*, FoodIngredientChart.FoodGroupId, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM (FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChart ON FoodIngredientChartTomato.FoodId = FoodIngredientChart.FoodId) " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChart.FoodID = FoodIngredientChartCar.FoodID " +
					"WHERE FoodIngredientChart.foodnumber IN " + FoodNumberAll;
			}

			// Created before the try so that a query with no rows returns an empty list rather
			// than null.
			List<FoodIngredientTomato> foodIngredientTomatoList = new List<FoodIngredientTomato>();
			try
			{
				r_cmdExecCommand = cls.GetCommand(strQuery);
				using (r_dtrRecord = r_cmdExecCommand.ExecuteReader())
				{
					// HasRows only decides whether the loop is entered; with no rows Read would
					// return false at once anyway, so the result is the same empty list.
					if (r_dtrRecord.HasRows)
					{
						while (r_dtrRecord.Read())
						{
							FoodIngredientTomato foodIngredientTomato = null;
							// FoodNumber and the nutrient values come from the same Read, which
							// keeps each entry in Number paired with the list element added next.
							Number.Add(DBService.GetString("FoodNumber", "", r_dtrRecord));
							foodIngredientTomato = this.FillDataRecord(r_dtrRecord);
							// FillDataRecord already rounds, so this RoundValue rounds the same
							// instance a second time before it is stored in the list.
							foodIngredientTomatoList.Add(this.RoundValue(foodIngredientTomato));
						}
					}
					r_dtrRecord.Close();
				}
				r_cmdExecCommand.Dispose();

				// An empty list means the query ran and matched nothing, while null means it
				// failed, so callers have to tell the two apart.
				return foodIngredientTomatoList;
			}
			catch (System.Exception e)
			{
				LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
				// Null is returned instead of the partial list, but Number keeps any food numbers
				// already added before the failure.
				return null;
			}

		}


		/// <summary>
		/// IDによって栄養成分を返す
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public FoodIngredientTomato GetItem(Int32 ID, Int32 IDType)
		{
			// Returns one food's stored values, unscaled and rounded. IDType 0 filters on
			// FoodIngredientChart.ID and any other value filters on FoodIngredientChart.FoodID.
			// Both queries need matching rows in FoodIngredientChart and in
			// FoodIngredientChartCar, so a Tomato row that is missing from either table gives
			// null. A failure is logged, and the method then returns whatever had been mapped
			// before the error.
			NpgsqlCommand r_cmdExecCommand;
			NpgsqlDataReader r_dtrRecord;
			PosGreService cls = new PosGreService();
			String strQuery = "";

			// Unlike GetReportItem, this query selects FoodGroupId, so the CerealsCalorie and
			// AnimalProtein copies in RoundValue can apply to the returned object.
			if (IDType == 0)
			{
				// SQL文章セット
				strQuery = "Select FoodIngredientChartTomato.*, FoodIngredientChart.FoodGroupId, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM (FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChart ON FoodIngredientChartTomato.Id = FoodIngredientChart.ID) " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"Where FoodIngredientChart.ID = " + ID;
			}
			else
			{
				// SQL文章セット
				strQuery = "Select FoodIngredientChartTomato.*, FoodIngredientChart.FoodGroupId, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM (FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChart ON FoodIngredientChartTomato.FoodId = FoodIngredientChart.FoodId) " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"Where FoodIngredientChart.FoodID = " + ID;
			}

			FoodIngredientTomato foodIngredientTomato = null;
			FoodIngredientTomato ret = null;
			try
			{
				r_cmdExecCommand = cls.GetCommand(strQuery);
				using (r_dtrRecord = r_cmdExecCommand.ExecuteReader())
				{
					// Only the first returned row is mapped; any further matches are ignored
					// without a warning.
					if (r_dtrRecord.Read())
					{
						foodIngredientTomato = this.FillDataRecord(r_dtrRecord);
					}
					r_dtrRecord.Close();
				}
				r_cmdExecCommand.Dispose();

				// ret and foodIngredientTomato are the same object after this call, so the return
				// statement rounds that one instance once more.
				ret = this.RoundValue(foodIngredientTomato);
				return this.RoundValue(ret);
			}
			catch (System.Exception e)
			{
				LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
				return foodIngredientTomato;
			}
		}


		/// <summary>
		/// IDによって栄養成分を返す
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public FoodIngredientTomato GetItem(string ID, Int32 IDType)
		{
			// In this string overload the ID travels as the @ID parameter instead of being joined
			// into the SQL text. IDType 0 casts it to integer on the server and compares it with
			// FoodIngredientChartTomato.ID, so text that does not convert makes PostgreSQL raise
			// an error, which is logged and ends in a null return. Any other IDType compares it as
			// text with foodingredientchart.foodnumber.
			NpgsqlCommand r_cmdExecCommand;
			NpgsqlDataReader r_dtrRecord;
			PosGreService cls = new PosGreService();
			String strQuery = "";

			// IDType 0 joins only FoodIngredientChartCar, while the other branch also joins
			// foodingredientchart so that it can filter on foodnumber.
			if (IDType == 0)
			{
				// SQL文章セット
				strQuery = "Select FoodIngredientChartTomato.*, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"Where FoodIngredientChartTomato.ID = CAST(@ID AS integer)";
			}
			else
			{
				// SQL文章セット
				strQuery = "SELECT FoodIngredientChartTomato.*, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM (FoodIngredientChartTomato " +
					"INNER JOIN foodingredientchart ON FoodIngredientChartTomato.foodid = foodingredientchart.foodId) " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"WHERE " +
					" foodingredientchart.foodnumber = @ID";
			}

			FoodIngredientTomato foodIngredientTomato = null;
			FoodIngredientTomato ret = null;
			try
			{
				r_cmdExecCommand = cls.GetCommand(strQuery);
				// A null ID is sent as DBNull. In SQL a comparison with NULL is never true, so no
				// row matches and the method returns null.
				r_cmdExecCommand.Parameters.AddWithValue("@ID", (object)ID ?? DBNull.Value);
				using (r_dtrRecord = r_cmdExecCommand.ExecuteReader())
				{
					if (r_dtrRecord.Read())
					{
						foodIngredientTomato = this.FillDataRecord(r_dtrRecord);
					}
					r_dtrRecord.Close();
				}
				r_cmdExecCommand.Dispose();

				ret = this.RoundValue(foodIngredientTomato);

				return this.RoundValue(ret);
			}
			catch (System.Exception e)
			{
				LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
				return foodIngredientTomato;
			}

		}

		/// <summary>
		/// 栄養成分Listを取得
		/// </summary>
		/// <param name="foodIngredientList"></param>
		/// <returns></returns>
		public FoodIngredientTomato GetItem(List<FoodIngredient> foodIngredientList)
		{
			// 該当する成分を取得
			NpgsqlCommand r_cmdExecCommand;
			// Adds up the stored values of every food in foodIngredientList, running one query per
			// entry by FoodID. Each row found is summed into one running object by the
			// two-argument FillDataRecord, which creates that object on the first match. Entries
			// with no row are skipped. An empty list, or one where no food is found, returns null.
			// A null list throws inside the try, is logged, and also returns null. A FoodID listed
			// twice is counted twice.
			NpgsqlDataReader r_dtrRecord;
			PosGreService cls = new PosGreService();
			// Stays null until the first matching row, so "no food found" and "empty list" both
			// reach the caller as null.
			FoodIngredientTomato foodIngredientTomato = null;
			String strQuery = "";

			try
			{
				// Only FoodID is taken from each entry, so every food counts with its stored
				// values. For example, foods with Calorie 50 and 30 give a total Calorie of 80.
				foreach (FoodIngredient r_djnRecord in foodIngredientList)
				{
					strQuery = "SELECT FoodIngredientChartTomato.*, FoodIngredientChartCar.DietaryFiberGross AS DietaryFiberGrossCar " +
					"FROM FoodIngredientChartTomato " +
					"INNER JOIN FoodIngredientChartCar ON FoodIngredientChartTomato.FoodId = FoodIngredientChartCar.FoodId " +
					"Where FoodIngredientChartTomato.FoodID = " + r_djnRecord.FoodID.ToString();
					r_cmdExecCommand = cls.GetCommand(strQuery);

					using (r_dtrRecord = r_cmdExecCommand.ExecuteReader())
					{
						if (r_dtrRecord.Read())
						{
							// The running total is passed in and the returned reference is stored
							// back, so the first match creates the total and later matches add to
							// that same object.
							foodIngredientTomato = this.FillDataRecord(r_dtrRecord, foodIngredientTomato);
						}
						r_dtrRecord.Close();
					}
					// Each command is disposed inside the loop before the next food's query is
					// built and run.
					r_cmdExecCommand.Dispose();
				}

				// When nothing was found the total is still null, and RoundValue passes null
				// through unchanged.
				return this.RoundValue(foodIngredientTomato);
			}
			catch (System.Exception e)
			{
				LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
				// On failure this returns the sum of the foods added before the error, or null if
				// none had been found yet, rather than always null.
				return foodIngredientTomato;
			}
		}

		/// <summary>
		/// 栄養成分Listを取得
		/// </summary>
		/// <param name="foodIngredientTomatoList"></param>
		/// <returns></returns>
		public FoodIngredientTomato GetItem(List<FoodIngredientTomato> foodIngredientTomatoList)
		{
			// Adds already-loaded nutrient objects into one new total without touching the
			// database. Null gives null, and an empty list gives a fresh, rounded
			// FoodIngredientTomato with nothing added. Each element is rounded in place before it
			// is added, so the items in the caller's list change too. ID, FoodID, flags and
			// comments are not added, so the total keeps whatever a new instance holds for them.
			if (foodIngredientTomatoList == null) return null;

			FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();

			// The Count check only guards the loop; an empty list still reaches the final rounding
			// of the new instance.
			if (foodIngredientTomatoList.Count > 0)
			{
				foreach (FoodIngredientTomato foodIngredientTomato_1 in foodIngredientTomatoList)
				{
					// RoundValue returns the instance it receives, so foodIngredientTomato_2 is
					// the list element itself, not a copy.
					FoodIngredientTomato foodIngredientTomato_2 = this.RoundValue(foodIngredientTomato_1);
					// Sum writes into its first argument, so the total builds up in
					// foodIngredientTomato across the loop. For example, Calorie 75 and then 40
					// gives 115.
					this.Sum(foodIngredientTomato, foodIngredientTomato_2);
				}
			}

			return this.RoundValue(foodIngredientTomato);
		}


		/// <summary>
		/// 栄養成分を取得（１００ｇあたりの栄養成分を引数の量と定数から計算する）
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <param name="quantityConsumed"></param>
		/// <param name="retu"></param>
		/// <returns></returns>
		public FoodIngredientTomato GetItem(FoodIngredientTomato foodIngredientTomato, Double quantityConsumed, Double retu)
		{
			// Turns stored per-100 values into values for an eaten amount by dividing each field
			// by 100 and multiplying by quantityConsumed and retu. The object is changed in place
			// and returned, so calling this twice on the same instance scales it twice. For
			// example, Calorie 50 with quantityConsumed 150 and retu 0.8 gives 50 / 100 * 150 *
			// 0.8 = 60. ID, FoodID, flags and comments are left as they are.
			if (foodIngredientTomato == null)
			{
				// Returns a new object instead of null, so callers can add the result without
				// checking for null; it holds whatever a new FoodIngredientTomato holds.
				foodIngredientTomato = new FoodIngredientTomato();
				return foodIngredientTomato;
			}

			// Every operand is a double, so nothing is truncated. A quantityConsumed or retu of 0
			// sets every scaled field to 0.
			foodIngredientTomato.VitaminB1 = foodIngredientTomato.VitaminB1 / 100 * quantityConsumed * retu;
			foodIngredientTomato.Calorie = foodIngredientTomato.Calorie / 100 * quantityConsumed * retu;
			foodIngredientTomato.CaloriekJ = foodIngredientTomato.CaloriekJ / 100 * quantityConsumed * retu;
			foodIngredientTomato.Moisture = foodIngredientTomato.Moisture / 100 * quantityConsumed * retu;
			foodIngredientTomato.Protein = foodIngredientTomato.Protein / 100 * quantityConsumed * retu;
			foodIngredientTomato.Fat = foodIngredientTomato.Fat / 100 * quantityConsumed * retu;
			foodIngredientTomato.Carbohydrate = foodIngredientTomato.Carbohydrate / 100 * quantityConsumed * retu;
			foodIngredientTomato.Ash = foodIngredientTomato.Ash / 100 * quantityConsumed * retu;
			foodIngredientTomato.Sodium = foodIngredientTomato.Sodium / 100 * quantityConsumed * retu;
			foodIngredientTomato.Potassium = foodIngredientTomato.Potassium / 100 * quantityConsumed * retu;
			foodIngredientTomato.Calcium = foodIngredientTomato.Calcium / 100 * quantityConsumed * retu;
			foodIngredientTomato.Magnesium = foodIngredientTomato.Magnesium / 100 * quantityConsumed * retu;
			foodIngredientTomato.Phosphorus = foodIngredientTomato.Phosphorus / 100 * quantityConsumed * retu;
			foodIngredientTomato.Iron = foodIngredientTomato.Iron / 100 * quantityConsumed * retu;
			foodIngredientTomato.Zinc = foodIngredientTomato.Zinc / 100 * quantityConsumed * retu;
			foodIngredientTomato.Copper = foodIngredientTomato.Copper / 100 * quantityConsumed * retu;
			foodIngredientTomato.Retinol = foodIngredientTomato.Retinol / 100 * quantityConsumed * retu;
			foodIngredientTomato.Carotin = foodIngredientTomato.Carotin / 100 * quantityConsumed * retu;
			foodIngredientTomato.RetinolEquivalance = foodIngredientTomato.RetinolEquivalance / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminD = foodIngredientTomato.VitaminD / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminE = foodIngredientTomato.VitaminE / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminK = foodIngredientTomato.VitaminK / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminB2 = foodIngredientTomato.VitaminB2 / 100 * quantityConsumed * retu;
			foodIngredientTomato.Niacin = foodIngredientTomato.Niacin / 100 * quantityConsumed * retu;
			foodIngredientTomato.NiacinEquivalent = foodIngredientTomato.NiacinEquivalent / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminB6 = foodIngredientTomato.VitaminB6 / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminB12 = foodIngredientTomato.VitaminB12 / 100 * quantityConsumed * retu;
			foodIngredientTomato.FolicAcid = foodIngredientTomato.FolicAcid / 100 * quantityConsumed * retu;
			foodIngredientTomato.PantothenicAcid = foodIngredientTomato.PantothenicAcid / 100 * quantityConsumed * retu;
			foodIngredientTomato.VitaminC = foodIngredientTomato.VitaminC / 100 * quantityConsumed * retu;
			foodIngredientTomato.FattyAcidSaturation = foodIngredientTomato.FattyAcidSaturation / 100 * quantityConsumed * retu;
			foodIngredientTomato.Cholestrol = foodIngredientTomato.Cholestrol / 100 * quantityConsumed * retu;
			// DietaryFiberGross and Sugariness are scaled here like the other fields. The fill
			// methods never set DietaryFiberGross from the row, and they compute Sugariness
			// instead of reading it.
			foodIngredientTomato.DietaryFiberGross = foodIngredientTomato.DietaryFiberGross / 100 * quantityConsumed * retu;
			foodIngredientTomato.SaltSuitableQuantity = foodIngredientTomato.SaltSuitableQuantity / 100 * quantityConsumed * retu;
			foodIngredientTomato.Manganese = foodIngredientTomato.Manganese / 100 * quantityConsumed * retu;
			foodIngredientTomato.CarotinAlpha = foodIngredientTomato.CarotinAlpha / 100 * quantityConsumed * retu;
			foodIngredientTomato.CarotinBeta = foodIngredientTomato.CarotinBeta / 100 * quantityConsumed * retu;
			foodIngredientTomato.Criptokisantin = foodIngredientTomato.Criptokisantin / 100 * quantityConsumed * retu;
			foodIngredientTomato.BetaCarotinEquivalence = foodIngredientTomato.BetaCarotinEquivalence / 100 * quantityConsumed * retu;
			foodIngredientTomato.TocopherolAlpha = foodIngredientTomato.TocopherolAlpha / 100 * quantityConsumed * retu;
			foodIngredientTomato.TocopherolBeta = foodIngredientTomato.TocopherolBeta / 100 * quantityConsumed * retu;
			foodIngredientTomato.TocopherolGamma = foodIngredientTomato.TocopherolGamma / 100 * quantityConsumed * retu;
			foodIngredientTomato.TocopherolDelta = foodIngredientTomato.TocopherolDelta / 100 * quantityConsumed * retu;
			foodIngredientTomato.CerealsCalorie = foodIngredientTomato.CerealsCalorie / 100 * quantityConsumed * retu;
			foodIngredientTomato.AnimalProtein = foodIngredientTomato.AnimalProtein / 100 * quantityConsumed * retu;
			foodIngredientTomato.AminoAcidProtein = foodIngredientTomato.AminoAcidProtein / 100 * quantityConsumed * retu;
			foodIngredientTomato.Triacylglycerol = foodIngredientTomato.Triacylglycerol / 100 * quantityConsumed * retu;
			foodIngredientTomato.Iodine = foodIngredientTomato.Iodine / 100 * quantityConsumed * retu;
			foodIngredientTomato.Selenium = foodIngredientTomato.Selenium / 100 * quantityConsumed * retu;
			foodIngredientTomato.Chromium = foodIngredientTomato.Chromium / 100 * quantityConsumed * retu;
			foodIngredientTomato.Moriputen = foodIngredientTomato.Moriputen / 100 * quantityConsumed * retu;
			foodIngredientTomato.Piochin = foodIngredientTomato.Piochin / 100 * quantityConsumed * retu;
			foodIngredientTomato.Choavlm = foodIngredientTomato.Choavlm / 100 * quantityConsumed * retu;
			foodIngredientTomato.Alc = foodIngredientTomato.Alc / 100 * quantityConsumed * retu;
			foodIngredientTomato.Nitra = foodIngredientTomato.Nitra / 100 * quantityConsumed * retu;
			foodIngredientTomato.Thebrn = foodIngredientTomato.Thebrn / 100 * quantityConsumed * retu;
			foodIngredientTomato.Caffn = foodIngredientTomato.Caffn / 100 * quantityConsumed * retu;
			foodIngredientTomato.Tan = foodIngredientTomato.Tan / 100 * quantityConsumed * retu;
			foodIngredientTomato.Polyphent = foodIngredientTomato.Polyphent / 100 * quantityConsumed * retu;
			foodIngredientTomato.Aceac = foodIngredientTomato.Aceac / 100 * quantityConsumed * retu;
			foodIngredientTomato.CookingOil = foodIngredientTomato.CookingOil / 100 * quantityConsumed * retu;
			foodIngredientTomato.Oa = foodIngredientTomato.Oa / 100 * quantityConsumed * retu;
			foodIngredientTomato.Suiyousei = foodIngredientTomato.Suiyousei / 100 * quantityConsumed * retu;
			foodIngredientTomato.Nansyoukasei = foodIngredientTomato.Nansyoukasei / 100 * quantityConsumed * retu;
			foodIngredientTomato.Situryoutansui = foodIngredientTomato.Situryoutansui / 100 * quantityConsumed * retu;
			foodIngredientTomato.Sasihikitansui = foodIngredientTomato.Sasihikitansui / 100 * quantityConsumed * retu;
			foodIngredientTomato.Toualc = foodIngredientTomato.Toualc / 100 * quantityConsumed * retu;
			foodIngredientTomato.Sugariness = foodIngredientTomato.Sugariness / 100 * quantityConsumed * retu;

			// After scaling, the values are rounded, and any vitamin E, beta-carotene equivalent
			// or retinol equivalent that is now zero is rebuilt from its parts by RoundValue.
			return RoundValue(foodIngredientTomato);
		}

		/// <summary>
		/// 栄養成分を保存
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <returns></returns>
		public FoodIngredientTomato Save(FoodIngredientTomato foodIngredientTomato)
		{
			// Writes one nutrient row: it inserts when the lookup GetItem(FoodID, 1) finds nothing
			// and updates otherwise. That lookup returns null both when no row matches and when
			// its own query fails and is logged, so either case leads to the insert branch. The
			// saved object is returned with ID filled in. Any error here is logged and gives null.
			// The lookup's result is rounded, but the object being saved is written with its
			// values exactly as given.
			PosGreService cls = new PosGreService();

			try
			{
				string strQuery = "";

				FoodIngredientTomato existingTomato = this.GetItem(foodIngredientTomato.FoodID, 1);
				if (existingTomato == null)
				{
					// A new row takes its FoodID as its ID, so ID and FoodID are equal for rows
					// inserted here; for example, FoodID 1201 gets ID 1201.
					foodIngredientTomato.ID = foodIngredientTomato.FoodID;
					strQuery = GetInsertQuery(foodIngredientTomato);
				}
				else
				{
					// An existing row keeps its own ID, which GetUpdateQuery uses in its WHERE
					// clause. The update therefore reaches the row the lookup found, even if that
					// row's ID differs from FoodID.
					foodIngredientTomato.ID = existingTomato.ID;
					strQuery = GetUpdateQuery(foodIngredientTomato);
				}

				NpgsqlCommand cmd = cls.GetCommand(strQuery);
				// The count of affected rows is not checked, so an update that matches nothing
				// still returns the object as if it had been saved.
				cmd.ExecuteNonQuery();
				cmd.Dispose();

				// The returned object is the argument itself, now carrying the ID that went into
				// the SQL.
				return foodIngredientTomato;
			}
			catch (System.Exception e)
			{
				LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
				// Null signals a failure anywhere in the lookup, the query building or the
				// execution; the details go only to the log.
				return null;
			}
		}



		/// <summary>
		/// 栄養成分を集計
		/// </summary>
		/// <param name="reportData"></param>
		/// <param name="foodIngredientTomato_2"></param>
		public void ReportSum(ref FoodKbnReportData reportData, FoodIngredientTomato foodIngredientTomato_2, FoodIngredientFatty foodIngredientFatty, Double QuantityConsumed)
		{

			// Adds one food's values into the running report total in reportData. QuantityConsumed
			// is added as given, the nutrient fields come from foodIngredientTomato_2 after
			// rounding, and the three fatty-acid fields come from foodIngredientFatty instead. A
			// null reportData or foodIngredientTomato_2 makes this a no-op, but
			// foodIngredientFatty is not checked and must not be null. DietaryFiberGross and the
			// fiber solubility fields are not added here.
			if (reportData == null || foodIngredientTomato_2 == null)
			{
				return;
			}

			// RoundValue rounds the caller's object in place, so the item passed in is changed as
			// well as added to the total.
			foodIngredientTomato_2 = this.RoundValue(foodIngredientTomato_2);

			// The quantity is summed too, so the report carries the total amount eaten; for
			// example, 150 and 80 give 230.
			reportData.QuantityConsumed = reportData.QuantityConsumed + QuantityConsumed;
			reportData.VitaminB1 = reportData.VitaminB1 + foodIngredientTomato_2.VitaminB1;
			reportData.Calorie = reportData.Calorie + foodIngredientTomato_2.Calorie;
			reportData.CalorieKJ = reportData.CalorieKJ + foodIngredientTomato_2.CaloriekJ;
			reportData.Moisture = reportData.Moisture + foodIngredientTomato_2.Moisture;
			reportData.Protein = reportData.Protein + foodIngredientTomato_2.Protein;
			reportData.Fat = reportData.Fat + foodIngredientTomato_2.Fat;
			reportData.CarboHydrate = reportData.CarboHydrate + foodIngredientTomato_2.Carbohydrate;
			reportData.Ash = reportData.Ash + foodIngredientTomato_2.Ash;
			reportData.Sodium = reportData.Sodium + foodIngredientTomato_2.Sodium;
			reportData.Potassium = reportData.Potassium + foodIngredientTomato_2.Potassium;
			reportData.Calcium = reportData.Calcium + foodIngredientTomato_2.Calcium;
			reportData.Magnesium = reportData.Magnesium + foodIngredientTomato_2.Magnesium;
			reportData.Phosphorus = reportData.Phosphorus + foodIngredientTomato_2.Phosphorus;
			reportData.Iron = reportData.Iron + foodIngredientTomato_2.Iron;
			reportData.Zinc = reportData.Zinc + foodIngredientTomato_2.Zinc;
			reportData.Copper = reportData.Copper + foodIngredientTomato_2.Copper;
			reportData.Retinol = reportData.Retinol + foodIngredientTomato_2.Retinol;
			reportData.Carotin = reportData.Carotin + foodIngredientTomato_2.Carotin;
			reportData.RetinolEquivalance = reportData.RetinolEquivalance + foodIngredientTomato_2.RetinolEquivalance;
			reportData.VitaminD = reportData.VitaminD + foodIngredientTomato_2.VitaminD;
			reportData.VitaminE = reportData.VitaminE + foodIngredientTomato_2.VitaminE;
			reportData.VitaminK = reportData.VitaminK + foodIngredientTomato_2.VitaminK;
			reportData.VitaminB2 = reportData.VitaminB2 + foodIngredientTomato_2.VitaminB2;
			reportData.Niacin = reportData.Niacin + foodIngredientTomato_2.Niacin;
			reportData.NiacinEquivalent = reportData.NiacinEquivalent + foodIngredientTomato_2.NiacinEquivalent;
			reportData.VitaminB6 = reportData.VitaminB6 + foodIngredientTomato_2.VitaminB6;
			reportData.VitaminB12 = reportData.VitaminB12 + foodIngredientTomato_2.VitaminB12;
			reportData.FolicAcid = reportData.FolicAcid + foodIngredientTomato_2.FolicAcid;
			reportData.PantothenicAcid = reportData.PantothenicAcid + foodIngredientTomato_2.PantothenicAcid;
			reportData.VitaminC = reportData.VitaminC + foodIngredientTomato_2.VitaminC;

			//*******脂肪酸は脂質のデータから集計する******
			reportData.FattyAcidSaturation = reportData.FattyAcidSaturation + foodIngredientFatty.FattyAcidSaturation;
			// FattyAcidMonobalency and FattyAcidPolyvalence come only from the fatty-acid object;
			// the FattyAcidSaturation on foodIngredientTomato_2 is not used in this sum.
			reportData.FattyAcidMonobalency = reportData.FattyAcidMonobalency + foodIngredientFatty.FattyAcidMonobalency;
			reportData.FattyAcidPolyvalence = reportData.FattyAcidPolyvalence + foodIngredientFatty.FattyAcidPolyvalence;

			reportData.Cholestrol = reportData.Cholestrol + foodIngredientTomato_2.Cholestrol;
			reportData.SaltSuitableQuantity = reportData.SaltSuitableQuantity + foodIngredientTomato_2.SaltSuitableQuantity;
			reportData.Manganese = reportData.Manganese + foodIngredientTomato_2.Manganese;
			reportData.CarotinAlpha = reportData.CarotinAlpha + foodIngredientTomato_2.CarotinAlpha;
			reportData.CarotinBeta = reportData.CarotinBeta + foodIngredientTomato_2.CarotinBeta;
			reportData.Criptokisantin = reportData.Criptokisantin + foodIngredientTomato_2.Criptokisantin;
			reportData.BetaCarotinEquivalence = reportData.BetaCarotinEquivalence + foodIngredientTomato_2.BetaCarotinEquivalence;
			reportData.TocopherolAlpha = reportData.TocopherolAlpha + foodIngredientTomato_2.TocopherolAlpha;
			reportData.TocopherolBeta = reportData.TocopherolBeta + foodIngredientTomato_2.TocopherolBeta;
			reportData.TocopherolGamma = reportData.TocopherolGamma + foodIngredientTomato_2.TocopherolGamma;
			reportData.TocopherolDelta = reportData.TocopherolDelta + foodIngredientTomato_2.TocopherolDelta;
			reportData.CerealsCalorie = reportData.CerealsCalorie + foodIngredientTomato_2.CerealsCalorie;
			reportData.AnimalProtein = reportData.AnimalProtein + foodIngredientTomato_2.AnimalProtein;
			reportData.AminoAcidProtein = reportData.AminoAcidProtein + foodIngredientTomato_2.AminoAcidProtein;
			reportData.Triacylglycerol = reportData.Triacylglycerol + foodIngredientTomato_2.Triacylglycerol;
			reportData.Iodine = reportData.Iodine + foodIngredientTomato_2.Iodine;
			reportData.Selenium = reportData.Selenium + foodIngredientTomato_2.Selenium;
			reportData.Chromium = reportData.Chromium + foodIngredientTomato_2.Chromium;
			reportData.Moriputen = reportData.Moriputen + foodIngredientTomato_2.Moriputen;
			reportData.Piochin = reportData.Piochin + foodIngredientTomato_2.Piochin;
			reportData.Sugariness = reportData.Sugariness + foodIngredientTomato_2.Sugariness;
			reportData.Choavlm = reportData.Choavlm + foodIngredientTomato_2.Choavlm;
			reportData.Alc = reportData.Alc + foodIngredientTomato_2.Alc;
			reportData.Nitra = reportData.Nitra + foodIngredientTomato_2.Nitra;
			reportData.Thebrn = reportData.Thebrn + foodIngredientTomato_2.Thebrn;
			reportData.Caffn = reportData.Caffn + foodIngredientTomato_2.Caffn;
			reportData.Tan = reportData.Tan + foodIngredientTomato_2.Tan;
			reportData.Polyphent = reportData.Polyphent + foodIngredientTomato_2.Polyphent;
			reportData.Aceac = reportData.Aceac + foodIngredientTomato_2.Aceac;
			reportData.CookingOil = reportData.CookingOil + foodIngredientTomato_2.CookingOil;
			reportData.Oa = reportData.Oa + foodIngredientTomato_2.Oa;
			reportData.Suiyousei = reportData.Suiyousei + foodIngredientTomato_2.Suiyousei;
			reportData.Nansyoukasei = reportData.Nansyoukasei + foodIngredientTomato_2.Nansyoukasei;
			reportData.Situryoutansui = reportData.Situryoutansui + foodIngredientTomato_2.Situryoutansui;
			reportData.Sasihikitansui = reportData.Sasihikitansui + foodIngredientTomato_2.Sasihikitansui;
			reportData.Toualc = reportData.Toualc + foodIngredientTomato_2.Toualc;
		}

		/// <summary>
		/// 栄養成分
		/// </summary>
		/// <param name="ReportData"></param>
		/// <param name="MenuNum"></param>
		/// <returns></returns>
		public FoodKbnReportData ReportCalc(FoodKbnReportData ReportData, int MenuNum)
		{
			// Turns a summed report into a per-menu average by dividing each listed field of
			// ReportData by MenuNum in place. For example, Calorie 1800 with MenuNum 3 becomes
			// 600. The int MenuNum is promoted to double, so a MenuNum of 0 gives Infinity, or NaN
			// where the total is 0, instead of an exception. QuantityConsumed, Suiyousei,
			// Nansyoukasei, Situryoutansui, Sasihikitansui and Toualc are not divided and keep
			// their summed values.
			FoodKbnReportData ret = new FoodKbnReportData();

			// Each field is overwritten by its own average, so calling this twice on the same
			// object divides twice.
			ReportData.VitaminB1 = ReportData.VitaminB1 / MenuNum;
			ReportData.Calorie = ReportData.Calorie / MenuNum;
			ReportData.CalorieKJ = ReportData.CalorieKJ / MenuNum;
			ReportData.Moisture = ReportData.Moisture / MenuNum;
			ReportData.Protein = ReportData.Protein / MenuNum;
			ReportData.Fat = ReportData.Fat / MenuNum;
			ReportData.CarboHydrate = ReportData.CarboHydrate / MenuNum;
			ReportData.Ash = ReportData.Ash / MenuNum;
			ReportData.Sodium = ReportData.Sodium / MenuNum;
			ReportData.Potassium = ReportData.Potassium / MenuNum;
			ReportData.Calcium = ReportData.Calcium / MenuNum;
			ReportData.Magnesium = ReportData.Magnesium / MenuNum;
			ReportData.Phosphorus = ReportData.Phosphorus / MenuNum;
			ReportData.Iron = ReportData.Iron / MenuNum;
			ReportData.Zinc = ReportData.Zinc / MenuNum;
			ReportData.Copper = ReportData.Copper / MenuNum;
			ReportData.Retinol = ReportData.Retinol / MenuNum;
			ReportData.Carotin = ReportData.Carotin / MenuNum;
			ReportData.RetinolEquivalance = ReportData.RetinolEquivalance / MenuNum;
			ReportData.VitaminD = ReportData.VitaminD / MenuNum;
			ReportData.VitaminE = ReportData.VitaminE / MenuNum;
			ReportData.VitaminK = ReportData.VitaminK / MenuNum;
			ReportData.VitaminB2 = ReportData.VitaminB2 / MenuNum;
			ReportData.Niacin = ReportData.Niacin / MenuNum;
			ReportData.NiacinEquivalent = ReportData.NiacinEquivalent / MenuNum;
			ReportData.VitaminB6 = ReportData.VitaminB6 / MenuNum;
			ReportData.VitaminB12 = ReportData.VitaminB12 / MenuNum;
			ReportData.FolicAcid = ReportData.FolicAcid / MenuNum;
			ReportData.PantothenicAcid = ReportData.PantothenicAcid / MenuNum;
			ReportData.VitaminC = ReportData.VitaminC / MenuNum;
			ReportData.FattyAcidSaturation = ReportData.FattyAcidSaturation / MenuNum;
			ReportData.FattyAcidMonobalency = ReportData.FattyAcidMonobalency / MenuNum;
			ReportData.FattyAcidPolyvalence = ReportData.FattyAcidPolyvalence / MenuNum;
			ReportData.Cholestrol = ReportData.Cholestrol / MenuNum;
			// The fiber fields are divided here even though ReportSum does not add them, so each
			// ends up as the value the object already carried, divided by MenuNum.
			ReportData.DietaryFiberGross = ReportData.DietaryFiberGross / MenuNum;
			ReportData.HighDietaryFiberWaterSolubility = ReportData.HighDietaryFiberWaterSolubility / MenuNum;
			ReportData.LowDietaryFiberWaterSolubility = ReportData.LowDietaryFiberWaterSolubility / MenuNum;
			ReportData.DietaryFiberInsolubility = ReportData.DietaryFiberInsolubility / MenuNum;
			ReportData.SaltSuitableQuantity = ReportData.SaltSuitableQuantity / MenuNum;
			ReportData.Manganese = ReportData.Manganese / MenuNum;
			ReportData.CarotinAlpha = ReportData.CarotinAlpha / MenuNum;
			ReportData.CarotinBeta = ReportData.CarotinBeta / MenuNum;
			ReportData.Criptokisantin = ReportData.Criptokisantin / MenuNum;
			ReportData.BetaCarotinEquivalence = ReportData.BetaCarotinEquivalence / MenuNum;
			ReportData.TocopherolAlpha = ReportData.TocopherolAlpha / MenuNum;
			ReportData.TocopherolBeta = ReportData.TocopherolBeta / MenuNum;
			ReportData.TocopherolGamma = ReportData.TocopherolGamma / MenuNum;
			ReportData.TocopherolDelta = ReportData.TocopherolDelta / MenuNum;
			ReportData.CerealsCalorie = ReportData.CerealsCalorie / MenuNum;
			ReportData.AnimalProtein = ReportData.AnimalProtein / MenuNum;
			ReportData.AminoAcidProtein = ReportData.AminoAcidProtein / MenuNum;
			ReportData.Triacylglycerol = ReportData.Triacylglycerol / MenuNum;
			ReportData.Iodine = ReportData.Iodine / MenuNum;
			ReportData.Selenium = ReportData.Selenium / MenuNum;
			ReportData.Chromium = ReportData.Chromium / MenuNum;
			ReportData.Moriputen = ReportData.Moriputen / MenuNum;
			ReportData.Piochin = ReportData.Piochin / MenuNum;
			ReportData.Sugariness = ReportData.Sugariness / MenuNum;
			ReportData.Choavlm = ReportData.Choavlm / MenuNum;
			ReportData.Alc = ReportData.Alc / MenuNum;
			ReportData.Nitra = ReportData.Nitra / MenuNum;
			ReportData.Thebrn = ReportData.Thebrn / MenuNum;
			ReportData.Caffn = ReportData.Caffn / MenuNum;
			ReportData.Tan = ReportData.Tan / MenuNum;
			ReportData.Polyphent = ReportData.Polyphent / MenuNum;
			ReportData.Aceac = ReportData.Aceac / MenuNum;
			ReportData.CookingOil = ReportData.CookingOil / MenuNum;
			ReportData.Oa = ReportData.Oa / MenuNum;

			// ret and ReportData refer to the same instance from here on, so the caller gets back
			// the object it passed in, holding the divided values.
			ret = ReportData;
			// 四捨五入処理
			ReportData = this.ReportRoundValue(ReportData);

			return ret;
		}

		/// <summary>
		/// 四捨五入処理
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <returns></returns>
		public FoodKbnReportData ReportRoundValue(FoodKbnReportData foodIngredientTomato)
		{
			// Builds a new FoodKbnReportData with rounded copies of the input's fields and leaves
			// the input unchanged; null returns null. FoodID, FoodGroupID, QuantityConsumed,
			// CerealsCalorie and AnimalProtein are copied without rounding. Fields not listed,
			// such as Suiyousei or Toualc, keep whatever a new instance holds. After copying, it
			// rebuilds vitamin E, beta-carotene equivalent and retinol equivalent when they are
			// zero, then applies the food-group copies.
			FoodKbnReportData ret = new FoodKbnReportData();

			if (foodIngredientTomato == null)
			{
				return foodIngredientTomato;
			}

			// This instance supplies, for each nutrient, the second argument to MathService.Round,
			// so changing how a field rounds means changing fintIngredientTomato, not this method.
			fintIngredientTomato fint = new fintIngredientTomato();

			{
				ret.VitaminB1 = MathService.Round(foodIngredientTomato.VitaminB1, fint.VitaminB1);
				ret.Calorie = MathService.Round(foodIngredientTomato.Calorie, fint.Calorie);
				// The report type spells this field CalorieKJ while the nutrient types use
				// CaloriekJ; each side keeps its own spelling, so renaming one breaks this
				// mapping.
				ret.CalorieKJ = MathService.Round(foodIngredientTomato.CalorieKJ, fint.CaloriekJ);
				ret.Moisture = MathService.Round(foodIngredientTomato.Moisture, fint.Moisture);
				ret.Protein = MathService.Round(foodIngredientTomato.Protein, fint.Protein);
				ret.Fat = MathService.Round(foodIngredientTomato.Fat, fint.Fat);
				ret.CarboHydrate = MathService.Round(foodIngredientTomato.CarboHydrate, fint.Carbohydrate);
				ret.Ash = MathService.Round(foodIngredientTomato.Ash, fint.Ash);
				ret.Sodium = MathService.Round(foodIngredientTomato.Sodium, fint.Sodium);
				ret.Potassium = MathService.Round(foodIngredientTomato.Potassium, fint.Potassium);
				ret.Calcium = MathService.Round(foodIngredientTomato.Calcium, fint.Calcium);
				ret.Magnesium = MathService.Round(foodIngredientTomato.Magnesium, fint.Magnesium);
				ret.Phosphorus = MathService.Round(foodIngredientTomato.Phosphorus, fint.Phosphorus);
				ret.Iron = MathService.Round(foodIngredientTomato.Iron, fint.Iron);
				ret.Zinc = MathService.Round(foodIngredientTomato.Zinc, fint.Zinc);
				ret.Copper = MathService.Round(foodIngredientTomato.Copper, fint.Copper);
				ret.Retinol = MathService.Round(foodIngredientTomato.Retinol, fint.Retinol);
				ret.Carotin = MathService.Round(foodIngredientTomato.Carotin, fint.Carotin);
				ret.RetinolEquivalance = MathService.Round(foodIngredientTomato.RetinolEquivalance, fint.RetinolEquivalance);
				ret.VitaminD = MathService.Round(foodIngredientTomato.VitaminD, fint.VitaminD);
				ret.VitaminE = MathService.Round(foodIngredientTomato.VitaminE, fint.VitaminE);
				ret.VitaminK = MathService.Round(foodIngredientTomato.VitaminK, fint.VitaminK);
				ret.VitaminB2 = MathService.Round(foodIngredientTomato.VitaminB2, fint.VitaminB2);
				ret.Niacin = MathService.Round(foodIngredientTomato.Niacin, fint.Niacin);
				ret.NiacinEquivalent = MathService.Round(foodIngredientTomato.NiacinEquivalent, fint.NiacinEquivalent);
				ret.VitaminB6 = MathService.Round(foodIngredientTomato.VitaminB6, fint.VitaminB6);
				ret.VitaminB12 = MathService.Round(foodIngredientTomato.VitaminB12, fint.VitaminB12);
				ret.FolicAcid = MathService.Round(foodIngredientTomato.FolicAcid, fint.FolicAcid);
				ret.PantothenicAcid = MathService.Round(foodIngredientTomato.PantothenicAcid, fint.PantothenicAcid);
				ret.VitaminC = MathService.Round(foodIngredientTomato.VitaminC, fint.VitaminC);
				ret.FattyAcidSaturation = MathService.Round(foodIngredientTomato.FattyAcidSaturation, fint.FattyAcidSaturation);
				ret.FattyAcidMonobalency = MathService.Round(foodIngredientTomato.FattyAcidMonobalency, fint.FattyAcidMonobalency);
				ret.FattyAcidPolyvalence = MathService.Round(foodIngredientTomato.FattyAcidPolyvalence, fint.FattyAcidPolyvalence);
				ret.Cholestrol = MathService.Round(foodIngredientTomato.Cholestrol, fint.Cholestrol);
				ret.DietaryFiberGross = MathService.Round(foodIngredientTomato.DietaryFiberGross, fint.DietaryFiberGross);
				ret.HighDietaryFiberWaterSolubility = MathService.Round(foodIngredientTomato.HighDietaryFiberWaterSolubility, fint.HighDietaryFiberWaterSolubility);
				ret.LowDietaryFiberWaterSolubility = MathService.Round(foodIngredientTomato.LowDietaryFiberWaterSolubility, fint.LowDietaryFiberWaterSolubility);
				ret.DietaryFiberInsolubility = MathService.Round(foodIngredientTomato.DietaryFiberInsolubility, fint.DietaryFiberInsolubility);
				ret.SaltSuitableQuantity = MathService.Round(foodIngredientTomato.SaltSuitableQuantity, fint.SaltSuitableQuantity);
				ret.Manganese = MathService.Round(foodIngredientTomato.Manganese, fint.Manganese);
				ret.CarotinAlpha = MathService.Round(foodIngredientTomato.CarotinAlpha, fint.CarotinAlpha);
				ret.CarotinBeta = MathService.Round(foodIngredientTomato.CarotinBeta, fint.CarotinBeta);
				ret.Criptokisantin = MathService.Round(foodIngredientTomato.Criptokisantin, fint.Criptokisantin);
				ret.BetaCarotinEquivalence = MathService.Round(foodIngredientTomato.BetaCarotinEquivalence, fint.BetaCarotinEquivalence);
				ret.TocopherolAlpha = MathService.Round(foodIngredientTomato.TocopherolAlpha, fint.TocopherolAlpha);
				ret.TocopherolBeta = MathService.Round(foodIngredientTomato.TocopherolBeta, fint.TocopherolBeta);
				ret.TocopherolGamma = MathService.Round(foodIngredientTomato.TocopherolGamma, fint.TocopherolGamma);
				ret.TocopherolDelta = MathService.Round(foodIngredientTomato.TocopherolDelta, fint.TocopherolDelta);
				ret.AminoAcidProtein = MathService.Round(foodIngredientTomato.AminoAcidProtein, fint.AminoAcidProtein);
				ret.Triacylglycerol = MathService.Round(foodIngredientTomato.Triacylglycerol, fint.Triacylglycerol);
				ret.Iodine = MathService.Round(foodIngredientTomato.Iodine, fint.Iodine);
				ret.Selenium = MathService.Round(foodIngredientTomato.Selenium, fint.Selenium);
				ret.Chromium = MathService.Round(foodIngredientTomato.Chromium, fint.Chromium);
				ret.Moriputen = MathService.Round(foodIngredientTomato.Moriputen, fint.Moriputen);
				ret.Piochin = MathService.Round(foodIngredientTomato.Piochin, fint.Piochin);
				ret.Sugariness = MathService.Round(foodIngredientTomato.Sugariness, fint.Sugariness);
				ret.Choavlm = MathService.Round(foodIngredientTomato.Choavlm, fint.Choavlm);
				ret.Alc = MathService.Round(foodIngredientTomato.Alc, fint.Alc);
				ret.Nitra = MathService.Round(foodIngredientTomato.Nitra, fint.Nitra);
				ret.Thebrn = MathService.Round(foodIngredientTomato.Thebrn, fint.Thebrn);
				ret.Caffn = MathService.Round(foodIngredientTomato.Caffn, fint.Caffn);
				ret.Tan = MathService.Round(foodIngredientTomato.Tan, fint.Tan);
				ret.Polyphent = MathService.Round(foodIngredientTomato.Polyphent, fint.Polyphent);
				ret.Aceac = MathService.Round(foodIngredientTomato.Aceac, fint.Aceac);
				ret.CookingOil = MathService.Round(foodIngredientTomato.CookingOil, fint.CookingOil);
				ret.Oa = MathService.Round(foodIngredientTomato.Oa, fint.Oa);
				// FoodID and FoodGroupID are copied before the derived steps so that the
				// food-group rules at the end can read them from ret.
				ret.FoodID = foodIngredientTomato.FoodID;
				ret.FoodGroupID = foodIngredientTomato.FoodGroupID;
				// QuantityConsumed, CerealsCalorie and AnimalProtein are copied as they are,
				// without rounding. The last two may still be overwritten by the group rules
				// below.
				ret.QuantityConsumed = foodIngredientTomato.QuantityConsumed;
				ret.CerealsCalorie = foodIngredientTomato.CerealsCalorie;
				ret.AnimalProtein = foodIngredientTomato.AnimalProtein;


				// A zero vitamin E is treated as missing and rebuilt from the rounded tocopherols:
				// all of alpha, 40% of beta, 10% of gamma and 1% of delta. For example, alpha 1.0,
				// beta 0.5, gamma 2.0 and delta 1.0 give 1.0 + 0.2 + 0.2 + 0.01 = 1.41 before
				// rounding. If all four tocopherols are zero, the field stays zero.
				if (ret.VitaminE == 0)
				{
					ret.VitaminE = ret.TocopherolAlpha +
						ret.TocopherolBeta * 40 / 100 +
						ret.TocopherolGamma * 10 / 100 +
						ret.TocopherolDelta * 1 / 100;
				}
				// Rounded after the possible rebuild, so a stored value and a rebuilt value both
				// end up with the same rounding setting.
				ret.VitaminE = MathService.Round(ret.VitaminE, fint.VitaminE);

				// A zero equivalent is rebuilt as CarotinBeta plus half of CarotinAlpha plus half
				// of Criptokisantin; for example, 100 + 20 / 2 + 10 / 2 = 115.
				if (ret.BetaCarotinEquivalence == 0)
				{
					ret.BetaCarotinEquivalence = ret.CarotinBeta + ret.CarotinAlpha * 1 / 2 + ret.Criptokisantin * 1 / 2;
				}
				ret.BetaCarotinEquivalence = MathService.Round(ret.BetaCarotinEquivalence, fint.BetaCarotinEquivalence);

				// The order matters here: the rebuilt retinol equivalent uses the final
				// BetaCarotinEquivalence settled just above. For example, Retinol 10 with an
				// equivalent of 120 gives 10 + 120 / 12 = 20. Swapping the two blocks would use an
				// equivalent that is still zero.
				if (ret.RetinolEquivalance == 0)
				{
					ret.RetinolEquivalance = ret.Retinol + ret.BetaCarotinEquivalence * 1 / 12;
				}
				ret.RetinolEquivalance = MathService.Round(ret.RetinolEquivalance, fint.RetinolEquivalance);

				// The group rules apply only when FoodID is positive. When FoodGroupID is 0, a new
				// FoodIngredientDL is created and disposed just for this one lookup.
				if (ret.FoodID > 0)
				{
					if (ret.FoodGroupID == 0)
					{
						using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
						{
							ret.FoodGroupID = foodIngredientDL.GetFoodGroupID(ret.FoodID);
						}
					}
					// Groups 10 to 13 copy the rounded Protein into AnimalProtein, and group 1
					// copies the rounded Calorie into CerealsCalorie, overwriting the values
					// copied from the input. Any other group leaves both as they were copied.
					switch (ret.FoodGroupID)
					{
						case 10:
						case 11:
						case 12:
						case 13:
							ret.AnimalProtein = ret.Protein;
							break;
						case 1:
							ret.CerealsCalorie = ret.Calorie;
							break;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 栄養成分を合算
		/// </summary>
		/// <param name="foodIngredientTomato_1"></param>
		/// <param name="foodIngredientTomato_2"></param>
		public void Sum(FoodIngredientTomato foodIngredientTomato_1, FoodIngredientTomato foodIngredientTomato_2)
		{

			// Adds every nutrient of foodIngredientTomato_2 into foodIngredientTomato_1, which is
			// changed in place. The caller sees the total through its own reference because
			// RoundValue hands back the same instance. Both objects are rounded before adding, so
			// the second argument changes too. A null in either argument makes this a no-op. ID,
			// FoodID, FoodGroupID, flags and comments are not added. Unlike Sum2, this includes
			// FattyAcidSaturation and DietaryFiberGross.
			if (foodIngredientTomato_1 == null || foodIngredientTomato_2 == null)
			{
				return;
			}

			// Reassigning the parameter does not change the caller's variable; the sum reaches the
			// caller only because RoundValue returns the object it received.
			foodIngredientTomato_1 = this.RoundValue(foodIngredientTomato_1);
			foodIngredientTomato_2 = this.RoundValue(foodIngredientTomato_2);

			foodIngredientTomato_1.VitaminB1 = foodIngredientTomato_1.VitaminB1 + foodIngredientTomato_2.VitaminB1;
			foodIngredientTomato_1.Calorie = foodIngredientTomato_1.Calorie + foodIngredientTomato_2.Calorie;
			foodIngredientTomato_1.CaloriekJ = foodIngredientTomato_1.CaloriekJ + foodIngredientTomato_2.CaloriekJ;
			foodIngredientTomato_1.Moisture = foodIngredientTomato_1.Moisture + foodIngredientTomato_2.Moisture;
			foodIngredientTomato_1.Protein = foodIngredientTomato_1.Protein + foodIngredientTomato_2.Protein;
			foodIngredientTomato_1.Fat = foodIngredientTomato_1.Fat + foodIngredientTomato_2.Fat;
			foodIngredientTomato_1.Carbohydrate = foodIngredientTomato_1.Carbohydrate + foodIngredientTomato_2.Carbohydrate;
			foodIngredientTomato_1.Ash = foodIngredientTomato_1.Ash + foodIngredientTomato_2.Ash;
			foodIngredientTomato_1.Sodium = foodIngredientTomato_1.Sodium + foodIngredientTomato_2.Sodium;
			foodIngredientTomato_1.Potassium = foodIngredientTomato_1.Potassium + foodIngredientTomato_2.Potassium;
			foodIngredientTomato_1.Calcium = foodIngredientTomato_1.Calcium + foodIngredientTomato_2.Calcium;
			foodIngredientTomato_1.Magnesium = foodIngredientTomato_1.Magnesium + foodIngredientTomato_2.Magnesium;
			foodIngredientTomato_1.Phosphorus = foodIngredientTomato_1.Phosphorus + foodIngredientTomato_2.Phosphorus;
			foodIngredientTomato_1.Iron = foodIngredientTomato_1.Iron + foodIngredientTomato_2.Iron;
			foodIngredientTomato_1.Zinc = foodIngredientTomato_1.Zinc + foodIngredientTomato_2.Zinc;
			foodIngredientTomato_1.Copper = foodIngredientTomato_1.Copper + foodIngredientTomato_2.Copper;
			foodIngredientTomato_1.Retinol = foodIngredientTomato_1.Retinol + foodIngredientTomato_2.Retinol;
			foodIngredientTomato_1.Carotin = foodIngredientTomato_1.Carotin + foodIngredientTomato_2.Carotin;
			foodIngredientTomato_1.RetinolEquivalance = foodIngredientTomato_1.RetinolEquivalance + foodIngredientTomato_2.RetinolEquivalance;
			foodIngredientTomato_1.VitaminD = foodIngredientTomato_1.VitaminD + foodIngredientTomato_2.VitaminD;
			foodIngredientTomato_1.VitaminE = foodIngredientTomato_1.VitaminE + foodIngredientTomato_2.VitaminE;
			foodIngredientTomato_1.VitaminK = foodIngredientTomato_1.VitaminK + foodIngredientTomato_2.VitaminK;
			foodIngredientTomato_1.VitaminB2 = foodIngredientTomato_1.VitaminB2 + foodIngredientTomato_2.VitaminB2;
			foodIngredientTomato_1.Niacin = foodIngredientTomato_1.Niacin + foodIngredientTomato_2.Niacin;
			foodIngredientTomato_1.NiacinEquivalent = foodIngredientTomato_1.NiacinEquivalent + foodIngredientTomato_2.NiacinEquivalent;
			foodIngredientTomato_1.VitaminB6 = foodIngredientTomato_1.VitaminB6 + foodIngredientTomato_2.VitaminB6;
			foodIngredientTomato_1.VitaminB12 = foodIngredientTomato_1.VitaminB12 + foodIngredientTomato_2.VitaminB12;
			foodIngredientTomato_1.FolicAcid = foodIngredientTomato_1.FolicAcid + foodIngredientTomato_2.FolicAcid;
			foodIngredientTomato_1.PantothenicAcid = foodIngredientTomato_1.PantothenicAcid + foodIngredientTomato_2.PantothenicAcid;
			foodIngredientTomato_1.VitaminC = foodIngredientTomato_1.VitaminC + foodIngredientTomato_2.VitaminC;
			foodIngredientTomato_1.FattyAcidSaturation = foodIngredientTomato_1.FattyAcidSaturation + foodIngredientTomato_2.FattyAcidSaturation;
			foodIngredientTomato_1.Cholestrol = foodIngredientTomato_1.Cholestrol + foodIngredientTomato_2.Cholestrol;
			foodIngredientTomato_1.DietaryFiberGross = foodIngredientTomato_1.DietaryFiberGross + foodIngredientTomato_2.DietaryFiberGross;
			foodIngredientTomato_1.SaltSuitableQuantity = foodIngredientTomato_1.SaltSuitableQuantity + foodIngredientTomato_2.SaltSuitableQuantity;
			foodIngredientTomato_1.Manganese = foodIngredientTomato_1.Manganese + foodIngredientTomato_2.Manganese;
			foodIngredientTomato_1.CarotinAlpha = foodIngredientTomato_1.CarotinAlpha + foodIngredientTomato_2.CarotinAlpha;
			foodIngredientTomato_1.CarotinBeta = foodIngredientTomato_1.CarotinBeta + foodIngredientTomato_2.CarotinBeta;
			foodIngredientTomato_1.Criptokisantin = foodIngredientTomato_1.Criptokisantin + foodIngredientTomato_2.Criptokisantin;
			foodIngredientTomato_1.BetaCarotinEquivalence = foodIngredientTomato_1.BetaCarotinEquivalence + foodIngredientTomato_2.BetaCarotinEquivalence;
			foodIngredientTomato_1.TocopherolAlpha = foodIngredientTomato_1.TocopherolAlpha + foodIngredientTomato_2.TocopherolAlpha;
			foodIngredientTomato_1.TocopherolBeta = foodIngredientTomato_1.TocopherolBeta + foodIngredientTomato_2.TocopherolBeta;
			foodIngredientTomato_1.TocopherolGamma = foodIngredientTomato_1.TocopherolGamma + foodIngredientTomato_2.TocopherolGamma;
			foodIngredientTomato_1.TocopherolDelta = foodIngredientTomato_1.TocopherolDelta + foodIngredientTomato_2.TocopherolDelta;
			// These two are summed as they stand. RoundValue does not round them, but it
			// overwrites them from Calorie or Protein when the object's FoodID is positive and its
			// group is 1 or 10 to 13.
			foodIngredientTomato_1.CerealsCalorie = foodIngredientTomato_1.CerealsCalorie + foodIngredientTomato_2.CerealsCalorie;
			foodIngredientTomato_1.AnimalProtein = foodIngredientTomato_1.AnimalProtein + foodIngredientTomato_2.AnimalProtein;
			foodIngredientTomato_1.AminoAcidProtein = foodIngredientTomato_1.AminoAcidProtein + foodIngredientTomato_2.AminoAcidProtein;
			foodIngredientTomato_1.Triacylglycerol = foodIngredientTomato_1.Triacylglycerol + foodIngredientTomato_2.Triacylglycerol;
			foodIngredientTomato_1.Iodine = foodIngredientTomato_1.Iodine + foodIngredientTomato_2.Iodine;
			foodIngredientTomato_1.Selenium = foodIngredientTomato_1.Selenium + foodIngredientTomato_2.Selenium;
			foodIngredientTomato_1.Chromium = foodIngredientTomato_1.Chromium + foodIngredientTomato_2.Chromium;
			foodIngredientTomato_1.Moriputen = foodIngredientTomato_1.Moriputen + foodIngredientTomato_2.Moriputen;
			foodIngredientTomato_1.Piochin = foodIngredientTomato_1.Piochin + foodIngredientTomato_2.Piochin;
			foodIngredientTomato_1.Sugariness = foodIngredientTomato_1.Sugariness + foodIngredientTomato_2.Sugariness;
			foodIngredientTomato_1.Choavlm = foodIngredientTomato_1.Choavlm + foodIngredientTomato_2.Choavlm;
			foodIngredientTomato_1.Alc = foodIngredientTomato_1.Alc + foodIngredientTomato_2.Alc;
			foodIngredientTomato_1.Nitra = foodIngredientTomato_1.Nitra + foodIngredientTomato_2.Nitra;
			foodIngredientTomato_1.Thebrn = foodIngredientTomato_1.Thebrn + foodIngredientTomato_2.Thebrn;
			foodIngredientTomato_1.Caffn = foodIngredientTomato_1.Caffn + foodIngredientTomato_2.Caffn;
			foodIngredientTomato_1.Tan = foodIngredientTomato_1.Tan + foodIngredientTomato_2.Tan;
			foodIngredientTomato_1.Polyphent = foodIngredientTomato_1.Polyphent + foodIngredientTomato_2.Polyphent;
			foodIngredientTomato_1.Aceac = foodIngredientTomato_1.Aceac + foodIngredientTomato_2.Aceac;
			foodIngredientTomato_1.CookingOil = foodIngredientTomato_1.CookingOil + foodIngredientTomato_2.CookingOil;
			foodIngredientTomato_1.Oa = foodIngredientTomato_1.Oa + foodIngredientTomato_2.Oa;
			foodIngredientTomato_1.Suiyousei = foodIngredientTomato_1.Suiyousei + foodIngredientTomato_2.Suiyousei;
			foodIngredientTomato_1.Nansyoukasei = foodIngredientTomato_1.Nansyoukasei + foodIngredientTomato_2.Nansyoukasei;
			foodIngredientTomato_1.Situryoutansui = foodIngredientTomato_1.Situryoutansui + foodIngredientTomato_2.Situryoutansui;
			foodIngredientTomato_1.Sasihikitansui = foodIngredientTomato_1.Sasihikitansui + foodIngredientTomato_2.Sasihikitansui;
			foodIngredientTomato_1.Toualc = foodIngredientTomato_1.Toualc + foodIngredientTomato_2.Toualc;
		}

		/// <summary>
		/// Same addition as Sum, with foodIngredientTomato_1 passed by ref, except that
		/// FattyAcidSaturation and DietaryFiberGross are left out of the total. Because RoundValue
		/// returns the same instance, the ref changes nothing for a non-null argument. A null in
		/// either argument still returns without touching anything.
		/// </summary>
		public void Sum2(ref FoodIngredientTomato foodIngredientTomato_1, FoodIngredientTomato foodIngredientTomato_2)
		{

			if (foodIngredientTomato_1 == null || foodIngredientTomato_2 == null)
			{
				return;
			}

			// Rounding both objects first means each item is added with its rounded values and
			// with any vitamin E or carotene figures that RoundValue has just rebuilt.
			foodIngredientTomato_1 = this.RoundValue(foodIngredientTomato_1);
			foodIngredientTomato_2 = this.RoundValue(foodIngredientTomato_2);

			foodIngredientTomato_1.VitaminB1 = foodIngredientTomato_1.VitaminB1 + foodIngredientTomato_2.VitaminB1;
			foodIngredientTomato_1.Calorie = foodIngredientTomato_1.Calorie + foodIngredientTomato_2.Calorie;
			foodIngredientTomato_1.CaloriekJ = foodIngredientTomato_1.CaloriekJ + foodIngredientTomato_2.CaloriekJ;
			foodIngredientTomato_1.Moisture = foodIngredientTomato_1.Moisture + foodIngredientTomato_2.Moisture;
			foodIngredientTomato_1.Protein = foodIngredientTomato_1.Protein + foodIngredientTomato_2.Protein;
			foodIngredientTomato_1.Fat = foodIngredientTomato_1.Fat + foodIngredientTomato_2.Fat;
			foodIngredientTomato_1.Carbohydrate = foodIngredientTomato_1.Carbohydrate + foodIngredientTomato_2.Carbohydrate;
			foodIngredientTomato_1.Ash = foodIngredientTomato_1.Ash + foodIngredientTomato_2.Ash;
			foodIngredientTomato_1.Sodium = foodIngredientTomato_1.Sodium + foodIngredientTomato_2.Sodium;
			foodIngredientTomato_1.Potassium = foodIngredientTomato_1.Potassium + foodIngredientTomato_2.Potassium;
			foodIngredientTomato_1.Calcium = foodIngredientTomato_1.Calcium + foodIngredientTomato_2.Calcium;
			foodIngredientTomato_1.Magnesium = foodIngredientTomato_1.Magnesium + foodIngredientTomato_2.Magnesium;
			foodIngredientTomato_1.Phosphorus = foodIngredientTomato_1.Phosphorus + foodIngredientTomato_2.Phosphorus;
			foodIngredientTomato_1.Iron = foodIngredientTomato_1.Iron + foodIngredientTomato_2.Iron;
			foodIngredientTomato_1.Zinc = foodIngredientTomato_1.Zinc + foodIngredientTomato_2.Zinc;
			foodIngredientTomato_1.Copper = foodIngredientTomato_1.Copper + foodIngredientTomato_2.Copper;
			foodIngredientTomato_1.Retinol = foodIngredientTomato_1.Retinol + foodIngredientTomato_2.Retinol;
			foodIngredientTomato_1.Carotin = foodIngredientTomato_1.Carotin + foodIngredientTomato_2.Carotin;
			foodIngredientTomato_1.RetinolEquivalance = foodIngredientTomato_1.RetinolEquivalance + foodIngredientTomato_2.RetinolEquivalance;
			foodIngredientTomato_1.VitaminD = foodIngredientTomato_1.VitaminD + foodIngredientTomato_2.VitaminD;
			foodIngredientTomato_1.VitaminE = foodIngredientTomato_1.VitaminE + foodIngredientTomato_2.VitaminE;
			foodIngredientTomato_1.VitaminK = foodIngredientTomato_1.VitaminK + foodIngredientTomato_2.VitaminK;
			foodIngredientTomato_1.VitaminB2 = foodIngredientTomato_1.VitaminB2 + foodIngredientTomato_2.VitaminB2;
			foodIngredientTomato_1.Niacin = foodIngredientTomato_1.Niacin + foodIngredientTomato_2.Niacin;
			foodIngredientTomato_1.NiacinEquivalent = foodIngredientTomato_1.NiacinEquivalent + foodIngredientTomato_2.NiacinEquivalent;
			foodIngredientTomato_1.VitaminB6 = foodIngredientTomato_1.VitaminB6 + foodIngredientTomato_2.VitaminB6;
			foodIngredientTomato_1.VitaminB12 = foodIngredientTomato_1.VitaminB12 + foodIngredientTomato_2.VitaminB12;
			foodIngredientTomato_1.FolicAcid = foodIngredientTomato_1.FolicAcid + foodIngredientTomato_2.FolicAcid;
			foodIngredientTomato_1.PantothenicAcid = foodIngredientTomato_1.PantothenicAcid + foodIngredientTomato_2.PantothenicAcid;
			foodIngredientTomato_1.VitaminC = foodIngredientTomato_1.VitaminC + foodIngredientTomato_2.VitaminC;
			foodIngredientTomato_1.Cholestrol = foodIngredientTomato_1.Cholestrol + foodIngredientTomato_2.Cholestrol;
			foodIngredientTomato_1.SaltSuitableQuantity = foodIngredientTomato_1.SaltSuitableQuantity + foodIngredientTomato_2.SaltSuitableQuantity;
			foodIngredientTomato_1.Manganese = foodIngredientTomato_1.Manganese + foodIngredientTomato_2.Manganese;
			foodIngredientTomato_1.CarotinAlpha = foodIngredientTomato_1.CarotinAlpha + foodIngredientTomato_2.CarotinAlpha;
			foodIngredientTomato_1.CarotinBeta = foodIngredientTomato_1.CarotinBeta + foodIngredientTomato_2.CarotinBeta;
			foodIngredientTomato_1.Criptokisantin = foodIngredientTomato_1.Criptokisantin + foodIngredientTomato_2.Criptokisantin;
			foodIngredientTomato_1.BetaCarotinEquivalence = foodIngredientTomato_1.BetaCarotinEquivalence + foodIngredientTomato_2.BetaCarotinEquivalence;
			foodIngredientTomato_1.TocopherolAlpha = foodIngredientTomato_1.TocopherolAlpha + foodIngredientTomato_2.TocopherolAlpha;
			foodIngredientTomato_1.TocopherolBeta = foodIngredientTomato_1.TocopherolBeta + foodIngredientTomato_2.TocopherolBeta;
			foodIngredientTomato_1.TocopherolGamma = foodIngredientTomato_1.TocopherolGamma + foodIngredientTomato_2.TocopherolGamma;
			foodIngredientTomato_1.TocopherolDelta = foodIngredientTomato_1.TocopherolDelta + foodIngredientTomato_2.TocopherolDelta;
			foodIngredientTomato_1.CerealsCalorie = foodIngredientTomato_1.CerealsCalorie + foodIngredientTomato_2.CerealsCalorie;
			foodIngredientTomato_1.AnimalProtein = foodIngredientTomato_1.AnimalProtein + foodIngredientTomato_2.AnimalProtein;
			foodIngredientTomato_1.AminoAcidProtein = foodIngredientTomato_1.AminoAcidProtein + foodIngredientTomato_2.AminoAcidProtein;
			foodIngredientTomato_1.Triacylglycerol = foodIngredientTomato_1.Triacylglycerol + foodIngredientTomato_2.Triacylglycerol;
			foodIngredientTomato_1.Iodine = foodIngredientTomato_1.Iodine + foodIngredientTomato_2.Iodine;
			foodIngredientTomato_1.Selenium = foodIngredientTomato_1.Selenium + foodIngredientTomato_2.Selenium;
			foodIngredientTomato_1.Chromium = foodIngredientTomato_1.Chromium + foodIngredientTomato_2.Chromium;
			foodIngredientTomato_1.Moriputen = foodIngredientTomato_1.Moriputen + foodIngredientTomato_2.Moriputen;
			foodIngredientTomato_1.Piochin = foodIngredientTomato_1.Piochin + foodIngredientTomato_2.Piochin;
			foodIngredientTomato_1.Sugariness = foodIngredientTomato_1.Sugariness + foodIngredientTomato_2.Sugariness;
			foodIngredientTomato_1.Choavlm = foodIngredientTomato_1.Choavlm + foodIngredientTomato_2.Choavlm;
			foodIngredientTomato_1.Alc = foodIngredientTomato_1.Alc + foodIngredientTomato_2.Alc;
			foodIngredientTomato_1.Nitra = foodIngredientTomato_1.Nitra + foodIngredientTomato_2.Nitra;
			foodIngredientTomato_1.Thebrn = foodIngredientTomato_1.Thebrn + foodIngredientTomato_2.Thebrn;
			foodIngredientTomato_1.Caffn = foodIngredientTomato_1.Caffn + foodIngredientTomato_2.Caffn;
			foodIngredientTomato_1.Tan = foodIngredientTomato_1.Tan + foodIngredientTomato_2.Tan;
			foodIngredientTomato_1.Polyphent = foodIngredientTomato_1.Polyphent + foodIngredientTomato_2.Polyphent;
			foodIngredientTomato_1.Aceac = foodIngredientTomato_1.Aceac + foodIngredientTomato_2.Aceac;
			foodIngredientTomato_1.CookingOil = foodIngredientTomato_1.CookingOil + foodIngredientTomato_2.CookingOil;
			foodIngredientTomato_1.Oa = foodIngredientTomato_1.Oa + foodIngredientTomato_2.Oa;
			foodIngredientTomato_1.Suiyousei = foodIngredientTomato_1.Suiyousei + foodIngredientTomato_2.Suiyousei;
			foodIngredientTomato_1.Nansyoukasei = foodIngredientTomato_1.Nansyoukasei + foodIngredientTomato_2.Nansyoukasei;
			foodIngredientTomato_1.Situryoutansui = foodIngredientTomato_1.Situryoutansui + foodIngredientTomato_2.Situryoutansui;
			foodIngredientTomato_1.Sasihikitansui = foodIngredientTomato_1.Sasihikitansui + foodIngredientTomato_2.Sasihikitansui;
			foodIngredientTomato_1.Toualc = foodIngredientTomato_1.Toualc + foodIngredientTomato_2.Toualc;
		}


		/// <summary>
		/// 四捨五入処理
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <returns></returns>
		public FoodIngredientTomato RoundValue(FoodIngredientTomato foodIngredientTomato)
		{
			// Rounds every nutrient field in place and returns the same instance, so using the
			// return value is optional; null returns null. After rounding, it rebuilds vitamin E,
			// beta-carotene equivalent and retinol equivalent when they are zero, using the same
			// formulas and order as ReportRoundValue. CerealsCalorie, AnimalProtein, IDs, flags
			// and comments are not rounded. It uses FoodGroupID as it stands and never looks it
			// up.
			if (foodIngredientTomato == null)
			{
				return foodIngredientTomato;
			}

			fintIngredientTomato fint = new fintIngredientTomato();

			{
				// MathService.Round receives the value and the same-named fintIngredientTomato
				// field, so each nutrient can round differently.
				foodIngredientTomato.VitaminB1 = MathService.Round(foodIngredientTomato.VitaminB1, fint.VitaminB1);
				foodIngredientTomato.Calorie = MathService.Round(foodIngredientTomato.Calorie, fint.Calorie);
				foodIngredientTomato.CaloriekJ = MathService.Round(foodIngredientTomato.CaloriekJ, fint.CaloriekJ);
				foodIngredientTomato.Moisture = MathService.Round(foodIngredientTomato.Moisture, fint.Moisture);
				foodIngredientTomato.Protein = MathService.Round(foodIngredientTomato.Protein, fint.Protein);
				foodIngredientTomato.Fat = MathService.Round(foodIngredientTomato.Fat, fint.Fat);
				foodIngredientTomato.Carbohydrate = MathService.Round(foodIngredientTomato.Carbohydrate, fint.Carbohydrate);
				foodIngredientTomato.Ash = MathService.Round(foodIngredientTomato.Ash, fint.Ash);
				foodIngredientTomato.Sodium = MathService.Round(foodIngredientTomato.Sodium, fint.Sodium);
				foodIngredientTomato.Potassium = MathService.Round(foodIngredientTomato.Potassium, fint.Potassium);
				foodIngredientTomato.Calcium = MathService.Round(foodIngredientTomato.Calcium, fint.Calcium);
				foodIngredientTomato.Magnesium = MathService.Round(foodIngredientTomato.Magnesium, fint.Magnesium);
				foodIngredientTomato.Phosphorus = MathService.Round(foodIngredientTomato.Phosphorus, fint.Phosphorus);
				foodIngredientTomato.Iron = MathService.Round(foodIngredientTomato.Iron, fint.Iron);
				foodIngredientTomato.Zinc = MathService.Round(foodIngredientTomato.Zinc, fint.Zinc);
				foodIngredientTomato.Copper = MathService.Round(foodIngredientTomato.Copper, fint.Copper);
				foodIngredientTomato.Retinol = MathService.Round(foodIngredientTomato.Retinol, fint.Retinol);
				foodIngredientTomato.Carotin = MathService.Round(foodIngredientTomato.Carotin, fint.Carotin);
				foodIngredientTomato.RetinolEquivalance = MathService.Round(foodIngredientTomato.RetinolEquivalance, fint.RetinolEquivalance);
				foodIngredientTomato.VitaminD = MathService.Round(foodIngredientTomato.VitaminD, fint.VitaminD);
				foodIngredientTomato.VitaminE = MathService.Round(foodIngredientTomato.VitaminE, fint.VitaminE);
				foodIngredientTomato.VitaminK = MathService.Round(foodIngredientTomato.VitaminK, fint.VitaminK);
				foodIngredientTomato.VitaminB2 = MathService.Round(foodIngredientTomato.VitaminB2, fint.VitaminB2);
				foodIngredientTomato.Niacin = MathService.Round(foodIngredientTomato.Niacin, fint.Niacin);
				foodIngredientTomato.NiacinEquivalent = MathService.Round(foodIngredientTomato.NiacinEquivalent, fint.NiacinEquivalent);
				foodIngredientTomato.VitaminB6 = MathService.Round(foodIngredientTomato.VitaminB6, fint.VitaminB6);
				foodIngredientTomato.VitaminB12 = MathService.Round(foodIngredientTomato.VitaminB12, fint.VitaminB12);
				foodIngredientTomato.FolicAcid = MathService.Round(foodIngredientTomato.FolicAcid, fint.FolicAcid);
				foodIngredientTomato.PantothenicAcid = MathService.Round(foodIngredientTomato.PantothenicAcid, fint.PantothenicAcid);
				foodIngredientTomato.VitaminC = MathService.Round(foodIngredientTomato.VitaminC, fint.VitaminC);
				// FattyAcidSaturation and DietaryFiberGross are rounded here but not in the
				// FoodIngredientTomato overload of ReportRoundValue.
				foodIngredientTomato.FattyAcidSaturation = MathService.Round(foodIngredientTomato.FattyAcidSaturation, fint.FattyAcidSaturation);
				foodIngredientTomato.Cholestrol = MathService.Round(foodIngredientTomato.Cholestrol, fint.Cholestrol);
				foodIngredientTomato.DietaryFiberGross = MathService.Round(foodIngredientTomato.DietaryFiberGross, fint.DietaryFiberGross);
				foodIngredientTomato.SaltSuitableQuantity = MathService.Round(foodIngredientTomato.SaltSuitableQuantity, fint.SaltSuitableQuantity);
				foodIngredientTomato.Manganese = MathService.Round(foodIngredientTomato.Manganese, fint.Manganese);
				foodIngredientTomato.CarotinAlpha = MathService.Round(foodIngredientTomato.CarotinAlpha, fint.CarotinAlpha);
				foodIngredientTomato.CarotinBeta = MathService.Round(foodIngredientTomato.CarotinBeta, fint.CarotinBeta);
				foodIngredientTomato.Criptokisantin = MathService.Round(foodIngredientTomato.Criptokisantin, fint.Criptokisantin);
				foodIngredientTomato.BetaCarotinEquivalence = MathService.Round(foodIngredientTomato.BetaCarotinEquivalence, fint.BetaCarotinEquivalence);
				foodIngredientTomato.TocopherolAlpha = MathService.Round(foodIngredientTomato.TocopherolAlpha, fint.TocopherolAlpha);
				foodIngredientTomato.TocopherolBeta = MathService.Round(foodIngredientTomato.TocopherolBeta, fint.TocopherolBeta);
				foodIngredientTomato.TocopherolGamma = MathService.Round(foodIngredientTomato.TocopherolGamma, fint.TocopherolGamma);
				foodIngredientTomato.TocopherolDelta = MathService.Round(foodIngredientTomato.TocopherolDelta, fint.TocopherolDelta);
				foodIngredientTomato.AminoAcidProtein = MathService.Round(foodIngredientTomato.AminoAcidProtein, fint.AminoAcidProtein);
				foodIngredientTomato.Triacylglycerol = MathService.Round(foodIngredientTomato.Triacylglycerol, fint.Triacylglycerol);
				foodIngredientTomato.Iodine = MathService.Round(foodIngredientTomato.Iodine, fint.Iodine);
				foodIngredientTomato.Selenium = MathService.Round(foodIngredientTomato.Selenium, fint.Selenium);
				foodIngredientTomato.Chromium = MathService.Round(foodIngredientTomato.Chromium, fint.Chromium);
				foodIngredientTomato.Moriputen = MathService.Round(foodIngredientTomato.Moriputen, fint.Moriputen);
				foodIngredientTomato.Piochin = MathService.Round(foodIngredientTomato.Piochin, fint.Piochin);
				foodIngredientTomato.Sugariness = MathService.Round(foodIngredientTomato.Sugariness, fint.Sugariness);
				foodIngredientTomato.Choavlm = MathService.Round(foodIngredientTomato.Choavlm, fint.Choavlm);
				foodIngredientTomato.Alc = MathService.Round(foodIngredientTomato.Alc, fint.Alc);
				foodIngredientTomato.Nitra = MathService.Round(foodIngredientTomato.Nitra, fint.Nitra);
				foodIngredientTomato.Thebrn = MathService.Round(foodIngredientTomato.Thebrn, fint.Thebrn);
				foodIngredientTomato.Caffn = MathService.Round(foodIngredientTomato.Caffn, fint.Caffn);
				foodIngredientTomato.Tan = MathService.Round(foodIngredientTomato.Tan, fint.Tan);
				foodIngredientTomato.Polyphent = MathService.Round(foodIngredientTomato.Polyphent, fint.Polyphent);
				foodIngredientTomato.Aceac = MathService.Round(foodIngredientTomato.Aceac, fint.Aceac);
				foodIngredientTomato.CookingOil = MathService.Round(foodIngredientTomato.CookingOil, fint.CookingOil);
				foodIngredientTomato.Oa = MathService.Round(foodIngredientTomato.Oa, fint.Oa);
				foodIngredientTomato.Suiyousei = MathService.Round(foodIngredientTomato.Suiyousei, fint.Suiyousei);
				foodIngredientTomato.Nansyoukasei = MathService.Round(foodIngredientTomato.Nansyoukasei, fint.Nansyoukasei);
				foodIngredientTomato.Situryoutansui = MathService.Round(foodIngredientTomato.Situryoutansui, fint.Situryoutansui);
				foodIngredientTomato.Sasihikitansui = MathService.Round(foodIngredientTomato.Sasihikitansui, fint.Sasihikitansui);
				foodIngredientTomato.Toualc = MathService.Round(foodIngredientTomato.Toualc, fint.Toualc);

				// The rebuilt vitamin E is stored, so a later call sees a non-zero value and keeps
				// it; the rebuild happens only while the field is exactly 0.
				if (foodIngredientTomato.VitaminE == 0)
				{
					foodIngredientTomato.VitaminE = foodIngredientTomato.TocopherolAlpha +
						foodIngredientTomato.TocopherolBeta * 40 / 100 +
						foodIngredientTomato.TocopherolGamma * 10 / 100 +
						foodIngredientTomato.TocopherolDelta * 1 / 100;
				}
				foodIngredientTomato.VitaminE = MathService.Round(foodIngredientTomato.VitaminE, fint.VitaminE);

				if (foodIngredientTomato.BetaCarotinEquivalence == 0)
				{
					foodIngredientTomato.BetaCarotinEquivalence = foodIngredientTomato.CarotinBeta + foodIngredientTomato.CarotinAlpha * 1 / 2 + foodIngredientTomato.Criptokisantin * 1 / 2;
				}
				foodIngredientTomato.BetaCarotinEquivalence = MathService.Round(foodIngredientTomato.BetaCarotinEquivalence, fint.BetaCarotinEquivalence);

				// This uses the BetaCarotinEquivalence settled in the block above, so these two
				// blocks must stay in this order.
				if (foodIngredientTomato.RetinolEquivalance == 0)
				{
					foodIngredientTomato.RetinolEquivalance = foodIngredientTomato.Retinol + foodIngredientTomato.BetaCarotinEquivalence * 1 / 12;
				}
				foodIngredientTomato.RetinolEquivalance = MathService.Round(foodIngredientTomato.RetinolEquivalance, fint.RetinolEquivalance);

				// FoodGroupID is used as already set on the object. With group 0, or any group
				// other than 1 and 10 to 13, nothing is copied.
				if (foodIngredientTomato.FoodID > 0)
				{
					// For example, FoodGroupID 11 with Protein 6.2 sets AnimalProtein to 6.2, and
					// FoodGroupID 1 with Calorie 340 sets CerealsCalorie to 340.
					switch (foodIngredientTomato.FoodGroupID)
					{
						case 1:
							foodIngredientTomato.CerealsCalorie = foodIngredientTomato.Calorie;
							break;
						case 10:
						case 11:
						case 12:
						case 13:
							foodIngredientTomato.AnimalProtein = foodIngredientTomato.Protein;
							break;
					}
				}
			}


			return foodIngredientTomato;
		}

		/// <summary>
		/// 四捨五入処理
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <returns></returns>
		public FoodIngredientTomato ReportRoundValue(FoodIngredientTomato foodIngredientTomato)
		{
			// Does the same in-place rounding and rebuilding as RoundValue, with two differences.
			// FattyAcidSaturation and DietaryFiberGross are not rounded. When FoodID is positive
			// and FoodGroupID is 0, the group is first fetched through FoodIngredientDL and stored
			// on the object. Null returns null, and the reference returned is the input itself.
			if (foodIngredientTomato == null)
			{
				return foodIngredientTomato;
			}

			fintIngredientTomato fint = new fintIngredientTomato();

			{
				foodIngredientTomato.VitaminB1 = MathService.Round(foodIngredientTomato.VitaminB1, fint.VitaminB1);
				foodIngredientTomato.Calorie = MathService.Round(foodIngredientTomato.Calorie, fint.Calorie);
				foodIngredientTomato.CaloriekJ = MathService.Round(foodIngredientTomato.CaloriekJ, fint.CaloriekJ);
				foodIngredientTomato.Moisture = MathService.Round(foodIngredientTomato.Moisture, fint.Moisture);
				foodIngredientTomato.Protein = MathService.Round(foodIngredientTomato.Protein, fint.Protein);
				foodIngredientTomato.Fat = MathService.Round(foodIngredientTomato.Fat, fint.Fat);
				foodIngredientTomato.Carbohydrate = MathService.Round(foodIngredientTomato.Carbohydrate, fint.Carbohydrate);
				foodIngredientTomato.Ash = MathService.Round(foodIngredientTomato.Ash, fint.Ash);
				foodIngredientTomato.Sodium = MathService.Round(foodIngredientTomato.Sodium, fint.Sodium);
				foodIngredientTomato.Potassium = MathService.Round(foodIngredientTomato.Potassium, fint.Potassium);
				foodIngredientTomato.Calcium = MathService.Round(foodIngredientTomato.Calcium, fint.Calcium);
				foodIngredientTomato.Magnesium = MathService.Round(foodIngredientTomato.Magnesium, fint.Magnesium);
				foodIngredientTomato.Phosphorus = MathService.Round(foodIngredientTomato.Phosphorus, fint.Phosphorus);
				foodIngredientTomato.Iron = MathService.Round(foodIngredientTomato.Iron, fint.Iron);
				foodIngredientTomato.Zinc = MathService.Round(foodIngredientTomato.Zinc, fint.Zinc);
				foodIngredientTomato.Copper = MathService.Round(foodIngredientTomato.Copper, fint.Copper);
				foodIngredientTomato.Retinol = MathService.Round(foodIngredientTomato.Retinol, fint.Retinol);
				foodIngredientTomato.Carotin = MathService.Round(foodIngredientTomato.Carotin, fint.Carotin);
				foodIngredientTomato.RetinolEquivalance = MathService.Round(foodIngredientTomato.RetinolEquivalance, fint.RetinolEquivalance);
				foodIngredientTomato.VitaminD = MathService.Round(foodIngredientTomato.VitaminD, fint.VitaminD);
				foodIngredientTomato.VitaminE = MathService.Round(foodIngredientTomato.VitaminE, fint.VitaminE);
				foodIngredientTomato.VitaminK = MathService.Round(foodIngredientTomato.VitaminK, fint.VitaminK);
				foodIngredientTomato.VitaminB2 = MathService.Round(foodIngredientTomato.VitaminB2, fint.VitaminB2);
				foodIngredientTomato.Niacin = MathService.Round(foodIngredientTomato.Niacin, fint.Niacin);
				foodIngredientTomato.NiacinEquivalent = MathService.Round(foodIngredientTomato.NiacinEquivalent, fint.NiacinEquivalent);
				foodIngredientTomato.VitaminB6 = MathService.Round(foodIngredientTomato.VitaminB6, fint.VitaminB6);
				foodIngredientTomato.VitaminB12 = MathService.Round(foodIngredientTomato.VitaminB12, fint.VitaminB12);
				foodIngredientTomato.FolicAcid = MathService.Round(foodIngredientTomato.FolicAcid, fint.FolicAcid);
				foodIngredientTomato.PantothenicAcid = MathService.Round(foodIngredientTomato.PantothenicAcid, fint.PantothenicAcid);
				foodIngredientTomato.VitaminC = MathService.Round(foodIngredientTomato.VitaminC, fint.VitaminC);
				foodIngredientTomato.Cholestrol = MathService.Round(foodIngredientTomato.Cholestrol, fint.Cholestrol);
				foodIngredientTomato.SaltSuitableQuantity = MathService.Round(foodIngredientTomato.SaltSuitableQuantity, fint.SaltSuitableQuantity);
				foodIngredientTomato.Manganese = MathService.Round(foodIngredientTomato.Manganese, fint.Manganese);
				foodIngredientTomato.CarotinAlpha = MathService.Round(foodIngredientTomato.CarotinAlpha, fint.CarotinAlpha);
				foodIngredientTomato.CarotinBeta = MathService.Round(foodIngredientTomato.CarotinBeta, fint.CarotinBeta);
				foodIngredientTomato.Criptokisantin = MathService.Round(foodIngredientTomato.Criptokisantin, fint.Criptokisantin);
				foodIngredientTomato.BetaCarotinEquivalence = MathService.Round(foodIngredientTomato.BetaCarotinEquivalence, fint.BetaCarotinEquivalence);
				foodIngredientTomato.TocopherolAlpha = MathService.Round(foodIngredientTomato.TocopherolAlpha, fint.TocopherolAlpha);
				foodIngredientTomato.TocopherolBeta = MathService.Round(foodIngredientTomato.TocopherolBeta, fint.TocopherolBeta);
				foodIngredientTomato.TocopherolGamma = MathService.Round(foodIngredientTomato.TocopherolGamma, fint.TocopherolGamma);
				foodIngredientTomato.TocopherolDelta = MathService.Round(foodIngredientTomato.TocopherolDelta, fint.TocopherolDelta);
				foodIngredientTomato.AminoAcidProtein = MathService.Round(foodIngredientTomato.AminoAcidProtein, fint.AminoAcidProtein);
				foodIngredientTomato.Triacylglycerol = MathService.Round(foodIngredientTomato.Triacylglycerol, fint.Triacylglycerol);
				foodIngredientTomato.Iodine = MathService.Round(foodIngredientTomato.Iodine, fint.Iodine);
				foodIngredientTomato.Selenium = MathService.Round(foodIngredientTomato.Selenium, fint.Selenium);
				foodIngredientTomato.Chromium = MathService.Round(foodIngredientTomato.Chromium, fint.Chromium);
				foodIngredientTomato.Moriputen = MathService.Round(foodIngredientTomato.Moriputen, fint.Moriputen);
				foodIngredientTomato.Piochin = MathService.Round(foodIngredientTomato.Piochin, fint.Piochin);
				foodIngredientTomato.Sugariness = MathService.Round(foodIngredientTomato.Sugariness, fint.Sugariness);
				foodIngredientTomato.Choavlm = MathService.Round(foodIngredientTomato.Choavlm, fint.Choavlm);
				foodIngredientTomato.Alc = MathService.Round(foodIngredientTomato.Alc, fint.Alc);
				foodIngredientTomato.Nitra = MathService.Round(foodIngredientTomato.Nitra, fint.Nitra);
				foodIngredientTomato.Thebrn = MathService.Round(foodIngredientTomato.Thebrn, fint.Thebrn);
				foodIngredientTomato.Caffn = MathService.Round(foodIngredientTomato.Caffn, fint.Caffn);
				foodIngredientTomato.Tan = MathService.Round(foodIngredientTomato.Tan, fint.Tan);
				foodIngredientTomato.Polyphent = MathService.Round(foodIngredientTomato.Polyphent, fint.Polyphent);
				foodIngredientTomato.Aceac = MathService.Round(foodIngredientTomato.Aceac, fint.Aceac);
				foodIngredientTomato.CookingOil = MathService.Round(foodIngredientTomato.CookingOil, fint.CookingOil);
				foodIngredientTomato.Oa = MathService.Round(foodIngredientTomato.Oa, fint.Oa);
				foodIngredientTomato.Suiyousei = MathService.Round(foodIngredientTomato.Suiyousei, fint.Suiyousei);
				foodIngredientTomato.Nansyoukasei = MathService.Round(foodIngredientTomato.Nansyoukasei, fint.Nansyoukasei);
				foodIngredientTomato.Situryoutansui = MathService.Round(foodIngredientTomato.Situryoutansui, fint.Situryoutansui);
				foodIngredientTomato.Sasihikitansui = MathService.Round(foodIngredientTomato.Sasihikitansui, fint.Sasihikitansui);
				foodIngredientTomato.Toualc = MathService.Round(foodIngredientTomato.Toualc, fint.Toualc);

				// The same zero-triggered rebuilds as in RoundValue follow, in the same order,
				// each one rounded again right after.
				if (foodIngredientTomato.VitaminE == 0)
				{
					foodIngredientTomato.VitaminE = foodIngredientTomato.TocopherolAlpha +
						foodIngredientTomato.TocopherolBeta * 40 / 100 +
						foodIngredientTomato.TocopherolGamma * 10 / 100 +
						foodIngredientTomato.TocopherolDelta * 1 / 100;
				}
				foodIngredientTomato.VitaminE = MathService.Round(foodIngredientTomato.VitaminE, fint.VitaminE);

				if (foodIngredientTomato.BetaCarotinEquivalence == 0)
				{
					foodIngredientTomato.BetaCarotinEquivalence = foodIngredientTomato.CarotinBeta + foodIngredientTomato.CarotinAlpha * 1 / 2 + foodIngredientTomato.Criptokisantin * 1 / 2;
				}
				foodIngredientTomato.BetaCarotinEquivalence = MathService.Round(foodIngredientTomato.BetaCarotinEquivalence, fint.BetaCarotinEquivalence);

				if (foodIngredientTomato.RetinolEquivalance == 0)
				{
					foodIngredientTomato.RetinolEquivalance = foodIngredientTomato.Retinol + foodIngredientTomato.BetaCarotinEquivalence * 1 / 12;
				}
				foodIngredientTomato.RetinolEquivalance = MathService.Round(foodIngredientTomato.RetinolEquivalance, fint.RetinolEquivalance);

				if (foodIngredientTomato.FoodID > 0)
				{
					// The fetched group is written back onto the object, so a later call finds it
					// non-zero and skips the lookup.
					if (foodIngredientTomato.FoodGroupID == 0)
					{
						using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
						{
							foodIngredientTomato.FoodGroupID = foodIngredientDL.GetFoodGroupID(foodIngredientTomato.FoodID);
						}
					}
					switch (foodIngredientTomato.FoodGroupID)
					{
						case 1:
							foodIngredientTomato.CerealsCalorie = foodIngredientTomato.Calorie;
							break;
						case 10:
						case 11:
						case 12:
						case 13:
							foodIngredientTomato.AnimalProtein = foodIngredientTomato.Protein;
							break;
					}
				}
			}

			return foodIngredientTomato;
		}

		/// <summary>
		/// レポート栄養成分取得処理
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <param name="QuantityConsumed"></param>
		/// <param name="Retu"></param>
		/// <returns></returns>
		private FoodIngredientTomato FillReportDataRecord(NpgsqlDataReader r_dtrRecord, Double QuantityConsumed, Double Retu)
		{
			// Maps the current reader row into a new FoodIngredientTomato scaled to an eaten
			// amount, dividing each numeric column by 100 and multiplying by QuantityConsumed and
			// Retu. For example, Protein 8, QuantityConsumed 150 and Retu 1 give 8 / 100 * 150 * 1
			// = 12. ID, FoodID, FoodGroupID and the comments are copied unscaled, while the five
			// flags are scaled like nutrients. The reader must already be on a row, and the result
			// is rounded before it is returned.
			FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();

			// ID and FoodID are plain copies; only the nutrient and flag columns are scaled.
			foodIngredientTomato.ID = DBService.GetInt("ID", 0, r_dtrRecord);
			foodIngredientTomato.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);

			foodIngredientTomato.VitaminB1 = DBService.GetDouble("VitaminB1", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Calorie = DBService.GetDouble("Calorie", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.CaloriekJ = DBService.GetDouble("CaloriekJ", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Moisture = DBService.GetDouble("Moisture", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Protein = DBService.GetDouble("Protein", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Fat = DBService.GetDouble("Fat", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Carbohydrate = DBService.GetDouble("Carbohydrate", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Ash = DBService.GetDouble("Ash", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Sodium = DBService.GetDouble("Sodium", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Potassium = DBService.GetDouble("Potassium", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Calcium = DBService.GetDouble("Calcium", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Magnesium = DBService.GetDouble("Magnesium", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Phosphorus = DBService.GetDouble("Phosphorus", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Iron = DBService.GetDouble("Iron", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Zinc = DBService.GetDouble("Zinc", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Copper = DBService.GetDouble("Copper", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Retinol = DBService.GetDouble("Retinol", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Carotin = DBService.GetDouble("Carotin", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.RetinolEquivalance = DBService.GetDouble("RetinolEquivalance", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminD = DBService.GetDouble("VitaminD", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminE = DBService.GetDouble("VitaminE", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminK = DBService.GetDouble("VitaminK", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminB2 = DBService.GetDouble("VitaminB2", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Niacin = DBService.GetDouble("Niacin", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.NiacinEquivalent = DBService.GetDouble("NiacinEquivalent", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminB6 = DBService.GetDouble("VitaminB6", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminB12 = DBService.GetDouble("VitaminB12", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.FolicAcid = DBService.GetDouble("FolicAcid", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.PantothenicAcid = DBService.GetDouble("PantothenicAcid", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.VitaminC = DBService.GetDouble("VitaminC", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Cholestrol = DBService.GetDouble("Cholestrol", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.SaltSuitableQuantity = DBService.GetDouble("SaltSuitableQuantity", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Manganese = DBService.GetDouble("Manganese", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			// Flag columns are read through GetInt. Writing 100d makes the division
			// floating-point: in integer arithmetic 250 / 100 would give 2 instead of 2.5.
			foodIngredientTomato.Flag1 = DBService.GetInt("Flag1", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.Flag2 = DBService.GetInt("Flag2", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.Flag3 = DBService.GetInt("Flag3", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.Flag4 = DBService.GetInt("Flag4", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.Flag5 = DBService.GetInt("Flag5", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.Comment1 = DBService.GetString("Comment1", "", r_dtrRecord);
			foodIngredientTomato.Comment2 = DBService.GetString("Comment2", "", r_dtrRecord);
			foodIngredientTomato.CarotinAlpha = DBService.GetDouble("CarotinAlpha", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			// CarotinBeta, Criptokisantin and BetaCarotinEquivalence are read through GetInt,
			// unlike the carotene and tocopherol columns around them. The 100d literal still keeps
			// their scaling fractional.
			foodIngredientTomato.CarotinBeta = DBService.GetInt("CarotinBeta", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.Criptokisantin = DBService.GetInt("Criptokisantin", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.BetaCarotinEquivalence = DBService.GetInt("BetaCarotinEquivalence", 0, r_dtrRecord) / 100d * QuantityConsumed * Retu;
			foodIngredientTomato.TocopherolAlpha = DBService.GetDouble("TocopherolAlpha", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.TocopherolBeta = DBService.GetDouble("TocopherolBeta", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.TocopherolGamma = DBService.GetDouble("TocopherolGamma", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.TocopherolDelta = DBService.GetDouble("TocopherolDelta", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Iodine = DBService.GetDouble("Iodine", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Selenium = DBService.GetDouble("Selenium", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Chromium = DBService.GetDouble("Chromium", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Moriputen = DBService.GetDouble("Moriputen", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Piochin = DBService.GetDouble("Piochin", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			// The fiber value from FoodIngredientChartCar, selected under the alias
			// DietaryFiberGrossCar, is scaled like the rest and used only to compute Sugariness;
			// it is not stored on the object.
			Double xDietaryFiberGrossCar = DBService.GetDouble("DietaryFiberGrossCar", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			// Sugariness is computed, not read: scaled Carbohydrate minus scaled fiber. For
			// example, Carbohydrate 20 and fiber 3 with QuantityConsumed 50 and Retu 1 give 10 -
			// 1.5 = 8.5. Fiber larger than carbohydrate gives a negative value, since no floor is
			// applied.
			foodIngredientTomato.Sugariness = (foodIngredientTomato.Carbohydrate - xDietaryFiberGrossCar);
			foodIngredientTomato.Choavlm = DBService.GetDouble("Choavlm", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Alc = DBService.GetDouble("Alc", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Nitra = DBService.GetDouble("Nitra", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Thebrn = DBService.GetDouble("Thebrn", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Caffn = DBService.GetDouble("Caffn", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Tan = DBService.GetDouble("Tan", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Polyphent = DBService.GetDouble("Polyphent", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Aceac = DBService.GetDouble("Aceac", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.CookingOil = DBService.GetDouble("CookingOil", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Oa = DBService.GetDouble("Oa", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Suiyousei = DBService.GetDouble("Suiyousei", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Nansyoukasei = DBService.GetDouble("Nansyoukasei", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Situryoutansui = DBService.GetDouble("Situryoutansui", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Sasihikitansui = DBService.GetDouble("Sasihikitansui", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			foodIngredientTomato.Toualc = DBService.GetDouble("Toualc", 0, r_dtrRecord) / 100 * QuantityConsumed * Retu;
			// FoodGroupId is read before RoundValue runs, so the group rules can copy the already
			// scaled Calorie or Protein.
			foodIngredientTomato.FoodGroupID = DBService.GetInt("FoodGroupId", 0, r_dtrRecord);

			return this.RoundValue(foodIngredientTomato);
		}

		/// <summary>
		/// 栄養成分取得処理
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
		private FoodIngredientTomato FillDataRecord(NpgsqlDataReader r_dtrRecord)
		{
			// Maps the current reader row into a new FoodIngredientTomato with the stored values
			// unscaled, then rounds it. The reader must already be on a row. Sugariness is always
			// recomputed as Carbohydrate minus the DietaryFiberGrossCar alias, for example 20 - 3
			// = 17. The tousitu column that the insert and update queries write from Sugariness is
			// never read back. DietaryFiberGross itself is not set.
			FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();

			foodIngredientTomato.ID = DBService.GetInt("ID", 0, r_dtrRecord);
			foodIngredientTomato.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);

			foodIngredientTomato.VitaminB1 = DBService.GetDouble("VitaminB1", 0, r_dtrRecord);
			foodIngredientTomato.Calorie = DBService.GetDouble("Calorie", 0, r_dtrRecord);
			foodIngredientTomato.CaloriekJ = DBService.GetDouble("CaloriekJ", 0, r_dtrRecord);
			foodIngredientTomato.Moisture = DBService.GetDouble("Moisture", 0, r_dtrRecord);
			foodIngredientTomato.Protein = DBService.GetDouble("Protein", 0, r_dtrRecord);
			foodIngredientTomato.Fat = DBService.GetDouble("Fat", 0, r_dtrRecord);
			foodIngredientTomato.Carbohydrate = DBService.GetDouble("Carbohydrate", 0, r_dtrRecord);
			foodIngredientTomato.Ash = DBService.GetDouble("Ash", 0, r_dtrRecord);
			foodIngredientTomato.Sodium = DBService.GetDouble("Sodium", 0, r_dtrRecord);
			foodIngredientTomato.Potassium = DBService.GetDouble("Potassium", 0, r_dtrRecord);
			foodIngredientTomato.Calcium = DBService.GetDouble("Calcium", 0, r_dtrRecord);
			foodIngredientTomato.Magnesium = DBService.GetDouble("Magnesium", 0, r_dtrRecord);
			foodIngredientTomato.Phosphorus = DBService.GetDouble("Phosphorus", 0, r_dtrRecord);
			foodIngredientTomato.Iron = DBService.GetDouble("Iron", 0, r_dtrRecord);
			foodIngredientTomato.Zinc = DBService.GetDouble("Zinc", 0, r_dtrRecord);
			foodIngredientTomato.Copper = DBService.GetDouble("Copper", 0, r_dtrRecord);
			foodIngredientTomato.Retinol = DBService.GetDouble("Retinol", 0, r_dtrRecord);
			foodIngredientTomato.Carotin = DBService.GetDouble("Carotin", 0, r_dtrRecord);
			foodIngredientTomato.RetinolEquivalance = DBService.GetDouble("RetinolEquivalance", 0, r_dtrRecord);
			foodIngredientTomato.VitaminD = DBService.GetDouble("VitaminD", 0, r_dtrRecord);
			foodIngredientTomato.VitaminE = DBService.GetDouble("VitaminE", 0, r_dtrRecord);
			foodIngredientTomato.VitaminK = DBService.GetDouble("VitaminK", 0, r_dtrRecord);
			foodIngredientTomato.VitaminB2 = DBService.GetDouble("VitaminB2", 0, r_dtrRecord);
			foodIngredientTomato.Niacin = DBService.GetDouble("Niacin", 0, r_dtrRecord);
			foodIngredientTomato.NiacinEquivalent = DBService.GetDouble("NiacinEquivalent", 0, r_dtrRecord);
			foodIngredientTomato.VitaminB6 = DBService.GetDouble("VitaminB6", 0, r_dtrRecord);
			foodIngredientTomato.VitaminB12 = DBService.GetDouble("VitaminB12", 0, r_dtrRecord);
			foodIngredientTomato.FolicAcid = DBService.GetDouble("FolicAcid", 0, r_dtrRecord);
			foodIngredientTomato.PantothenicAcid = DBService.GetDouble("PantothenicAcid", 0, r_dtrRecord);
			foodIngredientTomato.VitaminC = DBService.GetDouble("VitaminC", 0, r_dtrRecord);
			foodIngredientTomato.Cholestrol = DBService.GetDouble("Cholestrol", 0, r_dtrRecord);
			// Read into a local because it only feeds the Sugariness calculation further down and
			// has no field of its own here.
			Double xDietaryFiberGrossCar = DBService.GetDouble("DietaryFiberGrossCar", 0, r_dtrRecord);
			foodIngredientTomato.SaltSuitableQuantity = DBService.GetDouble("SaltSuitableQuantity", 0, r_dtrRecord);
			foodIngredientTomato.Manganese = DBService.GetDouble("Manganese", 0, r_dtrRecord);
			// Here the flags keep their stored values, whereas FillReportDataRecord scales them by
			// quantity like nutrients.
			foodIngredientTomato.Flag1 = DBService.GetInt("Flag1", 0, r_dtrRecord);
			foodIngredientTomato.Flag2 = DBService.GetInt("Flag2", 0, r_dtrRecord);
			foodIngredientTomato.Flag3 = DBService.GetInt("Flag3", 0, r_dtrRecord);
			foodIngredientTomato.Flag4 = DBService.GetInt("Flag4", 0, r_dtrRecord);
			foodIngredientTomato.Flag5 = DBService.GetInt("Flag5", 0, r_dtrRecord);
			foodIngredientTomato.Comment1 = DBService.GetString("Comment1", "", r_dtrRecord);
			foodIngredientTomato.Comment2 = DBService.GetString("Comment2", "", r_dtrRecord);
			foodIngredientTomato.CarotinAlpha = DBService.GetDouble("CarotinAlpha", 0, r_dtrRecord);
			foodIngredientTomato.CarotinBeta = DBService.GetInt("CarotinBeta", 0, r_dtrRecord);
			foodIngredientTomato.Criptokisantin = DBService.GetInt("Criptokisantin", 0, r_dtrRecord);
			foodIngredientTomato.BetaCarotinEquivalence = DBService.GetInt("BetaCarotinEquivalence", 0, r_dtrRecord);
			foodIngredientTomato.TocopherolAlpha = DBService.GetDouble("TocopherolAlpha", 0, r_dtrRecord);
			foodIngredientTomato.TocopherolBeta = DBService.GetDouble("TocopherolBeta", 0, r_dtrRecord);
			foodIngredientTomato.TocopherolGamma = DBService.GetDouble("TocopherolGamma", 0, r_dtrRecord);
			foodIngredientTomato.TocopherolDelta = DBService.GetDouble("TocopherolDelta", 0, r_dtrRecord);
			foodIngredientTomato.AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0, r_dtrRecord);
			foodIngredientTomato.Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0, r_dtrRecord);
			foodIngredientTomato.Iodine = DBService.GetDouble("Iodine", 0, r_dtrRecord);
			foodIngredientTomato.Selenium = DBService.GetDouble("Selenium", 0, r_dtrRecord);
			foodIngredientTomato.Chromium = DBService.GetDouble("Chromium", 0, r_dtrRecord);
			foodIngredientTomato.Moriputen = DBService.GetDouble("Moriputen", 0, r_dtrRecord);
			foodIngredientTomato.Piochin = DBService.GetDouble("Piochin", 0, r_dtrRecord);

			// Computed after Carbohydrate has been read and not rounded here; RoundValue rounds it
			// when the record is returned.
			foodIngredientTomato.Sugariness = (foodIngredientTomato.Carbohydrate - xDietaryFiberGrossCar);
			foodIngredientTomato.Choavlm = DBService.GetDouble("Choavlm", 0, r_dtrRecord);
			foodIngredientTomato.Alc = DBService.GetDouble("Alc", 0, r_dtrRecord);
			foodIngredientTomato.Nitra = DBService.GetDouble("Nitra", 0, r_dtrRecord);
			foodIngredientTomato.Thebrn = DBService.GetDouble("Thebrn", 0, r_dtrRecord);
			foodIngredientTomato.Caffn = DBService.GetDouble("Caffn", 0, r_dtrRecord);
			foodIngredientTomato.Tan = DBService.GetDouble("Tan", 0, r_dtrRecord);
			foodIngredientTomato.Polyphent = DBService.GetDouble("Polyphent", 0, r_dtrRecord);
			foodIngredientTomato.Aceac = DBService.GetDouble("Aceac", 0, r_dtrRecord);
			foodIngredientTomato.CookingOil = DBService.GetDouble("CookingOil", 0, r_dtrRecord);
			foodIngredientTomato.Oa = DBService.GetDouble("Oa", 0, r_dtrRecord);
			foodIngredientTomato.Suiyousei = DBService.GetDouble("Suiyousei", 0, r_dtrRecord);
			foodIngredientTomato.Nansyoukasei = DBService.GetDouble("Nansyoukasei", 0, r_dtrRecord);
			foodIngredientTomato.Situryoutansui = DBService.GetDouble("Situryoutansui", 0, r_dtrRecord);
			foodIngredientTomato.Sasihikitansui = DBService.GetDouble("Sasihikitansui", 0, r_dtrRecord);
			foodIngredientTomato.Toualc = DBService.GetDouble("Toualc", 0, r_dtrRecord);

			// FoodGroupID drives the CerealsCalorie and AnimalProtein copies in RoundValue, which
			// runs just below.
			foodIngredientTomato.FoodGroupID = DBService.GetInt("FoodGroupId", 0, r_dtrRecord);

			return this.RoundValue(foodIngredientTomato);
		}

		/// <summary>
		/// 栄養成分取得処理
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
		private FoodIngredientTomato FillDataRecord(NpgsqlDataReader r_dtrRecord, FoodIngredientTomato foodIngredientTomato)
		{
			// Adds the current row's unscaled values into a running total and returns that total.
			// A null total is replaced by a new instance first, which is how the
			// FoodIngredient-list GetItem starts its sum. The row is mapped by the one-argument
			// FillDataRecord and added by Sum, which changes the total in place.
			if (foodIngredientTomato == null)
			{
				foodIngredientTomato = new FoodIngredientTomato();
			}

			FoodIngredientTomato foodIngredientTomato_2 = this.FillDataRecord(r_dtrRecord);

			// Sum returns nothing, but it adds into the total in place, so the total passed in now
			// holds the new row as well.
			this.Sum(foodIngredientTomato, foodIngredientTomato_2);

			// Returns the same instance Sum added into, rounded once more.
			return this.RoundValue(foodIngredientTomato);
		}

		/// <summary>
		/// 追加SQL文章作成
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <returns></returns>
		private String GetInsertQuery(FoodIngredientTomato foodIngredientTomato)
		{
			// Builds an INSERT for FoodIngredientChartTomato that lists the column names and then
			// the values in the same positions, so a column added to one list must go in at the
			// same place in the other. Numbers are joined in with their default string form. The
			// two comments pass through StringService.SQLInjection and are wrapped in single
			// quotes. The three zzFattyAcid columns get a literal 0 and the tousitu column gets
			// Sugariness. Text from DBService.GetSqlInsertName follows tousitu, so it must begin
			// with its own comma if it adds any columns.
			string strQuery = "Insert into FoodIngredientChartTomato("
				+ "ID,"
				+ "FoodID,"
				+ "VitaminB1,"
				+ "Calorie,"
				+ "CaloriekJ,"
				+ "Moisture,"
				+ "Protein,"
				+ "Fat,"
				+ "Carbohydrate,"
				+ "Ash,"
				+ "Sodium,"
				+ "Potassium,"
				+ "Calcium,"
				+ "Magnesium,"
				+ "Phosphorus,"
				+ "Iron,"
				+ "Zinc,"
				+ "Copper,"
				+ "Retinol,"
				+ "Carotin,"
				+ "RetinolEquivalance,"
				+ "VitaminD,"
				+ "VitaminE,"
				+ "VitaminK,"
				+ "VitaminB2,"
				+ "Niacin,"
				+ "NiacinEquivalent,"
				+ "VitaminB6,"
				+ "VitaminB12,"
				+ "FolicAcid,"
				+ "PantothenicAcid,"
				+ "VitaminC,"
				+ "zzFattyAcidSaturation,"
				+ "zzFattyAcidMonobalency,"
				+ "zzFattyAcidPolyvalence,"
				+ "Cholestrol,"
				+ "SaltSuitableQuantity,"
				+ "Manganese,"
				+ "GreenAndYellowVegetableFlag,"
				+ "Flag1,"
				+ "Flag2,"
				+ "Flag3,"
				+ "Flag4,"
				+ "Flag5,"
				+ "Comment1,"
				+ "Comment2,"
				+ "CarotinAlpha,"
				+ "CarotinBeta,"
				+ "Criptokisantin,"
				+ "BetaCarotinEquivalence,"
				+ "TocopherolAlpha,"
				+ "TocopherolBeta,"
				+ "TocopherolGamma,"
				+ "TocopherolDelta,"
				+ "AminoAcidProtein,"
				+ "Triacylglycerol,"
				+ "Iodine,"
				+ "Selenium,"
				+ "Chromium,"
				+ "Moriputen,"
				+ "Piochin,"
				+ "Choavlm,"
				+ "Alc,"
				+ "Nitra,"
				+ "Thebrn,"
				+ "Caffn,"
				+ "Tan,"
				+ "Polyphent,"
				+ "Aceac,"
				+ "CookingOil,"
				+ "Oa,"
				+ "situryoutansui,"
				+ "sasihikitansui,"
				+ "toualc,"
				+ "tousitu "

				+ DBService.GetSqlInsertName()
				+ ") values ("
				+ foodIngredientTomato.ID + ","
				+ foodIngredientTomato.FoodID + ","
				+ foodIngredientTomato.VitaminB1 + ","
				+ foodIngredientTomato.Calorie + ","
				+ foodIngredientTomato.CaloriekJ + ","
				+ foodIngredientTomato.Moisture + ","
				+ foodIngredientTomato.Protein + ","
				+ foodIngredientTomato.Fat + ","
				+ foodIngredientTomato.Carbohydrate + ","
				+ foodIngredientTomato.Ash + ","
				+ foodIngredientTomato.Sodium + ","
				+ foodIngredientTomato.Potassium + ","
				+ foodIngredientTomato.Calcium + ","
				+ foodIngredientTomato.Magnesium + ","
				+ foodIngredientTomato.Phosphorus + ","
				+ foodIngredientTomato.Iron + ","
				+ foodIngredientTomato.Zinc + ","
				+ foodIngredientTomato.Copper + ","
				+ foodIngredientTomato.Retinol + ","
				+ foodIngredientTomato.Carotin + ","
				+ foodIngredientTomato.RetinolEquivalance + ","
				+ foodIngredientTomato.VitaminD + ","
				+ foodIngredientTomato.VitaminE + ","
				+ foodIngredientTomato.VitaminK + ","
				+ foodIngredientTomato.VitaminB2 + ","
				+ foodIngredientTomato.Niacin + ","
				+ foodIngredientTomato.NiacinEquivalent + ","
				+ foodIngredientTomato.VitaminB6 + ","
				+ foodIngredientTomato.VitaminB12 + ","
				+ foodIngredientTomato.FolicAcid + ","
				+ foodIngredientTomato.PantothenicAcid + ","
				+ foodIngredientTomato.VitaminC + ","
				+ "0," + "0," + "0,"
				+ foodIngredientTomato.Cholestrol + ","
				+ foodIngredientTomato.SaltSuitableQuantity + ","
				+ foodIngredientTomato.Manganese + ","
				+ foodIngredientTomato.GreenAndYellowVegetableFlag + ","
				+ foodIngredientTomato.Flag1 + ","
				+ foodIngredientTomato.Flag2 + ","
				+ foodIngredientTomato.Flag3 + ","
				+ foodIngredientTomato.Flag4 + ","
				+ foodIngredientTomato.Flag5 + ","
				+ "'" + StringService.SQLInjection(foodIngredientTomato.Comment1) + "'" + ","
				+ "'" + StringService.SQLInjection(foodIngredientTomato.Comment2) + "'" + ","
				+ foodIngredientTomato.CarotinAlpha + ","
				+ foodIngredientTomato.CarotinBeta + ","
				+ foodIngredientTomato.Criptokisantin + ","
				+ foodIngredientTomato.BetaCarotinEquivalence + ","
				+ foodIngredientTomato.TocopherolAlpha + ","
				+ foodIngredientTomato.TocopherolBeta + ","
				+ foodIngredientTomato.TocopherolGamma + ","
				+ foodIngredientTomato.TocopherolDelta + ","
				+ foodIngredientTomato.AminoAcidProtein + ","
				+ foodIngredientTomato.Triacylglycerol + ","
				+ foodIngredientTomato.Iodine + ","
				+ foodIngredientTomato.Selenium + ","
				+ foodIngredientTomato.Chromium + ","
				+ foodIngredientTomato.Moriputen + ","
				+ foodIngredientTomato.Piochin + ","
				+ foodIngredientTomato.Choavlm + ","
				+ foodIngredientTomato.Alc + ","
				+ foodIngredientTomato.Nitra + ","
				+ foodIngredientTomato.Thebrn + ","
				+ foodIngredientTomato.Caffn + ","
				+ foodIngredientTomato.Tan + ","
				+ foodIngredientTomato.Polyphent + ","
				+ foodIngredientTomato.Aceac + ","
				+ foodIngredientTomato.CookingOil + ","
				+ foodIngredientTomato.Oa + ","
				+ foodIngredientTomato.Situryoutansui + ","
				+ foodIngredientTomato.Sasihikitansui + ","
				+ foodIngredientTomato.Toualc + ","
				+ foodIngredientTomato.Sugariness
				+ DBService.GetSqlInsertAdd()
				+ ")";

			return strQuery;
		}

		/// <summary>
		/// 更新SQL文章作成
		/// </summary>
		/// <param name="foodIngredientTomato"></param>
		/// <returns></returns>
		private string GetUpdateQuery(FoodIngredientTomato foodIngredientTomato)
		{
			// Builds an UPDATE that rewrites each listed column of the row whose ID equals
			// foodIngredientTomato.ID, which Save sets from the existing row. ID itself is never
			// changed. The zzFattyAcid columns are not touched, while the insert sets them to 0.
			// Text from DBService.GetSqlUpdateAdd goes after tousitu and before WHERE, so it must
			// begin with its own comma if it adds assignments. An ID that matches no row updates
			// nothing.
			string strQuery = "Update FoodIngredientChartTomato SET "
				+ "FoodID=" + foodIngredientTomato.FoodID + ","
				+ "VitaminB1=" + foodIngredientTomato.VitaminB1 + ","
				+ "Calorie=" + foodIngredientTomato.Calorie + ","
				+ "CaloriekJ=" + foodIngredientTomato.CaloriekJ + ","
				+ "Moisture=" + foodIngredientTomato.Moisture + ","
				+ "Protein=" + foodIngredientTomato.Protein + ","
				+ "Fat=" + foodIngredientTomato.Fat + ","
				+ "Carbohydrate=" + foodIngredientTomato.Carbohydrate + ","
				+ "Ash=" + foodIngredientTomato.Ash + ","
				+ "Sodium=" + foodIngredientTomato.Sodium + ","
				+ "Potassium=" + foodIngredientTomato.Potassium + ","
				+ "Calcium=" + foodIngredientTomato.Calcium + ","
				+ "Magnesium=" + foodIngredientTomato.Magnesium + ","
				+ "Phosphorus=" + foodIngredientTomato.Phosphorus + ","
				+ "Iron=" + foodIngredientTomato.Iron + ","
				+ "Zinc=" + foodIngredientTomato.Zinc + ","
				+ "Copper=" + foodIngredientTomato.Copper + ","
				+ "Retinol=" + foodIngredientTomato.Retinol + ","
				+ "Carotin=" + foodIngredientTomato.Carotin + ","
				+ "RetinolEquivalance=" + foodIngredientTomato.RetinolEquivalance + ","
				+ "VitaminD=" + foodIngredientTomato.VitaminD + ","
				+ "VitaminE=" + foodIngredientTomato.VitaminE + ","
				+ "VitaminK=" + foodIngredientTomato.VitaminK + ","
				+ "VitaminB2=" + foodIngredientTomato.VitaminB2 + ","
				+ "Niacin=" + foodIngredientTomato.Niacin + ","
				+ "NiacinEquivalent=" + foodIngredientTomato.NiacinEquivalent + ","
				+ "VitaminB6=" + foodIngredientTomato.VitaminB6 + ","
				+ "VitaminB12=" + foodIngredientTomato.VitaminB12 + ","
				+ "FolicAcid=" + foodIngredientTomato.FolicAcid + ","
				+ "PantothenicAcid=" + foodIngredientTomato.PantothenicAcid + ","
				+ "VitaminC=" + foodIngredientTomato.VitaminC + ","
				+ "Cholestrol=" + foodIngredientTomato.Cholestrol + ","
				+ "SaltSuitableQuantity=" + foodIngredientTomato.SaltSuitableQuantity + ","
				+ "Manganese=" + foodIngredientTomato.Manganese + ","
				+ "GreenAndYellowVegetableFlag=" + foodIngredientTomato.GreenAndYellowVegetableFlag + ","
				+ "Flag1=" + foodIngredientTomato.Flag1 + ","
				+ "Flag2=" + foodIngredientTomato.Flag2 + ","
				+ "Flag3=" + foodIngredientTomato.Flag3 + ","
				+ "Flag4=" + foodIngredientTomato.Flag4 + ","
				+ "Flag5=" + foodIngredientTomato.Flag5 + ","
				+ "Comment1='" + StringService.SQLInjection(foodIngredientTomato.Comment1) + "'" + ","
				+ "Comment2='" + StringService.SQLInjection(foodIngredientTomato.Comment2) + "'" + ","
				+ "CarotinAlpha=" + foodIngredientTomato.CarotinAlpha + ","
				+ "CarotinBeta=" + foodIngredientTomato.CarotinBeta + ","
				+ "Criptokisantin=" + foodIngredientTomato.Criptokisantin + ","
				+ "BetaCarotinEquivalence=" + foodIngredientTomato.BetaCarotinEquivalence + ","
				+ "TocopherolAlpha=" + foodIngredientTomato.TocopherolAlpha + ","
				+ "TocopherolBeta=" + foodIngredientTomato.TocopherolBeta + ","
				+ "TocopherolGamma=" + foodIngredientTomato.TocopherolGamma + ","
				+ "TocopherolDelta=" + foodIngredientTomato.TocopherolDelta + ","
				+ "AminoAcidProtein=" + foodIngredientTomato.AminoAcidProtein + ","
				+ "Triacylglycerol=" + foodIngredientTomato.Triacylglycerol + ","
				+ "Iodine=" + foodIngredientTomato.Iodine + ","
				+ "Selenium=" + foodIngredientTomato.Selenium + ","
				+ "Chromium=" + foodIngredientTomato.Chromium + ","
				+ "Moriputen=" + foodIngredientTomato.Moriputen + ","
				+ "Piochin=" + foodIngredientTomato.Piochin + ","
				+ "Choavlm=" + foodIngredientTomato.Choavlm + ","
				+ "Alc=" + foodIngredientTomato.Alc + ","
				+ "Nitra=" + foodIngredientTomato.Nitra + ","
				+ "Thebrn=" + foodIngredientTomato.Thebrn + ","
				+ "Caffn=" + foodIngredientTomato.Caffn + ","
				+ "Tan=" + foodIngredientTomato.Tan + ","
				+ "Polyphent=" + foodIngredientTomato.Polyphent + ","
				+ "Aceac=" + foodIngredientTomato.Aceac + ","
				+ "CookingOil=" + foodIngredientTomato.CookingOil + ","
				+ "Oa=" + foodIngredientTomato.Oa + ","
				+ "Situryoutansui=" + foodIngredientTomato.Situryoutansui + ","
				+ "Sasihikitansui=" + foodIngredientTomato.Sasihikitansui + ","
				+ "Toualc=" + foodIngredientTomato.Toualc + ","
				+ "tousitu=" + foodIngredientTomato.Sugariness
				+ DBService.GetSqlUpdateAdd()
				+ " WHERE ID=" + foodIngredientTomato.ID;
			return strQuery;
		}

		/// <summary>
		/// The only disposable member an instance holds. Dispose(true) releases it, while the
		/// database commands and readers are created and released inside each method.
		/// </summary>
		private System.ComponentModel.Component component = new System.ComponentModel.Component();

		/// <summary>
		/// Nothing is set up here; each method creates its own PosGreService and commands, so the
		/// class keeps no database object in a field between calls.
		/// </summary>
		public FoodIngredientTomatoDL()
		{
		}

		/// <summary>
		/// Called directly or by a using block. It disposes component once, then asks the runtime
		/// to skip the finalizer, which would have nothing left to do.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposing is true only on the explicit Dispose path. From the finalizer it is false and
		/// component is left alone, because managed objects may already have been finalized by
		/// then.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					component.Dispose();
				}
				// Set even when disposing is false, so a finalizer run also counts as disposed.
				disposed = true;
			}
		}

		/// <summary>
		/// Runs only if Dispose was never called. It passes false, so it only marks the instance as
		/// disposed.
		/// </summary>
		~FoodIngredientTomatoDL()
		{
			Dispose(false);
		}
	}
}
