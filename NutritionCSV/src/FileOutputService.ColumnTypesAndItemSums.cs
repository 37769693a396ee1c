/*
 * Converts text values into a string, integer or double output chosen by key, and adds up the
 * nutrients and food-group weights of one recipe's materials. Each SetTypeAdjust method clears all
 * three ref outputs and then fills only the one the key selects, so the other outputs read as
 * empty or zero. SumOneItemSeibunData adds into accumulators the caller owns, so repeated calls
 * with the same objects keep running totals.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NutritionCSV
{
	public partial class FileOutputService
	{
		public enum enum_ColumDefineType
		{
			eString,
			eDouble,
			eInt32
		}

		#region "ローカル変数"
		string GroupCode = NutritionService.Classes.DBService.GetGroupId();
		/// <summary>
		/// Pairs a column key with the type SetTypeAdjust converts its value to; FileOut is stored
		/// but not read here.
		/// </summary>
		private struct ColumnDefine 
		{
			public string			ColumnName;
			public enum_ColumDefineType 	ColumnType;
			public bool FileOut;

			public ColumnDefine(string rColumnName, enum_ColumDefineType rColumnType, bool rFileOut)
			{
				this.ColumnName = rColumnName;
				this.ColumnType = rColumnType;
				this.FileOut = rFileOut;
			}
		}

		/// <summary>
		/// All 135 slots start with a null name and type eString until assigned, and SetTypeAdjust
		/// scans every slot by name.
		/// </summary>
		ColumnDefine[] ItemDataColumnArray = new ColumnDefine[135];
		#endregion 'ローカル変数

		/// <summary>
		/// Only the two food-kind text keys fill StrValue; any other key leaves every output
		/// cleared, and IntValue and DblValue are never set here.
		/// </summary>
		public void SetTypeAdjustFoodKind(string Key, string rValue, ref string StrValue, ref int IntValue, ref double DblValue)
		{
			StrValue = "";
			IntValue = 0;
			DblValue = 0.0;
			try
			{
				switch (Key)
				{
					case "食種名":
						StrValue = rValue;
						break;
					case "説明":
						StrValue = rValue;
						break;
				}
			}
			catch
			{
			}
		}

		public void SetTypeAdjustFoodStandardUnit(string Key, string rValue, ref string StrValue, ref int IntValue, ref double DblValue)
		{
			StrValue = "";
			IntValue = 0;
			DblValue = 0.0;
			try
			{
				switch (Key)
				{
					case "食品番号":
						StrValue = rValue;
						break;
					case "目安単位１":
						StrValue = rValue;
						break;
					case "目安単位２":
						StrValue = rValue;
						break;
					case "目安分量(g)":
						DblValue = Convert.ToDouble(rValue);
						break;

				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A key with no entry in ItemDataColumnArray leaves all three outputs cleared.
		/// </summary>
		public void SetTypeAdjust(string Key, string rValue, ref string StrValue, ref int IntValue, ref double DblValue)
		{
			StrValue = "";
			IntValue = 0;
			DblValue = 0.0;
			int i1 = 0;
			double d1 = 0.0;

			for (int i = 0; i < ItemDataColumnArray.Length; i++)
			{
				if (Key == ItemDataColumnArray[i].ColumnName)
				{
					switch (ItemDataColumnArray[i].ColumnType)
					{
						case enum_ColumDefineType.eString:
							StrValue = rValue;
							break;
						case enum_ColumDefineType.eDouble:
							// "12.5" gives 12.5, while "abc" fails TryParse and gives 0.0 without
							// throwing.
							if (double.TryParse(rValue, out d1) == true)
							{
								DblValue = Convert.ToDouble(rValue);
							}
							else
							{
								DblValue = 0.0;
							}
							break;
						case enum_ColumDefineType.eInt32:

							// "7" gives 7, while "7.5" or a value beyond the Int32 range gives 0.
							if (int.TryParse(rValue, out i1) == true)
							{
								IntValue = Convert.ToInt32(rValue);
							}
							else
							{
								IntValue = 0;
							}
							break;
					}
					// Only the first entry with a matching name is used, so a later duplicate name
					// is never reached.
					break;
				}
			}
		}

		/// <summary>
		/// 1献立の成分を設定します。（再調理レシピも利用させていただいてます。）
		/// </summary>
		/// <param name="rOneItemMasterID">再調理レシピのマスタ</param>
		private void SumOneItemSeibunData(string pGroupCode, int ScrappageFlag, int WeightchangeFlag, int rOneItemMasterID, ref NutritionService.BObject.FoodIngredientTomato rFoodIngredientTomato, ref NutritionService.BObject.FoodIngredientAmino rFoodIngredientAmino, ref NutritionService.BObject.FoodIngredientFatty rFoodIngredientFatty, ref NutritionService.BObject.FoodIngredientCar rFoodIngredientCar, ref double[] rFoodGroupWeight)
		{
			// An exception ends the loop silently, and materials already processed stay in the
			// totals.
			try
			{

				double retuCalc = 1.0;
				//1上記MasterIDの構成を取得
				foreach (NutritionService.BObject.OneItemMenuMeterialMaster rOneItemMenuMeterialMaster in NutritionService.BLogic.OneItemMenuMeterialMasterManager.GetListDetail(pGroupCode, rOneItemMasterID))
				{

					// Recomputed for each material from the two flags and that material's own
					// rates, then passed with QuantityConsumed to scale each nutrient set.
					retuCalc = NutritionService.Classes.CalcService.RetuCalc(ScrappageFlag, WeightchangeFlag, rOneItemMenuMeterialMaster.Scrappage, rOneItemMenuMeterialMaster.WeightChange);
				
					//量を考慮に入れて、換算して返す。
					NutritionService.BObject.FoodIngredientTomato wFoodIngredientTomato = new NutritionService.BObject.FoodIngredientTomato();
					NutritionService.BObject.FoodIngredientFatty wFoodIngredientFatty = new NutritionService.BObject.FoodIngredientFatty();
					NutritionService.BObject.FoodIngredientAmino wFoodIngredientAmino = new NutritionService.BObject.FoodIngredientAmino();
					NutritionService.BObject.FoodIngredientCar wFoodIngredientCar = new NutritionService.BObject.FoodIngredientCar();

					NutritionService.BLogic.FoodIngredientManager.GetItems(rOneItemMenuMeterialMaster.FoodNumber, ref wFoodIngredientTomato, ref wFoodIngredientFatty, ref wFoodIngredientAmino, ref wFoodIngredientCar);

					wFoodIngredientTomato = NutritionService.BLogic.FoodIngredientTomatoManager.GetItem(wFoodIngredientTomato, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
					wFoodIngredientAmino = NutritionService.BLogic.FoodIngredientAminoManager.GetItem(wFoodIngredientAmino, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
					wFoodIngredientFatty = NutritionService.BLogic.FoodIngredientFattyManager.GetItem(wFoodIngredientFatty, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);
					wFoodIngredientCar = NutritionService.BLogic.FoodIngredientCarManager.GetItem(wFoodIngredientCar, rOneItemMenuMeterialMaster.QuantityConsumed, retuCalc);

					NutritionService.BLogic.FoodIngredientTomatoManager.Sum(rFoodIngredientTomato, wFoodIngredientTomato);
					NutritionService.BLogic.FoodIngredientAminoManager.Sum(rFoodIngredientAmino, wFoodIngredientAmino);
					NutritionService.BLogic.FoodIngredientFattyManager.Sum(rFoodIngredientFatty, wFoodIngredientFatty);
					NutritionService.BLogic.FoodIngredientCarManager.Sum(rFoodIngredientCar, wFoodIngredientCar);
					//食品群別重量を求める
					NutritionService.BObject.FoodIngredient wFoodIngredient = NutritionService.BLogic.FoodIngredientManager.GetItem(rOneItemMenuMeterialMaster.FoodNumber);
					if (wFoodIngredient != null)
					{
						// IDs below 20 add the unscaled QuantityConsumed to their own slot and
						// always to slot 0 as the total, while group 0 counts only in the total;
						// 30 g of group 5 adds 30 to slots 5 and 0.
						if (wFoodIngredient.FoodGroupID < 20)
						{
							if(wFoodIngredient.FoodGroupID != 0)
							{
								rFoodGroupWeight[wFoodIngredient.FoodGroupID] = rFoodGroupWeight[wFoodIngredient.FoodGroupID] + rOneItemMenuMeterialMaster.QuantityConsumed;
							}
							rFoodGroupWeight[0] = rFoodGroupWeight[0] + rOneItemMenuMeterialMaster.QuantityConsumed;
						}
						// Green-and-yellow vegetables with a group ID of 20 or more go to slot 30,
						// so rFoodGroupWeight needs at least 31 elements.
						if (wFoodIngredientTomato.GreenAndYellowVegetableFlag == 1 && wFoodIngredient.FoodGroupID >= 20)
						{
							rFoodGroupWeight[30] = rFoodGroupWeight[30] + rOneItemMenuMeterialMaster.QuantityConsumed;
						}
					}
				}
			}
			catch
			{

			}
		}
	}
}
