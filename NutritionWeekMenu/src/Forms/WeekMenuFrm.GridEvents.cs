/*
 * Handles mouse and keyboard events on the menu-detail grid grdFoodList, whose columns repeat in
 * day blocks. Each handler first gets the block's first column from GetColStart and its index from
 * GetColNo, then reads cells at that start plus a COL_ offset. Clicks and arrow-key moves decide
 * three things: whether a blank row opens the food search (FoodSech), whether the group-name cell
 * may be edited (GroupNameInChk), and which bracket choices the bracket column offers
 * (IsGroupNameExist, SetParanthesis). Entering a cell fills null number and quantity cells,
 * refreshes the single-item nutrients and sets the row's editability, while edit-mode key presses
 * filter input by column. A double-click turns the row into a per-person quantity, adjusted by
 * scrap and weight-change rates, and passes it to GridItemMatSelected.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm
        : Form
    {
        #region 献立詳細グリッドイベント

        #region 献立詳細グリッドCLICK
        /// <summary>
        /// 献立詳細グリッドCLICK時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_Click(object sender, EventArgs e)
        {
            // startCol is the first column of the day block under the cursor, and every cell below
            // is read at startCol plus a COL_ offset; col is that block's index and is passed on
            // to FoodSech.
            int startCol = this.GetColStart(), col = this.GetColNo();

            // A null ID cell ends the click at once, before any other check, so rows that were
            // never given an ID do nothing.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_ID] == null)
            {
                return;
            }
            //食品の入力を見つける
            int addFoodID = 0;

            if (this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_ID] == null)
            {
                addFoodID = 0;
            }
            else if (this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_ID].ToString().Length > 0)
            {
                // A non-empty ID must be integer text or Convert.ToInt32 throws; an empty string
                // leaves addFoodID at 0.
                addFoodID = Convert.ToInt32(this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_ID]);
            }

            //献立の区切り位置の場合は食品検索はしない。
            if (addFoodID == 0 && this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_FOODNO].ToString() == ITEM_MENU_NAME_STAR)
            {
                return;
            }

            //献立の区切り位置でD列にない場合は、食品検索はしない。
            if (addFoodID < 0)
            {
                return;
            }

            // Only a row with no ID and an empty food-number string, that is a blank row, reaches
            // the food search or quantity editing; the food-number cell must be non-null here
            // because ToString is called on it.
            if (addFoodID == 0
                && this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_FOODNO].ToString() == "")
            {

                // Header rows above Rows.Fixed and positions past the last row are left alone.
                if (this.grdFoodList.Row < this.grdFoodList.Rows.Fixed)
                {
                    //献立名行の場合は検索条件を表示しない
                    return;
                }
                else if (this.grdFoodList.Row >= this.grdFoodList.Rows.Count)
                {
                    return;
                }
                //献立グリッドの数量の場合
                if (this.GetColPoint() == COL_NUM)
                {
                    //数量が入力可能な状態かを判定する
                    if (Convert.ToString(this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO]) != ITEM_MENU_NAME_STAR
                        && Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row,
                                            startCol + COL_FOODNO)).Trim() != ""
                        && this.grdFoodList.GetData(this.grdFoodList.Row,
                                                    startCol + COL_FOODNO).ToString().Trim().Length > 0)
                    {
                        this.grdFoodList.StartEditing(this.grdFoodList.Row, startCol + COL_NUM);
                        this.isPointExist = false;
                    }
                }
                else
                {
                    // Any column other than the quantity column on a blank row opens the food
                    // search for that row; the blDirect flag passed by reference is not read
                    // afterwards.
                    bool blDirect = false;
                    FoodSech(this.grdFoodList.Row, startCol, col, ref blDirect);
                }
            }

            // Clicking the group-name cell starts its editor only when GroupNameInChk allows a
            // group name on the current row.
            if (this.grdFoodList.Col == startCol + COL_GROUP_NAME && this.GroupNameInChk(startCol))
            {
                this.grdFoodList.StartEditing(this.grdFoodList.Row, startCol + COL_GROUP_NAME);
            }

            // A click in the bracket column sets the row's editability and the bracket choices. It
            // uses the food name, the bracket already on the row and the group names above.
            if (this.grdFoodList.Col == startCol + COL_GROUP_WAK)
            {
                // Brackets are only handled on rows below row 1.
                if (this.grdFoodList.Row > 1)
                {
                    if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNAME] != null)
                    {
                        if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNAME].ToString().Trim().Length > 0)
                        {
                            // A row already marked with a start or end bracket is locked, so that
                            // mark cannot be changed from here.
                            if (Convert.ToString(this.grdFoodList[this.grdFoodList.Row, startCol + COL_GROUP_WAK]) == paranthesisStart
                                || Convert.ToString(this.grdFoodList[this.grdFoodList.Row, startCol + COL_GROUP_WAK]) == paranthesisEnd)
                            {
                                //括弧end,startの行
                                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = false;
                            }
                            else if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_GROUP_NAME] != null)
                            {
                                if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_GROUP_NAME].ToString().Trim().Length > 0)
                                {
                                    // A row that carries its own group name is locked in the
                                    // bracket column.
                                    this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = false;
                                }
                                else
                                {
                                    // With a blank group name on this row, an end bracket is
                                    // offered only if a group name exists between the nearest
                                    // menu-marker row above and this row; otherwise the bracket
                                    // cell is cleared.
                                    if (IsGroupNameExist(startCol))
                                    {
                                        this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;
                                        // ComboList belongs to the column, so every row in this
                                        // block's bracket column now offers only the end bracket.
                                        this.grdFoodList.Cols[startCol + COL_GROUP_WAK].ComboList = paranthesisEnd;

                                        // KeyUp replays this handler with KeyEventArgs after arrow
                                        // moves; the editor opens only for a real click, so moving
                                        // through cells with the keyboard does not open the
                                        // dropdown.
                                        if (!(e is KeyEventArgs))
                                        {
                                            this.grdFoodList.StartEditing();
                                        }
                                    }
                                    else
                                    {
                                        this.grdFoodList.SetData(this.grdFoodList.Row, startCol + COL_GROUP_WAK, "");
                                    }

                                }
                            }
                            else
                            {
                                // When the group-name cell is null, the row is opened for editing
                                // and SetParanthesis sets the bracket choices from the rows below.
                                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;
                                this.grdFoodList.StartEditing();

                                SetParanthesis(startCol);
                            }
                        }
                        else
                        {
                            if (this.grdFoodList.Row == 1)//始まりの場合
                            {
                                // This sets AllowEditing on the whole grid, not just the row, and
                                // both branches do the same.
                                this.grdFoodList.AllowEditing = false;
                            }
                            else
                            {
                                this.grdFoodList.AllowEditing = false;
                            }
                        }
                    }
                    //括弧設定
                    bool groupNameExistFlg = false;
                    // Walks up from the current row to row 1 looking for any non-blank group name;
                    // the bracket cell keeps its value only if one is found.
                    for (int i = this.grdFoodList.Row; i >= 1; i--)
                    {
                        if (this.grdFoodList.GetData(i, startCol + COL_GROUP_NAME) != null
                            && this.grdFoodList.GetData(i, startCol + COL_GROUP_NAME).ToString().Trim().Length > 0)
                        {
                            groupNameExistFlg = true;
                            break;
                        }
                    }
                    if (groupNameExistFlg == false) //今の行から一番上までの間にグループ名があるかチェック
                    {
                        this.grdFoodList.SetData(this.grdFoodList.Row, startCol + COL_GROUP_WAK, ""); //グループ名が無ければ括弧はwak_noとする。
                    }
                }

                // In the bracket column, a row whose food number is null or blank is locked in the
                // end, whatever was decided above.
                bool blFoodNoFlg = true;
                if (this.grdFoodList.GetData(this.grdFoodList.Row, startCol + COL_FOODNO) == null)
                {
                    blFoodNoFlg = false;
                }
                else if (this.grdFoodList.GetData(this.grdFoodList.Row, startCol + COL_FOODNO).ToString().Trim().Length == 0)
                {
                    blFoodNoFlg = false;
                }

                if (!blFoodNoFlg)
                {
                    this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = false;

                    // FinishEditing closes any editor that StartEditing opened above, so such a
                    // row never stays in edit mode.
                    this.grdFoodList.FinishEditing();
                }
            }
        }

        /// <summary>
        /// グループ編集可能判定
        /// </summary>
        private bool GroupNameInChk(int Col)
        {
            // Col is the block's start column. The result is true only when the current row holds
            // a food, is not a menu-marker row, has a next row with a food, and passes the rules
            // below; every unmatched branch leaves false. Example: row 4 is a marker, row 5 has a
            // food, and row 6 has a food with a blank group name, which gives true; a group name
            // on row 6 gives false.
            bool result = false;
            bool wakFlg = false;

            // A continuation or end bracket on the current row makes the result false through the
            // final else branch.
            if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK) != null)
            {
                //括弧はじまり,括弧おわりはつけない。
                if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK).ToString() == paranthesisCont
                    || this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK).ToString() == paranthesisEnd)
                {
                    wakFlg = true;
                }
                else
                {
                    wakFlg = false;
                }
            }

            //括弧記号ではない場合は、以降の処理で摘要のチェックを行う。
            if (!wakFlg)
            {
                //献立記号
                if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_FOODNO) != null)
                {
                    //献立記号
                    if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        //献立記号の場合には編集不可
                        result = false;
                    }
                    //食品がある
                    else if (this.grdFoodList.Row + 1 < this.grdFoodList.Rows.Count
                        && this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_FOODNO).ToString().Trim().Length > 0)
                    {
                        // Row + 1 exists (checked above); Row - 1 is read without a bounds check,
                        // so this relies on the current row having a row above it.
                        if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, Col + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            //一つ前の食品が献立記号の場合を判定
                            if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO) == null)
                            {
                                //null参照の場合は、編集不可
                                result = false;

                            }
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO).ToString().Trim().Length == 0)
                            {
                                //null参照でなくても入力がない場合は、編集不可
                                result = false;
                            }
                            //食品がある場合は、編集可
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO).ToString().Trim().Length > 0)
                            {
                                // Directly under a menu-marker row, a group name may start here
                                // only if the next row's group name is blank.
                                result = true;
                                //下の行の摘要欄に入力がある場合は、編集不可
                                if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_GROUP_NAME) != null
                                    && this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_GROUP_NAME).ToString().Trim().Length != 0)
                                {
                                    result = false;

                                }
                            }
                        }
                        //一つ前の食品が献立記号の場合以外
                        else if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, Col + COL_FOODNO).ToString() != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            // Away from a marker row, the next row must also hold a food.
                            if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO) == null)
                            {
                                //下の食品がnullの場合は、編集不可
                                result = false;
                            }
                            //下の食品がnull以外でも入力がない場合は、編集不可
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO).ToString().Trim().Length == 0)
                            {
                                result = false;
                            }
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, Col + COL_GROUP_NAME) == null)
                            {
                                //一つ前の摘要欄のがnullの場合
                                result = Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_GROUP_NAME)).Trim().Length == 0;
                            }
                            //一つ前の摘要欄に入力がある場合は、編集不可
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, Col + COL_GROUP_NAME).ToString().Trim().Length > 0)
                            {
                                // A group name on the previous row blocks a new one here. When
                                // that previous cell is null instead, the result depends only on
                                // the next row's group name being blank.
                                result = false;
                            }
                            //現在行にブレケット記号がある場合
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK) != null
                                && this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK).ToString().Trim().Length > 0)
                            {
                                //ブレケットが続きの場合
                                if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK).ToString() == paranthesisCont)
                                {
                                    result = false;
                                }
                                //ブレケットがクローズの場合
                                else if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK).ToString() == paranthesisEnd)
                                {
                                    result = false;
                                }
                                //ブレケットが開始の場合
                                else if (this.grdFoodList.GetData(this.grdFoodList.Row, Col + COL_GROUP_WAK).ToString() == paranthesisStart)
                                {
                                    // A start bracket on the current row allows editing; any other
                                    // bracket text leaves false.
                                    result = true;
                                }
                            }
                            //下の食品がある場合は編集可
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO) != null
                                && this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_FOODNO).ToString().Trim().Length > 0)
                            {
                                // With no bracket on the row, the last rule matches the one under
                                // a marker row: the row is editable unless the next row already
                                // has a group name.
                                result = true;
                                //下の摘要欄に入力がある場合
                                if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_GROUP_NAME) != null
                                    && this.grdFoodList.GetData(this.grdFoodList.Row + 1, Col + COL_GROUP_NAME).ToString().Trim().Length != 0)
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Rows carrying a continuation or end bracket end here.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 前方で一番初めにある献立記号行から、現在位置の範囲にグループ名があるかどうかチェック
        /// </summary>
        /// <param name="Col"></param>
        /// <returns></returns>
        private bool IsGroupNameExist(int Col)
        {
            // The search starts from row 1 when no menu-marker row is found at or above the
            // current row.
            int lastKondateLine = 1;
            bool existFlg = false;

            //会議１では記号の行が一番上であることが前提であったが、上に行が追加された場合のことに備え、献立記号を探すように修正。
            for (int i = this.grdFoodList.Row; i >= 1; i--)
            {
                // The upward search stops at the nearest row whose food number is the menu-marker
                // text.
                if (this.grdFoodList.GetData(i, Col + COL_FOODNO) != null
                    && this.grdFoodList.GetData(i, Col + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    lastKondateLine = i;
                    break;
                }
            }

            for (int i = this.grdFoodList.Row; i <= this.grdFoodList.Rows.Count - 1; i++)
            {
                if (this.grdFoodList.GetData(i, Col + COL_FOODNO) != null
                    && this.grdFoodList.GetData(i, Col + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    break;
                }
            }

            existFlg = false;
            // Scans from that marker row down to the row just above the current one, so the
            // current row's own group name is not counted. Example: a marker at row 3, current row
            // 7 and a group name on row 5 give true; a group name only on row 7 gives false.
            for (int i = lastKondateLine; i < this.grdFoodList.Row; i++)
            {
                if (this.grdFoodList[i, Col + COL_GROUP_NAME] != null
                    && this.grdFoodList[i, Col + COL_GROUP_NAME].ToString().Trim().Length > 0)
                {
                    existFlg = true;
                    break;
                }
            }
            return existFlg;
        }

        /// <summary>
        /// ブレケットの設定
        /// </summary>
        /// <param name="Col"></param>
        private void SetParanthesis(int Col)
        {
            // Scans the rows below the current one, up to the second-to-last row. Because
            // ComboList belongs to the column, any row there with no bracket or a continuation
            // bracket makes the whole column offer only the end bracket. If no row matches, the
            // list stays as it was.
            for (int i = this.grdFoodList.Row + 1; i < this.grdFoodList.Rows.Count - 1; i++)
            {
                if (this.grdFoodList[i, Col + COL_GROUP_WAK] == null
                    || this.grdFoodList[i, Col + COL_GROUP_WAK].ToString().Trim().Length == 0)
                {
                    //括弧の記号がない場合は、終わりの括弧を選択肢にする
                    this.grdFoodList.Cols[Col + COL_GROUP_WAK].ComboList = paranthesisEnd;
                }
                else if (this.grdFoodList[i, Col + COL_GROUP_WAK].ToString() == paranthesisCont)
                {
                    //下の行に「つづき」括弧の記号があった場合は、終わりの括弧を選択肢にする
                    this.grdFoodList.Cols[Col + COL_GROUP_WAK].ComboList = paranthesisEnd;
                }
            }
        }

        /// <summary>
        /// コンボボックスのドロップダウンを閉じた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_ComboCloseUp(object sender, RowColEventArgs e)
        {
            // Closing the dropdown commits the chosen value at once instead of waiting for the
            // user to leave the cell.
            this.grdFoodList.FinishEditing();
        }
        #endregion

        #region 献立詳細グリッドDOUBLECLICK
        /// <summary>
        /// 献立詳細グリッドをダブルクリックしたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// データの選択を行う
        /// </remarks>
        private void grdFoodList_DoubleClick(object sender, EventArgs e)
        {
            #region columncount
            // startCol locates the clicked day block; col indexes noOfPersons, scrapageRate and
            // weightChangeRate for that same block.
            int startCol = this.GetColStart(), col = this.GetColNo();
            #endregion
            string s = "";
            // Nothing is built unless a handler is attached to GridItemMatSelected.
            if (this.GridItemMatSelected != null)
            {
                //選択された食品の取得
                if (this.grdFoodList.Row > 0)
                {
                    string no = "";
                    int foodID = 0;
                    double quantity = 0;

                    // The ID, number and name are read only when the food-number cell is non-null;
                    // otherwise they stay 0 and empty, while the quantity below is still computed
                    // and sent.
                    if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO] != null)
                    {
                        // The food ID is read from the clicked day block, as the number and name are.
                        if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODID].ToString().Trim().Length > 0)
                        {
                            // The ID and name cells are read with ToString, so they must be
                            // non-null whenever the food number is; int.Parse needs the trimmed ID
                            // to be an integer.
                            foodID = int.Parse(this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODID].ToString().Trim());
                        }

                        //食品の場合
                        if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO].ToString().Trim().Length > 0)
                        {
                            no = this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO].ToString();
                        }
                        if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNAME].ToString().Trim().Length > 0)
                        {
                            s = this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNAME].ToString();

                            // With option OP047 on, one leading diamond mark is removed from the
                            // name before it is passed on; s is at least one character long here,
                            // so Substring(0, 1) stays in range.
                            if (OptionService.blOption[(int)OptionType.OP047IkoShokuhinChaneHyoji])
                                if (s.Substring(0, 1) == "◆")
                                    s = s.Substring(1);

                        }

                    }

                    if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_NUM] != null && this.grdFoodList[this.grdFoodList.Row, startCol + COL_NUM].ToString().Trim().Length > 0)
                    {
                        var c = ' ';
                        quantity = Convert.ToDouble(this.grdFoodList[this.grdFoodList.Row, startCol + COL_NUM].ToString().Replace('g', c));

                        //人数分の量を1人分にする
                        if (this.noOfPersons[col] > 1)
                        {
                            // The grid holds the amount for the block's number of persons, and
                            // dividing gives one person's share: 150 for 3 persons becomes 50.
                            // Counts of 1 or less leave the amount unchanged.
                            quantity /= this.noOfPersons[col];
                        }

                        //廃棄率・重量変化率を反映する
                        double scrapRate = 0;
                        double changeRate = 0;
                        double rate = 0;
                        // GetScrappageRate looks up the food's own scrap and weight-change rates
                        // by food number and fills them by reference. RetuCalc combines them with
                        // this block's rates into one multiplier for the per-person amount.
                        FoodIngredientManager.GetScrappageRate(ref scrapRate, ref changeRate, no);
                        rate = CalcService.RetuCalc(this.scrapageRate[col], this.weightChangeRate[col], scrapRate, changeRate);
                        quantity *= rate;
                    }
                    
                    // The row is handed to subscribers as a OneItemMenuMeterialMaster holding the
                    // ID, number, adjusted per-person quantity and display name.
                    OneItemMenuMeterialMaster foodInfo = new OneItemMenuMeterialMaster();
                    foodInfo.FoodID = foodID;
                    foodInfo.FoodNumber = no;
                    foodInfo.QuantityConsumed = quantity;
                    foodInfo.IngredientName = s;
                    this.GridItemMatSelected(foodInfo);
                }
            }
        }
        #endregion

        #region 献立詳細グリッドEnterCell
        /// <summary>
        /// 献立明細のグリッドでのEnterCellイベント処理	
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_EnterCell(object sender, EventArgs e)
        {
            int startCol = this.GetColStart(), col = this.GetColNo();

            // Cells in the fixed header rows or columns are ignored.
            if (this.grdFoodList.Row < this.grdFoodList.Rows.Fixed ||
                this.grdFoodList.Col < this.grdFoodList.Cols.Fixed)
            {
                return;
            }
            if (this.grdFoodList.Cols.Count < 5)
            {
                return;
            }

            // For a non-null cell on a row other than a menu-marker row, null number and quantity
            // cells become empty strings. This means the ToString calls in the click handler find
            // text there, and the single-item nutrient display is then refreshed.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][this.grdFoodList.Col] != null && Convert.ToString(this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO]) != ITEM_MENU_NAME_STAR)
            {
                if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO] == null)
                {
                    this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO] = "";
                }
                if (this.grdFoodList[this.grdFoodList.Row, startCol + COL_NUM] == null)
                {
                    this.grdFoodList[this.grdFoodList.Row, startCol + COL_NUM] = "";
                }

                this.GetSingleItemNutrient();
            }

            if (Convert.ToString(this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO]) == ITEM_MENU_NAME_STAR)
            {
                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = false;
            }
            // Editability follows the food number: Convert.ToString turns null into an empty
            // string, so a row with no food number is locked and any other row is opened.
            if (Convert.ToString(this.grdFoodList[this.grdFoodList.Row, startCol + COL_FOODNO]) == "")
            {
                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = false;
            }
            else
            {
                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;
            }
        }
        #endregion
        #region 献立詳細グリッドKeyPress
        /// <summary>
        /// 献立詳細グリッド食品のキープレス処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void grdFoodList_KeyPress(object sender, KeyPressEventArgs e)
        {
            //エンターキーで、食品検索かつ、食品検索の行が空白行の場合
            if (e.KeyChar == '\r')
            {
                int startCol = this.GetColStart(), col = this.GetColNo();

                // Enter opens the food search only on a row whose food number is blank; a null
                // cell counts as blank.
                if (Convert.ToString(this.grdFoodList.GetData(this.grdFoodList.Row,
                                             startCol + COL_FOODNO)).Trim().Length != 0)
                {
                    return;
                }
                // The direct-entry flag is passed by reference but is not used after the search.
                bool blDirect = false;
                FoodSech(this.grdFoodList.Row, startCol, col, ref blDirect);

                return;
            }
        }


        #endregion

        #region 献立詳細グリッドKeyPressEdit
        /// <summary>
        /// 編集モード時の献立明細グリッドリドKeyPress時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            int startCol = this.GetColStart(), col = this.GetColNo();

            // Only the quantity, food-name and group-name columns accept typed characters; setting
            // Handled to true on any other column swallows the key.
            if (e.Col == startCol + COL_NUM || e.Col == startCol + COL_FOODNAME || e.Col == startCol + COL_GROUP_NAME)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }

            // The quantity check reads the value already stored in the cell, not the text being
            // typed. After g is removed, 120g passes as 120 and keys are accepted, while abc
            // blocks further keys; an empty stored value skips the check.
            if (this.grdFoodList.Col == startCol + COL_NUM)
            {
                string sVal = "";

                if (this.grdFoodList.GetData(e.Row, e.Col) != null && this.grdFoodList.GetData(e.Row, e.Col).ToString().Trim() != "")
                {
                    sVal = this.grdFoodList.GetData(e.Row, e.Col).ToString().Trim();
                    if (sVal.Contains("g"))
                    {
                        sVal = sVal.Replace("g", "");
                        sVal = sVal.Trim();
                    }

                    if (!NMService.IsNumeric(sVal))
                    {
                        //数値以外
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            // Typing into the group name is blocked whenever GroupNameInChk refuses the row,
            // overriding the earlier choice.
            if (this.grdFoodList.Col == startCol + COL_GROUP_NAME && !this.GroupNameInChk(startCol))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region 献立詳細グリッドKeyUP
        /// <summary>
        /// 献立詳細グリッド　食品の矢印キー上下左右　移動後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_KeyUp(object sender, KeyEventArgs e)
        {
            // After an arrow key moves the cursor, the click logic reruns for the new cell with
            // KeyEventArgs, so that handler can tell keyboard moves from mouse clicks.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                grdFoodList_Click(sender, e);
            }
        }
        #endregion
        #endregion
    }
}
