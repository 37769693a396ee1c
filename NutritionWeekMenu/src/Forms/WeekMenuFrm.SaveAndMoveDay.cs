/*
 * Turns one day's block of the weekly grid into a save tree, and moves whole days between the
 * seven day slots. MakeSaveData walks the grid rows of one day block. It groups them by time slot
 * into meals, star rows into dishes and the remaining rows into ingredient lines, and fills a
 * caller-supplied OneDayMenuData. MoveDay pairs DayGet, which snapshots a slot's header controls,
 * per-day arrays and grid cells, with DaySet, which clears a slot and writes such a snapshot back;
 * MoveDay carries the updateChk flags itself. GridTimeRow derives the first grid row of each of
 * four time zones. These methods share grdFoodList and the per-day arrays scrapageRate,
 * weightChangeRate, noOfPersons, dayId and updateChk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using NutritionService;
using NutritionService.Enums;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionControls.UserControlClasses;

using GrapeCity.Win.Input.Interop;
using C1.Win.C1FlexGrid;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm : Form
    {
        /// <summary>
        /// 保存用Dataset作成
        /// </summary>
        /// <param name="oneDayMenuData">入力用ID</param>
        /// <param name="Remarks">備考</param>
        /// <param name="MenuName">1日メニュー名</param>
        /// <param name="MenuDate">日付</param>
        /// <param name="Kind">献立種別</param>
        /// <param name="Col">列番号</param>
        /// <param name="ColNo">週間列番号</param>
        /// <returns></returns>
        public int MakeSaveData(ref OneDayMenuData oneDayMenuData, string Remarks, string MenuName, DateTime MenuDate, int Kind, int Col, int ColNo)
        {
            // The result is the filled oneDayMenuData; the return value is fixed. orderNo numbers
            // ingredient lines within a dish and is reset to 1 at each star row.
            int orderNo = 1;
            // Per-day settings are read from arrays indexed by ColNo, the same day index that
            // DayGet and DaySet use, so ColNo must be a valid slot.
            int scrapageRate = this.scrapageRate[ColNo];
            int weightChangeRate = this.weightChangeRate[ColNo];
            int foodKindCode = 0;

            //献立種別を取得
            foodKindCode = this.GetDayFoodKind(ColNo);

            // A positive oneDayMenuId ties the record to an existing day; otherwise OneDayMenuID
            // keeps whatever the caller's object already holds.
            if (oneDayMenuId > 0)
            {
                oneDayMenuData.OneDayMenuID = Convert.ToInt32(oneDayMenuId);
            }
            oneDayMenuData.MenuDate = MenuDate;
            oneDayMenuData.FoodKindCode = Kind;
            oneDayMenuData.MenuName = MenuName;
            oneDayMenuData.Furigana = MenuName;
            // Convert.ToByte throws OverflowException for a rate outside 0 to 255, so the rate
            // must fit a byte; the meal master uses the same conversion.
            oneDayMenuData.ScrappageFlag = Convert.ToByte(scrapageRate);
            oneDayMenuData.WeightchangeFlag = weightChangeRate;

            oneDayMenuData.Remarks = Remarks;
            oneDayMenuData.AminolebanEN = 0;
            // noOfPersons holds doubles, because DaySet stores a double into it; the cast
            // truncates, so 2.7 persons becomes 2.
            oneDayMenuData.NoOfPersons = (int)this.noOfPersons[ColNo];

            List<OneMealMenuData> oneMealMenuDataList = null;
            List<OneItemMenuData> oneItemMenuDataList = null;
            List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList = null;


            OneMealMenuData oneMealMenuData = null;
            OneMealMenuMaster oneMealMenuMaster = null;

            OneItemMenuData oneItemMenuData = null;
            OneItemMenuMaster oneItemMenuMasterItem = null;

            // TimeDivId selects a table of ds for the current slot. AddCnt counts the star rows
            // seen in the current time slot.
            int TimeDivId = 0;

            int AddCnt = 0;

            oneMealMenuDataList = new List<OneMealMenuData>();
            oneItemMenuDataList = new List<OneItemMenuData>();
            // TimeName holds the slot of the meal being built; its empty start value means that no
            // meal is open yet.
            string TimeName = "";

            // Row 0 is skipped, as in DayGet and DaySet. Only rows whose food-number cell in this
            // block is non-empty take part; all other rows are ignored entirely.
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                //料理名称
                if (grdFoodList.Rows[i][Col + COL_FOODNO] != null &&
                    grdFoodList.Rows[i][Col + COL_FOODNO].ToString().Length >= 1)
                {
                    // Rows must be grouped by slot. Any change of the COL_TIME text closes the
                    // open meal and starts a new one, so a slot that reappears further down would
                    // yield a second meal.
                    if (TimeName != grdFoodList.Rows[i][COL_TIME].ToString())
                    {
                        if (TimeName != "")
                        {
                            // The finished meal is added to the list before its dish list is
                            // attached a few lines below. Since the list holds the same object
                            // reference, that later attachment still reaches the added meal.
                            oneMealMenuData.ObjOneMealMenuMaster = oneMealMenuMaster;

                            oneMealMenuDataList.Add(oneMealMenuData);
                        }
                        TimeName = grdFoodList.Rows[i][COL_TIME].ToString();

                        // The same list reference is assigned again at each slot change; the day
                        // always ends up pointing at the one list that every meal is added to.
                        if (oneMealMenuDataList != null && oneMealMenuDataList.Count > 0)
                        {
                            //第一献立設定
                            oneDayMenuData.OneMealMenuDataList = oneMealMenuDataList;
                        }
                        if (oneItemMenuDataList != null && oneItemMenuDataList.Count > 0)
                        {
                            //第一献立設定
                            oneMealMenuData.ObjOneItemMenuDataList = oneItemMenuDataList;
                            oneMealMenuMaster.ObjOneItemMenuData = oneItemMenuDataList;
                            // A fresh list is started so that dishes never carry over into the
                            // next time slot.
                            oneItemMenuDataList = new List<OneItemMenuData>();
                        }

                        oneMealMenuData = new OneMealMenuData();

                        if (oneDayMenuId > 0)
                        {
                            oneMealMenuData.DayMenuDataID = Convert.ToInt32(oneDayMenuId);
                        }
                        //時間帯ID
                        oneMealMenuData.TimeZoneID = GetTimeDivId(TimeName);
                        // The meal data ID is taken only when the cell parses to a positive
                        // integer; a null or empty cell leaves the default.
                        if (grdFoodList.Rows[i][Col + COL_MEAL_DATAID] != null &&
                            grdFoodList.Rows[i][Col + COL_MEAL_DATAID].ToString().Length > 0 &&
                            Convert.ToInt32(grdFoodList.Rows[i][Col + COL_MEAL_DATAID].ToString()) > 0)
                        {
                            oneMealMenuData.MealMenuDataID = Convert.ToInt32(grdFoodList.Rows[i][Col + COL_MEAL_DATAID].ToString());
                        }

                        oneMealMenuMaster = new OneMealMenuMaster();

                        // Like the data-ID check above, an empty cell leaves the master ID at its
                        // default.
                        if (grdFoodList.Rows[i][Col + COL_MEALID] != null &&
                            grdFoodList.Rows[i][Col + COL_MEALID].ToString().Length > 0 &&
                            Convert.ToInt32(grdFoodList.Rows[i][Col + COL_MEALID].ToString()) > 0)
                        {
                            // The master ID is copied onto both the master and the meal data so
                            // that the two stay linked.
                            oneMealMenuMaster.MealMenuMasterID = Convert.ToInt32(grdFoodList.Rows[i][Col + COL_MEALID].ToString());
                            oneMealMenuData.MealMenuMasterID = Convert.ToInt32(grdFoodList.Rows[i][Col + COL_MEALID].ToString());
                        }

                        //日付
                        oneMealMenuMaster.MenuDate = MenuDate;
                        //献立種別
                        oneMealMenuMaster.FoodKindCode = foodKindCode;
                        //名称
                        oneMealMenuMaster.MenuName = MenuName + TimeName;
                        // The meal name has the slot text appended, while the reading keeps the
                        // bare day name; for example, day name "A" and slot "B" give the name "AB"
                        // and the reading "A".
                        oneMealMenuMaster.Furigana = MenuName;
                        oneMealMenuMaster.ScrappageFlag = Convert.ToByte(scrapageRate);
                        oneMealMenuMaster.WeightchangeFlag = weightChangeRate;
                        //ImageURL
                        if (grdFoodList.Rows[i][Col + COL_MEAL_IMAGEFILE] != null)
                        {
                            oneMealMenuMaster.ImageFileName = grdFoodList.Rows[i][Col + COL_MEAL_IMAGEFILE].ToString();
                        }
                        else
                        {
                            oneMealMenuMaster.ImageFileName = "";
                        }

                        //備考
                        oneMealMenuMaster.Remarks = Remarks;

                        // COL_MEALADD must hold integer text, because it is converted without a
                        // null or empty check. A positive value marks the master for display. Zero
                        // or less forces MealMenuMasterID to -1 and clears the flags, overriding
                        // any ID that was taken from COL_MEALID above.
                        if (Convert.ToInt32(grdFoodList.Rows[i][Col + COL_MEALADD].ToString()) > 0)
                        {
                            oneMealMenuMaster.Displayflag = true;
                            oneMealMenuMaster.Registration = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
                        }
                        else
                        {
                            oneMealMenuMaster.MealMenuMasterID = -1;
                            oneMealMenuMaster.Displayflag = false;
                            oneMealMenuMaster.Registration = "";
                        }
                        // This is the same value as TimeZoneID. Resetting AddCnt makes dish
                        // numbering restart at 1 in each meal.
                        TimeDivId = GetTimeDivId(TimeName);
                        AddCnt = 0;
                    }

                    if (grdFoodList.Rows[i][Col + COL_FOODNO] != null)
                    {
                        //料理名称
                        if (grdFoodList.Rows[i][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                        {
                            // A row whose food number equals ITEM_MENU_NAME_STAR starts a dish,
                            // and the following non-star rows up to the next star row become its
                            // ingredients. OrderNo follows AddCnt, so three dishes in one slot get
                            // 1, 2 and 3, and the next slot starts again at 1.
                            AddCnt += 1;
                            //一献立
                            oneItemMenuData = new OneItemMenuData();

                            oneItemMenuMasterItem = new OneItemMenuMaster();

                            //OneItemMenuDataID
                            if (Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEM_DATAID].ToString()) > 0 &&
                                Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMEDIT].ToString()) == 0)
                            {
                                // Dish and ingredient cells are read at ColNo * GRD_COL plus an
                                // offset, whereas the meal cells use Col plus an offset, so the
                                // two refer to the same block only when Col equals ColNo *
                                // GRD_COL. The stored ID is kept only when it is positive and
                                // COL_ITEMEDIT is 0; an edited row gets 0. Both cells must hold
                                // integer text.
                                oneItemMenuData.ItemMenuID = Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEM_DATAID].ToString());
                            }
                            else
                            {
                                oneItemMenuData.ItemMenuID = 0;
                            }
                            //MealMenuMasterID
                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_MEALID] != null &&
                                grdFoodList.Rows[i][ColNo * GRD_COL + COL_MEALID].ToString().Length > 0 &&
                                Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_MEALID].ToString()) > 0)
                            {
                                // With a null, empty or non-positive cell, the dish's
                                // MealMenuMasterID stays at its default.
                                oneItemMenuData.MealMenuMasterID = Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_MEALID].ToString());
                            }
                            oneItemMenuData.OrderNo = AddCnt;

                            //OneItemMenuMasterID
                            if (Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString()) > 0 &&
                                Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMEDIT].ToString()) == 0)
                            {
                                // The same rule as for ItemMenuID applies: an edited row drops its
                                // master link and gets 0.
                                oneItemMenuData.OneItemMenuMasterID = Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString());
                            }
                            else
                            {
                                oneItemMenuData.OneItemMenuMasterID = 0;
                            }

                            //献立の大項目
                            oneItemMenuMasterItem = new OneItemMenuMaster();
                            // The ID starts at 0 and is set from COL_ITEMID when COL_ITEMADD is 1
                            // or when COL_GROUP_WAK holds "●". The later check can only set the
                            // ID, never clear it, so either condition alone is enough.
                            oneItemMenuMasterItem.OneItemMasterID = 0;

                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMADD] != null &&
                                grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMADD].ToString().Length > 0)
                            {
                                if (Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMADD].ToString()) == 1)
                                {
                                    oneItemMenuMasterItem.OneItemMasterID = Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString());
                                }
                                else
                                {
                                    oneItemMenuMasterItem.OneItemMasterID = 0;
                                }
                            }
                            //献立名称
                            oneItemMenuMasterItem.Name = (GetNameAllergy(Convert.ToString(grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME].ToString())));

                            //フリガナ
                            oneItemMenuMasterItem.Furigana = MenuName;

                            //ScrapFlag
                            oneItemMenuMasterItem.ScrapFlag = scrapageRate;

                            //WeightChangeRate
                            oneItemMenuMasterItem.WeightchangeFlag = weightChangeRate;

                            //備考
                            oneItemMenuMasterItem.Remarks = Remarks;
                            //作り方
                            oneItemMenuMasterItem.Recipe = Convert.ToString(grdFoodList.Rows[i][ColNo * GRD_COL + COL_RECIPE].ToString());

                            // The "●" mark both fixes the master ID and turns display on; any
                            // other text leaves DisplayFlag false.
                            if (Convert.ToString(grdFoodList.Rows[i][ColNo * GRD_COL + COL_GROUP_WAK].ToString()) == "●")
                            {
                                oneItemMenuMasterItem.OneItemMasterID = Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString());
                                oneItemMenuMasterItem.DisplayFlag = true;
                            }
                            else
                            {
                                oneItemMenuMasterItem.DisplayFlag = false;
                            }

                            // The dish is linked and listed now; its ingredient list is attached
                            // after each counted row further down.
                            oneItemMenuData.OneItemMenuMasterItem = oneItemMenuMasterItem;

                            oneItemMenuDataList.Add(oneItemMenuData);

                            if (ds != null)
                            {
                                DataTable dstbl = ds.Tables[TimeDivId].Copy();
                                DataView dsview = dstbl.DefaultView;

                                if (dsview.Table.Rows.Count > 0)
                                {
                                    // 第二セットを作成
                                    dsview.ToTable();
                                }
                            }

                            //献立材料Master
                            oneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>();
                            // Each dish gets its own ingredient list, with numbering from 1.
                            orderNo = 1;
                        }
                        //料理名
                        else if (Convert.ToString(grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME]).Trim() != "")
                        {
                            //献立大項目
                            int StandardUnitID = 0;
                            // Both texts stay empty when their cells are blank, and the unit
                            // lookup still runs with them.
                            string StandardUnitName = "";
                            string CookedQuantityUnit = "";

                            //Detail
                            OneItemMenuMeterialMaster oneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();

                            //OneItemMenuMeterialMasterID
                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID] != null &&
                                grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString().Length > 0 &&
                                Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString()) > 0)
                            {
                                // As with dishes, the master link is kept only for unedited rows;
                                // when COL_ITEMID is empty, the ID keeps its default.
                                if (Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMEDIT].ToString()) == 0)
                                {
                                    oneItemMenuMeterialMaster.OneItemMenuMasterID = Convert.ToInt32(grdFoodList.Rows[i][ColNo * GRD_COL + COL_ITEMID].ToString());
                                }
                                else
                                {
                                    oneItemMenuMeterialMaster.OneItemMenuMasterID = 0;
                                }
                            }

                            // Ingredients are numbered 1, 2, 3 within their dish, in grid order.
                            oneItemMenuMeterialMaster.OrderNo = orderNo;
                            //料理番号
                            oneItemMenuMeterialMaster.FoodNumber = GetNameAllergy(grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNO].ToString());

                            //料理名
                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME].ToString().Length > 0)
                            {
                                // A leading "◆" is always removed from the ingredient name,
                                // whatever the allergy option says, unlike FoodNumber, which goes
                                // through GetNameAllergy; for example, "◆X" is stored as "X".
                                if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME].ToString().Substring(0, 1) != "◆")
                                {
                                    oneItemMenuMeterialMaster.IngredientName = grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME].ToString();
                                }
                                else
                                {
                                    oneItemMenuMeterialMaster.IngredientName = grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME].ToString().Substring(1);
                                }
                            }
                            else
                            {
                                // An empty name is stored unchanged, which avoids calling
                                // Substring on an empty string.
                                oneItemMenuMeterialMaster.IngredientName = grdFoodList.Rows[i][ColNo * GRD_COL + COL_FOODNAME].ToString();
                            }
                            //使用量
                            double dblQuantityConsumed = 0;

                            // A null or non-numeric quantity gives 0 instead of an exception, and
                            // the value is then rounded to two decimals by MathService.Round.
                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_NUM] != null &&
                                NMService.IsNumeric(grdFoodList.Rows[i][ColNo * GRD_COL + COL_NUM].ToString()))
                            {
                                dblQuantityConsumed = Convert.ToDouble(grdFoodList.Rows[i][ColNo * GRD_COL + COL_NUM].ToString());
                            }
                            oneItemMenuMeterialMaster.QuantityConsumed = MathService.Round(dblQuantityConsumed, 2);

                            //標準単位
                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_STAN_NUM] != null &&
                                grdFoodList.Rows[i][ColNo * GRD_COL + COL_STAN_NUM].ToString().Trim().Length > 0)
                            {
                                StandardUnitName = grdFoodList.Rows[i][ColNo * GRD_COL + COL_STAN_NUM].ToString().Trim();
                            }
                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_STAN_UNIT] != null &&
                                grdFoodList.Rows[i][ColNo * GRD_COL + COL_STAN_UNIT].ToString().Trim().Length > 0)
                            {
                                CookedQuantityUnit = grdFoodList.Rows[i][ColNo * GRD_COL + COL_STAN_UNIT].ToString().Trim();
                            }

                            // The unit ID comes from GroupCode together with the two trimmed
                            // texts.
                            StandardUnitID = StandardUnitManager.GetId(GroupCode, StandardUnitName, CookedQuantityUnit);

                            oneItemMenuMeterialMaster.StandardUnitID = StandardUnitID;

                            // The raw text of the group-mark cell is kept here, the same cell
                            // whose "●" controls dish display.
                            oneItemMenuMeterialMaster.Parenthesis = grdFoodList.Rows[i][ColNo * GRD_COL + COL_GROUP_WAK].ToString();

                            if (grdFoodList.Rows[i][ColNo * GRD_COL + COL_GROUP_NAME] != null)
                            {
                                oneItemMenuMeterialMaster.GroupName = grdFoodList.Rows[i][ColNo * GRD_COL + COL_GROUP_NAME].ToString();
                            }
                            else
                            {
                                oneItemMenuMeterialMaster.GroupName = "";
                            }

                            oneItemMenuMeterialMasterList.Add(oneItemMenuMeterialMaster);

                            orderNo += 1;

                        }
                    }
                    // This runs after every counted row, so the current dish always points at the
                    // current ingredient list, and ingredients added later still appear through
                    // the shared reference. The first counted row of the day must be a star row,
                    // because before one these references are still null.
                    oneItemMenuData.ObjOneItemMenuMeterialMasterList = oneItemMenuMeterialMasterList;

                    oneItemMenuMasterItem.ObjOneItemMenuMeterialMaster = oneItemMenuMeterialMasterList;
                }
            }
            // The last meal is never closed inside the loop, because no later time-slot change
            // occurs, so it is closed here. If no row was counted, AddCnt stays at its initial 0,
            // so this block is skipped.
            if (AddCnt > 0)
            {
                // AddCnt counts only the star rows of the last slot, since it is reset at each
                // slot change, so a final slot without any dish row is not added.
                oneMealMenuData.ObjOneMealMenuMaster = oneMealMenuMaster;

                oneMealMenuDataList.Add(oneMealMenuData);

                if (oneMealMenuDataList != null && oneMealMenuDataList.Count > 0)
                {
                    //第一献立設定
                    oneDayMenuData.OneMealMenuDataList = oneMealMenuDataList;
                }
                if (oneItemMenuDataList != null && oneItemMenuDataList.Count > 0)
                {
                    //第一献立設定
                    oneMealMenuData.ObjOneItemMenuDataList = oneItemMenuDataList;
                    oneMealMenuMaster.ObjOneItemMenuData = oneItemMenuDataList;
                    oneItemMenuDataList = new List<OneItemMenuData>();
                }
            }
            return 1;
        }

        /// <summary>
        /// アレルギーチェック有りでの料理名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetNameAllergy(string name)
        {
            // A single leading "◆" is removed only while the IsAllergyDisplay option is on. With
            // the option on, "◆A" becomes "A"; with it off, the name is returned unchanged.
            if (OptionService.blOption[(int)OptionType.IsAllergyDisplay])
            {
                // This guard keeps Substring off empty strings, so an empty name is simply
                // returned. The name itself must not be null.
                if (name.Length >= 1)
                {
                    if (name.Substring(0, 1) == "◆")
                    {
                        return name.Substring(1);
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// 日毎の移動
        /// </summary>
        /// <param name="MoveKbn">移動区分</param>
        /// <param name="Col">移動対象の列番号</param>
        /// <param name="ColNo">移動対象の曜日</param>
        private void MoveDay(int MoveKbn, int Col, int ColNo)
        {
            // MoveKbn selects the move. 1 swaps ColNo with the previous day, 2 swaps it with the
            // next day, 3 moves it to slot 0 and 4 moves it to slot 6; any other value changes
            // nothing. Header, per-day arrays and grid block always travel together.
            List<string> MoveList = new List<string>();
            string DayMenuName = "";
            DateTime DayDate = DateTime.MinValue;
            int DayKind = -1;
            int DayScrapageRate = 0;
            int DayId = 0;
            double DayOfPersons = 1;
            int DayWeightChangeRate = 0;

            // A second list is needed because DayGet clears the list it fills, and reusing
            // MoveList would wipe the first snapshot.
            List<string> MoveText = new List<string>();
            string MoveDayMenuName = "";
            DateTime MoveDayDate = DateTime.MinValue;
            int MoveDayKind = -1;
            int MoveColNo = 0;
            int MoveDayScrapageRate = 0;
            int MoveDayId = 0;
            double MoveDayOfPersons = 1;
            int MoveDayWeightChangeRate = 0;

            bool DayUpdateChk = false;
            bool MoveDayUpdateChk = false;

            switch (MoveKbn)
            {
                //列を後に移動
                case 1:
                    // ColNo must be at least 1. Both days are read before either is written,
                    // because writing first would overwrite the other day's data. The origin block
                    // is written at Col, so Col is expected to equal ColNo * GRD_COL.
                    MoveColNo = ColNo - 1;
                    DayUpdateChk = updateChk[ColNo];
                    DayGet(ref DayMenuName, ref DayDate, ref DayKind, ref DayScrapageRate, ref DayWeightChangeRate, ref DayOfPersons, ref MoveList, ref DayId, ColNo);
                    MoveDayUpdateChk = updateChk[MoveColNo];
                    DayGet(ref MoveDayMenuName, ref MoveDayDate, ref MoveDayKind, ref MoveDayScrapageRate, ref MoveDayWeightChangeRate, ref MoveDayOfPersons, ref MoveText, ref MoveDayId, MoveColNo);
                    DaySet(DayMenuName, DayDate, DayKind, DayScrapageRate, DayWeightChangeRate, DayOfPersons, MoveList, DayId, (MoveColNo) * GRD_COL, MoveColNo);
                    // DaySet does not touch updateChk, so each flag is moved here together with
                    // its day.
                    updateChk[MoveColNo] = DayUpdateChk;
                    DaySet(MoveDayMenuName, MoveDayDate, MoveDayKind, MoveDayScrapageRate, MoveDayWeightChangeRate, MoveDayOfPersons, MoveText, MoveDayId, Col, ColNo);
                    updateChk[ColNo] = MoveDayUpdateChk;
                    break;
                //列を前に移動
                case 2:
                    // This mirrors case 1 with the following day, so ColNo must be at most 5.
                    MoveColNo = ColNo + 1;
                    DayUpdateChk = updateChk[ColNo];
                    DayGet(ref DayMenuName, ref DayDate, ref DayKind, ref DayScrapageRate, ref DayWeightChangeRate, ref DayOfPersons, ref MoveList, ref DayId, ColNo);
                    MoveDayUpdateChk = updateChk[MoveColNo];
                    DayGet(ref MoveDayMenuName, ref MoveDayDate, ref MoveDayKind, ref MoveDayScrapageRate, ref MoveDayWeightChangeRate, ref MoveDayOfPersons, ref MoveText, ref MoveDayId, MoveColNo);
                    DaySet(DayMenuName, DayDate, DayKind, DayScrapageRate, DayWeightChangeRate, DayOfPersons, MoveList, DayId, (MoveColNo) * GRD_COL, MoveColNo);
                    updateChk[MoveColNo] = DayUpdateChk;
                    DaySet(MoveDayMenuName, MoveDayDate, MoveDayKind, MoveDayScrapageRate, MoveDayWeightChangeRate, MoveDayOfPersons, MoveText, MoveDayId, Col, ColNo);
                    updateChk[ColNo] = MoveDayUpdateChk;
                    break;
                //先頭に移動
                case 3:
                    MoveColNo = ColNo + 1;
                    DayUpdateChk = updateChk[ColNo];
                    DayGet(ref DayMenuName, ref DayDate, ref DayKind, ref DayScrapageRate, ref DayWeightChangeRate, ref DayOfPersons, ref MoveList, ref DayId, ColNo);
                    // The loop runs downward so that each day has already been shifted right
                    // before its slot is overwritten. For ColNo 3: day 3 is saved, then 2 goes to
                    // 3, 1 to 2 and 0 to 1, and the saved day goes to 0.
                    for (int i = (ColNo - 1); i >= 0; i--)
                    {
                        MoveDayUpdateChk = updateChk[i];
                        DayGet(ref MoveDayMenuName, ref MoveDayDate, ref MoveDayKind, ref MoveDayScrapageRate, ref MoveDayWeightChangeRate, ref MoveDayOfPersons, ref MoveText, ref MoveDayId, i);
                        DaySet(MoveDayMenuName, MoveDayDate, MoveDayKind, MoveDayScrapageRate, MoveDayWeightChangeRate, MoveDayOfPersons, MoveText, MoveDayId, (i + 1) * GRD_COL, i + 1);
                        updateChk[(i + 1)] = MoveDayUpdateChk;
                    }
                    // Slot 0's block starts at grid column 0.
                    DaySet(DayMenuName, DayDate, DayKind, DayScrapageRate, DayWeightChangeRate, DayOfPersons, MoveList, DayId, 0, 0);
                    updateChk[0] = DayUpdateChk;
                    break;
                //末端に移動
                case 4:
                    MoveColNo = ColNo + 1;
                    DayUpdateChk = updateChk[ColNo];
                    DayGet(ref DayMenuName, ref DayDate, ref DayKind, ref DayScrapageRate, ref DayWeightChangeRate, ref DayOfPersons, ref MoveList, ref DayId, ColNo);

                    // The loop runs upward, so each slot is read before it is overwritten. For
                    // ColNo 2: day 2 is saved, then 3 goes to 2, 4 to 3, 5 to 4 and 6 to 5, and
                    // the saved day goes to 6.
                    for (int i = (ColNo + 1); i <= 6; i++)
                    {
                        MoveDayUpdateChk = updateChk[i];
                        DayGet(ref MoveDayMenuName, ref MoveDayDate, ref MoveDayKind, ref MoveDayScrapageRate, ref MoveDayWeightChangeRate, ref MoveDayOfPersons, ref MoveText, ref MoveDayId, i);
                        DaySet(MoveDayMenuName, MoveDayDate, MoveDayKind, MoveDayScrapageRate, MoveDayWeightChangeRate, MoveDayOfPersons, MoveText, MoveDayId, (i - 1) * GRD_COL, i - 1);
                        updateChk[(i - 1)] = MoveDayUpdateChk;
                    }
                    DaySet(DayMenuName, DayDate, DayKind, DayScrapageRate, DayWeightChangeRate, DayOfPersons, MoveList, DayId, (6 * GRD_COL), 6);
                    updateChk[6] = DayUpdateChk;
                    break;
                default:
                    // An unknown code returns before any control or array is changed.
                    return;
            }
        }

        /// <summary>
        /// 日毎のデータ取得
        /// </summary>
        /// <param name="DayMenuName"></param>
        /// <param name="DayDate"></param>
        /// <param name="DayKind"></param>
        /// <param name="DayScrapageRate"></param>
        /// <param name="DayWeightChangeRate"></param>
        /// <param name="DayOfPersons"></param>
        /// <param name="DayList"></param>
        /// <param name="DayId"></param>
        /// <param name="ColNo"></param>
        private void DayGet(ref string DayMenuName, ref DateTime DayDate, ref int DayKind, ref int DayScrapageRate, ref int DayWeightChangeRate, ref double DayOfPersons, ref List<string> DayList, ref int DayId, int ColNo)
        {
            // Slot ColNo 0 to 6 maps to the controls numbered 1 to 7. DayKind is reset first so
            // that an unselected combo yields -1; for any other ColNo, the name and date keep what
            // the caller passed.
            DayKind = -1;

            switch (ColNo)
            {
                case 0:
                    DayMenuName = txtMenuName1.Text;
                    // The cast requires the date control to hold a value.
                    DayDate = (DateTime)dtMenuDate1.Value;
                    if (cboFoodKind1.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind1.SelectedValue.ToString());
                    }
                    break;
                case 1:
                    DayMenuName = txtMenuName2.Text;
                    DayDate = (DateTime)dtMenuDate2.Value;
                    if (cboFoodKind2.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind2.SelectedValue.ToString());
                    }
                    break;
                case 2:
                    DayMenuName = txtMenuName3.Text;
                    DayDate = (DateTime)dtMenuDate3.Value;
                    if (cboFoodKind3.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind3.SelectedValue.ToString());
                    }
                    break;
                case 3:
                    DayMenuName = txtMenuName4.Text;
                    DayDate = (DateTime)dtMenuDate4.Value;
                    if (cboFoodKind4.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind4.SelectedValue.ToString());
                    }
                    break;
                case 4:
                    DayMenuName = txtMenuName5.Text;
                    DayDate = (DateTime)dtMenuDate5.Value;
                    if (cboFoodKind5.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind5.SelectedValue.ToString());
                    }
                    break;
                case 5:
                    DayMenuName = txtMenuName6.Text;
                    DayDate = (DateTime)dtMenuDate6.Value;
                    if (cboFoodKind6.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind6.SelectedValue.ToString());
                    }
                    break;
                case 6:
                    DayMenuName = txtMenuName7.Text;
                    DayDate = (DateTime)dtMenuDate7.Value;
                    if (cboFoodKind7.SelectedIndex >= 0)
                    {
                        DayKind = Convert.ToInt32(cboFoodKind7.SelectedValue.ToString());
                    }
                    break;
            }

            //献立IDを取得
            DayId = dayId[ColNo];

            //スクラップ、体重変化を設定
            if (ColNo >= 0 && ColNo < 7)
            {
                // The guard limits these copies to slots 0 to 6; outside that range, the ref
                // arguments keep their incoming values.
                DayScrapageRate = scrapageRate[ColNo];
                DayWeightChangeRate = weightChangeRate[ColNo];
                DayOfPersons= noOfPersons[ColNo];
            }
            
            // Clearing makes the list a fresh snapshot even when the caller reuses the same list,
            // as the loops in MoveDay do.
            DayList.Clear();

            //配列に取得したデータを保持する
            for (int row = 1; row < grdFoodList.Rows.Count; row++)
            {
                // Cells are gathered row by row, GRD_COL cells of this day per row, with null
                // stored as "". A grid of 10 rows therefore gives 9 * GRD_COL entries.
                for (int col = (ColNo * GRD_COL); col < (ColNo * GRD_COL) + GRD_COL; col++)
                {
                    if (grdFoodList.Rows[row][col] != null)
                    {
                        DayList.Add(grdFoodList.Rows[row][col].ToString());
                    }
                    else
                    {
                        DayList.Add("");
                    }
                }
            }
        }

        /// <summary>
        /// 日毎にデータ設定(コピー先)
        /// </summary>
        /// <param name="DayMenuName"></param>
        /// <param name="DayDate"></param>
        /// <param name="DayKind"></param>
        /// <param name="DayScrapageRate"></param>
        /// <param name="DayWeightChangeRate"></param>
        /// <param name="DayOfPersons"></param>
        /// <param name="DayList"></param>
        /// <param name="DayId"></param>
        /// <param name="Col"></param>
        /// <param name="ColNo"></param>
        private void DaySet(string DayMenuName, DateTime DayDate, int DayKind, int DayScrapageRate, int DayWeightChangeRate, double DayOfPersons, List<string> DayList, int DayId, int Col, int ColNo)
        {
            //先にクリア
            DayDeleteRow(Col, ColNo);
            //タイトルと献立種別
            switch (ColNo)
            {
                // DaySet is the inverse of DayGet. DayDeleteRow has already cleared the target
                // block, and the header controls, per-day arrays and grid cells are then written
                // from the snapshot.
                case 0:
                    txtMenuName1.Text = DayMenuName;
                    // DateTime.MinValue, the value a caller starts with before reading any date,
                    // clears the date control instead of setting a date.
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate1.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate1.Value = null;
                    }
                    // A DayKind of -1 from an unselected combo is written back as it is.
                    cboFoodKind1.SelectedValue = DayKind;
                    break;
                case 1:
                    txtMenuName2.Text = DayMenuName;
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate2.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate2.Value = null;
                    }
                    cboFoodKind2.SelectedValue = DayKind;
                    break;
                case 2:
                    txtMenuName3.Text = DayMenuName;
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate3.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate3.Value = null;
                    }
                    cboFoodKind3.SelectedValue = DayKind;
                    break;
                case 3:
                    txtMenuName4.Text = DayMenuName;
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate4.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate4.Value = null;
                    }
                    cboFoodKind4.SelectedValue = DayKind;
                    break;
                case 4:
                    txtMenuName5.Text = DayMenuName;
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate5.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate5.Value = null;
                    }
                    cboFoodKind5.SelectedValue = DayKind;
                    break;
                case 5:
                    txtMenuName6.Text = DayMenuName;
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate6.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate6.Value = null;
                    }
                    cboFoodKind6.SelectedValue = DayKind;
                    break;
                case 6:
                    txtMenuName7.Text = DayMenuName;
                    if (DayDate > DateTime.MinValue)
                    {
                        dtMenuDate7.Value = DayDate;
                    }
                    else
                    {
                        dtMenuDate7.Value = null;
                    }
                    cboFoodKind7.SelectedValue = DayKind;
                    break;
            }

            //献立IDに値を設定
            dayId[ColNo] = DayId;

            //スクラップ、体重変化を設定
            if (ColNo >= 0 && ColNo < 7)
            {
                // This uses the same 0 to 6 guard as DayGet.
                scrapageRate[ColNo] = DayScrapageRate;
                weightChangeRate[ColNo] = DayWeightChangeRate;
                noOfPersons[ColNo] = DayOfPersons;
            }

            //一列づつセット
            int ListCnt = 0;

            // Writing starts at row 1, matching the order in which DayGet read the cells.
            int rowCnt = 1;

            //データをセットする
            while (ListCnt < DayList.Count)
            {
                if (rowCnt >= grdFoodList.Rows.Count)
                {
                    grdFoodList.Rows.Count = rowCnt;
                }

                //食事単位のデータ数はコード量で固定
                for (int col = (ColNo * GRD_COL); col < (ColNo * GRD_COL) + GRD_COL; col++)
                {
                    // Each pass consumes GRD_COL entries for one row, so the list length must be a
                    // whole multiple of GRD_COL, which is what DayGet produces.
                    grdFoodList[rowCnt, col] = DayList[ListCnt];
                    ListCnt++;
                }

                rowCnt++;
            }
        }

        /// <summary>
        /// 食事の行位置を取得
        /// </summary>
        private void GridTimeRow()
        {
            // Each GridNum entry is used below as the number of grid rows that a time zone spans,
            // for the four zones in NMService.isTimeZone.
            GridNum[0] = this.GetTimeRow(NMService.isTimeZone[0].TimeName);
            GridNum[1] = this.GetTimeRow(NMService.isTimeZone[1].TimeName);
            GridNum[2] = this.GetTimeRow(NMService.isTimeZone[2].TimeName);
            GridNum[3] = this.GetTimeRow(NMService.isTimeZone[3].TimeName);

            // Each zone starts right after the previous one, with row 0 left before the first. For
            // example, spans 3, 4, 2 and 5 give start rows 1, 4, 8 and 10.
            GridRow[0] = 1;
            GridRow[1] = 1 + GridNum[0];
            GridRow[2] = GridRow[1] + GridNum[1];
            GridRow[3] = GridRow[2] + GridNum[2];
        }

    }
}
