/*
 * Builds the right-click menu for the food list grid and carries out the command the user picks
 * from it. grdFoodList_MouseDown reads the current row's food-number and time cells and attaches a
 * new ContextMenu. Its items go to one of three handlers: popup for single food rows, itemPopup
 * for item commands and mealPopup for meal commands. dayPopup handles the commands for a whole
 * column block chosen by dayPopupCol. Every handler compares the clicked MenuItem's Text with
 * fixed strings, so a label changed in the menu builder must be changed in the matching handler
 * too. The handlers call FinishEditing before they act, and the delete commands and the day paste
 * set updateChk for the block they change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using NutritionControls.Forms;
using System.ComponentModel;
using GrapeCity.Win.Editors;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid;
using NutritionService.Forms;
using GrapeCity.Win.Input.Interop;
using NutritionService.Classes;
using NutritionService.Enums;


namespace NutritionWeekMenu.Forms
{
    /// <summary>
    /// 週間献立のメインクラス
    /// </summary>
    /// <remarks>
    /// 週間献立のメインクラスです
    ///</remarks>
    public partial class WeekMenuFrm : Form
    {
        /// <summary>
        /// 食品リストのマウスダンダンウ処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">マウスクリックイベント</param>
        private void grdFoodList_MouseDown(
            object sender,
            MouseEventArgs e)
        {
            // Only the right button builds a menu. The button value is compared through its name
            // text, so it must be exactly "Right".
            if (e.Button.ToString() == "Right")
            {
                // A new, empty menu is attached before any check. The previous menu is dropped,
                // and a right-click on a row that matches no branch below shows an empty menu.
                var menu = new ContextMenu();

                this.grdFoodList.ContextMenu = menu;

                // Row 0 is the header row, and rows at or past Rows.Count do not exist. In both
                // cases the handler returns and the empty menu stays attached.
                if (this.grdFoodList.Row <= 0 ||
                    this.grdFoodList.Row >=
                        this.grdFoodList.Rows.Count)
                {
                    return;
                }

                // Food cells are addressed as this offset plus a COL_ constant. The same offset is
                // passed to the popup handlers through their own GetColStart call.
                var objColStart = GetColStart();

                //食品リストの行にデータがあれば
                if (this.grdFoodList.GetData(
                        this.grdFoodList.Row, objColStart + COL_FOODNO) !=
                    null)
                {
                    //配膳区分が「＊」入力以外の場合
                    if (this.grdFoodList.GetData(
                            this.grdFoodList.Row,
                            objColStart + COL_FOODNO).ToString() !=
                        ITEM_MENU_NAME_STAR)
                    {
                        // When a row's time cell differs from the row above, it is the first row
                        // of its time slot, and that row only gets meal and item paste and search.
                        // This check comes before the food-number length check, so such a row
                        // never gets the row commands. Row - 1 is at least 0 because Row > 0 was
                        // checked above.
                        if (this.grdFoodList.GetData(
                            this.grdFoodList.Row, COL_TIME).ToString() !=
                            this.grdFoodList.GetData(
                            this.grdFoodList.Row - 1, COL_TIME).ToString())
                        {
                            // Paste is offered only while CopyMealList holds a copied meal. Search
                            // is always offered.
                            if (CopyMealList.Count > 0)
                            {
                                //一食献立貼り付け
                                menu.MenuItems.Add(
                                                      "一食献立貼り付け",
                                                      mealPopup);
                            }
                            //一食献立検索
                            menu.MenuItems.Add("一食献立検索", mealPopup);

                            // A MenuItem with the text "-" draws a separator line between the meal
                            // group and the item group.
                            var separate = new MenuItem("-");
                            menu.MenuItems.Add(separate);

                            // The item paste depends on CopyItemList in the same way that the meal
                            // paste depends on CopyMealList.
                            if (CopyItemList.Count > 0)
                            {
                                //一品献立貼り付け
                                menu.MenuItems.Add(
                                                      "一品献立貼り付け",
                                                      itemPopup);
                            }
                            //一品献立検索
                            menu.MenuItems.Add("一品献立検索", itemPopup);

                            this.grdFoodList.ContextMenu = menu;

                            // Returning here keeps the row commands below out of this menu.
                            return;
                        }

                        //食品Noが空以外
                        if (this.grdFoodList.GetData(
                                this.grdFoodList.Row, objColStart + COL_FOODNO).ToString().Length > 1 &&
                            this.grdFoodList.GetData(
                        this.grdFoodList.Row,
                        objColStart + COL_FOODNO).ToString() != "")
                        {
                            // The row commands need a food-number text longer than one character,
                            // so a row with a one-character value gets an empty menu.
                            // GroupNameInChk decides whether the group-name command appears. The
                            // other four commands are always added and are handled by popup.
                            if (GroupNameInChk(objColStart))
                            {
                                //グループ名
                                menu.MenuItems.Add("グループ名", popup);
                            }

                            //削除
                            menu.MenuItems.Add("削除", popup);

                            //上へ移動
                            menu.MenuItems.Add("上へ移動", popup);

                            //下へ移動
                            menu.MenuItems.Add("下へ移動", popup);

                            //先頭へ移動
                            menu.MenuItems.Add("先頭へ移動", popup);

                            //最後尾へ移動
                            menu.MenuItems.Add("最後尾へ移動", popup);

                            // The filled menu replaces the empty one attached at the start.
                            this.grdFoodList.ContextMenu = menu;

                            return;
                        }
                    }
                    else
                    {
                        //配膳区分が 「＊」
                        if (this.grdFoodList.GetData(
                            this.grdFoodList.Row, objColStart + COL_FOODNO).ToString() ==
                            ITEM_MENU_NAME_STAR)
                        {
                            // In this branch the menu is assigned to the form's ContextMenu here
                            // and to the grid at the end of the branch.
                            this.ContextMenu = menu;

                            //一食献立コピー
                            menu.MenuItems.Add("一食献立コピー", mealPopup);

                            // A star row gets the full meal and item command sets. Paste in each
                            // set is still offered only when its copy list is non-empty.
                            if (CopyMealList.Count > 0)
                            {
                                //一食献立貼り付け
                                menu.MenuItems.Add(
                                                      "一食献立貼り付け",
                                                      mealPopup);
                            }

                            //一食献立削除
                            menu.MenuItems.Add("一食献立削除", mealPopup);

                            //一食献立検索
                            menu.MenuItems.Add("一食献立検索", mealPopup);

                            //一食献立登録
                            menu.MenuItems.Add("一食献立登録", mealPopup);

                            // The separator splits the meal commands from the item commands.
                            var separate = new MenuItem("-");
                            menu.MenuItems.Add(separate);

                            //一品献立コピー
                            menu.MenuItems.Add("一品献立コピー", itemPopup);

                            //一品献立貼り付け
                            if (CopyItemList.Count > 0)
                            {
                                // Item paste needs a copied item in CopyItemList.
                                menu.MenuItems.Add(
                                                      "一品献立貼り付け",
                                                      itemPopup);
                            }

                            //一品献立削除
                            menu.MenuItems.Add("一品献立削除", itemPopup);

                            //一品献立検索
                            menu.MenuItems.Add("一品献立検索", itemPopup);

                            //一品献立名変更
                            menu.MenuItems.Add("一品献立名変更", itemPopup);

                            //一品献立登録
                            menu.MenuItems.Add("一品献立登録", itemPopup);

                            // The second separator sets the move commands apart. These moves use
                            // the same labels as the food-row moves but go to itemPopup, which
                            // passes them to MoveItemRows instead of MoveFoodRows.
                            var separate2 = new MenuItem("-");
                            menu.MenuItems.Add(separate2);

                            //上へ移動
                            menu.MenuItems.Add("上へ移動", itemPopup);

                            //下へ移動
                            menu.MenuItems.Add("下へ移動", itemPopup);

                            //先頭へ移動
                            menu.MenuItems.Add("先頭へ移動", itemPopup);

                            //最後尾へ移動
                            menu.MenuItems.Add("最後尾へ移動", itemPopup);

                            this.grdFoodList.ContextMenu = menu;

                            return;
                        }
                    }
                }
                else
                {
                    // A row with a null food number gets commands only if it is the first row of
                    // its time slot. Otherwise the menu stays empty. itemPopup treats a null food
                    // number as a place to paste or search an item into.
                    if (this.grdFoodList.GetData(
                                                    this.grdFoodList.Row, COL_TIME).ToString() !=
                                                    this.grdFoodList.GetData(
                                                    this.grdFoodList.Row - 1,
                                                    COL_TIME).ToString())
                    {
                        // As on filled rows, paste needs a copied meal, and search is always
                        // added.
                        if (CopyMealList.Count > 0)
                        {
                            //一食献立貼り付け
                            menu.MenuItems.Add(
                                                  "一食献立貼り付け", mealPopup);
                        }

                        //一食献立検索
                        menu.MenuItems.Add("一食献立検索", mealPopup);

                        var separate = new MenuItem("-");
                        menu.MenuItems.Add(separate);

                        //一品献立貼り付け
                        if (CopyItemList.Count > 0)
                        {
                            menu.MenuItems.Add(
                                                  "一品献立貼り付け",
                                                  itemPopup);
                        }

                        //一品献立検索
                        menu.MenuItems.Add("一品献立検索", itemPopup);

                        // The menu is attached only when the time-slot condition holds.
                        this.grdFoodList.ContextMenu = menu;
                    }
                }

            }
        }

        /// <summary>
        /// 食品リストのセットアップエディタイベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">行列イベント</param>
        private void grdFoodList_SetupEditor(object sender, RowColEventArgs e)
        {
            // The start column is used to compare e.Col against the quantity and food-name columns
            // of the current block.
            var startCol = GetColStart();
            GetColNo();

            // The grid's current editor is configured here when it is a TextBox.
            var clsTxtBox = this.grdFoodList.Editor as TextBox;
            // Combo-box editors and other non-TextBox editors are left as they are.
            if (clsTxtBox == null)
            {
                return;
            }
            if (e.Col == startCol + COL_NUM)
            {
                // The quantity length follows the digit count of NMService.MaxCons: a maximum of
                // 9999 would give 4 characters. IME is switched off so that typing goes in without
                // Japanese conversion.
                clsTxtBox.MaxLength = NMService.MaxCons.ToString().Length;
                clsTxtBox.ImeMode = ImeMode.Off;
            }
            else if (e.Col == startCol + COL_FOODNAME)
            {
                // Food names are limited to 20 characters, and the editor opens in hiragana input.
                clsTxtBox.MaxLength = 20;
                clsTxtBox.ImeMode = ImeMode.Hiragana;
            }
            else
            {
                // The editor is shared by all columns, so the other columns get its defaults back.
                clsTxtBox.MaxLength = 32767;
                clsTxtBox.ImeMode = ImeMode.Inherit;
            }
        }

        /// <summary>
        /// 食品リストのバリデートイベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">行列イベント</param>
        private void grdFoodList_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            //ComboBoxはIndexを0に移動
            var cmb = this.grdFoodList.Editor as ComboBox;

            // A combo box with no selection is moved to its first entry, and the edit is accepted
            // rather than cancelled, so the cell never ends with an empty selection.
            if (cmb != null && cmb.SelectedIndex < 0)
            {
                cmb.SelectedIndex = 0;
                e.Cancel = false;

                return;
            }
        }

        /// <summary>
        /// 食品リストのクリックPOPUP
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">マウスクリックイベント</param>
        private void popup(object sender, EventArgs e)
        {
            // The column offset and block index are read first. FinishEditing then commits any
            // open cell edit, so the commands below work on the values just typed.
            var startCol = GetColStart();
            var colNo = GetColNo();

            this.grdFoodList.FinishEditing();

            // Dispatch is on the exact label set in grdFoodList_MouseDown. After whichever branch
            // runs, including a cancelled delete, SetDispFlag is called with the row that is
            // current at that point.
            var txt = ((MenuItem)sender).Text;

            // A null, blank or star food number ends the handler before any command and before
            // SetDispFlag.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_FOODNO] == null)
            {
                return;
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_FOODNO].
                ToString().Trim().Length == 0)
            {
                return;
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][startCol + COL_FOODNO].
                ToString() == ITEM_MENU_NAME_STAR)
            {
                return;
            }

            // 削除
            if (txt == "削除")
            {
                // StringWriter.NewLine supplies the environment's line break. It puts a blank line
                // before the food number and the food name in the message.
                var ctl = new StringWriter();
                var lineFeed = ctl.NewLine;
                // A row is deleted only when IsExistParanthesis returns false and the user presses
                // OK on message C3019. Only then is the block marked in updateChk.
                if (!IsExistParanthesis() &&
                    DisplayMessage.ShowDialogMessage(
                                                     0,
                                                     "C3019",
                                                     MessageType.OKCancel,
                                                     lineFeed + lineFeed +
                                                     this.grdFoodList.GetData(
                                                     this.grdFoodList.Row,
                                                     startCol + COL_FOODNO) +
                                                     lineFeed +
                                                     this.grdFoodList.GetData(
                                                     this.grdFoodList.Row,
                                                     startCol + COL_FOODNAME)))
                {
                    DeleteRow(startCol, colNo);
                    updateChk[colNo] = true;
                }
            }

            // 上へ移動
            else if (txt == "上へ移動")
            {
                // MoveFoodRows takes codes 1 to 4 for up, down, to the top and to the end. These
                // moves do not set updateChk here.
                MoveFoodRows(1, startCol, colNo);
            }

            // 下へ移動
            else if (txt == "下へ移動")
            {
                MoveFoodRows(2, startCol, colNo);
            }

            // 先頭へ移動
            else if (txt == "先頭へ移動")
            {
                MoveFoodRows(3, startCol, colNo);
            }

            // 最後尾へ移動
            else if (txt == "最後尾へ移動")
            {
                MoveFoodRows(4, startCol, colNo);
            }

            // グループ名
            else if (txt == "グループ名")
            {
                // The group-name command is offered only when GroupNameInChk allowed it in the
                // menu builder.
                GroupNameSet(startCol, colNo);
            }

            //黄色のフラグを付け直し
            SetDispFlag(this.grdFoodList.Row, startCol);

        }

        /// <summary>
        /// 一品献立クリックPOPUP
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">マウスクリックイベント</param>
        private void itemPopup(object sender, EventArgs e)
        {
            // The offset and block index are read the same way as in popup.
            var llngColStart = GetColStart();
            var llngColNo = GetColNo();

            this.grdFoodList.FinishEditing();

            var txt = ((MenuItem)sender).Text;
            // The current column is set to 1 before any command runs.
            this.grdFoodList.Col = 1;
            //食品Noが1から始まるという事にしている。
            if (this.grdFoodList.Rows[this.grdFoodList.Row][llngColStart + COL_FOODNO] == null)
            {
                //一品献立貼り付け
                if (txt == "一品献立貼り付け")
                {
                    // On a row with a null food number, only paste and search are acted on. Both
                    // are called with true as their last argument.
                    PestItem(llngColStart, llngColNo, true);
                    return;
                }
                //一品献立検索
                if (txt == "一品献立検索")
                {
                    SearchItem(llngColStart, llngColNo, true);
                    return;
                }
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][llngColStart + COL_FOODNO].
                ToString().Trim().Length == 0)
            {
                //一品献立貼り付け
                if (txt == "一品献立貼り付け")
                {
                    // A blank food number is handled the same way as a null one for paste and
                    // search.
                    PestItem(llngColStart, llngColNo, true);
                    return;
                }
                //一品献立検索
                if (txt == "一品献立検索")
                {
                    SearchItem(llngColStart, llngColNo, true);
                    return;
                }
            }

            // From here on, only a star row reaches the switch. Blank rows and ordinary food rows
            // return without doing anything.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][llngColStart + COL_FOODNO] == null)
            {
                return;
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][llngColStart + COL_FOODNO].
                ToString().Trim().Length == 0)
            {
                return;
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][llngColStart + COL_FOODNO].
                ToString() != ITEM_MENU_NAME_STAR)
            {
                return;
            }

            // Star rows use the item commands here. The move labels reuse the food-row texts and
            // map to MoveItemRows codes 1 to 4. Paste and search here pass false as their last
            // argument.
            switch (txt)
            {
                    // 一品献立コピー
                case "一品献立コピー":
                    CopyItem(llngColStart, llngColNo);
                    return;
                    // 一品献立貼り付け
                case "一品献立貼り付け":
                    PestItem(llngColStart, llngColNo, false);
                    return;
                    // 一品献立検索
                case "一品献立検索":
                    SearchItem(llngColStart, llngColNo, false);
                    return;
                    // 一品献立名変更
                case "一品献立名変更":
                    MenuChangeItem(llngColStart, llngColNo);
                    return;
                    // 一品献立登録
                case "一品献立登録":
                    InsertItem(llngColStart, llngColNo);
                    return;
                    // 一品献立削除
                case "一品献立削除":
                    var ctl = new StringWriter();
                    var lineFeed = ctl.NewLine;
                    // Message C3023 shows the item name after a blank line. Only OK deletes the
                    // item rows and marks the block in updateChk.
                    if (DisplayMessage.ShowDialogMessage(
                                                            0,
                                                            "C3023",
                                                            MessageType.OKCancel,
                                                            lineFeed + lineFeed +
                                                            this.grdFoodList.GetData(
                                                                this.grdFoodList.Row,
                                                                llngColStart +
                                                                COL_FOODNAME)))
                    {
                        ItemDeleteRow(llngColStart, llngColNo);
                        updateChk[llngColNo] = true;
                    }
                    return;
                    // 一品献立上へ移動
                case "上へ移動":
                    MoveItemRows(1, llngColStart, llngColNo);
                    return;
                    // 一品献立下へ移動
                case "下へ移動":
                    MoveItemRows(2, llngColStart, llngColNo);
                    return;
                    // 一品献立先頭へ移動
                case "先頭へ移動":
                    MoveItemRows(3, llngColStart, llngColNo);
                    return;
                    // 一品献立最後尾へ移動
                case "最後尾へ移動":
                    MoveItemRows(4, llngColStart, llngColNo);
                    return;
            }
        }

        /// <summary>
        /// 一食献立クリックPOPUP
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">マウスクリックイベント</param>
        private void mealPopup(object sender, EventArgs e)
        {
            // Unlike itemPopup, this handler checks no food-number cell. Where each meal command
            // can appear is decided only by the menu builder.
            var llngColStart = GetColStart();
            var llngColNo = GetColNo();

            this.grdFoodList.FinishEditing();

            var txt = ((MenuItem)sender).Text;
            // The current column is moved to 1 before the meal command runs, as in itemPopup.
            this.grdFoodList.Col = 1;
            switch (txt)
            {
                // 一食献立コピー
                case "一食献立コピー":
                    CopyMeal(llngColStart, llngColNo);
                    return;
                    // 一食献立貼り付け
                case "一食献立貼り付け":
                    PestMeal(llngColStart, llngColNo);
                    return;
                    // 一食献立検索
                case "一食献立検索":
                    SearchMeal(llngColStart, llngColNo);
                    return;
                    // 一食献立登録
                case "一食献立登録":
                    // Meal registration also passes the form's GroupCode.
                    InsertMeal(GroupCode, llngColStart, llngColNo);
                    return;
                    // 一食献立削除
                case "一食献立削除":
                    var ctl = new StringWriter();
                    var lineFeed = ctl.NewLine;
                    // Message I4024 shows the row's time text. updateChk is set only when the user
                    // presses OK.
                    if (DisplayMessage.ShowDialogMessage(
                                                            0,
                                                            "I4024",
                                                            MessageType.OKCancel,
                                                            lineFeed + lineFeed +
                                                            this.grdFoodList.GetData(
                                                            this.grdFoodList.Row, COL_TIME)))
                    {
                        MealDeleteRow(llngColStart, llngColNo);
                        updateChk[llngColNo] = true;
                    }
                    return;
            }
        }

        /// <summary>
        /// 一日献立クリックPOPUP
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">マウスクリックイベント</param>
        private void dayPopup(object sender, EventArgs e)
        {
            // The three strings stay empty unless the matching header control holds a value, so
            // parts of the confirmation text can be blank.
            var strMenuName = string.Empty;
            var strMenuDate = string.Empty;
            var strFoodKind = string.Empty;

            // dayPopupCol is a block index, and block n's columns start at n * GRD_COL. For
            // example, block 2 starts at column 2 * GRD_COL, and that start is passed to the
            // delete, search, register and move calls.
            var intColStart = dayPopupCol* GRD_COL;
            var colNo = dayPopupCol;

            // The open edit is committed before the block is read or changed.
            this.grdFoodList.FinishEditing();

            var txt = ((MenuItem)sender).Text;

            //一日献立削除
            if (txt == "一日献立削除")
            {
                // Indexes 0 to 6 select the numbered header controls: txtMenuName1, dtMenuDate1
                // and cboFoodKind1 for 0, up to the ones numbered 7 for 6. Any other index leaves
                // all three strings empty.
                switch (colNo)
                {
                    case 0:
                        strMenuName = this.txtMenuName1.Text;
                        // The date is added only when the date control holds a value.
                        if (this.dtMenuDate1.Value != null)
                        {
                            strMenuDate = this.dtMenuDate1.Value.ToShortDateString();
                        }

                        // The food kind is added only when an entry is selected.
                        if (this.cboFoodKind1.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind1.Text;
                        }
                        break;
                    case 1:
                        strMenuName = this.txtMenuName2.Text;
                        if (this.dtMenuDate2.Value != null)
                        {
                            strMenuDate = this.dtMenuDate2.Value.ToShortDateString();
                        }

                        if (this.cboFoodKind2.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind2.Text;
                        }
                        break;
                    case 2:
                        strMenuName = this.txtMenuName3.Text;
                        if (this.dtMenuDate3.Value != null)
                        {
                            strMenuDate = this.dtMenuDate3.Value.ToShortDateString();
                        }

                        if (this.cboFoodKind3.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind3.Text;
                        }
                        break;
                    case 3:
                        strMenuName = this.txtMenuName4.Text;
                        if (this.dtMenuDate4.Value != null)
                        {
                            strMenuDate = this.dtMenuDate4.Value.ToShortDateString();
                        }

                        if (this.cboFoodKind4.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind4.Text;
                        }
                        break;
                    case 4:
                        strMenuName = this.txtMenuName5.Text;
                        if (this.dtMenuDate5.Value != null)
                        {
                            strMenuDate = this.dtMenuDate5.Value.ToShortDateString();
                        }

                        if (this.cboFoodKind5.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind5.Text;
                        }
                        break;
                    case 5:
                        strMenuName = this.txtMenuName6.Text;
                        if (this.dtMenuDate6.Value != null)
                        {
                            strMenuDate = this.dtMenuDate6.Value.ToShortDateString();
                        }

                        if (this.cboFoodKind6.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind6.Text;
                        }
                        break;
                    case 6:
                        strMenuName = this.txtMenuName7.Text;
                        if (this.dtMenuDate7.Value != null)
                        {
                            strMenuDate = this.dtMenuDate7.Value.ToShortDateString();
                        }

                        if (this.cboFoodKind7.SelectedIndex >= 0)
                        {
                            strFoodKind = this.cboFoodKind7.Text;
                        }
                        break;
                }

                var ctl = new StringWriter();
                var lineFeed = ctl.NewLine;
                // Message I4025 shows the date, food kind and menu name. Only OK clears the block
                // and sets updateChk.
                if (DisplayMessage.ShowDialogMessage(
                                                        0,
                                                        "I4025",
                                                        MessageType.OKCancel,
                                                        lineFeed + lineFeed +
                                                        strMenuDate + " " +
                                                        strFoodKind + " " +
                                                        strMenuName))
                {
                    DayDeleteRow(intColStart, colNo);
                    updateChk[colNo] = true;
                }


            }

            //一日献立コピー
            else if (txt == "一日献立コピー")
            {
                // Copy does not change the grid, so updateChk is not set.
                CopyDay(colNo);
            }

            else if (txt == "一日献立貼り付け")
            {
                // Paste first clears the target block with DayDeleteRow and then fills it with
                // PestDay. It asks for no confirmation and always marks the block as changed.
                DayDeleteRow(intColStart, colNo);

                PestDay(colNo);

                updateChk[colNo] = true;
            }

            //一日献立検索
            else if (txt == "一日献立検索")
            {
                // Search, register and the moves below do not set updateChk in this handler.
                SearchDay(intColStart, colNo);
            }

            //一日献立登録
            else if (txt == "一日献立登録")
            {
                InsertDay(intColStart, colNo);
            }

            //左へ移動
            else if (txt == "左へ移動")
            {
                // MoveDay takes codes 1 to 4 for left, right, to the first block and to the last
                // block.
                MoveDay(1, intColStart, colNo);
            }

            //右へ移動
            else if (txt == "右へ移動")
            {
                MoveDay(2, intColStart, colNo);
            }

            //先頭へ移動
            else if (txt == "先頭へ移動")
            {
                MoveDay(3, intColStart, colNo);
            }

            //最後尾へ移動
            else if (txt == "最後尾へ移動")
            {
                MoveDay(4, intColStart, colNo);
            }
        }

    }
}
