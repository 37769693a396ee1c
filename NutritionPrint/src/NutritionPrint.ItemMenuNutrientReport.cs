using Microsoft.Office.Interop.Excel;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace NutritionPrint
{
	public partial class NutritionPrint : UserControl
	{
		private void MakeEiyouInsatu(Worksheet rSheet, int oneMealMenuMasterId, ref OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable)
		{
			int row = 0;
			int meal = 0;
			int[] itemCounts = new int[5];
			int[] headerRows = new int[6];
			Range cells;
			Range cell = null;
			Range valueCell = null;
			Range entireRow = null;
			int insertRow = 0;
			int[] insertBaseRows = new int[5];
			int[] templateCapacities = new int[5];
			int insertedCount;
			int extraCount;
			int mealIndex = 0;
			string[,] itemNames = new string[5, 200];
			string[,] mealValues = new string[5, 9];
			FoodIngredientAmino food = new FoodIngredientAmino();
			FoodIngredientFatty fatty = new FoodIngredientFatty();
			FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();
			FoodIngredientCar car = new FoodIngredientCar();
			double perPerson = 1.0;
			if (oneItemMenuMaster.NoOfPersons > 1)
			{
				perPerson = 1.0 / oneItemMenuMaster.NoOfPersons;
			}
			string rate1 = string.Empty;
			string rate2 = string.Empty;
			string rate3 = string.Empty;
			string rate4 = string.Empty;
			string rate5 = string.Empty;
			string rate6 = string.Empty;
			string rate7 = string.Empty;
			string rate8 = string.Empty;
			string rate9 = string.Empty;
			string rate10 = string.Empty;
			string rate11 = string.Empty;
			string rate12 = string.Empty;
			string rate13 = string.Empty;
			string rate14 = string.Empty;
			row = 0;
			while (row < dataTable.Rows.Count)
			{
				DataRow dataRow = dataTable.Rows[row];
				if (dataRow[3].ToString().Trim() == "★")
				{
					itemNames[1, itemCounts[1]] = (string)dataRow[4];
					itemCounts[1]++;
				}
				row++;
			}
			cells = rSheet.Cells;
			insertBaseRows[1] = 12;
			insertBaseRows[2] = 26;
			insertBaseRows[3] = 39;
			insertBaseRows[4] = 48;
			templateCapacities[1] = 9;
			templateCapacities[2] = 13;
			templateCapacities[3] = 12;
			templateCapacities[4] = 8;
			insertedCount = 0;
			meal = 1;
			while (meal <= 4)
			{
				if (itemCounts[meal] > templateCapacities[meal])
				{
					for (extraCount = itemCounts[meal] - templateCapacities[meal]; extraCount > 0; extraCount--)
					{
						insertRow = insertBaseRows[meal] + insertedCount;
						cell = cells[insertRow, 1];
						entireRow = cell.EntireRow;
						entireRow.Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);
						insertedCount++;
					}
				}
				meal++;
			}
			row = 1;
			while (row < 300)
			{
				valueCell = cells[row, 1];
				string value = valueCell.Value2;
				string text = NutritionService.Classes.StringService.NullToString(value).Trim() + "     ";
				if (valueCell != null)
				{
					Marshal.ReleaseComObject(valueCell);
					valueCell = null;
				}
				string prefix = text.Substring(0, 4);
				if (!(prefix == "【朝食】"))
				{
					if (!(prefix == "【昼食】"))
					{
						if (!(prefix == "【夕食】"))
						{
							if (!(prefix == "【間食】"))
							{
								if (prefix == "エネルギ")
								{
									headerRows[5] = row;
								}
							}
							else
							{
								headerRows[4] = row;
							}
						}
						else
						{
							headerRows[3] = row;
						}
					}
					else
					{
						headerRows[2] = row;
					}
				}
				else
				{
					headerRows[1] = row;
				}
				if (headerRows[5] != 0)
				{
					break;
				}
				row++;
			}
			meal = 1;
			while (meal <= 4)
			{
				row = headerRows[meal] + 1;
				for (int i = 0; i < itemCounts[meal]; i++)
				{
					cells[row, 1] = itemNames[meal, i];
					row++;
				}
				meal++;
			}
			rSheet.PageSetup.LeftHeader = oneItemMenuMaster.Name;
			mealIndex = 1;
			foreach (OneItemMenuMeterialMaster material in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
			{
				double scrapRate = 0.0;
				double weightChangeRate = 0.0;
				double factor = 0.0;
				factor = FoodIngredientManager.GetScrappageRate(ref scrapRate, ref weightChangeRate, material.FoodNumber);
				factor = CalcService.RetuCalc(oneItemMenuMaster.ScrapFlag, oneItemMenuMaster.WeightchangeFlag, scrapRate, weightChangeRate);
				material.QuantityConsumed *= factor;
				material.QuantityConsumed *= perPerson;
			}
			FoodIngredientManager.GetItems(oneItemMenuMaster.ObjOneItemMenuMeterialMaster, 1, ref foodIngredientTomato, ref fatty, ref food, ref car);
			mealValues[mealIndex, 1] = MathService.Round(foodIngredientTomato.Calorie, 0).ToString();
			mealValues[mealIndex, 2] = MathService.Round(foodIngredientTomato.Protein, 1).ToString();
			mealValues[mealIndex, 3] = MathService.Round(foodIngredientTomato.Fat, 1).ToString();
			mealValues[mealIndex, 4] = MathService.Round(foodIngredientTomato.Calcium, 0).ToString();
			mealValues[mealIndex, 5] = MathService.Round(foodIngredientTomato.Iron, 1).ToString();
			mealValues[mealIndex, 6] = MathService.Round(foodIngredientTomato.SaltSuitableQuantity, 1).ToString();
			mealValues[mealIndex, 7] = MathService.Round(foodIngredientTomato.Carbohydrate, 1).ToString();
			mealValues[mealIndex, 8] = MathService.Round(foodIngredientTomato.Sugariness, 1).ToString();
			meal = 1;
			while (meal <= 4)
			{
				row = headerRows[meal] + 1;
				for (int j = 1; j <= 8; j++)
				{
					cells[row, 44] = mealValues[meal, j];
					row++;
				}
				meal++;
			}
			row = headerRows[5];
			cells[row, 12] = MathService.Round(foodIngredientTomato.Calorie, 0).ToString();
			cells[row + 1, 12] = MathService.Round(foodIngredientTomato.Protein, 1).ToString();
			cells[row + 2, 12] = MathService.Round(foodIngredientTomato.Fat, 1).ToString();
			cells[row + 3, 12] = MathService.Round(foodIngredientTomato.Calcium, 0).ToString();
			cells[row + 4, 12] = MathService.Round(foodIngredientTomato.Iron, 1).ToString();
			cells[row + 5, 12] = MathService.Round(foodIngredientTomato.SaltSuitableQuantity, 1).ToString();
			cells[row + 6, 12] = MathService.Round(foodIngredientTomato.Carbohydrate, 1).ToString();
			cells[row + 7, 12] = MathService.Round(foodIngredientTomato.Sugariness, 1).ToString();
			cells[row, 29] = MathService.Round(foodIngredientTomato.RetinolEquivalance, 0).ToString();
			cells[row + 1, 29] = MathService.Round(foodIngredientTomato.VitaminB1, 2).ToString();
			cells[row + 2, 29] = MathService.Round(foodIngredientTomato.VitaminB2, 2).ToString();
			cells[row + 3, 29] = MathService.Round(foodIngredientTomato.Niacin, 1).ToString();
			cells[row + 4, 29] = MathService.Round(foodIngredientTomato.VitaminC, 0).ToString();
			cells[row + 5, 29] = MathService.Round(foodIngredientTomato.VitaminD, 1).ToString();
			FoodIngredientTomatoManager.GetVariousRate(foodIngredientTomato, fatty, ref rate1, ref rate2, ref rate3, ref rate4, ref rate5, ref rate6, ref rate7, ref rate8, ref rate9, ref rate10, ref rate11, ref rate12, ref rate13, ref rate14);
			cells[row, 47] = rate1;
			cells[row + 1, 47] = rate2;
			cells[row + 2, 47] = rate4;
			cells[row + 3, 47] = rate5;
			cells[row + 4, 47] = rate6;
			cells[row + 5, 47] = rate8;
			cells[row + 6, 47] = rate9;
			cells[row + 7, 47] = rate10;
			cells[headerRows[1], 1] = "";
			int energyRow = headerRows[5] - 1;
			cells.get_Range(headerRows[2].ToString() + ":" + energyRow.ToString(), Missing.Value).Delete(XlDeleteShiftDirection.xlShiftUp);
			if (valueCell != null)
			{
				Marshal.ReleaseComObject(valueCell);
			}
			if (entireRow != null)
			{
				Marshal.ReleaseComObject(entireRow);
			}
			if (cell != null)
			{
				Marshal.ReleaseComObject(cell);
			}
			if (cells != null)
			{
				Marshal.ReleaseComObject(cells);
			}
		}
	}
}
