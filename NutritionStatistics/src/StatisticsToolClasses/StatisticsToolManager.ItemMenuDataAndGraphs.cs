/*
 * Loads dish, meal or day menu records into per-menu row tables, totals the nutrients of each
 * dish's ingredients into class-level tallies, and writes targets and derived ratios into two
 * statistics graph sheets. Sf_GetMenuData picks a loader by search type. The dish and meal loaders
 * fill dataTable with one table per menu: for each dish, a ★ header row, the ingredient rows and a
 * trailer row with a blank food number. Sf_SetItemMenuData then walks dataTable alongside
 * listItemMenuMaster, so the dish loader must have filled both lists first to keep them in step.
 * The graph writers take target and nutrient values as arguments and write them to fixed cells;
 * the second one divides several values by the count of listMenuID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionStatistics.UserControlClasses;
using NutritionControls.UserControlClasses;
using NutritionService;

namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>統計ツールクラス管理クラス</summary>
    public partial class StatisticsToolManager : IDisposable
    {
        #region 一品献立バランススコアーデータセット
        /// <summary>
        /// Walks each dish table in dataTable together with its master in listItemMenuMaster and
        /// scales every ingredient row to one person. It looks up each row's nutrients and adds
        /// them at four levels: the dish total, the dish's per-group slots, the running member
        /// totals and a food list shared by all dishes. For each dish it also builds menu detail,
        /// item detail and nutrient records, appends them to the member lists, and refreshes the
        /// group data and the start and end dates. Always returns 1.
        /// </summary>
        private int Sf_SetItemMenuData(BalanceTargetData BalanceBTaget, List<FoodKbnMokuhyo> FoodKbnMokuhyoList, int SettingKbnp)
        {
            // tStart and tEnd become the earliest and latest ItemCreationDate among the dishes.
            // The DateTime.Now values only remain when dataTable is empty, and then the member
            // dates are not assigned at all, since that happens inside the dish loop.
            var tStart = DateTime.Now;
            var tEnd = DateTime.Now;
            // These arrays hold one slot per food group target. The slot index is the two-digit
            // group prefix of a food number minus one, and the arrays add up every dish's
            // per-group weight and nutrients.
            var myTotalWeight = new double[FoodKbnMokuhyoList.Count];
            var myFoodIngredientTomato = new FoodIngredientTomato[FoodKbnMokuhyoList.Count];
            var myFoodIngredientFatty = new FoodIngredientFatty[FoodKbnMokuhyoList.Count];
            var myFoodIngredientAmino = new FoodIngredientAmino[FoodKbnMokuhyoList.Count];
            var myFoodIngredientCar = new FoodIngredientCar[FoodKbnMokuhyoList.Count];
            List<FoodIngredient> listFoodInfo = new List<FoodIngredient>();
            OneItemMenuMaster ItemMenuMaster;
            int MaxFoodMenu;
            // The choice of MaxFoodMenu sets the column count of dblSyukeiDate below.
            if (TagetPr == GetFoodTarget.GetFoodTargetFlagType.FoodEiyouK)
            {
                MaxFoodMenu = 55;
            }
            else
            {
                MaxFoodMenu = 188;
            }
            string[,] strSyukeiDate = new string[pc_MaxSyukeiRowCount, 4];    //集計データ(文字列データ)
            // The width is MaxFoodMenu plus five more columns. Sf_一品献立_食品集計 fills these tables row
            // by row, using iMenuCounter as its position.
            double[,] dblSyukeiDate = new double[pc_MaxSyukeiRowCount, MaxFoodMenu + 2 + 1 + 1 + 1];

            var iMenuCounter = 0;

            string[,] strSyukeiAllData = new string[pc_MaxSyukeiRowCount, 2];    //集計データ(文字列データ)全体
            string[,] strSyukeiScore = new string[pc_MaxSyukeiRowCount, 1];
            double[,] dblSyukeiScore = new double[pc_MaxSyukeiRowCount, 1];
            double[,] dblSyukeiScoreCItiValue = new double[pc_MaxSyukeiRowCount, 2];
            DataRow dr;
            string foodKbncode;
            DataTable dt = null;

            // k is reused as the index for the group-slot loops and the table-row loop, and each
            // loop resets it when it starts.
            int k = 0;
            string strFoodNo = "";
            double dFoodWeight = 0;
            int iFoodKbnIndex = 0;
            for (k = 0; k < FoodKbnMokuhyoList.Count; k++)
            {
                myTotalWeight[k] = 0;
                myFoodIngredientTomato[k] = new FoodIngredientTomato();
                myFoodIngredientFatty[k] = new FoodIngredientFatty();
                myFoodIngredientAmino[k] = new FoodIngredientAmino();
                myFoodIngredientCar[k] = new FoodIngredientCar();
            }

            // dataTable and listItemMenuMaster are read with the same index i. Get_OneItemData
            // adds to both only when a master is found, which keeps them aligned.
            for (var i = 0; i < dataTable.Count; i++)
            {
                // The All* and tmpAll* objects receive the same per-row sums. All* go into this
                // dish's records, while tmpAll* are added to the member totals once the rows are
                // read.
                FoodIngredientAmino AllAmino = new FoodIngredientAmino();
                FoodIngredientFatty AllFatty = new FoodIngredientFatty();
                FoodIngredientTomato AllTomato = new FoodIngredientTomato();
                FoodIngredientCar AllCar = new FoodIngredientCar();
                dt = dataTable[i];
                ItemMenuMaster = listItemMenuMaster[i];
                // The counter restarts for each dish and rises by one for each ingredient row that
                // is summed.
                iMenuCounter = 0;

                int PersonCount = ItemMenuMaster.NoOfPersons;
                // Table weights are per recipe, and dividing by the person count gives one
                // serving: 4 persons and a 200 g row give 50 g. A count of 0 or 1 leaves the
                // factor at 1.
                double PerPerson = 1;
                if (PersonCount > 1)
                {
                    PerPerson = 1.0 / PersonCount;
                }

                // The first dish sets both bounds, and later dishes can only widen them.
                if (i == 0)
                {
                    tStart = ItemMenuMaster.ItemCreationDate;
                    tEnd = ItemMenuMaster.ItemCreationDate;
                }
                else
                {
                    if (tStart > ItemMenuMaster.ItemCreationDate)
                    {
                        tStart = ItemMenuMaster.ItemCreationDate;
                    }
                    if (tEnd < ItemMenuMaster.ItemCreationDate)
                    {
                        tEnd = ItemMenuMaster.ItemCreationDate;
                    }
                }

                PrMenuData myFoodMenuData = new PrMenuData();
                PrItemMenuData myFoodFItemMenuData = new PrItemMenuData();
                PrFoodKbnDataAll myFoodKbnDataAll = new PrFoodKbnDataAll();
                PrFoodKbnData myFoodKbnData = new PrFoodKbnData();
                // The group usage record is keyed by this dish's master id and name.
                myFoodKbnDataAll.MenuId = listItemMenuMaster[i].OneItemMasterID;
                myFoodKbnDataAll.MenuName = listItemMenuMaster[i].Name;

                FoodIngredientAmino tmpAllAmino = new FoodIngredientAmino();
                FoodIngredientFatty tmpAllFatty = new FoodIngredientFatty();
                FoodIngredientTomato tmpAllTomato = new FoodIngredientTomato();
                FoodIngredientCar tmpAllCar = new FoodIngredientCar();

                // These per-dish group slots are recreated for each dish. After the rows are read,
                // they are added to the my* arrays and passed on to DataCalc.SetFoodKbnData.
                var tmpTotalWeight = new double[FoodKbnMokuhyoList.Count];
                var tmpFoodIngredientTomato = new FoodIngredientTomato[FoodKbnMokuhyoList.Count];
                var tmpFoodIngredientFatty = new FoodIngredientFatty[FoodKbnMokuhyoList.Count];
                var tmpFoodIngredientAmino = new FoodIngredientAmino[FoodKbnMokuhyoList.Count];
                var tmpFoodIngredientCar = new FoodIngredientCar[FoodKbnMokuhyoList.Count];
                for (k = 0; k < FoodKbnMokuhyoList.Count; k++)
                {
                    tmpTotalWeight[k] = 0;
                    tmpFoodIngredientTomato[k] = new FoodIngredientTomato();
                    tmpFoodIngredientFatty[k] = new FoodIngredientFatty();
                    tmpFoodIngredientAmino[k] = new FoodIngredientAmino();
                    tmpFoodIngredientCar[k] = new FoodIngredientCar();
                }

                for (k = 0; k < dt.Rows.Count; k++)
                {
                    dr = dt.Rows[k];
                    foodKbncode = (string) dr[3];
                    // Rows whose column 3 is ★ or blank are skipped; the loaders write ★ into each
                    // dish's header row and a blank into its trailer row. The cast requires column
                    // 3 to hold a string.
                    if (foodKbncode.Trim() != "★" && foodKbncode.Trim() != "")
                    {
                        strFoodNo = (string) dr[3];
                        // Column 5 holds the recipe weight and must convert to a number.
                        dFoodWeight = Convert.ToDouble(dr[5])* PerPerson ;
                        // The first two characters of the food number choose the group, and values
                        // above 20 fold into group 20. For example, 11012 maps to slot 10 and
                        // 25001 to slot 19. The prefix must be at least 1, and FoodKbnMokuhyoList
                        // needs at least as many entries as the largest group number used.
                        iFoodKbnIndex = Convert.ToInt32(strFoodNo.Substring(0, 2));
                        if (iFoodKbnIndex > 20)
                        {
                            iFoodKbnIndex = 20;
                        }

                        // This lookup carries the rounded serving weight into Sf_一品献立_食品集計; the
                        // food list below makes its own lookups.
                        FoodIngredient food = FoodIngredientManager.GetItem(strFoodNo);
                        food.Weight = MathService.Round(dFoodWeight, 2);
                        FoodIngredientAmino itemAmino = new FoodIngredientAmino();
                        FoodIngredientFatty itemFatty = new FoodIngredientFatty();
                        FoodIngredientTomato itemTomato = new FoodIngredientTomato();
                        FoodIngredientCar itemCar = new FoodIngredientCar();
                        // GetItems fills the four nutrient parts for the food number. Each
                        // manager's GetItem then scales them by the serving weight, so every sum
                        // below adds per-serving amounts.
                        FoodIngredientManager.GetItems(strFoodNo, ref itemTomato, ref itemFatty, ref itemAmino, ref itemCar);

                        itemAmino = FoodIngredientAminoManager.GetItem(itemAmino, dFoodWeight);
                        itemFatty = FoodIngredientFattyManager.GetItem(itemFatty, dFoodWeight);
                        itemTomato = FoodIngredientTomatoManager.GetItem(itemTomato, dFoodWeight);
                        itemCar = FoodIngredientCarManager.GetItem(itemCar, dFoodWeight);

                        FoodIngredientAminoManager.Sum(tmpAllAmino, itemAmino);
                        FoodIngredientFattyManager.Sum(tmpAllFatty, itemFatty);
                        FoodIngredientTomatoManager.Sum(tmpAllTomato, itemTomato);
                        FoodIngredientCarManager.Sum(tmpAllCar, itemCar);

                        // The slot index is iFoodKbnIndex - 1 because group numbers start at 1.
                        // The weight is rounded to two places before it is added, so each group
                        // weight is a sum of rounded values.
                        tmpTotalWeight[iFoodKbnIndex - 1] += MathService.Round(dFoodWeight, 2);
                        FoodIngredientAminoManager.Sum(tmpFoodIngredientAmino[iFoodKbnIndex - 1], itemAmino);
                        FoodIngredientFattyManager.Sum(tmpFoodIngredientFatty[iFoodKbnIndex - 1], itemFatty);
                        FoodIngredientTomatoManager.Sum(tmpFoodIngredientTomato[iFoodKbnIndex - 1], itemTomato);
                        FoodIngredientCarManager.Sum(tmpFoodIngredientCar[iFoodKbnIndex - 1], itemCar);

                        FoodIngredientAminoManager.Sum(AllAmino, itemAmino);
                        FoodIngredientFattyManager.Sum(AllFatty, itemFatty);
                        FoodIngredientTomatoManager.Sum(AllTomato, itemTomato);
                        FoodIngredientCarManager.Sum(AllCar, itemCar);


                        #region listFoodInfo、一日献立食品リストをセットしていく

                        // listFoodInfo spans all dishes of this call and is kept in descending
                        // order of the first five digits of the food number. A food that is
                        // already present gets this weight added instead of a new entry.
                        bool bFind = false;
                        var iInsert = 0;
                        FoodIngredient wFoodInfo = new FoodIngredient();

                        for (int j = 0; j < listFoodInfo.Count; j++)
                        {
                            wFoodInfo = listFoodInfo[j];

                            // The same food number already in the list has this row's weight
                            // added to it, so the list holds each food's total.
                            if (strFoodNo == wFoodInfo.FoodNumber)
                            {
                                // The matched entry is changed in place, so it needs no
                                // reinsertion.
                                wFoodInfo.Weight += MathService.Round(dFoodWeight, 2);
                                bFind = true;
                                // Stopping here leaves wFoodInfo on the matched entry, which the
                                // detail rows below use.
                                break;
                            }

                            // The insert point moves past every entry with a larger prefix, and
                            // the scan stops at the first entry that is not larger. Example: with
                            // 05010 and 03002 in the list, 04001 sets iInsert to 1 at 05010, stops
                            // at 03002 and lands between them.
                            if (Convert.ToInt32(strFoodNo.Substring(0, 5)) < Convert.ToInt32(wFoodInfo.FoodNumber.Substring(0, 5)))
                            {
                                iInsert = j + 1;
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (!bFind)
                        {
                            // A new entry comes from a fresh lookup, so its weight starts at this
                            // row's serving.
                            wFoodInfo = FoodIngredientManager.GetItem(strFoodNo);
                            wFoodInfo.Weight = MathService.Round(dFoodWeight, 2);
                            listFoodInfo.Insert(iInsert, wFoodInfo);
                        }
                        #endregion

                        //+++成分集計
                        Sf_一品献立_食品集計(ref iMenuCounter, ref strSyukeiDate, ref dblSyukeiDate, food, itemTomato, itemFatty  , itemAmino, itemCar, ref  strSyukeiAllData, ref strSyukeiScore, ref dblSyukeiScore, ref dblSyukeiScoreCItiValue);

                        // The dish's rows show this row's serving weight.
                        var wIngredient = new PrMenuMei();
                        // wFoodInfo is either the list entry just matched or the one just
                        // inserted, so the name, id and scrapage rate come from the list's copy of
                        // the food.
                        wIngredient.ItemMenu = ItemMenuMaster.Name;
                        wIngredient.FoodName = wFoodInfo.FoodName;
                        wIngredient.FoodId = wFoodInfo.FoodNumber;
                        wIngredient.Weight = MathService.Round(dFoodWeight, 2);
                        wIngredient.ScrapageRate = wFoodInfo.ScrapageRate;
                        // The nutrients on this detail row are this row's per-serving amounts, not
                        // the food's list total.
                        wIngredient.EiyouData = DataCalc.SetMenuEiyouData(wFoodInfo.FoodName, itemTomato,itemFatty ,itemAmino, itemCar);
                        myFoodMenuData.MenuMei.Add(wIngredient);

                        var wIngredient2 = new PrItemMenuMei();
                        wIngredient2.ItemMenu = ItemMenuMaster.Name;
                        wIngredient2.FoodName = wFoodInfo.FoodName;
                        wIngredient2.FoodId = wFoodInfo.FoodNumber;
                        wIngredient2.Weight = wIngredient.Weight;
                        wIngredient2.ScrapageRate = wFoodInfo.ScrapageRate;
                        // The scrapage weight enlarges the serving by the scrapage percentage: 50
                        // g at rate 10 gives 50 × 110 / 100 = 55 g.
                        wIngredient2.ScrapageWeight = wIngredient2.Weight * (100 + wFoodInfo.ScrapageRate) / 100;
                        myFoodFItemMenuData.MenuMei.Add(wIngredient2);

                        // The counter advances only after Sf_一品献立_食品集計, so that call sees the
                        // dish's zero-based row position.
                        iMenuCounter = iMenuCounter + 1;
                    }
                }

                // The member totals are not reset in this method, so they keep adding across calls
                // as well as across dishes.
                FoodIngredientAminoManager.Sum(this.m_IngredientAmino_All, tmpAllAmino);
                FoodIngredientFattyManager.Sum(this.m_IngredientFatty_All, tmpAllFatty);
                FoodIngredientTomatoManager.Sum(this.m_IngredientTomato_All, tmpAllTomato);
                FoodIngredientCarManager.Sum(this.m_IngredientCar_All, tmpAllCar);

                // This dish's group slots are rolled into the call-wide group arrays.
                for (k = 0; k < FoodKbnMokuhyoList.Count; k++)
                {
                    myTotalWeight[k] = myTotalWeight[k] + tmpTotalWeight[k];
                    FoodIngredientAminoManager.Sum(myFoodIngredientAmino[k], tmpFoodIngredientAmino[k]);
                    FoodIngredientFattyManager.Sum(myFoodIngredientFatty[k], tmpFoodIngredientFatty[k]);
                    FoodIngredientTomatoManager.Sum(myFoodIngredientTomato[k], tmpFoodIngredientTomato[k]);
                    FoodIngredientCarManager.Sum(myFoodIngredientCar[k], tmpFoodIngredientCar[k]);
                }

                List<PrFoodKbnWeight> myWeights = new List<PrFoodKbnWeight>();
                // One weight entry is made per group slot, with FoodKbnId restoring the one-based
                // group number: slot 0 becomes group 1.
                for (int j = 0; j < tmpTotalWeight.Length; j++)
                {
                    var w = new PrFoodKbnWeight();
                    w.FoodKbnId = j + 1;
                    w.AllWeight = tmpTotalWeight[j];
                    myWeights.Add(w);
                }

                // The usage and menu records get the dish's full totals rather than group slices;
                // the menu record gets only the Tomato and Fatty parts.
                myFoodKbnDataAll.Tomato = AllTomato;
                myFoodKbnDataAll.Amino = AllAmino;
                myFoodKbnDataAll.Fatty = AllFatty;
                myFoodKbnDataAll.Car = AllCar;
                myFoodMenuData.Tomato = AllTomato;
                myFoodMenuData.Fatty = AllFatty;   //脂質

                
                // This replaces the PrFoodKbnData created above with the dish's nutrient record,
                // built from its four totals.
                myFoodKbnData = DataCalc.SetMenuEiyouData(listItemMenuMaster[i].Name, AllTomato, AllFatty, AllAmino, AllCar);

                myFoodKbnDataAll.PrFoodKbn = myWeights;
                m_食品群使用量.Add(myFoodKbnDataAll);

                // The group data is updated with this dish's slots, and the overall group total is
                // rebuilt from it after every dish.
                this.m_食品群 = DataCalc.SetFoodKbnData(this.m_食品群, tmpTotalWeight, tmpFoodIngredientTomato, tmpFoodIngredientFatty, tmpFoodIngredientAmino, tmpFoodIngredientCar);
                this.m_食品群All = DataCalc.TotalFoodKbnData(this.m_食品群);

                this.m_献立表.Add(myFoodMenuData);
                m_一品表.Add(myFoodFItemMenuData);
                m_献立栄養.Add(myFoodKbnData);
                // The member is set to the same list object each time, so after the loop it holds
                // the combined foods of all dishes.
                m_食品一覧 = listFoodInfo;
                this.m_開始年月日 = tStart;
                this.m_終了年月日 = tEnd;
            }
            return 1;
        }
        #endregion

        #region メニューデータの取得
        /// <summary>
        /// 献立ID出来メニューデータを取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rSearchType">検索タイプ　一日、食事、一品</param>
        /// <returns></returns>
        private int Sf_GetMenuData(string pGroupCode , SearchType rSearchType)
        {
            // Chooses the loader for the search type. Each loader replaces the lists it receives
            // by ref with new ones built from listMenuID. Any other type returns -1 and leaves the
            // lists untouched; the listed types return 1.
            switch (rSearchType)
            {
                case SearchType.OneDay:
                    // The day loader fills ds and listDayMenuData instead of dataTable.
                    this.Get_OneDayData(pGroupCode, listMenuID, ref this.ds, ref this.listDayMenuData);
                    break;

                case SearchType.OneMeal:
                    // Both the meal and dish loaders write dataTable, but only the dish loader
                    // also refreshes listItemMenuMaster, which Sf_SetItemMenuData reads with the
                    // same index.
                    this.Get_OneMealData(pGroupCode , listMenuID, ref this.listMealMenuMaster, ref this.dataTable);
                    break;

                case SearchType.OneItem:
                    this.Get_OneItemData(pGroupCode , listMenuID, ref this.listItemMenuMaster, ref this.dataTable);
                    break;

                default:
                    return -1;
            }
            return 1;
        }
        /// <summary>1日の献立id取得</summary>
        private int Get_OneDayData(string pGroupCode, List<int> oneDayMenuId, ref List<DataSet> rds, ref List<OneDayMenuData> rListDayMenuData)
        {
            #region 本処理
            // Builds one dataset per day menu id. Ids for which CreateTable returns null are
            // skipped in both lists, so the two lists keep the same length and order.
            rds = new List<DataSet>();
            rListDayMenuData = new List<OneDayMenuData>();
            OneDayMenuData oneDayMenuData;
            foreach (int _MenuId in oneDayMenuId)
            {
                var ds = FoodMenuPlannerDayService.CreateTable(pGroupCode, _MenuId, out oneDayMenuData);
                if (ds != null)
                {
                    rds.Add(ds);
                    rListDayMenuData.Add(oneDayMenuData);
                }
            }
            return 1;
            #endregion
        }

        /// <summary>1食事の献立ＩD取得</summary>
        private int Get_OneMealData(string pGroupCode, List<int> listMealMenuMasterId, ref List<OneMealMenuMaster> rListMealMenuMaster, ref List<DataTable> rListDataTable)
        {
            #region 本処理
            // For each meal id, builds one table that holds, for each dish of the meal, a ★ header
            // row with the dish name, one row per ingredient and a trailer row with a blank food
            // number. A meal that is not found adds nothing to either list, so the tables and
            // masters stay aligned.
            rListMealMenuMaster = new List<OneMealMenuMaster>();
            rListDataTable = new List<DataTable>();
            foreach (int _MenuId in listMealMenuMasterId)
            {
                OneMealMenuMaster _OneMealMenuMaster = OneMealMenuMasterManager.GetItem(GroupCode, _MenuId);
                // The table is created before the null check and is dropped when the meal is not
                // found.
                DataTable _Table = FoodMenuPlannerDayService.CreateTable(TableName.ItemMenuData.ToString());
                if (_OneMealMenuMaster != null)
                {
                    List<OneItemMenuData> _OneItemMenuDataList = new List<OneItemMenuData>();
                    _OneItemMenuDataList = OneItemMenuDataManager.GetList(pGroupCode, _OneMealMenuMaster);
                    if (_OneItemMenuDataList != null)
                    {
                        for (int i = 0; i < _OneItemMenuDataList.Count; i++)
                        {
                            OneItemMenuMaster _ItemMenuMaster = new OneItemMenuMaster();
                            _ItemMenuMaster = _OneItemMenuDataList[i].OneItemMenuMasterItem;
                            // A dish entry without a master adds no rows at all, not even a header
                            // or trailer.
                            if (_ItemMenuMaster != null)
                            {
                                DataRow dr = _Table.NewRow();
                                dr["TimeID"] = 0;
                                dr["OneItemMenuMaterialMasterID"] = 0;
                                dr["OneItemMenuMasterID"] = _OneItemMenuDataList[i].OneItemMenuMasterID;
                                dr["Order"] = 0;
                                // The ★ marker here, and the blank food number of the trailer row,
                                // are the values the totalling loop skips.
                                dr["FoodNumber"] = "★";
                                dr["FoodName"] = _ItemMenuMaster.Name;
                                dr["QuantityConsumed"] = "";
                                dr["StandardQty"] = "";
                                dr["StandardUnit"] = "";
                                dr["Parenthesis"] = "";
                                dr["GroupName"] = "";
                                dr["EditStatus"] = 0;
                                dr["ItemMenuID"] = 0;
                                dr["FoodId"] = 0;
                                dr["DispUnit"] = "";
                                dr["PerUnit"] = "";
                                _Table.Rows.Add(dr);
                                List<OneItemMenuMeterialMaster> _OneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>();
                                _OneItemMenuMeterialMasterList = _ItemMenuMaster.ObjOneItemMenuMeterialMaster;
                                if (_OneItemMenuMeterialMasterList != null)
                                {
                                    for (int j = 0; j < _OneItemMenuMeterialMasterList.Count; j++)
                                    {
                                        DataRow dr1 = _Table.NewRow();
                                        dr1["TimeID"] = 0;
                                        dr1["OneItemMenuMaterialMasterID"] = _OneItemMenuMeterialMasterList[j].OneItemMenuMaterialMasterID;
                                        dr1["OneItemMenuMasterID"] = _OneItemMenuMeterialMasterList[j].OneItemMenuMasterID;
                                        dr1["Order"] = _OneItemMenuMeterialMasterList[j].OrderNo;
                                        dr1["FoodNumber"] = _OneItemMenuMeterialMasterList[j].FoodNumber;
                                        dr1["FoodName"] = _OneItemMenuMeterialMasterList[j].IngredientName;
                                        dr1["QuantityConsumed"] = _OneItemMenuMeterialMasterList[j].QuantityConsumed;
                                        int standardUnitID = _OneItemMenuMeterialMasterList[j].StandardUnitID;
                                        // The first row of the unit lookup gives column 1 as
                                        // StandardQty and column 0 as StandardUnit. With no rows,
                                        // both columns keep the table's default value.
                                        DataTable ObjDataTable = StandardUnitManager.GetQtyDetails(pGroupCode, standardUnitID);
                                        if (ObjDataTable.Rows.Count > 0)
                                        {
                                            dr1["StandardQty"] = System.Convert.ToString(ObjDataTable.Rows[0][1]);
                                            dr1["StandardUnit"] = System.Convert.ToString(ObjDataTable.Rows[0][0]);
                                        }
                                        dr1["Parenthesis"] = _OneItemMenuMeterialMasterList[j].Parenthesis;
                                        dr1["GroupName"] = _OneItemMenuMeterialMasterList[j].GroupName;
                                        dr1["EditStatus"] = 0;
                                        // Ingredient rows carry the meal entry's ItemMenuID,
                                        // whereas the dish loader writes the master id here.
                                        dr1["ItemMenuID"] = _OneItemMenuDataList[i].ItemMenuID;
                                        dr1["FoodId"] = FoodIngredientManager.GetFoodId(_OneItemMenuMeterialMasterList[j].FoodNumber);
                                        dr1["DispUnit"] = "";
                                        dr1["PerUnit"] = "";
                                        _Table.Rows.Add(dr1);
                                    }
                                }

                                // The trailer row closes the dish block and is keyed by the
                                // master's own id.
                                DataRow dr2 = _Table.NewRow();
                                dr2["TimeID"] = 0;
                                dr2["OneItemMenuMaterialMasterID"] = 0;
                                dr2["OneItemMenuMasterID"] = _ItemMenuMaster.OneItemMasterID;
                                dr2["Order"] = 0;
                                dr2["FoodNumber"] = "";
                                dr2["FoodName"] = "";
                                dr2["QuantityConsumed"] = "";
                                dr2["StandardQty"] = "";
                                dr2["StandardUnit"] = "";
                                dr2["Parenthesis"] = "";
                                dr2["GroupName"] = "";
                                dr2["EditStatus"] = 0;
                                dr2["ItemMenuID"] = 0;
                                dr2["FoodId"] = 0;
                                dr2["DispUnit"] = "";
                                dr2["PerUnit"] = "";
                                _Table.Rows.Add(dr2);
                            }


                        }
                    }
                    // A found meal always gets a table, even when its dish list is null, in which
                    // case the table has no rows.
                    rListDataTable.Add(_Table);
                    rListMealMenuMaster.Add(_OneMealMenuMaster);
                }

            }
            return 1;
            #endregion
        }
        /// <summary>1品の献立汎化取得</summary>
        private int Get_OneItemData(string pGroupCode, List<int> listItemMenuMasterId, ref List<OneItemMenuMaster> rListItemMenuMaster, ref List<DataTable> rListDataTable)
        {
            #region 本処理
            // Builds one table per dish id, with a ★ header, one row per ingredient and a blank
            // trailer row. The master is added in the same step as its table, and ids that are not
            // found add to neither list, so dataTable[i] and listItemMenuMaster[i] refer to the
            // same dish.
            rListItemMenuMaster = new List<OneItemMenuMaster>();
            rListDataTable = new List<DataTable>();
            foreach (int _MenuId in listItemMenuMasterId)
            {
                OneItemMenuMaster _OneItemMenuMaster = OneItemMenuMasterManager.GetItem(pGroupCode, _MenuId);
                DataTable _Table = FoodMenuPlannerDayService.CreateTable(TableName.ItemMenuData.ToString());
                if (_OneItemMenuMaster != null)
                {

                    DataRow dr = _Table.NewRow();
                    dr["TimeID"] = 0;
                    dr["OneItemMenuMaterialMasterID"] = 0;
                    dr["OneItemMenuMasterID"] = _OneItemMenuMaster.OneItemMasterID;
                    dr["Order"] = 0;
                    dr["FoodNumber"] = "★";
                    dr["FoodName"] = _OneItemMenuMaster.Name;
                    dr["QuantityConsumed"] = "";
                    dr["StandardQty"] = "";
                    dr["StandardUnit"] = "";
                    dr["Parenthesis"] = "";
                    dr["GroupName"] = "";
                    dr["EditStatus"] = 0;
                    dr["ItemMenuID"] = 0;
                    dr["FoodId"] = 0;
                    dr["DispUnit"] = "";
                    dr["PerUnit"] = "";
                    _Table.Rows.Add(dr);
                    List<OneItemMenuMeterialMaster> _OneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>();
                    // A null ingredient list still produces the header and trailer rows, so the
                    // dish appears with no ingredients.
                    _OneItemMenuMeterialMasterList = _OneItemMenuMaster.ObjOneItemMenuMeterialMaster;
                    if (_OneItemMenuMeterialMasterList != null)
                    {
                        for (int j = 0; j < _OneItemMenuMeterialMasterList.Count; j++)
                        {
                            DataRow dr1 = _Table.NewRow();
                            dr1["TimeID"] = 0;
                            dr1["OneItemMenuMaterialMasterID"] = _OneItemMenuMeterialMasterList[j].OneItemMenuMaterialMasterID;
                            dr1["OneItemMenuMasterID"] = _OneItemMenuMeterialMasterList[j].OneItemMenuMasterID;
                            dr1["Order"] = _OneItemMenuMeterialMasterList[j].OrderNo;
                            dr1["FoodNumber"] = _OneItemMenuMeterialMasterList[j].FoodNumber;
                            dr1["FoodName"] = _OneItemMenuMeterialMasterList[j].IngredientName;
                            dr1["QuantityConsumed"] = _OneItemMenuMeterialMasterList[j].QuantityConsumed;
                            int standardUnitID = _OneItemMenuMeterialMasterList[j].StandardUnitID;
                            // This is the same unit lookup as in the meal loader; both unit
                            // columns stay unset when no unit row is found.
                            DataTable ObjDataTable = StandardUnitManager.GetQtyDetails(pGroupCode, standardUnitID);
                            if (ObjDataTable.Rows.Count > 0)
                            {
                                dr1["StandardQty"] = System.Convert.ToString(ObjDataTable.Rows[0][1]);
                                dr1["StandardUnit"] = System.Convert.ToString(ObjDataTable.Rows[0][0]);
                            }
                            dr1["Parenthesis"] = _OneItemMenuMeterialMasterList[j].Parenthesis;
                            dr1["GroupName"] = _OneItemMenuMeterialMasterList[j].GroupName;
                            dr1["EditStatus"] = 0;
                            // For a single dish, ItemMenuID is the dish master id.
                            dr1["ItemMenuID"] = _OneItemMenuMaster.OneItemMasterID;
                            dr1["FoodId"] = FoodIngredientManager.GetFoodId(_OneItemMenuMeterialMasterList[j].FoodNumber);
                            dr1["DispUnit"] = "";
                            dr1["PerUnit"] = "";
                            _Table.Rows.Add(dr1);
                        }
                    }

                    DataRow dr2 = _Table.NewRow();
                    dr2["TimeID"] = 0;
                    dr2["OneItemMenuMaterialMasterID"] = 0;
                    dr2["OneItemMenuMasterID"] = _OneItemMenuMaster.OneItemMasterID;
                    dr2["Order"] = 0;
                    dr2["FoodNumber"] = "";
                    dr2["FoodName"] = "";
                    dr2["QuantityConsumed"] = "";
                    dr2["StandardQty"] = "";
                    dr2["StandardUnit"] = "";
                    dr2["Parenthesis"] = "";
                    dr2["GroupName"] = "";
                    dr2["EditStatus"] = 0;
                    dr2["ItemMenuID"] = 0;
                    dr2["FoodId"] = 0;
                    dr2["DispUnit"] = "";
                    dr2["PerUnit"] = "";
                    _Table.Rows.Add(dr2);
                    rListDataTable.Add(_Table);
                    rListItemMenuMaster.Add(_OneItemMenuMaster);
                }
            }
            return 1;
            #endregion
        }
        #endregion

        /// <summary>一日栄養統計グラフ出力</summary>
        private void Sf_一日栄養成分統計グラフ出力(BalanceTargetData BTaget, DateTime rDay1, DateTime rDay2)
        {
            #region 本処理
            //------対象年月日
            this.pv_一日栄養成分統計グラフ.Cells[3, 10].Value = rDay1;
            // The two dates go to row 3. Target values are written only when balanceTargetCode is
            // not 0, so with no target chosen the target cells keep whatever the sheet already
            // holds.
            this.pv_一日栄養成分統計グラフ.Cells[3, 13].Value = rDay2;
            //------ミネラル
            if (balanceTargetCode != 0)
            {   //-----指定なし以外
                // Rows 8 to 20 of column 9 take the mineral and vitamin targets, one nutrient per
                // row.
                this.pv_一日栄養成分統計グラフ.Cells[8, 9].Value = BTaget.Potassium;//-----カリウム
                this.pv_一日栄養成分統計グラフ.Cells[9, 9].Value = BTaget.Magnesium;//-----マグネシウム
                this.pv_一日栄養成分統計グラフ.Cells[10, 9].Value = BTaget.Phosphorus;//-----リン
                this.pv_一日栄養成分統計グラフ.Cells[11, 9].Value = BTaget.Zinc;//-----亜鉛
                this.pv_一日栄養成分統計グラフ.Cells[12, 9].Value = BTaget.Copper;//-----銅
                //------ビタミン類
                this.pv_一日栄養成分統計グラフ.Cells[13, 9].Value = BTaget.VitaminD;//-----ビタミンＤ
                this.pv_一日栄養成分統計グラフ.Cells[14, 9].Value = BTaget.TocopherolAlpha;//-----αトコフェロール
                this.pv_一日栄養成分統計グラフ.Cells[15, 9].Value = BTaget.VitaminK;//-----ビタミンＫ
                this.pv_一日栄養成分統計グラフ.Cells[16, 9].Value = BTaget.Niacin;//-----ナイアシン
                this.pv_一日栄養成分統計グラフ.Cells[17, 9].Value = BTaget.VitaminB6;//-----ビタミンＢ６
                this.pv_一日栄養成分統計グラフ.Cells[18, 9].Value = BTaget.VitaminB12;//-----ビタミンＢ１２
                this.pv_一日栄養成分統計グラフ.Cells[19, 9].Value = BTaget.FolicAcid;//-----葉酸
                this.pv_一日栄養成分統計グラフ.Cells[20, 9].Value = BTaget.PantothenicAcid;//-----パントテン酸
                //-----摂取基準
                this.pv_一日栄養成分統計グラフ.Cells[28, 3].Value = BTaget.Calorie;//----エネルギー
                // Row 28, columns 3 to 14, holds the intake targets in a single row.
                this.pv_一日栄養成分統計グラフ.Cells[28, 4].Value = BTaget.Protein;//-----たんぱく質
                this.pv_一日栄養成分統計グラフ.Cells[28, 5].Value = BTaget.Sodium;//-----ナトリウム
                this.pv_一日栄養成分統計グラフ.Cells[28, 6].Value = BTaget.Calcium;//-----カルシウム
                this.pv_一日栄養成分統計グラフ.Cells[28, 7].Value = BTaget.Iron;//-----鉄
                this.pv_一日栄養成分統計グラフ.Cells[28, 8].Value = BTaget.RetinolEquivalance;//-----レチノール当量
                this.pv_一日栄養成分統計グラフ.Cells[28, 9].Value = BTaget.VitaminB1;//-----ビタミンＢⅠ
                this.pv_一日栄養成分統計グラフ.Cells[28, 10].Value = BTaget.VitaminB2;//-----ビタミンＢⅡ
                this.pv_一日栄養成分統計グラフ.Cells[28, 11].Value = BTaget.VitaminC;//-----ビタミンＣ
                this.pv_一日栄養成分統計グラフ.Cells[28, 12].Value = BTaget.Cholestrol;
                this.pv_一日栄養成分統計グラフ.Cells[28, 13].Value = BTaget.DietaryFiberGross;//-----食物繊維総量
                this.pv_一日栄養成分統計グラフ.Cells[28, 14].Value = BTaget.SaltSuitableQuantity;//-----食塩相当量
            }
            #endregion
        }


        /// <summary> 栄養成分統計グラフ出力</summary>
        private void Sf_栄養成分統計グラフ出力(BalanceTargetData BTaget, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodIngredientFatty, FoodIngredientAmino rFoodIngredientAmino, FoodIngredientCar rFoodIngredientCar, DateTime rDay1, DateTime rDay2)
        {
            #region 本処理 脂質の充足率を追加した
            //------対象年月日
            this.pv_栄養成分統計グラフ.Cells[3, 14].Value = rDay1;
            // Writes the date range, then the ratios and per-menu averages computed from the
            // totals passed in. Every average divides by the number of entries in listMenuID; with
            // an empty list, the double division gives an infinite or NaN value rather than an
            // exception.
            this.pv_栄養成分統計グラフ.Cells[3, 16].Value = rDay2;
            //-----------三大熱量栄養素分析
            string tmp1 = "";
            // GetVariousRateRitu fills all fourteen strings, but only tmp1, tmp2, tmp4, tmp5,
            // tmp8, tmp9, tmp13 and tmp14 are written to the sheet.
            string tmp2 = "";
            string tmp3 = "";
            string tmp4 = "";
            string tmp5 = "";
            string tmp6 = "";
            string tmp7 = "";

            string tmp8 = "";
            string tmp9 = "";
            string tmp10 = "";
            string tmp11 = "";
            string tmp12 = "";
            string tmp13 = "";
            string tmp14 = "";

            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRateRitu(rFoodIngredientTomato,rFoodIngredientFatty,
                ref tmp1,ref tmp2,ref tmp3,ref tmp4,ref tmp5,ref tmp6,ref tmp7, ref tmp8, ref tmp9, ref tmp10, ref tmp11, ref tmp12, ref tmp13, ref tmp14);
            // The three macronutrient targets follow the same not-0 rule, but the fill rates below
            // are written in every case.
            if (balanceTargetCode != 0)
            {   //-----指定なし以外
                this.pv_栄養成分統計グラフ.Cells[22, 3].Value = BTaget.Protein;//-----基準タンパク質
                this.pv_栄養成分統計グラフ.Cells[22, 4].Value = BTaget.Fat;//-----基準脂質
                this.pv_栄養成分統計グラフ.Cells[22, 5].Value = BTaget.Carbohydrate;//-----基準炭水化物
            }
            this.pv_栄養成分統計グラフ.Cells[23, 3].Value = tmp8;//-----充足率たんぱく質
            this.pv_栄養成分統計グラフ.Cells[23, 4].Value = tmp9;//-----充足率　脂質
            this.pv_栄養成分統計グラフ.Cells[23, 9].Value = tmp4;//-----充足率　炭水化物G13
            this.pv_栄養成分統計グラフ.Cells[23, 10].Value = tmp5;//-----充足率　炭水化物H13
            // Fatty acid amounts are averaged per menu and rounded to two places: 12.6 over 3
            // menus gives 4.2.
            this.pv_栄養成分統計グラフ.Cells[26, 10].Value = MathService.Round(rFoodIngredientFatty.FattyAcidPolyvalence / this.listMenuID.Count, 2);//-----多価不飽和脂肪酸
            this.pv_栄養成分統計グラフ.Cells[26, 11].Value = MathService.Round(rFoodIngredientFatty.FattyAcidSaturation / this.listMenuID.Count, 2);//-----飽和脂肪酸
            this.pv_栄養成分統計グラフ.Cells[29, 10].Value = MathService.Round(Convert.ToDouble(tmp13) / this.listMenuID.Count,2) ;//-----n-6系脂肪酸
            this.pv_栄養成分統計グラフ.Cells[29, 11].Value = MathService.Round(Convert.ToDouble(tmp14) / this.listMenuID.Count,2) ;//-----n-3系脂肪酸
            //--------分岐鎖アミノ酸
            double tmpBranch = rFoodIngredientAmino.Valine / 117 + rFoodIngredientAmino.Leucine / 131 + rFoodIngredientAmino.Isoleucine / 131;
            //--------芳香族アミノ酸
            double tmpAroma = rFoodIngredientAmino.Phenylalanine / 165 + rFoodIngredientAmino.Thyrosin / 181;
            // Each amino acid amount is divided by its own constant and the results are summed;
            // the sum is then averaged per menu without rounding. For example, Valine 117, Leucine
            // 262 and Isoleucine 131 give 1 + 2 + 1 = 4, and 2 menus give 2.
            this.pv_栄養成分統計グラフ.Cells[22, 14].Value = (tmpBranch) / this.listMenuID.Count;//----分岐鎖アミノ酸
            this.pv_栄養成分統計グラフ.Cells[22, 15].Value = (tmpAroma) / this.listMenuID.Count;//----芳香族アミノ酸
            //---------塩素酸＆ミネラル分析
            this.pv_栄養成分統計グラフ.Cells[29, 2].Value = tmp1;//-----塩素酸  NaC
            // The two ratio strings go to row 29 exactly as returned, with no averaging.
            this.pv_栄養成分統計グラフ.Cells[29, 4].Value = tmp2;//-----ミネラル比  Ca x Mg / P
            #endregion
        }
    }
}
