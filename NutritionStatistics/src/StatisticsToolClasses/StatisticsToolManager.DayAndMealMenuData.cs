/*
 * Turns menu ingredient rows into report data: per-food, per-dish, per-food-group and per-menu
 * nutrient totals. One method handles day menus and one handles single-meal menus. Both walk the
 * menus in order, read each ingredient row's food code and amount, scale the amount to one person,
 * fetch the scaled nutrient components through the BLogic managers and add them into several
 * accumulators. Results go into fields shared with the rest of the partial class: report lists
 * appended once per menu, period nutrient totals, a merged food list, and the earliest and latest
 * menu dates. Neither method clears the list fields before appending, so a second call adds to the
 * results of the first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Blc = NutritionService.BLogic;
using Obj = NutritionService.BObject;
using Ccls = NutritionService.Classes;

namespace NutritionStatistics.StatisticsToolClasses
{

    public partial class StatisticsToolManager : IDisposable
    {
        #region 一日献立集計
        /// <summary>
        /// 一日献立集計オーバーロードメソッド
        /// </summary>
        /// <param name="BalanceBTaget">バランス目標データ取得結果格納変数</param>
        /// <param name="FoodKbnMokuhyoList">食品区分目標データ取得結果格納変数</param>
        /// <param name="SettingKbnp">食品目標or献立目標</param>
        /// <returns>実行結果 -1:失敗　1:成功</returns>
        private int Sf_SetDayMenuData(Obj.BalanceTargetData BalanceBTaget, List<Obj.FoodKbnMokuhyo> FoodKbnMokuhyoList, int SettingKbnp)
        {
            // tempDate2 becomes the earliest menu date and tempDate1 the latest. With no menus,
            // both keep the current time and are stored that way at the end.
            DateTime tempDate2 = DateTime.Now;
            DateTime tempDate1 = DateTime.Now;
            // These per-group accumulators span all menus and are indexed by position in
            // FoodKbnMokuhyoList. Each menu's group totals are added in after its rows have been
            // read.
            double[] Weight_OneDay = new double[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientTomato[] Tomato_OneDay = new Obj.FoodIngredientTomato[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientFatty[] Fatty_OneDay = new Obj.FoodIngredientFatty[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientAmino[] Amino_OneDay = new Obj.FoodIngredientAmino[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientCar[] Car_OneDay = new Obj.FoodIngredientCar[FoodKbnMokuhyoList.Count];
            // This is the merged list of every food used, with one entry per food number and its
            // summed weight. It is kept ordered by the first five digits of the food number,
            // largest first, and becomes m_食品一覧 when the method succeeds.
            List<Obj.FoodIngredient> foodIngredientList = new List<Obj.FoodIngredient>();

            int intD = 0;
            // When TagetPr is 0, intD = 133 narrows the level arrays below, so stcSLevel gets 191
            // - 133 + 2 = 60 columns instead of 193. intD is later reused as the meal-table index.
            if (this.TagetPr == 0)
            {
                intD = 133;
            }
            // These row buffers are filled by Sf_一日献立_食品集計, one row per ingredient line. intC is
            // the next free row, and pc_MaxSyukeiRowCount is the limit checked before each call.
            string[,] stcSyukei = new string[pc_MaxSyukeiRowCount, 4];
            double[,] stcSLevel = new double[pc_MaxSyukeiRowCount, (191 - intD) + 1 + 1];
            string[,] stcWHT = new string[listMenuID.Count, 1];
            double[,] stcWhSLevel = new double[listMenuID.Count, (188 - intD) + 2 + 1];
            string[,] stcKbn = new string[1, listMenuID.Count];
            double[,] stcKbwd = new double[FoodKbnMokuhyoList.Count, listMenuID.Count];
            double[,] stcEnd = new double[31, listMenuID.Count];
            string[,] stcJava = new string[pc_MaxSyukeiRowCount, 4];
            double[,] stcJavaU = new double[pc_MaxSyukeiRowCount, 1];
            string[,] stcDK = new string[pc_MaxSyukeiRowCount, 3];
            double[,] dblNyugaSu = new double[pc_MaxSyukeiRowCount, 1];
            double[,] dblNyugaTo = new double[pc_MaxSyukeiRowCount, 2];
            string[,] stcQ = new string[pc_MaxSyukeiRowCount, 2];
            string[,] stcCST = new string[pc_MaxSyukeiRowCount, 1];
            double[,] stcKKgw = new double[pc_MaxSyukeiRowCount, 1];
            double[,] stcJCK = new double[pc_MaxSyukeiRowCount, 2];
            int intC = 0;

            DataRow dataRow;
            string otoko;
            int intE = 0;
            // Index 0 is empty so that table index intD (1 to 4) maps to time zone intD - 1. For
            // example, table 2 gets isTimeZone[1].TimeName.
            string[] strArrayA = new string[] { "", NutritionService.Classes.NMService.isTimeZone[0].TimeName, NutritionService.Classes.NMService.isTimeZone[1].TimeName, NutritionService.Classes.NMService.isTimeZone[2].TimeName, NutritionService.Classes.NMService.isTimeZone[3].TimeName };
            // blnA marks that a dish header has just been seen and no ingredient has been written
            // for it yet. blnB marks that the current table has already used its time-zone label.
            bool blnA = false;
            bool blnB = false;
            string strKitchin = "";
            string keishiki = "";
            string temp_0 = "";
            double temp_3;
            int int_0;
            DataSet dataSet;
            Obj.FoodIngredient item;
            try
            {
                intE = 0;

                // Every group accumulator starts at zero weight with fresh nutrient objects, so
                // the later Sum calls have a target.
                for (; intE < FoodKbnMokuhyoList.Count; intE++)
                {
                    Weight_OneDay[intE] = 0;
                    Tomato_OneDay[intE] = new Obj.FoodIngredientTomato();
                    Fatty_OneDay[intE] = new Obj.FoodIngredientFatty();
                    Amino_OneDay[intE] = new Obj.FoodIngredientAmino();
                    Car_OneDay[intE] = new Obj.FoodIngredientCar();
                }

                Obj.OneDayMenuData MenuData;
                int mintMenuID = 0;
                // The loop makes one pass per menu. mintMenuID selects both the DataSet in this.ds
                // and the matching entry in listDayMenuData, so both lists must be in the same
                // order and listDayMenuData must have at least this.ds.Count entries.
                for (; mintMenuID < this.ds.Count; mintMenuID++)
                {

                    // These menu totals are reset for each menu and summed from every ingredient
                    // row of all four meal tables.
                    Obj.FoodIngredientAmino TotalAmino = new Obj.FoodIngredientAmino();
                    Obj.FoodIngredientFatty TotalFatty = new Obj.FoodIngredientFatty();
                    Obj.FoodIngredientTomato TotalTomato = new Obj.FoodIngredientTomato();
                    Obj.FoodIngredientCar TotalCar = new Obj.FoodIngredientCar();

                    Obj.PrMenuData PrMenu = new Obj.PrMenuData();
                    Obj.PrItemMenuData PrItemMenu = new Obj.PrItemMenuData();
                    Obj.PrFoodKbnDataAll prCalendarTotal = new Obj.PrFoodKbnDataAll();
                    Obj.PrFoodKbnData PrList7 = new Obj.PrFoodKbnData();

                    dataSet = this.ds[mintMenuID];
                    MenuData = listDayMenuData[mintMenuID];
                    // The food kind is stored on the menu object and its name is read right after.
                    // If the lookup yields null, reading FoodKindName throws, and the catch below
                    // returns -1.
                    MenuData.FoodKind = Blc.FoodKindMasterManager.GetItem(GroupCode, MenuData.FoodKindCode);
                    PrMenu.MenuDate = listDayMenuData[mintMenuID].MenuDate;
                    PrMenu.MenuName = listDayMenuData[mintMenuID].MenuName;
                    PrMenu.KindName = MenuData.FoodKind.FoodKindName;
                    PrItemMenu.MenuDate = listDayMenuData[mintMenuID].MenuDate;
                    PrItemMenu.MenuName = listDayMenuData[mintMenuID].MenuName;
                    PrItemMenu.KindName = MenuData.FoodKind.FoodKindName;

                    // The ingredient row counter restarts at 0 for every menu, so the row limit
                    // applies to each menu separately.
                    intC = 0;
                    prCalendarTotal.MenuId = MenuData.OneDayMenuID;
                    prCalendarTotal.MenuName = MenuData.MenuName;
                    // fraction turns the stored amount into one person's share. For example, 90 g
                    // with NoOfPersons 3 gives fraction 1/3 and 30 g. A count of 1, 0 or below
                    // leaves fraction at 1.
                    int nop = MenuData.NoOfPersons;
                    double fraction = 1;
                    if (nop > 1)
                    {
                        fraction = 1d / nop;
                    }
                    // The first menu seeds both date bounds and later menus only widen them, so
                    // menu order does not change the result.
                    if (mintMenuID == 0)
                    {
                        tempDate2 = MenuData.MenuDate;
                        tempDate1 = MenuData.MenuDate;
                    }
                    else
                    {
                        if (tempDate2 > MenuData.MenuDate)
                        {
                            tempDate2 = MenuData.MenuDate;
                        }
                        if (tempDate1 < MenuData.MenuDate)
                        {
                            tempDate1 = MenuData.MenuDate;
                        }
                    }
                    // These per-group totals cover this menu only and are indexed like
                    // FoodKbnMokuhyoList. They feed prFoodKbn, m_食品群 and then the across-menu
                    // arrays.
                    double[] totalWeight = new double[FoodKbnMokuhyoList.Count];
                    Obj.FoodIngredientTomato[] totalTomato = new Obj.FoodIngredientTomato[FoodKbnMokuhyoList.Count];
                    Obj.FoodIngredientFatty[] totalFatty = new Obj.FoodIngredientFatty[FoodKbnMokuhyoList.Count];
                    Obj.FoodIngredientAmino[] totalAmino = new Obj.FoodIngredientAmino[FoodKbnMokuhyoList.Count];
                    Obj.FoodIngredientCar[] totalCar = new Obj.FoodIngredientCar[FoodKbnMokuhyoList.Count];
                    intE = 0;
                    for (; intE < FoodKbnMokuhyoList.Count; intE++)
                    {
                        totalWeight[intE] = 0d;
                        totalTomato[intE] = new Obj.FoodIngredientTomato();
                        totalFatty[intE] = new Obj.FoodIngredientFatty();
                        totalAmino[intE] = new Obj.FoodIngredientAmino();
                        totalCar[intE] = new Obj.FoodIngredientCar();
                    }
                    intD = 1;
                    DataTable Syokuji;
                    // Tables 1 to 4 of each DataSet hold the meal rows, one table per time zone;
                    // table 0 is not read here. Column 3 holds the food code or a ★ header, column
                    // 4 the dish name and column 5 the amount.
                    for (; intD <= 4; intD++)
                    {
                        Syokuji = dataSet.Tables[intD];
                        // Both flags reset for each table, so the first dish of every meal gets
                        // the time-zone label.
                        blnA = false;
                        blnB = false;

                        intE = 0;
                        for (; intE < Syokuji.Rows.Count; intE++)
                        {
                            dataRow = Syokuji.Rows[intE];
                            // The cast throws if column 3 is DBNull. The catch below then logs the
                            // error and the method returns -1.
                            otoko = (string)dataRow[3];
                            // A ★ row starts a new dish. Only the table's first dish puts the
                            // time-zone name in keishiki; later dishes get an empty name, so the
                            // label appears once per meal. strKitchin keeps its value across
                            // tables and menus until the next ★ row.
                            if (otoko.Trim() == "★")
                            {
                                strKitchin = (string)dataRow[4];
                                if (blnB)
                                {
                                    keishiki = "";
                                }
                                else
                                {
                                    keishiki = strArrayA[intD];
                                    blnB = true;
                                }
                                blnA = true;
                            }
                            else if (!(otoko.Trim() == ""))
                            {
                                // Any other non-blank code is an ingredient. The code needs at
                                // least five characters with numeric leading digits, because
                                // substrings of length 2 and 5 are parsed below.
                                temp_0 = (string)dataRow[3];
                                double temp_2 = Convert.ToDouble(dataRow[5]);
                                temp_3 = temp_2 * fraction;
                                item = Blc.FoodIngredientManager.GetItem(temp_0);
                                // When foodKbnTagetCode is positive, the group number comes from
                                // the food's FoodKbnID at position code - 1, or 0 for an unknown
                                // food. Otherwise it is the code's first two digits capped at 20:
                                // "11234" gives 11 and "25001" gives 20.
                                if (this.foodKbnTagetCode > 0)
                                {
                                    int_0 = item != null ? item.FoodKbnID[this.foodKbnTagetCode - 1] : 0;
                                }
                                else
                                {
                                    int_0 = Convert.ToInt32(temp_0.Substring(0, 2));
                                    if (int_0 > 20)
                                    {
                                        int_0 = 20;
                                    }
                                }
                                // An unknown food still gets an empty object, so the weight write
                                // and the row helper have something to use.
                                if (item == null)
                                {
                                    item = new Obj.FoodIngredient();
                                }
                                item.Weight = Ccls.MathService.Round(temp_3, 2);
                                Obj.FoodIngredientAmino Amino = new Obj.FoodIngredientAmino();
                                Obj.FoodIngredientFatty Fatty = new Obj.FoodIngredientFatty();
                                Obj.FoodIngredientTomato Tomato = new Obj.FoodIngredientTomato();
                                Obj.FoodIngredientCar Car = new Obj.FoodIngredientCar();
                                // GetItems fills the four component objects for the food, using
                                // the menu's scrap and weight-change flags. Each manager's GetItem
                                // then returns the values scaled for amount temp_3.
                                Blc.FoodIngredientManager.GetItems(temp_0, ref Tomato, ref Fatty, ref Amino, ref Car, MenuData.ScrappageFlag, MenuData.WeightchangeFlag);
                                Amino = Blc.FoodIngredientAminoManager.GetItem(Amino, temp_3);
                                Fatty = Blc.FoodIngredientFattyManager.GetItem(Fatty, temp_3);
                                Tomato = Blc.FoodIngredientTomatoManager.GetItem(Tomato, temp_3);
                                Car = Blc.FoodIngredientCarManager.GetItem(Car, temp_3);


                                // Sugariness is carbohydrate minus gross dietary fibre of the same
                                // scaled row, for example 20.0 - 3.5 = 16.5.
                                Tomato.Sugariness = Tomato.Carbohydrate - Car.DietaryFiberGross;

                                // Each ingredient is added twice: into the m_Ingredient*_OneDay
                                // fields, which this method never resets, and into this menu's
                                // totals.
                                Blc.FoodIngredientAminoManager.Sum(m_IngredientAmino_OneDay, Amino);
                                Blc.FoodIngredientFattyManager.Sum(m_IngredientFatty_OneDay, Fatty);
                                Blc.FoodIngredientTomatoManager.Sum(m_IngredientTomato_OneDay, Tomato);
                                Blc.FoodIngredientCarManager.Sum(m_IngredientCar_OneDay, Car);


                                Blc.FoodIngredientAminoManager.Sum(TotalAmino, Amino);
                                Blc.FoodIngredientFattyManager.Sum(TotalFatty, Fatty);
                                Blc.FoodIngredientTomatoManager.Sum(TotalTomato, Tomato);
                                Blc.FoodIngredientCarManager.Sum(TotalCar, Car);

                                // Group 0 or below is not added to any group. If no entry in
                                // FoodKbnMokuhyoList has the matching FoodKbnId, groupIndex stays 0 and
                                // the first group receives the amount.
                                if (int_0 > 0)
                                {
                                    // groupIndex becomes the first position in FoodKbnMokuhyoList
                                    // whose FoodKbnId equals the group number.
                                    int groupIndex = 0;
                                    for (int mintF = 0; mintF < FoodKbnMokuhyoList.Count; mintF++)
                                    {
                                        if (int_0 == FoodKbnMokuhyoList[mintF].FoodKbnId)
                                        {
                                            groupIndex = mintF;
                                            break;
                                        }
                                    }
                                    // The group weight gets the rounded amount, while the group's
                                    // nutrient objects get the unrounded scaled components.
                                    totalWeight[groupIndex] = totalWeight[groupIndex] + Ccls.MathService.Round(temp_3, 2);
                                    Blc.FoodIngredientAminoManager.Sum(totalAmino[groupIndex], Amino);
                                    Blc.FoodIngredientFattyManager.Sum(totalFatty[groupIndex], Fatty);
                                    Blc.FoodIngredientTomatoManager.Sum(totalTomato[groupIndex], Tomato);
                                    Blc.FoodIngredientCarManager.Sum(totalCar[groupIndex], Car);
                                }

                                // This step merges the row into foodIngredientList. The scan stops
                                // on an exact food-number match and adds the rounded weight there.
                                // Otherwise it stops at the first entry whose five-digit prefix is
                                // not larger than the new one and inserts before it. Example:
                                // prefixes 12000, 11000, 06000 with new 11500 stop at 11000, so
                                // insertAt is 1.
                                bool found = false;
                                int insertAt = 0;
                                Obj.FoodIngredient foodItem = new Obj.FoodIngredient();
                                for (int k = 0; k < foodIngredientList.Count; k++)
                                {
                                    foodItem = foodIngredientList[k];
                                    if (temp_0 == foodItem.FoodNumber)
                                    {
                                        foodItem.Weight = foodItem.Weight + Ccls.MathService.Round(temp_3, 2);
                                        found = true;
                                        break;
                                    }
                                    int int_2 = 0;
                                    // A null FoodNumber counts as prefix 0, so any real code stops
                                    // the scan there and is inserted before it.
                                    if (foodItem.FoodNumber != null)
                                    {
                                        int_2 = Convert.ToInt32(foodItem.FoodNumber.Substring(0, 5));
                                    }
                                    if (Convert.ToInt32(temp_0.Substring(0, 5)) >= int_2)
                                    {
                                        break;
                                    }
                                    insertAt = k + 1;
                                }
                                if (!found)
                                {
                                    // A new entry is fetched separately from item, so the list
                                    // owns its running weight, which starts at this row's rounded
                                    // weight.
                                    foodItem = Blc.FoodIngredientManager.GetItem(temp_0);
                                    if (foodItem == null)
                                    {
                                        foodItem = new Obj.FoodIngredient();
                                    }
                                    foodItem.Weight = Ccls.MathService.Round(temp_3, 2);
                                    foodIngredientList.Insert(insertAt, foodItem);
                                }
                                // The check runs before the helper writes row intC, which keeps
                                // row indices below pc_MaxSyukeiRowCount. On overflow the user
                                // sees message E0401 and the method returns -1 without setting
                                // m_食品一覧 or the dates. Entries already appended for earlier menus
                                // stay in the fields.
                                if (intC >= pc_MaxSyukeiRowCount)
                                {
                                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E0401", NutritionService.Enums.MessageType.OK);
                                    return -1;
                                }

                                // This writes the ingredient into the row buffers at row intC.
                                // blnA tells the helper whether this row opens a dish; the buffers
                                // and counters are passed by ref.
                                this.Sf_一日献立_食品集計(ref intC, ref blnA, ref stcSyukei, ref stcSLevel, item, Tomato, Fatty, Amino, Car, keishiki, strKitchin, ref stcJava, ref stcJavaU, ref stcDK, ref dblNyugaSu, ref dblNyugaTo, ref stcQ, ref stcCST, ref stcKKgw, ref stcJCK);

                                // The menu-table entry uses the unrounded per-person weight and
                                // the time-zone label, which is empty after a meal's first dish.
                                Obj.PrMenuMei prMenuMei = new Obj.PrMenuMei();
                                prMenuMei.TimeName = keishiki;
                                prMenuMei.ItemMenu = strKitchin;
                                prMenuMei.FoodName = foodItem.FoodName;
                                prMenuMei.FoodId = foodItem.FoodNumber;
                                prMenuMei.Weight = temp_3;
                                prMenuMei.ScrapageRate = foodItem.ScrapageRate;
                                prMenuMei.EiyouData = NutritionStatistics.UserControlClasses.DataCalc.SetMenuEiyouData(foodItem.FoodName, Tomato, Fatty, Amino, Car);
                                PrMenu.MenuMei.Add(prMenuMei);
                                Obj.PrItemMenuMei prItemMenuMei = new Obj.PrItemMenuMei();
                                prItemMenuMei.TimeName = keishiki;
                                prItemMenuMei.ItemMenu = strKitchin;
                                prItemMenuMei.FoodName = foodItem.FoodName;
                                prItemMenuMei.FoodId = foodItem.FoodNumber;
                                prItemMenuMei.Weight = temp_3;
                                prItemMenuMei.ScrapageRate = foodItem.ScrapageRate;
                                // ScrapageWeight is the weight times (100 + rate) / 100. For
                                // example, 50 g at rate 10 gives 55 g.
                                prItemMenuMei.ScrapageWeight = prItemMenuMei.Weight * (100d + foodItem.ScrapageRate) / 100d;
                                PrItemMenu.MenuMei.Add(prItemMenuMei);
                                // Clearing blnA after the first ingredient means only that
                                // ingredient is flagged as the start of its dish. intC then moves
                                // to the next free row.
                                blnA = false;
                                intC++;

                            }
                        }
                    }
                    // There is one weight entry per group. FoodKbnId is set to position + 1, not
                    // to the FoodKbnId from FoodKbnMokuhyoList, so the third group gets 3.
                    List<Obj.PrFoodKbnWeight> prFoodKbn = new List<Obj.PrFoodKbnWeight>();
                    for (int mintJ = 0; mintJ < Weight_OneDay.Length; mintJ++)
                    {
                        Obj.PrFoodKbnWeight PrF7 = new Obj.PrFoodKbnWeight();
                        PrF7.FoodKbnId = mintJ + 1;
                        PrF7.AllWeight = totalWeight[mintJ];
                        prFoodKbn.Add(PrF7);
                    }
                    // prCalendarTotal and PrMenu share the same total objects. Setting
                    // DietaryFiberGross on prCalendarTotal.Tomato therefore also changes
                    // TotalTomato, which PrMenu and the nutrient row built next both see.
                    prCalendarTotal.Tomato = TotalTomato;
                    prCalendarTotal.Amino = TotalAmino;
                    prCalendarTotal.Fatty = TotalFatty;
                    prCalendarTotal.Car = TotalCar;
                    prCalendarTotal.Tomato.DietaryFiberGross = TotalCar.DietaryFiberGross;
                    PrMenu.Tomato = TotalTomato;
                    PrMenu.Fatty = TotalFatty;
                    // This menu's summary nutrient row is built from the shared totals.
                    PrList7 = NutritionStatistics.UserControlClasses.DataCalc.SetMenuEiyouData(listDayMenuData[mintMenuID].MenuName, TotalTomato, TotalFatty, TotalAmino, TotalCar);
                    prCalendarTotal.PrFoodKbn = prFoodKbn;
                    this.m_食品群使用量.Add(prCalendarTotal);  // 食品群別使用量
                    // m_食品群 is passed in and replaced by the result that includes this menu's
                    // group totals. m_食品群All is rebuilt from it after every menu, so it always
                    // reflects the menus read so far.
                    m_食品群 = NutritionStatistics.UserControlClasses.DataCalc.SetFoodKbnData(m_食品群, totalWeight, totalTomato, totalFatty, totalAmino, totalCar);
                    m_食品群All = NutritionStatistics.UserControlClasses.DataCalc.TotalFoodKbnData(m_食品群);
                    // The three report lists gain one entry per menu, in menu order.
                    m_献立表.Add(PrMenu);
                    m_一品表.Add(PrItemMenu);
                    m_献立栄養.Add(PrList7);

                    // Adds this day's totals into the period totals once for each menu.
                    Blc.FoodIngredientAminoManager.Sum(m_IngredientAmino_All, TotalAmino);
                    Blc.FoodIngredientFattyManager.Sum(m_IngredientFatty_All, TotalFatty);
                    Blc.FoodIngredientTomatoManager.Sum(m_IngredientTomato_All, TotalTomato);
                    Blc.FoodIngredientCarManager.Sum(m_IngredientCar_All, TotalCar);

                    intE = 0;
                    // This menu's group totals are added into the across-menu group arrays.
                    for (; intE < FoodKbnMokuhyoList.Count; intE++)
                    {
                        Weight_OneDay[intE] = Weight_OneDay[intE] + totalWeight[intE];

                        Blc.FoodIngredientAminoManager.Sum(Amino_OneDay[intE], totalAmino[intE]);
                        Blc.FoodIngredientFattyManager.Sum(Fatty_OneDay[intE], totalFatty[intE]);
                        Blc.FoodIngredientTomatoManager.Sum(Tomato_OneDay[intE], totalTomato[intE]);
                        Blc.FoodIngredientCarManager.Sum(Car_OneDay[intE], totalCar[intE]);
                    }
                }
                // This point is reached only when every menu finished without hitting the row
                // limit or throwing.
                m_食品一覧 = foodIngredientList;
                this.m_開始年月日 = tempDate2;
                this.m_終了年月日 = tempDate1;

                // 処理完了したら、ステータスは成功とする
                return 1;

            }
            catch (Exception exception)
            {
                // The error is logged with the class and method name and the message, and the
                // method returns -1. Fields already updated for earlier menus are not rolled back.
                Blc.LogTblManager.Save((int)NutritionService.Classes.MessageIndex.ERROR_MSG, base.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exception.Message);
            }
            return -1;
        }
        #endregion 一日献立集計

        #region 一食献立集計

        /// <summary>
        /// 一食献立集計オーバーロードメソッド
        /// </summary>
        /// <param name="BalanceBTaget">バランス目標データ取得結果格納変数</param>
        /// <param name="FoodKbnMokuhyoList">食品区分目標データ取得結果格納変数</param>
        /// <param name="SettingKbnp">食品目標or献立目標</param>
        /// <returns></returns>
        private int Sf_SetMealMenuData(Obj.BalanceTargetData BalanceBTaget, List<Obj.FoodKbnMokuhyo> FoodKbnMokuhyoList, int SettingKbnp)
        {
            #region 変数定義
            // The date bounds work as in the day method. With no menus the method returns 1
            // without touching m_食品一覧 or the date fields, because they are set inside the loop.
            DateTime tempDate2 = DateTime.Now;
            DateTime tempDate1 = DateTime.Now;
            double[] Weight_OneDay = new double[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientTomato[] Tomato_OneDay = new Obj.FoodIngredientTomato[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientFatty[] Fatty_OneDay = new Obj.FoodIngredientFatty[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientAmino[] Amino_OneDay = new Obj.FoodIngredientAmino[FoodKbnMokuhyoList.Count];
            Obj.FoodIngredientCar[] Car_OneDay = new Obj.FoodIngredientCar[FoodKbnMokuhyoList.Count];
            List<Obj.FoodIngredient> foodIngredientList = new List<Obj.FoodIngredient>();

            string[,] stcSyukei = new string[pc_MaxSyukeiRowCount, 4];
            // The level arrays always use their full widths here; nothing narrows them by TagetPr.
            double[,] stcSLevel = new double[pc_MaxSyukeiRowCount, 191 + 1 + 1];
            string[,] stcWHT = new string[listMenuID.Count, 1];
            double[,] stcWhSLevel = new double[listMenuID.Count, 188 + 2 + 1];
            string[,] stcKbn = new string[1, listMenuID.Count];
            double[,] stcKbwd = new double[FoodKbnMokuhyoList.Count, listMenuID.Count];
            double[,] stcEnd = new double[20, listMenuID.Count];
            string[,] stcJava = new string[pc_MaxSyukeiRowCount, 4];
            double[,] stcJavaU = new double[pc_MaxSyukeiRowCount, 1];
            string[,] stcDK = new string[pc_MaxSyukeiRowCount, 3];
            double[,] dblNyugaSu = new double[pc_MaxSyukeiRowCount, 1];
            double[,] dblNyugaTo = new double[pc_MaxSyukeiRowCount, 2];
            string[,] stcQ = new string[pc_MaxSyukeiRowCount, 2];
            string[,] stcCST = new string[pc_MaxSyukeiRowCount, 1];
            double[,] stcKKgw = new double[pc_MaxSyukeiRowCount, 1];
            double[,] stcJCK = new double[pc_MaxSyukeiRowCount, 2];
            int intC = 0;

            DataRow dataRow;
            string otoko;
            // ITEM holds one menu's rows. Each meal menu has a single table, whereas a day menu
            // has one table per time zone.
            DataTable ITEM = null;
            string strKitchin = "";
            string temp_0 = "";
            double temp_3 = 0d;
            int int_0 = 0;
            Obj.FoodIngredient item;

            int intD = 0;
            #endregion 変数定義
            intD = 0;
            for (; intD < FoodKbnMokuhyoList.Count; intD++)
            {
                Weight_OneDay[intD] = 0;
                Tomato_OneDay[intD] = new Obj.FoodIngredientTomato();
                Fatty_OneDay[intD] = new Obj.FoodIngredientFatty();
                Amino_OneDay[intD] = new Obj.FoodIngredientAmino();
                Car_OneDay[intD] = new Obj.FoodIngredientCar();
            }

            Obj.OneMealMenuMaster mtMenuData;
            int mintMenuID = 0;
            // dataTable[i] is paired with listMealMenuMaster[i], so both must be in the same
            // order. There is no try/catch, so any exception goes to the caller.
            for (; mintMenuID < this.dataTable.Count; mintMenuID++)
            {
                Obj.FoodIngredientAmino TotalAmino = new Obj.FoodIngredientAmino();
                Obj.FoodIngredientFatty TotalFatty = new Obj.FoodIngredientFatty();
                Obj.FoodIngredientTomato TotalTomato = new Obj.FoodIngredientTomato();
                Obj.FoodIngredientCar TotalCar = new Obj.FoodIngredientCar();

                ITEM = dataTable[mintMenuID];
                mtMenuData = listMealMenuMaster[mintMenuID];
                mtMenuData.FoodKind = Blc.FoodKindMasterManager.GetItem(GroupCode, mtMenuData.FoodKindCode);
                Obj.PrMenuData PrMenu = new Obj.PrMenuData();
                Obj.PrItemMenuData PrItemMenu = new Obj.PrItemMenuData();
                Obj.PrFoodKbnDataAll prCalendarTotal = new Obj.PrFoodKbnDataAll();
                Obj.PrFoodKbnData PrList10 = new Obj.PrFoodKbnData();
                // The row counter restarts for each menu, so the row limit applies per menu.
                intC = 0;
                // This gives the per-person share: 200 g with NoOfPersons 4 gives 50 g, and counts
                // of 1 or less keep the full amount.
                int nop = mtMenuData.NoOfPersons;
                double fraction = 1;
                if (nop > 1)
                {
                    fraction = 1d / nop;
                }
                if (mintMenuID == 0)
                {
                    tempDate2 = mtMenuData.MenuDate;
                    tempDate1 = mtMenuData.MenuDate;
                }
                else
                {
                    if (tempDate2 > mtMenuData.MenuDate)
                    {
                        tempDate2 = mtMenuData.MenuDate;
                    }
                    if (tempDate1 < mtMenuData.MenuDate)
                    {
                        tempDate1 = mtMenuData.MenuDate;
                    }
                }
                prCalendarTotal.MenuId = listMealMenuMaster[mintMenuID].MealMenuMasterID;
                prCalendarTotal.MenuName = listMealMenuMaster[mintMenuID].MenuName;
                PrMenu.MenuDate = listMealMenuMaster[mintMenuID].MenuDate;
                PrMenu.MenuName = listMealMenuMaster[mintMenuID].MenuName;
                PrMenu.KindName = mtMenuData.FoodKind.FoodKindName;
                PrItemMenu.MenuDate = listMealMenuMaster[mintMenuID].MenuDate;
                PrItemMenu.MenuName = listMealMenuMaster[mintMenuID].MenuName;
                PrItemMenu.KindName = mtMenuData.FoodKind.FoodKindName;

                // TotalAmino_OneDay and its siblings receive exactly the same rows as TotalAmino
                // and its siblings. The former feed the period totals and the latter feed the menu
                // reports.
                Obj.FoodIngredientAmino TotalAmino_OneDay = new Obj.FoodIngredientAmino();
                Obj.FoodIngredientFatty TotalFatty_OneDay = new Obj.FoodIngredientFatty();
                Obj.FoodIngredientTomato TotalTomato_OneDay = new Obj.FoodIngredientTomato();
                Obj.FoodIngredientCar TotalCar_OneDay = new Obj.FoodIngredientCar();
                double[] totalWeight = new double[FoodKbnMokuhyoList.Count];
                Obj.FoodIngredientTomato[] totalTomato = new Obj.FoodIngredientTomato[FoodKbnMokuhyoList.Count];
                Obj.FoodIngredientFatty[] totalFatty = new Obj.FoodIngredientFatty[FoodKbnMokuhyoList.Count];
                Obj.FoodIngredientAmino[] totalAmino = new Obj.FoodIngredientAmino[FoodKbnMokuhyoList.Count];
                Obj.FoodIngredientCar[] totalCar = new Obj.FoodIngredientCar[FoodKbnMokuhyoList.Count];

                intD = 0;
                for (; intD < FoodKbnMokuhyoList.Count; intD++)
                {
                    totalWeight[intD] = 0d;
                    totalTomato[intD] = new Obj.FoodIngredientTomato();
                    totalFatty[intD] = new Obj.FoodIngredientFatty();
                    totalAmino[intD] = new Obj.FoodIngredientAmino();
                    totalCar[intD] = new Obj.FoodIngredientCar();
                }
                // newDish starts false for each menu, while strKitchin carries over from the
                // previous menu until a ★ row appears.
                bool newDish = false;
                int mintB = 0;
                for (; mintB < ITEM.Rows.Count; mintB++)
                {
                    dataRow = ITEM.Rows[mintB];
                    // Column 3 holds the food code or the header mark. A DBNull there throws
                    // InvalidCastException, which reaches the caller.
                    otoko = (string)dataRow[3];
                    // A "★" row is a dish header and sets the dish name for the ingredient rows
                    // that follow. newDish marks the first ingredient after it.
                    if (otoko.Trim() == "★")
                    {
                        strKitchin = (string)dataRow[4];
                        newDish = true;
                        continue;
                    }
                    else if (otoko.Trim() == "")
                    {
                        continue;
                    }
                    else
                    {
                        temp_0 = "" + (string)dataRow[3];
                        // Column 5 holds the amount for the whole group; temp_3 is one person's
                        // share.
                        double temp_2 = Convert.ToDouble(dataRow[5]);
                        temp_3 = temp_2 * fraction;
                        // The group is always the code's first two digits capped at 20, used
                        // directly as index int_0 - 1. The prefix must be between 01 and
                        // FoodKbnMokuhyoList.Count or the array access throws; "05123" goes to
                        // index 4.
                        int_0 = Convert.ToInt32(temp_0.Substring(0, 2));
                        if (int_0 > 20)
                        {
                            int_0 = 20;
                        }
                        // item supplies the food's data to the row helper. An unknown code gets an
                        // empty object carrying just the rounded weight.
                        item = Blc.FoodIngredientManager.GetItem(temp_0);
                        if (item == null)
                        {
                            item = new Obj.FoodIngredient();
                        }
                        item.Weight = Ccls.MathService.Round(temp_3, 2);

                        Obj.FoodIngredientTomato Tomato = new Obj.FoodIngredientTomato();
                        Obj.FoodIngredientFatty Fatty = new Obj.FoodIngredientFatty();
                        Obj.FoodIngredientAmino Amino = new Obj.FoodIngredientAmino();
                        Obj.FoodIngredientCar Car = new Obj.FoodIngredientCar();
                        // GetItems is called here without scrap or weight-change flags. The
                        // managers' GetItem calls then scale each component to temp_3.
                        Blc.FoodIngredientManager.GetItems(temp_0, ref Tomato, ref Fatty, ref Amino, ref Car);
                        Amino = Blc.FoodIngredientAminoManager.GetItem(Amino, temp_3);
                        Fatty = Blc.FoodIngredientFattyManager.GetItem(Fatty, temp_3);
                        Tomato = Blc.FoodIngredientTomatoManager.GetItem(Tomato, temp_3);
                        Car = Blc.FoodIngredientCarManager.GetItem(Car, temp_3);

                        Blc.FoodIngredientAminoManager.Sum(TotalAmino_OneDay, Amino);
                        Blc.FoodIngredientFattyManager.Sum(TotalFatty_OneDay, Fatty);
                        Blc.FoodIngredientTomatoManager.Sum(TotalTomato_OneDay, Tomato);
                        Blc.FoodIngredientCarManager.Sum(TotalCar_OneDay, Car);

                        // Group sums for this menu go straight to slot int_0 - 1, so group 20
                        // updates the twentieth slot.
                        totalWeight[int_0 - 1] = totalWeight[int_0 - 1] + Ccls.MathService.Round(temp_3, 2);
                        Blc.FoodIngredientAminoManager.Sum(totalAmino[int_0 - 1], Amino);
                        Blc.FoodIngredientFattyManager.Sum(totalFatty[int_0 - 1], Fatty);
                        Blc.FoodIngredientTomatoManager.Sum(totalTomato[int_0 - 1], Tomato);
                        Blc.FoodIngredientCarManager.Sum(totalCar[int_0 - 1], Car);

                        Blc.FoodIngredientAminoManager.Sum(TotalAmino, Amino);
                        Blc.FoodIngredientFattyManager.Sum(TotalFatty, Fatty);
                        Blc.FoodIngredientTomatoManager.Sum(TotalTomato, Tomato);
                        Blc.FoodIngredientCarManager.Sum(TotalCar, Car);
                        bool bol = false;
                        int insertAt = 0;
                        Obj.FoodIngredient foodItem = new Obj.FoodIngredient();
                        // Finds the food in the combined list using the same descending five-digit
                        // prefix order as the one-day method, and inserts a new food at insertAt.
                        for (int k = 0; k < foodIngredientList.Count; k++)
                        {
                            foodItem = foodIngredientList[k];
                            if (temp_0 == foodItem.FoodNumber)
                            {
                                foodItem.Weight = foodItem.Weight + Ccls.MathService.Round(temp_3, 2);
                                bol = true;
                                break;
                            }
                            // A null FoodNumber counts as prefix 0, so the scan stops there and
                            // the new food is inserted before it.
                            if (Convert.ToInt32(temp_0.Substring(0, 5)) >= (foodItem.FoodNumber != null ? Convert.ToInt32(foodItem.FoodNumber.Substring(0, 5)) : 0))
                            {
                                break;
                            }
                            insertAt = k + 1;
                        }
                        if (!bol)
                        {
                            // A new list entry gets its own lookup and starts at this row's
                            // rounded weight.
                            foodItem = Blc.FoodIngredientManager.GetItem(temp_0);
                            if (foodItem == null)
                            {
                                foodItem = new Obj.FoodIngredient();
                            }
                            foodItem.Weight = Ccls.MathService.Round(temp_3, 2);
                            foodIngredientList.Insert(insertAt, foodItem);
                        }
                        // On overflow the message is shown and only the row loop ends. Sums from
                        // this menu's earlier rows are still stored, later menus are still
                        // processed, and the method still returns 1.
                        if (intC >= pc_MaxSyukeiRowCount)
                        {
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E0401", NutritionService.Enums.MessageType.OK);
                            break;
                        }

                        // newDish is passed by ref so the helper knows whether this row opens a
                        // dish, and it is cleared after the call.
                        Sf_一食献立_食品集計(ref intC, ref newDish, ref stcSyukei, ref stcSLevel, item, Tomato, Fatty, Amino, Car, strKitchin, ref stcJava, ref stcJavaU, ref stcDK, ref dblNyugaSu, ref dblNyugaTo, ref stcQ, ref stcCST, ref stcKKgw, ref stcJCK);

                        Obj.PrMenuMei prMenuMei = new Obj.PrMenuMei();
                        prMenuMei.ItemMenu = strKitchin;
                        prMenuMei.FoodName = foodItem.FoodName;
                        prMenuMei.FoodId = foodItem.FoodNumber;
                        // Here the menu-table weight is rounded and the item table reuses it, so
                        // ScrapageWeight comes from the rounded value. No time-zone name is set.
                        prMenuMei.Weight = Ccls.MathService.Round(temp_3, 2);
                        prMenuMei.ScrapageRate = foodItem.ScrapageRate;
                        prMenuMei.EiyouData = NutritionStatistics.UserControlClasses.DataCalc.SetMenuEiyouData(foodItem.FoodName, Tomato, Fatty, Amino, Car);
                        PrMenu.MenuMei.Add(prMenuMei);
                        Obj.PrItemMenuMei prItemMenuMei = new Obj.PrItemMenuMei();
                        prItemMenuMei.ItemMenu = strKitchin;
                        prItemMenuMei.FoodName = foodItem.FoodName;
                        prItemMenuMei.FoodId = foodItem.FoodNumber;
                        prItemMenuMei.Weight = prMenuMei.Weight;
                        prItemMenuMei.ScrapageRate = foodItem.ScrapageRate;
                        prItemMenuMei.ScrapageWeight = prItemMenuMei.Weight * (100d + foodItem.ScrapageRate) / 100d;
                        PrItemMenu.MenuMei.Add(prItemMenuMei);
                        newDish = false;
                        intC++;
                    }
                }
                // The period totals receive this menu's sums once per menu.
                Blc.FoodIngredientAminoManager.Sum(m_IngredientAmino_All, TotalAmino_OneDay);
                Blc.FoodIngredientFattyManager.Sum(m_IngredientFatty_All, TotalFatty_OneDay);
                Blc.FoodIngredientTomatoManager.Sum(m_IngredientTomato_All, TotalTomato_OneDay);
                Blc.FoodIngredientCarManager.Sum(m_IngredientCar_All, TotalCar_OneDay);

                intD = 0;
                for (; intD < FoodKbnMokuhyoList.Count; intD++)
                {
                    Weight_OneDay[intD] = Weight_OneDay[intD] + totalWeight[intD];

                    Blc.FoodIngredientAminoManager.Sum(Amino_OneDay[intD], totalAmino[intD]);
                    Blc.FoodIngredientFattyManager.Sum(Fatty_OneDay[intD], totalFatty[intD]);
                    Blc.FoodIngredientTomatoManager.Sum(Tomato_OneDay[intD], totalTomato[intD]);
                    Blc.FoodIngredientCarManager.Sum(Car_OneDay[intD], totalCar[intD]);
                }
                // FoodKbnId is position + 1, so slot 0 is group 1, which matches the int_0 - 1
                // indexing above.
                List<Obj.PrFoodKbnWeight> prFoodKbn = new List<Obj.PrFoodKbnWeight>();
                for (int mintJ = 0; mintJ < totalWeight.Length; mintJ++)
                {
                    Obj.PrFoodKbnWeight PrF10 = new Obj.PrFoodKbnWeight();
                    PrF10.FoodKbnId = mintJ + 1;
                    PrF10.AllWeight = totalWeight[mintJ];
                    prFoodKbn.Add(PrF10);
                }
                // The report objects share the menu total objects; they are not copies.
                prCalendarTotal.Tomato = TotalTomato;
                prCalendarTotal.Amino = TotalAmino;
                prCalendarTotal.Fatty = TotalFatty;
                prCalendarTotal.Car = TotalCar;
                PrMenu.Tomato = TotalTomato;
                PrMenu.Fatty = TotalFatty;
                PrList10 = NutritionStatistics.UserControlClasses.DataCalc.SetMenuEiyouData(listMealMenuMaster[mintMenuID].MenuName, TotalTomato, TotalFatty, TotalAmino, TotalCar);
                prCalendarTotal.PrFoodKbn = prFoodKbn;
                this.m_食品群使用量.Add(prCalendarTotal);  // 食品群別使用量
                // m_食品群 is replaced by the result that includes this menu's group totals, and
                // m_食品群All is rebuilt from it after each menu.
                m_食品群 = NutritionStatistics.UserControlClasses.DataCalc.SetFoodKbnData(m_食品群, totalWeight, totalTomato, totalFatty, totalAmino, totalCar);
                m_食品群All = NutritionStatistics.UserControlClasses.DataCalc.TotalFoodKbnData(m_食品群);
                m_献立表.Add(PrMenu);
                m_一品表.Add(PrItemMenu);
                m_献立栄養.Add(PrList10);

                // These are assigned on every pass, so after the loop they hold the full food list
                // and the date bounds over all menus.
                m_食品一覧 = foodIngredientList;
                this.m_開始年月日 = tempDate2;
                this.m_終了年月日 = tempDate1;
            }
            // The method always returns 1 here, including after a row overflow.
            return 1;
        }
        #endregion 一食献立集計
    }
}
