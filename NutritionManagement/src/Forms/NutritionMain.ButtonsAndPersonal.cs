/*
 * Button, menu and tab handlers of the main nutrition form, plus backup, recovery and a recursive
 * folder copy. Most handlers branch on DispType to act on the item, meal or day menu planner. They
 * read results from the shared m_nSearch dialog and push them into the planner controls and
 * ingradientGrids1. ItemEditFlg, MealEditFlg and DayEditFlg record that a planner already holds
 * data, so a later single-menu quote asks before replacing it. Backup and recovery close the
 * database connection through DBService before copying data files and open it again afterwards.
 * The personal-record handlers keep personalInfo1, personalPrint1 and personalReport1 in step with
 * personalRecord1, and the privacy functions share the NMService.isPersonalAuth flag, so the
 * password is asked only while that flag is false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GrapeCity.Win.Editors;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using NutritionPersonalInf.Forms;
using NutritionPersonalInf.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BLogic;
using NutritionService.Classes;
using System.Collections.Generic;
using NutritionControls.Forms;
using NutritionControls.UserControlClasses;
using System.Linq;


namespace NutritionManagement.Forms
{
    /// <summary>
    /// NutritionMain の概要の説明です
    /// </summary>
    public partial class NutritionMain : Form
    {
        #region 献立引用
        /// <summary>
        /// 献立引用
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // _Edit holds the answer to a replace question; it stays false unless a branch below
            // sets it, and in day mode a declined C3019 ends the handler early.
            bool _Edit = false;

            // DispType selects the active planner; a value matching none of the three categories
            // falls through, and the handler then does nothing.
            switch (DispType)
            {
                case (int)ItemCategory.Item:
                    // The search dialog is one shared instance, so its mode flags are set again on
                    // every call before ShowDialog; its result properties are then read in a fixed
                    // priority order.
                    this.m_nSearch.SelectW = false;
                    this.m_nSearch.ItemMsg = false;
                    this.m_nSearch.SearchMenuType = SearchType.OneitemMenu;
                    this.m_nSearch.ShowDialog();

                    // Results are checked in order: a group selection, then one menu ID, then a
                    // list of menu IDs, then a single food ID. Only the first non-empty result is
                    // applied, so if the dialog returns several, the later ones are ignored.
                    if (this.m_nSearch.IsGroupSelected == true)
                    {
                        this.foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster = this.m_nSearch.ItemMenuMeterialMasterList;
                        this.ingradientGrids1.ItemMeterial = this.foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster;
                        this.ingradientGrids1.IsLoad = true;

                        this.ItemEditFlg = true;
                    }
                    else if (m_nSearch.OneItemMenuId > 0)
                    {
                        // A confirmation is asked only when the item planner already holds edited
                        // data; on a fresh planner the quoted menu loads without asking.
                        if (this.ItemEditFlg)
                        {
                            //Confirm
                            _Edit = DisplayMessage.ShowDialogMessage(0, "C3022", MessageType.question);
                        }
                        else
                        {
                            _Edit = true;
                        }
                        if (_Edit == true)
                        {
                            // The same menu ID goes to the grid as both MenuItemId and ItemId, and
                            // to the planner, so all of them refer to the same quoted menu.
                            this.ingradientGrids1.MenuItemId = this.m_nSearch.OneItemMenuId;
                            this.foodMenuPlannerItem1.ItemMenuId = this.m_nSearch.OneItemMenuId;
                            this.ingradientGrids1.ItemId = this.m_nSearch.OneItemMenuId;
                            this.ItemEditFlg = true;
                        }
                    }
                    else if (m_nSearch.OneItemMenuIdList.Count > 0)
                    {
                        // Each ID in the list becomes one FoodId assignment on both
                        // FoodMenuPlannerItemService and the planner; with three IDs there are
                        // three assignments, in list order.
                        foreach (int ItemOnly in this.m_nSearch.OneItemMenuIdList)
                        {
                            FoodMenuPlannerItemService.FoodId = ItemOnly;
                            this.foodMenuPlannerItem1.FoodId = ItemOnly;
                            if (this.m_nSearch.IsGroupSelected == true)
                            {
                                this.foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster = this.m_nSearch.ItemMenuMeterialMasterList;
                                this.ItemEditFlg = true;
                            }
                            else
                            {
                                // A new material row carries the food ID as FoodNumber text and a
                                // quantity of zero; for an ID of 125 the row holds FoodNumber
                                // "125" and amount 0.
                                OneItemMenuMeterialMaster oItem = new OneItemMenuMeterialMaster();
                                oItem.FoodNumber = Convert.ToString(ItemOnly);
                                oItem.QuantityConsumed = 0;
                                // When the grid has no material list yet, a new one-element list
                                // is assigned; otherwise the row is appended to the existing list.
                                if (this.ingradientGrids1.ItemMeterial != null)
                                {
                                    this.ingradientGrids1.ItemMeterial.Add(oItem);
                                    this.ItemEditFlg = true;
                                }
                                else
                                {
                                    List<OneItemMenuMeterialMaster> oOneItem = new List<OneItemMenuMeterialMaster>();
                                    oOneItem.Add(oItem);
                                    this.ingradientGrids1.ItemMeterial = oOneItem;
                                    this.ItemEditFlg = true;
                                }
                            }
                        }
                    }
                    else if (m_nSearch.FoodId > 0)
                    {
                        // Same handling as the list branch above, applied to the single food ID
                        // returned by the dialog.
                        FoodMenuPlannerItemService.FoodId = m_nSearch.FoodId;
                        this.foodMenuPlannerItem1.FoodId = m_nSearch.FoodId;
                        if (this.m_nSearch.IsGroupSelected == true)
                        {
                            this.foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster = this.m_nSearch.ItemMenuMeterialMasterList;
                            this.ItemEditFlg = true;
                        }
                        else
                        {
                            OneItemMenuMeterialMaster oItem = new OneItemMenuMeterialMaster();
                            oItem.FoodNumber = Convert.ToString(this.m_nSearch.FoodId);
                            oItem.QuantityConsumed = 0;
                            if (this.ingradientGrids1.ItemMeterial != null)
                            {
                                this.ingradientGrids1.ItemMeterial.Add(oItem);
                                this.ItemEditFlg = true;
                            }
                            else
                            {
                                List<OneItemMenuMeterialMaster> oOneItem = new List<OneItemMenuMeterialMaster>();
                                oOneItem.Add(oItem);
                                this.ingradientGrids1.ItemMeterial = oOneItem;
                                this.ItemEditFlg = true;
                            }
                        }
                    }

                    break;
                // Meal mode opens the dialog with SelectW on and checks a meal-ID list first, then
                // a group, then item IDs, then a single meal master ID.
                case (int)ItemCategory.Meal:
                    this.m_nSearch.SelectW = true;
                    this.m_nSearch.MealMsg = false;
                    this.m_nSearch.SearchMenuType = SearchType.MealMenu;
                    this.m_nSearch.ShowDialog();

                    if (this.m_nSearch.OneMealMenuIdList.Count > 0)
                    {
                        // Each meal ID is written to ItemMasterID in turn, one assignment per ID
                        // in list order.
                        foreach (int MealOnly in m_nSearch.OneMealMenuIdList)
                        {
                            this.foodMenuPlannerMeal1.ItemMasterID = MealOnly;
                            this.MealEditFlg = true;
                        }
                    }
                    else if (this.m_nSearch.IsGroupSelected == true)
                    {
                        this.foodMenuPlannerMeal1.ReturnOneItemMenuMeterialMaster = this.m_nSearch.ItemMenuMeterialMasterList;
                        this.MealEditFlg = true;
                    }
                    else if (this.m_nSearch.OneItemMenuIdList.Count > 0)
                    {
                        foreach (int ItemOnly in this.m_nSearch.OneItemMenuIdList)
                        {
                            this.foodMenuPlannerMeal1.FoodId = ItemOnly;
                            this.MealEditFlg = true;
                        }
                    }
                    else if (m_nSearch.MealMenuMasterID > 0)
                    {
                        // Replacing a meal that already holds edits asks with the same message as
                        // the item case; a fresh meal planner loads without asking.
                        if (this.MealEditFlg)
                        {
                            //Confirm
                            _Edit = DisplayMessage.ShowDialogMessage(0, "C3022", MessageType.question);
                        }
                        else
                        {
                            _Edit = true;
                        }
                        if (_Edit == true)
                        {
                            List<KobetuAllergyData> oItemMenuAllergyData = null;

                            // GridClear is set before any new ID, and MenuKbn 2 before MenuMealId,
                            // so each control receives its mode ahead of the data.
                            this.foodMenuPlannerMeal1.GridClear = true;
                            this.ingradientGrids1.MenuKbn = 2;
                            this.ingradientGrids1.MenuMealId = this.m_nSearch.MealMenuMasterID;
                            this.foodMenuPlannerMeal1.MealMenuMasterID = this.m_nSearch.MealMenuMasterID;
                            // バランスガイドグループと目標グループの取得
                            OneMealMenuMaster oMaster = OneMealMenuMasterManager.GetItem(NutritionService.Classes.NMService.isGroupId, m_nSearch.MealMenuMasterID);
                            // The balance and target group codes come from the meal master fetched
                            // with the current group ID; both are kept on the form, and only the
                            // balance code is passed to the grid.
                            this.MealBalansGroupCode = oMaster.BalanceTargetCode;
                            this.MealMokuhyoGroupCode = oMaster.FoodKbnGroupID;
                            this.ingradientGrids1.BalansGroupCode = this.MealBalansGroupCode;

                            // 個別アレルギー情報
                            oItemMenuAllergyData = KobetuAllergyDataManager.GetItemMenuAllergy(2, this.m_nSearch.MealMenuMasterID);
                            // The allergy list is fetched with the same kind value 2 used for
                            // MenuKbn and the quoted meal ID, and is handed to the grid.
                            ingradientGrids1.MealKobetuAllergyList = oItemMenuAllergyData;

                        }
                    }

                    break;
                case (int)ItemCategory.Day:

                    // When NaviGetSyoriKbn returns a positive value, the dialog gets the
                    // day-screen navigation at level 2 with that value; otherwise all of its
                    // navigation settings are cleared. NaviClose runs in both cases before the
                    // dialog opens.
                    int _navisyokuhinkbn1 = NaviGetSyoriKbn();

                    if (_navisyokuhinkbn1 > 0)
                    {
                        NaviClose();
                        this.m_nSearch.NaviGamenName = "DayMenu";
                        this.m_nSearch.NaviLevel = 2;
                        this.m_nSearch.NaviSyoriKbn = _navisyokuhinkbn1;
                    }
                    else
                    {
                        NaviClose();
                        this.m_nSearch.NaviGamenName = "";
                        this.m_nSearch.NaviLevel = 0;
                        this.m_nSearch.NaviSyoriKbn = 0;
                    }

                    this.m_nSearch.SelectW = true;
                    this.m_nSearch.DayMsg = false;
                    this.m_nSearch.SearchMenuType = SearchType.DayMenu;
                    this.m_nSearch.ShowDialog();

                    // Navigation is reopened after the dialog closes, using the value that was
                    // read before it opened.
                    this.NaviControl("DayMenu", this.Top, this.Left, 1, _navisyokuhinkbn1);

                    // Day mode checks a meal master ID first, then one item menu, a group, an item
                    // list, a meal list, and last a whole day menu.
                    if (m_nSearch.MealMenuMasterID > 0)
                    {
                        // 登録済みかどうか
                        int heya = 0, DayMenuMasterId = 0;

                        // GetMenuInfo fills both values by reference; only DayMenuMasterId is
                        // used, and a positive value leads to the C3019 question.
                        foodMenuPlannerDay1.GetMenuInfo(ref heya, ref DayMenuMasterId);

                        if (DayMenuMasterId > 0)
                        {
                            _Edit = DisplayMessage.ShowDialogMessage(0, "C3019", MessageType.question);

                            if (!_Edit)
                            {
                                // 登録済み献立の場合は引用しない。
                                return;
                            }
                        }

                        // Quoting a meal into the day planner sets DayEditFlg, which makes a later
                        // whole-day quote ask before replacing.
                        this.foodMenuPlannerDay1.MealMenuMasterID = this.m_nSearch.MealMenuMasterID;
                        this.DayEditFlg = true;

                    }
                    else if (m_nSearch.OneItemMenuId > 0)
                    {
                        // A single item menu goes into the day planner through ItemMenuMasterID.
                        this.foodMenuPlannerDay1.ItemMenuMasterID = this.m_nSearch.OneItemMenuId;
                        this.DayEditFlg = true;
                    }
                    else if (this.m_nSearch.IsGroupSelected == true)
                    {
                        this.foodMenuPlannerDay1.ReturnOneItemMenuMeterialMaster = this.m_nSearch.ItemMenuMeterialMasterList;
                        this.DayEditFlg = true;
                    }
                    else if (this.m_nSearch.OneItemMenuIdList.Count > 0)
                    {
                        foreach (int ItemOnly in this.m_nSearch.OneItemMenuIdList)
                        {
                            this.foodMenuPlannerDay1.FoodId = ItemOnly;
                            this.DayEditFlg = true;
                        }
                    }
                    else if (this.m_nSearch.OneMealMenuIdList.Count > 0)
                    {
                        // Each meal ID is written to ItemMenuMasterID, the same property the
                        // single-item branch uses.
                        foreach (int MealOnly in this.m_nSearch.OneMealMenuIdList)
                        {
                            this.foodMenuPlannerDay1.ItemMenuMasterID = MealOnly;
                            this.DayEditFlg = true;
                        }
                    }
                    else if (m_nSearch.DayMenuID > 0)
                    {
                        // This branch runs only when the dialog returned no meal master ID, no
                        // single item ID and no group, and both lists are empty.
                        if (this.DayEditFlg)
                        {
                            //Confirm
                            _Edit = DisplayMessage.ShowDialogMessage(0, "C3022", MessageType.question);
                        }
                        else
                        {
                            _Edit = true;
                        }

                        if (_Edit == true)
                        {
                            this.foodMenuPlannerDay1.OneDayMenuID = m_nSearch.DayMenuID;

                            // At this point m_nSearch.MealMenuMasterID and OneItemMenuId are both
                            // zero or less, because the branches testing them above were not
                            // taken; these values are passed after the day menu ID.
                            this.foodMenuPlannerDay1.MealMenuMasterID = m_nSearch.MealMenuMasterID;
                            this.foodMenuPlannerDay1.ItemMenuMasterID = m_nSearch.OneItemMenuId;
                            // The group codes are read back from the planner only after the three
                            // IDs are assigned. They are then kept on the form and passed to the
                            // grid.
                            this.DayMokuhyoGroupCode = this.foodMenuPlannerDay1.MokuhyoGroupCode;
                            this.DayBalansGroupCode = this.foodMenuPlannerDay1.BalansGroupCode;
                            this.ingradientGrids1.MokuhyoGroupCode = this.DayMokuhyoGroupCode;
                            this.ingradientGrids1.BalansGroupCode = this.DayBalansGroupCode;
                            this.DayEditFlg = true;
                        }
                    }

                    break;
            }
        }
        #endregion
        #region 登録
        /// <summary>
        /// 登録
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Saving calls the save routine for the active planner, each with the current group
            // ID; any other DispType saves nothing.
            switch (DispType)
            {
                case (int)ItemCategory.Item:
                    SaveItem(NutritionService.Classes.NMService.isGroupId);
                    break;
                case (int)ItemCategory.Meal:
                    SaveMeal(NutritionService.Classes.NMService.isGroupId);
                    break;
                case (int)ItemCategory.Day:
                    SaveDay(NutritionService.Classes.NMService.isGroupId);
                    break;
            }
        }
        #endregion
        #region 一品献立登録
        /// <summary>
        /// 一献立登録
        /// </summary>
        private void btnItemSave_Click(object sender, EventArgs e)
        {
            // A false result from the planner's check ends the save before any dialog opens.
            if (this.foodMenuPlannerItem1.ItemFoodSaveChk() == false)
            {
                return;
            }

            // The empty list created here is replaced at once by the planner's material list,
            // which is what the save dialog receives.
            List<OneItemMenuMeterialMaster> oOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
            oOneItemMenuMeterialMaster = this.foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster;

            ItemFoodSave fmItem = new ItemFoodSave();
            fmItem.IsLoad = true;
            fmItem.OneItemMenuMeterialMasterList = oOneItemMenuMeterialMaster;
            // FormSet gets the menu name, its reading and the four ingredient values from the
            // grid; IsLoad and the material list are set before it.
            fmItem.FormSet(this.foodMenuPlannerItem1.MenuName, this.foodMenuPlannerItem1.Furigana, this.ingradientGrids1.IngredientAmino, this.ingradientGrids1.IngredientFatty, this.ingradientGrids1.IngredientTomato, this.ingradientGrids1.IngredientCar);
            fmItem.ShowDialog();
        }
        #endregion
        #region 終了
        /// <summary>
        /// 終了
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Closing goes through the normal Form.Close path, so any closing handlers of the form
            // still run.
            this.Close();
        }
        #endregion
        #region ヘルプ
        /// <summary>
        /// ヘルプ
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help file is looked up by a fixed file name under the application root, joined
            // with a backslash.
            Help.ShowHelp(this, (PathService.AppRoot() + "\\" + "栄養マイスターヘルプ.chm"));
        }
        #endregion
        #region バックアップ
        /// <summary>
        /// バックアップ
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント情報</param>
        private void btnBackUp_Click(object sender, EventArgs e)
        {
            // Backup needs the BackupRecovery option; without it, only the I3032 notice is shown.
            if (!OptionService.blOption[(int)OptionType.BackupRecovery])
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.info);
                return;
            }

            // Passing true makes BackUp show the completion message; its bool result is not used
            // here.
            BackUp(true);

        }
        /// <summary>
        /// Returns false only when the target folder exists and the user declines overwriting. A
        /// cancelled folder dialog and a finished backup both return true. EndKakunin only decides
        /// whether I3036 is shown.
        /// </summary>
        private bool BackUp(bool EndKakunin)
        {

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "バックアップ先ディレクトリを選択します";
            fbd.ShowNewFolderButton = false;
            fbd.RootFolder = Environment.SpecialFolder.Desktop;

            // Nothing is copied unless a folder is chosen with OK.
            if (fbd.ShowDialog() == DialogResult.OK)
            {

                string backupPrefix = "MeisterBackup_";
                string backupFolderName;
                string backupPath;
                string sourcePath;
                string destinationPath;
                DateTime Dt;

                // The folder name is the prefix plus the current date in yyyyMMdd form. A second
                // backup on the same day under the same parent therefore targets the same folder
                // and brings up the overwrite question.
                Dt = System.DateTime.Now;
                Dt = Dt.Date;
                backupFolderName = backupPrefix + Dt.ToString("yyyyMMdd");

                backupPath = fbd.SelectedPath + "\\" + backupFolderName;
                sourcePath = PathService.DataRoot();

                if (Directory.Exists(backupPath))
                {
                    bool overwrite;

                    // 上書きしますか？
                    overwrite = DisplayMessage.ShowDialogMessage(0, "C3029", MessageType.question);

                    if (!overwrite)
                    {
                        return false;
                    }
                }

                // データベースの切断
                DBService.DisposeConnection();

                // The connection is closed before copying so no open connection uses the database
                // files during the copy. The finally block opens it again even if a copy throws;
                // after a throw, the completion message and the log entry are skipped.
                try
                {
                #region コピー処理

                // The backup root is created with the data root's attributes when it does not
                // exist yet.
                destinationPath = backupPath;

                if (!Directory.Exists(destinationPath))
                {
                    Directory.CreateDirectory(destinationPath);
                    File.SetAttributes(destinationPath, File.GetAttributes(sourcePath));
                }

                // template90 is copied whole with overwrite on, so files left by an earlier backup
                // made the same day are replaced.
                destinationPath = backupPath + "\\" + "template90";
                if (!Directory.Exists(destinationPath))
                {
                    Directory.CreateDirectory(destinationPath);
                    File.SetAttributes(destinationPath, File.GetAttributes(sourcePath + "\\" + "template90"));
                }

                destinationPath = backupPath + "\\" + "template90";

                CopyDirectory(sourcePath + "\\" + "template90", destinationPath, true);
                

                // Only the USER subfolder of Pictures is copied; the Pictures folder itself is
                // created here only to take the source folder's attributes.
                destinationPath = backupPath + "\\" + "Pictures";
                if (!Directory.Exists(destinationPath))
                {
                    Directory.CreateDirectory(destinationPath);
                    File.SetAttributes(destinationPath, File.GetAttributes(sourcePath + "\\" + "Pictures"));
                }

                destinationPath = backupPath + "\\" + "Pictures\\USER";
                CopyDirectory(sourcePath + "\\" + "Pictures\\USER", destinationPath, true);

                // The main database file is copied with overwrite; if it is missing, File.Copy
                // throws and the backup stops before the log entry.
                sourcePath = sourcePath + "\\" + "MeisterV90.mdb";
                destinationPath = backupPath + "\\" + "MeisterV90.mdb";

                File.Copy(sourcePath, destinationPath, true);

                // sourcePath is reset to the data root because the lines above replaced it with
                // the database file path.
                sourcePath = PathService.DataRoot();
                sourcePath = sourcePath + "\\" + "OrderWk.mdb";
                destinationPath = backupPath + "\\" + "OrderWk.mdb";

                // OrderWk.mdb is optional: it is copied only when it exists.
                if(File.Exists(sourcePath) == true)
                {
                    File.Copy(sourcePath, destinationPath, true);
                }
            
                #endregion
                }
                finally
                {
                // データベースの接続
                DBService.GetConnection();
                }

                // 終了確認の場合バックアップ終了メッセージ出力
                if (EndKakunin)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3036", MessageType.info);
                }

                // システムログ格納
                LogTblManager.Save(2, this.GetType().FullName, "バックアップ終了");


            }
            // Reached both after a finished backup and after the folder dialog is cancelled.
            return true;
        }
        #endregion
        #region 復旧
        /// <summary>
        /// 復旧
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント情報</param>
        private void btnRecovery_Click(object sender, EventArgs e)
        {
            // Recovery has the same option check as backup.
            if (!OptionService.blOption[(int)OptionType.BackupRecovery])
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.info);
                return;
            }

            //パスワード入力
            //復旧目的か、バックアップ目的か判定する
            frmFileBackupPassword frmPasswdDlg = new frmFileBackupPassword();

            // Recovery_OK is cleared before the password dialog, so only a success reported by
            // that dialog lets recovery go on.
            frmPasswdDlg.Recovery_OK = false;
            frmPasswdDlg.ShowDialog();
            if (frmPasswdDlg.Recovery_OK == true )
            {

                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "バックアップ元ディレクトリを選択します";
                fbd.ShowNewFolderButton = false;
                fbd.RootFolder = Environment.SpecialFolder.Desktop;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string strP1;
                    string strP2;

                    // strP1 is the data root that receives the files. The whole chosen backup
                    // folder, subfolders included, is copied over it with overwrite on. The
                    // connection is then opened again, and NutritionMain_Load runs again to
                    // rebuild the screen.
                    strP1 = PathService.DataRoot();
                    // A trailing backslash is added so the position check below can count it.
                    strP2 = fbd.SelectedPath + "\\";

                    int iPos = 0;
                    // The chosen folder must end in MeisterBackup_ followed by exactly eight
                    // characters. For C:\B\MeisterBackup_ plus eight characters, strP2 is 28 long,
                    // the prefix starts at 5, and 28 - 22 - 1 = 5, so the check passes. A longer
                    // or shorter suffix gives another position and shows E2003.
                    iPos = strP2.LastIndexOf("MeisterBackup_");
                    if (iPos != strP2.Length - "MeisterBackup_yyyymmdd".Length - 1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E2003", MessageType.warning);
                        return;
                    }

                    // データベースの切断
                    DBService.DisposeConnection();

                    // バックアップ元からデータプロジェクトへのコピー
                    CopyDirectory(strP2, strP1, true);

                    // データベースの接続
                    DBService.GetConnection();

                    // メイン初期表示処理
                    NutritionMain_Load(null, null);

                    // 復旧終了メッセージ出力
                    DisplayMessage.ShowDialogMessage(0, "I3037", MessageType.info);

                    // システムログ格納
                    LogTblManager.Save(9, this.GetType().FullName, "復旧　完了");

                }
            }
            frmPasswdDlg.Dispose();

        }
        #endregion
        #region バージョン
        /// <summary>
        /// バージョン情報
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            // Shows strVer and strRev on separate lines in a plain message box with a fixed
            // caption.
            MessageBox.Show("バージョン：" + this.strVer + Environment.NewLine + "リビジョン：" + this.strRev + Environment.NewLine, "栄養マイスターVer9.0");
        }
        #endregion
        #region 原価計算
        /// <summary>
        /// 原価計算ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント情報</param>
        private void btnCost_Click(object sender, EventArgs e)
        {
            // The cost form is created once and disposed by using; each mode sets its own name and
            // data properties before ShowDialog.
            using (frmCost fmCost = new frmCost())
            {
                switch (DispType)
                {
                    case (int)ItemCategory.Item:
                        List<OneItemMenuMeterialMaster> m_OneItem = foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster;
                        // Item mode needs at least one material row; an empty list shows I2007.
                        if (m_OneItem.Count != 0)
                        {
                            fmCost.MenuType = DispType;
                            fmCost.Text = "一品献立原価";
                            fmCost.ItemMenuName = foodMenuPlannerItem1.MenuName;
                            fmCost.ItemMenuData = m_OneItem;
                            fmCost.ShowDialog();
                        }
                        else
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.info);
                        }
                        break;

                    case (int)ItemCategory.Meal:
                        List<OneItemMenuMeterialMaster> m_OneMeal = foodMenuPlannerMeal1.ReturnOneItemMenuMeterialMaster;

                        // Meal mode needs three or more rows, so a list of two shows I2007 instead
                        // of the cost form.
                        if (m_OneMeal.Count >= 3)
                        {
                            fmCost.MenuType = DispType;
                            fmCost.Text = "一食献立原価";
                            fmCost.MealMenuName = foodMenuPlannerMeal1.MenuName;
                            fmCost.MealMenuData = m_OneMeal;
                            fmCost.ShowDialog();
                        }
                        else
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.info);
                        }
                        break;
                    case (int)ItemCategory.Day:

                        List<OneItemMenuMeterialMaster> m_OneDay = foodMenuPlannerDay1.ReturnOneItemMenuMeterialMaster;

                        // Day mode needs more than three rows: a list of exactly three shows
                        // I2007, while four opens the form. Day mode also passes the day data set
                        // and the time-zone ID.
                        if (m_OneDay.Count > 3)
                        {
                            fmCost.MenuType = DispType;
                            fmCost.Text = "一日献立原価";
                            fmCost.DayMenuName = foodMenuPlannerDay1.MenuName;
                            fmCost.DayMenuData = m_OneDay;
                            fmCost.DayMenuDS = foodMenuPlannerDay1.DayMenuDS;
                            fmCost.TimeZoneID = foodMenuPlannerDay1.DayTimeZoneID;
                            fmCost.ShowDialog();
                        }
                        else
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.info);
                        }
                        break;
                }

            }
        }
        #endregion
        /// <summary>
        /// Every resize sets defWith and defHeight back, so the form keeps a fixed size.
        /// </summary>
        private void NutritionMain_Resize(object sender, EventArgs e)
        {
            Width = defWith;
            Height = defHeight;

        }
        #region フォルダコピー処理
        /// <summary>
        /// フォルダコピー処理
        /// </summary>
        /// <param name="stSourcePath">コピー元フォルダ名</param>
        /// <param name="stDestPath">コピー先フォルダ名</param>
        /// <param name="bOverwrite">上書きフラグ</param>
        /// <see cref="バックアップ処理"/>
        /// <see cref="復旧処理"/>
        private static void CopyDirectory(string stSourcePath, string stDestPath, bool bOverwrite)
        {
            //コピー先のディレクトリがなければ作成する
            if (Directory.Exists(stDestPath) == false)
            {
                // A new destination folder takes the source folder's attributes, and bOverwrite is
                // forced on because nothing there can be overwritten yet; the forced value is also
                // passed to every subfolder below it.
                Directory.CreateDirectory(stDestPath);
                File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));
                bOverwrite = true;
            }

            if (bOverwrite)
            {
                //コピー元のディレクトリにあるファイルをコピー先に上書きする
                string[] stFiles = Directory.GetFiles(stSourcePath);
                foreach (string stFileName in stFiles)
                {
                    // A file is skipped when its full path contains ".exe" or ".dll" anywhere,
                    // matched case-sensitively, so a folder whose name contains either text hides
                    // all files inside it too.
                    if (stFileName.IndexOf(".exe") < 0 && stFileName.IndexOf(".dll") < 0)
                    {
                        string stSaveFile = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(stFileName));
                        // A file that cannot be copied (locked or unreadable) stops the copy with its
                        // error, so the backup or recovery does not report completion.
                        File.Copy(stFileName, stSaveFile, true);
                    }
                }
            }
            else
            {
                //コピー元のディレクトリにあるファイルをコピー先に上書きしない
                string[] stFiles = Directory.GetFiles(stSourcePath);
                foreach (string stFileName in stFiles)
                {
                    // Without overwrite, only files missing at the destination are copied;
                    // existing ones are left unchanged.
                    if (stFileName.IndexOf(".exe") < 0 && stFileName.IndexOf(".dll") < 0)
                    {
                        string stSaveFile = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(stFileName));
                        if (!File.Exists(stSaveFile))
                        {
                            File.Copy(stFileName, stSaveFile, false);
                        }
                    }
                }
            }

            //コピー元のディレクトリにあるサブディレクトリを処理する
            string[] stDirectories = Directory.GetDirectories(stSourcePath);
            // Each subfolder is handled by recursion with the same overwrite setting, and is
            // created at the destination when needed.
            foreach (string stDirPath in stDirectories)
            {
                //コピー先のサブディレクトリ名をコピー先のディレクトリ名から作成する
                string stSaveDirPath = System.IO.Path.Combine(stDestPath, System.IO.Path.GetFileName(stDirPath));
                //サブディレクトリ内のファイルのコピー
                CopyDirectory(stDirPath, stSaveDirPath, bOverwrite);
            }
        }
        #endregion

        #region 個人情報群
        /// <summary>
        /// 個人記録で履歴を選んだ・登録した：その個人と履歴を個人情報、印刷とレポートに渡す
        /// </summary>
        private void personalRecord1_PersonalDataChanged(int PersonalID, int HistoryID, int Instruction, NutritionPersonalInf.BObject.YakusokuSyokujiSenData pYakusokuData, NutritionPersonalInf.BObject.EiyoTargetData pEiyoTargetData, bool pMokuhyouIn)
        {
            // 個人情報とレポート：データを先に、IDを後に
            this.personalInfo1.YakusokuData = pYakusokuData;
            this.personalInfo1.EiyoTargetData = pEiyoTargetData;
            this.personalInfo1.Instruction = Instruction;
            this.personalInfo1.MokuhyoAllSet = pMokuhyouIn;
            this.personalInfo1.int個人情報データID = PersonalID;
            this.personalInfo1.int履歴データID = HistoryID;
            // The print control gets only the two IDs here; its data is copied when its tab is
            // selected.
            this.personalPrint1.個人情報ID = PersonalID;
            this.personalPrint1.履歴データID = HistoryID;
            // The report takes the same data and instruction, then the history ID last.
            this.personalReport1.YakusokuData = pYakusokuData;
            this.personalReport1.EiyoTargetData = pEiyoTargetData;
            this.personalReport1.Instruction = Instruction;
            this.personalReport1.tab_履歴データID = HistoryID;
        }

        /// <summary>
        /// 個人記録の年齢・性別・労作・妊婦区分：個人情報のバランス（性別・労作はレポートにも）に、履歴のIDより先に渡す
        /// </summary>
        private void personalRecord1_PersonalDataAgeChanged(int Age)
        {
            this.personalInfo1.int年齢 = Age;
        }

        private void personalRecord1_PersonalDataSexChanged(int Sex)
        {
            // Sex and work level also go to the report; age and the pregnancy value go only to
            // personalInfo1.
            this.personalInfo1.int性別 = Sex;
            this.personalReport1.Sex = Sex;
        }

        private void personalRecord1_PersonalDataRousaChanged(int Rousa)
        {
            this.personalInfo1.int労作 = Rousa;
            this.personalReport1.Rousaku = Rousa;
        }

        private void personalRecord1_PersonalDataPregnantChanged(int Pregnant)
        {
            this.personalInfo1.int妊婦加算 = Pregnant;
        }

        private void gctPersonalInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab name decides the button set: the record and report tabs show the four
            // personal buttons, and the history and print tabs hide them. An unknown tab name
            // changes nothing.
            switch (this.gctPersonalInfo.SelectedTab.Name)
            {
                case "tbpPersonalRecord":
                    this.btnPersonal01.Visible = true;
                    this.btnPersonal02.Visible = true;
                    this.btnPersonal03.Visible = true;
                    this.btnPersonal04.Visible = true;
                    break;

                case "tbpPersonalHistory":
                    this.btnPersonal01.Visible = false;
                    this.btnPersonal02.Visible = false;
                    this.btnPersonal03.Visible = false;
                    this.btnPersonal04.Visible = false;
                    this.personalAllHistory1.IsLoad = true;
                    break;
                case "tbpPersonalPrint":

                    // Target and promise data are copied whatever RdbAutoSet holds, since both
                    // branches assign them; sex and work level are added only when RdbAutoSet is
                    // true.
                    this.personalPrint1.EiyoTargetData = this.personalRecord1.EiyoTargetData;
                    this.personalPrint1.YakusokuData = this.personalRecord1.YakusokuData;
                    if (personalRecord1.RdbAutoSet)
                    {
                        this.personalPrint1.Sex = this.personalRecord1.Sex;
                        this.personalPrint1.Rousaku = this.personalRecord1.Rousaku;
                    }
                    else
                    {
                        this.personalPrint1.EiyoTargetData = this.personalRecord1.EiyoTargetData;
                        this.personalPrint1.YakusokuData = this.personalRecord1.YakusokuData;
                    }
                    this.personalPrint1.str履歴情報 = this.personalRecord1.str履歴情報;
                    this.personalPrint1.患者情報 = personalRecord1.患者情報;
                    this.btnPersonal01.Visible = false;
                    this.btnPersonal02.Visible = false;
                    this.btnPersonal03.Visible = false;
                    this.btnPersonal04.Visible = false;
                    break;

                case "tbpPersonalReport":
                    if (personalRecord1.RdbAutoSet)
                    {
                        this.personalReport1.Sex = this.personalRecord1.Sex;
                        this.personalReport1.Rousaku = this.personalRecord1.Rousaku;
                        this.personalReport1.EiyoTargetData = this.personalRecord1.EiyoTargetData;
                        this.personalReport1.YakusokuData = this.personalRecord1.YakusokuData;
                    }
                    else
                    {
                        this.personalReport1.EiyoTargetData = this.personalRecord1.EiyoTargetData;
                        this.personalReport1.YakusokuData = this.personalRecord1.YakusokuData;
                    }
                    this.personalReport1.MokuhyoAllSet = false;
                    this.personalReport1.str履歴情報 = this.personalRecord1.str履歴情報;

                    this.btnPersonal01.Visible = true;
                    this.btnPersonal02.Visible = true;
                    this.btnPersonal03.Visible = true;
                    this.btnPersonal04.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// 食事状況登録
        /// </summary>
        private void btnPersonal01_Click(object sender, EventArgs e)
        {
            // Each of the four personal buttons returns silently without the Privacy option, and
            // shows I3142 when no history is chosen, that is, when the history ID is zero or less.
            if (!OptionService.blOption[(int)OptionType.Privacy])
            {
                return;
            }

            if (personalRecord1.int履歴データID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3142", MessageType.info);
                return;
            }

            // The intake form gets the history ID, patient info, history text, allergies and
            // guidance date; only an OK result sends the IDs again.
            using (IntakeRecord form01 = new IntakeRecord())
            {
                form01.int履歴データID = personalRecord1.int履歴データID;
                form01.患者情報 = this.personalRecord1.患者情報;
                form01.str履歴情報 = personalRecord1.str履歴情報;
                form01.食品アレルギー = personalRecord1.食品アレルギー;
                form01.指導日 = personalRecord1.dt指導日付;
                if (form01.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the current personal and history IDs are given again to
                    // personalInfo1 and the report, personal ID before history ID, as in the
                    // record handler.
                    this.personalInfo1.int個人情報データID = personalRecord1.int個人情報データID;
                    this.personalInfo1.int履歴データID = personalRecord1.int履歴データID;
                    this.personalReport1.tab_履歴データID = personalRecord1.int履歴データID;
                }
            }
        }
        /// <summary>
        /// 食習慣登録
        /// </summary>
        private void btnPersonal02_Click(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.Privacy])
            {
                return;
            }

            if (personalRecord1.int履歴データID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3142", MessageType.info);
                return;
            }

            // Same pattern as the intake button, using the eating-habits form with only the
            // history ID and text.
            using (EatingHabits form02 = new EatingHabits())
            {
                form02.int履歴データID = personalRecord1.int履歴データID;
                form02.str履歴情報 = personalRecord1.str履歴情報;
                if (form02.ShowDialog() == DialogResult.OK)
                {
                    this.personalInfo1.int個人情報データID = personalRecord1.int個人情報データID;
                    this.personalInfo1.int履歴データID = personalRecord1.int履歴データID;
                    this.personalReport1.tab_履歴データID = personalRecord1.int履歴データID;

                }
            }
        }
        /// <summary>
        /// 身体計測等情報の登録
        /// </summary>
        private void btnPersonal03_Click(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.Privacy])
            {
                return;
            }

            if (personalRecord1.int履歴データID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3142", MessageType.info);
                return;
            }

            // Same pattern again, for the body-measurement form.
            using (PersonalInspection form03 = new PersonalInspection())
            {
                form03.int履歴データID = personalRecord1.int履歴データID;
                form03.str履歴情報 = personalRecord1.str履歴情報;
                if (form03.ShowDialog() == DialogResult.OK)
                {
                    this.personalInfo1.int個人情報データID = personalRecord1.int個人情報データID;
                    this.personalInfo1.int履歴データID = personalRecord1.int履歴データID;
                    this.personalReport1.tab_履歴データID = personalRecord1.int履歴データID;
                }
            }
        }
        /// <summary>
        /// 身体計測グラフ
        /// </summary>
        private void btnPersonal04_Click(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.Privacy])
            {
                return;
            }

            if (personalRecord1.int履歴データID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3142", MessageType.info);
                return;
            }

            // The graph form is only shown: its result is not checked and no IDs are sent again.
            using (InspectionTokei form04 = new InspectionTokei())
            {
                form04.int履歴データID = personalRecord1.int履歴データID;
                form04.str履歴情報 = personalRecord1.str履歴情報;
                form04.ShowDialog();
            }
        }

        #region 補助機能
        /// <summary>
        /// 補助機能
        /// </summary>
        private void btnFunction_Click(object sender, EventArgs e)
        {
            // The menu is built again on every click. Reaching this point means the Privacy option
            // is on.
            if (!OptionService.blOption[(int)OptionType.Privacy])
            {
                return;
            }

            ContextMenu cmFnuction = new ContextMenu();
            if (OptionService.blOption[(int)OptionType.Privacy])
            {
                cmFnuction.MenuItems.Add("アレルギー確認", new EventHandler(this.popupFunction));
                // The entry for saving to the personal record appears only while btnDay is
                // disabled.
                if (btnDay.Enabled==false)
                {
                    cmFnuction.MenuItems.Add("個人記録へ登録", new EventHandler(this.popupFunction));
                }
            }

            this.btnFunction.ContextMenu = cmFnuction;
            // The menu opens at point (1, 1) relative to the button.
            this.btnFunction.ContextMenu.Show(this.btnFunction, new Point(1, 1));
        }
        private void popupFunction(object sender, EventArgs e)
        {
            // Items are dispatched by their visible text, so each caption here must match the one
            // added in btnFunction_Click exactly.
            switch (((MenuItem)sender).Text)
            {
                case "アレルギー確認":

                    List<OneItemMenuMeterialMaster> oList1 = new List<OneItemMenuMeterialMaster>();
                    string sMenuName = "";

                    switch (this.DispType)
                    {
                        case (int)ItemCategory.Item:
                            // Item mode uses the planner's list as returned; a blank menu name is
                            // replaced by a placeholder label.
                            oList1 = foodMenuPlannerItem1.ReturnOneItemMenuMeterialMaster;
                            sMenuName = foodMenuPlannerItem1.MenuName;
                            if (sMenuName.Trim().Length == 0)
                            {
                                sMenuName = "一品献立(献立名未設定)";
                            }
                            break;
                        case (int)ItemCategory.Meal:
                            oList1 = foodMenuPlannerMeal1.ReturnOneItemMenuMeterialMaster;
                            // Rows with a null or empty FoodNumber are removed, and i steps back
                            // after each removal so the row that moved into slot i is checked. For
                            // rows A, empty, B: at i = 1 the empty row goes, i returns to 0, and
                            // the next pass checks B at index 1.
                            for (int i = 0; i < oList1.Count; i++)
                            {
                                OneItemMenuMeterialMaster osItem = oList1[i];
                                if (osItem.FoodNumber == null)
                                {
                                    oList1.Remove(osItem);
                                    i--;
                                }
                                else
                                {
                                    if (osItem.FoodNumber.Length < 1)
                                    {
                                        oList1.Remove(osItem);
                                        i--;
                                    }
                                }
                            }
                            sMenuName = foodMenuPlannerMeal1.MenuName;
                            if (sMenuName.Trim().Length == 0)
                            {
                                sMenuName = "一食献立(献立名未設定)";
                            }
                            break;
                        case (int)ItemCategory.Day:
                            // Day mode gathers the rows of time slots 1 to 4, in that order, into
                            // the new list.
                            for (int i = 1; i < 5; i++)
                            {
                                foreach (OneItemMenuMeterialMaster oitem in foodMenuPlannerDay1.ItemMaterialMasterTime(i))
                                {
                                    oList1.Add(oitem);
                                }
                            }
                            sMenuName = foodMenuPlannerDay1.MenuName;
                            if (sMenuName.Trim().Length == 0)
                            {
                                sMenuName = "一日献立(献立名未設定)";
                            }
                            break;
                    }
                    // An empty list shows I2007 before any password is asked.
                    if (oList1.Count < 1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.info);
                        return;
                    }

                    // The password is asked only while NMService.isPersonalAuth is false; a match
                    // sets the flag, so later allergy checks and personal registrations skip the
                    // prompt.
                    if (!NMService.isPersonalAuth)
                    {
                        using (PasswdManager cPasswd = new PasswdManager())
                        {
                            bool blmatch = false;

                            blmatch = cPasswd.Auth();

                            if (blmatch)
                            {
                                NMService.isPersonalAuth = true;
                            }
                        }
                    }

                    // When the password does not match, the handler ends here without the allergy
                    // dialog.
                    if(!NMService.isPersonalAuth)
                    {
                        return;
                    }

                    using (MenuAllergy ma = new MenuAllergy())
                    {
                        ma.MenuName = sMenuName;
                        ma.MeterialMasterList = oList1;
                        ma.ShowDialog();
                    }
                    break;
                case "個人記録へ登録":
                    // Registering to the personal record works only in day mode; in other modes
                    // this item does nothing.
                    if (this.DispType == (int)ItemCategory.Day)
                    {
                        OneDayMenuData oOneDayMenu = new OneDayMenuData();
                        int ret = 0;

                        //　一日献立データ作成
                        ret = this.foodMenuPlannerDay1.MakeSaveData(NutritionService.Classes.NMService.isGroupId, ref oOneDayMenu, this.foodMenuPlannerDay1.Remarks);

                        // The result of MakeSaveData decides what happens: below zero means
                        // invalid data and returns without a message here, zero means no data and
                        // shows I2007, and one or more goes on.
                        if (ret < 0)
                        {  //データーが不正の場合
                            return;
                        }
                        else
                        {
                            if (ret < 1)
                            {  //データーがない場合
                                DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.info);
                                return;
                            }
                        }

                        //　パスワード認証
                        if (!NMService.isPersonalAuth)
                        {
                            using (PasswdManager cPasswd = new PasswdManager())
                            {
                                bool blmatch = false;

                                blmatch = cPasswd.Auth();

                                if (blmatch)
                                {
                                    NMService.isPersonalAuth = true;
                                }
                            }
                        }

                        if (!NMService.isPersonalAuth)
                        {
                            return;
                        }

                        // The built day menu is handed to the personal search dialog. After the
                        // dialog closes, the IDs are given again to personalInfo1 and the report,
                        // whatever the dialog returned.
                        using (PersonalSearch ps = new PersonalSearch())
                        {
                            ps.一日献立データ = oOneDayMenu;
                            ps.ShowDialog();
                        }

                        this.personalInfo1.int個人情報データID = personalRecord1.int個人情報データID;
                        this.personalInfo1.int履歴データID = personalRecord1.int履歴データID;
                        this.personalReport1.tab_履歴データID = personalRecord1.int履歴データID;
                    }
                    break;
            }
        }
        #endregion

        #endregion

    }
}
