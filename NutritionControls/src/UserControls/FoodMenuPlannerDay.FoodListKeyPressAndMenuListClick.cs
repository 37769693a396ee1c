/*
 * Handles Enter in the food list grid and clicks, cell entry and edits in the menu list grid of
 * the day planner. Enter decides, from the current row and its neighbours, whether the GroupName
 * or Parenthesis cell may be edited. Entering a menu row reloads grdFoodList from the DataSet
 * table picked by that row's first-column value and adds a sum row. Clicking a row restyles star
 * rows and, when TimeID > 0, raises DisplayMenu and the GridItemSelected/GridMealSelected
 * delegates. bufItemMenuMasterID and bufTimezoneID persist between clicks, so repeated clicks on
 * the same IDs skip the material lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BObject;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 一日通しメニュー献立機能の一日分の制御クラス
    /// </summary>
    public partial class FoodMenuPlannerDay : UserControl
    {
        #region 献立リストグリッドのセルクリックイベント定義
        /// <summary>
        /// Only Enter ('\r') is handled; every other key passes through unchanged.
        /// </summary>
        private void grdFoodList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Convert.ToString turns a null column-3 value into "", so both null and blank
                // rows go to GridRowClicked with a false flag and handling stops.
                if (System.Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, (short)3)).Trim().Length == 0)
                {
                    bool flg = false;
                    this.GridRowClicked(ref flg);
                    return;
                }
                // The blank check above has already returned for null, so ToString is reached only
                // with a value here; a star in column 3 ends handling with no editing.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, (short)3).ToString().Trim() == "★")
                {
                    return;
                }

                // blnFlg decides whether editing opens on column 9. blnFlg1 marks a row whose
                // Parenthesis is paranthesisCont or paranthesisEnd, and such a row is never made
                // editable from this column.
                if (this.grdFoodList.Cols[this.grdFoodList.Col].Name == "GroupName")
                {
                    bool blnFlg = false;
                    bool blnFlg1 = false;

                    //括弧終評価
                    if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis") != null)
                    {
                        if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisCont
                            || this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisEnd)
                        {
                            blnFlg1 = true;
                        }
                        else
                        {
                            blnFlg1 = false;
                        }
                    }
                    // With no Cont/End marker, editing is decided from FoodNumber. A star or blank
                    // FoodNumber leaves blnFlg false; a non-blank one is judged against the rows
                    // above and below.
                    if (!blnFlg1)
                    {
                        //エラーチェック
                        if (this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber") != null)
                        {
                            // 献立コードが★であった場合
                            if (this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber").ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                blnFlg = false;
                            }
                            // 献立コードが空白以外である場合
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row, "FoodNumber").ToString().Trim().Length > 0)
                            {
                                // 上行の献立コードが★であった場合
                                if (System.Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row - 1, "FoodNumber")) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                {
                                    // 下行が空の場合
                                    if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber") == null)
                                    {
                                        blnFlg = false;
                                    }
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length == 0)
                                    {
                                        blnFlg = false;
                                    }
                                    // 下行に入力がある場合
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length > 0)
                                    {
                                        blnFlg = true;
                                    }
                                }
                                // 上行の献立コードが★でない場合
                                else if (System.Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row - 1, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                {
                                    // 下行が空の場合
                                    if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber") == null)
                                    {
                                        blnFlg = false;
                                    }
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length == 0)
                                    {
                                        blnFlg = false;
                                    }
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, "GroupName") == null)
                                    {
                                        blnFlg = true;
                                    }
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, "GroupName").ToString().Trim().Length > 0)
                                    {
                                        blnFlg = false;
                                    }
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis") != null
                                        && this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString().Trim().Length > 0)
                                    {
                                        if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisCont)
                                        {
                                            blnFlg = false;
                                        }
                                        else if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisEnd)
                                        {
                                            blnFlg = false;
                                        }
                                        else if (this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisStart)
                                        {
                                            blnFlg = true;
                                        }
                                    }
                                    // 下行に入力がある場合
                                    else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber") != null
                                        && this.grdFoodList.GetData(this.grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length > 0)
                                    {
                                        blnFlg = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        blnFlg = false;
                    }

                    //下行に入力している場合
                    if (blnFlg == true && this.grdFoodList.GetData(this.grdFoodList.Row + 1, "GroupName") != null && this.grdFoodList.GetData(this.grdFoodList.Row + 1, "GroupName").ToString().Trim().Length > 0)
                    {
                        blnFlg = false;
                    }
                    
                    // 編集可能と判定された場合
                    if (blnFlg == true)
                    {
                        // The editor opens on column index 9 of the current row, not on the
                        // GroupName cell that had focus.
                        this.grdFoodList.StartEditing(this.grdFoodList.Row, 9);
                    }
                }
                else if (this.grdFoodList.Cols[this.grdFoodList.Col].Name == "Parenthesis")
                {
                    // Parenthesis editing needs IsGroupNameExist to return true. The cell must
                    // also not already hold paranthesisStart after trimming.
                    bool flg = true;
                    if (this.IsGroupNameExist())
                    {
                        // An empty Parenthesis cell reads as an empty string here.
                        if (System.Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row, "Parenthesis")).Trim() == FoodMenuPlannerItem.paranthesisStart)
                        {
                            flg = false;
                        }
                    }
                    else
                    {
                        flg = false;
                    }
                    if (flg)
                    {
                        // Row-level AllowEditing is switched on before StartEditing so the row
                        // permits an editor. It is not switched back off here.
                        this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;
                        this.grdFoodList.StartEditing();
                    }
                }
            }
        }
        #endregion 献立リストグリッドのセルクリックイベント定義

        #region メニューリストグリッドの編集後イベント定義
        /// <summary>
        /// Any edit change in the menu grid sets wMenuEditFlag. Nothing in these handlers clears
        /// it.
        /// </summary>
        private void grdMenuList_ChangeEdit(object sender, System.EventArgs e)
        {
            this.wMenuEditFlag = true;
        }
        #endregion メニューリストグリッドの編集後イベント定義

        #region メニューリストグリッドの編集前イベント定義
        private void grdMenuList_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Only column 3 is customised, and the grid's current editor is cast to TextBox. A
            // non-TextBox editor there would make the cast throw.
            if (e.Col == 3)
            {
                TextBox sTextBox = new TextBox();
                sTextBox = (System.Windows.Forms.TextBox)this.grdMenuList.Editor;
                if (this.grdMenuList.GetData(e.Row, e.Col) != null)
                {
                    // The editor is preloaded with the cell text when the cell is non-null.
                    // Otherwise it keeps its existing text.
                    sTextBox.Text = this.grdMenuList.GetData(e.Row, e.Col).ToString();
                }
                // Input in column 3 is capped at 50 characters.
                sTextBox.MaxLength = (50);
            }
    }
        #endregion メニューリストグリッドの編集前イベント定義

        #region メニューリストグリッドのセルクリックイベント定義
        /// <summary>
        /// メニューリストグリッドのセルクリックイベント
        /// </summary>
        private void grdMenuList_Click(object sender, EventArgs e)
        {
            // Row 0 is skipped. A current row whose first column is null or "" also returns before
            // any restyling or lookup.
            if (this.grdMenuList.Row > 0)
            {
                if (this.grdMenuList.Rows[this.grdMenuList.Row][0] == null)
                {
                    return;
                }
                else if (this.grdMenuList.Rows[this.grdMenuList.Row][0].ToString() == "")
                {
                    return;
                }
                // 献立リストグリッド内の★の表示を全行該当時間帯の情報から外す
                for (int i = 0; i < this.grdFoodList.Rows.Count; i++)
                {
                    if (System.Convert.ToString(this.grdFoodList[i, "FoodNumber"]).Equals(FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR))
                    {
                        if(System.Convert.ToInt32(this.grdMenuList[this.grdMenuList.RowSel, "OneItemMenuMasterID"]) == System.Convert.ToInt32(this.grdFoodList[i, "OneItemMenuMasterID"])
                            && System.Convert.ToInt32(this.grdMenuList[this.grdMenuList.RowSel, "EditStatus"]) == System.Convert.ToInt32(this.grdFoodList.GetData(i, "EditStatus"))
                            && System.Convert.ToInt32(this.grdMenuList[this.grdMenuList.RowSel, "TimeID"])       == System.Convert.ToInt32(this.grdFoodList[i, "TimeID"]))
                        {
                            this.grdFoodList.Rows[i].Style = this.grdFoodList.Styles["RowStyle"];
                              // Moving the current row here changes what the later "i ==
                              // this.grdFoodList.Row" test compares against for the rows still to
                              // come.
                              this.grdFoodList.Row = i;  
                        }
                        else
                        {
                            this.grdFoodList.Rows[i].Style = this.grdFoodList.Styles["RowStyle"];
                        }
                    }
                    else if (i == this.grdFoodList.Row)
                    {
                        // A non-star row gets FoodStyle only if it is the food list's current row
                        // at that point in the loop.
                        this.grdFoodList.Rows[i].Style = this.grdFoodList.Styles["FoodStyle"];
                    }
                }
                //  メニューリストの選択行の時間帯IDを取得
                int iTimeID = System.Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "TimeID"));
                int iOneItemMenuMasterID = System.Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "OneItemMenuMasterID"));
                int iEditStatus = System.Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "EditStatus"));

                // 時間帯IDが0であった場合、何にも表示しない
                if (iTimeID > 0)
                {
                    int iCol = this.grdMenuList.Col;

                    // Column 1 switches the display to "Meal" and refreshes the item list before
                    // the time list. Any other column switches to "Item" and refreshes them in the
                    // reverse order.
                    if (iCol == 1)
                    {
                        // ディスプレイ切り替えデリゲート
                        if (this.DisplayMenu != null)
                        {
                            this.DisplayMenu("Meal");
                        }

                        // Each lookup runs only when its ID differs from the buffered one. The
                        // buffer is updated before the subscriber check, so an ID clicked while no
                        // handler is attached is still recorded and skipped next time. Example:
                        // two clicks on TimeID 2, item 15; the second raises only DisplayMenu.
                        if (this.bufItemMenuMasterID != iOneItemMenuMasterID)
                        {
                            this.bufItemMenuMasterID = iOneItemMenuMasterID;
                            //  一品メニューの重量情報検索デリゲート
                            if (this.GridItemSelected != null)
                            {
                                // The item lookup uses GroupCode together with the selected row's
                                // item, edit status and time IDs. A null result forwards nothing,
                                // yet the buffer keeps the new ID.
                                List<OneItemMenuMeterialMaster> cList = this.ItemMaterialMasterMeal(this.GroupCode, iOneItemMenuMasterID, iEditStatus, iTimeID);
                                if (cList != null)
                                {
                                    // 上記デリゲートの戻り値を渡す
                                    this.GridItemSelected(cList);
                                }
                            }
                        }
                        if (this.bufTimezoneID != iTimeID)
                        {
                            this.bufTimezoneID = iTimeID;
                            // 時間帯の重量情報検索デリゲート
                            if (this.GridMealSelected != null)
                            {
                                // The time lookup uses only TimeID. A null result likewise
                                // forwards nothing.
                                List<OneItemMenuMeterialMaster> iList = this.ItemMaterialMasterTime(iTimeID);
                                if (iList != null)
                                {
                                    // 上記デリゲートの戻り値を渡す
                                    this.GridMealSelected(iList);
                                }
                            }
                        }
                    }
                    else
                    {
                        // ディスプレイ切り替えデリゲート
                        if (this.DisplayMenu != null)
                        {
                            this.DisplayMenu("Item");
                        }

                        // Same buffered time lookup as in the column 1 branch, run here first.
                        if (this.bufTimezoneID != iTimeID)
                        {
                            this.bufTimezoneID = iTimeID;
                            // 時間帯の重量情報検索デリゲート
                            if (this.GridMealSelected != null)
                            {
                                List<OneItemMenuMeterialMaster> iList = this.ItemMaterialMasterTime(iTimeID);
                                if (iList != null)
                                {
                                    // 上記デリゲートの戻り値を渡す
                                    this.GridMealSelected(iList);
                                }
                            }
                        }
                        // Same buffered item lookup as in the column 1 branch, run here second.
                        if (this.bufItemMenuMasterID != iOneItemMenuMasterID)
                        {
                            this.bufItemMenuMasterID = iOneItemMenuMasterID;
                            if (this.GridItemSelected != null)
                            {
                                // 一品メニューの重量情報検索デリゲート
                                List<OneItemMenuMeterialMaster> cList = this.ItemMaterialMasterMeal(this.GroupCode, iOneItemMenuMasterID, iEditStatus, iTimeID);
                                if (cList != null)
                                {
                                    // 上記デリゲートの戻り値を渡す
                                    this.GridItemSelected(cList);
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion メニューリストグリッドのセルクリックイベント定義

        #region グリッド入力行変更イベント定義
        /// <summary>
        /// グリッドの入力行変更イベント
        /// </summary>
        private void grdMenuList_EnterCell(object sender, EventArgs e)
        {
            // Fixed rows and columns are ignored. An empty first column in the entered row returns
            // before the food list is touched.
            if (this.grdMenuList.Row >= this.grdMenuList.Rows.Fixed && this.grdMenuList.Col >= this.grdMenuList.Cols.Fixed)
            {
                if (this.grdMenuList.Rows[this.grdMenuList.Row][0] == null)
                {
                    return;
                }

                else if (this.grdMenuList.Rows[this.grdMenuList.Row][0].ToString() == "")
                {
                    return;
                }

                //  戻りデータセットの取得
				int intOmkNo = Convert.ToInt32(this.grdMenuList[this.grdMenuList.Row, 0]);
				FoodMenuPlannerDayService.FillItemGrid(this.grdFoodList, this.ds.Tables[intOmkNo], intOmkNo);
				// GridFoodListSettings is reapplied after every refill of the food list.
				GridFoodListSettings();
				#region 献立リスト集計行表示
				// Both IDs default to 0 when their menu cells are null.
				int iTimeZone1 = 0;
				int iTimeZone2 = 0;
				
				if (this.grdMenuList.GetData(this.grdMenuList.Row, "TimeID") != null)
				{
					iTimeZone1 = System.Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "TimeID"));
				}
			
				if (this.grdMenuList.GetData(this.grdMenuList.Row, "OneItemMenuMasterID") != null)
				{
					iTimeZone2 = System.Convert.ToInt32(this.grdMenuList.GetData(this.grdMenuList.Row, "OneItemMenuMasterID"));
				}
				// The sum row receives TimeID as iTimeZone1, OneItemMenuMasterID as iTimeZone2,
				// and the menu grid's current column.
				GetTimeZoneSum(grdFoodList, iTimeZone1, iTimeZone2, this.grdMenuList.Col);		//最下行に集計行を追加
				#endregion 献立リスト集計行表示
			}
        }
        #endregion グリッド入力行変更イベント定義
    }
}
