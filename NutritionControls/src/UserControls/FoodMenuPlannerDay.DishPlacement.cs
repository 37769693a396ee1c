/*
 * Places a dish into the day planner when ItemMenuMasterID is set, editing DataSet ds, where table
 * 0 backs grdMenuList and table n holds ingredient rows for the meal with TimeID n. A dish already
 * in the selected row's meal is refused. Otherwise it fills a blank slot of that meal or a new row
 * at the meal's end, and a new blank slot follows when the dish becomes the meal's last row. The
 * meal's ingredient table then gets a star row naming the dish, its materials scaled by
 * cboNoOfPersons, and a blank row. GetTimeZoneSum and GetTotalSum then run, and material lists go
 * to the GridItemSelected, GridMealSelected and GridDaySelected subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BObject;
using DisplayMessage = NutritionService.Forms.DisplayMessage;
namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : UserControl
    {
        /// <summary>
        /// Setting this property does all the work below. A value of zero or less, or a set while
        /// isLoad is false, only stores the ID and touches neither grid.
        /// </summary>
        public int ItemMenuMasterID
        {
            set
            {
                // itemID is the allergy value from GetAllergyKbn, not a row ID. It is passed with
                // the dish name to SetNameAllergy wherever a decorated name is built.
                int itemID;
                // Stored before the guard, so itemMenuMasterID holds the latest value even when
                // placement is skipped. The material list is later fetched by this field.
                itemMenuMasterID = value;
                if (itemMenuMasterID > 0 && isLoad)
                {
                    // When GetItem returns null the setter ends here, with ds, the grids and the
                    // subscribers untouched.
                    objOneItemMenuMasterItem = OneItemMenuMasterManager.GetItem(GroupCode, itemMenuMasterID, 0);
                    itemID = OneItemMenuMeterialMasterManager.GetAllergyKbn(GroupCode, itemMenuMasterID);
                    if (objOneItemMenuMasterItem != null)
                    {
                        // Both locals carry results out of whichever placement branch runs.
                        // itemmenuname fills the star row's FoodName, and oneItemMenuMasterID tags
                        // every ingredient row written for this dish.
                        string itemmenuname = "";
                        int oneItemMenuMasterID = 0;
                        if (ds != null)
                        {
                            if (ds.Tables.Count > 0)
                            {
                                // If the current row's TimeID can't be read or converted, the
                                // exception is swallowed and gridTimeID stays 1. The duplicate
                                // check and the later active-slot scan then work against meal 1.
                                int gridTimeID = 1;
                                try
                                {
                                    gridTimeID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
                                }
                                catch { }
                                // A match means the dish is already in this meal. For example, a
                                // table 0 row with dish 15 and TimeID 2 refuses a new 15 while a
                                // TimeID 2 row is selected, but dish 15 may still go into TimeID
                                // 3. The return skips everything below, including the subscriber
                                // notifications.
                                if (ds.Tables[0].Select("OneItemMenuMasterID = " + itemMenuMasterID + " AND TimeID = " + gridTimeID).Length > 0)
                                {
                                    DisplayMessage.ShowDialogMessage(0, "I3080", MessageType.Warning);
                                    return;
                                }

                               
                                // TimeID is read again, this time without a catch, so an
                                // unreadable TimeID throws here. The ingredient table is picked by
                                // using that value as an index into ds.Tables, so ds needs a table
                                // at index iTimeId.
                                int iTimeId = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
                                DataTable DT = ds.Tables[0];
                                DataTable itemDT = ds.Tables[iTimeId];
                                // grdMenuList rows are one ahead of DT rows throughout: grid row n
                                // is DT row n - 1. That is why every DT access below subtracts
                                // one.
                                int selectedrow = grdMenuList.Row;
                                // Zero doubles as "no blank slot found", which the branch below
                                // tests.
                                int finalBlankRowIndex = 0;

                                // Searches forward from the selected row for the first row of the
                                // same meal with an empty MenuName. Rows of other meals are
                                // skipped rather than ending the search.
                                for (int i = selectedrow; i < grdMenuList.Rows.Count; i++)
                                {
                                    if (Convert.ToInt32(grdMenuList.GetData(i, "TimeID")) == iTimeId && Convert.ToString(grdMenuList.GetData(i, "MenuName")) == "")
                                    {
                                        finalBlankRowIndex = i;
                                        break;
                                    }
                                }

                                // From that hit, walks upward while rows stay blank and in the
                                // same meal, settling on the topmost blank of the run. Example:
                                // row 3 selected and filled, rows 4 and 5 blank in the same meal
                                // gives a forward hit at 4; row 3 stops the walk, so the slot is
                                // 4. If the forward search found nothing, this walk doesn't run.
                                for (int i = finalBlankRowIndex; i > 0; i--)
                                {
                                    if (Convert.ToInt32(grdMenuList.GetData(i, "TimeID")) == iTimeId && Convert.ToString(grdMenuList.GetData(i, "MenuName")) == "")
                                    {
                                        finalBlankRowIndex = i;
                                        continue;
                                    }
                                    break;
                                }

                                // No blank slot was found, so a new menu row is built right
                                // below the meal's last row. The placeholder ID the meal would
                                // give a new slot marks it, as the blank slot's ID does below.
                                if (finalBlankRowIndex == 0)
                                {
                                    // The new row goes at the first grid row past the selection
                                    // whose TimeID differs, or past the end. Example: selection at
                                    // row 3 in TimeID 2, rows 4 and 5 also TimeID 2, and row 6
                                    // TimeID 3 gives index 6.
                                    finalBlankRowIndex = selectedrow + 1;
                                    while (finalBlankRowIndex < grdMenuList.Rows.Count && Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "TimeID")) == iTimeId)
                                    {
                                        finalBlankRowIndex++;
                                    }
                                    // itemSelectID is a field. The trailing-blank insertion scan,
                                    // the ingredient loop and the active-slot scan below all
                                    // compare against it.
                                    itemSelectID = FoodMenuPlannerDayService.GetNewItemMenuID(DT, iTimeId);
                                    DataRow dr = DT.NewRow();

                                    dr["TimeID"] = Convert.ToInt32(grdMenuList.GetData(selectedrow, "TimeID"));
                                    // TimeID 1 to 4 sets IsBCount, IsLCount, IsDCount or IsSCount
                                    // on FoodMenuPlannerDayService; any other TimeID sets none.
                                    // The same switch repeats for each menu row written below, and
                                    // none of them clears a flag.
                                    switch(Convert.ToInt32(dr["TimeID"]))
                                    {
                                        case 1:
                                            FoodMenuPlannerDayService.IsBCount = true;
                                            break;
                                        case 2:
                                            FoodMenuPlannerDayService.IsLCount = true;
                                            break;
                                        case 3:
                                            FoodMenuPlannerDayService.IsDCount = true;
                                            break;
                                        case 4:
                                            FoodMenuPlannerDayService.IsSCount = true;
                                            break;
                                    }
                                    dr["TimeName"] = Convert.ToString(grdMenuList.GetData(selectedrow, "TimeName"));
                                    // As in the other branch, the row takes the dish's master ID.
                                    // Ingredient rows below are keyed by whatever ID ends up here.
                                    dr["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
                                    // oneItemMenuMasterID is read back from the row, so the ID
                                    // later stamped on ingredient rows is exactly what DT holds.
                                    oneItemMenuMasterID = Convert.ToInt32(dr["OneItemMenuMasterID"]);
                                    // MenuName and itemmenuname both take the SetNameAllergy form
                                    // here, so in this branch the star row shows the decorated
                                    // name.
                                    dr["MenuName"] = SetNameAllergy(itemID, objOneItemMenuMasterItem.Name);
                                    itemmenuname = SetNameAllergy(itemID, Convert.ToString(objOneItemMenuMasterItem.Name));
                                    // DisplayFlag decides whether Registartion carries
                                    // ITEM_MENU_NAME_DOT or stays empty.
                                    if (objOneItemMenuMasterItem.DisplayFlag)
                                    {
                                        dr["Registartion"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
                                    }
                                    else
                                    {
                                        dr["Registartion"] = "";
                                    }
                                    // EditStatus is copied from the selected row. The three data
                                    // IDs are zeroed, as for every menu row this setter creates or
                                    // overwrites.
                                    dr["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(selectedrow, "EditStatus"));
                                    dr["MealMenuDataID"] = 0;
                                    dr["MealMenuMasterID"] = 0;
                                    dr["ItemMenuDataID"] = 0;
                                    dr["ItemRecipe"] = Convert.ToString(objOneItemMenuMasterItem.Recipe);
                                    // The row is inserted at DT index finalBlankRowIndex - 1,
                                    // which becomes grid row finalBlankRowIndex after rebinding.
                                    // In the example above, the dish lands at DT index 5, grid row
                                    // 6, as the meal's last row.
                                    DT.Rows.InsertAt(dr, finalBlankRowIndex - 1);
                                }
                                else
                                {
                                    // A blank slot exists. Its placeholder ID is taken as
                                    // itemSelectID before the row is overwritten, so the
                                    // ingredient loop can still find the slot's empty rows by that
                                    // ID.
                                    itemSelectID = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "OneItemMenuMasterID"));

                                    // The blank row is overwritten in place, with the same columns
                                    // the new-row branch fills.
                                    DT.Rows[finalBlankRowIndex - 1]["TimeID"] = Convert.ToInt32(grdMenuList.GetData(selectedrow, "TimeID"));
                                    switch (Convert.ToInt32(DT.Rows[finalBlankRowIndex - 1]["TimeID"]))
                                    {
                                        case 1:
                                            FoodMenuPlannerDayService.IsBCount = true;
                                            break;
                                        case 2:
                                            FoodMenuPlannerDayService.IsLCount = true;
                                            break;
                                        case 3:
                                            FoodMenuPlannerDayService.IsDCount = true;
                                            break;
                                        case 4:
                                            FoodMenuPlannerDayService.IsSCount = true;
                                            break;
                                    }
                                    DT.Rows[finalBlankRowIndex - 1]["TimeName"] = Convert.ToString(grdMenuList.GetData(selectedrow, "TimeName"));
                                    DT.Rows[finalBlankRowIndex - 1]["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
                                    oneItemMenuMasterID = Convert.ToInt32(DT.Rows[finalBlankRowIndex - 1]["OneItemMenuMasterID"]);
                                    DT.Rows[finalBlankRowIndex - 1]["MenuName"] = SetNameAllergy(itemID, objOneItemMenuMasterItem.Name);
                                    // Unlike the other branch, itemmenuname is the plain name
                                    // here, so the star row written later shows the name without
                                    // the SetNameAllergy form.
                                    itemmenuname = Convert.ToString(objOneItemMenuMasterItem.Name);
                                    if (objOneItemMenuMasterItem.DisplayFlag)
                                    {
                                        DT.Rows[finalBlankRowIndex - 1]["Registartion"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
                                    }
                                    else
                                    {
                                        DT.Rows[finalBlankRowIndex - 1]["Registartion"] = "";
                                    }
                                    DT.Rows[finalBlankRowIndex - 1]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(selectedrow, "EditStatus"));
                                    DT.Rows[finalBlankRowIndex - 1]["MealMenuDataID"] = 0;
                                    DT.Rows[finalBlankRowIndex - 1]["MealMenuMasterID"] = 0;
                                    DT.Rows[finalBlankRowIndex - 1]["ItemMenuDataID"] = 0;
                                    DT.Rows[finalBlankRowIndex - 1]["ItemRecipe"] = Convert.ToString(objOneItemMenuMasterItem.Recipe);
                                }
                                // AcceptChanges marks every DT row Unchanged, so the rows just
                                // written or inserted no longer read as added or modified.
                                DT.AcceptChanges();

                                // DT is rebound and the placed dish selected before the grid is
                                // read again, so the checks below see the dish at
                                // finalBlankRowIndex.
                                grdMenuList.DataSource = DT;
                                GridMenuSettings();
                                grdMenuList.FinishEditing();
                                grdMenuList.Row = finalBlankRowIndex;
                                // A blank slot is added after the placed dish only when it is its
                                // meal's last row. That is the case when the next grid row has
                                // another TimeID or, in the else-if below, when the dish sits on
                                // the grid's final row. With more rows of the same meal after it,
                                // nothing is added.
                                if (finalBlankRowIndex < grdMenuList.Rows.Count - 1)
                                {                                   
                                    if (Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex + 1, "TimeID")) != Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "TimeID")))
                                    {

                                        DataRow blankRow = DT.NewRow();

                                        blankRow["TimeID"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "TimeID"));
                                        switch (Convert.ToInt32(blankRow["TimeID"]))
                                        {
                                            case 1:
                                                FoodMenuPlannerDayService.IsBCount = true;
                                                break;
                                            case 2:
                                                FoodMenuPlannerDayService.IsLCount = true;
                                                break;
                                            case 3:
                                                FoodMenuPlannerDayService.IsDCount = true;
                                                break;
                                            case 4:
                                                FoodMenuPlannerDayService.IsSCount = true;
                                                break;
                                        }
                                        blankRow["TimeName"] = Convert.ToString(grdMenuList.GetData(finalBlankRowIndex, "TimeName"));
                                        // The placeholder ID is drawn after the dish has been
                                        // written into DT, so GetNewItemMenuID sees the meal with
                                        // the dish already in it.
                                        blankRow["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(DT, Convert.ToInt32(blankRow["TimeID"]));
                                        blankRow["MenuName"] = "";
                                        blankRow["Registartion"] = "";
                                        blankRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                        blankRow["MealMenuDataID"] = 0;
                                        blankRow["MealMenuMasterID"] = 0;
                                        blankRow["ItemMenuDataID"] = 0;
                                        blankRow["ItemRecipe"] = "";

                                        // DT index finalBlankRowIndex is the grid row right after
                                        // the dish, so the blank slot directly follows it.
                                        DT.Rows.InsertAt(blankRow, finalBlankRowIndex);

                                        // Finds where the blank slot's ingredient rows go. A row
                                        // already carrying the blank's ID sets matches, and
                                        // nothing is added. Otherwise the scan stops at the first
                                        // row whose ID is below the blank's and isn't
                                        // itemSelectID, leaving i there; if no row qualifies, i
                                        // ends at the row count. Example: blank ID 5, itemSelectID
                                        // 6 and IDs 7, 7, 6, 6, 3, 3 give i = 4.
                                        int i = 0;
                                        int matches = 0;
                                        for (i = 0; i < itemDT.Rows.Count; i++)
                                        {
                                            if (Convert.ToInt32(blankRow["OneItemMenuMasterID"]) == Convert.ToInt32(itemDT.Rows[i]["OneItemMenuMasterID"]))
                                            {
                                                matches++;
                                                break;
                                            }
                                            else if (Convert.ToInt32(blankRow["OneItemMenuMasterID"]) > Convert.ToInt32(itemDT.Rows[i]["OneItemMenuMasterID"]) && Convert.ToInt32(itemDT.Rows[i]["OneItemMenuMasterID"]) != itemSelectID)
                                            {
                                                break;
                                            }
                                        }
                                        if (matches == 0)
                                        {
                                            // Two empty ingredient rows with the blank slot's ID
                                            // go in at i. Both are inserted at the same index, so
                                            // the second lands above the first, which is harmless
                                            // because they are identical. This pair is the empty
                                            // block that a later placement into this slot looks
                                            // for under its ID.
                                            for (int j = 0; j < 2; j++)
                                            {
                                                DataRow insertItemRow = itemDT.NewRow();
                                                insertItemRow["TimeID"] = iTimeId;
                                                insertItemRow["OneItemMenuMaterialMasterID"] = 0;
                                                insertItemRow["OneItemMenuMasterID"] = blankRow["OneItemMenuMasterID"];
                                                insertItemRow["Order"] = 0;
                                                insertItemRow["FoodNumber"] = "";
                                                insertItemRow["FoodName"] = "";
                                                insertItemRow["QuantityConsumed"] = "";
                                                insertItemRow["StandardQty"] = "";
                                                insertItemRow["StandardUnit"] = "";
                                                insertItemRow["Parenthesis"] = "";
                                                insertItemRow["GroupName"] = "";
                                                insertItemRow["EditStatus"] = 0;
                                                insertItemRow["ItemMenuID"] = 0;
                                                insertItemRow["FoodId"] = 0;
                                                insertItemRow["DispUnit"] = "";
                                                insertItemRow["PerUnit"] = "";
                                                itemDT.Rows.InsertAt(insertItemRow, i);
                                            }
                                        }
                                    }
                                }
                                else if (finalBlankRowIndex == grdMenuList.Rows.Count - 1)
                                {
                                    // The dish sits on the grid's last row, so there is no
                                    // following row to compare. A blank slot is appended right
                                    // after it, as above, with the same insertion-point scan for
                                    // its two empty ingredient rows.
                                    DataRow blankRow = DT.NewRow();

                                        blankRow["TimeID"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "TimeID"));
                                        switch (Convert.ToInt32(blankRow["TimeID"]))
                                        {
                                            case 1:
                                                FoodMenuPlannerDayService.IsBCount = true;
                                                break;
                                            case 2:
                                                FoodMenuPlannerDayService.IsLCount = true;
                                                break;
                                            case 3:
                                                FoodMenuPlannerDayService.IsDCount = true;
                                                break;
                                            case 4:
                                                FoodMenuPlannerDayService.IsSCount = true;
                                                break;
                                        }
                                        blankRow["TimeName"] = Convert.ToString(grdMenuList.GetData(finalBlankRowIndex, "TimeName"));
                                        blankRow["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(DT, Convert.ToInt32(blankRow["TimeID"]));
                                        blankRow["MenuName"] = "";
                                        blankRow["Registartion"] = "";
                                        blankRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                        blankRow["MealMenuDataID"] = 0;
                                        blankRow["MealMenuMasterID"] = 0;
                                        blankRow["ItemMenuDataID"] = 0;
                                        blankRow["ItemRecipe"] = "";

                                    DT.Rows.InsertAt(blankRow, finalBlankRowIndex);
                                    int i = 0;
                                    int matches = 0;
                                    for (i = 0; i < itemDT.Rows.Count; i++)
                                    {
                                        if (Convert.ToInt32(blankRow["OneItemMenuMasterID"]) == Convert.ToInt32(itemDT.Rows[i]["OneItemMenuMasterID"]))
                                        {
                                            matches++;
                                            break;
                                        }
                                        else if (Convert.ToInt32(blankRow["OneItemMenuMasterID"]) > Convert.ToInt32(itemDT.Rows[i]["OneItemMenuMasterID"]) && Convert.ToInt32(itemDT.Rows[i]["OneItemMenuMasterID"]) != itemSelectID)
                                        {
                                            break;
                                        }
                                    }
                                    if (matches == 0)
                                    {
                                        for (int j = 0; j < 2; j++)
                                        {
                                            DataRow insertItemRow = itemDT.NewRow();
                                            insertItemRow["TimeID"] = iTimeId;
                                            insertItemRow["OneItemMenuMaterialMasterID"] = 0;
                                            insertItemRow["OneItemMenuMasterID"] = blankRow["OneItemMenuMasterID"];
                                            insertItemRow["Order"] = 0;
                                            insertItemRow["FoodNumber"] = "";
                                            insertItemRow["FoodName"] = "";
                                            insertItemRow["QuantityConsumed"] = "";
                                            insertItemRow["StandardQty"] = "";
                                            insertItemRow["StandardUnit"] = "";
                                            insertItemRow["Parenthesis"] = "";
                                            insertItemRow["GroupName"] = "";
                                            insertItemRow["EditStatus"] = 0;
                                            insertItemRow["ItemMenuID"] = 0;
                                            insertItemRow["FoodId"] = 0;
                                            insertItemRow["DispUnit"] = "";
                                            insertItemRow["PerUnit"] = "";
                                            itemDT.Rows.InsertAt(insertItemRow, i);
                                        }
                                    }
                                }
                                // Materials are fetched by itemMenuMasterID, the value just set.
                                objOneItemMenuMeterialList = OneItemMenuMeterialMasterManager.GetList(GroupCode, itemMenuMasterID);
                                // A person count above 1 multiplies every fetched QuantityConsumed
                                // in place: 12.5 for one person becomes 37.5 for 3.
                                // cboNoOfPersons.Text must parse as an int or this throws.
                                if (int.Parse(cboNoOfPersons.Text) > 1)
                                {
                                    for (int i = 0; i < objOneItemMenuMeterialList.Count; i++)
                                    {
                                        objOneItemMenuMeterialList[i].QuantityConsumed = objOneItemMenuMeterialList[i].QuantityConsumed * double.Parse(cboNoOfPersons.Text);
                                    }
                                }
                                if (objOneItemMenuMeterialList != null)
                                {
                                    // finalBlankRowIndex now holds the selected menu row, which is
                                    // the placed dish. From here on it is only used to read the
                                    // EditStatus copied into material rows.
                                    finalBlankRowIndex = grdMenuList.Row;
                                    // j walks objOneItemMenuMeterialList and k walks itemDT rows.
                                    // isStarRowAdded records that the star row has been written;
                                    // isEditableRowFound says whether the current pass wrote,
                                    // claimed or inserted at row k.
                                    int j = 0;
                                    int k = 0;
                                    bool isEditableRowFound = false;
                                    bool isStarRowAdded = false;
                                    // Each pass looks at row k and overwrites it, claims it,
                                    // inserts a material before it, or moves on. Example: rows 0
                                    // and 1 hold another dish's star row and trailing blank, rows
                                    // 2 and 3 the selected slot's empty pair, and the dish has
                                    // materials A, B, C. Passes at 0 and 1 move on. At 2, the star
                                    // goes into row 2 and A into row 3. B and C are inserted at 4
                                    // and 5 and a blank at 6, then j becomes 4 and the loop ends.
                                    while (k < itemDT.Rows.Count - 1)
                                    {
                                        isEditableRowFound = false;
                                        if (j < objOneItemMenuMeterialList.Count)
                                        {
                                            // At row 0 there is no row above to check, so only the
                                            // ID has to match itemSelectID.
                                            if (k == 0) //最初の行の場合
                                            {
                                                if (itemSelectID == Convert.ToInt32(itemDT.Rows[k]["OneItemMenuMasterID"]))
                                                {
                                                    isEditableRowFound = true;
                                                    // The first matching row becomes the star row, and
                                                    // the next row takes the first material, both
                                                    // overwritten in place. k is bumped between them.
                                                    if (!isStarRowAdded)
                                                    {
                                                        itemDT.Rows[k]["TimeID"] = iTimeId;
                                                        itemDT.Rows[k]["OneItemMenuMaterialMasterID"] = 0;
                                                        itemDT.Rows[k]["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                        itemDT.Rows[k]["Order"] = 0;
                                                        // The star row carries no material:
                                                        // OneItemMenuMaterialMasterID and FoodId are 0 and
                                                        // the quantity and unit fields are empty. FoodNumber
                                                        // holds ITEM_MENU_NAME_STAR and FoodName the dish
                                                        // name.
                                                        itemDT.Rows[k]["FoodNumber"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
                                                        itemDT.Rows[k]["FoodName"] = itemmenuname;
                                                        itemDT.Rows[k]["QuantityConsumed"] = "";
                                                        itemDT.Rows[k]["StandardQty"] = "";
                                                        itemDT.Rows[k]["StandardUnit"] = "";
                                                        itemDT.Rows[k]["Parenthesis"] = "";
                                                        itemDT.Rows[k]["GroupName"] = "";
                                                        itemDT.Rows[k]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                        itemDT.Rows[k]["ItemMenuID"] = 0;
                                                        itemDT.Rows[k]["FoodId"] = 0;
                                                        itemDT.Rows[k]["DispUnit"] = "";
                                                        itemDT.Rows[k]["PerUnit"] = "";
                                                        k++;
                                                    }
                                                    itemDT.Rows[k]["TimeID"] = iTimeId;
                                                    itemDT.Rows[k]["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objOneItemMenuMeterialList[j].OneItemMenuMaterialMasterID);
                                                    itemDT.Rows[k]["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                    itemDT.Rows[k]["Order"] = 0;
                                                    itemDT.Rows[k]["FoodNumber"] = Convert.ToString(objOneItemMenuMeterialList[j].FoodNumber);
                                                    itemDT.Rows[k]["FoodName"] = SetNameAllergy(objOneItemMenuMeterialList[j].Allergy, Convert.ToString(objOneItemMenuMeterialList[j].IngredientName));
                                                    itemDT.Rows[k]["QuantityConsumed"] = Convert.ToDouble(objOneItemMenuMeterialList[j].QuantityConsumed);
                                                    // The standard quantity and unit are looked up by
                                                    // the material's StandardUnitID. They are written
                                                    // only when a row comes back and
                                                    // NMService.isSunitDsp is set, taking columns 1 and
                                                    // 0 of the first row; otherwise the row keeps
                                                    // whatever StandardQty and StandardUnit it had.
                                                    int stdunid = objOneItemMenuMeterialList[j].StandardUnitID;
                                                    DataTable foodid = StandardUnitManager.GetQtyDetails(GroupCode, stdunid);                                                                                                        
                                                    if (foodid.Rows.Count > 0 && NMService.isSunitDsp)
                                                    {
                                                        itemDT.Rows[k]["StandardQty"] = foodid.Rows[0][1].ToString();
                                                        itemDT.Rows[k]["StandardUnit"] = foodid.Rows[0][0].ToString();
                                                    }
                                                    itemDT.Rows[k]["Parenthesis"] = Convert.ToString(objOneItemMenuMeterialList[j].Parenthesis);
                                                    itemDT.Rows[k]["GroupName"] = Convert.ToString(objOneItemMenuMeterialList[j].GroupName);
                                                    itemDT.Rows[k]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                    itemDT.Rows[k]["ItemMenuID"] = 0;
                                                    // FoodId comes from FoodIngredientManager by
                                                    // FoodNumber. Star and blank rows keep FoodId 0.
                                                    itemDT.Rows[k]["FoodId"] = FoodIngredientManager.GetFoodId(objOneItemMenuMeterialList[j].FoodNumber);
                                                    itemDT.Rows[k]["DispUnit"] = "";
                                                    itemDT.Rows[k]["PerUnit"] = "";
                                                    k++;
                                                    j++;
                                                    isStarRowAdded = true;
                                                }
                                            }
                                            else if (itemSelectID == Convert.ToInt32(itemDT.Rows[k]["OneItemMenuMasterID"]) && itemDT.Rows[k - 1]["FoodNumber"].ToString().Trim() == "")
                                            {
                                                isEditableRowFound = true;
                                                if (!isStarRowAdded)
                                                {
                                                    itemDT.Rows[k]["TimeID"] = iTimeId;
                                                    itemDT.Rows[k]["OneItemMenuMaterialMasterID"] = 0;
                                                    itemDT.Rows[k]["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                    itemDT.Rows[k]["Order"] = 0;
                                                    itemDT.Rows[k]["FoodNumber"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
                                                    itemDT.Rows[k]["FoodName"] = itemmenuname;
                                                    itemDT.Rows[k]["QuantityConsumed"] = "";
                                                    itemDT.Rows[k]["StandardQty"] = "";
                                                    itemDT.Rows[k]["StandardUnit"] = "";
                                                    itemDT.Rows[k]["Parenthesis"] = "";
                                                    itemDT.Rows[k]["GroupName"] = "";
                                                    itemDT.Rows[k]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                    itemDT.Rows[k]["ItemMenuID"] = 0;
                                                    itemDT.Rows[k]["FoodId"] = 0;
                                                    itemDT.Rows[k]["DispUnit"] = "";
                                                    itemDT.Rows[k]["PerUnit"] = "";
                                                    k++;
                                                }
                                                itemDT.Rows[k]["TimeID"] = iTimeId;
                                                itemDT.Rows[k]["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objOneItemMenuMeterialList[j].OneItemMenuMaterialMasterID);
                                                itemDT.Rows[k]["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                itemDT.Rows[k]["Order"] = 0;
                                                itemDT.Rows[k]["FoodNumber"] = Convert.ToString(objOneItemMenuMeterialList[j].FoodNumber);
                                                itemDT.Rows[k]["FoodName"] = SetNameAllergy(objOneItemMenuMeterialList[j].Allergy, Convert.ToString(objOneItemMenuMeterialList[j].IngredientName));
                                                itemDT.Rows[k]["QuantityConsumed"] = Convert.ToDouble(objOneItemMenuMeterialList[j].QuantityConsumed);
                                                int stdunid = objOneItemMenuMeterialList[j].StandardUnitID;
                                                DataTable foodid = StandardUnitManager.GetQtyDetails(GroupCode, stdunid);
                                                if (foodid.Rows.Count > 0 && NMService.isSunitDsp)
                                                {
                                                    itemDT.Rows[k]["StandardQty"] = foodid.Rows[0][1].ToString();
                                                    itemDT.Rows[k]["StandardUnit"] = foodid.Rows[0][0].ToString();
                                                }
                                                itemDT.Rows[k]["Parenthesis"] = Convert.ToString(objOneItemMenuMeterialList[j].Parenthesis);
                                                itemDT.Rows[k]["GroupName"] = Convert.ToString(objOneItemMenuMeterialList[j].GroupName);
                                                itemDT.Rows[k]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                itemDT.Rows[k]["ItemMenuID"] = 0;
                                                itemDT.Rows[k]["FoodId"] = FoodIngredientManager.GetFoodId(objOneItemMenuMeterialList[j].FoodNumber);
                                                itemDT.Rows[k]["DispUnit"] = "";
                                                itemDT.Rows[k]["PerUnit"] = "";
                                                k++;
                                                j++;
                                                isStarRowAdded = true;
                                            }
                                            else if (itemSelectID != Convert.ToInt32(itemDT.Rows[k]["OneItemMenuMasterID"]) && itemDT.Rows[k-1]["FoodNumber"].ToString().Trim() == "" &&  itemDT.Rows[k]["FoodNumber"].ToString().Trim() == "")
                                            {
                                                isEditableRowFound = true;
                                                if (!isStarRowAdded)
                                                {
                                                    itemDT.Rows[k]["TimeID"] = iTimeId;
                                                    itemDT.Rows[k]["OneItemMenuMaterialMasterID"] = 0;
                                                    itemDT.Rows[k]["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                    itemDT.Rows[k]["Order"] = 0;
                                                    itemDT.Rows[k]["FoodNumber"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
                                                    itemDT.Rows[k]["FoodName"] = itemmenuname;
                                                    itemDT.Rows[k]["QuantityConsumed"] = "";
                                                    itemDT.Rows[k]["StandardQty"] = "";
                                                    itemDT.Rows[k]["StandardUnit"] = "";
                                                    itemDT.Rows[k]["Parenthesis"] = "";
                                                    itemDT.Rows[k]["GroupName"] = "";
                                                    itemDT.Rows[k]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                    itemDT.Rows[k]["ItemMenuID"] = 0;
                                                    itemDT.Rows[k]["FoodId"] = 0;
                                                    itemDT.Rows[k]["DispUnit"] = "";
                                                    itemDT.Rows[k]["PerUnit"] = "";
                                                }
                                                // k moves on even when the star row already exists,
                                                // and the empty row is then left as it is.
                                                k++;
                                                isStarRowAdded = true;
                                            }
                                            else if (isStarRowAdded)
                                            {
                                                int noPersons = int.Parse(cboNoOfPersons.Text);
                                                isEditableRowFound = true;
                                                // A fresh row is built because the row at k still
                                                // belongs to whatever follows. Inserting at k puts
                                                // the material in front of that row.
                                                DataRow ingredientRow = itemDT.NewRow();
                                                ingredientRow["TimeID"] = iTimeId;
                                                ingredientRow["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objOneItemMenuMeterialList[j].OneItemMenuMaterialMasterID);
                                                ingredientRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                ingredientRow["Order"] = 0;
                                                ingredientRow["FoodNumber"] = Convert.ToString(objOneItemMenuMeterialList[j].FoodNumber);
                                                ingredientRow["FoodName"] = SetNameAllergy(objOneItemMenuMeterialList[j].Allergy, Convert.ToString(objOneItemMenuMeterialList[j].IngredientName));
                                                ingredientRow["QuantityConsumed"] = Convert.ToDouble(objOneItemMenuMeterialList[j].QuantityConsumed);
                                                int stdunid = objOneItemMenuMeterialList[j].StandardUnitID;
                                                DataTable foodid = StandardUnitManager.GetQtyDetails(GroupCode, stdunid);
                                                if (foodid.Rows.Count > 0 && NMService.isSunitDsp)
                                                {
                                                    ingredientRow["StandardQty"] = foodid.Rows[0][1].ToString();
                                                    ingredientRow["StandardUnit"] = foodid.Rows[0][0].ToString();
                                                }
                                                ingredientRow["Parenthesis"] = Convert.ToString(objOneItemMenuMeterialList[j].Parenthesis);
                                                ingredientRow["GroupName"] = Convert.ToString(objOneItemMenuMeterialList[j].GroupName);
                                                ingredientRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                ingredientRow["ItemMenuID"] = 0;
                                                ingredientRow["FoodId"] = FoodIngredientManager.GetFoodId(objOneItemMenuMeterialList[j].FoodNumber);
                                                ingredientRow["DispUnit"] = "";
                                                ingredientRow["PerUnit"] = "";

                                                itemDT.Rows.InsertAt(ingredientRow, k);
                                                k++;
                                                j++;
                                            }
                                        }
                                        // When all materials are placed, one empty row with the
                                        // dish's ID closes its block. j then goes one past the
                                        // count, which the check below turns into the loop's exit.
                                        if (j == objOneItemMenuMeterialList.Count)
                                        {
                                            isEditableRowFound = true;
                                            // This closing row takes EditStatus 0, not the menu
                                            // row's EditStatus that the material rows copy.
                                            DataRow blankRow = itemDT.NewRow();
                                            blankRow["TimeID"] = iTimeId;
                                            blankRow["OneItemMenuMaterialMasterID"] = 0;
                                            blankRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                            blankRow["Order"] = 0;
                                            blankRow["FoodNumber"] = "";
                                            blankRow["FoodName"] = "";
                                            blankRow["QuantityConsumed"] = "";
                                            blankRow["StandardQty"] = "";
                                            blankRow["StandardUnit"] = "";
                                            blankRow["Parenthesis"] = "";
                                            blankRow["GroupName"] = "";
                                            blankRow["EditStatus"] = 0;
                                            blankRow["ItemMenuID"] = 0;
                                            blankRow["FoodId"] = 0;
                                            blankRow["DispUnit"] = "";
                                            blankRow["PerUnit"] = "";


                                            itemDT.Rows.InsertAt(blankRow, k);
                                            k++;
                                            j++;
                                        }
                                        // j above the count means the closing blank is in, so the
                                        // loop ends without scanning further rows.
                                        if (j > objOneItemMenuMeterialList.Count)
                                        {
                                            break;
                                        }
                                        // Nothing was done at row k, so the loop steps to the next
                                        // row.
                                        if (!isEditableRowFound)
                                        {
                                            k++;
                                        }
                                    }
                                        
                                    // Fallback for when the loop placed no material and its last
                                    // pass did nothing, for instance when itemDT has too few rows
                                    // for the loop to run. The dish's block is then built after
                                    // the last filled block shown in grdFoodList.
                                    if (!isEditableRowFound && j == 0)
                                    {
                                        k = itemDT.Rows.Count;
                                        // Scans grdFoodList upward from row itemDT.Rows.Count for
                                        // the first row whose FoodNumber is null or blank while
                                        // the row above is filled. If no row qualifies, k ends at
                                        // 1. k is then moved one row past that point.
                                        for (; k > 1; k--)
                                        {
                                            if (grdFoodList[k, "FoodNumber"] == null && grdFoodList[k - 1, "FoodNumber"] != null && grdFoodList[k - 1, "FoodNumber"].ToString().Trim() != "" ||
                                                grdFoodList[k, "FoodNumber"].ToString().Trim() == "" && grdFoodList[k - 1, "FoodNumber"] != null && grdFoodList[k - 1, "FoodNumber"].ToString().Trim() != "")
                                            {

                                                break;

                                            }

                                        }
                                        k++;
                                        // Each material goes in at k + j. Because j rises by one
                                        // per insert, the materials stay in list order right after
                                        // the star row at k - 1.
                                        while (j < objOneItemMenuMeterialList.Count)
                                        {
                                            if (!isStarRowAdded)
                                            {
                                                // Before the star row is appended, a trailing last
                                                // row whose ID differs from the row above it is
                                                // dropped. The comparison uses the numeric values of
                                                // the IDs.
                                                if((itemDT.Rows.Count - 1) > 1)
                                                {
                                                    if(Convert.ToInt32(itemDT.Rows[itemDT.Rows.Count - 2]["OneItemMenuMasterID"]) != Convert.ToInt32(itemDT.Rows[itemDT.Rows.Count - 1]["OneItemMenuMasterID"]))
                                                    {
                                                        itemDT.Rows.RemoveAt(itemDT.Rows.Count - 1);
                                                    }
                                                }

                                                // The star row is built only on the first pass and
                                                // inserted at k, after which k points just below it.
                                                DataRow newRow = itemDT.NewRow();
                                                newRow["TimeID"] = iTimeId;
                                                newRow["OneItemMenuMaterialMasterID"] = 0;
                                                newRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                                newRow["Order"] = 0;
                                                newRow["FoodNumber"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
                                                newRow["FoodName"] = itemmenuname;
                                                newRow["QuantityConsumed"] = "";
                                                newRow["StandardQty"] = "";
                                                newRow["StandardUnit"] = "";
                                                newRow["Parenthesis"] = "";
                                                newRow["GroupName"] = "";
                                                newRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                                newRow["ItemMenuID"] = 0;
                                                newRow["FoodId"] = 0;
                                                newRow["DispUnit"] = "";
                                                newRow["PerUnit"] = "";

                                                itemDT.Rows.InsertAt(newRow, k);
                                                k++;

                                            }                                           
                                            DataRow ingredientRow = itemDT.NewRow();
                                            ingredientRow["TimeID"] = iTimeId;
                                            ingredientRow["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objOneItemMenuMeterialList[j].OneItemMenuMaterialMasterID);
                                            ingredientRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                            ingredientRow["Order"] = 0;
                                            ingredientRow["FoodNumber"] = Convert.ToString(objOneItemMenuMeterialList[j].FoodNumber);
                                            ingredientRow["FoodName"] = SetNameAllergy(objOneItemMenuMeterialList[j].Allergy, Convert.ToString(objOneItemMenuMeterialList[j].IngredientName));
                                            ingredientRow["QuantityConsumed"] = Convert.ToDouble(objOneItemMenuMeterialList[j].QuantityConsumed);
                                            int stdunid = objOneItemMenuMeterialList[j].StandardUnitID;
                                            DataTable foodid = StandardUnitManager.GetQtyDetails(GroupCode, stdunid);
                                            if (foodid.Rows.Count > 0 && NMService.isSunitDsp)
                                            {
                                                ingredientRow["StandardQty"] = foodid.Rows[0][1].ToString();
                                                ingredientRow["StandardUnit"] = foodid.Rows[0][0].ToString();
                                            }
                                            ingredientRow["Parenthesis"] = Convert.ToString(objOneItemMenuMeterialList[j].Parenthesis);
                                            ingredientRow["GroupName"] = Convert.ToString(objOneItemMenuMeterialList[j].GroupName);
                                            ingredientRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                            ingredientRow["ItemMenuID"] = 0;
                                            ingredientRow["FoodId"] = FoodIngredientManager.GetFoodId(objOneItemMenuMeterialList[j].FoodNumber);
                                            ingredientRow["DispUnit"] = "";
                                            ingredientRow["PerUnit"] = "";

                                            // DataRowCollection.InsertAt appends when the index is
                                            // past the last row, so a k + j beyond the table's end
                                            // still adds the row at the end.
                                            itemDT.Rows.InsertAt(ingredientRow, k + j);
                                            j++;
                                            isStarRowAdded = true;
                                        }
                                        // The closing blank row goes directly after the last
                                        // material, at k + j.
                                        if (j == objOneItemMenuMeterialList.Count)
                                        {
                                            isEditableRowFound = true;
                                            DataRow blanRow = itemDT.NewRow();
                                            blanRow["TimeID"] = iTimeId;
                                            blanRow["OneItemMenuMaterialMasterID"] = 0;
                                            blanRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                            blanRow["Order"] = 0;
                                            blanRow["FoodNumber"] = "";
                                            blanRow["FoodName"] = "";
                                            blanRow["QuantityConsumed"] = "";
                                            blanRow["StandardQty"] = "";
                                            blanRow["StandardUnit"] = "";
                                            blanRow["Parenthesis"] = "";
                                            blanRow["GroupName"] = "";
                                            blanRow["EditStatus"] = 0;
                                            blanRow["ItemMenuID"] = 0;
                                            blanRow["FoodId"] = 0;
                                            blanRow["DispUnit"] = "";
                                            blanRow["PerUnit"] = "";
                                            itemDT.Rows.InsertAt(blanRow, k + j);
                                            j++;
                                        }
                                    }
                                    else if (j < objOneItemMenuMeterialList.Count)
                                    {
                                        // The loop ran out of rows with materials still left. The
                                        // rest are inserted from k + j onward in list order,
                                        // followed by one blank row with the dish's ID.
                                        DataRow ingredientRow;
                                        while(j < objOneItemMenuMeterialList.Count)
                                        {
                                            isEditableRowFound = true;
                                            ingredientRow = itemDT.NewRow();
                                            ingredientRow["TimeID"] = iTimeId;
                                            ingredientRow["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objOneItemMenuMeterialList[j].OneItemMenuMaterialMasterID);
                                            ingredientRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                            ingredientRow["Order"] = 0;
                                            ingredientRow["FoodNumber"] = Convert.ToString(objOneItemMenuMeterialList[j].FoodNumber);
                                            ingredientRow["FoodName"] = SetNameAllergy(objOneItemMenuMeterialList[j].Allergy, Convert.ToString(objOneItemMenuMeterialList[j].IngredientName));
                                            ingredientRow["QuantityConsumed"] = Convert.ToDouble(objOneItemMenuMeterialList[j].QuantityConsumed);
                                            int stdunid = objOneItemMenuMeterialList[j].StandardUnitID;
                                            DataTable foodid = StandardUnitManager.GetQtyDetails(GroupCode, stdunid);
                                            if (foodid.Rows.Count > 0 && NMService.isSunitDsp)
                                            {
                                                ingredientRow["StandardQty"] = foodid.Rows[0][1].ToString();
                                                ingredientRow["StandardUnit"] = foodid.Rows[0][0].ToString();
                                            }
                                            ingredientRow["Parenthesis"] = Convert.ToString(objOneItemMenuMeterialList[j].Parenthesis);
                                            ingredientRow["GroupName"] = Convert.ToString(objOneItemMenuMeterialList[j].GroupName);
                                            ingredientRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(finalBlankRowIndex, "EditStatus"));
                                            ingredientRow["ItemMenuID"] = 0;
                                            ingredientRow["FoodId"] = FoodIngredientManager.GetFoodId(objOneItemMenuMeterialList[j].FoodNumber);
                                            ingredientRow["DispUnit"] = "";
                                            ingredientRow["PerUnit"] = "";

                                            itemDT.Rows.InsertAt(ingredientRow, k + j);
                                            j++;
                                        }
                                        DataRow blanRow = itemDT.NewRow();
                                        blanRow["TimeID"] = iTimeId;
                                        blanRow["OneItemMenuMaterialMasterID"] = 0;
                                        blanRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                        blanRow["Order"] = 0;
                                        blanRow["FoodNumber"] = "";
                                        blanRow["FoodName"] = "";
                                        blanRow["QuantityConsumed"] = "";
                                        blanRow["StandardQty"] = "";
                                        blanRow["StandardUnit"] = "";
                                        blanRow["Parenthesis"] = "";
                                        blanRow["GroupName"] = "";
                                        blanRow["EditStatus"] = 0;
                                        blanRow["ItemMenuID"] = 0;
                                        blanRow["FoodId"] = 0;
                                        blanRow["DispUnit"] = "";
                                        blanRow["PerUnit"] = "";

                                        itemDT.Rows.InsertAt(blanRow, k + j);
                                        j++;
                                    }
                                    // Looks in the selected row's meal for a menu row that still
                                    // carries itemSelectID. The scan stops at the first row of a
                                    // later TimeID, so it expects menu rows grouped by ascending
                                    // TimeID.
                                    bool isEditableRowActive = false;
                                    for (int i = 1; i < grdMenuList.Rows.Count; i++)
                                    {
                                        int timeID = Convert.ToInt32(grdMenuList[i, "TimeID"]);
                                        int itemMenuID = Convert.ToInt32(grdMenuList[i, "OneItemMenuMasterID"]);
                                        if(timeID == gridTimeID && itemMenuID == itemSelectID)
                                        {
                                            isEditableRowActive = true;
                                            break;
                                        }
                                        else if(gridTimeID< timeID)
                                        {
                                            // A later meal has begun, so the selected meal holds
                                            // no such row.
                                            break;
                                        }
                                    }
                                    if (isEditableRowActive)
                                    {
                                            // When such a row is found, every food grid row whose
                                            // oneItemMenuMasterID is below itemSelectID is raised
                                            // by one. With itemSelectID 6, rows tagged 4 and 5
                                            // become 5 and 6, while rows at 6 or above are
                                            // untouched.
                                            for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                            {
                                                int itemMenuID = Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]);
                                                if (itemMenuID < itemSelectID)
                                                {
                                                    grdFoodList[i, "oneItemMenuMasterID"] = itemMenuID + 1;
                                                }
                                            }
                                    }
                                    // RemoveBlankRows gets the meal's ingredient table, 1, and the
                                    // ID GetNewItemMenuID now returns for this meal, drawn after
                                    // the menu rows above were added.
                                    FoodMenuPlannerDayService.RemoveBlankRows(itemDT, 1, FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTimeId));
                                }
                                // With both tables rebuilt, ChangeMenu runs for the meal, then
                                // GetTimeZoneSum runs over grdFoodList for this meal and the
                                // dish's master ID.
                                ChangeMenu(iTimeId, -1);
                                GetTimeZoneSum(grdFoodList, iTimeId, oneItemMenuMasterID, 0);
                            }
                            // This part runs whenever ds is non-null, after the table work above.
                            // grdMenuList_Click is called directly with a null sender so its
                            // handler runs for the current row as if it had been clicked.
                            grdMenuList_Click(null, EventArgs.Empty);
                            // GetTotalSum and GridMenuSettings run after the click handler, so
                            // they work on the state it leaves.
                            GetTotalSum(grdFoodList);
                            GridMenuSettings();
                            // EditStatus and the menu ID are read from table 0 at row - 1, the
                            // same one-row offset as above. They are passed to
                            // ItemMaterialMasterMeal with the row's TimeID.
                            int row = grdMenuList.Row;
                            int editableStatus = Convert.ToInt32(ds.Tables[0].Rows[row - 1]["EditStatus"]);
                            int itemselectID = Convert.ToInt32(ds.Tables[0].Rows[row - 1]["OneItemMenuMasterID"]);
                            int timeid = Convert.ToInt32(grdMenuList.GetData(row, "TimeID"));
                            // Each event is raised only when it has a subscriber and the built
                            // list is non-null. GridItemSelected gets the materials for the
                            // selected menu row.
                            if (GridItemSelected != null)
                            {
                                List<OneItemMenuMeterialMaster> list = ItemMaterialMasterMeal(GroupCode, itemselectID, editableStatus, timeid);
                                if (list != null)
                                {
                                    GridItemSelected(list);
                                }
                            }
                            // GridMealSelected receives the list that ItemMaterialMasterTime
                            // builds for the row's TimeID.
                            if (GridMealSelected != null)
                            {
                                List<OneItemMenuMeterialMaster> list = ItemMaterialMasterTime(timeid);//食事単位の全データを取得
                                if (list != null)
                                {
                                    GridMealSelected(list);
                                }
                            }
                            // GridDaySelected receives the day's list together with the
                            // oneDayMenuId field.
                            if (GridDaySelected != null)
                            {
                                List<OneItemMenuMeterialMaster> list = ItemMaterialMasterDay();//1日のすべての食事取得
                                if (list != null)
                                {
                                    GridDaySelected(list, oneDayMenuId);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
