/*
 * Handles the dish-list context menu of the day planner and builds dish data from the food grid.
 * popupItem commits pending grid edits, then branches on the clicked item's text: it deletes
 * meal-time or dish rows after confirmation, moves rows, edits a dish recipe, saves the current
 * dish as a one-item menu master, applies a scaling coefficient, or saves the current meal time as
 * a one-meal menu. The dish and meal branches read and rewrite the shared DataSet ds, where table
 * 0 holds the dish rows and the table whose index equals a TimeID holds that meal time's food
 * rows. GetItemList turns the food grid's ★ header rows and the ingredient rows under them into
 * dish objects for the meal save, and RemoveChar strips unit text from quantity cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;

using NutritionControls.UserControlClasses;
using NutritionControls.Forms;

using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.BLogic;
using NutritionService.BObject;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace NutritionControls.UserControls
{
	public partial class FoodMenuPlannerDay : System.Windows.Forms.UserControl
	{
		#region イベント処理
		/// <summary>
		/// 一品献立明細右クリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popupItem(object sender, EventArgs e)
		{
			// Shared by several branches, each of which reassigns it before use.
			string strItemName = "";

			// Committing both grids first means every later GetData call reads the value the user
			// just typed, not the value from before the edit.
			grdMenuList.FinishEditing();	//入力中のデータを保存確定
			grdFoodList.FinishEditing();	//入力中のデータを保存確定

			// A null or whitespace-only dish name in the current menu row ends the handler, so no
			// command runs on a blank row.
			if (grdMenuList[grdMenuList.Row, "MenuName"] == null)
			{
				return;
			}
			else
			{
				if (grdMenuList[grdMenuList.Row, "MenuName"].ToString().Trim().Length == 0)
				{
					return;
				}
			}

			// Stays 0 when the current food row has no TimeID, and only the coefficient branches
			// use it.
			int iFoodMealTime = 0;
			if (grdFoodList.GetData(grdFoodList.Row, "TimeID") != null)
			{
				iFoodMealTime = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, "TimeID"));
			}

			// Dispatch compares the menu item's visible label, so a label changed where the menu
			// is built must be changed here too, or the click silently does nothing.
			string strMenu = ((MenuItem)sender).Text;
			#region 削除処理関係
			//朝食削除
			if (strMenu == "朝食 削除")
			{
				//削除処理
				if (DisplayMessage.ShowDialogMessage(0, "C3520", MessageType.Question))
				{
					// The four meal-time delete branches differ only in the confirmation message
					// code, and each calls the same DeleteTimesRow only when the user answers yes.
					DeleteTimesRow(); 
				}
			}
				//昼食削除
			else if (strMenu == "昼食 削除")
			{
				//削除処理
				if (DisplayMessage.ShowDialogMessage(0, "C3521", MessageType.Question))
				{
					DeleteTimesRow(); 
				}
			}
				//夕食削除
			else if (strMenu == "夕食 削除")
			{
				//削除処理
				if (DisplayMessage.ShowDialogMessage(0, "C3522", MessageType.Question))
				{
					DeleteTimesRow(); 
				}
			}
				//間食削除
			else if (strMenu == "間食 削除")
			{
				//削除処理
				if (DisplayMessage.ShowDialogMessage(0, "C3523", MessageType.Question))
				{
					DeleteTimesRow(); 
				}
			}
			//明細行削除
			else if (strMenu == "削除")
			{
				// Two environment newlines put the dish name on its own line below the
				// confirmation text.
				string strNewLine = new StringWriter().NewLine;
				//献立名取得
				strItemName = grdMenuList.GetData(grdMenuList.Row, "MenuName").ToString();
				// Drops the leading ◆ marker for display only; the length check leaves a name that
				// is just "◆" unchanged.
				if (strItemName.Length > 1 && strItemName.Substring(0, 1) == "◆")		//先頭に◆があるかどうか
				{
					strItemName = strItemName.Substring(1);
				}
				if (DisplayMessage.ShowDialogMessage(0, "C3023", MessageType.Question, strNewLine + strNewLine + strItemName))
				{
					DeleteItemRow();
				}
			}
			#endregion

			#region 行移動関係
			else if(strMenu == "上へ移動")
			{
				// MoveRows gets 1 for move up, 2 for move down, 3 for move to top and 4 for move
				// to end.
				MoveRows(1);
            }
			else if (strMenu == "下へ移動")
			{
				MoveRows(2);
            }
			else if (strMenu == "先頭へ移動")
			{
				MoveRows(3);
            }
			else if (strMenu == "最後尾へ移動")
			{
				MoveRows(4);
            }
			#endregion

			#region リンク処理関係
			else if (strMenu == "レシピ登録")
			{
				// Column 3 holds the dish name text here, and the recipe dialog opens only when it
				// is non-empty.
				if (this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim() != "")
				{
					strItemName = this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim();
					if (strItemName.Substring(0, 1) == "◆")		//先頭に◆があるかどうか
					{
						strItemName = strItemName.Substring(1);
					}
					FoodMenuRecipe objFoodMenuRecipe = new FoodMenuRecipe();
					objFoodMenuRecipe.MenuName = strItemName;
					// Column 9 holds the dish's recipe text; Convert.ToString turns a null cell
					// into an empty string before trimming.
					objFoodMenuRecipe.InputRecipe = Convert.ToString(this.grdMenuList.GetData(this.grdMenuList.Row, 9)).Trim();
					if (objFoodMenuRecipe.ShowDialog() == DialogResult.OK)
					{
						// The recipe is written back to the grid before ChangeMenu runs, so
						// ChangeMenu sees the new value.
						this.grdMenuList.SetData(this.grdMenuList.Row, 9, objFoodMenuRecipe.InputRecipe);
                        //変更内容をテーブルに設定
                        ChangeMenu(-1, grdMenuList.Row);
					}
					// A form shown with ShowDialog is not disposed when it closes, so it is
					// disposed here whichever button was pressed.
					objFoodMenuRecipe.Dispose();
				}
			}
			else if (strMenu == "一品献立登録")
			{
				if (this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim() != "")
				{
					//表示時間帯割当
					int iMealTime = Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "TimeID"));

					// The row's master ID, edit status and TimeID are passed to
					// ItemMaterialMasterMeal to load the ingredient list for this dish.
					int iOneItemMenuMasterID = Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "OneItemMenuMasterID"));
					int iEditStatus = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));

					// This control field is replaced on every registration and ends up holding the
					// object returned by the dialog.
					objOneItemMenuMasterItem = new OneItemMenuMaster();
					//行情報を取得
					objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster = ItemMaterialMasterMeal(GroupCode, iOneItemMenuMasterID, iEditStatus, iMealTime);
                    // Strips a leading ◆ from each ingredient name so the dialog shows plain
                    // names.
                    for (int lngCnt = 0; lngCnt < objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster.Count; lngCnt++)
                    {
                        //先頭が"◆"の場合は取り除く
                        if (objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[lngCnt].IngredientName.Substring(0, 1) == "◆")
                        {
                            objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[lngCnt].IngredientName = objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[lngCnt].IngredientName.Substring(1);
                        }
                    }

					// With no ingredients there is nothing to register: an information message is
					// shown and no dialog opens.
					if (objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster.Count == 0)
					{
						DisplayMessage.ShowDialogMessage(0, "I2045", MessageType.Information);
						return;
					}
					objOneItemMenuMasterItem.NoOfPersons = Convert.ToInt32(cboNoOfPersons.Value);
					//一品献立名
					strItemName = this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim();
					if (strItemName.Substring(0, 1) == "◆")		//先頭に◆があるかどうか
					{
						objOneItemMenuMasterItem.Name = strItemName.Substring(1);
					}
					else
					{
						objOneItemMenuMasterItem.Name = strItemName;
					}
					// Maps the scrappage combo index to two flags. Index 0 gives scrap 1 and
					// weight 2, index 1 gives scrap 2 and weight 2, index 2 gives 1 and 1, index 3
					// gives 2 and 1, and any higher index gives 2 and 2. With no selection (index
					// -1), the first branch yields scrap 0 and weight 2.
					int iWeightChangeFlag = -1;
					int iScrapFlag = -1;
					if (cboScrappageFlg.SelectedIndex < 2)
					{
						// Converting the index to a string and back yields the same number, which
						// is then raised by one.
						iScrapFlag = Convert.ToInt32(cboScrappageFlg.SelectedIndex.ToString());	//減量方式
						iScrapFlag++;
						iWeightChangeFlag = 2;
					}
					else if (cboScrappageFlg.SelectedIndex == 2)
					{
						iScrapFlag = 1;
						iWeightChangeFlag = 1;
					}
					else if (cboScrappageFlg.SelectedIndex == 3)
					{
						iScrapFlag = 2;
						iWeightChangeFlag = 1;
					}
					else
					{
						iScrapFlag = 2;
						iWeightChangeFlag = 2;
					}
					
					objOneItemMenuMasterItem.ScrapFlag = iScrapFlag;
					objOneItemMenuMasterItem.WeightchangeFlag = iWeightChangeFlag;

					// The creation date comes from the day's menu date, and both division IDs are
					// set to -1 before the dialog.
					objOneItemMenuMasterItem.ItemCreationDate = dtMenuDate.Value;
					objOneItemMenuMasterItem.MajorDivisionID = -1;
					objOneItemMenuMasterItem.MinorDivisionID = -1;
					

					//レシピ情報
					if (grdMenuList.GetData(grdMenuList.Row, "ItemRecipe") != null)
					{
						objOneItemMenuMasterItem.Recipe = grdMenuList.GetData(grdMenuList.Row, "ItemRecipe").ToString();
					}

					FoodMenuItem objFoodMenuItem = new FoodMenuItem();
					// The dialog gets the prepared master as its input, with IsLoad set before it
					// is shown.
					objFoodMenuItem.IsLoad = true;
					objFoodMenuItem.ItemMenuMaster = objOneItemMenuMasterItem;
					if (objFoodMenuItem.ShowDialog() == DialogResult.OK)
					{
						// On OK the dialog's master replaces the prepared one; its OneItemMasterID
						// is used below to relink the table rows.
						objOneItemMenuMasterItem = objFoodMenuItem.ItemMenuMaster;

						#region 食材入力に一品献立情報を反映
						//食事・一品献立・食材テーブル取得
						DataTable dtMealMenu = ds.Tables[0];	//FoodMealMasterItem_Table
						// TimeID doubles as a table index into ds, so meal time 2 edits
						// ds.Tables[2].
						DataTable dtEditTable = ds.Tables[iMealTime];

						// Grid row n maps to row n-1 of table 0, because the grid's first row is a
						// header.
						DataRow drEditRow = dtMealMenu.Rows[this.grdMenuList.Row - 1];

						// The old master ID is read before it is overwritten, so the matching food
						// rows can still be found by it.
						int iItemMenuMasterID = (int)drEditRow["OneItemMenuMasterID"];

						drEditRow["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
						drEditRow["MenuName"] = objOneItemMenuMasterItem.Name;
						drEditRow["Registartion"] = "●";
						drEditRow["EditStatus"] = iEditStatus; 
						drEditRow["ItemRecipe"] = objOneItemMenuMasterItem.Recipe;	//2014.04.21 Add
						//カウンタ
						int iCount = 0;
						foreach (DataRow drRow in dtEditTable.Rows)
						{
							if ((int)drRow["OneItemMenuMasterID"] == iItemMenuMasterID)
							{
								//2013.08.21 食事区分追加
								if (drRow["FoodNumber"].ToString().Trim() == "★")
								{
									drRow["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
									drRow["FoodName"] = objOneItemMenuMasterItem.Name;
								}
								else
								{
									drRow["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
									if (iCount < objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster.Count)
									{
										strItemName = objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[iCount].IngredientName.ToString().Trim();
										// If any ingredient name starts with ◆, the dish row's
										// MenuName gets a ◆ prefix unless the dish name already
										// has one. For example, dish "Curry" with ingredient
										// "◆Rice" becomes "◆Curry".
										if (strItemName.Substring(0, 1) == "◆")	//先頭に◆があるかどうか
                                        {
                                            if (objOneItemMenuMasterItem.Name.Substring(0, 1) != "◆")
                                                drEditRow["MenuName"] = "◆" + objOneItemMenuMasterItem.Name;
										}

										drRow["OneItemMenuMaterialMasterID"] = objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[iCount].OneItemMenuMaterialMasterID;
										drRow["Order"] = objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[iCount].OrderNo;
									}
									drRow["EditStatus"] = iEditStatus; 
									iCount++;
								}
							}
						}
						#endregion
					}
					// Disposed on both OK and cancel.
					objFoodMenuItem.Dispose();
				}
			}
			#endregion
			#region 係数計算
			else if (strMenu == "\u30000.9")
			{
				// PopMealKbn chooses between KeisuCalc and ItemKeisuCalc. Each of the nine labels
				// is a full-width space followed by a coefficient from 0.9 down to 0.1, and that
				// coefficient is passed on with the food row's TimeID.
				if (PopMealKbn)
				{
					KeisuCalc(0.9, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.9, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.8")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.8, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.8, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.7")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.7, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.7, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.6")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.6, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.6, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.5")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.5, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.5, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.4")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.4, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.4, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.3")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.3, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.3, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.2")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.2, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.2, iFoodMealTime);
				}

			}
			else if (strMenu == "\u30000.1")
			{
                if (PopMealKbn)
				{
					KeisuCalc(0.1, iFoodMealTime);
				}
				else
				{
					ItemKeisuCalc(0.1, iFoodMealTime);
				}
			}
			#endregion
			#region 取り込み
			#region 一食献立取り込み
			else if (strMenu == "一食献立登録")
			{
				// The meal name starts from the menu name text box, and a meal-time suffix is
				// appended below.
				string strOneMealName = this.txtMenuName.Text;
                string strImageFileName = "";
                int iPhotoId = 0;
				// A food kind must be selected, because its value becomes FoodKindCode; without
				// one an information message is shown and nothing is saved.
				if (this.cboFoodKind.SelectedValue == null)
				{
					DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Information);
					return;
				}
                // Defaults to 1 when the TimeID cell is null. A value outside 1–4 leaves the name
                // without a suffix, the image name empty and the photo ID 0.
                int iMealTimeID = 1;
				//時間帯を取得
				if (this.grdFoodList.GetData(this.grdFoodList.Row, "TimeID") != null)
				{
					iMealTimeID = Convert.ToInt32(this.grdFoodList.GetData(this.grdFoodList.Row, "TimeID"));
				}
				switch (iMealTimeID)
				{
					case 1:
						strOneMealName = strOneMealName + "の朝食";
						strImageFileName = this.imageBreakFast;
						break;
					case 2:
						strOneMealName = strOneMealName + "の昼食";
						strImageFileName = this.imageLunch;
						break;
					case 3:
						strOneMealName = strOneMealName + "の夕食";
						strImageFileName = this.imageDinner;
						break;
					case 4:
						strOneMealName = strOneMealName + "の間食";
						strImageFileName = this.ImageSnacks;
						break;
				}
                //写真IDを取得
				switch (iMealTimeID)
				{
					case 1:
						iPhotoId = this.PhotoIdBreakFast;
						break;
					case 2:
						iPhotoId = this.PhotoIdLunch;
						break;
					case 3:
						iPhotoId = this.PhotoIdDinner;
						break;
					case 4:
						iPhotoId = this.PhotoIdSnacks;
						break;
				}

                // Also used as the row index into grdMealNutrient for the target rates below.
                int iTimeID = iMealTimeID;

				//食事献立登録画面起動
				OneMealName objOneMealName = new OneMealName();
				objOneMealName.strOneMealName = strOneMealName;
                // In this custom format the "/" is replaced by the current culture's date
                // separator.
                objOneMealName.strOneMealDate = string.Format("{0:yyyy/MM/dd}", dtMenuDate.Value);
				objOneMealName.ShowDialog();
				// Cancel ends the command; on OK the name edited in the dialog replaces the one
				// built above.
				if (objOneMealName.OKCANCEL == false)
					return;
				strOneMealName = objOneMealName.strOneMealName;
				objOneMealName.Dispose();

				//表示列から一品献立食材リストを作成
				List<OneItemMenuData> listOneItemMenuData = GetItemList(GroupCode, this.grdFoodList);

                // Strips a leading ◆ from every ingredient name of every dish; dishes with a null
                // ingredient list are skipped.
                for(int lngCnt = 0;lngCnt < listOneItemMenuData.Count;lngCnt++)
                {
                    if (listOneItemMenuData[lngCnt].ObjOneItemMenuMeterialMasterList != null)
                    {
                        for (int lngCnt2 = 0; lngCnt2 < listOneItemMenuData[lngCnt].ObjOneItemMenuMeterialMasterList.Count; lngCnt2++)
                        {
                            //先頭が"◆"の場合は取り除く
                            if (listOneItemMenuData[lngCnt].ObjOneItemMenuMeterialMasterList[lngCnt2].IngredientName.Substring(0, 1) == "◆")
                            {
                                listOneItemMenuData[lngCnt].ObjOneItemMenuMeterialMasterList[lngCnt2].IngredientName = listOneItemMenuData[lngCnt].ObjOneItemMenuMeterialMasterList[lngCnt2].IngredientName.Substring(1);
                            }
                        }
                    }
                }

				OneMealMenuMaster objOneMealMenuMaster = new OneMealMenuMaster();
				objOneMealMenuMaster.MealMenuMasterID = 0;
				objOneMealMenuMaster.ObjOneItemMenuData = listOneItemMenuData;
				objOneMealMenuMaster.ImageFileName = "";
				objOneMealMenuMaster.NoOfPersons = Convert.ToInt32(this.cboNoOfPersons.Value);
                objOneMealMenuMaster.MenuDate = dtMenuDate.Value;
				objOneMealMenuMaster.FoodKindCode = Convert.ToInt32(this.cboFoodKind.SelectedValue.ToString());
				objOneMealMenuMaster.MenuName = strOneMealName;
				objOneMealMenuMaster.Furigana = "";

				// Same combo-to-flag mapping as in the one-item registration branch.
				int iWeightChangeFlag = -1;
				int iScrapFlag = -1;
				if (cboScrappageFlg.SelectedIndex < 2)
				{
					iScrapFlag = Convert.ToInt32(cboScrappageFlg.SelectedIndex.ToString());	//減量方式
					iScrapFlag++;
					iWeightChangeFlag = 2;
				}
				else if (cboScrappageFlg.SelectedIndex == 2)
				{
					iScrapFlag = 1;
					iWeightChangeFlag = 1;
				}
				else if (cboScrappageFlg.SelectedIndex == 3)
				{
					iScrapFlag = 2;
					iWeightChangeFlag = 1;
				}
				else
				{
					iScrapFlag = 2;
					iWeightChangeFlag = 2;
				}

				objOneMealMenuMaster.ScrappageFlag = (byte)iScrapFlag;
				objOneMealMenuMaster.WeightchangeFlag = iWeightChangeFlag;

				objOneMealMenuMaster.Remarks = "";	//備考
				objOneMealMenuMaster.ImageFileName = strImageFileName;
				objOneMealMenuMaster.PhotoId = iPhotoId;
				objOneMealMenuMaster.Displayflag = true;

				//栄養情報の目標値に対する割合
				if (this.grdMealNutrient[iTimeID, 1] != null && this.grdMealNutrient[iTimeID, 1].ToString().Trim() != "" && NMService.IsNumeric(this.grdMealNutrient[iTimeID, 1].ToString()))
				{
					objOneMealMenuMaster.CalorieTargetRate = Convert.ToDouble(this.grdMealNutrient[iTimeID, 1].ToString());
				}
				if (this.grdMealNutrient[iTimeID, 2] != null && this.grdMealNutrient[iTimeID, 2].ToString().Trim() != "" && NMService.IsNumeric(this.grdMealNutrient[iTimeID, 2].ToString()))
				{
					objOneMealMenuMaster.ProteinTargetRate = Convert.ToDouble(this.grdMealNutrient[iTimeID, 2].ToString());
				}
				if (this.grdMealNutrient[iTimeID, 3] != null && this.grdMealNutrient[iTimeID, 3].ToString().Trim() != "" && NMService.IsNumeric(this.grdMealNutrient[iTimeID, 3].ToString()))
				{
					objOneMealMenuMaster.FatTargetRate = Convert.ToDouble(this.grdMealNutrient[iTimeID, 3].ToString());
				}
				if (this.grdMealNutrient[iTimeID, 4] != null && this.grdMealNutrient[iTimeID, 4].ToString().Trim() != "" && NMService.IsNumeric(this.grdMealNutrient[iTimeID, 4].ToString()))
				{
					objOneMealMenuMaster.SugarTargetRate = Convert.ToDouble(this.grdMealNutrient[iTimeID, 4].ToString());
				}
				if (this.grdMealNutrient[iTimeID, 5] != null && this.grdMealNutrient[iTimeID, 5].ToString().Trim() != "" && NMService.IsNumeric(this.grdMealNutrient[iTimeID, 5].ToString()))
				{
					objOneMealMenuMaster.SaltTargetRate = Convert.ToDouble(this.grdMealNutrient[iTimeID, 5].ToString());
				}

				// Answering no leaves the dataset unchanged and saves nothing.
				bool bIsOK = DisplayMessage.ShowDialogMessage(0, "I2050", MessageType.Question);
				objOneMealMenuMaster.Displayflag = true;
				//保存
				if (bIsOK)
				{
					// Save returns the stored object, and its MealMenuMasterID is written back to
					// the grid rows. A null result skips both the success message and the row
					// updates.
					objOneMealMenuMaster = FoodMenuPlannerMealService.Save(GroupCode, objOneMealMenuMaster);
					if (objOneMealMenuMaster != null)
					{
						DisplayMessage.ShowDialogMessage(0, "I2008", MessageType.Information);
						//保存に成功した場合は、一品献立のコンボを更新
						for (int lngCnt = 0; lngCnt < ds.Tables[0].Rows.Count; lngCnt++)
						{
							if (Convert.ToInt32(ds.Tables[0].Rows[lngCnt]["TimeID"]) == iMealTimeID)
							{
                                //2013.08.19 一食献立名●追加対応
                                ds.Tables[0].Rows[lngCnt]["TimeName"] = ds.Tables[0].Rows[lngCnt]["TimeName"].ToString().Replace(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT, "") + FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT; 
                                ds.Tables[0].Rows[lngCnt]["MealMenuMasterID"] = objOneMealMenuMaster.MealMenuMasterID.ToString();
							}
						}
						// AcceptChanges marks these display edits as unchanged, so later change
						// tracking on table 0 does not treat them as pending.
						ds.Tables[0].AcceptChanges();
					}
				}
			}
			#endregion
			#endregion
		}

		/// <summary>
		/// グリッドで指定した食材を一品献立のデータにする
		/// </summary>
		/// <param name="pGroupCode"></param>
		/// <param name="grdFoodList"></param>
		public List<OneItemMenuData> GetItemList(string pGroupCode, C1FlexGrid grdFoodList)
		{
			// Ingredient rows that come before any ★ row are added to these initial objects, which
			// are not linked to each other.
			List<OneItemMenuData> listItem = new List<OneItemMenuData>();
			OneItemMenuData item = new OneItemMenuData();
			OneItemMenuMaster objItemMaster = new OneItemMenuMaster();
			OneItemMenuMeterialMaster objItemMeterial = new OneItemMenuMeterialMaster();
			int iOrderNo = 1;

			// Starts at 1 to skip the header row. A ★ row opens a new dish, and following rows
			// with a non-blank FoodNumber are its ingredients.
			for (int lngCnt = 1; lngCnt < grdFoodList.Rows.Count; lngCnt++)
			{
				//行情報を取得
				if (grdFoodList.GetData(lngCnt, "FoodNumber") != null)
				{
					if (grdFoodList.GetData(lngCnt, "FoodNumber").ToString().Trim() == "★")
					{
						objItemMaster = new OneItemMenuMaster();
						// A positive ID copies DisplayFlag from the stored master; an ID of 0 or
						// less, or a master that is not found, gives false.
						objItemMaster.OneItemMasterID = NMService.ConvertToInt(grdFoodList.GetData(lngCnt, "OneItemMenuMasterID").ToString());
						objItemMaster.Name = grdFoodList.GetData(lngCnt, "FoodName").ToString();
						if (objItemMaster.OneItemMasterID > 0)
						{
							OneItemMenuMaster objItemMaster2 = OneItemMenuMasterManager.GetItem(GroupCode, objItemMaster.OneItemMasterID);
							if (objItemMaster2 == null)
							{
								objItemMaster.DisplayFlag = false;
							}
							else
							{
								objItemMaster.DisplayFlag = objItemMaster2.DisplayFlag;
							}
						}
						else
						{
                            objItemMaster.DisplayFlag = false;
						}

						if (noOfPersons < 1)
						{
							objItemMaster.NoOfPersons = Convert.ToInt32(-1 / this.noOfPersons);
						}
						else
						{
							objItemMaster.NoOfPersons = Convert.ToInt32(this.noOfPersons);
						}
						// ItemMenuID is 0 for every dish, and OrderNo counts dishes from 1 in grid
						// order.
						item = new OneItemMenuData();
						item.ItemMenuID = 0;
						item.OneItemMenuMasterItem = objItemMaster;
						item.OrderNo = iOrderNo;
						iOrderNo++;

						// A dish is added only when the next row's FoodNumber is null or blank.
						// With rows ★A, ingredient, blank, A is added at the ingredient row; a ★
						// row followed directly by another ★ row is never added here.
						if (grdFoodList.GetData(lngCnt + 1, "FoodNumber") == null)
						{
							listItem.Add(item);
						}
						else if (grdFoodList.GetData(lngCnt + 1, "FoodNumber").ToString().Trim().Length == 0)
						{
							listItem.Add(item);
						}
					}
					else if (grdFoodList.GetData(lngCnt, "FoodNumber").ToString().Trim().Length > 0)	//食材の場合
					{
						objItemMeterial = new OneItemMenuMeterialMaster();
						objItemMeterial.OneItemMenuMaterialMasterID = 0;
						objItemMeterial.FoodNumber = grdFoodList.GetData(lngCnt, "FoodNumber").ToString();
						if (grdFoodList.GetData(lngCnt, "FoodName") != null)
						{
							objItemMeterial.IngredientName = grdFoodList.GetData(lngCnt, "FoodName").ToString();
						}
						else
						{
							objItemMeterial.IngredientName = "";
						}
						if (grdFoodList.GetData(lngCnt, "QuantityConsumed") != null)
						{
							// Removes every "g" and trims, so "12.5g " becomes "12.5"; text that
							// is still not numeric stores 0.
							string strQuantity = RemoveChar(grdFoodList.GetData(lngCnt, "QuantityConsumed").ToString(), "g", "");
							if (NMService.IsNumeric(strQuantity))
							{
								objItemMeterial.QuantityConsumed = Convert.ToDouble(strQuantity);
							}
							else
							{
								objItemMeterial.QuantityConsumed = 0;
							}
						}
						else
						{
							objItemMeterial.QuantityConsumed = 0;
						}

						//2013.08.29 単位登録
						string strPartOfSpeech = "";
						if (grdFoodList.GetData(lngCnt, "StandardUnit") != null)
						{
							strPartOfSpeech = grdFoodList.GetData(lngCnt, "StandardUnit").ToString();
						}
						else
						{
							strPartOfSpeech = "";
						}
						string strStandardQty = "";
						if (grdFoodList.GetData(lngCnt, "StandardQty") != null)
						{
							strStandardQty = grdFoodList.GetData(lngCnt, "StandardQty").ToString();
						}
						else
						{
							strStandardQty = "";
						}
						// The unit ID is looked up from the standard quantity and unit cell texts.
						// A null cell is passed as an empty string.
						int iStandardUnitID = StandardUnitManager.GetId(pGroupCode, strStandardQty, strPartOfSpeech);
						//基準量単位コード
						objItemMeterial.StandardUnitID = iStandardUnitID;

						if (grdFoodList.GetData(lngCnt, "Parenthesis") != null)
						{
							objItemMeterial.Parenthesis = grdFoodList.GetData(lngCnt, "Parenthesis").ToString();
						}
						else
						{
							objItemMeterial.Parenthesis = "";
						}
						if (grdFoodList.GetData(lngCnt, "GroupName") != null)
						{
							objItemMeterial.GroupName = grdFoodList.GetData(lngCnt, "GroupName").ToString();
						}
						else
						{
							objItemMeterial.GroupName = "";
						}
						if (noOfPersons < 1)
						{
							objItemMeterial.NoOfPersons = Convert.ToInt32(-1 / this.noOfPersons);
						}
						else
						{
							objItemMeterial.NoOfPersons = Convert.ToInt32(this.noOfPersons);
						}

						if (objItemMaster.ObjOneItemMenuMeterialMaster == null)
						{
							objItemMaster.ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
						}
						// Ingredient order is its 1-based position within the dish.
						objItemMeterial.OrderNo = objItemMaster.ObjOneItemMenuMeterialMaster.Count + 1;
						objItemMaster.ObjOneItemMenuMeterialMaster.Add(objItemMeterial);
						// Same end-of-group test as the header row, so a dish with ingredients is
						// added when its last ingredient row is reached.
						if (grdFoodList.GetData(lngCnt + 1, "FoodNumber") == null)
						{
							listItem.Add(item);
						}
						else if (grdFoodList.GetData(lngCnt + 1, "FoodNumber").ToString().Trim().Length == 0)
						{
							listItem.Add(item);
						}
					}
				}
			}
			return listItem;
		}

		/// <summary>
		/// 文字列から指定文字を置換し、前後の空白を取り除く
		/// </summary>
		/// <param name="word"></param>
		/// <param name="character"></param>
		/// <param name="replacechar"></param>
		public static string RemoveChar(string word, string character, string replacechar)
		{
			// Replace changes every occurrence, so RemoveChar("100g", "g", "") returns "100"; the
			// result is trimmed even when nothing was replaced.
			if (word.Contains(character))
			{
				word = word.Replace(character, replacechar);
			}
			word = word.Trim();
			return word;
		}
        #endregion
    }
}
