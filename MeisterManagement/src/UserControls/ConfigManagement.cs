/*
 * Lets a user edit six master lists and one flag: a unit list and three group lists (all stored
 * through ProductGroupMasterManager under type numbers 100, 1, 2 and 3), a label item list, a
 * nutrition item list, and the allergy display checkbox. Load fetches the three cached lists, and
 * each Initialize method rebuilds one grid from its list and disables that grid's register and
 * cancel buttons. Grid and menu events turn edits or reordering into enabled buttons through
 * SetButtonEnabled. A register button writes its grid inside a DBService transaction, reloads the
 * list and rebuilds the grid. A cancel button rebuilds the grid from the cached list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using AltaLor;
using AltaLor.Classes;
using AltaLor.Forms;

namespace MeisterManagement.UserControls
{
    public partial class ConfigManagement : UserControl
    {

        // マスター件数の上限
        private const int MaxShowCountUnit = 10;
        /// <summary>
        /// Group grids are padded with blank rows up to this count. SetFlexHeight also uses it as
        /// the number of rows that stay visible before the grid scrolls. The unit grid uses its own
        /// limit of 10 instead.
        /// </summary>
        private const int MaxShowCountGroup = 25;
        /// <summary>
        /// Caps how many label rows SetFlexHeight sizes the grid for; the label grid is never
        /// padded with blank rows.
        /// </summary>
        private const int MaxShowCountLabel = 25;
        /// <summary>
        /// Caps how many nutrition rows SetFlexHeight sizes the grid for; extra rows are reached
        /// through the vertical scrollbar.
        /// </summary>
        private const int MaxShowCountNutrition = 25;

        /// <summary>
        /// These keys index grid cells through row[...] and flex.Cols[...]. They must match the
        /// column names in each grid's ColumnInfo, or the lookups fail.
        /// </summary>
        static private class ColumnNames
        {
            /// <summary>
            /// Hidden Int32 column in the group grids. Nutrition rows use it to find their
            /// NutritionItem when saving.
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// Label rows are matched back to FoodLabelItemList by this code when saving.
            /// </summary>
            public const string Code = "Code";
            /// <summary>
            /// Every grid has this column. GetLastRow and the group save both treat a row as filled
            /// only when this cell is non-empty.
            /// </summary>
            public const string Name = "Name";
            /// <summary>
            /// Holds the show-on-label flag for label and nutrition rows, read back with
            /// Convert.ToBoolean when saving.
            /// </summary>
            public const string Show = "Show";
            /// <summary>
            /// Nutrition-only column holding DecimalDigit, read back with Convert.ToInt32 when
            /// saving.
            /// </summary>
            public const string Decimal = "Decimal";
        }

        // 製品分類マスター情報
        private List<ProductGroupMaster> ProductGroupMasterList;
        // ラベル表示項目情報
        private List<FoodLabelItem> FoodLabelItemList;
        // 栄養成分表示項目情報
        private List<NutritionItem> NutritionItemList;

        // コントロール カスタムエディタ
        private GrapeCity.Win.Editors.GcTextBox CustomEditor;

        #region public ConfigManagement(コンストラクタ)
        /// <summary>
        /// ConfigManagement コンストラクタ。
        /// </summary>
        public ConfigManagement()
        {
            // Writes only the method name to the trace output. Every handler in this class starts
            // the same way.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // The grids and buttons must exist before InitializeForm. Every Initialize and
            // SetButtonEnabled call later depends on them too.
            InitializeComponent();
            // Creates CustomEditor here, so it exists before flex_StartEdit can hand it to a group
            // grid.
            InitializeForm();
        }
        #endregion

        #region ConfigManagement_Load(画面ロード時)
        /// <summary>
        /// 画面ロード時に発生するイベントの処理
        /// マスター情報取得、各一覧の表示初期化を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigManagement_Load(object sender, EventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // マスター情報取得処理
            ProductGroupMasterList = ProductGroupMasterManager.GetProductGroupMasterList();
            // Lists are loaded before any grid is initialised, because each Initialize method
            // iterates its cached list. Register methods replace these lists after saving.
            FoodLabelItemList = FoodLabelItemManager.GetFoodLabelItemList();
            NutritionItemList = NutritionItemManager.GetNutritionItemList();

            // The unit grid goes through the same routine as the three group grids.
            // InitializeGroup tells them apart by grid name.
            InitializeGroup(flexUnit);
            InitializeGroup(flexGroup1);
            InitializeGroup(flexGroup2);
            InitializeGroup(flexGroup3);
            InitializeLabel(flexLabel);
            InitializeNutrition(flexNutrition);
            // Sets the checkbox and then disables its buttons. Setting Checked raises
            // chkAllegy_CheckedChanged, so the disable step has to come after it.
            InitializeAllegy();
        }

        #endregion

        #region ConfigManagement_VisibleChanged(表示状態変更時)
        /// <summary>
        /// 表示状態変更時に発生するイベントの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigManagement_VisibleChanged(object sender, EventArgs e)
        {
            // Only traces; visibility changes trigger no reload.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region ConfigManagement_Layout(レイアウト時)
        private void ConfigManagement_Layout(object sender, LayoutEventArgs e)
        {
            // Runs on every layout pass, so each grid's height is recalculated whenever the
            // control lays out its children.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Each call sizes one grid to its first MaxShowCount rows. The grids therefore keep a
            // fixed visible length no matter how many rows they hold.
            SetFlexHeight(flexUnit);
            SetFlexHeight(flexGroup1);
            SetFlexHeight(flexGroup2);
            SetFlexHeight(flexGroup3);
            SetFlexHeight(flexLabel);
            SetFlexHeight(flexNutrition);
        }
        #endregion

        #region ConfigManagement_Resize(ConfigManagement_のサイズが変わったとき)
        /// <summary>
        /// ConfigManagement_のサイズが変わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigManagement_Resize(object sender, EventArgs e)
        {
            // Only traces; resizing is handled by the Layout handler.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region ConfigManagement_SizeChanged(ConfigManagement_のサイズが変わったとき)
        /// <summary>
        /// ConfigManagement_のサイズが変わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigManagement_SizeChanged(object sender, EventArgs e)
        {
            // Only traces; no state depends on size.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region flex_EnterCell(編集モードでなくセル フォーカスの変更時)
        /// <summary>
        /// 編集モードでなくセル フォーカスの変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_EnterCell(object sender, EventArgs e)
        {
            // On the group grids, moving onto an empty Name cell opens the editor at once, so a
            // blank row can be typed into without a click or double-click.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    // flex.Row is -1 while Initialize methods rebuild a grid. This guard keeps
                    // that state, and the hidden Id column, from opening an editor.
                    if (flex.Row >= flex.Rows.Fixed && flex.Col == flex.Cols["Name"].Index)
                    {
                        // A null cell converts to an empty string, so unfilled padding rows also
                        // count as empty here.
                        if (Convert.ToString(flex.GetData(flex.Row, flex.Col)).Length == 0)
                        {
                            flex.StartEditing();
                        }
                    }
                    break;
                case "flexLabel":
                case "flexNutrition":
                    // Label and nutrition grids never auto-open an editor on focus.
                    return;
            }
        }
        #endregion

        #region flex_MouseClick(マウスの通常クリック時)
        /// <summary>
        /// マウスの通常クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_MouseClick(object sender, MouseEventArgs e)
        {
            // Same rule as flex_EnterCell, but it tests the cell under the mouse. Clicking an
            // empty Name cell starts editing even when it is already the current cell.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    // MouseRow and MouseCol are -1 outside the cells, so clicks on the grid's
                    // empty area fail this test.
                    if (flex.MouseRow >= flex.Rows.Fixed && flex.MouseCol == flex.Cols["Name"].Index)
                    {
                        if (Convert.ToString(flex.GetData(flex.MouseRow, flex.MouseCol)).Length == 0)
                        {
                            flex.StartEditing();
                        }
                    }
                    break;
                case "flexLabel":
                case "flexNutrition":
                    return;
            }
        }
        #endregion

        #region flex_BeforeMouseDown(マウスの通常ダウン時)
        /// <summary>
        /// マウスの通常ダウン時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            // Runs for all six grids before the grid handles a mouse press.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                case "flexLabel":
                case "flexNutrition":
                    switch (e.Button)
                    {
                        case MouseButtons.Left:
                            // Left presses are left to the grid's normal handling.
                            return;
                        case MouseButtons.Right:
                            // A right press first moves the selection to the row under the cursor.
                            // menuFlex_Opening and menuFlex_ItemClicked then read flex.Row as the
                            // clicked row.
                            flex.Select(flex.MouseRow, flex.MouseCol);
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region flex_BeforeDoubleClick(マウスの通常ダブルクリック時)
        /// <summary>
        /// マウスの通常ダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_BeforeDoubleClick(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            // Double-click on a group grid opens the editor with the whole text selected, so
            // typing replaces the name.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    flex.StartEditing();
                    // The exact-type checks cover both a plain TextBox and the GcTextBox that
                    // flex_StartEdit installs. Any other editor type is left without a selection.
                    if (flex.Editor.GetType().Equals(typeof(TextBox)))
                    {
                        TextBox textBox_ = (TextBox)flex.Editor;
                        textBox_.SelectAll();
                    }
                    else if (flex.Editor.GetType().Equals(typeof(GrapeCity.Win.Editors.GcTextBox)))
                    {
                        GrapeCity.Win.Editors.GcTextBox textBox_ = (GrapeCity.Win.Editors.GcTextBox)flex.Editor;
                        textBox_.SelectAll();
                    }

                    // Cancelling stops the grid's own double-click handling from acting on the
                    // editor just opened.
                    e.Cancel = true;
                    break;
                case "flexLabel":
                case "flexNutrition":
                    // Label and nutrition grids keep the grid's default double-click behaviour.
                    return;
            }
        }
        #endregion

        #region flex_StartEdit(セルのスタート エディット変更時)
        /// <summary>
        /// セルのスタート エディット変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Raised before an editor opens. Only group grids get the GcTextBox set up in
            // InitializeForm.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    // The same CustomEditor instance is shared by all four group grids. Only one
                    // grid edits at a time.
                    flex.Editor = CustomEditor;
                    break;
                case "flexLabel":
                case "flexNutrition":
                    break;
            }
        }
        #endregion

        #region flex_KeyDownEdit(キーの通常ダウン時)
        /// <summary>
        /// キーの通常ダウン時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            // Lets Up and Down keys move between rows while a group-grid cell is being edited.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            Keys keyCode = e.KeyCode;
            System.Diagnostics.Trace.WriteLine(keyCode.ToString());
            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    switch (e.KeyCode)
                    {
                        case Keys.Up:
                            // Stops at the first non-fixed row. For example, with Fixed 0, Up on
                            // row 0 does nothing.
                            if (flex.Row > flex.Rows.Fixed)
                            {
                                flex.Row--;
                            }
                            break;
                        case Keys.Down:
                            // Down stops at the last row, which the padding and CellChanged keep
                            // blank, so the user can walk into the empty entry row.
                            if (flex.Row < flex.Rows.Count - 1)
                            {
                                flex.Row++;
                            }
                            break;
                    }
                    break;
                case "flexLabel":
                case "flexNutrition":
                    break;
            }
        }
        #endregion

        #region flex_ChangeEdit(セルの編集内容変更時)
        /// <summary>
        /// セルの編集内容変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_ChangeEdit(object sender, EventArgs e)
        {
            // Any keystroke in a group-grid editor enables that grid's register and cancel buttons
            // before the value is committed.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    SetButtonEnabled(flex, true);
                    break;
                case "flexLabel":
                case "flexNutrition":
                    // Label and nutrition grids enable their buttons in flex_CellChanged instead.
                    break;
            }
        }
        #endregion

        #region flex_CellChanged(セルの値変更時)
        /// <summary>
        /// セルの値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flex_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Keeps one blank row at the bottom of a group grid. Once the last row gets a name,
            // another empty row is appended.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            switch (flex.Name)
            {
                case "flexUnit":
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    // While an Initialize method fills a grid, flex.Row is -1. Loading rows
                    // therefore never appends extras here.
                    if (flex.Row == flex.Rows.Count - 1)
                    {
                        // Example: 25 rows (0 to 24). Typing a name into row 24 adds row 25, so
                        // there is always somewhere to type the next entry.
                        if (Convert.ToString(flex.GetData(flex.Row, flex.Col)).Length > 0)
                        {
                            flex.Rows.Add();
                        }
                    }
                    break;
                case "flexLabel":
                case "flexNutrition":
                    // Assigning cells while loading also raises this. The Initialize methods
                    // therefore call SetButtonEnabled(false) as their last step, to undo it.
                    SetButtonEnabled(flex, true);
                    break;
            }
        }
        #endregion

        #region menuFlex_Opening(ContextMenuの表示開始時)
        /// <summary>
        /// ContextMenuの表示開始時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFlex_Opening(object sender, CancelEventArgs e)
        {
            // Decides whether the shared context menu opens and which items apply to the grid that
            // was right-clicked.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
            // SourceControl is the grid the menu was opened from. All six grids share menuFlex.
            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)contextMenuStrip.SourceControl;
            // lastRow is the last row with a non-empty Name. Rows after it are blank padding.
            int lastRow = GetLastRow(flex);
            if (flex.Row > lastRow)
            {
                // Right-clicking a blank row below the filled rows shows no menu.
                e.Cancel = true;
            }
            else
            {
                switch (flex.Name)
                {
                    case "flexUnit":
                    case "flexGroup1":
                    case "flexGroup2":
                    case "flexGroup3":
                        // Group grids can delete rows, because saving rewrites the whole type.
                        menuItemDelete.Visible = true;
                        menuItemSeparator.Visible = true;
                        break;
                    case "flexLabel":
                    case "flexNutrition":
                        // Label and nutrition grids only reorder. Each of their rows must map to
                        // an existing item when saved.
                        menuItemDelete.Visible = false;
                        menuItemSeparator.Visible = false;
                        break;
                    default:
                        break;
                }
                menuItemDelete.Enabled = flex.Row <= lastRow;
                // Up and Top need a row above the current one. For example, with Fixed 0, row 0
                // has them disabled.
                menuItemUp.Enabled = flex.Row > flex.Rows.Fixed;
                menuItemTop.Enabled = flex.Row > flex.Rows.Fixed;
                // Down and Bottom stop at lastRow, so a name is never moved into the trailing
                // blank rows. For example, with names in rows 0 to 4, row 4 has them disabled.
                menuItemDown.Enabled = flex.Row < lastRow;
                menuItemBottom.Enabled = flex.Row < lastRow;
            }
        }

        /// <summary>
        /// Applies the chosen menu action to the grid the menu came from, then marks that grid as
        /// changed.
        /// </summary>
        private void menuFlex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            ContextMenuStrip contextMenuStrip = (ContextMenuStrip)sender;
            C1.Win.C1FlexGrid.C1FlexGrid flex = (C1.Win.C1FlexGrid.C1FlexGrid)contextMenuStrip.SourceControl;
            // Computed before any move, so Bottom targets the last filled row as it was when the
            // menu was used.
            int lastRow = GetLastRow(flex);
            switch (e.ClickedItem.Name)
            {
                case "menuItemDelete":
                    // Delete removes the row and appends a blank one. The row count stays the same
                    // and the trailing blank row survives.
                    flex.Rows.Remove(flex.Row);
                    // 最終行追加
                    flex.Rows.Add();
                    break;
                case "menuItemUp":
                    flex.Rows.Move(flex.Row, flex.Row - 1);
                    break;
                case "menuItemDown":
                    flex.Rows.Move(flex.Row, flex.Row + 1);
                    break;
                case "menuItemTop":
                    // Top moves the row to the first non-fixed row.
                    flex.Rows.Move(flex.Row, flex.Rows.Fixed);
                    break;
                case "menuItemBottom":
                    flex.Rows.Move(flex.Row, lastRow);
                    break;
            }
            // Scrolls so the current cell stays visible after the move.
            flex.ShowCell(flex.Row, flex.Col);
            // Reordering or deleting counts as an unsaved change, so both buttons are enabled.
            SetButtonEnabled(flex, true);
        }
        #endregion

        #region btnRegist_Click(登録ボタンクリック時)
        /// <summary>
        /// 登録ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // All register buttons share this handler. The button's Name selects which grid or
            // setting is saved.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            GrapeCity.Win.Buttons.GcButton btn = (GrapeCity.Win.Buttons.GcButton)sender;
            switch (btn.Name)
            {
                case "btnRegistUnit":
                    RegistGroup(flexUnit);
                    break;
                case "btnRegistGroup1":
                    RegistGroup(flexGroup1);
                    break;
                case "btnRegistGroup2":
                    RegistGroup(flexGroup2);
                    break;
                case "btnRegistGroup3":
                    RegistGroup(flexGroup3);
                    break;
                case "btnRegistLabel":
                    RegistLabel(flexLabel);
                    break;
                case "btnRegistNutrition":
                    RegistNutrition(flexNutrition);
                    break;
                case "btnRegistAllegy":
                    // The allergy setting is saved from the checkbox state, not from a grid.
                    RegistAllegy(chkAllegy.Checked);
                    break;
            }

        }
        #endregion

        #region btnCancel_Click(キャンセルボタンクリック時)
        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel discards unsaved edits by rebuilding the grid from the cached list, without
            // re-reading storage.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            GrapeCity.Win.Buttons.GcButton btn = (GrapeCity.Win.Buttons.GcButton)sender;
            switch (btn.Name)
            {
                case "btnCancelUnit":
                    InitializeGroup(flexUnit);
                    break;
                case "btnCancelGroup1":
                    InitializeGroup(flexGroup1);
                    break;
                case "btnCancelGroup2":
                    InitializeGroup(flexGroup2);
                    break;
                case "btnCancelGroup3":
                    InitializeGroup(flexGroup3);
                    break;
                case "btnCancelLabel":
                    InitializeLabel(flexLabel);
                    break;
                case "btnCancelNutrition":
                    InitializeNutrition(flexNutrition);
                    break;
                case "btnCancelAllegy":
                    InitializeNutrition(flexNutrition);
                    break;
            }
        }
        #endregion

        #region InitializeForm(画面初期化)
        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeForm()
        {
            // Builds the GcTextBox that flex_StartEdit assigns to group grids.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // カスタムエディタ設定
            CustomEditor = new GrapeCity.Win.Editors.GcTextBox();
            CustomEditor.Padding = new Padding(2);
            // HighlightText selects the existing text when the editor gains focus.
            CustomEditor.HighlightText = true;
            CustomEditor.FlatStyle = GrapeCity.Win.Editors.FlatStyleEx.Standard;
            CustomEditor.BorderStyle = BorderStyle.FixedSingle;
            CustomEditor.ContentAlignment = ContentAlignment.MiddleLeft;
            CustomEditor.BackColor = Color.AliceBlue;
            CustomEditor.SingleBorderColor = Color.Red;
            // Turns off dropping onto the editor's drop-down.
            CustomEditor.DropDown.AllowDrop = false;
        }
        #endregion

        #region InitializeGroup(グループ情報表示初期化)
        /// <summary>
        /// グループ情報表示初期化
        /// </summary>
        private void InitializeGroup(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Rebuilds one group grid from ProductGroupMasterList, keeping only entries whose
            // ProductType matches that grid. Unknown grids return early.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            int productType = 0;
            int max = 0;
            switch (flex.Name)
            {
                case "flexUnit":
                    // The unit list is stored in the product-group master under type 100. Groups
                    // use types 1, 2 and 3, and RegistGroup uses the same mapping.
                    productType = 100;
                    max = MaxShowCountUnit;
                    break;
                case "flexGroup1":
                    productType = 1;
                    max = MaxShowCountGroup;
                    break;
                case "flexGroup2":
                    productType = 2;
                    max = MaxShowCountGroup;
                    break;
                case "flexGroup3":
                    productType = 3;
                    max = MaxShowCountGroup;
                    break;
                default:
                    return;
            }

            flex.Redraw = false;
            // Setting Row and Col to -1 before loading keeps flex_EnterCell and flex_CellChanged
            // from reacting while cells are filled.
            flex.Row = -1;
            flex.Col = -1;
            // Clears all data rows and keeps only the fixed rows.
            flex.Rows.Count = flex.Rows.Fixed;

            foreach (ProductGroupMaster productGroup in ProductGroupMasterList)
            {
                if (productGroup.ProductType == productType)
                {
                    Row row = flex.Rows.Add();
                    row[ColumnNames.Id] = productGroup.GroupId;
                    row[ColumnNames.Name] = productGroup.GroupName;
                }
            }
            // Pads short lists with blank rows up to max. Otherwise it adds exactly one blank row.
            // Example: 3 units with max 10 gives 3 + 7 = 10 rows; 30 groups with max 25 gives 31
            // rows.
            if (flex.Rows.Count < max)
            {
                flex.Rows.Add(max - flex.Rows.Count);
            }
            else
            {
                flex.Rows.Add();
            }
            // Height is set while Redraw is off, before selection and redraw are restored.
            SetFlexHeight(flex);
            flex.Row = flex.Rows.Fixed;
            flex.Col = flex.Cols["Name"].Index;
            flex.Redraw = true;
            // Runs last, after cell assignments that could have enabled the buttons, so a freshly
            // loaded grid is unchanged.
            SetButtonEnabled(flex, false);
        }
        #endregion

        #region InitializeLabel(ラベル情報表示初期化)
        /// <summary>
        /// ラベル情報表示初期化
        /// </summary>
        private void InitializeLabel(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Loads every FoodLabelItem in list order, with no filter and no blank rows. Each row
            // therefore matches an item when RegistLabel saves.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            flex.Redraw = false;
            flex.Row = -1;
            flex.Col = -1;
            flex.Rows.Count = flex.Rows.Fixed;

            foreach (FoodLabelItem foodLabelItem in FoodLabelItemList)
            {
                Row row = flex.Rows.Add();
                row[ColumnNames.Code] = foodLabelItem.ItemCode;
                row[ColumnNames.Name] = foodLabelItem.ItemName;
                // LabelShow goes into the Show column, which RegistLabel reads back as a boolean.
                row[ColumnNames.Show] = foodLabelItem.LabelShow;
            }
            SetFlexHeight(flex);
            flex.Row = flex.Rows.Fixed;
            flex.Col = flex.Cols["Name"].Index;
            flex.Redraw = true;
            // Must follow the loop. Each assignment raised flex_CellChanged, which enabled the
            // label buttons.
            SetButtonEnabled(flex, false);
        }
        #endregion

        #region InitializeNutrition (栄養情報表示初期化)
        /// <summary>
        /// 栄養情報表示初期化
        /// </summary>
        private void InitializeNutrition(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Loads only nutrition items with DispOrderDefault greater than 0. RegistNutrition
            // saves just these rows and leaves the others unchanged.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            flex.Redraw = false;
            flex.Row = -1;
            flex.Col = -1;
            flex.Rows.Count = flex.Rows.Fixed;

            foreach (NutritionItem nutritionItem in NutritionItemList)
            {
                if (nutritionItem.DispOrderDefault > 0)
                {
                    Row row = flex.Rows.Add();
                    row[ColumnNames.Id] = nutritionItem.ItemId;
                    row[ColumnNames.Name] = nutritionItem.ItemName;
                    row[ColumnNames.Show] = nutritionItem.IsShowLabel;
                    row[ColumnNames.Decimal] = nutritionItem.DecimalDigit;
                }
            }
            SetFlexHeight(flex);
            flex.Row = flex.Rows.Fixed;
            flex.Col = flex.Cols["Name"].Index;
            flex.Redraw = true;
            // Called after loading for the same reason as in InitializeLabel: the assignments
            // enabled the buttons through CellChanged.
            SetButtonEnabled(flex, false);
        }
        #endregion

        #region InitializeAllegy (アレルギー表示初期化)
        /// <summary>
        /// アレルギー表示初期化
        /// </summary>
        private void InitializeAllegy()
        {
            Boolean labelOut = false;

            // The checkbox shows the inverse of the value returned by GetLabelIn.
            labelOut = AllergyMasterManager.GetLabelIn();

            // If the value changes, this raises chkAllegy_CheckedChanged and enables both buttons.
            // The next two lines reset them.
            chkAllegy.Checked = !labelOut;

            btnRegistAllegy.Enabled = false;
            btnCancelAllegy.Enabled = false;
        }
        #endregion

        #region RegistGroup(グループ登録処理)
        /// <summary>
        /// グループ登録処理
        /// </summary>
        private void RegistGroup(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Replaces all stored entries of one type with the grid's non-empty names, in display
            // order.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);
            int productType = 0;
            string groupName = "";
            
            switch (flex.Name)
            {
                case "flexUnit":
                    productType = 100;
                    groupName = "容量単位";
                    break;
                case "flexGroup1":
                    productType = 1;
                    groupName = "製品分類";
                    break;
                case "flexGroup2":
                    productType = 2;
                    groupName = "半製品分類";
                    break;
                case "flexGroup3":
                    productType = 3;
                    groupName = "仕込品分類";
                    break;
                default:
                    return;
            }
            // The delete and every insert share one transaction. Any exception rolls all of them
            // back, and the previous entries remain.
            DBService.BeginTrans();
            try
            {
                // Every entry of this type is removed first. Rows deleted in the grid therefore
                // disappear from storage, and no stale entries remain.
                ProductGroupMasterManager.Delete(productType, 0);
                int dispOrder = 0;
                // Rows.Fixed is 0 in these grids, so the loop visits every row, including blank
                // padding, which the length check skips.
                foreach (Row row in flex.Rows)
                {
                    if (Convert.ToString(row[ColumnNames.Name] ?? "").Length > 0)
                    {
                        ProductGroupMaster productGroup = new ProductGroupMaster();
                        productGroup.ProductType = productType;
                        // GroupId and DispOrder both come from one counter over filled rows, so
                        // entries are renumbered from 1 on each save. Example: A, blank, B saves A
                        // as 1 and B as 2. The grid's Id column is not used.
                        productGroup.GroupId = ++dispOrder;
                        productGroup.GroupName = Convert.ToString(row[ColumnNames.Name]);
                        productGroup.DispOrder = dispOrder;
                        ProductGroupMasterManager.Insert(productGroup);
                    }
                }
                DBService.CommitTrans();
                MessageBoxEx.Show(string.Format("{0}を登録しました。", groupName), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                DBService.RollbackTrans();
                MessageBoxEx.Show(string.Format("{0}の登録に失敗しました。", groupName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // Reloads and rebuilds whether the save succeeded or not. After a failure the grid
            // shows the stored entries again and unsaved edits are lost.
            ProductGroupMasterList = ProductGroupMasterManager.GetProductGroupMasterList();
            InitializeGroup(flex);
        }
        #endregion

        #region RegistLabel(ラベル登録処理)
        /// <summary>
        /// ラベル登録処理
        /// </summary>
        private void RegistLabel(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Updates each existing label item's show flag and order from the grid rows. Rows are
            // never inserted or deleted here.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // トランザクション開始
            DBService.BeginTrans();

            try
            {
                int dispOrder = 0;
                foreach (Row row in flex.Rows)
                {
                    // List.Find returns null when no item has the row's code. The next line then
                    // throws, and the catch rolls back the whole save.
                    FoodLabelItem foodLabelItem = FoodLabelItemList.Find(x => x.ItemCode == Convert.ToString(row[ColumnNames.Code]));
                    foodLabelItem.LabelShow = Convert.ToBoolean(row[ColumnNames.Show]);
                    // Display order follows row position from 1, so moves made with the context
                    // menu are saved as the new order.
                    foodLabelItem.DispOrder = ++dispOrder;
                    FoodLabelItemManager.Update(foodLabelItem);
                }
                DBService.CommitTrans();
                MessageBoxEx.Show(string.Format("ラベル表示項目を登録しました。"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                DBService.RollbackTrans();
                MessageBoxEx.Show(string.Format("ラベル表示項目の登録に失敗しました。"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            // Reloaded after commit or rollback, so the grid always reflects storage.
            FoodLabelItemList = FoodLabelItemManager.GetFoodLabelItemList();
            InitializeLabel(flex);
        }
        #endregion

        #region RegistNutrition(栄養成分登録処理)
        /// <summary>
        /// 栄養成分登録処理
        /// </summary>
        private void RegistNutrition(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Saves show flag, decimal digits and display order for each nutrition row, matching
            // rows to items by Id.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // トランザクション開始
            DBService.BeginTrans();

            try
            {
                int dispOrder = 0;
                foreach (Row row in flex.Rows)
                {
                    // Convert.ToInt32 of a null cell gives 0. Any Id without a matching item makes
                    // Find return null, and the update fails into the rollback.
                    NutritionItem nutritionItem = NutritionItemList.Find(x => x.ItemId == Convert.ToInt32(row[ColumnNames.Id]));
                    nutritionItem.IsShowLabel = Convert.ToBoolean(row[ColumnNames.Show]);
                    nutritionItem.DecimalDigit = Convert.ToInt32(row[ColumnNames.Decimal]);
                    // Order is renumbered from 1 by row position. Items not shown in the grid keep
                    // their stored order.
                    nutritionItem.DispOrder = ++dispOrder;
                    NutritionItemManager.Update(nutritionItem);
                }
                DBService.CommitTrans();
                MessageBoxEx.Show(string.Format("栄養成分表示項目を登録しました。"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                DBService.RollbackTrans();
                MessageBoxEx.Show(string.Format("栄養成分表示項目の登録に失敗しました。"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            NutritionItemList = NutritionItemManager.GetNutritionItemList();
            InitializeNutrition(flex);
        }
        #endregion

        #region RegistAllegy(アレルギー推奨表示登録処理)
        /// <summary>
        /// アレルギー推奨表示登録処理
        /// </summary>
        private void RegistAllegy(bool allegy)
        {
            // Writes the checkbox state through AllergyMasterManager.UpdateLabel inside a
            // transaction and reports success or failure.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            // トランザクション開始
            DBService.BeginTrans();

            try
            {
                Int32 count = 0;
                count = AltaLor.AllergyMasterManager.UpdateLabel(allegy);
                DBService.CommitTrans();
                MessageBoxEx.Show(string.Format("アレルギー推奨表示を登録しました。"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                DBService.RollbackTrans();
                MessageBoxEx.Show(string.Format("アレルギー推奨表示項目の登録に失敗しました。"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            NutritionItemList = NutritionItemManager.GetNutritionItemList();
            // Re-reads the stored flag into the checkbox and disables both allergy buttons, after
            // both success and failure.
            InitializeAllegy();
        }
        #endregion

        #region SetFlexHeight(flexの高さ揃え)
        /// <summary>
        /// flexの高さ揃え
        /// </summary>
        /// <param name="flex"></param>
        private void SetFlexHeight(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Sizes a grid to its first max rows, so the vertical scrollbar covers any rows beyond
            // that. An unrecognised name leaves max at 0 and gives height 2.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            int max = 0;
            switch (flex.Name)
            {
                case "flexUnit":
                    max = MaxShowCountUnit;
                    break;
                case "flexGroup1":
                case "flexGroup2":
                case "flexGroup3":
                    max = MaxShowCountGroup;
                    break;
                case "flexLabel":
                    max = MaxShowCountLabel;
                    break;
                case "flexNutrition":
                    max = MaxShowCountNutrition;
                    break;
            }
            int flexHeight = 0;
            for (int i = 0; i < flex.Rows.Count; i++)
            {
                // Rows past max add nothing. A short grid gets only the height of its own rows.
                if (i < max)
                {
                    flexHeight += flex.Rows[i].HeightDisplay;
                }
            }
            // Adds 2 pixels for the single-line border. Example: if the first 10 unit rows each
            // display 20 pixels high, the height becomes 202.
            flex.Height = flexHeight + 2;
        }
        #endregion

        #region SetButtonEnabled(ボタンの活性変更)
        /// <summary>
        /// ボタンの活性変更
        /// </summary>
        private void SetButtonEnabled(C1.Win.C1FlexGrid.C1FlexGrid flex, bool boolEnalbed)
        {
            // Register and cancel are always switched together for one grid. Any unknown name
            // changes nothing.
            System.Diagnostics.Trace.WriteLine(System.Reflection.MethodBase.GetCurrentMethod().Name);

            switch (flex.Name)
            {
                case "flexUnit":
                    btnRegistUnit.Enabled = boolEnalbed;
                    btnCancelUnit.Enabled = boolEnalbed;
                    break;
                case "flexGroup1":
                    btnRegistGroup1.Enabled = boolEnalbed;
                    btnCancelGroup1.Enabled = boolEnalbed;
                    break;
                case "flexGroup2":
                    btnRegistGroup2.Enabled = boolEnalbed;
                    btnCancelGroup2.Enabled = boolEnalbed;
                    break;
                case "flexGroup3":
                    btnRegistGroup3.Enabled = boolEnalbed;
                    btnCancelGroup3.Enabled = boolEnalbed;
                    break;
                case "flexLabel":
                    btnRegistLabel.Enabled = boolEnalbed;
                    btnCancelLabel.Enabled = boolEnalbed;
                    break;
                case "flexNutrition":
                    btnRegistNutrition.Enabled = boolEnalbed;
                    btnCancelNutrition.Enabled = boolEnalbed;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region GetLastRow(グループID、グループ名の登録された最終行取得)
        /// <summary>
        /// グループID、グループ名の登録された最終行取得
        /// </summary>
        private int GetLastRow(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Returns the index of the last row whose Name is non-empty. Blank rows in between do
            // not stop the scan.
            int lastRow = 0;
            for (int i = flex.Rows.Fixed; i < flex.Rows.Count; i++)
            {
                // Reads by column name, so label and nutrition grids are measured by their Name
                // column too.
                string groupName = Convert.ToString(flex.GetData(i, ColumnNames.Name) ?? "");
                if (groupName.Length > 0)
                {
                    System.Diagnostics.Trace.WriteLine(i.ToString());
                    lastRow = i;
                }
            }
            // With no filled rows this stays 0, so menuFlex_Opening treats row 0 as the last
            // filled row.
            return lastRow;
        }
        #endregion
        /// <summary>
        /// Wired to the container's Paint event and adds no drawing of its own.
        /// </summary>
        private void gcContainer1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chkAllegy_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to the checkbox, whether by the user or by InitializeAllegy, enables both
            // allergy buttons.
            btnRegistAllegy.Enabled = true;
            btnCancelAllegy.Enabled = true;
        }

        private void btnCancelAllegy_Click(object sender, EventArgs e)
        {
            // Discards an unsaved checkbox change by reading the stored flag again and disabling
            // the buttons.
            InitializeAllegy();
        }

    }
}
