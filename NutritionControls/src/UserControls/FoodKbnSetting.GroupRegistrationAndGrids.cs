/*
 * Handles the food-class settings screen's registration button, the edit guards on twenty group
 * grids and twenty matching clear buttons. Registration first saves group names edited in
 * grdFoodKindKbnMaster, then loads the class master list, builds one ingredient record per checked
 * row of grdFoodKbnSetting, saves the master list and then the ingredients, and refreshes the grid
 * on success. GetFoodKbnName turns the class names typed into the grid into master IDs for that
 * build. Each clear handler reloads one group's data by its number and redraws it through grdSet.
 * Both paths use the shared GroupCode and the grid controls held by the partial class.
 */
using C1.Win.C1FlexGrid;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace NutritionControls.UserControls
{
    public partial class FoodKbnSetting : UserControl
    {
        /// <summary>
        /// [区分設定登録]ボタンクリック時の処理
        /// </summary>
        private void btnRegistSetting_Click(object sender, EventArgs e)
        {
            // Slot index into foodKbnID for the current row; it is reset for each row before the
            // column scan.
            int colWork = 0;

            // Asks for confirmation first; declining leaves the grids and every table untouched.
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.Question))
            {
                return;
            }

            // 選択中の行位置を保存
            int iRow = grdFoodKindKbnMaster.Row;

            // 食品区分グループマスタテーブルの更新
            List<FoodKbnGroupMaster> foodKbnGroupMaster = new List<FoodKbnGroupMaster>();
            // Becomes true if any name in column 0 differs from the loaded master entry, so
            // unchanged names cause no save.
            bool edited = false;
            // Row 0 is the header, so grid row i is compared with FoodKbnGroupMasterList[i - 1].
            // The loop assumes that list has an entry for each data row and that every column-0
            // cell holds a value.
            for (int i = 1; i < grdFoodKindKbnMaster.Rows.Count; i++)
            {
                // A single difference is enough, but every row is still collected below so the
                // save receives the full list, not only changed names.
                if (grdFoodKindKbnMaster.GetData(i, 0).ToString() != FoodKbnGroupMasterList[i - 1].FoodKbnGroupName)
                {
                    edited = true;
                }
                FoodKbnGroupMaster work = new FoodKbnGroupMaster();
                // Group IDs come from row position: row 1 becomes ID 1 and row 5 becomes ID 5.
                work.FoodKbnGroupId = i;
                work.FoodKbnGroupName = grdFoodKindKbnMaster.GetData(i, 0).ToString();
                foodKbnGroupMaster.Add(work);
            }

            // 編集されていたら、変更登録する
            if (edited)
            {
                // Saves the whole list under GroupCode, only when at least one name changed.
                FoodKbnGroupMasterManager.Save(GroupCode, foodKbnGroupMaster);
            }

            // 食品区分マスタのデータを取得
            List<FoodKbnMaster> foodKbnMasterList = new List<FoodKbnMaster>();
            // A null result ends the handler here, after any group-name save has already happened.
            // The selected-row restore at the end is also skipped.
            foodKbnMasterList = KbnMsterDataGet();
            if (foodKbnMasterList == null)
            {
                return;
            }

            #region 食品区分
            // 食品区分のデータを取得する

            List<FoodIngredient> foodKbnList = new List<FoodIngredient>();

            // Scans the data rows of the class-setting grid, skipping header row 0.
            for (int iLoop = 1; iLoop < grdFoodKbnSetting.Rows.Count; iLoop++)
            {
                // A row is taken only when it has a non-empty food number and its Check value is
                // not the empty string. A null Check value also passes, because only "" is
                // excluded.
                if (grdFoodKbnSetting.Rows[iLoop]["FoodNumber"] != null &&
                    (string)grdFoodKbnSetting.Rows[iLoop]["FoodNumber"] != "" &&
                   (string)grdFoodKbnSetting.Rows[iLoop]["Check"] != "")
                {
                    // Twenty slots, one per class column. A slot stays 0 when its cell is blank or
                    // its name is not found.
                    int[] foodKbnID = new int[20];
                    colWork = 0;
                    FoodIngredient foodKbn = new FoodIngredient();
                    // Reads every second column from 5 to 43, which is (43 - 5) / 2 + 1 = 20
                    // columns. Column 5 fills slot 0, column 7 fills slot 1 and column 43 fills
                    // slot 19.
                    for (int iCol = 5; iCol <= 43; iCol += 2)
                    {
                        if (grdFoodKbnSetting.GetData(iLoop, iCol) != null &&
                            grdFoodKbnSetting.GetData(iLoop, iCol).ToString() != "")
                        {
                            // The trimmed cell text is mapped to a master ID. An unknown name
                            // yields 0, the same as a blank cell.
                            foodKbnID[colWork] = GetFoodKbnName(grdFoodKbnSetting.GetData(iLoop, iCol).ToString().Trim(), foodKbnMasterList
                                );
                        }
                        // Advances even for blank cells, so each slot stays tied to its own
                        // column.
                        colWork++;
                    }
                    // Food number is trimmed the same way as the class names.
                    foodKbn.FoodNumber = grdFoodKbnSetting.Rows[iLoop]["FoodNumber"].ToString().Trim();
                    foodKbn.FoodKbnID = foodKbnID;
                    foodKbnList.Add(foodKbn);
                }
            }
            // With no qualifying rows the handler returns silently. It then saves neither the
            // class master nor ingredients, shows no message and does not restore the selected
            // row.
            if (foodKbnList.Count == 0)
            {
                return;
            }

            // 食品区分マスタ、食品成分テーブルの更新

            if (FoodKbnMasterManager.Save(GroupCode, foodKbnMasterList))
            {
                // Reached only when the class master save returns true. The ingredient save counts
                // as successful only when it returns a value above zero.
                if (FoodIngredientManager.SaveFoodKbn(foodKbnList) > 0)
                {
                    // Reports success, then reloads the class-setting grid so it shows the stored
                    // values.
                    DisplayMessage.ShowDialogMessage(0, "I2022", MessageType.Information);

                    // グリッド(食品区分)を再表示する。
                    FillGridFoodKbnData();
                }
                else
                {
                    // A zero or negative result gets the same message as a failed master save, so
                    // the two failures look alike to the user.
                    DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
                }
            }
            else
            {
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information);
            }
            // Puts the cursor back on the group row saved at the start, after any grid refresh.
            grdFoodKindKbnMaster.Row = iRow;
            #endregion
        }

        /// <summary>
        /// 食品区分名から食品区分名IDの取得
        /// </summary>
        /// <param name="nm">食品区分名</param>
        /// <param name="foodKbnMasterList">食品区分リスト</param>
        /// <returns>IDを返す。IDが見つからない場合は、0を返す</returns>
        private int GetFoodKbnName(string nm, List<FoodKbnMaster> foodKbnMasterList)
        {
            // 0 is the result when the list is empty or no entry matches the name.
            int ret = 0;

            // Linear scan with exact, case-sensitive string equality. The first match wins, so
            // with entries {ID 3, "A"} and {ID 7, "A"} the name "A" gives 3.
            for (int iLoop = 0; iLoop < foodKbnMasterList.Count; iLoop++)
            {
                if (foodKbnMasterList[iLoop].FoodKbnName == nm)
                {
                    ret = foodKbnMasterList[iLoop].FoodKbnMasterID;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Edit guard for group grid 1 with two independent checks, either of which cancels the
        /// edit. Columns 0 and 1 are never editable, and no cell can be edited while column 0 of
        /// the grid's current row is null.
        /// </summary>
        private void grdGroup01_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            // Checks the grid's Row property rather than e.Row, so it relies on the cursor row
            // being the row under edit.
            if (grdGroup01.GetData(grdGroup01.Row, 0) == null )
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same two edit rules as grdGroup01_BeforeEdit, applied to grdGroup02.
        /// </summary>
        private void grdGroup02_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup02.GetData(grdGroup02.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup03.
        /// </summary>
        private void grdGroup03_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup03.GetData(grdGroup03.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup04.
        /// </summary>
        private void grdGroup04_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup04.GetData(grdGroup04.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup05.
        /// </summary>
        private void grdGroup05_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup05.GetData(grdGroup05.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup06.
        /// </summary>
        private void grdGroup06_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup06.GetData(grdGroup06.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup07.
        /// </summary>
        private void grdGroup07_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup07.GetData(grdGroup07.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup08.
        /// </summary>
        private void grdGroup08_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup08.GetData(grdGroup08.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup09.
        /// </summary>
        private void grdGroup09_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup09.GetData(grdGroup09.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup10.
        /// </summary>
        private void grdGroup10_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup10.GetData(grdGroup10.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup11.
        /// </summary>
        private void grdGroup11_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup11.GetData(grdGroup11.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup12.
        /// </summary>
        private void grdGroup12_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup12.GetData(grdGroup12.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup13.
        /// </summary>
        private void grdGroup13_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup13.GetData(grdGroup13.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup14.
        /// </summary>
        private void grdGroup14_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup14.GetData(grdGroup14.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup15.
        /// </summary>
        private void grdGroup15_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup15.GetData(grdGroup15.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup16.
        /// </summary>
        private void grdGroup16_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup16.GetData(grdGroup16.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup17.
        /// </summary>
        private void grdGroup17_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup17.GetData(grdGroup17.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup18.
        /// </summary>
        private void grdGroup18_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup18.GetData(grdGroup18.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup19.
        /// </summary>
        private void grdGroup19_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup19.GetData(grdGroup19.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same edit rules, applied to grdGroup20.
        /// </summary>
        private void grdGroup20_BeforeEdit(object sender, RowColEventArgs e)
        {
            if (e.Col.Equals(0) ||
                e.Col.Equals(1))
            {
                e.Cancel = true;
            }
            if (grdGroup20.GetData(grdGroup20.Row, 0) == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// [クリア]ボタンクリック時の処理
        /// </summary>
        private void btnClear01_Click(object sender, EventArgs e)
        {
            // iCol is the group number (1 to 20), not a grid column. The same number selects the
            // data in both fetches and tells grdSet which group grid to redraw.
            int iCol = 1;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            // The target list is fetched with GroupCode, while the group list above is fetched by
            // number alone. Both lists are passed to grdSet together.
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }
        /// <summary>
        /// Clear handler for group 2, matching btnClear01_Click except that iCol is 2.
        /// </summary>
        private void btnClear02_Click(object sender, EventArgs e)
        {
            int iCol = 2;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }
        /// <summary>
        /// Clear handler for group 3; iCol 3 drives both fetches and grdSet.
        /// </summary>
        private void btnClear03_Click(object sender, EventArgs e)
        {
            int iCol = 3;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 4; iCol 4 drives both fetches and grdSet.
        /// </summary>
        private void btnClear04_Click(object sender, EventArgs e)
        {
            int iCol = 4;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 5; iCol 5 drives both fetches and grdSet.
        /// </summary>
        private void btnClear05_Click(object sender, EventArgs e)
        {
            int iCol = 5;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 6; iCol 6 drives both fetches and grdSet.
        /// </summary>
        private void btnClear06_Click(object sender, EventArgs e)
        {
            int iCol = 6;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 7; iCol 7 drives both fetches and grdSet.
        /// </summary>
        private void btnClear07_Click(object sender, EventArgs e)
        {
            int iCol = 7;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 8; iCol 8 drives both fetches and grdSet.
        /// </summary>
        private void btnClear08_Click(object sender, EventArgs e)
        {
            int iCol = 8;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 9; iCol 9 drives both fetches and grdSet.
        /// </summary>
        private void btnClear09_Click(object sender, EventArgs e)
        {
            int iCol = 9;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 10; iCol 10 drives both fetches and grdSet.
        /// </summary>
        private void btnClear10_Click(object sender, EventArgs e)
        {
            int iCol = 10;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 11; iCol 11 drives both fetches and grdSet.
        /// </summary>
        private void btnClear11_Click(object sender, EventArgs e)
        {
            int iCol = 11;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 12; iCol 12 drives both fetches and grdSet.
        /// </summary>
        private void btnClear12_Click(object sender, EventArgs e)
        {
            int iCol = 12;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 13; iCol 13 drives both fetches and grdSet.
        /// </summary>
        private void btnClear13_Click(object sender, EventArgs e)
        {
            int iCol = 13;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 14; iCol 14 drives both fetches and grdSet.
        /// </summary>
        private void btnClear14_Click(object sender, EventArgs e)
        {
            int iCol = 14;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 15; iCol 15 drives both fetches and grdSet.
        /// </summary>
        private void btnClear15_Click(object sender, EventArgs e)
        {
            int iCol = 15;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 16; iCol 16 drives both fetches and grdSet.
        /// </summary>
        private void btnClear16_Click(object sender, EventArgs e)
        {
            int iCol = 16;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 17; iCol 17 drives both fetches and grdSet.
        /// </summary>
        private void btnClear17_Click(object sender, EventArgs e)
        {
            int iCol = 17;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 18; iCol 18 drives both fetches and grdSet.
        /// </summary>
        private void btnClear18_Click(object sender, EventArgs e)
        {
            int iCol = 18;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 19; iCol 19 drives both fetches and grdSet.
        /// </summary>
        private void btnClear19_Click(object sender, EventArgs e)
        {
            int iCol = 19;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }

        /// <summary>
        /// Clear handler for group 20, the last group, matching btnClear01_Click with iCol 20 as
        /// the group number.
        /// </summary>
        private void btnClear20_Click(object sender, EventArgs e)
        {
            int iCol = 20;
            List<FoodKbnGroupData> foodKbnDataList = new List<FoodKbnGroupData>();
            List<FoodKbnMokuhyo> foodKbnMokuhyoList = new List<FoodKbnMokuhyo>();

            // 食品区分_フリー項目設定マスタテーブルよりデータを取得する。
            foodKbnDataList = FoodIngredientManager.GetFoodKbnGroupList(iCol);
            foodKbnMokuhyoList = FoodKbnMokuhyoManager.GetList(GroupCode, iCol);

            // グリッドを再表示する
            grdSet(iCol, foodKbnDataList, foodKbnMokuhyoList);
        }
    }
}
