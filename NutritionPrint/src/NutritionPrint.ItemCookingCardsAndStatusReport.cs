/*
 * Fills Excel workbooks for two printouts. The first is a cooking card listing the ingredients of
 * each recipe in one menu item. The second is a nutrition status report that averages food-group
 * weights and nutrients over several daily menus. The card method keeps one sheet and turns data
 * table rows into a list of positioned entries. It then copies a 54-row template block for each
 * recipe, writes the entries into their blocks and deletes the unused rows. The report method sums
 * per-person weights and nutrients into accumulators whose slot comes from conv分類, and setData
 * writes each accumulator, divided by the menu count, into one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NutritionPrint
{
    public partial class NutritionPrint : System.Windows.Forms.UserControl
    {
		#region メニュー印刷

		#region 印刷(レシピ材料印刷)
		#region １献立分の出力(レシピ材料)
		/// <summary>
		/// Needs a workbook whose sheet for the first time zone holds a template block in rows 2 to
		/// 55. dataTable rows are read as strings in columns 3, 4, 5, 8 and 9, and as an int in
		/// column 1.
		/// </summary>
		private void MakeCookingCardMaterialInsatu(Microsoft.Office.Interop.Excel.Workbook rBook, int oneItemMenuMasterId, ref NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster, ref DataTable dataTable )
		{
			int iRow = 0;
			int iRowBegin = 0;
			int iRowEnd = 0;
			int recipeCount = 0;
			DataRow dr;
			string col3;
			int totalCount = 0;
			string strFinalRow;
			string timeZoneName = "";
			int iTimeZoneIndex = -1;
			Microsoft.Office.Interop.Excel.Range rRange = null;
			Microsoft.Office.Interop.Excel.Range dstRange = null;

			timeZoneName = NutritionService.Classes.NMService.isTimeZone[0].TimeName;
			iTimeZoneIndex = getSheetIndex(timeZoneName, rBook.Sheets);
			var rSheet = (Microsoft.Office.Interop.Excel.Worksheet)rBook.Sheets[iTimeZoneIndex];
			Microsoft.Office.Interop.Excel.PageSetup fmt = rSheet.PageSetup;
			fmt.RightHeader = "献立日:" + oneItemMenuMaster.ItemCreationDate.ToString("yyyy/MM/dd");
			rSheet.PageSetup.LeftHeader = oneItemMenuMaster.Name;

			// Only the matching sheet stays visible. Very hidden sheets cannot be unhidden from
			// Excel's own sheet menu, so the printout shows just this card.
			foreach (Microsoft.Office.Interop.Excel.Worksheet MySheet in rBook.Sheets)
			{
				if (MySheet.Index != iTimeZoneIndex)
				{
					MySheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVeryHidden;
				}
				else
				{
					MySheet.Name = getSheetName(oneItemMenuMaster.Name, rBook);
				}
			}
			rRange = rSheet.Cells;
			// シートに出力
			iRow = 3;
			recipeCount = 0;
			totalCount = 0;
			strFinalRow = "";

			// changeOrder counts the entries of the current recipe and so gives each entry's row
			// offset inside its block. It resets at each ★ row.
			int changeOrder = 0;
			ArrayList arrayFoodNameWeight = new ArrayList();

			for (int i = 0; i < dataTable.Rows.Count-1; i++)
			{
				dr = dataTable.Rows[i];
				col3 = (string)dr[3];
				if (col3.Trim() != "")
				{
					if (col3.Trim() == "★")
					{
						recipeCount++;
						changeOrder = 0;
					}
					// Rows before the first ★ are skipped, since they belong to no recipe block.
					if (recipeCount > 0)
					{
						// FoodNameWeight is used as a struct local here, so every field must be
						// assigned before the value is added to the list.
						FoodNameWeight foodnameweight;
						foodnameweight.ID = recipeCount;
						foodnameweight.ItemName = NutritionService.BLogic.OneItemMenuMasterManager.GetRecipe(GroupCode, (int)dr[1]);
						foodnameweight.Pretreatment = NutritionService.BLogic.OneItemMenuMasterManager.GetPretreatment(GroupCode, (int)dr[1]);
						foodnameweight.Order = changeOrder;
						foodnameweight.FoodNumber = (string)dr[3];
						foodnameweight.MaterialName = (string)dr[4];
						foodnameweight.StandardUnit = "";
						col3 = (string)dr[5];
						// A weight that is not numeric, such as an empty cell, is stored as 0.
						if (double.TryParse(col3, out double d))
						{
							foodnameweight.Weight = double.Parse(col3);
						}
						else
						{
							foodnameweight.Weight = 0;
						}
						// A group name in column 9 adds a heading entry before the material and
						// pushes the material down one row. For example, with changeOrder 1 the
						// heading takes Order 1 and the material Order 2.
						if ((string)dr[9] != "")
						{
							FoodNameWeight groupnameweight = default(FoodNameWeight);
							groupnameweight.ID = recipeCount;
							groupnameweight.ItemName = "";
							groupnameweight.Order = changeOrder;
							groupnameweight.FoodNumber = "";
							groupnameweight.MaterialName = "";
							groupnameweight.Weight = 0;
							groupnameweight.GroupName = (string)dr[9];
							groupnameweight.Parentheses = "";
							groupnameweight.Pretreatment = "";
							arrayFoodNameWeight.Add(groupnameweight);
							changeOrder += 1;
							foodnameweight.Order = changeOrder;
						}
						foodnameweight.GroupName = "";
						// The bracket marks ┛ and ┓ from column 8 are replaced by ┗ and ┏. Any
						// other mark is copied as it is.
						if ((string)dr[8] == "┛")
						{
							foodnameweight.Parentheses = "┗";
						}
						else if ((string)dr[8] == "┓")
						{
							foodnameweight.Parentheses = "┏";
						}
						else
						{
							foodnameweight.Parentheses = (string)dr[8];
						}
						arrayFoodNameWeight.Add(foodnameweight);
						changeOrder += 1;

						// When standard units are shown and one is found for this food and weight,
						// an extra entry on the next row carries the unit text. It gets ┃ when the
						// material opens or continues a bracket, so the bracket line stays
						// unbroken.
						if (NutritionService.Classes.NMService.isSunitDsp)
						{
							NutritionService.BObject.FoodStandardUnit item = NutritionService.BLogic.FoodStandardUnitManager.GetItem(foodnameweight.FoodNumber, foodnameweight.Weight);
							if (item != null)
							{
                                FoodNameWeight foodnameweight2;
                                foodnameweight2.ID = recipeCount;
								foodnameweight2.ItemName = "";
								foodnameweight2.Order = changeOrder;
								foodnameweight2.FoodNumber = "";
								foodnameweight2.MaterialName = "";
								foodnameweight2.Weight = 0;
								foodnameweight2.GroupName = "";
								foodnameweight2.Parentheses = "";
								foodnameweight2.Pretreatment = "";
								if (foodnameweight.Parentheses == "┏" || foodnameweight.Parentheses == "┃")
								{
									foodnameweight2.Parentheses = "┃";
								}
								else
								{
									foodnameweight2.Parentheses = "";
								}
								foodnameweight2.StandardUnit = item.PerUnit + " " + item.DisplayUnit;
								arrayFoodNameWeight.Add(foodnameweight2);
								changeOrder += 1;
							}
						}
					}
				}
			}

			// These cells are written before the copy loop, so every pasted block carries this
			// heading with the person count.
			rRange.Cells[4, 2] = "●";
			rRange.Cells[4, 3] = "材料" + "\u3000\u3000（" + oneItemMenuMaster.NoOfPersons.ToString() + "人分）";
           
            // Each recipe after the first gets its own copy of the first recipe's block, rows 2 to
            // 55, pasted 54 rows apart to match the blocks filled and trimmed below. For example,
            // i=1 pastes at row 56 and i=2 at row 110.
            for (int i = 1; i < recipeCount; i++)
			{
				// 範囲をシートに出力
				((Microsoft.Office.Interop.Excel.Worksheet)rSheet).get_Range(NutritionService.Classes.DBService.setExcel(2, 1) + ":" + NutritionService.Classes.DBService.setExcel(55, 256))
					.Copy(Type.Missing);//このシート、範囲を指定してコピー：指定範囲
				iRowBegin = i * 54 + 2;
				iRowEnd = i * 54 + 55;
				((Microsoft.Office.Interop.Excel.Worksheet)rSheet).get_Range(NutritionService.Classes.DBService.setExcel(iRowBegin, 1) + ":" + NutritionService.Classes.DBService.setExcel(iRowBegin, 256))
					.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
				iRow = iRowBegin;
			}

			// Branch order matters. Group headings come first, then bracketed rows (which include
			// unit entries marked ┃), then unbracketed unit rows, then plain materials. For
			// example, Order 1 of recipe 2 lands at row 54+1+4 = 59.
			foreach (FoodNameWeight query in arrayFoodNameWeight)
			{
				if (query.FoodNumber.Trim() == "★")
				{
					// A recipe header row sits at (ID-1)*54+2. For example, recipe 1 is at row 2 and
					// recipe 2 at row 56, with the item name and pretreatment two rows below it.
					iRow = (query.ID - 1) * 54 + 2;
					rRange.Cells[iRow, 2] = query.MaterialName;
					rRange.Cells[iRow + 2, 13] = query.ItemName;
					rRange.Cells[iRow + 2, 9] = query.Pretreatment;
				}
				else if (query.GroupName != "")
				{
					// Ingredient rows use the recipe's 54-row block start plus the Order, and
					// Order restarts at each recipe.
					iRow = (query.ID - 1) * 54 + query.Order + 4;
					rRange.Cells[iRow, 2] = query.GroupName;
					rRange.Cells[iRow, 6] = "";
				}
				else if (query.Parentheses != "")
				{
					iRow = (query.ID - 1) * 54 + query.Order + 4;
					rRange.Cells[iRow, 2] = query.Parentheses;
					rRange.Cells[iRow, 3] = query.MaterialName;
					rRange.Cells[iRow, 5] = query.Weight;
					// For a bracketed row that carries a standard unit, the unit text overwrites
					// the weight in column 5.
					if (query.StandardUnit != "")
					{
						rRange.Cells[iRow, 5] = query.StandardUnit;
						rRange.Cells[iRow, 6] = "";
					}
				}
				else if (query.StandardUnit != "" && NutritionService.Classes.NMService.isSunitDsp)
				{
					iRow = (query.ID - 1) * 54 + query.Order + 4;
					rRange.Cells[iRow, 5] = query.StandardUnit;
					rRange.Cells[iRow, 6] = "";                                         
				}
				else
				{
					iRow = (query.ID - 1) * 54 + query.Order + 4;
					rRange.Cells[iRow, 3] = query.MaterialName;
					rRange.Cells[iRow, 5] = query.Weight;
				}
			}
			// Everything from the row after the last block through row 7129 is removed. With 2
			// recipes, that is rows 110 to 7129.
			int totalRow = recipeCount * 54 + 2;
			if (recipeCount < totalCount)
			{
				totalRow = totalCount;
			}

			rRange.get_Range(totalRow + ":" + "7129").Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
			// Blocks are trimmed from last to first, so deleting rows in one block does not shift
			// the rows of blocks still to be checked.
			for (int i = recipeCount; i > 0; i--)
			{
				iRowBegin = (i - 1) * 54 + 2;
				iRowEnd = i * 54;
				iRow = iRowBegin;
				// Scans the displayed text of column 5 upward to find the last filled row. For
				// block 1 (rows 2 to 54) with its last weight at row 20, iRow becomes 21 and then
				// 22, so rows 22 to 54 are deleted and one blank row is left.
				for (int j = iRowEnd; j >= iRowBegin; j--)
				{
					strFinalRow = rRange.Cells[j, 5].ToString();
					dstRange = rRange.Cells[j, 5];
					strFinalRow = dstRange.Text.ToString();
					if (strFinalRow.Trim() != "")
					{
						iRow = j + 1;
						break;
					}
				}
				// If no cell was found, the rows after the block's first row are removed.
				iRow += 1;
				rSheet.get_Range(iRow + ":" + iRowEnd).Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
			}

			try
			{
				// A failure to select A1 is ignored, since it only affects the selection and not
				// the written content.
				rSheet.get_Range(NutritionService.Classes.DBService.setExcel(1, 1) + ":" + NutritionService.Classes.DBService.setExcel(1, 1)).Select();
			}
			catch 
            {

            }

			// Releases the COM references taken in this method so they do not keep Excel objects
			// alive.
			if (rRange != null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(rRange);
			}
			if (rSheet != null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(rSheet);
			}
			if (rRange != null)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(rRange);
			}
		}
		#endregion
		/// <summary>病院給食用栄養状況報告書作成</summary>
		private bool Make栄養状況報告書(Microsoft.Office.Interop.Excel.Worksheet rSheet, List<int> listMenuID)
		{
			// Returns false with nothing written when the sheet or the menu list is missing or
			// empty. The count check also keeps the later divisions by listMenuID.Count away from
			// zero.
			if (rSheet == null)
				return false;
			if (listMenuID == null)
				return false;
			if (listMenuID.Count == 0)
				return false;

			List<NutritionService.BObject.FoodIngredient> listFoodIngredient = new List<NutritionService.BObject.FoodIngredient>();
			// Creates 19 accumulators, one per slot that conv分類 can give. Each gets empty
			// sub-objects so the sums below have targets.
			for (int i = 0; i < 19; i++)
			{
				NutritionService.BObject.FoodIngredient item = new NutritionService.BObject.FoodIngredient();
				item.FdIngAmino = new NutritionService.BObject.FoodIngredientAmino();
				item.FdIngFatty = new NutritionService.BObject.FoodIngredientFatty();
				item.FdIngTomato = new NutritionService.BObject.FoodIngredientTomato();
				item.FdIngCar = new NutritionService.BObject.FoodIngredientCar();
				listFoodIngredient.Add(item);
			}

			double Scrappagerate = 0;
			double oldWeight = 0;
			double Scrappagerate2 = 0;
			foreach (int MenuID in listMenuID)
			{
				NutritionService.BObject.OneDayMenuData oneDayMenu = NutritionService.BLogic.OneDayMenuDataManager.GetItem(this.GroupCode, MenuID, true);

				foreach (NutritionService.BObject.OneMealMenuData tmpOneMealMenuData in oneDayMenu.OneMealMenuDataList)
				{
					foreach (NutritionService.BObject.OneItemMenuData tmpOneItemMenuData in tmpOneMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData)
					{
						// 重量
						foreach (NutritionService.BObject.OneItemMenuMeterialMaster tmpOneItemMenuMeterialMaster in tmpOneItemMenuData.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster)
						{
							// GetScrappageRate takes Scrappagerate and oldWeight by ref. Their
							// values after the call, together with the day's scrappage and
							// weight-change flags, give RetuCalc's factor, which scales the weight
							// used for the nutrient values.
							Scrappagerate2 = NutritionService.BLogic.FoodIngredientManager.GetScrappageRate(ref Scrappagerate, ref oldWeight, tmpOneItemMenuMeterialMaster.FoodNumber);

							Scrappagerate2 = NutritionService.Classes.CalcService.RetuCalc((int)oneDayMenu.ScrappageFlag, oneDayMenu.WeightchangeFlag, Scrappagerate, oldWeight);

							double dblWeight = tmpOneItemMenuMeterialMaster.QuantityConsumed;
							// Quantities become per-person amounts. For example, 500 g for 10
							// persons becomes 50 g, while a count of 0 or 1 leaves the weight as
							// it is.
							if (oneDayMenu.NoOfPersons > 1)
							{
								dblWeight = dblWeight / oneDayMenu.NoOfPersons;
							}
							// The per-person weight is written back into the loaded material
							// object.
							tmpOneItemMenuMeterialMaster.QuantityConsumed = dblWeight;

							NutritionService.BObject.FoodIngredient tmpFoodIngredient = NutritionService.BLogic.FoodIngredientManager.GetItem(tmpOneItemMenuMeterialMaster.FoodNumber);
							// A food number that is not found gets an empty ingredient with an
							// empty nutrient object. It still adds its weight to the slot that
							// conv分類 gives for its classification.
							if (tmpFoodIngredient == null)
							{
								tmpFoodIngredient = new NutritionService.BObject.FoodIngredient();
								tmpFoodIngredient.FdIngTomato = new NutritionService.BObject.FoodIngredientTomato(); ;
							}
							else
							{
								// Base nutrient values are fetched and then recomputed for the
								// adjusted weight, which is the per-person weight times the
								// factor.
								tmpFoodIngredient.FdIngTomato = NutritionService.BLogic.FoodIngredientTomatoManager.GetItem(tmpFoodIngredient.FoodID);
								tmpFoodIngredient.FdIngTomato = NutritionService.BLogic.FoodIngredientTomatoManager.GetItem(tmpFoodIngredient.FdIngTomato, dblWeight * Scrappagerate2);
							}

							int intIndex = conv分類(tmpFoodIngredient.Classification);
							listFoodIngredient[intIndex].Weight += dblWeight;
							NutritionService.BLogic.FoodIngredientTomatoManager.Sum(listFoodIngredient[intIndex].FdIngTomato, tmpFoodIngredient.FdIngTomato);
						}
					}
				}
			}

			double Carbohydrate = 0;
			double Calorie = 0;

			// Slots 0 to 16 go to rows 26 to 42, and slot 17 goes to row 44. Carbohydrate and
			// calories are summed as per-menu averages of these written slots.
			for (int i = 0; i < 17; i++)
			{
				setData(listFoodIngredient[i], rSheet, 26 + i, listMenuID.Count);
				Carbohydrate += listFoodIngredient[i].FdIngTomato.Carbohydrate / listMenuID.Count;
				Calorie += listFoodIngredient[i].FdIngTomato.Calorie / listMenuID.Count;
			}

			setData(listFoodIngredient[17], rSheet, 44, listMenuID.Count);
			Carbohydrate += listFoodIngredient[17].FdIngTomato.Carbohydrate / listMenuID.Count;
			Calorie += listFoodIngredient[17].FdIngTomato.Calorie / listMenuID.Count;

			Microsoft.Office.Interop.Excel.Range rRange = rSheet.Cells;
			// This is the share of energy from carbohydrate at 4 kcal per gram. For example, 300 g
			// and 2000 kcal give 0.6. With no calories, 0 is written instead of dividing by zero.
			if (Calorie != 0)
			{
				rRange[48, 10] = Carbohydrate * 4 / Calorie;
			}
			else
			{
				rRange[48, 10] = 0.0;
			}

			return true;
		}

		/// <summary>
		/// Writes one slot's totals divided by the number of menus, giving daily averages. For
		/// example, 6000 kcal over 3 menus shows 2000 in column 6. Weight goes to column 4 and the
		/// nutrients to column 6 and to odd columns 9 through 25.
		/// </summary>
		private void setData(NutritionService.BObject.FoodIngredient item, Microsoft.Office.Interop.Excel.Worksheet rSheet,int rRow, int MenuCount)
		{
			Microsoft.Office.Interop.Excel.Range rRange = rSheet.Cells;
			rRange[rRow, 4] = (item.Weight / (double)MenuCount);//手打ち
			rRange[rRow, 6] = (item.FdIngTomato.Calorie / (double)MenuCount);//エネルギー
			rRange[rRow, 9] = (item.FdIngTomato.Protein / (double)MenuCount);//たんぱく質
			rRange[rRow, 11] = (item.FdIngTomato.Fat / (double)MenuCount);//脂質
			rRange[rRow, 13] = (item.FdIngTomato.Calcium / (double)MenuCount);//カルシウム
			rRange[rRow, 15] = (item.FdIngTomato.Iron / (double)MenuCount);//鉄
			rRange[rRow, 17] = (item.FdIngTomato.Sodium / (double)MenuCount);//食塩相当量
			rRange[rRow, 19] = (item.FdIngTomato.RetinolEquivalance / (double)MenuCount);//ビタミンA
			rRange[rRow, 21] = (item.FdIngTomato.VitaminB1 / (double)MenuCount);//ビタミンB1
			rRange[rRow, 23] = (item.FdIngTomato.VitaminB2 / (double)MenuCount);//ビタミンB2
			rRange[rRow, 25] = (item.FdIngTomato.VitaminC / (double)MenuCount);//ビタミンC
		}

		/// <summary>
		/// Returns the position of the matching classification in the list from
		/// FoodClassificationManager.GetList, so the list order decides the accumulator slot. For
		/// example, the third entry gives 2, and an ID not in the list gives the list's length.
		/// </summary>
		private int conv分類(int ClassificationId)
		{
			int n = 0;
			List<NutritionService.BObject.FoodClassification> foodClassifications = NutritionService.BLogic.FoodClassificationManager.GetList();
			foreach (NutritionService.BObject.FoodClassification item in foodClassifications)
			{
				if (item.FoodClassificationID == ClassificationId)
				{
					break;
				}
				n++;
			}
			return n;
		}

		#endregion
		#endregion
	}
}
