/*
 * Saves the main nutrition form's menu-planning work and handles switching between its tabs and
 * planner modes. Three save routines write the planner controls' edits for an item menu, a one-day
 * menu and a one-meal menu. Each first copies the ingredient grid's two group codes and clears its
 * mode's edit flag only on success. The tab-change handlers reload sub-controls lazily: change
 * flags in NMService trigger a reload and are then cleared. When a tab with an office viewer is
 * left, its viewer is closed, and saved file paths are restored when the print and statistics tabs
 * are re-entered. The Item, Meal and Day buttons swap the visible planner, storing and restoring
 * each mode's group codes in the shared grid, while delete and clear act on whichever mode
 * DispType names.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using GrapeCity.Win.Containers;
using NutritionControls.UserControlClasses;
using NutritionControls.UserControls;
using NutritionManagement.Classes;
using NutritionOrder.UserControls;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.UserControls;
using NutritionPrint;
using NutritionSearchForm;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionStatistics;

namespace NutritionManagement.Forms
{
    public partial class NutritionMain : Form
    {
        /// <summary>
        /// 材料一覧情報を保存する処理
        /// </summary>
        private void SaveItem(string pGroupCode)
        {
            // Copies the grid's two group codes into the Item fields, then saves through
            // foodMenuPlannerItem1. A negative result aborts, showing I2020 only for -1. Any other
            // result is pushed into the planner and the ingredient grid, and the grid is flagged
            // to load. Only a positive id shows I2000, clears ItemEditFlg and stores the id as
            // ItemMasterID, so a result of 0 flags the grid to load but leaves the edit flag set
            // and shows no message.
            int intNewItemMenuMasterID;
            //画面項目情報を取得
            this.ItemBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
            this.ItemMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            //変更内容チェック
            intNewItemMenuMasterID = foodMenuPlannerItem1.Save(pGroupCode, ItemBalansGroupCode, ItemMokuhyoGroupCode);
            // Example: a result of -1 shows I2020 and returns; -5 returns with no message, leaving
            // the screen and the edit flag as they were.
            if (intNewItemMenuMasterID < 0)
            {
                if (intNewItemMenuMasterID == -1)
                {
                    //報告メッセージ（注意）調理名称編集時間重複です。
                    DisplayMessage.ShowDialogMessage(0, "I2020", MessageType.Information);
                }
                return;
            }

            // From here the id is zero or more. For 42, ItemMenuId and the grid's ItemId become 42
            // and, below, ItemMasterID becomes the string "42".
            this.foodMenuPlannerItem1.ItemMenuId = intNewItemMenuMasterID;
            //食事の注意点
            this.ingradientGrids1.ItemId = foodMenuPlannerItem1.ItemMenuId;
            this.ingradientGrids1.MealMessage = foodMenuPlannerItem1.MealMessage;
            // IsLoad is set after ItemId and MealMessage, so the grid already holds both values
            // when it is flagged to load.
            this.ingradientGrids1.IsLoad = true;

            if (intNewItemMenuMasterID == -1)
            {
                //報告メッセージ（注意）調理名称編集時間重複です。
                DisplayMessage.ShowDialogMessage(0, "I2020", MessageType.Information);
            }
            else if (intNewItemMenuMasterID > 0)
            {
                //報告メッセージ（注意）データを更新しました。
                DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                this.ItemEditFlg = false; //更新成功の場合のみ編集フラグを消す。
                this.foodMenuPlannerItem1.ItemMasterID = intNewItemMenuMasterID.ToString();
            }
        }

        /// <summary>
        /// 献立表情報を保存する処理
        /// </summary>
        private void SaveDay(string pGroupCode)
        {
            // Same shape as SaveItem for the one-day menu: the grid's group codes become the Day
            // fields and foodMenuPlannerDay1.Save gives the result. -1 shows I2007; a positive id
            // shows I2008, clears DayEditFlg and becomes OneDayMenuID. A result of 0 or any other
            // negative value changes nothing and shows nothing.
            int intNewOneDayMenuID;
            //画面項目情報を取得
            this.DayBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
            this.DayMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            //変更内容チェック
            intNewOneDayMenuID = foodMenuPlannerDay1.Save(pGroupCode, this.DayBalansGroupCode, this.DayMokuhyoGroupCode);
            if (intNewOneDayMenuID == -1)
            {
                //報告メッセージ（注意）献立名編集時間重複。
                DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.Information);
            }
            else if (intNewOneDayMenuID > 0)
            {
                //報告メッセージ（注意）データを更新しました。
                DisplayMessage.ShowDialogMessage(0, "I2008", MessageType.Information);
                this.DayEditFlg = false;    //更新成功の場合のみ編集フラグを消す。
                this.foodMenuPlannerDay1.OneDayMenuID = intNewOneDayMenuID;
                //最終日付の書き換え
                if (OptionService.blOption[Convert.ToInt32(OptionType.personalInf)])
                {
                    // Runs only when the personal-information option is on. The record and history
                    // ids held by personalRecord1 are copied into personalInfo1 and into
                    // personalReport1's history id, so all three controls hold the same ids after
                    // the day menu is saved.
                    this.personalInfo1.int個人情報データID = this.personalRecord1.int個人情報データID;
                    this.personalInfo1.int履歴データID = this.personalRecord1.int履歴データID;
                    this.personalReport1.tab_履歴データID = this.personalRecord1.int履歴データID;
                }
            }
        }

        /// <summary>
        /// 一食献立表情報を保存する処理
        /// </summary>
        private void SaveMeal(string pGroupCode)
        {
            // Unlike the other two saves, this one runs its own checks, confirmation and save or
            // update call instead of a single Save on the planner control.
            int intMealMasterID = 0;
            int intCheckFunctionResult = 0;
            OneDayMenuDataManager dayDataManager = new OneDayMenuDataManager();
            OneMealMenuMaster saveMenuMaster;
            int NoOfPserson;

            this.MealBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
            this.MealMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            // The menu master to save is built from the planner before any check runs, using the
            // group codes just copied into the Meal fields.
            OneMealMenuMaster menuMaster = foodMenuPlannerMeal1.GetSaveOneMealMenuMaster(pGroupCode, MealBalansGroupCode, MealMokuhyoGroupCode);
            NoOfPserson = (int)foodMenuPlannerMeal1.NoOfPersons;

            // ItemCheckFunction serves as both a check and an id source. A negative value aborts
            // here with no message, while zero or more becomes the meal master id used below for
            // the existence count, the usage count and Update.
            intCheckFunctionResult = foodMenuPlannerMeal1.ItemCheckFunction();
            if (intCheckFunctionResult < 0)
            {
                return;
            }
            intMealMasterID = intCheckFunctionResult;

            // A CheckFunction result of 1 aborts with I2049 and 2 aborts with I2007; any other
            // value lets the save go on.
            intCheckFunctionResult = foodMenuPlannerMeal1.CheckFunction();
            if (intCheckFunctionResult == 1)
            {
                //反映エラー
                DisplayMessage.ShowDialogMessage(0, "I2049", MessageType.Information);
                return;
            }
            else if (intCheckFunctionResult == 2)
            {
                //日付の所の外でエラ
                DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.Information);
                return;
            }

            //報告メッセージ（注意）データを更新しますか？
            var blTrue = DisplayMessage.ShowDialogMessage(0, "I2050", MessageType.Question);
            // Displayflag is set whatever the answer to I2050. If the user declines, nothing is
            // saved and no further message appears.
            menuMaster.Displayflag = true;
            var bm = new Basic();

            // When a menu matching this id, name, date and food kind already exists in the current
            // group, it is updated in place; otherwise a new one is saved. Before an update, the
            // user is asked C3317 if dayDataManager counts matching day data for this id, person
            // count and food kind, or C3358 if not. Either prompt appears only when MessageShow1
            // is on, and declining it returns without saving.
            if (blTrue)
            {
                //メッセージ1
                if (OneMealMenuMasterManager.GetCountByMenu(NMService.isGroupId, intMealMasterID, menuMaster.MenuName, menuMaster.MenuDate, menuMaster.FoodKindCode)
                    > 0)
                {
                    if (dayDataManager.GetCountByMealMenu(pGroupCode, intMealMasterID, NoOfPserson, menuMaster.FoodKindCode) > 0)
                    {
                        // With MessageShow1 off, the && short-circuits and the update goes ahead
                        // with no prompt.
                        if (BasicManager.GetBasic().MessageShow1 && !DisplayMessage.ShowDialogMessage(0, "C3317", MessageType.Question)) { return; }
                    }
                    else
                    {
                        if (BasicManager.GetBasic().MessageShow1 && !DisplayMessage.ShowDialogMessage(0, "C3358", MessageType.Question)) { return; }
                    }

                    //当該献立名称を更新
                    saveMenuMaster = FoodMenuPlannerMealService.Update(pGroupCode, menuMaster, intMealMasterID);
                }
                else
                {
                    //献立名称を保存                
                    saveMenuMaster = FoodMenuPlannerMealService.Save(pGroupCode, menuMaster);
                }

                //更新成功した場合、紐付け処理
                if (saveMenuMaster != null)
                {
                    //報告メッセージ（注意）データを更新しました。
                    DisplayMessage.ShowDialogMessage(0, "I2008", MessageType.Information);

                    //保存成功し、編集フラグセット
                    this.MealEditFlg = false;
                    // The planner adopts the saved record's MealMenuMasterID. When Update or Save
                    // returns null, the else branch shows I2021 and MealEditFlg stays set.
                    this.foodMenuPlannerMeal1.MealMenuMasterID = saveMenuMaster.MealMenuMasterID;
                }
                else
                {
                    //報告メッセージ（注意）保存に失敗しました。
                    DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
                }
            }
        }

        /// <summary>		
        /// gctCommon の SelectedIndexChanged
        /// </summary>
        private void gctCommon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three edit flags are copied here and written back at the end, so any change made
            // to them while controls reload during the switch is undone. Switching tabs therefore
            // never marks or clears an edit.
            bool defDayEditFlg = this.DayEditFlg;
            bool defMealEditFlg = this.MealEditFlg;
            bool defItemEditFlg = this.ItemEditFlg;

            // The wait cursor stays until the previous cursor is restored near the end. The
            // connection is disposed at the end only if GetConnection returned true.
            Cursor clsCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //DBコネクション取得
            bool blnDBConnUse = DBService.GetConnection();

            // strSelectedTabName still holds the tab being left, so this chain handles leaving.
            // The print and statistics tabs save their viewers' file paths before closing them so
            // those paths can be put back on return, and the order and personal tabs just close
            // their viewers. Leaving the master tab refills m_nSearch's food-kind day combo when
            // that form exists.
            if (strSelectedTabName == "tbpPPrint")
            {
                strPrintFilePath = nutritionPrint1.FilePath;
                nutritionPrint1.axOfficeViewer_Close();
            }
            else if (strSelectedTabName == "tbpPOrder")
            {
                orderPrint1.axOfficeViewer_Close();
            }
            else if (strSelectedTabName == "tbpPStatistics")
            {
                strStatisticsFilePath = nutritionStatisticsTool1.FilePath;
                nutritionStatisticsTool1.axOfficeViewer_Close();
            }
            else if (strSelectedTabName == "tabPMaster")
            {
                if (m_nSearch != null)
                {
                    m_nSearch.FillFoodKindDayCombo();
                }
            }
            else if (strSelectedTabName == "tbpPersonalInf")
            {
                var FilePath = personalPrint1.FilePath;
                personalPrint1.axOfficeViewer_Close();
            }
            // This name must be updated only after the leaving branch above has used the old
            // value; from here on, every check reads the newly selected tab.
            strSelectedTabName = gctAllrgey.SelectedTab.Name; //新しく選択されたタブの名前を取得
            if (gctAllrgey.SelectedTab.Name == "tabPMaster")
            {
                // Each NMService change flag triggers one reload of its master control and is then
                // cleared, so a control reloads once per recorded change rather than on every
                // visit. gcMaster_SelectedIndexChanged consumes the food, various and
                // food-management flags the same way, so whichever handler sees a flag first does
                // the reload.
                if (NMService.isFoodManagementChanged)
                {
                    this.foodManagement1.IsLoad = true;
                    NMService.isFoodManagementChanged = false;
                }
                if (NMService.isFoodSettingChanged)
                {
                    this.foodSetting1.IsLoad = true;
                    NMService.isFoodSettingChanged = false;
                }
                if (NMService.isVariousSettingChanged)
                {
                    this.variousSetting1.IsLoad = true;
                    NMService.isVariousSettingChanged = false;
                }
                if (NMService.isFoodUnitSettingChanged)
                {
                    this.foodUnitSetting1.IsLoad = true;
                    NMService.isFoodUnitSettingChanged = false;
                }
                if (NMService.isFoodKbnSettingChanged)
                {
                    this.foodKbnSetting1.IsLoad = true;
                    NMService.isFoodKbnSettingChanged = false;
                }
                if (NMService.isFoodGuideSettingChanged)
                {
                    this.foodGuideSTSetting1.IsLoad = true;
                    NMService.isFoodGuideSettingChanged = false;
                }
                if (blnDBConnUse)
                {
                    //DBコネクション解放
                    DBService.DisposeConnection();
                }
                //マスター
            }
            else if (gctAllrgey.SelectedTab.Name == "tbpPMenuCreate")
            {
                // Entering menu creation refreshes all three planners' food-kind lists for the
                // current group and flags the grid to load its standard and food units. It then
                // reopens the navigation for whichever planner is visible.
                this.foodMenuPlannerItem1.LoadFoodKindList(NMService.isGroupId);
                this.foodMenuPlannerMeal1.LoadFoodKindList(NMService.isGroupId);
                this.foodMenuPlannerDay1.LoadFoodKindList(NMService.isGroupId);

                this.ingradientGrids1.LoadStandardUnit = true;
                this.ingradientGrids1.LoadFoodUnit = true;

                if (this.foodMenuPlannerItem1.Visible == true)
                {
                    NaviControl("ItemMenu", this.Top, this.Left, 1, 1);
                }
                else if (this.foodMenuPlannerMeal1.Visible == true)
                {
                    NaviControl("MealMenu", this.Top, this.Left, 1, 1);
                }
                else if (this.foodMenuPlannerDay1.Visible == true)
                {
                    NaviControl("DayMenu", this.Top, this.Left, 1, 1);
                }
            }
            else if (gctAllrgey.SelectedTab.Name == "tbpPersonalInf")
            {
                // The password prompt appears only until one check succeeds. Success sets
                // NMService.isPersonalAuth, which this handler never clears, so later visits skip
                // PasswdManager. A failed check hides the personal container and its four buttons,
                // so the tab shows none of them.
                if (NMService.isPersonalAuth == false)
                {
                    using (PasswdManager p = new PasswdManager())
                    {
                        if (p.Auth())
                        {
                            gctPersonalInfo.Visible = true;
                            btnPersonal01.Visible = true;
                            btnPersonal02.Visible = true;
                            btnPersonal03.Visible = true;
                            btnPersonal04.Visible = true;

                            NMService.isPersonalAuth = true; //認証が通ったか

                            // Each personal control is flagged to load only if it has not been
                            // loaded yet, so re-entering the tab does not reload it.
                            if (this.personalRecord1.IsLoad == false)
                            {
                                this.personalRecord1.IsLoad = true;
                            }
                            if (this.personalAllHistory1.IsLoad == false)
                            {
                                this.personalAllHistory1.IsLoad = true;
                            }
                            if (this.personalInfo1.IsLoad == false)
                            {
                                this.personalInfo1.IsLoad = true;
                            }
                            if (this.personalReport1.IsLoad == false)
                            {
                                this.personalReport1.IsLoad = true;
                            }

                        }
                        else
                        {
                            gctPersonalInfo.Visible = false;
                            btnPersonal01.Visible = false;
                            btnPersonal02.Visible = false;
                            btnPersonal03.Visible = false;
                            btnPersonal04.Visible = false;
                        }
                    }
                }
                else
                {
                    // Already authenticated: the container and buttons are shown, and unloaded
                    // controls are loaded, only while the container is hidden; a visible tab is
                    // left as it was.
                    if (gctPersonalInfo.Visible == false)
                    {
                        gctPersonalInfo.Visible = true;
                        btnPersonal01.Visible = true;
                        btnPersonal02.Visible = true;
                        btnPersonal03.Visible = true;
                        btnPersonal04.Visible = true;

                        if (this.personalRecord1.IsLoad == false)
                        {
                            this.personalRecord1.IsLoad = true;
                        }
                        if (this.personalAllHistory1.IsLoad == false)
                        {
                            this.personalAllHistory1.IsLoad = true;
                        }
                        if (this.personalInfo1.IsLoad == false)
                        {
                            this.personalInfo1.IsLoad = true;
                        }
                        if (this.personalReport1.IsLoad == false)
                        {
                            this.personalReport1.IsLoad = true;
                        }
                    }
                }
                //個人情報
            }
            else if (gctAllrgey.SelectedTab.Name == "tbpPOrder")
            {
                // Same change-flag pattern as the master tab, applied to the order settings.
                if (NMService.isOrderSettingChanged)
                {
                    this.orderSetting1.IsLoad = true;
                    NMService.isOrderSettingChanged = false;
                }
                //オーダー
            }
            else if (gctAllrgey.SelectedTab.Name == "tbpPPrint")
            {
                // Restores the path saved in the leaving branch above when this tab was last left.
                this.nutritionPrint1.FilePath = strPrintFilePath;
            }
            else if (gctAllrgey.SelectedTab.Name == "tbpPStatistics")
            {
                // Restores the statistics path saved when this tab was last left, as for the print
                // tab.
                this.nutritionStatisticsTool1.FilePath = strStatisticsFilePath;
            }

            //献立作成以外ならば、ナビを閉じる
            if (gctAllrgey.SelectedTab.Name != "tbpPMenuCreate")
            {
                //表示位置に合わせてセル位置を戻す
                switch (this.DispType)
                {
                    // Only the Day planner has its grid cursor reset, to row 1, column 1, before
                    // the navigation is closed for any tab other than menu creation.
                    case (int)ItemCategory.Day:
                        this.foodMenuPlannerDay1.grdFoodList.Row = 1;
                        this.foodMenuPlannerDay1.grdFoodList.Col = 1;

                        break;
                }

                NaviClose();
            }

            if (blnDBConnUse)
            {
                //DBコネクション解放
                DBService.DisposeConnection();
            }
            Cursor.Current = clsCur;

            this.DayEditFlg = defDayEditFlg;
            this.MealEditFlg = defMealEditFlg;
            this.ItemEditFlg = defItemEditFlg;
        }

        /// <summary>		
        /// gcMaster の SelectedIndexChanged
        /// </summary>
        private void gcMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles the master tab's own sub-tabs with the same change flags used on entering
            // the master tab. Only the food setting, various setting and add-food sub-tabs react,
            // and each reloads its control once per recorded change.
            Cursor clsCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (gctMaster.SelectedTab.Name == "tbpSetFood")
            {
                if (NMService.isFoodSettingChanged == true)
                {
                    this.foodSetting1.IsLoad = true;
                    NMService.isFoodSettingChanged = false;
                }
            }
            else if (gctMaster.SelectedTab.Name == "tbpVariousSetting")
            {
                if (NMService.isVariousSettingChanged == true)
                {
                    this.variousSetting1.IsLoad = true;
                    NMService.isVariousSettingChanged = false;
                }
            }
            else if (gctMaster.SelectedTab.Name == "tbpAddFood")
            {
                if (NMService.isFoodManagementChanged == true)
                {
                    this.foodManagement1.IsLoad = true;
                    NMService.isFoodManagementChanged = false;
                }
            }
            Cursor.Current = clsCur;
        }

        /// <summary>		
        /// gctOrder の SelectedIndexChanged
        /// </summary>
        private void gctOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These are three separate checks, and since the tab names differ at most one matches.
            // The order-info and order tabs reload only after a recorded change, while the order
            // history tab redisplays its data on every visit.
            if (gctOrder.SelectedTab.Name == "tbpOrderInfo")
            {
                if (NMService.isOrderSettingChanged == true)
                {
                    this.orderSetting1.IsLoad = true;
                    NMService.isOrderSettingChanged = false;
                }
            }

            if (gctOrder.SelectedTab.Name == "tbpOrder")
            {
                if (NMService.isOrderChanged == true)
                {
                    this.nutritionOrder1.DispData();
                    NMService.isOrderChanged = false;
                }
            }

            if (gctOrder.SelectedTab.Name == "tbpOrderHistory")
            {
                this.nutritionOrderHistory1.DispData();
            }
        }

        /// <summary>
        /// btnItem の Click
        /// </summary>
        private void btnItem_Click(object sender, EventArgs e)
        {
            //計算区分記憶
            if (btnMeal.Enabled == false)
            {
                // Before switching, the grid's current codes are stored in the fields of the mode
                // being left, found by its disabled button; then the grid takes the Item mode's
                // stored codes. Example: leaving Meal stores the grid's codes in
                // MealBalansGroupCode and MealMokuhyoGroupCode, which btnMeal_Click later puts
                // back.
                this.MealBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
                this.MealMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            }
            if (btnDay.Enabled == false)
            {
                this.DayBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
                this.DayMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            }
            this.ingradientGrids1.BalansGroupCode = this.ItemBalansGroupCode;
            this.ingradientGrids1.MokuhyoGroupCode = this.ItemMokuhyoGroupCode;


            // The active mode's button is highlighted with chgColor and disabled, and that
            // disabled state is how all three click handlers tell which mode is current.
            // btnItemSave shows only in Item mode.
            this.btnItem.BackColor = this.chgColor;
            this.btnMeal.BackColor = this.defColor;
            this.btnDay.BackColor = this.defColor;
            this.btnItem.Enabled = false;
            this.btnMeal.Enabled = true;
            this.btnDay.Enabled = true;
            this.btnCopy2.Enabled = false;
            this.btnCopy2.Visible = false;
            this.btnItemSave.Enabled = true;
            this.btnItemSave.Visible = true;

            // The rest runs only when the Item planner is not already shown. ItemEditFlg is saved
            // and restored around the load and visibility changes, so switching modes alone never
            // changes it.
            if (this.foodMenuPlannerItem1.Visible == false)
            {
                bool defItemEditFlg = this.ItemEditFlg;
                this.ingradientGrids1.Category = ItemCategory.FOOD_PLANNER_ITEM;
                this.DispType = (int)ItemCategory.Item;

                // The grid is flagged to load on first use; otherwise ScrapageRate is assigned to
                // itself, which runs its setter again without changing the value.
                if (this.ingradientGrids1.IsLoad == false)
                {
                    this.ingradientGrids1.IsLoad = true;
                }
                else
                {
                    this.foodMenuPlannerItem1.ScrapageRate = this.foodMenuPlannerItem1.ScrapageRate;
                }

                this.foodMenuPlannerItem1.Visible = true;
                this.foodMenuPlannerDay1.Visible = false;
                this.foodMenuPlannerMeal1.Visible = false;
                NaviControl("ItemMenu", this.Top, this.Left, 1, 1);
                this.ItemEditFlg = defItemEditFlg;
            }
        }

        /// <summary>
        /// btnDay の Click
        /// </summary>
        private void btnDay_Click(object sender, EventArgs e)
        {
            //計算区分記憶
            if (btnItem.Enabled == false)
            {
                // Stores the grid's codes for the mode being left, as in btnItem_Click, with Day
                // as the mode being entered.
                this.ItemBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
                this.ItemMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            }
            if (btnMeal.Enabled == false)
            {
                this.MealBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
                this.MealMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            }
            this.ingradientGrids1.BalansGroupCode = this.DayBalansGroupCode;
            this.ingradientGrids1.MokuhyoGroupCode = this.DayMokuhyoGroupCode;

            this.btnItem.BackColor = this.defColor;
            this.btnMeal.BackColor = this.defColor;
            this.btnDay.BackColor = this.chgColor;
            this.btnItem.Enabled = true;
            this.btnMeal.Enabled = true;
            this.btnDay.Enabled = false;
            // Day is the only mode that shows btnCopy2 and hides btnItemSave.
            this.btnCopy2.Enabled = true;
            this.btnCopy2.Visible = true;
            this.btnItemSave.Enabled = false;
            this.btnItemSave.Visible = false;

            // As in btnItem_Click, the edit flag is kept across the switch. Here the Day planner's
            // own IsLoad decides between a first load and the ScrapageRate reassignment.
            if (this.foodMenuPlannerDay1.Visible == false)
            {
                bool defDayEditFlg = this.DayEditFlg;
                this.ingradientGrids1.Category = ItemCategory.FOOD_PLANNER_DAY;
                this.DispType = (int)ItemCategory.Day;

                if (this.foodMenuPlannerDay1.IsLoad == false)
                {
                    this.foodMenuPlannerDay1.IsLoad = true;
                }
                else
                {
                    this.foodMenuPlannerDay1.ScrapageRate = this.foodMenuPlannerDay1.ScrapageRate;
                }

                this.foodMenuPlannerDay1.Visible = true;
                this.foodMenuPlannerItem1.Visible = false;
                this.foodMenuPlannerMeal1.Visible = false;
                NaviControl("DayMenu", this.Top, this.Left, 1, 1);
                this.DayEditFlg = defDayEditFlg;
            }
        }

        /// <summary>
        /// btnMeal の Click
        /// </summary>
        private void btnMeal_Click(object sender, EventArgs e)
        {
            //計算区分記憶
            if (btnItem.Enabled == false)
            {
                // Stores the Item or Day codes from the grid, then gives it the Meal mode's stored
                // codes.
                this.ItemBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
                this.ItemMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            }
            if (btnDay.Enabled == false)
            {
                this.DayBalansGroupCode = this.ingradientGrids1.BalansGroupCode;
                this.DayMokuhyoGroupCode = this.ingradientGrids1.MokuhyoGroupCode;
            }
            this.ingradientGrids1.BalansGroupCode = this.MealBalansGroupCode;
            this.ingradientGrids1.MokuhyoGroupCode = this.MealMokuhyoGroupCode;

            this.btnItem.BackColor = this.defColor;
            this.btnMeal.BackColor = this.chgColor;
            this.btnDay.BackColor = this.defColor;
            this.btnItem.Enabled = true;
            this.btnMeal.Enabled = false;
            this.btnDay.Enabled = true;
            this.btnCopy2.Enabled = false;
            this.btnCopy2.Visible = false;
            this.btnItemSave.Enabled = false;
            this.btnItemSave.Visible = false;

            // The Meal planner is shown only if it is hidden. MealEditFlg is kept, and the Meal
            // planner's IsLoad chooses between a first load and the ScrapageRate reassignment.
            if (this.foodMenuPlannerMeal1.Visible == false)
            {
                bool defMealEditFlg = this.MealEditFlg;
                this.ingradientGrids1.Category = ItemCategory.FOOD_PLANNER_MEAL;
                this.DispType = (int)ItemCategory.Meal;

                if (this.foodMenuPlannerMeal1.IsLoad == false)
                {
                    this.foodMenuPlannerMeal1.IsLoad = true;
                }
                else
                {
                    this.foodMenuPlannerMeal1.ScrapageRate = this.foodMenuPlannerMeal1.ScrapageRate;
                }

                this.foodMenuPlannerDay1.Visible = false;
                this.foodMenuPlannerItem1.Visible = false;
                this.foodMenuPlannerMeal1.Visible = true;
                NaviControl("MealMenu", this.Top, this.Left, 1, 1);
                this.MealEditFlg = defMealEditFlg;
            }
        }

        /// <summary>
        /// btnClear の Click
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the planner named by DispType is reset: its id is set to -1, it is flagged to
            // load and its edit flag is cleared. The other two modes keep their ids and flags, and
            // any other DispType goes straight to the grid reset.
            switch (this.DispType)
            {
                case (int)ItemCategory.Item:
                    //献立材料
                    this.foodMenuPlannerItem1.ItemMenuId = -1;
                    this.foodMenuPlannerItem1.IsLoad = true;
                    this.ItemEditFlg = false; //編集フラグを消す。
                    break;
                case (int)ItemCategory.Meal:
                    //一食献立
                    this.foodMenuPlannerMeal1.MealMenuMasterID = -1;
                    this.foodMenuPlannerMeal1.IsLoad = true;
                    this.MealEditFlg = false; //編集フラグを消す。
                    break;
                case (int)ItemCategory.Day:
                    //献立表
                    this.foodMenuPlannerDay1.OneDayMenuID = -1;
                    this.foodMenuPlannerDay1.IsLoad = true;
                    this.DayEditFlg = false; //編集フラグを消す。
                    break;
            }
            //栄養素計算区分初期化
            this.ingradientGrids1.BalansGroupCode = 0;
            // The grid's codes return to BalansGroupCode 0 and MokuGroupCode 1, and
            // IngredientAmino, IngredientFatty, IngredientTomato and IngredientCar are dropped.
            // The per-mode code fields are not touched, so the next mode switch stores these reset
            // values for the current mode.
            this.ingradientGrids1.MokuGroupCode = 1;
            this.ingradientGrids1.IngredientAmino = null;
            this.ingradientGrids1.IngredientFatty = null;
            this.ingradientGrids1.IngredientTomato = null;
            this.ingradientGrids1.IngredientCar = null;
            //アレルギー対象食品クリア
            this.ingradientGrids1.MenuKbn = 0;
            this.ingradientGrids1.MenuDayId = 0;
            this.ingradientGrids1.AllergyFood = null;
            //献立クリア
            this.ingradientGrids1.Clear = true;
        }

        /// <summary>
        /// btnDelete の Click
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the record of the mode named by DispType, then calls btnClear_Click to reset
            // the screen. Every early return, such as a declined confirmation, a record in use or
            // a failed delete, skips that reset, so the screen keeps showing the record.
            switch (this.DispType)
            {
                // Item and Meal records are refused with I2031 or I2032 while the count of data
                // referring to them is above zero; only unreferenced records reach the
                // confirmation and the delete.
                case (int)ItemCategory.Item:
                    //データがあったら、削除できるない
                    if (OneItemMenuDataManager.GetCountWithItemMenuId(NMService.isGroupId, foodMenuPlannerItem1.ItemMenuId) > 0)
                    {
                        //献立がほかの場所で使われているため、削除できませんでした。
                        DisplayMessage.ShowDialogMessage(0, "I2031", MessageType.Information);
                        return;
                    }
                    else
                    {
                        //報告メッセージ（注意）献立が削除されます。
                        if (!DisplayMessage.ShowDialogMessage(0, "I3027", MessageType.Question)) { return; }

                        // A false result from Delete returns with no message; success shows I2003.
                        if (!OneItemMenuMasterManager.Delete(NMService.isGroupId, foodMenuPlannerItem1.ItemMenuId))
                            return;

                        DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);
                    }
                    break;
                case (int)ItemCategory.Meal:
                    if (OneMealMenuDataManager.SearchOneMealMenuDataWithMealMenuMasterID(NMService.isGroupId, foodMenuPlannerMeal1.MealMenuMasterID) > 0)
                    {
                        //当該献立が使われているため、削除できませんでした。
                        DisplayMessage.ShowDialogMessage(0, "I2032", MessageType.Information);
                        return;
                    }
                    else
                    {
                        //報告メッセージ（注意）一食献立表が削除されます。
                        if (!DisplayMessage.ShowDialogMessage(0, "I3028", MessageType.Question)) { return; }

                        if (!OneMealMenuMasterManager.Delete(NMService.isGroupId, foodMenuPlannerMeal1.MealMenuMasterID))
                            return;

                        DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);
                    }
                    break;
                case (int)ItemCategory.Day:
                    bool PerInf = OptionService.blOption[Convert.ToInt32(OptionType.personalInf)];
                    //報告メッセージ（注意）献立表が削除されます。
                    if (!DisplayMessage.ShowDialogMessage(0, "I3029", MessageType.Question)) { return; }

                    // Day menus have no in-use check. After confirmation the day menu is deleted,
                    // and only if that succeeds is all personal history tied to its id deleted. A
                    // false result from either step returns with no message.
                    if (OneDayMenuDataManager.Delete(NMService.isGroupId, foodMenuPlannerDay1.OneDayMenuID))
                    {
                        if (!PersonalHistoryDataManager.HistoryDayDeleteAll(foodMenuPlannerDay1.OneDayMenuID))
                            return;
                    }
                    else
                        return;

                    DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);
                    break;
            }
            // Also reached when DispType matches no case, which then only clears the screen.
            btnClear_Click(sender, e);
        }
    }
}
