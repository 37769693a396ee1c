/*
 * Lets the user search product masters of one kind and collect up to 30 of them into a selection
 * list. A radio-button click goes through radioControl_Click, which sets Checked by hand.
 * radioControl_CheckedChanged then stores the kind in SearchTypeSelected, ProductType and
 * ProductTypeName, calls Clear and raises NoticeProductTypeChanged. Editing any search field
 * reruns SearchProductMasterList, which fills flexSearchList, pads it with blank rows and sorts
 * it. Double-clicking a row or pressing btnSelect copies rows into flexSelectList through
 * SelectRow. The add, remove and clear paths keep SelectCount and CheckedCount in step with the
 * grid and raise NoticeProductSelectedChanged. Callers read the final choice with GetSelectedData.
 */
using C1.Win.C1FlexGrid;
using MeisterControls.Classes;
using AltaLor;
using AltaLor.Enums;
using AltaLor.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MeisterControls.UserControls
{
    public partial class ProductSelect : UserControl
    {
        #region 定義

        /// <summary>
        /// 検索一覧列名の定義クラス
        /// </summary>
        private class ColumnNameProduct
        {
            /// <summary>
            /// Column keys shared by both grids. Only rows written by SearchProductMasterList hold
            /// a bool in IsValid, so blank padding rows fail SelectRow's IsValid check.
            /// </summary>
            public const string IsValid = "IsValid";
            public const string ProductType = "ProductType";
            public const string ProductId = "ProductId";
            public const string ProductCode = "ProductCode";
            public const string ProductName = "ProductName";
            public const string ProductDisp = "ProductDisp";
            public const string CreationDate = "CreationDate";
            public const string Check = "Check";
        }

        /// <summary>
        /// 検索結果表示件数
        /// </summary>
        private const int MaxSearchShowCount = 20;

        /// <summary>
        /// 選択済み表示件数
        /// </summary>
        private const int MaxSelectShowCount = 26;

        /// <summary>
        /// 選択可能件数
        /// </summary>
        private const int MaxSelectPickCount = 30;

        /// <summary>
        /// Signatures for the two public notifications: the chosen kind with its display name, and
        /// the new number of selected products.
        /// </summary>
        public delegate void NoticeProductTypeChangedHandler(int productType, string productTypeName);
        public delegate void NoticeProductSelectedChangedHandler(int selectedCount);

        #endregion

        #region プロパティ

        /// <summary>
        /// 非選択時のボタンの色
        /// </summary>
        private Color BackColorButtonNormal;

        /// <summary>
        /// 選択時のボタンの色
        /// </summary>
        private Color BackColorButtonActive;

        /// <summary>
        /// 検索件数
        /// </summary>
        private int SearchCount;

        /// <summary>
        /// 選択済件数
        /// </summary>
        private int SelectCount;

        /// <summary>
        /// チェック数
        /// </summary>
        private int CheckedCount;

        /// <summary>
        /// 選択中の範囲
        /// </summary>
        private SearchTypes SearchTypeSelected;

        /// <summary>
        /// 選択中の製品種類
        /// </summary>
        private int ProductType;

        /// <summary>
        /// 選択中の製品分類名
        /// </summary>
        private string ProductTypeName;

        /// <summary>
        /// Starting with an empty lambda lets the control raise the event directly, without a null
        /// check, even when nothing has subscribed.
        /// </summary>
        public event NoticeProductTypeChangedHandler NoticeProductTypeChanged = (e, s) => { };

        public event NoticeProductSelectedChangedHandler NoticeProductSelectedChanged = (e) => { };
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductSelect()
        {
            // InitializeComponent must run first, because InitializeForm reads
            // radioShikomihin.BackColor and adds a style to flexSelectList.
            InitializeComponent();

            InitializeForm();
        }

        #region イベント処理

        /// <summary>
        /// 初期ロードイベント処理
        /// </summary>
        private void ProductSelect_Load(object sender, EventArgs e)
        {
            // The simulated click runs radioControl_Click. SelectCount is still 0, so no prompt
            // appears, and the resulting CheckedChanged selects the 製品 kind and calls Clear.
            radioSeihin.PerformClick();
        }

        /// <summary>
        /// 表示時イベント
        /// </summary>
        private void ProductSelect_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ラジオボタンの変更イベント
        /// </summary>
        private void radioControl_Click(object sender, EventArgs e)
        {
            // Focus moves to the name box even when the click is later ignored or cancelled.
            ActiveControl = txtProductName;

            var control = (GrapeCity.Win.Buttons.GcRadioButton)sender;
            // Clicking the kind that is already active does nothing, so the current selection is
            // not cleared.
            if (control.Checked) return;

            // Switching kinds discards the selected list, so the user is asked first. Cancel keeps
            // the previous kind and leaves all lists untouched.
            if (SelectCount > 0)
            {
                var ret = MessageBoxEx.Show(string.Format("現在、選択中の{0}情報が失われます。\r\n\r\nよろしいですか？", ProductTypeName),
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Asterisk,
                                                    MessageBoxDefaultButton.Button2);

                if (ret == DialogResult.Cancel) return;
            }

            // AutoCheck is false, so all three states are set here and exactly one ends up true.
            // Each button whose state changes fires radioControl_CheckedChanged.
            radioSeihin.Checked = control.Equals(radioSeihin);
            radioHanseihin.Checked = control.Equals(radioHanseihin);
            radioShikomihin.Checked = control.Equals(radioShikomihin);

            // Keyboard tabbing skips all three kind buttons.
            radioSeihin.TabStop = false;
            radioHanseihin.TabStop = false;
            radioShikomihin.TabStop = false;
        }

        /// <summary>
        /// ラジオボタンの状態変更		
        /// </summary>
        private void radioControl_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for both the newly checked button and the one being unchecked. Only the checked
            // one resets the control.
            var control = (GrapeCity.Win.Buttons.GcRadioButton)sender;
            if (control.Checked)
            {
                control.BackColor = BackColorButtonActive;

                // The mapping depends on the control Name strings. A renamed button would match no
                // case and keep the previous kind's values.
                switch (control.Name)
                {
                    case "radioSeihin":
                        SearchTypeSelected = SearchTypes.Product;
                        ProductType = ProductTypes.Seihin;
                        ProductTypeName = "製品";
                        break;
                    case "radioHanseihin":
                        SearchTypeSelected = SearchTypes.SemiProduct;
                        ProductType = ProductTypes.Hanseihin;
                        ProductTypeName = "半製品";
                        break;
                    case "radioShikomihin":
                        SearchTypeSelected = SearchTypes.Prepare;
                        ProductType = ProductTypes.Shikomihin;
                        ProductTypeName = "仕込品";
                        break;
                }

                // Clear reads ProductType and ProductTypeName, so it must run after the switch.
                // Clear also raises NoticeProductSelectedChanged(0) before the type notice below.
                Clear();

                NoticeProductTypeChanged(ProductType, ProductTypeName);
            }
            else
            {
                control.BackColor = BackColorButtonNormal;
            }
        }

        /// <summary>
        /// ソート（並べ替え）直前イベント処理
        /// </summary>
        private void flexSearchList_BeforeSort(object sender, SortColEventArgs e)
        {
            // The grid's own sort is cancelled and replaced with SortSearchList. That method
            // re-sorts on IsValid afterwards, so blank padding rows do not mix into the data.
            SortSearchList(e.Order, e.Col);
            e.Cancel = true;
        }

        /// <summary>
        /// 一覧項目のスクロールイベント
        /// </summary>
        private void flexSearchList_BeforeScroll(object sender, RangeEventArgs e)
        {
            // Scrolling the grid pulls focus onto it. Leaving a search field this way fires that
            // field's Leave handler, which reruns the search.
            if (!ActiveControl.Equals(sender))
            {
                ActiveControl = (Control)sender;
            }
        }

        /// <summary>
        /// 選択行の変更時に件数表示を更新する
        /// </summary>
        private void flexSearchList_RowColChange(object sender, EventArgs e)
        {
            var flex = (C1FlexGrid)sender;
            // The position is counted from the first data row. For example, with Rows.Fixed 1, Row
            // 3 and SearchCount 12, the label shows "3/12".
            lblProductRecord.Text = (SearchCount == 0) ? "0/0" : ((flex.Row - flex.Rows.Fixed) + 1) + "/" + SearchCount;
            // "Select all" is only available while the last search returned at least one row.
            btnSelect.Enabled = (SearchCount > 0);
        }

        /// <summary>
        /// 一覧項目のダブルクリック時の処理
        /// </summary>
        private void flexSearchList_DoubleClick(object sender, EventArgs e)
        {
            var flex = (C1FlexGrid)sender;
            // Uses the default isRemove true, so double-clicking a product that is already
            // selected removes it from the selected list.
            SelectRow(flex, flex.Row);
        }

        /// <summary>
        /// 一覧項目のチェック時イベント
        /// </summary>
        private void flexSelectList_CellChecked(object sender, RowColEventArgs e)
        {
            var flex = (C1FlexGrid)sender;
            // Recounted by scanning every row rather than tracking single toggles, so the count
            // cannot drift from the grid.
            CheckedCount = GetCheckedCount(flex);
            btnCancelSelected.Enabled = (CheckedCount > 0);
        }

        /// <summary>
        /// 年月日の編集イベント処理
        /// </summary>
        private void txtDateF_Leave(object sender, EventArgs e)
        {
            // Every search criterion reruns the full query on Leave. Text boxes also rerun it on
            // Enter.
            SearchProductMasterList();
        }

        /// <summary>
        /// 年月日の編集イベント処理
        /// </summary>
        private void txtDateT_Leave(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// 区分の編集イベント処理
        /// </summary>
        private void cmbProductGoup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        #region テキストボックス編集処理

        /// <summary>
        /// テキストボックスの編集処理
        /// </summary>
        private void txtProductCode_Leave(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// テキストボックスのキーアップ処理
        /// </summary>
        private void txtProductCode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Return key triggers the search. Other keys just edit the text.
            if (e.KeyCode != Keys.Return) return;

            SearchProductMasterList();
        }
        /// <summary>
        /// テキストボックスの編集処理
        /// </summary>
        private void txtProductName_Leave(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// テキストボックスのキーアップ処理
        /// </summary>
        private void txtProductName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            SearchProductMasterList();
        }

        #endregion

        #region ボタン処理

        /// <summary>
        /// 全削除ボタンの処理
        /// </summary>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            // Counters are reset first. The grid is then cut back to its header rows and padded
            // back to the blank display rows.
            SelectCount = 0;
            CheckedCount = 0;

            flexSelectList.Rows.Count = flexSelectList.Rows.Fixed;
            AjustSelectList();

            btnCancelSelected.Enabled = (CheckedCount > 0);
            btnCancelAll.Enabled = (SelectCount > 0);
            NoticeProductSelectedChanged(SelectCount);
        }

        /// <summary>
        /// 選択削除ボタンの処理
        /// </summary>
        private void btnCancelSelected_Click(object sender, EventArgs e)
        {
            // Walks backwards so that removing row i does not shift rows still to be visited. For
            // example, with checked rows 2 and 3, row 3 is removed before row 2.
            for (int i = flexSelectList.Rows.Count - 1; i >= flexSelectList.Rows.Fixed; i--)
            {
                var check = flexSelectList.GetData(i, "Check");
                if (check != null && check.Equals(true))
                {
                    SelectCount--;
                    flexSelectList.Rows.Remove(i);
                }
            }

            // Removing rows can leave fewer than the display minimum, so blank rows are added
            // back.
            AjustSelectList();
            CheckedCount = GetCheckedCount(flexSelectList);
            btnCancelSelected.Enabled = (CheckedCount > 0);
            btnCancelAll.Enabled = (SelectCount > 0);
            NoticeProductSelectedChanged(SelectCount);
        }

        /// <summary>
        /// 表示中の項目を全部追加ボタンの処理
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // isRemove is false, so products already selected stay selected. The loop stops at the
            // first failure: either a blank row, which has no bool IsValid, or the 30-item limit,
            // whose message then appears only once.
            for (var i = flexSearchList.Rows.Fixed; i < flexSearchList.Rows.Count; i++)
            {
                if (!SelectRow(flexSearchList, i, false))
                {
                    break;
                }
            }
        }

        #endregion

        #endregion

        #region 処理

        /// <summary>
        /// フォームの初期設定
        /// </summary>
        private void InitializeForm()
        {
            // The active colour is derived from the designer's normal button colour, so the two
            // always match in hue.
            BackColorButtonNormal = radioShikomihin.BackColor;
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);

            // Named style that SelectRow later looks up and applies to each filled Check cell.
            var chk = flexSelectList.Styles.Add("CheckBox");
            chk.Format = "";

            SearchCount = 0;
            SelectCount = 0;
            CheckedCount = 0;
        }

        /// <summary>
        /// 表示中の情報を初期化する
        /// </summary>
        public void Clear()
        {
            // Reloads the group list for the current ProductType, which is why Clear must run
            // after ProductType is set.
            cmbProductGroup.SetListProductGroup(ProductType);

            // Captions are rebuilt from the kind name, e.g. 半製品 gives 半製品分類, 半製品コード and 半製品名.
            btnSelect.Text = string.Format("表示されている{0}をすべて選択", ProductTypeName);
            lblProductGroup.Text = string.Format("{0}分類", ProductTypeName);
            lblProductCode.Text = string.Format("{0}コード", ProductTypeName);
            lblProductName.Text = string.Format("{0}名", ProductTypeName);

            txtDateF.Value = null;
            txtDateT.Value = null;
            txtProductCode.Text = "";
            txtProductName.Text = "";
            cmbProductGroup.SelectedValue = null;

            // Repainting is suspended while rows are rebuilt and turned back on afterwards.
            flexSearchList.Redraw = false;

            // Unbinds any data source so rows can be set by hand. Header row 0 then gets captions
            // for the current kind.
            flexSearchList.SetDataBinding(null, "", true);
            flexSearchList.SetData(0, ColumnNameProduct.ProductCode, string.Format("{0}コード", ProductTypeName));
            flexSearchList.SetData(0, ColumnNameProduct.ProductName, string.Format("{0}名", ProductTypeName));
            flexSearchList.SetData(0, ColumnNameProduct.ProductDisp, "表示名");
            flexSearchList.SetData(0, ColumnNameProduct.CreationDate, "年月日");
            // Drops all data rows. AjustSearchList then pads with blanks and applies the default
            // sort.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;
            AjustSearchList();

            flexSearchList.Redraw = true;

            flexSelectList.Redraw = false;
            flexSelectList.SetData(0, ColumnNameProduct.ProductName, string.Format("選択されている{0}名", ProductTypeName));

            // The selected list is emptied along with its counters, matching the prompt shown in
            // radioControl_Click.
            SelectCount = 0;
            CheckedCount = 0;
            flexSelectList.Rows.Count = flexSelectList.Rows.Fixed;
            AjustSelectList();
            flexSelectList.Redraw = true;

            btnCancelSelected.Enabled = (CheckedCount > 0);
            btnCancelAll.Enabled = (SelectCount > 0);
            NoticeProductSelectedChanged(SelectCount);
        }

        /// <summary>
        /// 検索一覧の行を選択済み一覧に追加する
        /// </summary>
        /// <param name="flex"></param>
        /// <param name="row"></param>
        /// <param name="isRemove"></param>
        /// <returns></returns>
        private bool SelectRow(C1FlexGrid flex, int row, bool isRemove = true)
        {
            // Header and padding rows have no bool IsValid, so they are rejected with false.
            // Callers such as btnSelect_Click treat that as the end of the data.
            var valid = flex.GetData(row, ColumnNameProduct.IsValid);
            if (!(valid is bool)) return false;

            // These casts assume the row was filled by SearchProductMasterList, which the IsValid
            // check guarantees.
            var productType = (int)flex.GetData(row, ColumnNameProduct.ProductType);
            var productId = (int)flex.GetData(row, ColumnNameProduct.ProductId);
            var productCode = (string)flex.GetData(row, ColumnNameProduct.ProductCode);
            var productName = (string)flex.GetData(row, ColumnNameProduct.ProductName);

            // Scans the filled rows at the top of the selected list. The first row without an int
            // ProductId is a blank one, so after the loop i is either the first free row or
            // Rows.Count.
            var i = flexSelectList.Rows.Fixed;
            for (; i < flexSelectList.Rows.Count; i++)
            {
                var target = flexSelectList.GetData(i, ColumnNameProduct.ProductId);
                if (!(target is int))
                {
                    break;
                }

                // Duplicates are never added twice. With isRemove the row is toggled off,
                // otherwise nothing changes, and true lets a batch continue.
                if (target.Equals(productId))
                {
                    if (isRemove)
                    {
                        flexSelectList.Rows.Remove(i);
                        SelectCount--;

                        AjustSelectList();

                        CheckedCount = GetCheckedCount(flexSelectList);
                        btnCancelSelected.Enabled = (CheckedCount > 0);
                        btnCancelAll.Enabled = (SelectCount > 0);
                        NoticeProductSelectedChanged(SelectCount);
                    }

                    return true;
                }
            }

            // For example, with Fixed 1 and 30 products in rows 1–30, i is 31, which is at least 1
            // + 30, so the add is refused.
            if (i >= flexSelectList.Rows.Fixed + MaxSelectPickCount)
            {
                MessageBoxEx.Show(string.Format("{0}件まで選択できます。", MaxSelectPickCount),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk,
                                        MessageBoxDefaultButton.Button1);

                return false;
            }

            // The designer and AjustSelectList provide 26 blank rows. Selections 27 to 30 need a
            // new row appended here.
            if (i == flexSelectList.Rows.Count)
            {
                flexSelectList.Rows.Add();
                AjustSelectList();
            }

            // Only filled rows get the Check style, so blank rows show no checkbox.
            flexSelectList.SetCellStyle(i, ColumnNameProduct.Check, flexSelectList.Styles["CheckBox"]);

            // New entries start unchecked. ProductCode is not copied, and GetSelectedData never
            // reads it.
            flexSelectList.SetData(i, ColumnNameProduct.Check, false);
            flexSelectList.SetData(i, ColumnNameProduct.ProductType, productType);
            flexSelectList.SetData(i, ColumnNameProduct.ProductId, productId);
            flexSelectList.SetData(i, ColumnNameProduct.ProductName, productName);

            SelectCount++;
            CheckedCount = GetCheckedCount(flexSelectList);
            btnCancelSelected.Enabled = (CheckedCount > 0);
            btnCancelAll.Enabled = (SelectCount > 0);
            NoticeProductSelectedChanged(SelectCount);

            return true;
        }

        /// <summary>
        /// 製品マスタ一覧を取得して一覧に表示する
        /// </summary>
        private void SearchProductMasterList()
        {
            List<ProductMaster> productMasterList;

            // With no criteria at all the list is simply emptied and no query is made.
            if (!txtDateF.Value.HasValue &&
                !txtDateT.Value.HasValue &&
                txtProductCode.Text.Length == 0 &&
                txtProductName.Text.Length == 0 &&
                cmbProductGroup.SelectedValue == null)
            {
                productMasterList = new List<ProductMaster>();
            }
            else
            {
                var search = new ProductMasterSearch();
                // Converts the selected search type into the numeric product type that the query
                // expects.
                switch (SearchTypeSelected)
                {
                    case SearchTypes.Product:
                        search.ProductType = 1;
                        break;
                    case SearchTypes.SemiProduct:
                        search.ProductType = 2;
                        break;
                    case SearchTypes.Prepare:
                        search.ProductType = 3;
                        break;
                }
                search.CreationDateF = txtDateF.Value;
                search.CreationDateT = txtDateT.Value;
                search.ProductCode = txtProductCode.Text;
                search.ProductName = txtProductName.Text;
                // No group selected is sent as 0.
                search.ProductGroup = (int?)cmbProductGroup.SelectedValue ?? 0;

                productMasterList = ProductMasterManager.GetProductMasterList(search);
            }

            SearchCount = 0;
            flexSearchList.Redraw = false;
            // Existing data rows are dropped before refilling. SearchCount only counts rows
            // actually added.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;

            for (var i = 0; i < productMasterList.Count; i++)
            {
                // When the parent control is named "deleteProduct1", products that
                // ProductMasterManager.Used reports as used are left out and not counted.
                if (Parent.Name.Equals("deleteProduct1") && ProductMasterManager.Used(productMasterList[i].ProductType, productMasterList[i].ProductId))
                {
                    continue;
                }
                var row = flexSearchList.Rows.Add();

                row[ColumnNameProduct.IsValid] = true;
                row[ColumnNameProduct.ProductType] = productMasterList[i].ProductType;
                row[ColumnNameProduct.ProductId] = productMasterList[i].ProductId;
                row[ColumnNameProduct.ProductCode] = productMasterList[i].ProductCode;
                row[ColumnNameProduct.ProductName] = productMasterList[i].ProductName;
                row[ColumnNameProduct.ProductDisp] = productMasterList[i].ProductDisp;
                row[ColumnNameProduct.CreationDate] = productMasterList[i].CreationDate;

                SearchCount++;
            }

            // Pads to at least 20 rows, then sorts by name with data rows ahead of blanks.
            AjustSearchList();
            flexSearchList.Redraw = true;
        }

        /// <summary>
        /// 検索一覧の表示行数を調整する
        /// </summary>
        private void AjustSearchList()
        {
            // Only ever adds rows. Results beyond 20 are kept and the grid scrolls.
            if (flexSearchList.Rows.Count < flexSearchList.Rows.Fixed + MaxSearchShowCount)
            {
                flexSearchList.Rows.Count = flexSearchList.Rows.Fixed + MaxSearchShowCount;
            }

            // 製品名を昇順で行を並べ替える
            SortSearchList();
        }

        /// <summary>
        /// 選択済み一覧の表示行数を調整する
        /// </summary>
        private void AjustSelectList()
        {
            // Keeps at least 26 rows visible. It never trims extra rows, which is how up to 30
            // selections fit.
            if (flexSelectList.Rows.Count < flexSelectList.Rows.Fixed + MaxSelectShowCount)
            {
                flexSelectList.Rows.Count = flexSelectList.Rows.Fixed + MaxSelectShowCount;
            }
        }

        /// <summary>
        /// 検索一覧の表示行を望ましい状態に並べ替える
        /// </summary>
        /// <remarks>
        /// 製品名昇順／有効度優先
        /// </remarks>
        private void SortSearchList()
        {
            // Default order is product name ascending. The column is found by its key, so the
            // column's position may change.
            SortSearchList(SortFlags.Ascending, flexSearchList.Cols.IndexOf("ProductName"));
        }

        /// <summary>
        /// 検索一覧の表示行を望ましい状態に並べ替える
        /// </summary>
        /// <remarks>
        /// 有効度を降順で一覧表示するように並べ替える
        /// </remarks>
        private void SortSearchList(SortFlags order, int col)
        {
            // First sorts on the requested column. The following sort on IsValid, descending, puts
            // rows holding true ahead of blank rows whose IsValid is empty.
            flexSearchList.Sort(order, col);

            // 「有効」の並べ替え
            flexSearchList.Sort(SortFlags.Descending, flexSearchList.Cols.IndexOf("IsValid"));

            // The sort glyph shows the user's column, not the IsValid pass that ran last.
            flexSearchList.ShowSortAt(order, col);

            // Setting -1 first makes the change to the first data row a real row change, so
            // RowColChange fires and refreshes the counter label and btnSelect.
            flexSearchList.Row = -1;
            flexSearchList.Row = flexSearchList.Rows.Fixed;
        }

        /// <summary>
        /// 選択済み一覧で選択されている数値を返す
        /// </summary>
        private int GetCheckedCount(C1FlexGrid flex)
        {
            // Counts every row whose Check cell holds true. Blank and header rows have no true
            // value, so they add nothing.
            var result = 0;
            foreach (Row row in flex.Rows)
            {
                if (row["Check"] != null && row["Check"].Equals(true)) result++;
            }
            return result;
        }

        /// <summary>
        /// 選択済みの製品のデータリストを返す
        /// </summary>
        public List<SelectedProductData> GetSelectedData()
        {
            var result = new List<SelectedProductData>();

            // Blank padding rows are skipped by the int check on ProductId, so the result contains
            // only selected products in grid order.
            for (var i = flexSelectList.Rows.Fixed; i < flexSelectList.Rows.Count; i++)
            {
                var productType = flexSelectList.GetData(i, ColumnNameProduct.ProductType);
                var productId = flexSelectList.GetData(i, ColumnNameProduct.ProductId);
                var productName = flexSelectList.GetData(i, ColumnNameProduct.ProductName);
                if (productId is int)
                {
                    var Product = new SelectedProductData();
                    Product.ProductType = (int)productType;
                    Product.ProductId = (int)productId;
                    Product.ProductName = (string)productName;
                    Product.ProductTypeName = "";

                    // The display name is derived from the stored type. An unknown type keeps the
                    // empty name.
                    switch (Product.ProductType)
                    {
                        case ProductTypes.Seihin:
                            Product.ProductTypeName = "製品";
                            break;
                        case ProductTypes.Hanseihin:
                            Product.ProductTypeName = "半製品";
                            break;
                        case ProductTypes.Shikomihin:
                            Product.ProductTypeName = "仕込品";
                            break;
                    }

                    result.Add(Product);
                }
            }

            return result;
        }
        #endregion
    }
}
