/*
 * Handles editing in the day planner's food-list grid, keeping the grid, the dataset ds and the
 * menu-list grid in step. After each edit, grdFoodList_AfterEdit normalises the quantity, looks up
 * the standard unit and repairs group bracket markers in the Parenthesis column. It then
 * recalculates nutrients, renumbers the one-item menu ID when the selected menu row is marked "●",
 * and finishes with ChangeMenu. The other handlers limit which keys reach the editor, size the
 * text editors, offer a right-click move/delete menu and commit combo choices as soon as they
 * close. Grid row n corresponds to data row n - 1 of ds.Tables[TimeID], since grid row 0 is the
 * header.
 */
using C1.Win.C1FlexGrid;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using NutritionControls.UserControlClasses;
 



namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : UserControl
    {
        #region FoodMenuList
        // 栄養計算で変更された時に、丸めたあとをグリッドに表示する
        private void grdFoodList_AfterEdit(object sender, RowColEventArgs e)
        {
            // While wFoodEditFlag is false, every step below is skipped, including the nutrient
            // recalculation and the ChangeMenu refresh.
            if (!wFoodEditFlag) return;

            // 現在の献立IDを取得
            int TimePlusFoodMenuTimeID = 1;
            // TimeID defaults to 1 and chooses which ds table receives row writes; table 0 is only
            // read later, to get a new menu ID.
            if (grdFoodList.GetData(grdFoodList.Row, "TimeID") != null)
                TimePlusFoodMenuTimeID = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, "TimeID"));

            // 現在の供食テーブルIDを取得
            int OneItemMenuMasterID = 0; // 食種ＩＤ
            if (grdFoodList.GetData(grdFoodList.Row, "OneItemMenuMasterID") != null)
                OneItemMenuMasterID = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, "OneItemMenuMasterID"));

            // Only a quantity edit with a value runs this branch: the text is normalised, written
            // to both grid and data row, then rounded and written again.
            if (grdFoodList.Cols[grdFoodList.Col].Name == "QuantityConsumed")
            {
                if (grdFoodList.GetData(grdFoodList.Row, "QuantityConsumed") != null)
                {
                    bufTimezoneID = 0;
                    bufItemMenuMasterID = 0;
                    string wStr = (grdFoodList.GetData(grdFoodList.Row, "QuantityConsumed")).ToString();
                    double wStdevalue = 0;

                    // Converting through NMService.ConvertToDouble and back to text normalises the
                    // typed value before the first write-back.
                    wStr = NMService.ConvertToDouble(wStr.Trim()).ToString();
                    // 丸めたあと内容をグリッドに表示する
                    grdFoodList.SetData(grdFoodList.Row, "QuantityConsumed", wStr);
                    // The grid row minus one addresses the data row, because grid row 0 is the
                    // header.
                    ds.Tables[TimePlusFoodMenuTimeID].Rows[grdFoodList.Row - 1]["QuantityConsumed"] = wStr;
                    // A unit suffix is dropped before rounding, so "120g" becomes "120"; an empty
                    // result leaves wStdevalue at 0.
                    wStr = wStr.Replace('g', ' ').Trim();
                    wStr = NMService.RoundValues(wStr);
                    if (wStr != "")
                    {
                        wStdevalue = Convert.ToDouble(wStr.Trim());
                    }
                    //グリッドに反映
                    if (wStr.Trim().Length > 0)
                    {
                        // When the rounded text has no 'g', it replaces the value stored just
                        // above in both the grid and the data row.
                        if (wStr.IndexOf('g') == -1)
                        {
                            grdFoodList.SetData(grdFoodList.Row, "QuantityConsumed", wStr);
                            ds.Tables[TimePlusFoodMenuTimeID].Rows[grdFoodList.Row - 1]["QuantityConsumed"] = wStr;
                        }
                        // g以外の「0」が入力されたときは空白にする
                        else if (wStdevalue == 0)
                        {
                            grdFoodList.SetData(grdFoodList.Row, "QuantityConsumed", "");
                            ds.Tables[TimePlusFoodMenuTimeID].Rows[grdFoodList.Row - 1]["QuantityConsumed"] = 0;
                        }

                    }
                    //基準量単位
                    FoodStandardUnit wFoodstandardunit = grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null ? null : FoodStandardUnitManager.GetItem(
                        (grdFoodList.GetData(grdFoodList.Row, "FoodNumber")).ToString(),
                        NMService.ConvertToDouble((grdFoodList.GetData(grdFoodList.Row, "QuantityConsumed")).ToString()));

                    // The unit is looked up from the food number and the quantity now in the cell;
                    // with no food number or no match, both unit columns are cleared.
                    if (wFoodstandardunit == null)
                    {
                        grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
                        grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                    }
                    else
                    {
                        grdFoodList.SetData(grdFoodList.Row, "StandardUnit", wFoodstandardunit.DisplayUnit);
                        grdFoodList.SetData(grdFoodList.Row, "StandardQty", wFoodstandardunit.PerUnit);
                    }
                }
            }

            /***** ▼0089−1対応▼ *****/
            if (grdFoodList.Cols[grdFoodList.Col].Name == "GroupName")
            {
                // A non-empty group name makes the edited row a group start and closes the group
                // on the next row.
                if (grdFoodList.GetData(grdFoodList.Row, "GroupName") != null && grdFoodList.GetData(grdFoodList.Row, "GroupName").ToString().Trim().Length > 0)
                {
                    grdFoodList.SetData(grdFoodList.Row, "Parenthesis", FoodMenuPlannerItem.paranthesisStart);
                    // Row + 1 is read and written only when a row exists below the edited one.
                    if (grdFoodList.Row + 1 < grdFoodList.Rows.Count && grdFoodList.GetData(grdFoodList.Row + 1, "Parenthesis") != null)
                    {
                        // An existing marker on the next row is kept; only a blank one becomes the
                        // end marker.
                        if (grdFoodList.GetData(grdFoodList.Row + 1, "Parenthesis").ToString().Trim().Length <= 0)
                        {
                            grdFoodList.SetData(grdFoodList.Row + 1, "Parenthesis", FoodMenuPlannerItem.paranthesisEnd);
                        }
                    }
                    else if (grdFoodList.Row + 1 < grdFoodList.Rows.Count)
                    {
                        // A next row whose marker is null also receives the end marker.
                        grdFoodList.SetData(grdFoodList.Row + 1, "Parenthesis", FoodMenuPlannerItem.paranthesisEnd);
                    }
                }
            }
            

            if (grdFoodList.Cols[grdFoodList.Col].Name == "Parenthesis")
            {
                #region 【0089−①改】栄養計算画面グループ食対応機能改訂(イベントハンドラ)プログラムの改修
                // wEndIndex starts at the edited row, so the clearing loop below does nothing
                // unless a later boundary is found.
                int wEndIndex = grdFoodList.Row;
                // Walks upward, stopping above the header, and marks rows as continuation until it
                // reaches a group start or a menu-name row; those stop checks apply only to rows
                // whose marker is not null.
                for (int i_w = grdFoodList.Row - 1; i_w > 0; i_w--)
                {
                    if (grdFoodList.GetData(i_w, "Parenthesis") != null)
                    {
                        if (grdFoodList.GetData(i_w, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisStart ||
                            Convert.ToString(grdFoodList.GetData(i_w, "FoodNumber")) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            break;
                        }

                        grdFoodList.SetData(i_w, "Parenthesis", FoodMenuPlannerItem.paranthesisCont);
                    }
                    else
                        grdFoodList.SetData(i_w, "Parenthesis", FoodMenuPlannerItem.paranthesisCont);
                }

                // Finds the next group start or menu-name row below; the row just above it ends
                // the span to clear.
                for (int i = grdFoodList.Row + 1; i < grdFoodList.Rows.Count; i++)
                {
                    if (grdFoodList.GetData(i, "Parenthesis") != null && grdFoodList.GetData(i, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisStart)
                    {
                        wEndIndex = i - 1;
                        break;
                    }

                    if (grdFoodList.GetData(i, "FoodNumber") != null && grdFoodList.GetData(i, "FoodNumber").ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        wEndIndex = i - 1;
                        break;
                    }
                }

                // With the edited row at 3 and the next start at row 6, wEndIndex is 5, so rows 5
                // and 4 lose their markers.
                for (int j = wEndIndex; j > grdFoodList.Row; j--)
                {
                    grdFoodList.SetData(j, "Parenthesis", "");
                }
                #endregion
            }
            /***** ▲0089−1対応▲ *****/

            /***** ▼0089−1対応▼ *****/
            /***** ▼0089−3対応▼ *****/
            if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null)
            {
                bool wFlag = false;
                // A start marker without a group name is treated as a dangling group.
                if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null && grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisStart)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, "GroupName") == null)
                        wFlag = true;
                    else if (grdFoodList.GetData(grdFoodList.Row, "GroupName") != null && grdFoodList.GetData(grdFoodList.Row, "GroupName").ToString().Trim().Length == 0)
                        wFlag = true;
                }

                if (wFlag)
                {
                    // Clears markers from the edited row itself down to and including the first
                    // end marker, or to the last row if there is none; the editor's choice list is
                    // reduced to the end marker.
                    for (int i = grdFoodList.Row; i < grdFoodList.Rows.Count; i++)
                    {
                        if (grdFoodList.GetData(i, "Parenthesis") != null && grdFoodList.GetData(i, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisEnd)
                        {
                            //　Valueリストの中身を変更
                            grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                            grdFoodList.SetData(i, "Parenthesis", "");
                            break;
                        }
                        else
                        {
                            //　Valueリストの中身を変更
                            grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                            grdFoodList.SetData(i, "Parenthesis", "");
                        }
                    }

                }
            }
            /***** ▲0089−1対応▲ *****/
            /***** ▲0089−3対応▲ *****/

            if (grdFoodList.Rows[grdFoodList.Row][grdFoodList.Col] != null)
            {
                // Empty cells get defaults first, so the nutrient calculation always finds a food
                // number and a quantity.
                if (grdFoodList[grdFoodList.Row, "FoodNumber"] == null)
                    grdFoodList[grdFoodList.Row, "FoodNumber"] = 0;// 食品番号

                if (grdFoodList[grdFoodList.Row, "QuantityConsumed"] == null)
                    grdFoodList[grdFoodList.Row, "QuantityConsumed"] = "";
                else if (grdFoodList[grdFoodList.Row, "QuantityConsumed"] != null)
                {
                    double wQuantity = 0;
                    if (Convert.ToString(grdFoodList[grdFoodList.Row, "QuantityConsumed"]).Trim() != "")
                    {
                        // Blank text leaves the quantity at 0; otherwise "12.345" is parsed and
                        // MathService.Round keeps two decimals.
                        wQuantity = Convert.ToDouble(grdFoodList[grdFoodList.Row, "QuantityConsumed"]);
                    }
                    grdFoodList[grdFoodList.Row, "QuantityConsumed"] = MathService.Round(wQuantity, 2);
                }

                // Nutrients are recalculated only after the cell values have been normalised
                // above.
                GetSingleItemNutrient();
            }

            // カッコの位置のチェック
            if (grdFoodList.Cols[grdFoodList.Col].Name == "Parenthesis")
            {
                // The row stays eligible for a marker only if it has a food number and its
                // Parenthesis cell is still blank.
                bool wFlag = true;

                if (null == grdFoodList.GetData(grdFoodList.Row, "FoodNumber"))
                    wFlag = false;
                else if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                    wFlag = false;

                if (wFlag &&
                    grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null &&
                    grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString().Trim().Length != 0)
                {
                    wFlag = false;
                }
                // Eligible rows are left editable, with the end marker as the only choice in the
                // combo.
                if (wFlag)
                {
                    //　Valueリストの中身を変更
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                    grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                }
            }

            // ここ下にいれると効かない
            // 単位の変更
            GetStandardUnit();

            // 現在の行の位置を保持する
            grdFoodList.Col = e.Col;
            // The current cell is set back to the edited position from the event arguments once
            // all the steps above have run.
            grdFoodList.Row = e.Row;

            // 編集になったら残を再計算を行う
            if (e.Col == 7 || e.Col == 5)
            {
                // The value is assigned to itself so that, when ScrapageRate is a property, its
                // setter runs again for edits in columns 5 and 7.
                ScrapageRate = ScrapageRate;
            }

            // 栄養計算した食事が追加食の場合、栄養計算の確定ボタンを押下時の履歴利用の追加食、禁止食への反映が誤
            // 履歴←→追加食への移動が発生するようになった。
            // 誤の原因として栄養分計算前の時点での食種ＩＤのインクリメント。確定直前に食種ＩＤを再設定しようと試みたが、処理が複雑になり、ほかの機能に影響の可能性有。 
            // カッコの表示位置の対応についても同様。　※事象＿OnlyOne食への反映誤

            if (grdMenuList[grdMenuList.Row, 4].ToString().Trim() == "●")
            {
                // The selected menu row's ID in column 2 is swapped for a new one from the
                // service, and the food rows are renumbered to match.
                int iOldOneItemMenuMasterID = Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]);

                int iNewOneItemMenuMasterID = FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], TimePlusFoodMenuTimeID);

                grdMenuList[grdMenuList.Row, 2] = iNewOneItemMenuMasterID;
                for (int i = 1; i < grdFoodList.Rows.Count; i++)
                {
                    if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) == iOldOneItemMenuMasterID)
                    {
                        grdFoodList[i, "oneItemMenuMasterID"] = iNewOneItemMenuMasterID;
                    }
                    else if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) <= iNewOneItemMenuMasterID)
                    {
                        grdFoodList[i, "oneItemMenuMasterID"] = Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) - 1;
                    }

                }
                // Ends any pending edit in the menu grid after its ID cell was changed in code.
                grdMenuList.FinishEditing();

            }
            /***** ▲0089−1対応▲ *****/

            ChangeMenu(-1, grdMenuList.Row);
        }

        private void grdFoodList_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow-key moves reuse the click handler, so moving by keyboard refreshes the same
            // way a mouse click does.
            if (e.KeyCode == Keys.Up
                             || e.KeyCode == Keys.Down
                             || e.KeyCode == Keys.Left
                             || e.KeyCode == Keys.Right)
            {
                grdFoodList_Click(sender, e);
            }
        }

        // 入力チェック
        private void grdFoodList_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // 数値以外入力できないように処理
            if (grdFoodList.Cols[e.Col].Name == "QuantityConsumed" ||
                grdFoodList.Cols[e.Col].Name == "GroupName")
            {
                // Setting Handled to false lets the key reach the editor, so only the quantity and
                // group-name columns accept typing.
                e.Handled = false;
            }
            else
            {
                // Handled set to true discards the key for every other column.
                e.Handled = true;
            }

            if (grdFoodList.Cols[grdFoodList.Col].Name == "QuantityConsumed")
            {
                string wStr = "";

                // The check reads the value already stored in the cell, not the key being pressed;
                // if that stored value, with any 'g' removed, is not numeric, the key is
                // discarded.
                if (null != grdFoodList.GetData(e.Row, e.Col) && grdFoodList.GetData(e.Row, e.Col).ToString().Trim() != "")
                {
                    wStr = grdFoodList.GetData(e.Row, e.Col).ToString().Trim();

                    if (wStr.Contains("g"))
                    {
                        wStr = wStr.Replace("g", "");
                        wStr = wStr.Trim();
                    }

                    if (!NMService.IsNumeric(wStr))
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        private void grdFoodList_MouseDown(object sender, MouseEventArgs e)
        {
            // The checks use the grid's current row, not the row under the pointer, and leave out
            // the header and menu-name rows.
            if (e.Button.ToString() == ("Right") && //右クリック
               grdFoodList.Row > 0 && //ヘッダー行じゃない
                grdFoodList.Row < grdFoodList.Rows.Count && //要素を超えているわぢゃない
               null != grdFoodList.GetData(grdFoodList.Row, "FoodNumber") &&
               grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString() != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR //献立名行じゃない
               )
            {
                ContextMenu cm = new ContextMenu();
                // All five items share the popup handler, which receives the clicked MenuItem as
                // its sender.
                cm.MenuItems.Add("削除", new EventHandler(popup));
                cm.MenuItems.Add("上へ移動", new EventHandler(popup));
                cm.MenuItems.Add("下へ移動", new EventHandler(popup));
                cm.MenuItems.Add("先頭へ移動", new EventHandler(popup));
                cm.MenuItems.Add("最後尾へ移動", new EventHandler(popup));

                // The menu stays assigned to the grid after this; a right-click that fails the
                // checks does not remove it.
                grdFoodList.ContextMenu = cm;
            }
        }

        /***** ▼0089−2対応▼ *****/
        /// <summary>
        /// カスタムエディターの清音を行う
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベントの引数</param>
        private void grdFoodList_SetupEditor(object sender, RowColEventArgs e)
        {
            // For columns 6 to 8 the editor is not cast, so settings made on this new TextBox
            // never reach the grid.
            TextBox tb = new TextBox();

            // 食品名の場合はコンボボックスなので
            if (e.Col != 6
                && e.Col != 7
                && e.Col != 8)
            {
                // The cast throws if the grid's editor for this column is not a TextBox.
                tb = (TextBox)grdFoodList.Editor;
            }

            // 摂取量(TextBox)
            if (e.Col == 5)
            {
                // The length limit is the digit count of NMService.MaxCons; a value of 9999 would
                // allow four characters.
                tb.MaxLength = NMService.MaxCons.ToString().Length;
                tb.ImeMode = ImeMode.Off;
            }

            // グループ名(TextBox)
            if (e.Col == 9)
            {
                // Group names are limited to 20 characters, and the IME starts in Hiragana input.
                tb.MaxLength = 20;
                tb.ImeMode = ImeMode.Hiragana;
            }
        }

        /// <summary>
        /// 編集コントロールの編集が完了
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベントの引数</param>
        private void grdFoodList_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            ComboBox cb = grdFoodList.Editor as ComboBox;
            if (cb != null)
            {
                // An unselected combo gets its first item, so the edit is still accepted instead
                // of being left without a value.
                if (cb.SelectedIndex < 0) // 未選択状態
                {
                    cb.SelectedIndex = 0; // 先頭の項目を選択する
                    e.Cancel = false; // 編集を確定する
                }
            }
        }

        /// <summary>
        /// コンボボックスが閉じた場合
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベントの引数</param>
        private void grdFoodList_ComboCloseUp(object sender, RowColEventArgs e)
        {
            // Closing the dropdown commits the choice at once, so AfterEdit runs without the user
            // leaving the cell.
            grdFoodList.FinishEditing();
        }
        /***** ▲0089−2対応▲ *****/
        #endregion

    }
}
