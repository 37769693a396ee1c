/*
 * Keeps the day planner's food grid and meal-time table in step with user edits. GetStandardUnit
 * fills the unit drop-down from qtyVal rows matching the chosen standard quantity, then turns a
 * chosen quantity and unit pair into the consumed amount. GetOneItemMenuMeterialMaster turns
 * food-grid rows into material records. ChangeMenu, KeisuMealTouroku and KeisuItemTouroku strip
 * the ITEM_MENU_NAME_DOT marker from TimeName in ds.Tables[0] and clear column 4, each ending with
 * AcceptChanges. The two grid handlers reset and then raise wFoodEditFlag around a cell edit.
 */
namespace NutritionControls.UserControls
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using NutritionControls.UserControlClasses;

	public partial class FoodMenuPlannerDay : UserControl
	{
		/// <summary>
		/// 食品マスタ編集－定量表示のグリッドを更新します
		/// </summary>
		private void GetStandardUnit()
		{
			var Qty = "";
			var Unit = "";
			var msg = "";

			// 基準量の変更か？
			if (grdFoodList.Cols[grdFoodList.Col].Name == "StandardQty")
			{
				// Built as a pipe-separated list, e.g. DisplayUnit values "cup" and "tbsp" give
				// "cup |tbsp |".
				var units = "";

				Qty = grdFoodList.GetData(grdFoodList.Row, "StandardQty").ToString();
				if (this.qtyVal != null)
				{
					foreach (DataRow rr in this.qtyVal.Rows)
					{
						// 対象基準量が同一か
						if (rr["PerUnit"].ToString().Trim() == Qty.Trim())
						{
							units = units + rr["DisplayUnit"] + " |";
						}
					}
					// The unit cell is cleared because the old unit may not appear in the new
					// list.
					grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
					// ComboList is set on the whole column, so every row shares the list built
					// from the current row's quantity.
					grdFoodList.Cols["StandardUnit"].ComboList = units;
				}
			}

			// 単位の変更か？
			if (grdFoodList.Cols[grdFoodList.Col].Name == "StandardUnit")
			{

				Qty = grdFoodList.GetData(grdFoodList.Row, "StandardQty").ToString();
				Unit = grdFoodList.GetData(grdFoodList.Row, "StandardUnit").ToString();
				// Both sides are trimmed so padded values still match, and the first matching row
				// wins.
				foreach (DataRow rr in this.qtyVal.Rows)
				{
					// 基準量・単位が一致したら、
					if (rr["PerUnit"].ToString().Trim() == Qty.Trim() && rr["DisplayUnit"].ToString().Trim() == Unit.Trim())
					{
						msg = rr["StandardQuantity"].ToString();
						break;
					}
				}
				this.grdFoodList.SetData(this.grdFoodList.Row, "QuantityConsumed", NutritionService.Classes.NMService.RoundValues(msg));
			}
		}

		/// <summary>
		/// 1品目の献立材料マスタを取得する[お取り寄せ専用]
		/// </summary>
		/// <param name="gridSrc">nullの場合は、ない</param>
		/// <returns>nullの場合はない</returns>
		private System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMeterialMaster> GetOneItemMenuMeterialMaster(DataTable gridSrc)
		{
			// Returns null for a null or empty table; otherwise each visited row adds one entry,
			// so the list is never empty.
			if (gridSrc != null)
			{
				if (gridSrc.Rows.Count > 0)
				{
					System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMeterialMaster> wMasters = null;
					wMasters = new System.Collections.Generic.List<NutritionService.BObject.OneItemMenuMeterialMaster>();

					// Records whether the previous row had no food name.
					bool breakFlag = false;

					foreach (DataRow r in gridSrc.Rows)
					{
						NutritionService.BObject.OneItemMenuMeterialMaster wMaster = new NutritionService.BObject.OneItemMenuMeterialMaster();
						if (r["FoodName"] != System.DBNull.Value)
						{
							if (r["FoodName"].ToString().Trim().Length > 0)
							{
								if (r["OneItemMenuMaterialMasterID"].ToString().Length > 0)
								{
									wMaster.OneItemMenuMaterialMasterID = System.Convert.ToInt32(r["OneItemMenuMaterialMasterID"].ToString());
								}
								else
								{
									// 新規の場合は、-1固定
									wMaster.OneItemMenuMaterialMasterID = -1;
								}

								// The parent ID is always -1 in these records.
								wMaster.OneItemMenuMasterID = -1;
								wMaster.OrderNo = System.Convert.ToInt32(r["Order"].ToString());
								wMaster.FoodNumber = r["FoodNumber"].ToString();
								wMaster.IngredientName = r["FoodName"].ToString();
								// A blank quantity or scrappage leaves that property at its
								// default value.
								if (r["QuantityConsumed"].ToString().Trim().Length != 0)
								{
									wMaster.QuantityConsumed = System.Convert.ToDouble(r["QuantityConsumed"].ToString());
								}
								if (r["Scrappage"].ToString().Trim().Length != 0)
								{
									wMaster.Scrappage = System.Convert.ToDouble(r["Scrappage"].ToString());
								}
								wMaster.Parenthesis = r["Parenthesis"].ToString();
								wMaster.GroupName = r["GroupName"].ToString();

								wMasters.Add(wMaster);
								// A named row resets the flag, so a single blank row does not end
								// the scan.
								breakFlag = false;
							}
							else
							{
								// Nameless rows still add an empty record before the check, so
								// rows "A", blank, blank give A plus two empty records, and the
								// loop stops at the second blank.
								wMasters.Add(wMaster);
								// 食品名のない行が2回連続した場合は、処理を抜ける
								if (breakFlag) { break; }
								breakFlag = true;
							}
						}
						else
						{
							wMasters.Add(wMaster);
							// 食品名のない行が2回連続した場合は、処理を抜ける
							if (breakFlag) { break; }
							breakFlag = true;
						}
					}
					return wMasters;
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 献立・エネルギー情報を更新します
		/// </summary>
		/// <param name="rTimeID">食事編集-食事時間ID</param>
		/// <param name="rRow">献立名称グリッドの行</param>
		private void ChangeMenu(int rTimeID, int rRow)
		{
			// 新規の場合
			if (rTimeID <= 0)
			{
				// 献立名称グリッドの選択行をクリア
				if (rRow > 0)
				{
					// Only the selected row's column 4 is cleared here; an rRow of 0 or less
					// clears every row instead.
					this.grdMenuList.Rows[rRow][4] = "";

					// 編集中の食事時間IDの食事時間テーブルの食事名称より「◆」を削除
					int wTime = System.Convert.ToInt32(this.grdMenuList.Rows[rRow][0].ToString());
					// Only acts when column 1 of the grid row carries the marker; the TimeID was
					// read from column 0.
					if (this.grdMenuList[rRow, 1].ToString().Contains(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT))
					{
						for (int i = 0; i < this.ds.Tables[0].Rows.Count; i++)
						{
							if (System.Convert.ToInt32(ds.Tables[0].Rows[i]["TimeID"]) == wTime)
							{
								this.ds.Tables[0].Rows[i]["TimeName"] = this.grdMenuList[this.grdMenuList.Row, 1].ToString().Replace(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT, "");
							}
						}
						// AcceptChanges commits the edits so these rows no longer show as
						// modified.
						this.ds.Tables[0].AcceptChanges();

					}
				}
				else
				{
					// 献立名称グリッドの全行をクリア
					foreach (Row wRow in this.grdMenuList.Rows)
					{
						// Row index 0 is skipped, matching the single-row branch, which needs rRow
						// > 0.
						if (wRow.Index != 0)
						{
							wRow[4] = "";
						}
					}

					// 全ての食事時間テーブルの食事名称より「◆」を削除
					for (int i = 0; i < this.ds.Tables[0].Rows.Count; i++)
					{
						this.ds.Tables[0].Rows[i]["TimeName"] = this.ds.Tables[0].Rows[i]["TimeName"].ToString().Replace(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT, "");
					}
					// Every TimeName has lost the marker by now, so the whole table is committed
					// at once.
					this.ds.Tables[0].AcceptChanges();
				}
			}
			else
			{
				//食事編集の食事時間IDの食事時間テーブルの食事名称より「◆」を削除
				for (int i = 0; i < this.ds.Tables[0].Rows.Count; i++)
				{
					// For an existing meal time only its own rows lose the marker, and the grid is
					// left untouched.
					if (System.Convert.ToInt32(ds.Tables[0].Rows[i]["TimeID"]) == rTimeID)
					{
						this.ds.Tables[0].Rows[i]["TimeName"] = this.ds.Tables[0].Rows[i]["TimeName"].ToString().Replace(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT, "");
					}
				}
				this.ds.Tables[0].AcceptChanges();
			}
		}

		/// <summary>
		/// 食事編集-【１品目の献立群】食事時間IDをクリアします（食単位用）
		/// </summary>
		/// <param name="rTimeID">食事編集-食事時間ID</param>
		private void KeisuMealTouroku(int rTimeID)
		{
			// 食事編集の食事時間IDの食事時間テーブルの食事名称より「◆」を削除
			for (int i = 0; i < this.ds.Tables[0].Rows.Count; i++)
			{
				if (System.Convert.ToInt32(ds.Tables[0].Rows[i]["TimeID"]) == rTimeID)
				{
					this.ds.Tables[0].Rows[i]["TimeName"] = this.ds.Tables[0].Rows[i]["TimeName"].ToString().Replace(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT, "");
					// Unlike ChangeMenu, this clears column 4 in the table rows, not in the grid.
					this.ds.Tables[0].Rows[i][4] = "";
				}
			}
			this.ds.Tables[0].AcceptChanges();
		}

		/// <summary>
		/// 食事編集-【１品目の献立群】食事時間IDをクリアします（品目単位用）
		/// </summary>
		/// <param name="rTimeID">食事編集-食事時間ID</param>
		/// <param name="ItemName">献立名</param>
		private void KeisuItemTouroku(int rTimeID, string ItemName)
		{
			string msg = "";
			// 食事編集の食事時間IDの食事時間テーブルの食事名称より「◆」を削除
			for (int i = 0; i < this.ds.Tables[0].Rows.Count; i++)
			{
				if (System.Convert.ToInt32(ds.Tables[0].Rows[i]["TimeID"]) == rTimeID)
				{
					// Column 3 is trimmed and a leading "◆" removed before the compare, so
					// "◆Salad" matches ItemName "Salad" and only that item's column 4 is cleared.
					msg = this.ds.Tables[0].Rows[i][3].ToString().Trim();
					if (msg.Length > 0)
					{
						if (msg.Substring(0, 1) == "◆")
						{
							msg = msg.Substring(1);
						}
						if (ItemName == msg)
						{
							this.ds.Tables[0].Rows[i][4] = "";
						}
					}
					// The marker is removed for every row with this TimeID, whether or not the
					// name matched.
					this.ds.Tables[0].Rows[i]["TimeName"] = this.ds.Tables[0].Rows[i]["TimeName"].ToString().Replace(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT, "");
				}
			}
			this.ds.Tables[0].AcceptChanges();
		}

		private void grdFoodList_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Cleared when an edit starts, so the flag only reflects the current edit.
			wFoodEditFlag = false;
		}

		private void grdFoodList_ChangeEdit(object sender, EventArgs e)
		{
			// Raised once the editor's content changes, so it shows whether the edit altered
			// anything.
			wFoodEditFlag = true;
		}
	}
}
