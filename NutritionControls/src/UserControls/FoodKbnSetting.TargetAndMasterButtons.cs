/*
 * Handles the save, reload and cancel buttons of the food category setting control, plus its load
 * and dispose events. The target save reads twenty grids, one per category group, and turns each
 * complete row into a FoodKbnMokuhyo tagged with its group number. It passes the whole list to
 * FoodKbnMokuhyoManager.Save under GroupCode. The master save compares the names in
 * grdFoodKindKbnMaster with FoodKbnGroupMasterList row by row, writes through
 * FoodKbnGroupMasterManager only when a name differs, and then refills the category data. The
 * reload walks groups 1 to 20 again, so those numbers tie the grids, the saved records and the
 * redisplay together.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.CodeDom;
using NutritionService.Enums;
using NutritionService.Forms;
using C1.Win.C1FlexGrid;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using System.Data.OleDb;

#endregion

namespace NutritionControls.UserControls
{
    public partial class FoodKbnSetting : UserControl
    {
        #region OnClick
        /// <summary>
        /// 目標数値 OKボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //保存しますか?
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.YesNo))
                return;

            // One list collects the rows of all twenty grids and is saved in a single call. If no
            // row in any grid qualifies, the empty list is still passed to Save.
            List<FoodKbnMokuhyo> fkmList = new List<FoodKbnMokuhyo>();
            //Gropu 1
            for (int i = 1; i < grdGroup01.Rows.Count; i++)
            {
                // Column 0 holds the category id and column 2 the target. A row is saved only when
                // both cells are non-null and non-empty, so clearing either cell leaves that
                // category out. Length is tested before Trim, so a cell of only spaces passes the
                // test; it is left out at the conversion, as a non-numeric target is.
                if (grdGroup01.GetData(i, 0) != null && grdGroup01.GetData(i, 2) != null && grdGroup01.GetData(i, 0).ToString().Length > 0 && grdGroup01.GetData(i, 2).ToString().Length > 0)
                {
                    // A new object per row, so each list entry is independent; reusing one
                    // instance would make every entry hold the last row's values.
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    // The group number is written by hand in each loop and must match the grid it
                    // reads (grdGroup01 gives 1, grdGroup20 gives 20). That number is what
                    // btnUpdate_Click later uses to load the rows back.
                    fkm.FoodKbnGroupId = 1;
                    int kbnId;
                    double mokuhyo;
                    // Both cells must parse or the row is skipped, with no message shown. Example:
                    // id " 12 " and target "3.5" become FoodKbnId 12 and Mokuhyo 3.5, while id
                    // "12" with target "abc" adds nothing. double.TryParse follows the current
                    // culture's decimal separator.
                    if (!int.TryParse(grdGroup01.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup01.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    // Rows are added in grid order, group 1 first, so the list is ordered by group
                    // and then by row.
                    fkmList.Add(fkm);
                }
            }
            //Gropu 2
            for (int i = 1; i < grdGroup02.Rows.Count; i++)
            {
                // Groups 2 to 20 repeat the group 1 steps, with only the grid and the group number
                // changed. A new group needs its own loop here as well as a place in the 1 to 20
                // range of btnUpdate_Click.
                if (grdGroup02.GetData(i, 0) != null && grdGroup02.GetData(i, 2) != null && grdGroup02.GetData(i, 0).ToString().Length > 0 && grdGroup02.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    // Group 2 pairs with grdGroup02; a mismatched number would save these rows
                    // under another group.
                    fkm.FoodKbnGroupId = 2;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup02.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup02.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 3
            for (int i = 1; i < grdGroup03.Rows.Count; i++)
            {
                if (grdGroup03.GetData(i, 0) != null && grdGroup03.GetData(i, 2) != null && grdGroup03.GetData(i, 0).ToString().Length > 0 && grdGroup03.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 3;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup03.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup03.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 4
            for (int i = 1; i < grdGroup04.Rows.Count; i++)
            {
                if (grdGroup04.GetData(i, 0) != null && grdGroup04.GetData(i, 2) != null && grdGroup04.GetData(i, 0).ToString().Length > 0 && grdGroup04.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 4;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup04.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup04.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 5
            for (int i = 1; i < grdGroup05.Rows.Count; i++)
            {
                if (grdGroup05.GetData(i, 0) != null && grdGroup05.GetData(i, 2) != null && grdGroup05.GetData(i, 0).ToString().Length > 0 && grdGroup05.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 5;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup05.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup05.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 6
            for (int i = 1; i < grdGroup06.Rows.Count; i++)
            {
                if (grdGroup06.GetData(i, 0) != null && grdGroup06.GetData(i, 2) != null && grdGroup06.GetData(i, 0).ToString().Length > 0 && grdGroup06.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 6;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup06.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup06.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 7
            for (int i = 1; i < grdGroup07.Rows.Count; i++)
            {
                if (grdGroup07.GetData(i, 0) != null && grdGroup07.GetData(i, 2) != null && grdGroup07.GetData(i, 0).ToString().Length > 0 && grdGroup07.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 7;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup07.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup07.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 8
            for (int i = 1; i < grdGroup08.Rows.Count; i++)
            {
                if (grdGroup08.GetData(i, 0) != null && grdGroup08.GetData(i, 2) != null && grdGroup08.GetData(i, 0).ToString().Length > 0 && grdGroup08.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 8;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup08.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup08.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 9
            for (int i = 1; i < grdGroup09.Rows.Count; i++)
            {
                if (grdGroup09.GetData(i, 0) != null && grdGroup09.GetData(i, 2) != null && grdGroup09.GetData(i, 0).ToString().Length > 0 && grdGroup09.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 9;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup09.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup09.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 10
            for (int i = 1; i < grdGroup10.Rows.Count; i++)
            {
                if (grdGroup10.GetData(i, 0) != null && grdGroup10.GetData(i, 2) != null && grdGroup10.GetData(i, 0).ToString().Length > 0 && grdGroup10.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    // Group 10 pairs with grdGroup10, following the same two-digit naming as the
                    // other grids.
                    fkm.FoodKbnGroupId = 10;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup10.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup10.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 11
            for (int i = 1; i < grdGroup11.Rows.Count; i++)
            {
                if (grdGroup11.GetData(i, 0) != null && grdGroup11.GetData(i, 2) != null && grdGroup11.GetData(i, 0).ToString().Length > 0 && grdGroup11.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 11;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup11.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup11.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 12
            for (int i = 1; i < grdGroup12.Rows.Count; i++)
            {
                if (grdGroup12.GetData(i, 0) != null && grdGroup12.GetData(i, 2) != null && grdGroup12.GetData(i, 0).ToString().Length > 0 && grdGroup12.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 12;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup12.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup12.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 13
            for (int i = 1; i < grdGroup13.Rows.Count; i++)
            {
                if (grdGroup13.GetData(i, 0) != null && grdGroup13.GetData(i, 2) != null && grdGroup13.GetData(i, 0).ToString().Length > 0 && grdGroup13.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 13;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup13.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup13.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 14
            for (int i = 1; i < grdGroup14.Rows.Count; i++)
            {
                if (grdGroup14.GetData(i, 0) != null && grdGroup14.GetData(i, 2) != null && grdGroup14.GetData(i, 0).ToString().Length > 0 && grdGroup14.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 14;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup14.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup14.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 15
            for (int i = 1; i < grdGroup15.Rows.Count; i++)
            {
                if (grdGroup15.GetData(i, 0) != null && grdGroup15.GetData(i, 2) != null && grdGroup15.GetData(i, 0).ToString().Length > 0 && grdGroup15.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 15;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup15.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup15.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 16
            for (int i = 1; i < grdGroup16.Rows.Count; i++)
            {
                if (grdGroup16.GetData(i, 0) != null && grdGroup16.GetData(i, 2) != null && grdGroup16.GetData(i, 0).ToString().Length > 0 && grdGroup16.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 16;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup16.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup16.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 17
            for (int i = 1; i < grdGroup17.Rows.Count; i++)
            {
                if (grdGroup17.GetData(i, 0) != null && grdGroup17.GetData(i, 2) != null && grdGroup17.GetData(i, 0).ToString().Length > 0 && grdGroup17.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 17;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup17.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup17.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 18
            for (int i = 1; i < grdGroup18.Rows.Count; i++)
            {
                if (grdGroup18.GetData(i, 0) != null && grdGroup18.GetData(i, 2) != null && grdGroup18.GetData(i, 0).ToString().Length > 0 && grdGroup18.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 18;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup18.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup18.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 19
            for (int i = 1; i < grdGroup19.Rows.Count; i++)
            {
                if (grdGroup19.GetData(i, 0) != null && grdGroup19.GetData(i, 2) != null && grdGroup19.GetData(i, 0).ToString().Length > 0 && grdGroup19.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    fkm.FoodKbnGroupId = 19;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup19.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup19.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            //Gropu 20
            for (int i = 1; i < grdGroup20.Rows.Count; i++)
            {
                // Group 20 is the last grid read, which matches the upper bound of the reload loop
                // in btnUpdate_Click.
                if (grdGroup20.GetData(i, 0) != null && grdGroup20.GetData(i, 2) != null && grdGroup20.GetData(i, 0).ToString().Length > 0 && grdGroup20.GetData(i, 2).ToString().Length > 0)
                {
                    FoodKbnMokuhyo fkm = new FoodKbnMokuhyo();
                    // Group 20 pairs with grdGroup20.
                    fkm.FoodKbnGroupId = 20;
                    int kbnId;
                    double mokuhyo;
                    if (!int.TryParse(grdGroup20.GetData(i, 0).ToString().Trim(), out kbnId) || !double.TryParse(grdGroup20.GetData(i, 2).ToString().Trim(), out mokuhyo))
                        continue;
                    fkm.FoodKbnId = kbnId;
                    fkm.Mokuhyo = mokuhyo;
                    fkmList.Add(fkm);
                }
            }
            // Save receives GroupCode together with the full list and reports success as a bool.
            // On true the completion message is shown; on false control falls through to the
            // failure message.
            if (FoodKbnMokuhyoManager.Save(GroupCode, fkmList))
            {
                //更新しました
                DisplayMessage.ShowDialogMessage(0, "I2022", MessageType.Information);
                // Returning here keeps the failure message below from also appearing after a
                // successful save.
                return;
            }
            //更新に失敗しました
            DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
        }

        /// <summary>
        /// 種類区分マスタの/OKボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFoodKindKbnMasterOk_Click(object sender, EventArgs e)
        {
            // Starts as false so that when no save is attempted, control ends at the failure
            // message rather than the completion one.
            bool rlt = false;
            //保存しますか?
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.YesNo))
                return;


            // Holds every non-null name row of the master grid and is sent whole to Save.
            List<FoodKbnGroupMaster> foodKbnGroupMaster = new List<FoodKbnGroupMaster>();
            
            // Becomes true once any row's name differs from FoodKbnGroupMasterList, or as soon as
            // that list is empty. It decides whether Save is called at all.
            bool bExits =  false;
            // Row 0 is skipped, so grid row i lines up with list entry i - 1 and with the group id
            // i given below.
            for (int i = 1; i < grdFoodKindKbnMaster.Rows.Count; i++)
            {
                // Only a null cell skips the row; an empty-string name is still compared and
                // added.
                if (grdFoodKindKbnMaster.GetData(i, 0) != null)
                {
                    // With stored entries, row names are compared by position and not matched by
                    // id.
                    if (FoodKbnGroupMasterList.Count > 0)
                    {
                        // Example: a stored name "A" at index 0 against "B" in row 1 sets the
                        // flag. If every row matches, the flag stays false.
                        if(grdFoodKindKbnMaster.GetData(i, 0).ToString()!=FoodKbnGroupMasterList[i - 1].FoodKbnGroupName)
                        {
                            bExits = true;
                        }
                    }
                    else
                    {
                        // With nothing stored yet, any non-null row counts as a change, so the
                        // first entry of names is always saved.
                        bExits = true;
                    }
                    // Every non-null row is added whether it changed or not, so Save gets the
                    // complete set of names.
                    FoodKbnGroupMaster fKbn = new FoodKbnGroupMaster();
                    // The id is the grid row number, not a stored value. If row 3 is null, the ids
                    // saved are 1, 2 and 4, leaving a gap.
                    fKbn.FoodKbnGroupId = i;
                    fKbn.FoodKbnGroupName = grdFoodKindKbnMaster.GetData(i, 0).ToString();
                    foodKbnGroupMaster.Add(fKbn);

                }
            }
            // When no name changed, Save is skipped and rlt stays false.
            if (bExits)
            {
                // The result of Save decides which message follows.
                rlt = FoodKbnGroupMasterManager.Save(GroupCode, foodKbnGroupMaster);
            }
            // Reached with false both when Save fails and when it was never called, and both cases
            // show the same failure message.
            if (rlt)
            {
                //更新しました
                DisplayMessage.ShowDialogMessage(0, "I2022", MessageType.Information);
                // After a successful save, FillGridFoodKbnData runs so that the rest of the
                // control is refilled after the new names are stored.
                FillGridFoodKbnData();
                // Returning keeps the failure message from following the success message.
                return;
            }
            //更新に失敗しました
            DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
        }

        /// <summary>
        /// 種類区分マスタのキャンセル クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFoodKindKbnMasterCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved here; the master grid is simply refilled by
            // FillGridFoodKbnGroupMaster.
            FillGridFoodKbnGroupMaster();
        }


        /// <summary>
        ///【食品種類区分選択】タブの目標数値タブページの更新 click
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            //数値を更新しますか？
            if (!DisplayMessage.ShowDialogMessage(0, "C4020", MessageType.YesNo))
                return;
            // The master names are read once, before the loop, and shared by all twenty SetKbnName
            // calls. Reads here use DBService.GetGroupId(), while the saves in this file pass
            // GroupCode.
            List<FoodKbnGroupMaster> FoodKbnMst = FoodKbnGroupMasterManager.GetList(DBService.GetGroupId());
            // The bound of 20 matches the twenty group grids read by btnOK_Click; the number i is
            // the same group number saved there.
            for (int i = 1; i <= 20; i++)
            {
                // Both lists are replaced by the results of the manager calls below before they
                // are used.
                List<FoodKbnGroupData> FoodKbnList = new List<FoodKbnGroupData>();
                List<FoodKbnMokuhyo> fkbmList = new List<FoodKbnMokuhyo>();
                // The categories for group i come from FoodIngredientManager.
                FoodKbnList = FoodIngredientManager.GetFoodKbnGroupList(i);
                // The saved targets for group i are read under the current group id.
                fkbmList = FoodKbnMokuhyoManager.GetList(DBService.GetGroupId(), i);
                // grdSet receives the group number together with both lists, so one call fills the
                // grid for that group.
                grdSet(i, FoodKbnList, fkbmList);
                // SetKbnName gets the same number and the shared master list to show that group's
                // name.
                SetKbnName(i,FoodKbnMst);
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Fills the food group combo box when the control loads, with a blank choice placed first.
        /// </summary>
        private void FoodKbnSetting_Load(object sender, EventArgs e)
        {
            // The list is created here and then replaced by the result of GetList.
            List<FoodGroup> foodGroup = new List<FoodGroup>();
            foodGroup = FoodGroupManager.GetList();
            FoodGroup fg = new FoodGroup();
            // Id -1 marks the blank choice, and the SelectedValue of -1 below selects it at start.
            fg.FoodGroupID = -1;
            fg.FoodGroupName = "";
            // Inserting at index 0 puts the blank choice at the top of the list.
            foodGroup.Insert(0, fg);
            // The combo box is cleared before a new data source is bound.
            cboSFoodGroup.Clear();
            // Binds a copy of the list, so the foodGroup.Clear() call at the end does not empty
            // the combo box.
            cboSFoodGroup.DataSource = new List<FoodGroup>(foodGroup);
            // The name is what the user sees in the list.
            cboSFoodGroup.DisplayMember = "FoodGroupName";
            // The id becomes SelectedValue, which is why -1 can be selected directly below.
            cboSFoodGroup.ValueMember = "FoodGroupID";
            // Starts on the blank entry instead of the first real food group.
            cboSFoodGroup.SelectedValue = -1;
            // Only the local list is cleared; the bound copy keeps all entries.
            foodGroup.Clear();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer components when disposing is true, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false) only the base dispose runs, and managed
            // components are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called in every case, so the base control is always released last.
            base.Dispose(disposing);
        }
        #endregion
    }
}
