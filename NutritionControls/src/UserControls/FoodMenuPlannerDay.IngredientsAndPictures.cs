/*
 * Inserts a list of one-item-menu ingredients into the food grid under the menu selected in
 * grdMenuList. It also keeps each meal's picture box in step with a stored image path and a photo
 * ID, and lays out and colors the menu grid. The ingredient setter first checks the selected menu
 * row's time ID and name, then finds an insertion point in that time's dataset table. It then adds
 * one DataRow per ingredient, rebinds grdFoodList and calls ChangeMenu for the affected menu row.
 * Each of the four meals has a path property and a photo ID property that draw into one
 * PictureBox, and a positive photo ID takes priority over the path. SetNameAllergy builds display
 * names that carry an allergy mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.BObject;
using NutritionService.Forms;
using NutritionService.BLogic;

using C1.Win.C1FlexGrid;

using NutritionControls.UserControlClasses;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : UserControl
    {
        /// <summary>
        /// Returns FoodName with a leading ◆ when Allergy is positive and the allergy-mark print
        /// option is on, and returns it unchanged otherwise; the first-character test stops the
        /// mark being added twice. Example: Allergy 1 with the option on turns "Rice" into "◆Rice",
        /// and "◆Rice" comes back as it was. When the first two tests pass, FoodName must hold at
        /// least one character, because Substring(0, 1) is then evaluated on it.
        /// </summary>
        private string SetNameAllergy(int Allergy, string FoodName)
        {
            string retfood="";

            retfood = FoodName;

            //Print Name Check
            if (Allergy > 0 && OptionService.blOption[Convert.ToInt32(OptionType.AllergyPmarkPrint)] && FoodName.Substring(0, 1) != "◆")
            {
                retfood = ("◆" + FoodName);
            }

            return retfood;
        }

        /// <summary>
        /// Reading builds the ingredient list from the DataTable bound to grdFoodList. Writing
        /// inserts the given ingredients into the food table of the menu row selected in
        /// grdMenuList. The setter does nothing unless a row above index 0 is selected and its time
        /// ID is positive; the scans here also start at row 1.
        /// </summary>
        public List<OneItemMenuMeterialMaster> ReturnOneItemMenuMeterialMaster
        {
            get
            {
                return GetOneItemMenuMeterialMaster((DataTable)grdFoodList.DataSource);
            }

            set
            {
                if (grdMenuList.Row > 0)
                {
                    int timeID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
                    string menuName = Convert.ToString(grdMenuList.GetData(grdMenuList.Row, "MenuName"));

                    if (timeID > 0)
                    {
                        // colChk turns true only if some row with the same time ID has a non-blank
                        // menu name; otherwise the guidance message at the end is shown and no row
                        // is inserted.
                        bool colChk = false;

                        // The scan stops as soon as a larger time ID appears, so it relies on
                        // grdMenuList rows being ordered by time ID, smallest first.
                        for (int i = 1; i < grdMenuList.Rows.Count; i++)
                        {
                            int chkTimeID = Convert.ToInt32(grdMenuList.GetData(i, "TimeID"));

                            if (chkTimeID == timeID)
                            {
                                // A row of the right time with a blank menu name does not count,
                                // and the scan moves on to the next row.
                                if (Convert.ToString(grdMenuList.GetData(i, "MenuName")).Trim().Length == 0)
                                    continue;
                                colChk = true;
                                break;
                            }

                            if (chkTimeID > timeID)
                            {
                                break;
                            }
                        }

                        if (colChk)
                        {
                            // The dataset holds one table per time ID, indexed by the ID itself,
                            // so a selected time ID of 2 edits ds.Tables[2].
                            DataTable tbl = ds.Tables[timeID];

                            // insSlctRow is the table index where the first ingredient goes.
                            // oneItemMenuMasterID is the menu ID written on every inserted row,
                            // and it may be replaced below by the ID of the last filled row.
                            int insSlctRow = 1;
                            int oneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID"));

                            // Stores the list in the field; a null value ends the setter here with
                            // no change to the table.
                            returnOneItemMenuMeterialMaster = value;

                            if (returnOneItemMenuMeterialMaster != null)
                            {
                                // With no food row selected, the last grid row is treated as the
                                // selection so that the FoodNumber read below has a row to read.
                                if (grdFoodList.Row == -1)
                                {
                                    grdFoodList.Row = grdFoodList.Rows.Count - 1;
                                }

                                // Four placement cases follow, chosen by whether the selected food
                                // row is blank and whether the selected menu row has a name.
                                if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                                {
                                    // Blank menu name: the ingredients go right after the last row
                                    // that has a food number, and that row's menu ID is used.
                                    // Example: with rows 0 to 9 and the last food number on row 6,
                                    // insSlctRow becomes 7. If no row from index 1 upward has a
                                    // food number, insSlctRow stays at the last index.
                                    if (menuName.Trim().Length == 0)
                                    {
                                        insSlctRow = (tbl.Rows.Count - 1);

                                        for (int i = (tbl.Rows.Count - 1); i > 0; i--)
                                        {
                                            if (tbl.Rows[i]["FoodNumber"].ToString().Trim().Length != 0)
                                            {
                                                insSlctRow = i + 1;

                                                oneItemMenuMasterID = Convert.ToInt32(tbl.Rows[i]["OneItemMenuMasterID"]);

                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Named menu on a blank food row: the code walks up to the
                                        // nearest row holding ITEM_MENU_NAME_STAR and selects it.
                                        // The first blank table row from that index on becomes the
                                        // insertion point; if none is found, the value set here is
                                        // kept.
                                        insSlctRow = (grdFoodList.Row - 1);

                                        for (int i = grdFoodList.Row; i >= 0; i--)
                                        {
                                            if (grdFoodList.GetData(i, "FoodNumber").ToString() == UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                            {
                                                grdFoodList.Row = i;
                                                
                                                break;
                                            }
                                        }

                                        for (int i = grdFoodList.Row; i < tbl.Rows.Count; i++)
                                        {
                                            if (tbl.Rows[i]["FoodNumber"].ToString().Trim().Length == 0)
                                            {
                                                insSlctRow = i;

                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Same rule as the blank-food-row case above: the ingredients
                                    // go after the last filled row, under that row's menu ID.
                                    if (menuName.Trim().Length == 0)
                                    {
                                        insSlctRow = (tbl.Rows.Count - 1);

                                        for (int i = (tbl.Rows.Count - 1); i > 0; i--)
                                        {
                                            if (tbl.Rows[i]["FoodNumber"].ToString().Trim().Length != 0)
                                            {
                                                insSlctRow = i + 1;

                                                oneItemMenuMasterID = Convert.ToInt32(tbl.Rows[i]["OneItemMenuMasterID"]);

                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Named menu on a filled food row: the insertion point is
                                        // the first blank row that carries the selected menu's ID.
                                        // With no match, insSlctRow keeps its starting value of 1.
                                        for (int i = 0; i < tbl.Rows.Count; i++)
                                        {
                                            if (tbl.Rows[i]["FoodNumber"].ToString().Trim().Length == 0
                                                && Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID"))
                                                == Convert.ToInt32(tbl.Rows[i]["OneItemMenuMasterID"]))
                                            {
                                                insSlctRow = i;

                                                break;
                                            }
                                        }
                                    }
                                }

                                // j always equals i. chkInsCol advances by one after each insert,
                                // so the ingredients keep their list order in the table.
                                int j = 0;
                                int chkInsCol = insSlctRow;

                                for (int i = 0; i < returnOneItemMenuMeterialMaster.Count; i++)
                                {
                                    // For more than one person, each quantity is multiplied in
                                    // place on the objects of the given list. Example: 0.5 for 3
                                    // persons becomes 1.5. cboNoOfPersons must hold an integer, or
                                    // int.Parse throws.
                                    if (int.Parse(cboNoOfPersons.Text) > 1)
                                    {
                                        returnOneItemMenuMeterialMaster[i].QuantityConsumed = returnOneItemMenuMeterialMaster[i].QuantityConsumed * double.Parse(cboNoOfPersons.Text);
                                    }

                                    // Inside the table, an ingredient is inserted only in front of
                                    // a blank row or an ITEM_MENU_NAME_STAR row. When the row at
                                    // chkInsCol holds any other food, neither branch runs and that
                                    // ingredient adds no row. Past the end of the table, the else
                                    // branch adds the row instead.
                                    if (chkInsCol < tbl.Rows.Count)
                                    {
                                        if (Convert.ToString(tbl.Rows[chkInsCol]["FoodNumber"]).Trim() == "")
                                        {
                                            DataRow insRow = tbl.NewRow();

                                            insRow["TimeID"] = timeID;
                                            insRow["OneItemMenuMaterialMasterID"] = Convert.ToInt32(returnOneItemMenuMeterialMaster[j].OneItemMenuMaterialMasterID);
                                            insRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                            insRow["Order"] = 0;
                                            insRow["FoodNumber"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].FoodNumber);
                                            insRow["FoodName"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].IngredientName);
                                            insRow["QuantityConsumed"] = Convert.ToDouble(returnOneItemMenuMeterialMaster[j].QuantityConsumed);

                                            int sUnitId = returnOneItemMenuMeterialMaster[j].StandardUnitID;

                                            // Column 1 of the first returned row goes to
                                            // StandardQty and column 0 to StandardUnit. This
                                            // happens only when a row exists and
                                            // NMService.isSunitDsp is on; otherwise both fields
                                            // are left unset.
                                            DataTable Sunittbl = StandardUnitManager.GetQtyDetails(this.GroupCode, sUnitId);

                                            if (Sunittbl.Rows.Count > 0 && NMService.isSunitDsp == true)
                                            {
                                                insRow["StandardQty"] = Sunittbl.Rows[0][1].ToString();
                                                insRow["StandardUnit"] = Sunittbl.Rows[0][0].ToString();
                                            }

                                            insRow["Parenthesis"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].Parenthesis);
                                            insRow["GroupName"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].GroupName);
                                            // The new row copies the edit status of the selected
                                            // menu row. ItemMenuID starts at 0, and FoodId is
                                            // looked up from the food number.
                                            insRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));
                                            insRow["ItemMenuID"] = 0;
                                            insRow["FoodId"] = FoodIngredientManager.GetFoodId(returnOneItemMenuMeterialMaster[j].FoodNumber);
                                            insRow["DispUnit"] = "";
                                            insRow["PerUnit"] = "";

                                            // Inserting at chkInsCol pushes the blank or marker
                                            // row down by one, so the next ingredient lands right
                                            // after this one.
                                            tbl.Rows.InsertAt(insRow, chkInsCol);

                                            chkInsCol = chkInsCol + 1;
                                        }
                                        else if (Convert.ToString(tbl.Rows[chkInsCol]["FoodNumber"]) == UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                        {
                                            // Same row contents as the blank-row branch; only the
                                            // condition that leads here differs.
                                            DataRow insRow = tbl.NewRow();

                                            insRow["TimeID"] = timeID;
                                            insRow["OneItemMenuMaterialMasterID"] = Convert.ToInt32(returnOneItemMenuMeterialMaster[j].OneItemMenuMaterialMasterID);
                                            insRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                            insRow["Order"] = 0;
                                            insRow["FoodNumber"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].FoodNumber);
                                            insRow["FoodName"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].IngredientName);
                                            insRow["QuantityConsumed"] = Convert.ToDouble(returnOneItemMenuMeterialMaster[j].QuantityConsumed);

                                            int sUnitId = returnOneItemMenuMeterialMaster[j].StandardUnitID;

                                            DataTable Sunittbl = StandardUnitManager.GetQtyDetails(this.GroupCode,sUnitId);

                                            if (Sunittbl.Rows.Count > 0 && NMService.isSunitDsp == true)
                                            {
                                                insRow["StandardQty"] = Sunittbl.Rows[0][1].ToString();
                                                insRow["StandardUnit"] = Sunittbl.Rows[0][0].ToString();
                                            }

                                            insRow["Parenthesis"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].Parenthesis);
                                            insRow["GroupName"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].GroupName);
                                            insRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));
                                            insRow["ItemMenuID"] = 0;
                                            insRow["FoodId"] = FoodIngredientManager.GetFoodId(returnOneItemMenuMeterialMaster[j].FoodNumber);
                                            insRow["DispUnit"] = "";
                                            insRow["PerUnit"] = "";

                                            tbl.Rows.InsertAt(insRow, chkInsCol);

                                            chkInsCol = chkInsCol + 1;
                                        }
                                    }
                                    else
                                    {
                                        // InsertAt with an index equal to the row count adds the
                                        // row at the end of the table.
                                        DataRow insRow = tbl.NewRow();

                                        insRow["TimeID"] = timeID;
                                        insRow["OneItemMenuMaterialMasterID"] = Convert.ToInt32(returnOneItemMenuMeterialMaster[j].OneItemMenuMaterialMasterID);
                                        insRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                        insRow["Order"] = 0;
                                        insRow["FoodNumber"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].FoodNumber);
                                        insRow["FoodName"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].IngredientName);
                                        insRow["QuantityConsumed"] = Convert.ToDouble(returnOneItemMenuMeterialMaster[j].QuantityConsumed);

                                        int sUnitId = returnOneItemMenuMeterialMaster[j].StandardUnitID;

                                        DataTable Sunittbl = StandardUnitManager.GetQtyDetails(this.GroupCode, sUnitId);

                                        if (Sunittbl.Rows.Count > 0 && NMService.isSunitDsp == true)
                                        {
                                            insRow["StandardQty"] = Sunittbl.Rows[0][1].ToString();
                                            insRow["StandardUnit"] = Sunittbl.Rows[0][0].ToString();
                                        }

                                        insRow["Parenthesis"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].Parenthesis);
                                        insRow["GroupName"] = Convert.ToString(returnOneItemMenuMeterialMaster[j].GroupName);
                                        insRow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));
                                        insRow["ItemMenuID"] = 0;
                                        insRow["FoodId"] = FoodIngredientManager.GetFoodId(returnOneItemMenuMeterialMaster[j].FoodNumber);
                                        insRow["DispUnit"] = "";
                                        insRow["PerUnit"] = "";

                                        tbl.Rows.InsertAt(insRow, chkInsCol);

                                        chkInsCol = chkInsCol + 1;
                                    }

                                    j = j + 1;
                                }

                                // RemoveBlankRows is given the table, 1, and the next item menu ID
                                // that GetNewItemMenuID finds for this time in ds.Tables[0].
                                UserControlClasses.FoodMenuPlannerDayService.RemoveBlankRows(tbl, 1, UserControlClasses.FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0],timeID));

                                // If the last row's column at index 3 still has text afterwards, a
                                // blank row carrying this menu's ID is inserted at chkInsCol.
                                if (tbl.Rows[tbl.Rows.Count - 1][3].ToString().Length != 0)
                                {
                                    DataRow insRow = tbl.NewRow();

                                    insRow["TimeID"] = timeID;
                                    insRow["OneItemMenuMaterialMasterID"] = 0;
                                    insRow["OneItemMenuMasterID"] = oneItemMenuMasterID;
                                    insRow["Order"] = 0;
                                    insRow["FoodNumber"] = "";
                                    insRow["FoodName"] = "";
                                    insRow["QuantityConsumed"] = "";
                                    insRow["StandardQty"] = "";
                                    insRow["StandardUnit"] = "";
                                    insRow["Parenthesis"] = "";
                                    insRow["GroupName"] = "";
                                    insRow["EditStatus"] = 0;
                                    insRow["ItemMenuID"] = 0;
                                    insRow["FoodId"] = 0;
                                    insRow["DispUnit"] = "";
                                    insRow["PerUnit"] = "";

                                    tbl.Rows.InsertAt(insRow, chkInsCol);

                                    chkInsCol = chkInsCol + 1;
                                }

                                // AcceptChanges marks all rows as unchanged before the table is
                                // bound to the food grid again and its columns are set up.
                                tbl.AcceptChanges();

                                grdFoodList.DataSource = tbl;

                                GridFoodListSettings();

                                // When the selected menu row has no name, the rest of the work
                                // uses the nearest named row above it; the loop ends at index 0 if
                                // none is found.
                                if (menuName.Trim() == "")
                                {
                                    int upMenuSlctRow = grdMenuList.Row - 1;

                                    for (; upMenuSlctRow > 0; upMenuSlctRow--)
                                    {
                                        if (grdMenuList.Rows[upMenuSlctRow]["MenuName"] != null && grdMenuList.Rows[upMenuSlctRow]["MenuName"].ToString().Trim().Length != 0)
                                            break;
                                    }

                                    // A ● in column 4 gives the named menu a new ID from
                                    // GetNewItemMenuID. First every food row whose ID is at or
                                    // below the new ID is lowered by one. Then column 2 of the
                                    // menu row gets the new ID, and food rows that still hold the
                                    // old ID are moved to it. Example: with a new ID of 5, food
                                    // IDs 3, 5 and 7 become 2, 4 and 7 before the old ID is
                                    // matched.
                                    if (grdMenuList[upMenuSlctRow, 4].ToString().Trim() == "●")
                                    {
                                        int OldID = Convert.ToInt32(grdMenuList[upMenuSlctRow, 2]);
                                        int NewID = FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], timeID);

                                        for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                            int disOldID = Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]);

                                            if (disOldID <= NewID)
                                                grdFoodList[i, "oneItemMenuMasterID"] = disOldID - 1;
                                        }

                                        grdMenuList[upMenuSlctRow, 2] = NewID;

                                        for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                            if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) == OldID)
                                                grdFoodList[i, "oneItemMenuMasterID"] = NewID;
                                        }

                                        // FinishEditing ends any open cell edit on the menu grid
                                        // before ChangeMenu is called with -1 and the named row.
                                        grdMenuList.FinishEditing();
                                    }

                                    ChangeMenu(-1, upMenuSlctRow);
                                }
                                else
                                {
                                    // Named menu: the same ID swap without the lowering step,
                                    // applied to the selected row.
                                    if (grdMenuList[grdMenuList.Row, 4].ToString().Trim() == "●")
                                    {
                                        int OldID = Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]);
                                        int NewID = FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], timeID);

                                        grdMenuList[grdMenuList.Row, 2] = NewID;

                                        for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                            if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) == OldID)
                                                grdFoodList[i, "oneItemMenuMasterID"] = NewID;
                                        }

                                        grdMenuList.FinishEditing();
                                    }

                                    ChangeMenu(-1, grdMenuList.Row);
                                }


                                
                                // Assigns the ScrapageRate property from the scrapageRate field,
                                // so its setter runs again after the food rows have changed.
                                ScrapageRate = scrapageRate;
                            }
                        }
                        else
                        {
                            // Shown when no row for the selected time has a menu name; "I2047" is
                            // the message key passed to DisplayMessage.
                            DisplayMessage.ShowDialogMessage(0, "I2047", MessageType.Guidance);
                        }

                    }

                }

            }
        }

        /// <summary>
        /// The getter falls back to PathService.NoImageName() when the stored path is empty. The
        /// setter ignores null and stores any other string. It draws the path into picBreakFast
        /// only when the path is non-blank and PhotoIdBreakFast is 0, so a set photo ID keeps
        /// priority over the path.
        /// </summary>
        public string ImageBreakFast
        {
            get
            {
                string retValue = imageBreakFast;

                if (retValue.Length == 0)
                    return PathService.NoImageName();

                return retValue;
            }
            set
            {
                if (value != null)
                {
                    imageBreakFast = value;

                    if ( imageBreakFast.Trim().Length > 0 && PhotoIdBreakFast == 0 )
                        CtrlService.SetImage(picBreakFast, imageBreakFast, true);
                }
            }
        }

        /// <summary>
        /// A positive ID draws that photo into picBreakFast. Zero or a negative value shows the
        /// no-image picture, not the stored path. To show a path image, set the photo ID to 0 first
        /// and then set the path; the other order leaves the no-image picture.
        /// </summary>
        public int PhotoIdBreakFast
        {
            get { return photoIdBreakFast; }
            set
            {
                photoIdBreakFast = value;

                if (value > 0)
                {
                    CtrlService.SetImage(picBreakFast, photoIdBreakFast, true);
                }
                else
                {
                    CtrlService.SetImage(picBreakFast, PathService.NoImageName(), true);
                }
            }
        }

        /// <summary>
        /// Same rules as ImageBreakFast, applied to picLunch and PhotoIdLunch.
        /// </summary>
        public string ImageLunch
        {
            get
            {
                string retValue = imageLunch;

                if (retValue.Length == 0)
                    return PathService.NoImageName();

                return retValue;
            }
            set
            {
                if (value != null)
                {
                    imageLunch = value;

                    if (imageLunch.Trim().Length > 0 && PhotoIdLunch == 0)
                        CtrlService.SetImage(picLunch, imageLunch, true);
                }
            }
        }

        /// <summary>
        /// Same rules as PhotoIdBreakFast, applied to picLunch; a later ImageLunch assignment draws
        /// only while this ID is 0.
        /// </summary>
        public int PhotoIdLunch
        {
            get { return photoIdLunch; }
            set
            {
                photoIdLunch = value;

                if (value > 0)
                {
                    CtrlService.SetImage(picLunch, photoIdLunch, true);
                }
                else
                {
                    CtrlService.SetImage(picLunch, PathService.NoImageName(), true);
                }
            }
        }

        /// <summary>
        /// Same rules as ImageBreakFast, applied to picDinner and PhotoIdDinner.
        /// </summary>
        public string ImageDinner
        {
            get
            {
                string retValue = imageDinner;

                if (retValue.Length == 0)
                    return PathService.NoImageName();

                return retValue;
            }
            set
            {
                if (value != null)
                {
                    imageDinner = value;

                    if (imageDinner.Trim().Length > 0 && PhotoIdDinner == 0)
                        CtrlService.SetImage(picDinner, imageDinner, true);
                }
            }
        }

        /// <summary>
        /// Same rules as PhotoIdBreakFast, applied to picDinner.
        /// </summary>
        public int PhotoIdDinner
        {
            get { return photoIdDinner; }
            set
            {
                photoIdDinner = value;

                if (value > 0)
                {
                    CtrlService.SetImage(picDinner, photoIdDinner, true);
                }
                else
                {
                    CtrlService.SetImage(picDinner, PathService.NoImageName(), true);
                }
            }
        }

        /// <summary>
        /// Same rules as ImageBreakFast, applied to picSnacks and PhotoIdSnacks.
        /// </summary>
        public string ImageSnacks
        {
            get
            {
                string retValue = imageSnacks;

                if (retValue.Length == 0)
                    return PathService.NoImageName();

                return retValue;
            }
            set
            {
                if (value != null)
                {
                    imageSnacks = value;

                    if (imageSnacks.Trim().Length > 0 && PhotoIdSnacks == 0)
                        CtrlService.SetImage(picSnacks, imageSnacks, true);
                }
            }
        }

        /// <summary>
        /// Same rules as PhotoIdBreakFast, applied to picSnacks.
        /// </summary>
        public int PhotoIdSnacks
        {
            get { return photoIdSnacks; }
            set
            {
                photoIdSnacks = value;

                if (value > 0)
                {
                    CtrlService.SetImage(picSnacks, photoIdSnacks, true);
                }
                else
                {
                    CtrlService.SetImage(picSnacks, PathService.NoImageName(), true);
                }
            }
        }

        /// <summary>
        /// Sets column widths, visibility, alignment and per-meal row colors on grdMenuList. Only
        /// columns 1, 3 and 4 get a width, at 10, 75 and 15 percent of the usable width, and the
        /// other columns are hidden at width 0.
        /// </summary>
        private void GridMenuSettings()
        {
            int dataGridWidth = 0;

            // Above 24 rows, 20 pixels are held back from the grid width instead of 2. Example: a
            // 500-pixel grid with 30 rows gives 480, so columns 1, 3 and 4 get 48, 360 and 72
            // after integer division.
            if (grdMenuList.Rows.Count > 24)
            {
                dataGridWidth = grdMenuList.Width - 20;
            }
            else
            {
                dataGridWidth = grdMenuList.Width - 2;
            }

            grdMenuList.Cols[0].Width = 0;
            grdMenuList.Cols[1].Width = (dataGridWidth * 10 / 100);
            grdMenuList.Cols[1].StyleFixed = grdMenuList.Styles["Header"];

            // Column 2 holds the menu ID that the ingredient setter swaps; it stays in the grid
            // but is hidden.
            grdMenuList.Cols[2].Width = 0;
            grdMenuList.Cols[3].Width = (dataGridWidth * 75 / 100);

            grdMenuList.Cols[4].Width = (dataGridWidth * 15 / 100);

            grdMenuList.Cols[5].Width = 0;
            grdMenuList.Cols[6].Width = 0;
            grdMenuList.Cols[7].Width = 0;
            grdMenuList.Cols[8].Width = 0;
            grdMenuList.Cols[9].Width = 0;

            grdMenuList.Cols[0].Visible = false;
            grdMenuList.Cols[2].Visible = false;
            grdMenuList.Cols[5].Visible = false;
            grdMenuList.Cols[6].Visible = false;
            grdMenuList.Cols[7].Visible = false;
            grdMenuList.Cols[8].Visible = false;
            grdMenuList.Cols[9].Visible = false;

            grdMenuList.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdMenuList.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdMenuList.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdMenuList.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;

            grdMenuList.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
            grdMenuList.Cols[4].TextAlign = TextAlignEnum.CenterCenter;

            // Merging is allowed on columns 0 and 1 only; the grid's own merge setting decides
            // whether equal cells are actually merged.
            grdMenuList.Cols[0].AllowMerging = true;
            grdMenuList.Cols[1].AllowMerging = true;

            // Creates the four named meal styles that the loop below assigns to rows.
            grdMenuList.Styles.Add("BreakFast").BackColor = System.Drawing.Color.LightGray;
            grdMenuList.Styles.Add("Lunch").BackColor = System.Drawing.Color.Bisque;
            grdMenuList.Styles.Add("Snacks").BackColor = System.Drawing.Color.FromArgb(253, 251, 179);
            grdMenuList.Styles.Add("Dinner").BackColor = System.Drawing.Color.WhiteSmoke;
            
            // Every row, the header row included, is set to 15 pixels high.
            foreach (Row item in grdMenuList.Rows)
            {
                item.Height = 15;
            }

            for (int i = 1; i < grdMenuList.Rows.Count; i++)
            {
                // The value in column 0 picks the style, so it must be a boxed int for the cast to
                // work. Values other than 1 to 4 leave the row's style as it was.
                switch ((int)grdMenuList[i, 0])
                {
                    case 1: //BreakFast
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["BreakFast"];
                        break;
                    case 2: //Lunch
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["Lunch"];
                        break;
                    case 3: //Snacks
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["Snacks"];
                        break;
                    case 4: //Dinner
                        grdMenuList.Rows[i].Style = grdMenuList.Styles["Dinner"];
                        break;
                }
            }

        }
    }
}
