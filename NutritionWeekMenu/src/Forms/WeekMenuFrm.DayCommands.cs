/*
 * Handles per-day work on the week menu grid, where each of the seven days (ColNo 0 to 6) has its
 * own block of GRD_COL columns and the per-day arrays scrapageRate, weightChangeRate, noOfPersons,
 * dayId and updateChk are indexed by ColNo. GetItemList turns one meal section of a day into dish
 * objects that carry their ingredient lists. MealDeleteRow clears such a section. CopyItem and
 * CopyDay flatten grid cells into string lists held in form fields, and PestDay writes a copied
 * day back into another block, so CopyDay must run before PestDay. SearchDay loads a stored day
 * menu into a block, and InsertDay validates, confirms and saves one day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService.Forms;
using NutritionSearchForm;
using NutritionService;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm : System.Windows.Forms.Form
    {
        /// <summary>パラメータの献立の食材リストを返す</summary>
        /// <param name="Row">同じ食事区分の最も上の行を示すため</param>
        /// <param name="Col">メニュー表なので対象となる日付の始まり列（00～06）</param>
        /// <param name="ColNo">メニュー表なので対象となる日付</param>
        /// <returns>パラメータの献立の食材リスト</returns>
        public List<NutritionService.BObject.OneItemMenuData> GetItemList(string pGroupCode, int Row, int Col, int ColNo)
        {
            // These starting objects are what ingredient rows attach to and add if they appear
            // before any ★-style dish header row in the section.
            OneItemMenuData data = new OneItemMenuData();
            OneItemMenuMaster master = new OneItemMenuMaster();
            OneItemMenuMeterialMaster mateMaster = new OneItemMenuMeterialMaster();
            List<OneItemMenuData> oneItemMenuDataList = new List<OneItemMenuData>();
            // Running 1-based order number given to each dish header in the order it is met.
            int Chk = 1; 
            // The meal category of the given row decides the section: MealTopRow and MealLastRow
            // look up the first and last rows that share this category, and the loop scans that
            // range inclusively.
            string mealKbn = System.Convert.ToString(grdFoodList.GetData(Row, COL_TIME));
            int i = MealTopRow(Row, Col, mealKbn);
            int k = MealLastRow(Row, Col, mealKbn, true);
            for (int r = k, s = i; s <= r; s++)
            {
                if (grdFoodList.Rows[s][Col + COL_FOODNO] != null)
                {
                    // A row whose food-number cell holds the ITEM_MENU_NAME_STAR marker is a dish
                    // header and starts a new master. The ingredient rows below it are appended to
                    // that master until a blank food-number row ends the dish.
                    if (grdFoodList.Rows[s][Col + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
                    {
                        master = new OneItemMenuMaster();
                        // The dish's master ID is read from the hidden data-ID column and the dish
                        // name from the food-name column of the same row.
                        master.OneItemMasterID = NMService.ConvertToInt(grdFoodList.GetData(s, Col + COL_ITEM_DATAID).ToString());
                        master.Name = grdFoodList.GetData(s, Col + COL_FOODNAME).ToString();
                        if (master.OneItemMasterID > 0)
                        {
                            //無効フラグを表示フラグに変換
                            OneItemMenuMaster objOneItemMenuMaster = OneItemMenuMasterManager.GetItem(pGroupCode, master.OneItemMasterID);
                            if (objOneItemMenuMaster == null)
                            {
                                master.DisplayFlag = false;
                            }
                            else
                            {
                                master.DisplayFlag = objOneItemMenuMaster.DisplayFlag;
                            }
                        }
                        else
                        {
                            master.DisplayFlag = false;
                        }
                        // The value set here is the one the master keeps: true only when the
                        // group-mark cell holds exactly "●", otherwise false.
                        if (Convert.ToString(grdFoodList.Rows[s][Col + COL_GROUP_WAK]).ToString() == "●")
                        {
                            master.DisplayFlag = true;
                        }
                        else
                        {
                            master.DisplayFlag = false;
                        }
                        //人数が少数の場合Convert.ToInt32(noOfPersons[ColNo])で計算ができない;
                        if (noOfPersons[ColNo] < 1)
                        {
                            master.NoOfPersons = Convert.ToInt32((-1) / noOfPersons[ColNo]);
                        }
                        else
                        {
                            master.NoOfPersons = Convert.ToInt32(noOfPersons[ColNo]);
                        }
                        data = new OneItemMenuData();
                        data.ItemMenuID = 0;
                        data.OneItemMenuMasterItem = master;
                        // The order number goes on the dish wrapper, not on the master. Chk only
                        // advances on header rows, so dishes are numbered 1, 2, 3 within the
                        // section.
                        data.OrderNo = Chk;
                        Chk++;
                        //次の行が空の場合（食材が続かない場合）に追加;
                        if (grdFoodList.Rows[s + 1][Col + COL_FOODNO] == null)
                        {
                            oneItemMenuDataList.Add(data);
                        }
                        else
                        {
                            if (grdFoodList.Rows[s + 1][Col + COL_FOODNO].ToString().Trim().Length == 0)
                            {
                                oneItemMenuDataList.Add(data);
                            }
                        }
                    }
                    else
                    {
                        // Rows with a blank food number are separators and are skipped. Only
                        // non-blank rows become ingredients of the current master.
                        if (grdFoodList.Rows[s][Col + COL_FOODNO].ToString().Trim().Length > 0)
                        {
                            mateMaster = new OneItemMenuMeterialMaster();
                            mateMaster.OneItemMenuMaterialMasterID = 0;
                            mateMaster.FoodNumber = grdFoodList.GetData(s, Col + COL_FOODNO).ToString();
                            
                            if (grdFoodList.GetData(s, Col + COL_FOODNAME) != null)
                            {
                                // The name cell is passed through GetNameAllergy before it is
                                // stored, and a null cell gives an empty name.
                                mateMaster.IngredientName = GetNameAllergy(grdFoodList.GetData(s, Col + COL_FOODNAME).ToString());
                            }
                            else
                            {
                                mateMaster.IngredientName = "";
                            }
                            //グリッドの数量列が空白の場合;
                            if (grdFoodList.GetData(s, Col + COL_NUM) != null)
                            {
                                // Every "g" in the quantity text is removed and the result
                                // trimmed. So "12.5g" becomes "12.5" and is parsed as 12.5, while
                                // text that is still not numeric, or a null cell, gives 0.
                                string strNum = RemoveChar(grdFoodList.GetData(s, Col + COL_NUM).ToString(), "g","");
                                if (NMService.IsNumeric(strNum))
                                {
                                mateMaster.QuantityConsumed = Convert.ToDouble(strNum);
                                }
                                else
                                {
                                    mateMaster.QuantityConsumed = 0;
                                }
                            }
                            else
                            {
                                mateMaster.QuantityConsumed = 0;
                            }
                            //数量の単位列がnull
                            string strStandUnit = "";
                            if (grdFoodList.GetData(s, Col + COL_STAN_NUM) != null)
                            {
                                strStandUnit = grdFoodList.GetData(s, Col + COL_STAN_NUM).ToString();
                            }
                            else
                            {
                                strStandUnit = "";
                            }
                            string selStandUnit = "";
                            if (grdFoodList.GetData(s, Col + COL_STAN_NUM) != null)
                            {
                                selStandUnit = grdFoodList.GetData(s, Col + COL_STAN_NUM).ToString();
                            }
                            else
                            {
                                selStandUnit = "";
                            }
                            int ret = StandardUnitManager.GetId(pGroupCode, strStandUnit, selStandUnit);
                            mateMaster.StandardUnitID = ret;
                            if (grdFoodList.GetData(s, Col + COL_GROUP_WAK) != null)
                            {
                                // The group-mark cell is kept as the ingredient's Parenthesis
                                // text, and the group-name cell as its GroupName, with empty
                                // strings when null.
                                mateMaster.Parenthesis = grdFoodList.GetData(s, Col + COL_GROUP_WAK).ToString();
                            }
                            else
                            {
                                mateMaster.Parenthesis = "";
                            }
                            if (grdFoodList.GetData(s, Col + COL_GROUP_NAME) != null)
                            {
                                mateMaster.GroupName = grdFoodList.GetData(s, Col + COL_GROUP_NAME).ToString();
                            }
                            else
                            {
                                mateMaster.GroupName = "";
                            }
                            //人数が少数の場合Convert.ToInt32(noOfPersons[ColNo])で計算ができない;
                            if (noOfPersons[ColNo] < 1)
                            {
                                mateMaster.NoOfPersons = Convert.ToInt32((-1) / noOfPersons[ColNo]);
                            }
                            else
                            {
                                mateMaster.NoOfPersons = Convert.ToInt32(noOfPersons[ColNo]);
                            }
                            // The ingredient list is created lazily on the first ingredient.
                            // OrderNo is then the list size plus one, giving 1, 2, 3 within each
                            // dish.
                            if (master.ObjOneItemMenuMeterialMaster == null)
                            {
                                master.ObjOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
                            }
                            mateMaster.OrderNo = (master.ObjOneItemMenuMeterialMaster.Count + 1);
                            master.ObjOneItemMenuMeterialMaster.Add(mateMaster);
                            //次の行が空の場合（食材が続かない場合）に追加;
                            if (grdFoodList.GetData(s + 1, Col + COL_FOODNO) == null)
                            {
                                oneItemMenuDataList.Add(data);
                            }
                            else
                            {
                                if (grdFoodList.GetData(s + 1, Col + COL_FOODNO).ToString().Trim().Length == 0)
                                {
                                    oneItemMenuDataList.Add(data);
                                }
                            }
                        }
                    }
                }
            }
            // The list holds one entry per completed dish, in grid order. It is empty when the
            // section has no food-number rows.
            return oneItemMenuDataList;
        }

        /// <summary>与えられた文字列から、余分な文字を除去して返します。</summary>
        /// <param name="word"> 変更対象の文字列 </param>
        /// <param name="character"> 除去文字 </param>
        /// <param name="replacechar"> 置換文字 </param>
        /// <returns> 除去後文字列 </returns>
        public static string RemoveChar(string word, string character, string replacechar)
        {
            // Replace removes every occurrence of the character, not just a trailing unit. For
            // example "1g2 g " with "g" becomes "12 " and then "12" after Trim. The trim runs even
            // when nothing was replaced.
            if (word.Contains(character))
            {
                word = word.Replace(character, replacechar);
            }
            word = word.Trim();
            return word;
        }

        /// <summary>食事区分の行を削除する</summary>
        /// <param name="Col">グリッド1行の始まりの列</param>
        /// <param name="ColNo">列00～06のどれか</param>
        private void MealDeleteRow(int Col, int ColNo)
        {
            // The meal category of the currently selected row defines the section. Every row from
            // its top row to its last row is cleared.
            string strTime = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));
            int i = MealTopRow(grdFoodList.Row, Col, strTime);
            for (int k = MealLastRow(grdFoodList.Row, Col, strTime, true), r = i; r <= k; r++)
            {
                // The clearing starts at Col + 1, so the first column of the day block keeps its
                // value, and it stops before Col + GRD_COL, the start of the next day.
                for (int j = Col + 1; j < Col + GRD_COL; j++)
                {
                    grdFoodList.Rows[r][j] = null;
                    // The food-number cell is left as an empty string rather than null.
                    // GetItemList treats both as a blank row.
                    if (j == Col + COL_FOODNO)
                    {
                        grdFoodList.Rows[r][j] = string.Empty;
                    }
                }
            }
        }

        /// <summary>グリッドの選択された行から、いくつかの列だけを選択する（複数の行で複数が別グループの列を扱うことは不可）</summary>
        /// <param name="Col">グリッド1行の始まりの列</param>
        /// <param name="ColNo">列00～06のどれか</param>
        private void CopyItem(int Col, int ColNo)
        {
            // Copies from the selected row down to the row returned by ItemLastRow. Each row adds
            // GRD_COL strings, starting at Col this time, so the list length is rows × GRD_COL.
            int Row = grdFoodList.Row;
            int counttt = ItemLastRow(Row, grdFoodList.Rows.Count, Col);
            // Each copy replaces the previous contents of the shared CopyItemList. Null cells
            // become "", so positions stay aligned for a later paste.
            CopyItemList.Clear();
            for (int i = Row; i <= counttt; i++)
            {
                for (int j = Col; j < (Col + GRD_COL); j++)
                {
                    if (grdFoodList.Rows[i][j] != null)
                    {
                        CopyItemList.Add(grdFoodList.Rows[i][j].ToString());
                    }
                    else
                    {
                        CopyItemList.Add("");
                    }
                }
            }
        }

        /// <summary>1日分のコピー</summary>
        /// <param name="ColNo">00～06</param>
        private void CopyDay(int ColNo)
        {
            //その列にあるメニュー名、日付を一時的に保持;
            switch (ColNo)
            {
                case 0:
                    CopyDayMenuName = txtMenuName1.Text;
                    CopyDayDate = (DateTime)dtMenuDate1.Value;
                    // SelectedValue is converted through its string form to an int food-kind code,
                    // which PestDay later assigns back to the target combo box.
                    CopuDayKind = Convert.ToInt32(cboFoodKind1.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
                case 1:
                    CopyDayMenuName = txtMenuName2.Text;
                    CopyDayDate = (DateTime)dtMenuDate2.Value;
                    CopuDayKind = Convert.ToInt32(cboFoodKind2.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
                case 2:
                    CopyDayMenuName = txtMenuName3.Text;
                    CopyDayDate = (DateTime)dtMenuDate3.Value;
                    CopuDayKind = Convert.ToInt32(cboFoodKind3.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
                case 3:
                    CopyDayMenuName = txtMenuName4.Text;
                    CopyDayDate = (DateTime)dtMenuDate4.Value;
                    CopuDayKind = Convert.ToInt32(cboFoodKind4.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
                case 4:
                    CopyDayMenuName = txtMenuName5.Text;
                    CopyDayDate = (DateTime)dtMenuDate5.Value;
                    CopuDayKind = Convert.ToInt32(cboFoodKind5.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
                case 5:
                    CopyDayMenuName = txtMenuName6.Text;
                    CopyDayDate = (DateTime)dtMenuDate6.Value;
                    CopuDayKind = Convert.ToInt32(cboFoodKind6.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
                case 6:
                    CopyDayMenuName = txtMenuName7.Text;
                    CopyDayDate = (DateTime)dtMenuDate7.Value;
                    CopuDayKind = Convert.ToInt32(cboFoodKind7.SelectedValue.ToString());
                    CopyDayScrapageRate = scrapageRate[ColNo];
                    CopyDayWeightChangeRate = weightChangeRate[ColNo];
                    CopyDayOfPersons = noOfPersons[ColNo];
                    break;
            }
            CopyDayList.Clear();

            // Row 0 is skipped and every later row is copied. For example, if GRD_COL were 10, day
            // 2 would read columns 20 to 29 of each row, appended row by row to CopyDayList.
            for (int i = 1; i < grdFoodList.Rows.Count; i++)//全列全行の横方向;
            {
                for (int j = ColNo * GRD_COL; j < (ColNo * GRD_COL) + GRD_COL; j++)
                {
                    if (grdFoodList.Rows[i][j] != null)
                    {
                        CopyDayList.Add(grdFoodList.Rows[i][j].ToString());
                    }
                    else
                    {
                        CopyDayList.Add("");
                    }
                }
            }
        }

        /// <summary>その1日のメニューを選択したタブに貼り付ける</summary>
        /// <param name="ColNo">00～06</param>
        private void PestDay(int ColNo)
        {
            //コピーしたものを貼り付けできるように日付とメニュー名をコピー、メニュー名は被らない名前をつける;

            string CopyName = CopyDayMenuName + "コピー1";
            // Builds a menu name that no day box already shows. The first try is name + "コピー1",
            // then "コピー2", "コピー3" and so on. For example, if one box already holds "朝食コピー1", the
            // pasted day gets "朝食コピー2".
            int ia = 2;
            while (txtMenuName1.Text == CopyName || txtMenuName2.Text == CopyName ||
                txtMenuName3.Text == CopyName || txtMenuName4.Text == CopyName ||
                txtMenuName5.Text == CopyName || txtMenuName6.Text == CopyName ||
                txtMenuName7.Text == CopyName)
            {
                CopyName = CopyDayMenuName + "コピー" + ia;
                ia++;
            };

            switch (ColNo)
            {
                case 0:
                    txtMenuName1.Text = CopyName;
                    // The stored DateTime is cast to the GrapeCity DateTimeEx type that the date
                    // control's Value property takes.
                    dtMenuDate1.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind1.SelectedValue = CopuDayKind;
                    break;
                case 1:
                    txtMenuName2.Text = CopyName;
                    dtMenuDate2.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind2.SelectedValue = CopuDayKind;
                    break;
                case 2:
                    txtMenuName3.Text = CopyName;
                    dtMenuDate3.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind3.SelectedValue = CopuDayKind;
                    break;
                case 3:
                    txtMenuName4.Text = CopyName;
                    dtMenuDate4.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind4.SelectedValue = CopuDayKind;
                    break;
                case 4:
                    txtMenuName5.Text = CopyName;
                    dtMenuDate5.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind5.SelectedValue = CopuDayKind;
                    break;
                case 5:
                    txtMenuName6.Text = CopyName;
                    dtMenuDate6.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind6.SelectedValue = CopuDayKind;
                    break;
                case 6:
                    txtMenuName7.Text = CopyName;
                    dtMenuDate7.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)CopyDayDate;
                    cboFoodKind7.SelectedValue = CopuDayKind;
                    break;
            }
            // The target day takes the source day's rates and head count. Its dayId is set to 0,
            // so the pasted day carries no stored day ID, unlike a day loaded by SearchDay.
            if (ColNo >= 0 && ColNo < 7)
            {//ここの数値は通常タブの0から6を示す;
                this.scrapageRate[ColNo] = this.CopyDayScrapageRate;
                this.weightChangeRate[ColNo] = this.CopyDayWeightChangeRate;
                this.noOfPersons[ColNo] = this.CopyDayOfPersons;
                this.dayId[ColNo] = 0;
            }
            // ib walks the flat copied list and ic is the grid row, starting at 1 to match
            // CopyDay. Each pass writes GRD_COL values into one row of the target day block, in
            // the same row-major order they were read.
            int ib = 0;
            int ic = 1;
            while (ib < this.CopyDayList.Count)
            { 
                // When the copied day has more rows than the grid, the row count is raised so that
                // row ic exists. Rows below the copied range keep whatever the target day held.
                if (ic >= grdFoodList.Rows.Count)
                {
                    grdFoodList.Rows.Count = ic + 1;
                }
                for (int j = ColNo * GRD_COL; j < (ColNo * GRD_COL) + GRD_COL; j++)
                {
                    grdFoodList.Rows[ic][j] = this.CopyDayList[ib];
                    ib++;
                }
                ic++;
            }
        }           

        /// <summary>1日のメニュー検索して画面のパラメータに設定する</summary>
        /// <param name="ColNo">00～06</param>
        private void SearchDay(int Col,int ColNo)
        {
            // Opens the search dialog modally in day-menu mode. A DayMenuID above 0 after it
            // closes means the user chose a menu.
            NutritionSearch search = new NutritionSearch();
            search.SearchMenuType = NutritionService.Enums.SearchType.DayMenu;
            search.ShowDialog();

            if (search.DayMenuID > 0)//選択した場合;
            {
                // updateChk marks unsaved edits for this day. The user must confirm discarding
                // them, and declining leaves the day untouched.
                if (this.updateChk[ColNo])
                {                 
                    if (!DisplayMessage.ShowDialogMessage(0, "C3510", NutritionService.Enums.MessageType.Confirm))
                    {
                        search.Dispose();
                        return;
                    }
                }

                // The day block is cleared before SetDayMenu fills it from the chosen menu. The
                // day then records that menu's ID and is marked as having no unsaved changes.
                this.DayDeleteRow(Col, ColNo);                

                SetDayMenu(search.DayMenuID, ColNo);
               
                this.dayId[ColNo] = search.DayMenuID;
                this.updateChk[ColNo] = false;
            }
            search.Dispose();
        }


        /// <summary>1日分のメニューの登録処理を行う</summary>
        /// <param name="ColNo">00～06</param>
        /// <returns>1以上：成功、-1：失敗、-2：中止した</returns>
        private int InsertDay(int Col, int ColNo)
        {
            // Any cell still being edited is committed first, so the checks below and MakeSaveData
            // see its value.
            grdFoodList.FinishEditing();
            bool isUpdate = false;            
            //メニュー表データの入力チェックを行う
            if (!ColDayDataChk(ColNo))
            {
                // A failed day-header check or a failed menu-detail check shows its message and
                // returns -2, the same code as a cancel, before anything is built or saved.
                DisplayMessage.ShowDialogMessage(0, "I2006", NutritionService.Enums.MessageType.Information);               
                return -2;
            }
            //献立データの入力チェックを行う
            if (!ColMeisaiChk(ColNo))
            {
                DisplayMessage.ShowDialogMessage(0, "I2007", NutritionService.Enums.MessageType.Information,"\n");
                return -2;
            }
            string menuName = "";//1日ごとのメニュー名;
            DateTime menuDate = DateTime.MinValue;//1日ごとの日付;
            int foodKind = 0;//献立区分;
            int ret = 0;//保存したメニューのID;

            menuName = GetDayMenuName(ColNo);
            menuDate = GetDayDate(ColNo);
            foodKind = GetDayFoodKind(ColNo);

            NutritionService.BObject.OneDayMenuData data = new NutritionService.BObject.OneDayMenuData();
            // MakeSaveData fills the day object from the grid and the form's remarks. A result
            // below 1 stops the save with -1.
            if (MakeSaveData(ref data, this.m_ReMarks, menuName, menuDate, foodKind, Col, ColNo) < 1)
            {
                return -1;
            }
            
            bool isValid = true;

            if (isValid)
            {
                int id = 0;
                //同じ献立区分かつ、同じメニュー名のメニューが過去に既に存在するかどうかを確認する
                int val = OneDayMenuDataManager.GetCountByMenuName(GroupCode, menuName, String.Format("{0:yyyy/MM/dd}", menuDate), foodKind, ref id);
                if (val > 0)
                {//データがあったら変数をtrueにする;
                    isUpdate = true;
                }

                // When a match exists, the user must confirm overwriting it, and the save then
                // targets that ID. Otherwise -1 as the ID marks the day as new.
                if (isUpdate)
                {//変数がtrueなら更新の確認を行い、キャンセルなら中止する;
                    if (!DisplayMessage.ShowDialogMessage(0, "C3001", NutritionService.Enums.MessageType.Confirm))
                    {
                        return -2;
                    }
                    data.OneDayMenuID = id;
                }
                else
                {
                    data.OneDayMenuID = -1;
                }
                //メニュー表を保存してもいいですか？;
                if (!DisplayMessage.ShowDialogMessage(0, "C3004", NutritionService.Enums.MessageType.Confirm))
                {
                    return -2;
                }

                ret = OneDayMenuDataManager.Save(GroupCode, data);

                // Only a positive result from Save records the new ID for this day and clears its
                // unsaved flag. A result of 0 or below is returned to the caller without a
                // message.
                if (ret > 0)
                {//保存の結果が１以上なら、保存が完了している;
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2008", NutritionService.Enums.MessageType.Information);
                    this.dayId[ColNo] = ret;
                    this.updateChk[ColNo] = false;
                }

                // dayMenuID is reset to 0 after every save attempt that reaches this point,
                // successful or not.
                dayMenuID = 0;
                return ret;
            }

            return -2;
        }


    }
}
