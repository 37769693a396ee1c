/*
 * Runs a week-menu editing form with seven day slots, each holding a food-kind combo, a menu name
 * and a date, above one food grid whose columns repeat in blocks of GRD_COL per day. On load the
 * form sizes itself to the screen, binds each food-kind combo to the master list with nothing
 * selected, and sets up the grid. Grid edits follow a fixed order: BeforeEdit clears
 * wFoodEditFlag, ChangeEdit sets it and marks the edited day block as changed, and AfterEdit acts
 * only when the flag is set. AfterEdit normalizes quantities, looks up standard units and keeps
 * the group bracket markers in the block consistent. Per-day state such as day IDs, update flags
 * and rates is kept in seven-entry arrays indexed by day block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

using C1.Win.C1FlexGrid;
using System.Data;

using GrapeCity.Win.Editors;

using NutritionControls.UserControlClasses;



namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm : Form

    {
        /// <summary>
        /// The handler delegate types are nested in WeekMenuFrm, so subscribers must use
        /// WeekMenuFrm.GridRowClickedHandler and the others by that qualified name.
        /// </summary>
        public event WeekMenuFrm.GridRowClickedHandler GridRowClicked;
        public event WeekMenuFrm.GridMealSelectedHandler GridMealSelected;
        public event WeekMenuFrm.GridItemMatSelectedHandler GridItemMatSelected;
        public event WeekMenuFrm.PictureClickedHandler PictureClicked;
        public event WeekMenuFrm.SavePersonalHandler SavePersonal;

        /// <summary>
        /// One entry per day slot, indexed 0 to 6 like the other seven-entry arrays in this form.
        /// </summary>
        private OneDayMenuData[] objOneDayMenuData = new OneDayMenuData[7];//ﾒﾆｭｰ保存する為のObject

        List<OneItemMenuMeterialMaster> objOneItemMenuMeterialList;
        List<OneItemMenuData> objItemMenuDataList = new List<OneItemMenuData>();
        OneItemMenuMaster objOneItemMenuMasterItem;

        int foodId = -1;    //食品ID
        int oneDayMenuId = -1;
        bool isPointExist;
        DataSet ds;
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than held per
        /// window.
        /// </summary>
        static int dayMenuID;
        int itemSelectID;
        int weekMenuID;
        /// <summary>
        /// Hold the copied items, meals and day together with the copied day's header values (date,
        /// name, kind, rates and person count), which start empty, at zero or at DateTime.MinValue.
        /// </summary>
        List<string> CopyItemList = new List<string>();
        List<string> CopyMealList = new List<string>();
        List<string> CopyDayList = new List<string>();
        DateTime CopyDayDate = System.DateTime.MinValue;
        string CopyDayMenuName = "";
        int CopuDayKind = 0;
        int CopyDayScrapageRate = 0;
        int CopyDayWeightChangeRate = 0;
        double CopyDayOfPersons = 0;


        /// <summary>
        /// Set from NMService.isGroupId when the form is created; the GroupCode property can
        /// replace it afterwards.
        /// </summary>
        string groupCode = NMService.isGroupId;

        int[] GridRow = { 1, 5, 9, 13 };                                                 //対象日現在で開く日
        int[] GridNum = { 4, 4, 4, 4 };    //予備

        /// <summary>
        /// Per-day starting values, one per day slot: the scrapage and weight change rates start at
        /// 2 and the person count at 1.
        /// </summary>
        int[] scrapageRate = { 2, 2, 2, 2, 2, 2, 2 };      //廃却率の設定初期値
        int[] weightChangeRate = { 2, 2, 2, 2, 2, 2, 2 }; //重量変化率の比率　初期値
        double[] noOfPersons = { 1, 1, 1, 1, 1, 1, 1 }; //人数の設定初期値

        /// <summary>
        /// Written by SetDayId; the index is the day column, 0 to 6.
        /// </summary>
        int[] dayId = new int[7];            //DAY_IDの格納用　　DAY_ID NULL対応
        /// <summary>
        /// Set to true for a day block by grdFoodList_ChangeEdit as soon as any cell in that block
        /// is being edited.
        /// </summary>
        bool[] updateChk = new bool[7];       //更新フラグ

        int weekGroupId = 0;                 //ｸﾞﾙｰﾌﾟID

        bool groupUpdate = false;            //グループ更新のチェック

        int dayPopupCol = 0;                 //日別popup開いた列

        string[] imageBreakFast = { "", "", "", "", "", "", "" };  //朝食画像 格納用　今は使用せず
        string[] imageLunch = { "", "", "", "", "", "", "" };      //昼食画像 格納用　今は使用せず
        string[] imageDinner = { "", "", "", "", "", "", "" };     //夕食画像 格納用　今は使用せず
        string[] imageSnacks = { "", "", "", "", "", "", "" };     //間食画像 格納用　今は使用せず



        string m_ReMarks = "";

        DataTable qtyVal;                //qtyValの値を持つ (個数の場合小数点表記なし)

        /// <summary>
        /// Gate between the grid edit events: cleared in BeforeEdit, set in ChangeEdit once the
        /// editor's text changes, and checked at the start of AfterEdit, so opening and leaving an
        /// editor without typing leaves the row as it was.
        /// </summary>
        bool wFoodEditFlag = false;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer controls: seven day slots, each with a panel, a food-kind combo, a menu-name
        /// text box, a date editor and a button, plus the week name and date inputs and the food
        /// grid.
        /// </summary>
        private System.Windows.Forms.Button btnGroupAdd;
        private System.Windows.Forms.Button btnGroupSearch;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboFoodKind1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cboFoodKind2;
        private System.Windows.Forms.TextBox txtMenuName2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cboFoodKind3;
        private System.Windows.Forms.TextBox txtMenuName3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cboFoodKind4;
        private System.Windows.Forms.TextBox txtMenuName4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cboFoodKind5;
        private System.Windows.Forms.TextBox txtMenuName5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox cboFoodKind6;
        private System.Windows.Forms.TextBox txtMenuName6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox cboFoodKind7;
        private System.Windows.Forms.TextBox txtMenuName7;
        private System.Windows.Forms.TextBox txtWeekMenuName;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate1;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate2;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate3;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate4;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate5;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate6;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate7;
        private System.Windows.Forms.TextBox txtMenuName1;
        private GrapeCity.Win.Input.Interop.Date dtWeekMenuDate;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodList;
        private System.Windows.Forms.Button btnTomato1;
        private System.Windows.Forms.Button btnTomato2;
        private System.Windows.Forms.Button btnTomato3;
        private System.Windows.Forms.Button btnTomato4;
        private System.Windows.Forms.Button btnTomato5;
        private System.Windows.Forms.Button btnTomato6;
        private System.Windows.Forms.Button btnTomato7;

        public WeekMenuFrm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Lets a caller replace the group code taken from NMService when the form was created.
        /// </summary>
        public string GroupCode
        {
            get { return groupCode; }
            set { groupCode = value; }
        }

        private void WeekMenuFrm_Load(object sender, EventArgs e)
        {
            // Fits the form to the working area: full height, and width capped at 90% of the area
            // width. For example, a 1920-pixel area gives a cap of 1728, so a form 1200 wide stays
            // 1200 and is placed at x = (1920 - 1200) / 2 = 360 with its top edge at 0.
            int screenHeight = Screen.GetWorkingArea(this).Height;
            int frmWidth = Screen.GetWorkingArea(this).Width * 90 / 100;    //ﾓﾆﾀ幅より小さい場合は調整する
            if (this.Size.Width < frmWidth)
            {
                frmWidth = this.Size.Width;
            }
            this.Size = new System.Drawing.Size(frmWidth, screenHeight);
            int frmX = (Screen.GetWorkingArea(this).Width - frmWidth) / 2;
            this.Location = new Point(frmX, 0);

            // Leaves the week date empty when the form opens.
            dtWeekMenuDate.Value = null;

            // Each combo is bound first and deselected second, because binding a list makes a
            // combo select its first item; setting SelectedIndex to -1 leaves the food kind blank
            // until the user picks one.
            LoadFoodKindList(1);
            cboFoodKind1.SelectedIndex = -1;
            LoadFoodKindList(2);
            cboFoodKind2.SelectedIndex = -1;
            LoadFoodKindList(3);
            cboFoodKind3.SelectedIndex = -1;
            LoadFoodKindList(4);
            cboFoodKind4.SelectedIndex = -1;
            LoadFoodKindList(5);
            cboFoodKind5.SelectedIndex = -1;
            LoadFoodKindList(6);
            cboFoodKind6.SelectedIndex = -1;
            LoadFoodKindList(7);
            cboFoodKind7.SelectedIndex = -1;

            dtMenuDate1.Value = null;
            txtMenuName1.Text = "";
            dtMenuDate2.Value = null;
            txtMenuName2.Text = "";
            dtMenuDate3.Value = null;
            txtMenuName3.Text = "";
            dtMenuDate4.Value = null;
            txtMenuName4.Text = "";
            dtMenuDate5.Value = null;
            txtMenuName6.Text = "";
            dtMenuDate6.Value = null;
            txtMenuName6.Text = "";
            dtMenuDate7.Value = null;
            txtMenuName7.Text = "";

            GridFoodListSettings();

            // Sets the static WeekMenu.WeekMenuDsp flag after the rest of the load steps have run.
            WeekMenu.WeekMenuDsp = true;
        }

        #region サブ

        /// <summary>Dayにdayidの値をｾｯﾄ</summary>
        public void SetDayId(int DayId, int ColNo)
        {
            // ColNo must be 0 to 6 because dayId has seven entries; any other value throws
            // IndexOutOfRangeException.
            dayId[ColNo] = DayId;
        }

        /// <summary>食事区分のリスト</summary>
        public void LoadFoodKindList(int id)
        {
            // The seven cases repeat one pattern for combos 1 to 7, and any other id does nothing.
            // The current SelectedValue is saved before rebinding because setting DataSource
            // resets the selection. It is put back only when one existed, so reloading the master
            // list keeps the user's choice, with FoodKindID as the value and FoodKindName as the
            // text shown.
            object Value;
            switch (id)
            {
                case 1:
                    Value = cboFoodKind1.SelectedValue;
                    cboFoodKind1.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind1.ValueMember = "FoodKindID";
                    cboFoodKind1.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind1.SelectedValue = Value;
                    }
                    break;
                case 2:
                    Value = cboFoodKind2.SelectedValue;
                    cboFoodKind2.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind2.ValueMember = "FoodKindID";
                    cboFoodKind2.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind2.SelectedValue = Value;
                    }
                    break;
                case 3:
                    Value = cboFoodKind3.SelectedValue;
                    cboFoodKind3.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind3.ValueMember = "FoodKindID";
                    cboFoodKind3.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind3.SelectedValue = Value;
                    }
                    break;
                case 4:
                    Value = cboFoodKind4.SelectedValue;
                    cboFoodKind4.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind4.ValueMember = "FoodKindID";
                    cboFoodKind4.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind4.SelectedValue = Value;
                    }
                    break;
                case 5:
                    Value = cboFoodKind5.SelectedValue;
                    cboFoodKind5.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind5.ValueMember = "FoodKindID";
                    cboFoodKind5.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind5.SelectedValue = Value;
                    }
                    break;
                case 6:
                    Value = cboFoodKind6.SelectedValue;
                    cboFoodKind6.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind6.ValueMember = "FoodKindID";
                    cboFoodKind6.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind6.SelectedValue = Value;
                    }
                    break;
                case 7:
                    Value = cboFoodKind7.SelectedValue;
                    cboFoodKind7.DataSource = FoodKindMasterManager.GetList();
                    cboFoodKind7.ValueMember = "FoodKindID";
                    cboFoodKind7.DisplayMember = "FoodKindName";
                    if (Value != null)
                    {
                        cboFoodKind7.SelectedValue = Value;
                    }
                    break;
            }
        }

        # endregion

        private void grdFoodList_AfterEdit(object sender, RowColEventArgs e)
        {
            // i is the base column that every COL_ offset below is added to, so the same checks
            // work in whichever day block was edited.
            int i = GetColStart();
            int col = GetColNo();

            #region[1.境界線の設定]


            // Does nothing unless ChangeEdit ran after BeforeEdit, that is, unless the editor text
            // actually changed.
            if (!wFoodEditFlag)
            {
                return;
            }
            //食材数量入力時の対応
            if (grdFoodList.Col == (i + COL_NUM) &&
                grdFoodList.GetData(grdFoodList.Row, i + COL_NUM) != null)
            {
                // Quantity branch: the text is parsed by NMService.ConvertToDouble and written
                // back as a plain number. SetDispFlag then clears the bracket cell of the item
                // header row above, before the value is rounded.
                string c = grdFoodList.GetData(grdFoodList.Row, i + COL_NUM).ToString();
                double cd = 0;

                #region [入力チェック]

                c = NMService.ConvertToDouble(c.Trim()).ToString();
                grdFoodList.SetData(grdFoodList.Row, i + COL_NUM, c);
                SetDispFlag(grdFoodList.Row, i);
                // Any 'g' unit letter is stripped before NMService.RoundValues, and the rounded
                // text replaces the cell value.
                c = c.Replace('g', ' ').Trim();
                c = NMService.RoundValues(c);

                if (c != "")
                {
                    cd = Convert.ToDouble(c.Trim());
                }
                if (c.Trim().Length > 0)
                {
                    if (c.IndexOf('g') == -1)
                    {
                        grdFoodList.SetData(grdFoodList.Row, i + COL_NUM, c);

                    }
                    else if (cd == 0)
                    {
                        grdFoodList.SetData(grdFoodList.Row, i + COL_NUM, "");
                    }

                }

                #endregion

                //標準単位確認
                FoodStandardUnit fsu = FoodStandardUnitManager.GetItem(Convert.ToString(grdFoodList.GetData(grdFoodList.Row, i + COL_FOODNO)),
                    NMService.ConvertToDouble(grdFoodList.GetData
                    (grdFoodList.Row, i + COL_NUM).ToString()));
                // The standard unit is looked up from the row's food number and the normalized
                // quantity. With no match both standard-unit cells are blanked; otherwise they
                // show the unit's DisplayUnit and PerUnit.
                if (fsu == null)
                {
                    grdFoodList.SetData(grdFoodList.Row, i + COL_STAN_UNIT, "");
                    grdFoodList.SetData(grdFoodList.Row, i + COL_STAN_NUM, "");
                }
                else
                {
                    grdFoodList.SetData(grdFoodList.Row, i + COL_STAN_UNIT, fsu.DisplayUnit);
                    grdFoodList.SetData(grdFoodList.Row, i + COL_STAN_NUM, fsu.PerUnit);
                }
            }

            // Group-name branch: naming a group puts an opening bracket on this row. If the next
            // row exists and its bracket cell is null or blank, a closing bracket goes there, so a
            // new group starts as two rows; naming row 6 marks row 6 as the start and row 7 as the
            // end.
            if (grdFoodList.Col == (i + COL_GROUP_NAME) &&
                grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_NAME) != null)
            {
                if (grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_NAME).ToString().Trim().Length > 0)
                {
                    grdFoodList.SetData(grdFoodList.Row, i + COL_GROUP_WAK, paranthesisStart);
                    if (grdFoodList.Row + 1 < grdFoodList.Rows.Count &&
                        grdFoodList.GetData(grdFoodList.Row + 1, i + COL_GROUP_WAK) != null)
                    {
                        if (grdFoodList.GetData(grdFoodList.Row + 1, i + COL_GROUP_WAK).ToString().Trim().Length <= 0)
                        {
                            grdFoodList.SetData(grdFoodList.Row + 1, i + COL_GROUP_WAK, paranthesisEnd);
                        }
                    }
                    else if (grdFoodList.Row + 1 < grdFoodList.Rows.Count)
                    {
                        grdFoodList.SetData(grdFoodList.Row + 1, i + COL_GROUP_WAK, paranthesisEnd);
                    }
                }
            }

            // Bracket-column branch: rows above, back to the nearest start bracket or item header
            // row (food number ITEM_MENU_NAME_STAR), are filled with continuation marks. The loop
            // stops at row 1, so row 0 is never changed.
            if (grdFoodList.Col == (i + COL_GROUP_WAK))
            {
                int endRow = grdFoodList.Row;
                for (int ss = grdFoodList.Row - 1; ss > 0; ss--)
                {
                    if (grdFoodList.GetData(ss, i + COL_GROUP_WAK) != null)
                    {
                        if (grdFoodList.GetData(ss, i + COL_GROUP_WAK).ToString() == paranthesisStart
                            || grdFoodList.GetData(ss, i + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            break;
                        }
                        else
                        {
                            grdFoodList.SetData(ss, i + COL_GROUP_WAK, paranthesisCont);
                        }
                    }
                    else if (Convert.ToString(grdFoodList.GetData(ss, i + COL_FOODNO)) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        break;
                    }
                    else
                    {
                        grdFoodList.SetData(ss, i + COL_GROUP_WAK, paranthesisCont);
                    }
                }
                // Searches downward for the next start bracket or item header row. endRow becomes
                // the row just before it, or stays at the edited row when neither is found.
                for (int ss = grdFoodList.Row + 1; ss < grdFoodList.Rows.Count; ss++)
                {
                    if (grdFoodList.GetData(ss, i + COL_GROUP_WAK) != null &&
                        grdFoodList.GetData(ss, i + COL_GROUP_WAK).ToString() == paranthesisStart)
                    {
                        endRow = ss - 1;
                        break;
                    }
                    else if (grdFoodList.GetData(ss, i + COL_FOODNO) != null &&
                        grdFoodList.GetData(ss, i + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        endRow = ss - 1;
                        break;
                    }
                }

                // Clears brackets from endRow up to but not including the edited row, so the
                // edited row becomes the last row of the group. For example, editing row 8 when
                // the next header is row 12 clears rows 11, 10 and 9.
                for (int ss = endRow; ss > grdFoodList.Row; ss--)
                {
                    grdFoodList.SetData(ss, i + COL_GROUP_WAK, "");
                }
            }

            // A start bracket on a row with no group name (null or blank) breaks up the group.
            // Brackets are cleared from the edited row downward through the first closing bracket,
            // or down to the grid's last row if none follows. The column's combo list is cut down
            // to the closing bracket alone, and the edited row is made editable.
            if (grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_WAK) != null)
            {
                bool endRows = false;
                if (grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_WAK) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_WAK).ToString() == paranthesisStart)
                    {
                        if (grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_NAME) == null)
                        {
                            endRows = true;
                        }
                        else if (grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_NAME) != null &&
                            grdFoodList.GetData(grdFoodList.Row, i + COL_GROUP_NAME).ToString().Trim().Length == 0)
                        {
                            endRows = true;
                        }
                    }
                    if (endRows == true)
                    {
                        for (int ss = grdFoodList.Row; ss < grdFoodList.Rows.Count; ss++)
                        {
                            if (grdFoodList.GetData(ss, i + COL_GROUP_WAK) != null &&
                                grdFoodList.GetData(ss, i + COL_GROUP_WAK).ToString() == paranthesisEnd)
                            {
                                grdFoodList.Cols[i + COL_GROUP_WAK].ComboList = paranthesisEnd;
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                grdFoodList.SetData(ss, i + COL_GROUP_WAK, "");
                                break;
                            }
                            else
                            {
                                grdFoodList.Cols[i + COL_GROUP_WAK].ComboList = paranthesisEnd;
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                grdFoodList.SetData(ss, i + COL_GROUP_WAK, "");
                            }
                        }
                    }
                }
            }

            #endregion

            //数値のかたまりに表示　調整

            if (grdFoodList.Rows[grdFoodList.Row][grdFoodList.Col] != null)
            {
                // For any non-null edited cell, a missing food number becomes 0 and a missing
                // quantity becomes an empty string, so later reads of the row get values rather
                // than null.
                if (grdFoodList[grdFoodList.Row, i + COL_FOODNO] == null)
                {
                    grdFoodList[grdFoodList.Row, i + COL_FOODNO] = 0;
                }
                if (grdFoodList[grdFoodList.Row, i + COL_NUM] == null)
                {
                    grdFoodList[grdFoodList.Row, i + COL_NUM] = "";
                }
                else
                {
                    if (grdFoodList[grdFoodList.Row, i + COL_NUM] != null)
                    {
                        // A quantity cell that is present is stored back as a number rounded to
                        // two decimals by MathService.Round. A blank quantity turns into 0 here,
                        // including one blanked by the quantity branch above.
                        double i3 = 0;
                        if (Convert.ToString(grdFoodList[grdFoodList.Row, i + COL_NUM]).Trim() != "")
                        {
                            i3 = Convert.ToDouble(grdFoodList[grdFoodList.Row, i + COL_NUM]);
                        }
                        grdFoodList[grdFoodList.Row, i + COL_NUM] = MathService.Round(i3, 2);
                    }
                }
            }
        }

        private void SetDispFlag(int row, int col)
        {

            {
                // col is the block's base column, not a cell column. The loop scans up from the
                // row above the given row to row 1 and clears the bracket cell of the first item
                // header row (ITEM_MENU_NAME_STAR) it meets; if there is none, nothing changes.
                for (int ss = row - 1; ss > 0; ss--)
                {
                    if (Convert.ToString(grdFoodList.GetData(ss, col + COL_FOODNO)) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        grdFoodList.SetData(ss, col + COL_GROUP_WAK, "");
                        break;
                    }
                }
            }
        }

        private void grdFoodList_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Runs before each cell editor opens, so AfterEdit acts only once ChangeEdit has seen
            // a change during that editing session.
            wFoodEditFlag = false;
        }

        private void grdFoodList_ChangeEdit(object sender, EventArgs e)
        {
            // Opens the gate that AfterEdit checks.
            wFoodEditFlag = true;

            // sa is the day block of the edited column and cl is its offset inside the block,
            // which is compared with the COL_ constants. If GRD_COL were 10 and Col 23, sa would
            // be 2 and cl 3. updateChk has seven entries, so an sa above 6 would throw.
            int sa = grdFoodList.Col / GRD_COL;
            updateChk[sa] = true;
            int cl = grdFoodList.Col - (sa * GRD_COL);

            if (cl == COL_NUM || cl == COL_FOODNAME)
            {


                // COL_TIME is read as an absolute column, not offset by the block. MealTopRow uses
                // it together with the row and the block to find the meal's first row.
                string time = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));

                int itemTopRow = ItemTopRow(grdFoodList.Row, sa);
                int mealTopRow = MealTopRow(grdFoodList.Row, sa, time);
                // Editing a quantity or a food name resets COL_ITEMADD on the item's top row and
                // COL_MEALADD on the meal's top row, both within the edited block, to 0.
                grdFoodList.SetData(itemTopRow, (sa * GRD_COL) + COL_ITEMADD, 0);
                grdFoodList.SetData(mealTopRow, (sa * GRD_COL) + COL_MEALADD, 0);
            }

        }


    }
}
