/*
 * Loads the allergy master records of kind 9 into a FlexGrid, lays out its columns, and writes the
 * user's edits back through FoodAllergyDataManager. Each row keeps the code in column 0, the name
 * in column 1, the short name in column 2 and an edit flag in column 3. SaveAllergyMst reads these
 * per row to delete, update or insert, then calls LoadAllergyMst to reload, which calls
 * GridSettings to reapply the layout. Row 0 holds the headers and is skipped when saving.
 */
using NutritionService.BLogic;
using NutritionService.BObject;
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using NutritionService.Enums;
using NutritionService.Forms;
using C1.Win.C1FlexGrid;

namespace NutritionAllergyInf.UserControlsClass
{
    /// <summary>
    /// アレルギー管理
    /// </summary>
    public class AllergyService
    {
        /// <summary>
        /// Column indexes shared by loading and saving, so the grid layout and the per-row reads
        /// must stay in step.
        /// </summary>
        private const Int32 grdColAllergyCode = 0;
        private const Int32 grdColAllergyName = 1;
        private const Int32 grdColAllergyShortName = 2;
        private const Int32 grdColAllergyCheck = 3;
        private const Int32 SortRow = 4;
        private const Int32 SortRowFG = 5;

        #region グリッド処理

        public void GridSettings(C1FlexGrid gridSetting)
        {
            Int32 MinusWidth;
            gridSetting.ImeMode = ImeMode.Hiragana;
            // The name and short name split the remaining width 60/40 with integer division, e.g.
            // a width of 418 gives 400, so 240 and 160.
            MinusWidth = gridSetting.Width - 18;
            // Because this runs after loading, a short list is padded with blank rows for the user
            // to type new entries into.
            if (gridSetting.Rows.Count < 32)
                gridSetting.Rows.Count = 32;
            //アレルギーコード
            gridSetting.Cols[grdColAllergyCode].AllowEditing = false;
            gridSetting.Cols[grdColAllergyCode].DataType = typeof(Int32);
            // The code and flag columns get zero width, so they hold data without being shown.
            gridSetting.Cols[grdColAllergyCode].Width = 0;
            //アレルギー名
            gridSetting.Cols[grdColAllergyName].Width = (MinusWidth * 60 / 100);
            gridSetting.Cols[grdColAllergyName].TextAlign = TextAlignEnum.LeftCenter;
            //略称
            gridSetting.Cols[grdColAllergyShortName].Width = (MinusWidth * 40 / 100);
            gridSetting.Cols[grdColAllergyShortName].TextAlign = TextAlignEnum.LeftCenter;
            //編集区分
            gridSetting.Cols[grdColAllergyCheck].Width = 0;
            //表示順
            gridSetting.Cols[SortRow].Width = 0;

            gridSetting.BackColor = Color.White;
        }

        public void LoadAllergyMst(C1FlexGrid flxGrid)
        {
            Int32 Row = 0;

            // Cutting back to one row keeps only the header row and drops every old data row
            // before refilling.
            flxGrid.Rows.Count = 1;
            //コード
            flxGrid.SetData(Row, grdColAllergyCode, "コード");
            //アレルギー名
            flxGrid.SetData(Row, grdColAllergyName, "アレルギー名");
            //略称名
            flxGrid.SetData(Row, grdColAllergyShortName, "略称名");

            flxGrid.Rows.DefaultSize = 20;
            Row++;

            // Adds one row per master record, with the code stored as a string.
            foreach (AllergyMasterData a in FoodAllergyDataManager.GetMasterList(9))
            {
                flxGrid.Rows.Count = flxGrid.Rows.Count + 1;
                //コード
                flxGrid.SetData(Row, grdColAllergyCode, a.AllergyCategory.ToString());
                //アレルギー名
                flxGrid.SetData(Row, grdColAllergyName, a.AllergyName.ToString());
                //略称名
                flxGrid.SetData(Row, grdColAllergyShortName, a.ShortName.ToString());

                Row++;
            }

            GridSettings(flxGrid);
        }

        public void SaveAllergyMst(C1FlexGrid flxGrid)
        {
            // If the user declines, the grid is reloaded and all unsaved edits are lost.
            if (!DisplayMessage.ShowDialogMessage(0, "C3012", MessageType.QUESTION))
            {
                this.LoadAllergyMst(flxGrid);
                return;
            }
            Int32 Row = 0;
            Int32 Col = 0;
            Int32 RowColCount = 0;

            // Finds the largest code in the data rows. A code that is not numeric makes
            // Convert.ToInt32 throw.
            foreach (C1.Win.C1FlexGrid.Row r in flxGrid.Rows)
            {
                if (Row > 0 && r[0] != null && Convert.ToInt32(r[0]) > RowColCount)
                {
                    RowColCount = Convert.ToInt32(r[0]);
                }
                Row++;
            }
            // With no existing codes, numbering starts at 100, so the first new row gets code 101;
            // with codes 3 and 7, new rows get 8, then 9.
            if (RowColCount == 0)
            {
                RowColCount = 100;
            }

            Row = 0;
            foreach (C1.Win.C1FlexGrid.Row r in flxGrid.Rows)
            {
                if (Row == 0)
                {
                    Row++;
                    continue;
                }

                // A flag of "3" deletes the row's code. The row then falls through, but nothing is
                // written, because only flags "1" and "2" save.
                if (r[Col + 3] != null && r[Col + 3].ToString() == "3")
                {
                    if (r[Col] != null)
                    {
                        FoodAllergyDataManager.DeleteMaster(r[Col].ToString());
                    }
                }

                AllergyMasterData Data = new AllergyMasterData();
                // Only rows with a non-empty name are saved, so blank padding rows are ignored.
                if ((r[Col + 1] != null
                    && r[Col + 1].ToString() != "")
               && (r[Col + 2] == null || r[Col + 2].ToString() != ""))
                {
                    Data.AllergyKbn = 9;
                    Data.AllergyName = r[Col + 1].ToString();
                    // Rows with no code are new and take the next number after the largest code.
                    if (r[Col] == null)
                    {
                        RowColCount += 1;
                        Data.AllergyCategory = RowColCount.ToString();
                    }
                    else
                    {
                        Data.AllergyCategory = r[Col].ToString();
                    }

                    if (r[Col + 2] == null)
                    {
                        Data.ShortName = "";
                    }
                    else
                    {
                        Data.ShortName = r[Col + 2].ToString();
                    }

                    // The sort order follows the grid position, e.g. grid row 1 saves as 101.
                    Data.Sort = Row + 100;

                    // A flag of "2" updates an existing record and "1" inserts a new one. Each
                    // failure shows an error, but the remaining rows are still processed.
                    if (r[Col + 3] != null)
                    {
                        if (r[Col + 3].ToString() == "2")
                        {
                            if (!FoodAllergyDataManager.UpdateMaster(Data))
                            {
                                //データ更新に失敗しました
                                this.ShowMessage(MessageType.ERROR, "I2001");
                            }
                        }
                        else if (r[Col + 3].ToString() == "1")
                        {
                            if (!FoodAllergyDataManager.InsertMaster(Data))
                            {
                                //データ更新に失敗しました
                                this.ShowMessage(MessageType.ERROR, "I2001");
                            }
                        }
                    }
                }
                Row++;
            }

            // Reloads from the stored master so the grid shows the saved state.
            this.LoadAllergyMst(flxGrid);
        }
        #endregion

        private void ShowMessage(MessageType MType, String ID)
        {
            DisplayMessage.ShowDialogMessage(0, ID, MType);
            return;
        }
    }
}
