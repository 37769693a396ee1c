/*
 * Works out per-person ingredient quantities, adjusted by scrappage and weight-change factors, and
 * passes them to FoodMenuPlannerDayService to fill the nutrient grids. Rows come from the ds
 * dataset, whose tables are indexed by meal time (1 to 4), or from the food-list grids. Every
 * quantity is first divided by noOfPersons when it is above 1. It is then multiplied by the factor
 * that CalcService.RetuCalc builds from the control-wide scrapageRate and weightChangeRate and the
 * food's own rates, looked up through FoodIngredientManager. The file also loads the meal pictures
 * and handles the food-list context menu that deletes or moves rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

using NutritionControls.UserControlClasses;

using NutritionService.Enums;
using C1.Win.C1FlexGrid;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : System.Windows.Forms.UserControl
    {
        //メニュー栄養計算----------------------------------------------------------------
        #region NutrientNutrientCalc
        public List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID)
        {
            // Builds the ingredient list for one meal time from ds.Tables[timeID], with each
            // ingredient tagged by the menu item it belongs to. A timeID below 1 returns null
            // rather than an empty list, so callers must check for both.
            string itemName = "";
            if (timeID < 1) return null;

            List<double> scrappageRates = new List<double>();
            List<double> weightChanges = new List<double>();
            List<double> qtyList = new List<double>();

            List<string> vFoodList = new List<string>();
            List<OneItemMenuMeterialMaster> itemMasterList = new List<OneItemMenuMeterialMaster>();
            List<OneItemMenuMeterialMaster> vequipmentList = new List<OneItemMenuMeterialMaster>();
            DataTable dt = null;

            dt = ds.Tables[timeID];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A row whose FoodNumber is the heading marker carries the menu item's name. Every
                // later ingredient row is tagged with that name until the next heading, and rows
                // before any heading get "".
                if (Convert.ToString(dt.Rows[i]["FoodNumber"]) == NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    itemName = Convert.ToString(dt.Rows[i]["FoodName"]);
                }

                if (Convert.ToString(dt.Rows[i]["FoodNumber"]) != "" 
                && Convert.ToString(dt.Rows[i]["FoodNumber"]) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    // vFoodList, itemMasterList and qtyList are appended together, so index j
                    // below points to the same source row in all three.
                    vFoodList.Add(dt.Rows[i]["FoodNumber"].ToString());
                    OneItemMenuMeterialMaster itm = new OneItemMenuMeterialMaster();
                    itm.FoodNumber = Convert.ToString(dt.Rows[i]["FoodNumber"]);
                    itm.IngredientName = itemName;
                    itemMasterList.Add(itm);

                    double qty = 0;
                    if (dt.Rows[i]["QuantityConsumed"].ToString().Length != 0)
                    {
                        qty = Convert.ToDouble(dt.Rows[i]["QuantityConsumed"]);
                    }

                    // Quantities are per person: 300 with noOfPersons 3 becomes 100. A value of 0
                    // or 1 leaves the quantity unchanged.
                    if (this.noOfPersons > 1)
                    {
                        qtyList.Add(qty / this.noOfPersons);
                    }
                    else
                    {
                        qtyList.Add(qty);
                    }
                }
            }

            if (vFoodList.Count > 0)
            {
                List<string> veIdArray_a = new List<string>();
                // GetScrappageRate fills three parallel lists, where the id at veIdArray_a[i] owns
                // scrappageRates[i] and weightChanges[i]. The loop below matches by id, so it does
                // not depend on the returned order.
                FoodIngredientManager.GetScrappageRate(ref scrappageRates, ref weightChanges, ref veIdArray_a, vFoodList);

                int j = 0;

                foreach (string scrId in vFoodList)
                {
                    double calc = 0;

                    for (int i = 0; i < veIdArray_a.Count; i++)
                    {
                        if (veIdArray_a[i] == scrId)
                        {
                            // The factor combines the control's scrapageRate and weightChangeRate
                            // settings with this food's rates, for example a quantity of 100 with
                            // a factor of 1.1 gives 110.
                            calc = CalcService.RetuCalc(scrapageRate, weightChangeRate, scrappageRates[i], weightChanges[i]);
                            qtyList[j] = qtyList[j] * calc;
                            itemMasterList[j].QuantityConsumed = qtyList[j];
                            vequipmentList.Add(itemMasterList[j]);
                            // Only the first entry with a matching id is used, so a food listed
                            // twice in vFoodList picks up the same rates both times.
                            break;
                        }
                    }

                    // j advances even when no id matched, which keeps the lists aligned. A food
                    // with no rate entry is left out of the result entirely, rather than added
                    // with an unadjusted quantity.
                    j++;
                }
            }

            return vequipmentList;
        }

        /// <summary>
        /// Builds the ordered ingredient list for one menu item in one meal time and edit status,
        /// including parenthesis, group and standard unit data. It returns an empty list when
        /// nothing matches.
        /// </summary>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterMeal(string pGroupCode, int ItemMasterId, int editStatus, int timeID)
        {
            if (ds != null)
            {
                // AcceptChanges commits pending edits and removes deleted rows in every table of
                // ds before the copy is taken. This also clears ds's change tracking.
                ds.AcceptChanges();
            }

            List<OneItemMenuMeterialMaster> equipmentList = new List<OneItemMenuMeterialMaster>();
            DataTable dt = null;

            // All three values are integers, so no quoting is needed, for example
            // "OneItemMenuMasterID = 12 AND EditStatus = 0 AND TimeID = 2".
            string filter = "OneItemMenuMasterID = " + ItemMasterId + " AND EditStatus = " + editStatus + " AND TimeID = " + timeID;

            // The filter is set on a copy, so the DefaultView of the original tables, and anything
            // bound to it, stays unfiltered.
            DataSet dsC = ds.Copy();
            DataView boundSourceView = dsC.Tables[timeID].DefaultView;
            boundSourceView.RowFilter = filter;

            // This tests the unfiltered row count. An empty table leaves dt null, and the method
            // then returns the empty list.
            if (boundSourceView.Table.Rows.Count > 0)
            {
                dt = boundSourceView.ToTable();

                if (dt.Rows.Count == 0)
                {
                    return equipmentList;
                }
            }

            if (dt != null)
            {
                // Scanning starts at index 1, so the first filtered row never becomes an
                // ingredient.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToString(dt.Rows[i]["FoodNumber"]) != "" 
                    && Convert.ToString(dt.Rows[i]["FoodNumber"]) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        double qty = 0;

                        OneItemMenuMeterialMaster itm = new OneItemMenuMeterialMaster();
                        itm.FoodNumber = Convert.ToString(dt.Rows[i]["FoodNumber"]);
                        itm.IngredientName = Convert.ToString(dt.Rows[i]["FoodName"]);;
                        if (dt.Rows[i]["QuantityConsumed"].ToString().Trim().Length != 0)
                        {
                            qty = Convert.ToDouble(dt.Rows[i]["QuantityConsumed"]);
                        }
                        double scr = 0;
                        if (dt.Rows[i]["Scrappage"].ToString().Trim().Length != 0)
                        {
                            scr = Convert.ToDouble(dt.Rows[i]["Scrappage"]);
                        }
                        double wct = 0;
                        if (dt.Rows[i]["WeightChange"].ToString().Trim().Length != 0)
                        {
                            wct = Convert.ToDouble(dt.Rows[i]["WeightChange"]);
                        }

                        double scrapage = 0;
                        double weightChange = 0;
                        double vusedRate = 0;
                        vusedRate = FoodIngredientManager.GetScrappageRate(ref scrapage, ref weightChange, itm.FoodNumber);
                        // The factor comes from RetuCalc. Only the ref outputs of GetScrappageRate
                        // feed into it.
                        vusedRate = CalcService.RetuCalc(scrapageRate, weightChangeRate, scrapage, weightChange);

                        if (this.noOfPersons > 1)
                        {
                            qty = qty / this.noOfPersons;
                        }
                        // The quantity is divided per person first and then scaled: 240 for 2
                        // persons gives 120, and a factor of 1.05 makes it 126.
                        qty *= vusedRate;

                        itm.QuantityConsumed = qty;
                        itm.Parenthesis = Convert.ToString(dt.Rows[i]["Parenthesis"]);
                        itm.GroupName = Convert.ToString(dt.Rows[i]["GroupName"]);
                        string StandardQty = "";
                        string StandardUnit = "";
                        if ((dt.Rows[i]["StandardQty"] != null) && (dt.Rows[i]["StandardQty"].ToString().Trim().Length > 0))
                        {
                            StandardQty = dt.Rows[i]["StandardQty"].ToString().Trim();
                        }
                        if ((dt.Rows[i]["StandardUnit"] != null) && (dt.Rows[i]["StandardUnit"].ToString().Trim().Length > 0))
                        {
                            StandardUnit = dt.Rows[i]["StandardUnit"].ToString().Trim();
                        }

                        // The unit id is looked up from the group code and the trimmed standard
                        // quantity and unit text. Blank cells are passed as "".
                        itm.StandardUnitID = StandardUnitManager.GetId(pGroupCode, StandardQty, StandardUnit);
                        // OrderNo runs 1, 2, 3 across the rows that are kept, not across the
                        // source rows.
                        itm.OrderNo = equipmentList.Count + 1;
                        equipmentList.Add(itm);
                    }
                }
            }

            // The filter is cleared and the copy released. ds itself was only read.
            boundSourceView.RowFilter = "";
            dsC.Dispose();

            return equipmentList;
        }

        /// <summary>
        /// Wraps a food number and quantity as they are, with no per-person division or rate factor
        /// applied.
        /// </summary>
        private OneItemMenuMeterialMaster ItemMaterialMasterItem(string foodNumber, double qty)
        {
            OneItemMenuMeterialMaster imm = new OneItemMenuMeterialMaster();
            imm.FoodNumber = foodNumber;
            imm.QuantityConsumed = qty;
            return imm;
        }

        /// <summary>
        /// Recomputes the per-meal nutrient rows of grdMealNutrient from ds tables 1 to 4 and
        /// writes the day totals into row 5, then reapplies the grid settings.
        /// </summary>
        private void GetTotalSum(C1FlexGrid grd)
        {
            int vmealcount = 0;
            double exsumGramsCalorie = 0;
            double exsumProtein = 0;
            double exsumFat = 0;
            double exsumCarbo = 0;
            double exsumSalt = 0;
            double exPerKcal = 0;

            // Tables 1 to 4 are the meal times. vmealcount counts the tables processed and picks
            // the grid row each one fills.
            for (int i = 1; i <= 4; i++)
            {
                if (ds != null)
                {
                    if (ds.Tables[i] != null)
                    {
                        List<double> qtyList = new List<double>();
                        List<double> scrappageRates = new List<double>();
                        List<double> weightChanges = new List<double>();
                        List<string> vIdList_a = new List<string>();

                        DataTable dt = ds.Tables[i];
                        List<OneItemMenuMeterialMaster> vequipmentList = new List<OneItemMenuMeterialMaster>();
                        List<OneItemMenuMeterialMaster> itemMasterList = new List<OneItemMenuMeterialMaster>();
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            if (Convert.ToString(dt.Rows[r]["FoodNumber"]) != "" 
                            && Convert.ToString(dt.Rows[r]["FoodNumber"]) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                OneItemMenuMeterialMaster itm = new OneItemMenuMeterialMaster();
                                itm.FoodNumber = Convert.ToString(dt.Rows[r]["FoodNumber"]);

                                double qty = 0;
                                if (Convert.ToString(dt.Rows[r]["QuantityConsumed"]).Trim() != "")
                                {
                                    qty = Convert.ToDouble(dt.Rows[r]["QuantityConsumed"]);
                                }

                                if (this.noOfPersons > 1)
                                {
                                    qty = qty / this.noOfPersons;
                                }

                                qtyList.Add(qty);
                                vIdList_a.Add(itm.FoodNumber);

                                itemMasterList.Add(itm);
                            }
                        }

                        if (vIdList_a.Count > 0)
                        {
                            List<string> vIdArray_a = new List<string>();
                            // GetScrappageRateAll fills the same kind of parallel id and rate
                            // lists, which are matched by id below.
                            exPerKcal = FoodIngredientManager.GetScrappageRateAll(ref scrappageRates, ref weightChanges, ref vIdArray_a, vIdList_a);

                            for (int j = 0; j < vIdList_a.Count; j++)
                            {
                                for (int k = 0; k < vIdArray_a.Count; k++)
                                {
                                    if (vIdArray_a[k] == vIdList_a[j])
                                    {
                                        double scr = scrappageRates[k];
                                        double wct = weightChanges[k];
                                        double qty = qtyList[j];

                                        exPerKcal = CalcService.RetuCalc(scrapageRate, weightChangeRate, scr, wct);
                                        qty = qty * exPerKcal;
                                        itemMasterList[j].QuantityConsumed = qty;
                                        // A food whose id has no rate entry is not added, so it
                                        // does not count toward the meal's total.
                                        vequipmentList.Add(itemMasterList[j]);
                                        break;
                                    }
                                }
                            }
                        }
                        // Table 1 fills row 1 and so on up to row 4, so the first branch below is
                        // not reached in this loop.
                        vmealcount++;

                        if (vmealcount > 6)
                        {
                            NutritionControls.UserControlClasses.FoodMenuPlannerDayService.SetIngredientTotal(grdMealNutrient, vequipmentList, vmealcount,
                            1);
                        }
                        else
                        {
                            NutritionControls.UserControlClasses.FoodMenuPlannerDayService.SetIngredientTotal(grdMealNutrient, vequipmentList, vmealcount,
                            0);
                        }

                        // Each meal's value is rounded to one decimal before summing: 512.34 and
                        // 487.71 add up as 512.3 + 487.7 = 1000.0.
                        exsumGramsCalorie = exsumGramsCalorie + MathService.Round(Convert.ToDouble(grdMealNutrient.GetData(vmealcount, 1)), 1);
                        exsumProtein = exsumProtein + MathService.Round(Convert.ToDouble(grdMealNutrient.GetData(vmealcount, 2)), 1);
                        exsumFat = exsumFat + MathService.Round(Convert.ToDouble(grdMealNutrient.GetData(vmealcount, 3)), 1);
                        exsumCarbo = exsumCarbo + MathService.Round(Convert.ToDouble(grdMealNutrient.GetData(vmealcount, 4)), 1);
                        exsumSalt = exsumSalt + MathService.Round(Convert.ToDouble(grdMealNutrient.GetData(vmealcount, 5)), 1);
                    }

                    // This block sits inside the table loop, so row 5 is rewritten after every
                    // table with the running totals and holds the day totals after table 4.
                    // Calories are rounded to whole numbers and the other nutrients to three
                    // decimals.
                    if (vmealcount > 0)
                    {
                        grdMealNutrient.SetData(5, 1, MathService.Round(exsumGramsCalorie, 0));
                        grdMealNutrient.SetData(5, 2, MathService.Round(exsumProtein, 3));
                        grdMealNutrient.SetData(5, 3, MathService.Round(exsumFat, 3));
                        grdMealNutrient.SetData(5, 4, MathService.Round(exsumCarbo, 3));
                        grdMealNutrient.SetData(5, 5, MathService.Round(exsumSalt, 3));
                        grdMealNutrient.FinishEditing();
                    }
                }
            }
            // Grid formatting is reapplied once all the rows have been written.
            GridNutrientSettings();
        }

        /// <summary>
        /// Writes the nutrients of the focused food-list row into grdFoodNutrient. Nothing happens
        /// if the quantity or food number cell is null, and a blank quantity counts as 0.
        /// </summary>
        private void GetSingleItemNutrient()
        {
            OneItemMenuMeterialMaster itm = new OneItemMenuMeterialMaster();

            if (grdFoodList[grdFoodList.Row, "QuantityConsumed"] != null 
            && grdFoodList[grdFoodList.Row, "FoodNumber"] != null)
            {
                itm.FoodNumber = Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]);
                double qty = 0;
                if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row, 
                    "QuantityConsumed")).Trim() != "")
                {
                    qty = Convert.ToDouble(grdFoodList.GetData(grdFoodList.Row, "QuantityConsumed"));
                }

                if (this.noOfPersons > 1)
                {
                    qty = qty / this.noOfPersons;
                }

                double scrapage = 0;
                double weightChange = 0;
                double vusedRate = 0;

                vusedRate = FoodIngredientManager.GetScrappageRate(ref scrapage, ref weightChange, itm.FoodNumber);
                vusedRate = CalcService.RetuCalc(scrapageRate, weightChangeRate, scrapage, weightChange);
                qty = qty * vusedRate;
                // Example: 150 for 3 persons gives 50, and a factor of 1.237 gives 61.85. The
                // quantity is rounded to two decimals before the nutrients are computed.
                itm.QuantityConsumed = MathService.Round(qty, 2);

                NutritionControls.UserControlClasses.FoodMenuPlannerDayService.SetIngredient(grdFoodNutrient, itm);

                GridMaterialSettings();
            }
        }

        /// <summary>
        /// Totals the ingredients of grd for one meal time (colIndex 1) or for one menu item (any
        /// other colIndex) into row 1 of grdItemNutrient, then refreshes row 7 of the meal grid.
        /// </summary>
        private void GetTimeZoneSum(C1FlexGrid grd, int TimeZoneID, int ItemMenuID, int colIndex)
        {
            List<OneItemMenuMeterialMaster> containerList = new List<OneItemMenuMeterialMaster>();

            if (colIndex == 1)
            {
                // Row 0 of grd is not scanned, and only rows whose TimeID equals TimeZoneID are
                // used.
                for (int i = 1; i < grd.Rows.Count; i++)
                {
                    if (Convert.ToInt32(grd.GetData(i, "TimeID")) == TimeZoneID 
                    && Convert.ToString(grd.GetData(i, "FoodNumber")) != "" 
                    && Convert.ToString(grd.GetData(i, "FoodNumber")) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        OneItemMenuMeterialMaster itm = new OneItemMenuMeterialMaster();
                        itm.FoodNumber = Convert.ToString(grd.GetData(i, "FoodNumber"));

                        double qty = 0;
                        if (Convert.ToString(grd.GetData(i, "QuantityConsumed")).Trim() != "")
                        {
                            qty = Convert.ToDouble(grd.GetData(i, "QuantityConsumed"));
                        }

                        if (this.noOfPersons > 1)
                        {
                            qty = qty / this.noOfPersons;
                        }

                        double scrapage = 0;
                        double weightChange = 0;
                        double vusedRate = 0;

                        vusedRate = FoodIngredientManager.GetScrappageRate(ref scrapage, ref weightChange, itm.FoodNumber);
                        vusedRate = CalcService.RetuCalc(scrapageRate, weightChangeRate, scrapage, weightChange);
                        qty = qty * vusedRate;
                        // Each ingredient is rounded to two decimals before totalling, whereas
                        // GetTotalSum passes quantities to the service unrounded.
                        itm.QuantityConsumed = MathService.Round(qty, 2);

                        containerList.Add(itm);
                    }
                }
            }
            else
            {
                for (int i = 1; i < grd.Rows.Count; i++)
                {
                    // The menu item id is read as text and converted with NMService.ConvertToInt
                    // before it is compared with ItemMenuID.
                    if (NMService.ConvertToInt(Convert.ToString(grd.GetData(i, "OneItemMenuMasterID"))) 
                    == ItemMenuID 
                    && Convert.ToString(grd.GetData(i, "FoodNumber")) 
                    != "" && Convert.ToString(grd.GetData(i, "FoodNumber")) != NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        OneItemMenuMeterialMaster itm = new OneItemMenuMeterialMaster();
                        itm.FoodNumber = Convert.ToString(grd.GetData(i, "FoodNumber"));

                        double qty = 0;
                        if (Convert.ToString(grd.GetData(i, 
                            "QuantityConsumed")).Trim() != "")
                        {
                            qty = Convert.ToDouble(grd.GetData(i, "QuantityConsumed"));
                        }
                        if (this.noOfPersons > 1)
                        {
                            qty = qty / this.noOfPersons;
                        }

                        double scrapage = 0;
                        double weightChange = 0;
                        double vusedRate = 0;
                        vusedRate = FoodIngredientManager.GetScrappageRate(ref scrapage, ref weightChange, itm.FoodNumber);
                        vusedRate = CalcService.RetuCalc(scrapageRate, weightChangeRate, scrapage, weightChange);
                        qty = qty * vusedRate;
                        itm.QuantityConsumed = MathService.Round(qty, 2);

                        containerList.Add(itm);
                    }
                }
            }

            // Both branches feed the same total: row 1 of grdItemNutrient, written in mode 0.
            NutritionControls.UserControlClasses.FoodMenuPlannerDayService.SetIngredientTotal(grdItemNutrient, containerList, 1, 0);
            // Calculatesum reads grdMealNutrient rather than grdItemNutrient, so it recomputes the
            // ratio row from the day totals already in place.
            Calculatesum();

            GridItemNutrientSettings();
        }

        /// <summary>
        /// Fills row 7 of grdMealNutrient, for each column from 1, with row 5 expressed as a
        /// percentage of row 6.
        /// </summary>
        private void Calculatesum()
        {
            for (int i = 1; i < grdMealNutrient.Cols.Count; i++ )
            {
                double calc = 0;
                if ((grdMealNutrient.GetData(5, i) != null && ((grdMealNutrient.GetData(5, i)).ToString().Trim() != "")) && 
                    (grdMealNutrient.GetData(6, i) != null && ((grdMealNutrient.GetData(6, i)).ToString().Trim() != "")) &&
                    (NutritionService.Classes.NMService.IsNumeric((grdMealNutrient.GetData(6, i)).ToString()) 
                    && NutritionService.Classes.NMService.IsNumeric((grdMealNutrient.GetData(5, i)).ToString())))
                {
                    // 100 / (row6 / row5) equals 100 × row5 / row6: 1800 and 2000 give 2000 / 1800
                    // = 1.111 and 100 / 1.111 = 90. A row 5 of 0 gives infinity and then 0, and a
                    // row 6 of 0 with a nonzero row 5 gives infinity.
                    calc = Convert.ToDouble((grdMealNutrient.GetData(6, i)).ToString()) / Convert.ToDouble((grdMealNutrient.GetData(5, i)).ToString());
                    calc = 100 / calc;
                }
                // Blank or non-numeric cells leave calc at 0. If the text from RoundValue is not
                // numeric, "0" is written instead.
                string calc2 = NutritionService.Classes.NMService.RoundValue(calc.ToString());
                if (!NutritionService.Classes.NMService.IsNumeric(calc2))
                {
                    calc2 = "0";
                }

                grdMealNutrient.SetData(7, i, calc2);
            }
        }
        #endregion

        /// <summary>
        /// Stores the photo id and full image path for each meal, taking the rows of dtPic in
        /// order.
        /// </summary>
        private void LoadPictures(DataTable dtPic)
        {
            if (dtPic.Rows.Count > 0)
            {
                string imageName = "";
                for (int i = 0; i < dtPic.Rows.Count; i++)
                {
                    //loading dictures in mealmemu
                    imageName = Convert.ToString(dtPic.Rows[i]["ImageName"]);

                    // A blank name gets the placeholder path, and so does a name that contains the
                    // no-image name found after its first character.
                    if (imageName.Length == 0 || imageName.IndexOf(PathService.NoImageName()) > 0)
                    {
                        imageName = PathService.NoImagePath();
                    }
                    // A name that is not rooted is taken as relative to the image root. Rooted
                    // names are used as they are.
                    if (!System.IO.Path.IsPathRooted(imageName))
                    {
                        imageName = PathService.ImageRoot() + imageName; 
                    }

                    // PhotoId is converted for every row before the switch, including rows past
                    // the fourth, which are otherwise ignored.
                    int photoId = Convert.ToInt32(dtPic.Rows[i]["PhotoId"]);
                    // Row position decides the meal: 0 is breakfast, 1 lunch, 2 dinner and 3
                    // snacks.
                    switch (i)
                    {
                        case 0:
                            this.PhotoIdBreakFast = photoId;
                            this.ImageBreakFast = imageName;
                            break;
                        case 1:
                            this.PhotoIdLunch = photoId;
                            this.ImageLunch = imageName;
                            break;
                        case 2:
                            this.PhotoIdDinner = photoId;
                            this.ImageDinner = imageName;
                            break;
                        case 3:
                            this.PhotoIdSnacks = photoId;
                            this.ImageSnacks = imageName;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, after showing message I2048, when the focused food row is a start,
        /// continuation or end row of a parenthesis group. A null cell or any other value returns
        /// false without a message.
        /// </summary>
        private bool IsExistParanthesis()
        {
            int vFocusedRow = grdFoodList.Row;

            if (grdFoodList[vFocusedRow, "Parenthesis"] != null)
            {
                if (grdFoodList.GetData(vFocusedRow, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisStart ||
                       grdFoodList.GetData(vFocusedRow, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisCont ||
                       grdFoodList.GetData(vFocusedRow, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisEnd)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2048", MessageType.Information);
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Handles the food-list context menu and picks the action by comparing the clicked item's
        /// caption text.
        /// </summary>
        void popup(object sender, EventArgs e)
        {
            // Pending edits in both grids are committed first, so the row values read below are
            // current.
            grdMenuList.FinishEditing();
            grdFoodList.FinishEditing();
            string selText = ((MenuItem)sender).Text;
            grdFoodList.Col = 1;

            // Together these checks limit menu actions to ingredient rows: blank rows and
            // menu-item heading rows are ignored.
            if (this.grdFoodList.Rows[grdFoodList.Row]["Foodnumber"] == null)
                return;

            if (this.grdFoodList.Rows[grdFoodList.Row]["Foodnumber"].ToString().Trim().Length == 0)
                return;

            if (this.grdFoodList.Rows[grdFoodList.Row]["Foodnumber"].ToString() == NutritionControls.UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                return;


            // The captions are compared literally (delete, move up, move down, move to top, move
            // to end). A menu item whose text differs from these strings does nothing.
            if (selText == "削除")
            {
                if (IsExistParanthesis().Equals(false))
                {
                    // StringWriter.NewLine defaults to Environment.NewLine and is used to put the
                    // food number and name on lines of their own in the confirmation.
                    System.IO.StringWriter vNewLineString = new System.IO.StringWriter();
                    string vNewLine = vNewLineString.NewLine;

                    //'''C3019:削除しますか？
                    if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3019", MessageType.Question,
                        vNewLine + vNewLine + grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString() + vNewLine + grdFoodList.GetData(grdFoodList.Row, "FoodName").ToString()) == true)
                    {
                        // A row is deleted only after the user confirms. Rows that belong to a
                        // parenthesis group were already refused above.
                        DeleteRow();
                    }
                }
            }
            else if (selText == "上へ移動")
            {
                // MoveFoodRows codes: 1 moves the row up, 2 down, 3 to the top and 4 to the end.
                MoveFoodRows(1);
            }
            else if (selText == "下へ移動")
            {
                MoveFoodRows(2);
            }
            else if (selText == "先頭へ移動")
            {
                MoveFoodRows(3);
            }
            else if (selText == "最後尾へ移動")
            {
                MoveFoodRows(4);
            }

        }
    }
}
