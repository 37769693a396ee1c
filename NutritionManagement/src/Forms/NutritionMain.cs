/*
 * Runs the main window of the nutrition application. The load method sets up the menu planners and
 * the ingredient grid, and copies tax, rounding and scrappage settings into the static NMService.
 * The closing method asks the user to confirm, logs the exit, releases each print control, deletes
 * the temporary work folder and compacts the database. Between them, the item, meal and day
 * planner handlers pass material lists to ingradientGrids1 and set ItemEditFlg, MealEditFlg or
 * DayEditFlg, which decide the exit question. The search handlers share one m_nSearch dialog
 * created at load, and both personal-data paths check NMService.isPersonalAuth before any password
 * prompt.
 */
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Containers;
using NutritionControls.UserControlClasses;
using NutritionControls.UserControls;
using NutritionOrder.BObject;
using NutritionManagement.Classes.Forms;
using NutritionMenuExpand.BObject;
using NutritionMenuExpand.Blogic;
using NutritionMenuExpand.UserControls;
using NutritionOrder.UserControls;
using NutritionPersonalInf.UserControls;
using NutritionPersonalInf.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPrint;
using NutritionSearchForm;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionStatistics;
using NutritionAllergyInf.UserControls;
using NutritionWeekMenu.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NutritionCSV;
namespace NutritionManagement.Forms
{
    public partial class NutritionMain : Form
    {
        #region ■変 数 定 義■

        /// <summary>
        /// Exports personal records to CSV. After the user is authenticated, PersonalRecordCSV
        /// picks history IDs and a save dialog picks the file. Each ID is then loaded, and the
        /// whole list is written in a single SaveInputPersonalRecordData call.
        /// </summary>
        private void nutritionCSVcontrol1_PersonalRecordOutput()
        {
            // The password prompt appears only while the shared flag is false. A successful Auth
            // sets the flag, so later exports and the day-menu personal save skip the prompt while
            // it stays true.
            if (!NMService.isPersonalAuth)
            {
                using (PasswdManager passwd = new PasswdManager())
                {
                    if (passwd.Auth())
                    {
                        NMService.isPersonalAuth = true;
                    }
                }
            }

            // A failed or cancelled Auth leaves the flag false, so the method ends without opening
            // any form.
            if (NMService.isPersonalAuth == true)
            {
                bool readflg = false;
                PersonalRecordCSV frm = new PersonalRecordCSV();
                frm.IsLoad = true;
                // If the selection form is cancelled, it is disposed and the method returns before
                // any file is chosen.
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    frm.Dispose();
                    return;
                }
                SaveFileDialog save = new SaveFileDialog();

                save = new SaveFileDialog();
                // The save dialog starts on the Desktop, shows the csv filter, asks before
                // overwriting an existing file and proposes the base name 個人記録.
                save.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                save.Filter = "csvファイル(*.csv)|*.csv";
                save.FilterIndex = 2;
                save.Title = "保存先のファイルを選択してください";
                save.RestoreDirectory = true;
                save.OverwritePrompt = true;
                save.CheckPathExists = true;
                save.FileName = "個人記録";


                // This check runs after the save dialog has been configured but before it is
                // shown. With no IDs selected, both dialogs are disposed and no file prompt
                // appears.
                if(frm.HistoryID.Count == 0)
                {
                    save.Dispose();
                    frm.Dispose();
                    return;
                }

                if (save.ShowDialog() == DialogResult.OK)
                {
                    // An empty file name after OK is treated like a cancel, and nothing is read or
                    // written.
                    if (save.FileName == "")
                    {
                        save.Dispose();
                        frm.Dispose();
                        return;
                    }
                    List<InputOutputPersonalRecordData> records = new List<InputOutputPersonalRecordData>();

                    // Records are read in the order of frm.HistoryID, with a new manager for each
                    // ID and NMService.isGroupId passed alongside it. For example, three selected
                    // IDs give a list of three records in the same order.
                    foreach(var id in frm.HistoryID)
                    {
                        using (PersonalRecordCSVDataManager manager = new PersonalRecordCSVDataManager())
                        {
                            records.Add(manager.GetInputPersonalrecordData(NMService.isGroupId, id));
                        }
                    }


                    // A separate manager instance writes the collected list to the chosen path,
                    // and its boolean result goes into readflg.
                    using (PersonalRecordCSVDataManager manager = new PersonalRecordCSVDataManager())
                    {
                        readflg =  manager.SaveInputPersonalRecordData(save.FileName, records);
                    }


                    // Message I3033 is shown only when SaveInputPersonalRecordData returns true. A
                    // false result ends without any message.
                    if (readflg)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3033", MessageType.Error);
                    }

                }

                // Both dialogs are also disposed here when the user cancelled the save dialog.
                save.Dispose();
                frm.Dispose(); 
            }

        }


        #endregion

        #region メインフォームイベント

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void NutritionMain_Load(object sender, EventArgs e)
        {
            //料理搭載献立グリット編集禁止
            ingradientGrids1.IsEdit = false;

            // DispType holds the integer value of ItemCategory.Item. ingradientGrids1.Category is
            // set separately, to ItemCategory.Dish, a few lines below.
            DispType = (int)ItemCategory.Item;

            //バージョン更新情報画面を表示する
            VerManager.Update(strRev);

            //料理搭載献立
            foodMenuPlannerItem1.IsLoad = true;
            //食品成分計033　材料明細
            ingradientGrids1.IsLoad = true;
            //グリットの編集禁止
            ingradientGrids1.ctrlTomato_AllowEditing = false;

            //宇料理搭載献立のコードセット
            foodMenuPlannerItem1.ItemMenuId = -1;

            //材料(料理搭載)に割当
            ingradientGrids1.Category = ItemCategory.Dish;

            //料理搭載献立ボタン使用可能
            btnItem.BackColor = chgColor;
            btnItem.Enabled = false;

            ItemEditFlg = false;

            // The new instance is not stored, so only its constructor can have any effect.
            new OwnCompanyData();

            //レジストリ操作
            RegMnt regMnt = new RegMnt();

            //オープン区分
            NMService.OsNo = regMnt.OsChk();

            // The print-default registry value is read only when OsNo equals 10. A stored 0 is
            // rewritten as 1 in the registry, but NMService.DefPrintSw keeps the 0 that was read.
            // The closing method later uses that 0 to write 0 back.
            if (NMService.OsNo == 10)
            {
                //印刷画面初期表示
                NMService.DefPrintSw = regMnt.RegGetPrintDef();
                if (NMService.DefPrintSw == 0)
                {
                    regMnt.RegSetPrintDef(1);
                }
            }

            //基本情報変数格納
            new AllBasic();
            // The three tax rates and their dates are copied into NMService once, at this point. A
            // later change to the basic data does not reach NMService through this method.
            AllBasic allBasic = AllBasicManager.GetBasic();
            NMService.isTax1 = allBasic.Tax1;
            NMService.isTaxDate1 = allBasic.TaxDate1;
            NMService.isTax2 = allBasic.Tax2;
            NMService.isTaxDate2 = allBasic.TaxDate2;
            NMService.isTax3 = allBasic.Tax3;
            NMService.isTaxDate3 = allBasic.TaxDate3;

            // The company-level tax calculation mode, decimal point and scrappage flag are copied
            // in the same one-time way.
            OwnCompanyData ownCompanyData = OwnCompanyDataManager.GetItem();
            NMService.TaxCalcKbn = ownCompanyData.TaxCalc;
            NMService.DecimalPoint = ownCompanyData.DecimalPoint;
            NMService.Scrappage = ownCompanyData.ScrappageFlag;

            //時間帯インスタンス取得
            TimeZoneManager.GetList();

            //当日献立
            foodMenuPlannerDay1.IsLoad = true;
            // The day planner is loaded but hidden, and its edit flag is cleared. The meal planner
            // below gets the same treatment.
            foodMenuPlannerDay1.Visible = false;
            this.DayEditFlg = false;

            //食事献立
            foodMenuPlannerMeal1.IsLoad = true;
            foodMenuPlannerMeal1.Visible = false;
            this.MealEditFlg = false;

            //NutritionUtil再生フラグ(フラグが選択されたら再生を行わない)
            NMService.isFoodManagementChanged = true;
            // All change flags start as true. The food-kind and food-guide flags are then
            // overwritten by their option switches. So the true set just above for
            // isFoodKbnSettingChanged survives only when the IsSetFoodKbn option is on.
            NMService.isFoodSettingChanged = true;
            NMService.isVariousSettingChanged = true;

            NMService.isFoodUnitSettingChanged = true;
            NMService.isFoodKbnSettingChanged = true;

            //食品区分設定
            if (OptionService.blOption[(int)OptionType.IsSetFoodKbn])
            {
                NMService.isFoodKbnSettingChanged = true;
            }
            else
            {
                NMService.isFoodKbnSettingChanged = false;
            }

            //食品ガイド設定
            if (OptionService.blOption[(int)OptionType.IsSetFoodGuide])
            {
                NMService.isFoodGuideSettingChanged = true;
            }
            else
            {
                NMService.isFoodGuideSettingChanged = false;
            }

            //個人管理許可 
            if (OptionService.blOption[(int)OptionType.IsSetPersonalManage])
            {
                // The personal record, history and report controls are loaded only when the
                // personal-management option is enabled.
                personalRecord1.IsLoad = true;
                personalAllHistory1.IsLoad = true;
                personalReport1.IsLoad = true;
            }

            // This single search dialog is reused by every search handler. After ShowDialog, each
            // handler reads IsGroupSelected, ItemMenuMeterialMasterList or OneItemMenuIdList from
            // it.
            m_nSearch = new NutritionSearch();

            //Aスレッドオブジェクトの破棄
            threadA_Dispose();

            //初期位置合わせのため左上位置に移動する。
            SetDesktopLocation(0, 0);

            // The edit flags are cleared again after every IsLoad assignment above. This way the
            // form starts with no pending edits, whatever was set in between.
            ItemEditFlg = false;
            MealEditFlg = false;
            DayEditFlg = false;

            //メニューＩＤを選択し表示メニューを変更する
            if (OptionService.blOption[(int)OptionType.IsSetPersonalManage] && sender != null)
            {
                // The menu-choice dialog runs only when the personal-management option is on and
                // sender is not null, so a direct call with a null sender skips it. OK selects the
                // tab given by SelectMenuID.
                using (NutritionMenu objfrmBscMenuID = new NutritionMenu())
                {
                    if (objfrmBscMenuID.ShowDialog() == DialogResult.OK)
                    {
                        gctAllrgey.SelectedIndex = objfrmBscMenuID.SelectMenuID;
                    }
                    else
                    {
                        // A cancel closes the main form, but the remaining load steps below still
                        // run in this call.
                        this.Close();
                    }
                }
            }

            // The navigation window opens at start only when strSelectedTabName equals
            // tbpPMenuCreate. It is placed at this form's top-left with level 1 and processing
            // kind 1.
            if (strSelectedTabName == "tbpPMenuCreate")
            {
                //料理搭載献立画面　なびコントロール追加
                NaviControl("ItemMenu", this.Top, this.Left, 1, 1);
            }

            // The window state is reset to Normal, then the form is repainted and activated after
            // all setup is done.
            this.WindowState = FormWindowState.Normal;
            this.Refresh();

            this.Activate();

        }

        /// <summary>
        /// Does nothing unless NMService.isNaviDsp is set. The navigation window is created once
        /// and reused until it is disposed. When created, it sits at this form's top, 10 pixels
        /// right of its right edge; for example, a form at Left 0 with Width 1000 gives Left 1010.
        /// Every call then refreshes its list with the given position, level and kind, and shows
        /// it.
        /// </summary>
        private void NaviControl(string GamenName, int NaviTop, int NaviLeft, int level, int NaviSyoriKbn)
        {
            if (NMService.isNaviDsp)
            {
                int TouchuTop = this.Top;
                int TouchuLeft = this.Left + this.Width + 10; ;

                //メモの表示
                if (frmVaviContor == null || frmVaviContor.IsDisposed)
                {
                    frmVaviContor = new FrmNaviContlor(GamenName, TouchuTop, TouchuLeft, level);
                }
            
                //なびの表示
                frmVaviContor.NaviListSet(GamenName, NaviTop, NaviLeft, level, NaviSyoriKbn);
                frmVaviContor.Show();
            }
        }

        /// <summary>
        /// クローズイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void NutritionMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // PrSelect is reset before the confirmation message is displayed.
            DisplayMessage.PrSelect = 0;
            // If any of the item, meal or day menus has unsaved edits, question C3018 is asked;
            // otherwise C3025 is asked. Answering no cancels the close and skips all cleanup
            // below.
            if (((ItemEditFlg || MealEditFlg) || DayEditFlg))
            { 
                if (!DisplayMessage.ShowDialogMessage(0, "C3018", MessageType.NoYes))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (!DisplayMessage.ShowDialogMessage(0, "C3025", MessageType.NoYes))
            {
                e.Cancel = true;
                return;
            }

            // The exit is logged only after the user has confirmed it.
            LogTblManager.Save(9, this.GetType().FullName, "栄養マイスター終了");

            NMService.isPcIdChk = false;
            //グループ管理オプションあり
            if (OptionService.blOption[(int)OptionType.SetGroupCare])
            {
                //グループ管理　ネット区分が１の場合は自動排他解除も行わない。
                if (NMService.isNetKbn == 0)
                {
                    // Under the group-care option, the user's entry is reset only when isNetKbn is
                    // 0. BackUp(false) runs whatever the value of isNetKbn.
                    NinsyouManager.SetNinsyu(NMService.isUserId, 0);
                }

                BackUp(false);
            }

            //栄養計算のオープン画面で印刷を初期表示するか否か
            if (NMService.OsNo == 10)
            {
                // This mirrors the load method. When the DefPrintSw value read at load was 0, the
                // registry is set back to 0, undoing the 1 written at start-up.
                RegMnt regMnt = new RegMnt();

                //印刷画面初期表示
                if (NMService.DefPrintSw == 0)
                {
                    regMnt.RegSetPrintDef(0);
                }
            }

            // Each print control's Office viewer and background thread are released before the work
            // folder is deleted and the database is compacted.
            nutritionPrint1.axOfficeViewer_Dispose();
            nutritionPrint1.ThreadB_Dispose();;
            nutritionStatisticsTool1.axOfficeViewer_Dispose();
            nutritionStatisticsTool1.ThreadB_Dispose(); ;
            orderPrint1.axOfficeViewer_Dispose();
            orderPrint1.ThreadB_Dispose(); ;
            personalPrint1.axOfficeViewer_Dispose();
            personalPrint1.ThreadB_Dispose(); ;
            menuExpandPrint1.axOfficeViewer_Dispose();
            menuExpandPrint1.ThreadB_Dispose(); ;
            allergyPrint1.axOfficeViewer_Dispose();
            allergyPrint1.ThreadB_Dispose(); ;
            weekMenuPrint1.axOfficeViewer_Dispose();
            weekMenuPrint1.ThreadB_Dispose(); ;

            // A failure while deleting the work folder is shown as a message but does not stop the
            // close. Compaction and thread release still run afterwards.
            try
            {
                if (System.IO.Directory.Exists(PathService.Temp() + "work"))
                {
                    System.IO.Directory.Delete(PathService.Temp() + "work", true);
                }
            }
            catch (Exception ex)
            {
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Error, "終了時エラー：" + ex.Message);
            }

            //データベース圧縮
            DBService.CompactDatabase(false);

            //Aスレッドオブジェクトの破棄
            threadA_Dispose();

        }

        #endregion

        #region 食事献立タブ イベント

        /// <summary>
        /// 食事献立画面　材料明細一覧選択
        /// </summary>
        /// <param name="Grid">イベント発生オブジェクト</param>
        private void foodMenuPlannerMeal1_GridAfterEdit(C1FlexGrid Grid)
        {
            // After a meal grid edit, the materials are rebuilt in Meal mode and assigned straight
            // to MealMeterial. This ignores Display_Menu, unlike the selection handlers below.
            ingradientGrids1.MealMeterial = FoodMenuPlannerItemService.GetIngradientDetails(Grid, "Meal");
            MealEditFlg = true;
        }

        /// <summary>
        /// 食事献立画面　画像選択
        /// </summary>
        private void foodMenuPlannerMeal1_PictureClicked()
        {
            // The image path is cleared before the picture form opens, and the old path is handed
            // to that form. On return, PhotoId is reset to 0 and the form's path is kept. Any
            // non-blank path, even the unchanged one, marks the meal as edited.
            string PrePicturePathName = foodMenuPlannerMeal1.ImagePath;
            foodMenuPlannerMeal1.ImagePath = null;
            frmPicture frm = new frmPicture();
            //フォーム引渡しパラメータ
            frm.MealMenuMasterID = foodMenuPlannerMeal1.MealMenuMasterID;
            frm.PicturePathName = PrePicturePathName;
            frm.ShowDialog();
            foodMenuPlannerMeal1.PhotoId = 0;
            foodMenuPlannerMeal1.ImagePath = frm.PicturePathName;
            if (frm.PicturePathName.ToString().Trim().Length != 0)
            {
                MealEditFlg = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// 食事献立画面　材料明細アイテムマスタ
        /// </summary>
        private void foodMenuPlannerMeal1_GridItemMasterClicked()
        {
            // If a group was selected, the planner's materials are replaced, and the meal counts
            // as edited only when the list is non-empty. Otherwise each returned ID is assigned to
            // FoodId in turn; for example, IDs 5 and 8 call the setter twice.
            m_nSearch.SelectW = true;
            m_nSearch.SearchMenuType = SearchType.Food;
            m_nSearch.ShowDialog();
            //戻り値があるか
            if (m_nSearch.IsGroupSelected)
            {
                foodMenuPlannerMeal1.ReturnOneItemMenuMeterialMaster = m_nSearch.ItemMenuMeterialMasterList;
                if (m_nSearch.ItemMenuMeterialMasterList.Count > 0)
                {
                    MealEditFlg = true;
                }
            }
            else if (m_nSearch.OneItemMenuIdList.Count > 0)
            {
                foreach (int Id in m_nSearch.OneItemMenuIdList)
                {
                    foodMenuPlannerMeal1.FoodId = Id;
                    MealEditFlg = true;
                }
            }
        }

        /// <summary>
        /// 食事献立画面　材料明細一覧選択
        /// </summary>
        private void foodMenuPlannerMeal1_GridItemMenuMaterialSelected(string FoodNumber, double Quantity, int FoodId, string FoodName)
        {
            // Builds one material from the selected row's number, quantity, ID and name, and
            // passes it to the ingredient grid. It does not change any edit flag.
            OneItemMenuMeterialMaster OneMaterial = new OneItemMenuMeterialMaster();
            OneMaterial.FoodID = FoodId;
            OneMaterial.IngredientName = FoodName;
            OneMaterial.FoodNumber = FoodNumber;
            OneMaterial.QuantityConsumed = Quantity;
            ingradientGrids1.ItemMenuMeterialMaster = OneMaterial;
        }

        /// <summary>
        /// 食事献立画面　料理献立アイテムマスタ
        /// </summary>
        /// <param name="oneItemMenuMeterialMasterList">イベント発生オブジェクト</param>
        private void foodMenuPlannerMeal1_GridItemMasterItemSelected(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList)
        {
            // ItmMeals refers to the caller's list. It goes to ItemMeterial when the grid shows
            // Item, and to ItemMeterialNoDisplay otherwise. An empty list also clears the amino,
            // fatty, tomato and car breakdowns and leaves the edit flag as it was.
            List<OneItemMenuMeterialMaster> ItmMeals = new List<OneItemMenuMeterialMaster>();
            ItmMeals = oneItemMenuMeterialMasterList;
            if(ItmMeals.Count > 0)
            {
                if (ingradientGrids1.Display_Menu == "Item")
                {
                    ingradientGrids1.ItemMeterial = ItmMeals;
                }
                else
                {
                    ingradientGrids1.ItemMeterialNoDisplay = ItmMeals;
                }

                MealEditFlg = true;
            }
            else
            {
                if (ingradientGrids1.Display_Menu == "Item")
                {
                    ingradientGrids1.ItemMeterial = ItmMeals;
                }
                else
                {
                    ingradientGrids1.ItemMeterialNoDisplay = ItmMeals;
                }
                ingradientGrids1.IngredientAmino = null;
                ingradientGrids1.IngredientFatty = null;
                ingradientGrids1.IngredientTomato = null;
                ingradientGrids1.IngredientCar = null;
            }
        }

        /// <summary>
        /// 食事献立画面　料理献立一覧選択
        /// </summary>
        /// <param name="oneMealMenuMeterialMasterList">イベント発生オブジェクト</param>
        private void foodMenuPlannerMeal1_GridItemMasterMealSelected(List<OneItemMenuMeterialMaster> oneMealMenuMeterialMasterList)
        {
            // Follows the same pattern for meal materials. A non-empty list applies the meal's
            // balance and target group codes. An empty list resets them to 0 and 1 and clears the
            // four breakdown properties.
            List<OneItemMenuMeterialMaster> ItmMeals = new List<OneItemMenuMeterialMaster>();
            ItmMeals = oneMealMenuMeterialMasterList;
            if (ItmMeals.Count > 0)
            {
                //食品成分計033　材料明細
                ingradientGrids1.BalansGroupCode = MealBalansGroupCode;
                ingradientGrids1.MokuhyoGroupCode = MealMokuhyoGroupCode;


                if (ingradientGrids1.Display_Menu == "Meal")
                {
                    ingradientGrids1.MealMeterial = ItmMeals;
                }
                else
                {
                    ingradientGrids1.MealMeterialNoDisplay = ItmMeals;
                }
                MealEditFlg = true;
            }
            else
            {
                //食品成分計033　材料明細
                ingradientGrids1.BalansGroupCode = 0;
                ingradientGrids1.MokuhyoGroupCode = 1;


                if (ingradientGrids1.Display_Menu == "Meal")
                {
                    ingradientGrids1.MealMeterial = ItmMeals;
                }
                else
                {
                    ingradientGrids1.MealMeterialNoDisplay = ItmMeals;
                }
                ingradientGrids1.IngredientAmino = null;
                ingradientGrids1.IngredientFatty = null;
                ingradientGrids1.IngredientTomato = null;
                ingradientGrids1.IngredientCar = null;
            }
        }

        /// <summary>
        /// 食事献立画面　変更状態を受取
        /// </summary>
        /// <param name="value">変更状態</param>
        private void foodMenuPlannerMeal1_Change(bool value)
        {
            // The planner reports its change state directly, so a false value clears the
            // pending-edit flag.
            MealEditFlg = value;
        }

        private void foodMenuPlannerMeal1_Display_Menu(string value)
        {
            // This value decides which ingradientGrids1 properties the selection handlers fill:
            // the displayed one or the NoDisplay one.
            ingradientGrids1.Display_Menu = value;
        }

        #endregion

        #region 料理献立タブ イベント

        /// <summary>
        /// 料理献立画面　献立の選択
        /// </summary>
        private void foodMenuPlannerItem1_GridRowClicked()
        {
            // A positive value from NaviGetSyoriKbn passes ItemMenu, level 2 and that value to the
            // search dialog; otherwise these settings are cleared. The navigation window is closed
            // in both cases before the search opens.
            int Chk = NaviGetSyoriKbn();
            if (Chk > 0)
            {
                NaviClose();
                m_nSearch.NaviGamenName = "ItemMenu";
                m_nSearch.NaviLevel = 2;
                m_nSearch.NaviSyoriKbn = Chk;
            }
            else
            {
                NaviClose();
                m_nSearch.NaviGamenName = "";
                m_nSearch.NaviLevel = 0;
                m_nSearch.NaviSyoriKbn = 0;
            }



            m_nSearch.SelectW = true;
            m_nSearch.SearchMenuType = SearchType.Food;
            m_nSearch.ShowDialog();

            // The navigation window is reopened after the search whatever the user chose, with Chk
            // as the processing kind.
            NaviControl("ItemMenu", this.Top, this.Left, 1, Chk); //スケジュールはチェック処理あり

            //戻り値があるか
            if (m_nSearch.IsGroupSelected)
            {
                // A group selection replaces the item materials, reloads the grid, marks the item
                // as edited and returns before the per-ID steps.
                foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster = m_nSearch.ItemMenuMeterialMasterList;
                ingradientGrids1.ItemMeterial = foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster;
                ingradientGrids1.IsLoad = true;
                ItemEditFlg = true;
                return;
            }
            // GrdSet receives the number of returned IDs, which can be zero, before any of them is
            // added.
            foodMenuPlannerItem1.GrdSet(m_nSearch.OneItemMenuIdList.Count);
            // Each ID becomes a placeholder material whose FoodNumber is the ID as text and whose
            // quantity is 0. It is added to the grid's existing ItemMeterial list, or to a new
            // list when that is null. For example, IDs 12 and 0 add entries 12 and 0, and only 12
            // sets ItemEditFlg.
            foreach (int Id in m_nSearch.OneItemMenuIdList)
            {
                FoodMenuPlannerItemService.FoodId = Id;
                OneItemMenuMeterialMaster OneMeal = new OneItemMenuMeterialMaster();
                foodMenuPlannerItem1.FoodId = Id;
                OneMeal.FoodNumber = Convert.ToString(Id);
                OneMeal.QuantityConsumed = 0;
                if (ingradientGrids1.ItemMeterial != null)
                {
                    ingradientGrids1.ItemMeterial.Add(OneMeal);
                }
                else
                {
                    List<OneItemMenuMeterialMaster> OneMealList = new List<OneItemMenuMeterialMaster>();
                    OneMealList.Add(OneMeal);
                    ingradientGrids1.ItemMeterial = OneMealList;
                }
                if (Id > 0)
                {
                    ItemEditFlg = true;
                }
            }
        }

        /// <summary>
        /// 料理献立画面　画像選択
        /// </summary>
        private void foodMenuPlannerItem1_PictureClicked()
        {
            // Works like the meal picture handler, but uses the item's ImageName and ItemMenuId.
            string PrePicturePathName = foodMenuPlannerItem1.ImageName;
            foodMenuPlannerItem1.ImageName = null;
            frmPicture frm = new frmPicture();
            //フォーム引渡しパラメータ
            frm.ItemMenuId = foodMenuPlannerItem1.ItemMenuId;
            frm.PicturePathName = PrePicturePathName;
            frm.ShowDialog();
            foodMenuPlannerItem1.PhotoId = 0;
            foodMenuPlannerItem1.ImageName = frm.PicturePathName;
            if (frm.PicturePathName.ToString().Trim().Length != 0)
            {
                ItemEditFlg = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Passes the planner's balance and target group codes to the ingredient grid unchanged.
        /// </summary>
        private void foodMenuPlannerItem1_MokuSet(int BalansGroupCode, int MokuhyoGroupCode)
        {
            //食品成分計033　材料明細
            ingradientGrids1.BalansGroupCode = BalansGroupCode;
            ingradientGrids1.MokuhyoGroupCode = MokuhyoGroupCode;
        }

        /// <summary>
        /// 料理献立画面　材料明細一覧選択
        /// </summary>
        private void foodMenuPlannerItem1_GridAfterEdit(C1FlexGrid GridData)
        {
            //料理献立編集
            ItemEditFlg = true;

            // Rebuilds the item materials from the edited grid. The first row is skipped as the
            // header, as are rows whose FoodNumber is null or blank. Quantities have g removed and
            // are divided by NoOfPersons when it is above 1; for example, 150g for 3 persons gives
            // 50.
            bool FirstLine = true;
            List<OneItemMenuMeterialMaster> OneItemMenuMaterials = new List<OneItemMenuMeterialMaster>();
            List<FoodIngredient> fdIngredient = new List<FoodIngredient>();

            foreach (Row CheckRow in GridData.Rows)
            {
                //１行目は見出し行なのでスキップ
                if (FirstLine == false)
                {
                    if (CheckRow["FoodNumber"] != null)
                    {
                        if (CheckRow["FoodNumber"].ToString().Trim().Length > 0)
                        {
                            //２行目からスタート
                            OneItemMenuMeterialMaster OneGrid = new OneItemMenuMeterialMaster();
                            OneGrid.GroupName = CheckRow["GroupName"].ToString();
                            OneGrid.FoodNumber = CheckRow["FoodNumber"].ToString();
                            OneGrid.IngredientName = CheckRow["FoodName"].ToString();

                            char x = ' ';
                            // A DBNull quantity leaves QuantityConsumed at its default, and no
                            // rate is applied to it.
                            if (CheckRow["QuantityConsumed"] != DBNull.Value)
                            {
                                if (CheckRow["QuantityConsumed"].ToString().Replace('g', x).Trim().Length == 0)
                                {
                                    OneGrid.QuantityConsumed = 0;
                                }
                                else
                                {
                                    //栄養素計算の対象人数が1でない場合は1あたりの量を計算する
                                    if (foodMenuPlannerItem1.NoOfPersons > 1)
                                    {
                                        OneGrid.QuantityConsumed = Convert.ToDouble(CheckRow["QuantityConsumed"].ToString().Replace('g', x)) / foodMenuPlannerItem1.NoOfPersons;
                                    }
                                    else
                                    {
                                        OneGrid.QuantityConsumed = Convert.ToDouble(CheckRow["QuantityConsumed"].ToString().Replace('g', x));
                                    }
                                }
                                //栄養成分計算で計算するときに食品廃棄率・調理変化率で計算する必要があるのでここで栄養成分計算を再計算する
                                double scrappageRate = 0;
                                double weightChangeRate = 0;
                                double rate = 0;
                                // GetScrappageRate fills the food's own scrappage and
                                // weight-change rates through ref. RetuCalc combines those with
                                // the planner's rates into one multiplier, so a rate of 0.9 turns
                                // 50 into 45.
                                rate = FoodIngredientManager.GetScrappageRate(ref scrappageRate, ref weightChangeRate, CheckRow["FoodNumber"].ToString());
                                rate = CalcService.RetuCalc(foodMenuPlannerItem1.ScrapageRate, foodMenuPlannerItem1.WeightChangeRate, scrappageRate, weightChangeRate);
                                OneGrid.QuantityConsumed = OneGrid.QuantityConsumed * rate;
                            }
                            OneItemMenuMaterials.Add(OneGrid);
                            // Food numbers not found by GetItem still produce a material row, but
                            // they add nothing to the ingredient list. Found records carry the
                            // adjusted quantity as their Weight.
                            FoodIngredient IngreGetReceipe = FoodIngredientManager.GetItem(CheckRow["FoodNumber"].ToString());
                            if (IngreGetReceipe != null)
                            {
                                IngreGetReceipe.Weight = OneGrid.QuantityConsumed;
                                fdIngredient.Add(IngreGetReceipe);
                            }
                        }
                    }
                }
                else
                {
                    FirstLine = false;
                }
            }

            // Both rebuilt lists replace the grid's data before IsLoad is set.
            ingradientGrids1.ItemMeterial = OneItemMenuMaterials;
            ingradientGrids1.FoodIndradientList = fdIngredient;
            ingradientGrids1.IsLoad = true;
        }

        /// <summary>
        /// 料理献立画面　材料明細一覧選択
        /// </summary>
        private void foodMenuPlannerItem1_GridItemMenuSelected(string FoodNumber, double Quantity, int FoodId, string FoodName)
        {
            // Works the same way as the meal version: it builds one material from the selected row
            // and passes it on without changing any flag.
            OneItemMenuMeterialMaster OneMaterial = new OneItemMenuMeterialMaster();
            OneMaterial.FoodID = FoodId;
            OneMaterial.IngredientName = FoodName;
            OneMaterial.FoodNumber = FoodNumber;
            OneMaterial.QuantityConsumed = Quantity;
            ingradientGrids1.ItemMenuMeterialMaster = OneMaterial;
        }

        /// <summary>
        /// 料理献立画面　変更状態を受取
        /// </summary>
        /// <param name="value">変更状態</param>
        private void foodMenuPlannerItem1_Change(bool value)
        {
            ItemEditFlg = value;
        }

        private void foodMenuPlannerItem1_Display_Menu(string value)
        {
            ingradientGrids1.Display_Menu = value;
        }

        #endregion

        #region 一日献立タブ イベント
        /// <summary>
        /// 一日献立画面　献立の選択
        /// </summary>
        /// <param name="flg">trueの場合自動計算処理を行う</param>
        private void foodMenuPlannerDay1_GridRowClicked(ref bool flg)
        {
            // Follows the same navigation and search steps as the item handler, but under the
            // DayMenu screen name.
            int Chk = NaviGetSyoriKbn();
            if (Chk > 0)
            {
                NaviClose();
                m_nSearch.NaviGamenName = "DayMenu";
                m_nSearch.NaviLevel = 2;
                m_nSearch.NaviSyoriKbn = Chk;
            }
            else
            {
                NaviClose();
                m_nSearch.NaviGamenName = "";
                m_nSearch.NaviLevel = 0;
                m_nSearch.NaviSyoriKbn = 0;
            }

            m_nSearch.SelectW = true;
            m_nSearch.SearchMenuType = SearchType.Food;          
            m_nSearch.ShowDialog();

            NaviControl("DayMenu", this.Top, this.Left, 1, Chk); //スケジュールはチェック処理あり

            //戻り値があるか
            if (m_nSearch.IsGroupSelected)
            {
                // A group selection marks the day as edited and returns without setting flg, so no
                // automatic calculation is requested.
                foodMenuPlannerDay1.ReturnOneItemMenuMeterialMaster = m_nSearch.ItemMenuMeterialMasterList;
                DayEditFlg = true;
                return;
            }
            if (m_nSearch.OneItemMenuIdList.Count > 0)
            {
                // Each ID is set on the service and the planner. Setting flg through ref asks the
                // caller to recalculate; an empty result leaves flg unchanged.
                foreach (int Id in m_nSearch.OneItemMenuIdList)
                {
                    FoodMenuPlannerDayService.FoodId = Id;
                    foodMenuPlannerDay1.FoodId = Id;
                    DayEditFlg = true;
                    flg = true; //自動計算処理を行う
                }
            }
        }

        /// <summary>
        /// 料理献立画面　画像選択
        /// </summary>
        private void foodMenuPlannerDay1_PictureClicked(int TimeZone)
        {
            // TimeZone 1 to 4 selects the breakfast, lunch, dinner or snacks image. The picture
            // form gets that image plus a list of the other three, and any other value disposes
            // the form and returns.
            string PictureRepicturePathName;
            frmPicture frm = new frmPicture();

            //画像一覧利用用リスト作成
            List<string> TimeZoneList = new List<string>();

            //フォーム引渡しパラメータ
            frm.DayMenuID = foodMenuPlannerDay1.OneDayMenuID;
            switch (TimeZone)
            {
                case 1:
                    frm.PicturePathName = foodMenuPlannerDay1.ImageBreakFast;
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageLunch);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageDinner);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageSnacks);
                    frm.PicturePathNameList = TimeZoneList;
                    break;
                case 2:
                    frm.PicturePathName = foodMenuPlannerDay1.ImageLunch;
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageBreakFast);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageDinner);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageSnacks);
                    frm.PicturePathNameList = TimeZoneList;
                    break;
                case 3:
                    frm.PicturePathName = foodMenuPlannerDay1.ImageDinner;
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageBreakFast);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageLunch);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageSnacks);
                    frm.PicturePathNameList = TimeZoneList;
                    break;
                case 4:
                    frm.PicturePathName = foodMenuPlannerDay1.ImageSnacks;
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageBreakFast);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageLunch);
                    TimeZoneList.Add(foodMenuPlannerDay1.ImageDinner);
                    frm.PicturePathNameList = TimeZoneList;
                    break;
                default:
                    frm.Dispose();
                    return;
            }

            frm.ShowDialog();
            PictureRepicturePathName = "";
            // The edit flag and the photo reset apply only to a non-null, non-blank result.
            if (frm.PicturePathName != null && frm.PicturePathName.ToString().Trim().Length != 0)
            {
                DayEditFlg = true;
                PictureRepicturePathName = frm.PicturePathName.ToString();
                switch (TimeZone)
                {
                    case 1:
                        foodMenuPlannerDay1.PhotoIdBreakFast = 0;
                        break;
                    case 2:
                        foodMenuPlannerDay1.PhotoIdLunch = 0;
                        break;
                    case 3:
                        foodMenuPlannerDay1.PhotoIdDinner = 0;
                        break;
                    case 4:
                        foodMenuPlannerDay1.PhotoIdSnacks = 0;
                        break;
                    default:
                        break;
                }
            }

            // The chosen slot is always overwritten. A blank or null result stores an empty string
            // and leaves that slot's photo ID as it was; for example, TimeZone 2 with no picture
            // clears ImageLunch.
            switch (TimeZone)
            {
                case 1:
                    foodMenuPlannerDay1.ImageBreakFast = PictureRepicturePathName;
                    break;
                case 2:
                    foodMenuPlannerDay1.ImageLunch = PictureRepicturePathName;
                    break;
                case 3:
                    foodMenuPlannerDay1.ImageDinner = PictureRepicturePathName;
                    break;
                case 4:
                    foodMenuPlannerDay1.ImageSnacks = PictureRepicturePathName;
                    break;
                default:
                    break;
            }

            frm.Dispose();
        }

        /// <summary>
        /// 一日献立画面　献立明細一覧選択
        /// </summary>
        private void foodMenuPlannerDay1_GridDaySelected(List<OneItemMenuMeterialMaster> itemMaterialDaylist, int MenuId)
        {
            // MenuDayId is set in both branches. Only the target list property depends on whether
            // the grid shows Day, and an empty list leaves DayEditFlg unchanged.
            if (ingradientGrids1.Display_Menu == "Day")
            {
                ingradientGrids1.MenuDayId = MenuId;
                ingradientGrids1.DayMeterial = itemMaterialDaylist;
            }
            else
            {
                ingradientGrids1.MenuDayId = MenuId;
                ingradientGrids1.DayMeterialNoDisplay = itemMaterialDaylist;
            }

            //一日献立編集
            if (itemMaterialDaylist.Count > 0)
            {
                DayEditFlg = true;
            }
        }

        /// <summary>
        /// 一日献立画面　食事献立明細一覧選択
        /// </summary>
        private void foodMenuPlannerDay1_GridMealSelected(List<OneItemMenuMeterialMaster> itemMaterialMeallist)
        {
            // Follows the same visible-or-NoDisplay choice, keyed on Meal. A non-empty list marks
            // the day as edited.
            if (ingradientGrids1.Display_Menu == "Meal")
            {
                ingradientGrids1.MealMeterial = itemMaterialMeallist;
            }
            else
            {
                ingradientGrids1.MealMeterialNoDisplay = itemMaterialMeallist;
            }

            //一日献立編集
            if (itemMaterialMeallist.Count > 0)
            {
                DayEditFlg = true;
            }
        }

        /// <summary>
        /// 一日献立画面　料理献立明細一覧選択
        /// </summary>
        private void foodMenuPlannerDay1_GridItemSelected(List<OneItemMenuMeterialMaster> itemMaterialItemlist)
        {
            // Follows the same choice again, keyed on Item.
            if (ingradientGrids1.Display_Menu == "Item")
            {
                ingradientGrids1.ItemMeterial = itemMaterialItemlist;
            }
            else
            {
                ingradientGrids1.ItemMeterialNoDisplay = itemMaterialItemlist;
            }
            
            //一日献立編集
            if (itemMaterialItemlist.Count > 0)
            {
                DayEditFlg = true;
            }
        }

        /// <summary>
        /// 栄養素の液高くを食事献立ｔ豊を書きに伴い追加
        /// </summary>
        private string Display_Menu()
        {
            // Returns the grid's current display mode, the same value that the selection handlers
            // compare against.
            return ingradientGrids1.Display_Menu;
        }

        /// <summary>
        /// 一日献立画面　献立一覧　料理献立明細選択
        /// </summary>
        private void foodMenuPlannerDay1_GridItemMatSelected(OneItemMenuMeterialMaster itemMaterialItem)
        {
            ingradientGrids1.ItemMenuMeterialMaster = itemMaterialItem;
        }

        /// <summary>
        /// 一日献立画面　献立一覧　料理明細選択
        /// </summary>
        /// <param name="Grid">イベント発生オブジェクト</param>
        private void foodMenuPlannerDay1_GridAfterEdit(C1FlexGrid Grid)
        {
            // The grid materials are rebuilt in Meal mode through the item service, while the food
            // ingredients come from the day service. DayEditFlg is not changed here.
            ingradientGrids1.OneItemMenuMeterialMasterList = FoodMenuPlannerItemService.GetIngradientDetails(Grid, "Meal");
            ingradientGrids1.FoodIndradientList = FoodMenuPlannerDayService.GetIngradientDetails(Grid);
        }

        /// <summary>
        /// 一日献立画面　変更状態を受取
        /// </summary>
        /// <param name="value">変更状態</param>
        private void foodMenuPlannerDay1_Change(bool value)
        {
            DayEditFlg = value;
        }

        /// <summary>
        /// 一斉餌店画面　アリ・ナシ変更対応
        /// </summary>
        private void foodMenuPlannerDay1_Display_Menu(string value)
        {
            ingradientGrids1.Display_Menu = value;
        }

        /// <summary>
        /// Returns -1 unless the user is authenticated and the PersonalSearch form ends with OK; in
        /// that case it returns that form's 一日献立ID. The password check uses the same shared flag as
        /// the CSV export.
        /// </summary>
        private int foodMenuPlannerDay1_SavePersonal(OneDayMenuData r_OneDayMenuData)
        {
            int ret = -1;
            if (!NMService.isPersonalAuth)
	        {
                using (PasswdManager passwd = new PasswdManager())
		{
			if (passwd.Auth())
                    {
                        NMService.isPersonalAuth = true;
                    }
		} 
	        }
   
            if (NMService.isPersonalAuth == true)
            {
                //日付入力フォーム生成
                using (PersonalSearch PersonalSearch = new PersonalSearch())
                {
                    // The day menu data is handed to the search form before it is shown.
                    PersonalSearch.一日献立データ = r_OneDayMenuData;
                    
                    if (PersonalSearch.ShowDialog() == DialogResult.OK)
                    {
                        ret = PersonalSearch.一日献立ID;
                    }
                }
            }

            return ret;
        }

        #endregion
    }
}
