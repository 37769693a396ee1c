/*
 * Builds four printable report previews for the products chosen in the embedded product selector.
 * Each button handler loads an Excel template into a C1FlexGrid through ProductPreview, fills its
 * header fields and a block of repeat rows per product or per recipe line, and then shows the
 * preview modally. Selector events set the product type name used as the prefix of every caption
 * and heading, and enable the buttons only while something is selected. GetPrintDetailList
 * flattens one product's recipe into indented rows, summing weight, cost, nutrient values, allergy
 * categories, origins and additives. SetData turns each template field position into a grid row by
 * offsetting it from the current block's top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.C1Excel;

using AltaLor;
using AltaLor.Enums;
using Extention = MeisterManagement.Forms.Extention;

namespace MeisterManagement.UserControls
{
    public partial class ProductPrint : UserControl
    {
        /// <summary>
        /// 製品区分文字列
        /// </summary>
        private string ProductTypeName = "";

        /// <summary>
        /// Handler for the selector's type change. Only the name is kept; it becomes the prefix of
        /// the four button captions and of the report headings, so "製品" gives "製品一覧", "製品詳細" and so
        /// on.
        /// </summary>
        public void foodProduct_NoticeProductTypeChanged(int productType = 1, string productTypeName = "製品")
        {
            // 成形品区分の名称
            ProductTypeName = productTypeName;

            btnPreview1.Text = ProductTypeName + "一覧";
            btnPreview2.Text = ProductTypeName + "詳細";
            btnPreview3.Text = ProductTypeName + "原材料一覧";
            btnPreview4.Text = ProductTypeName + "栄養一覧";
        }

        /// <summary>
        /// A count of zero or less disables all four buttons, and any positive count enables them.
        /// The report handlers can therefore only be started from the UI while at least one product
        /// is selected.
        /// </summary>
        public void foodProduct_NoticeProductSelectedChanged(int selectedCount = 0)
        {
            btnPreview1.Enabled = (selectedCount > 0) ? true : false;
            btnPreview2.Enabled = (selectedCount > 0) ? true : false;
            btnPreview3.Enabled = (selectedCount > 0) ? true : false;
            btnPreview4.Enabled = (selectedCount > 0) ? true : false;
        }

        /// <summary>
        /// A new, writable ja-JP culture. InitializeForm replaces its calendar with
        /// JapaneseCalendar, so the "gg" and "yy" parts of the date formats used below print the
        /// era name and the year within the era.
        /// </summary>
        private CultureInfo CultureInfoJP = new CultureInfo("ja-JP", false);

        /// <summary>
        /// Nutrient metadata, loaded once per control instance. Nutrient fields look an entry up by
        /// ItemType 1 and an ItemCode equal to the template field's Data, and use its ItemName,
        /// Unit and DecimalDigit.
        /// </summary>
        private List<NutritionItem> NutritionItemList = NutritionItemManager.GetNutritionItemList();

        /// <summary>
        /// InitializeComponent must run first, because InitializeForm subscribes to selectProduct1
        /// and writes the button captions.
        /// </summary>
        public ProductPrint()
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// 製品一覧ボタンイベント
        /// </summary>
        private void btnPreview1_Click(object sender, EventArgs e)
        {
            // excelWook
            Forms.ProductPreview ProductPreview = new Forms.ProductPreview("食品マイスター_製品一覧.xlsx", ProductTypeName + "一覧", false);
            // The preview copies the host form's caption and icon, so this control must be sitting
            // on a form when a button is clicked.
            ProductPreview.Text = this.ParentForm.Text;
            ProductPreview.Icon = this.ParentForm.Icon;

            // GetFlexGrid returns the grid built from the template. ExGetControl describes its
            // layout: PageTop is the first header row, LoopTop..LoopBottom is the block that
            // repeats, and Fields lists each template field with its Row, Col, Name and Data.
            C1.Win.C1FlexGrid.C1FlexGrid flex = ProductPreview.GetFlexGrid(this.ParentForm);
            int _PageTop = Forms.Extention.ExGetControl(flex).PageTop;
            int _LoopTop = Forms.Extention.ExGetControl(flex).LoopTop;
            int _LoopBottom = Forms.Extention.ExGetControl(flex).LoopBottom;
            // dataTop is the grid row where the block being written starts. Example with PageTop
            // 0, LoopTop 3 and LoopBottom 3: header fields stay at their own rows, dataTop becomes
            // 3, the first product is written at row 3 and the second at row 4.
            int dataTop = 0;
            int _cnt = 0;

            // ===============
            // ヘッダー処理
            // ===============
            foreach (Extention.ExcelFields field in Forms.Extention.ExGetControl(flex).Fields)
            {
                // Fields above LoopTop belong to the header and are written once; loop fields are
                // handled per product below.
                if (field.IsValid == false) continue;
                if (field.Row >= _LoopTop) continue;

                // Every valid field gets written, so a field name not matched below overwrites its
                // template cell with an empty string.
                object dataValue = "";

                string fieldName = field.Name;
                switch (fieldName)
                {
                    case "Now":
                        // With the Japanese calendar set on the culture, this prints today's date
                        // as era, era year, month and day.
                        dataValue = DateTime.Now.ToString("ggyy年MM月dd日", CultureInfoJP);
                        break;
                    case "Header1":
                        dataValue = ProductTypeName + "一覧";
                        break;
                    case "Header2":
                        dataValue = ProductTypeName + "分類";
                        break;
                    case "Header3":
                        dataValue = ProductTypeName + "名";
                        break;
                }
                SetData(flex, field, _PageTop, dataTop, dataValue);
            }
            // Moves dataTop past the header, so the first loop block starts where the template's
            // own loop rows are.
            dataTop = dataTop + _LoopTop - _PageTop;


            // ===============
            // 明細処理
            // ===============
            AltaLor.ProductMaster productMaster;
            // Products are printed in the order GetSelectedData returns them, and each one is
            // reloaded from the master by its id.
            foreach (AltaLor.Enums.SelectedProductData data in selectProduct1.GetSelectedData())
            {
                productMaster = ProductMasterManager.GetProductMasterData(data.ProductId);

                // The first product fills the template's existing loop rows. Each later product
                // first appends another copy of the repeat block with ExAddLoop, so the number of
                // blocks equals the number of products.
                if (_cnt > 0)
                {
                    Forms.Extention.ExAddLoop(flex); // 繰返し行追加
                }

                foreach (Extention.ExcelFields field in Forms.Extention.ExGetControl(flex).Fields)
                {
                    if (field.IsValid == false) continue;
                    if (field.Row < _LoopTop) continue;

                    object dataValue = "";

                    string fieldName = field.Name;
                    switch (fieldName)
                    {
                        case "ProductMasterData":
                            // field.Data names a ProductMaster property, which is read by
                            // reflection. If no property has that name, the cell is left blank.
                            System.Reflection.PropertyInfo productMasterProperty = typeof(AltaLor.ProductMaster).GetProperty(field.Data);
                            if (productMasterProperty != null)
                            {
                                dataValue = productMasterProperty.GetValue(productMaster);
                            }
                            break;
                        // The consumer-date and consumer-text expiration types print the "消費期限"
                        // label, and the sell-by types print "賞味期限". Any other value leaves the
                        // cell blank.
                        case "ExpirationTypeName":
                            switch ((AltaLor.ProductMaster.ExpirationTypes)productMaster.ExpirationType)
                            {
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerDate:
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerText:
                                    dataValue = "消費期限";
                                    break;
                                case AltaLor.ProductMaster.ExpirationTypes.SellByDate:
                                case AltaLor.ProductMaster.ExpirationTypes.SellByText:
                                    dataValue = "賞味期限";
                                    break;
                            }
                            break;
                        // Date-based types print the stored date in the Japanese-era format, or
                        // nothing if it is null. Text-based types print ExpirationText as it is.
                        case "Expiration":
                            switch ((AltaLor.ProductMaster.ExpirationTypes)productMaster.ExpirationType)
                            {
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerDate:
                                case AltaLor.ProductMaster.ExpirationTypes.SellByDate:
                                    if (productMaster.ExpirationDate != null)
                                    {
                                        dataValue = productMaster.ExpirationDate.Value.ToString("ggyy年MM月dd日", CultureInfoJP);
                                    }
                                    break;
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerText:
                                case AltaLor.ProductMaster.ExpirationTypes.SellByText:
                                    dataValue = productMaster.ExpirationText;
                                    break;
                            }
                            break;
                    }
                    // Passing _LoopTop as the base keeps each field's offset within the block and
                    // adds it to the current block's top.
                    SetData(flex, field, _LoopTop, dataTop, dataValue);
                }
                // 行加算 データ行数 + 繰返し行数の挿入 + 繰返し行数の挿入 
                dataTop = dataTop + _LoopBottom - _LoopTop + 1;
                _cnt++;
            }

            // Adds one row to the grid after the last block, before ExSetSize is called.
            flex.Rows.Count = flex.Rows.Count + 1;

            Forms.Extention.ExSetSize(flex);

            // ShowDialog blocks until the preview is closed.
            ProductPreview.ShowDialog();
        }

        /// <summary>
        /// 製品詳細ボタンイベント
        /// </summary>
        private void btnPreview2_Click(object sender, EventArgs e)
        {
            // excelWook
            Forms.ProductPreview ProductPreview = new Forms.ProductPreview("食品マイスター_製品詳細.xlsx", ProductTypeName + "詳細", false);
            // Like the list report, this one takes its caption and icon from the host form.
            ProductPreview.Text = this.ParentForm.Text;
            ProductPreview.Icon = this.ParentForm.Icon;

            C1.Win.C1FlexGrid.C1FlexGrid flex = ProductPreview.GetFlexGrid(this.ParentForm);
            int _LoopTop = Forms.Extention.ExGetControl(flex).LoopTop;
            int _LoopBottom = Forms.Extention.ExGetControl(flex).LoopBottom;
            // This report has no separate header pass. dataTop starts at LoopTop, and every valid
            // field is written in each product's pass with the same offset.
            int dataTop = Forms.Extention.ExGetControl(flex).LoopTop;
            int _cnt = 0;

            // Two lookups keyed by the 1-based position of each allergy entry in list order, as
            // strings "1", "2" and so on. A template field whose Data is "3" therefore refers to
            // the third allergy master entry. Keys come from a running count, so they never
            // collide.
            List<AltaLor.AllergyMaster> allergyMasterList = AllergyMasterManager.GetAllergyMasterList();
            Dictionary<string, string> allergyNameContainer = new Dictionary<string, string>();
            Dictionary<string, string> allergyCategoryContainer = new Dictionary<string, string>();
            foreach(AllergyMaster data in allergyMasterList)
            {
                allergyNameContainer.Add(string.Format("{0}", allergyNameContainer.Count + 1), data.AllergyName);
                allergyCategoryContainer.Add(string.Format("{0}", allergyCategoryContainer.Count + 1), data.AllergyCategory);
            }

            // ===============
            // 明細処理
            // ===============
            foreach (AltaLor.Enums.SelectedProductData data in selectProduct1.GetSelectedData())
            {
                ProductMaster productMaster = ProductMasterManager.GetProductMasterData(data.ProductId);
                List<PrintDetail> printDetailList = new List<PrintDetail>();
                // GetPrintDetailList returns the product's own summary row. This report uses only
                // that row: its total Cost, summed FoodTomato values, and its allergy, origin and
                // additive sets.
                PrintDetail  printDetail = GetPrintDetailList(printDetailList, data.ProductId);
                
                if (_cnt > 0)
                {
                    Forms.Extention.ExAddLoop(flex); // 繰返し行追加
                }

                foreach (Extention.ExcelFields field in Forms.Extention.ExGetControl(flex).Fields)
                {
                    // Header and loop fields alike are filled here, because there is no row
                    // filter.
                    if (field.IsValid == false) continue;

                    object dataValue = "";

                    string fieldName = field.Name;
                    switch (fieldName)
                    {
                        case "Header1":
                            dataValue = ProductTypeName + "詳細";
                            break;
                        case "Header2":
                            dataValue = ProductTypeName + "規格";
                            break;
                        case "Header3":
                            dataValue = ProductTypeName + "名";
                            break;
                        case "Now":
                            dataValue = DateTime.Now.ToString("ggyy年MM月dd日", CultureInfoJP);
                            break;
                        case "CreationDate":
                            if (productMaster.CreationDate != null)
                            {
                                dataValue = productMaster.CreationDate.Value.ToString("ggyy年MM月dd日", CultureInfoJP);
                            }
                            break;
                        case "ExpirationTypeName":
                            switch ((AltaLor.ProductMaster.ExpirationTypes)productMaster.ExpirationType)
                            {
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerDate:
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerText:
                                    dataValue = "消費期限";
                                    break;
                                case AltaLor.ProductMaster.ExpirationTypes.SellByDate:
                                case AltaLor.ProductMaster.ExpirationTypes.SellByText:
                                    dataValue = "賞味期限";
                                    break;
                            }
                            break;
                        case "Expiration":
                            switch ((AltaLor.ProductMaster.ExpirationTypes)productMaster.ExpirationType)
                            {
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerDate:
                                case AltaLor.ProductMaster.ExpirationTypes.SellByDate:
                                    if (productMaster.ExpirationDate != null)
                                    {
                                        dataValue = productMaster.ExpirationDate.Value.ToString("ggyy年MM月dd日", CultureInfoJP);
                                    }
                                    break;
                                case AltaLor.ProductMaster.ExpirationTypes.ConsumerText:
                                case AltaLor.ProductMaster.ExpirationTypes.SellByText:
                                    dataValue = productMaster.ExpirationText;
                                    break;
                            }
                            break;
                        case "ProductMasterData":
                            System.Reflection.PropertyInfo productMasterProperty = typeof(AltaLor.ProductMaster).GetProperty(field.Data);
                            if (productMasterProperty != null)
                            {
                                dataValue = productMasterProperty.GetValue(productMaster);
                            }
                            break;
                        case "Cost":
                            // "N1" gives one decimal place with group separators under the current
                            // culture; for example, 1234.56 prints as "1,234.6".
                            dataValue = printDetail.Cost.ToString("N1");
                            break;
                        case "NutritionItemName":
                            // A name is printed only when field.Data is both a
                            // FoodIngredientTomato property name and the ItemCode of a type-1
                            // NutritionItem.
                            System.Reflection.PropertyInfo itemNameProperty = typeof(AltaLor.FoodIngredientTomato).GetProperty(field.Data);
                            if (itemNameProperty != null)
                            {
                                NutritionItem nutritionItem = NutritionItemList.Find(x => x.ItemType == 1 && x.ItemCode == field.Data);
                                if (nutritionItem != null)
                                {
                                    dataValue = nutritionItem.ItemName;
                                }
                            }
                            break;
                        case "NutritionItemUnit":
                            System.Reflection.PropertyInfo itemUnitProperty = typeof(AltaLor.FoodIngredientTomato).GetProperty(field.Data);
                            if (itemUnitProperty != null)
                            {
                                NutritionItem unitNutritionItem = NutritionItemList.Find(x => x.ItemType == 1 && x.ItemCode == field.Data);
                                if (unitNutritionItem != null)
                                {
                                    dataValue = unitNutritionItem.Unit;
                                }
                            }
                            break;
                        case "NutritionItemData":
                            System.Reflection.PropertyInfo itemDataProperty = typeof(AltaLor.FoodIngredientTomato).GetProperty(field.Data);
                            if (itemDataProperty != null)
                            {
                                NutritionItem dataNutritionItem = NutritionItemList.Find(x => x.ItemType == 1 && x.ItemCode == field.Data);
                                // The value comes from the product's summed FoodTomato. A Double
                                // is formatted with the item's DecimalDigit places, so 12.345 with
                                // DecimalDigit 1 prints "12.3". Other types, or a missing metadata
                                // entry, pass the raw value through.
                                dataValue = itemDataProperty.GetValue(printDetail.FoodTomato);
                                switch (dataValue.GetType().Name)
                                {
                                    case "Double":
                                        if (dataNutritionItem != null)
                                        {
                                            double dataValueDouble = Convert.ToDouble(dataValue);
                                            dataValue = dataValueDouble.ToString("N" + dataNutritionItem.DecimalDigit.ToString());
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case "Origin":
                            // Each distinct origin appears once, one per line. HashSet enumeration
                            // does not guarantee any order.
                            dataValue = string.Join(Environment.NewLine, printDetail.FoodOrigin);
                            break;
                        case "Additive":
                            dataValue = string.Join(Environment.NewLine, printDetail.FoodAdditive);
                            break;
                        // field.Data selects an allergy by its 1-based position. An unknown
                        // position leaves the cell blank.
                        case "AllergyName":
                            if (allergyNameContainer.ContainsKey(field.Data))
                            {
                                dataValue = allergyNameContainer[field.Data];
                            }
                            break;
                        // "○" is printed when the category at this position is among the
                        // categories collected from the product's ingredients.
                        case "AllergyMark":
                            if (allergyCategoryContainer.ContainsKey(field.Data))
                            {
                                string compareValue = allergyCategoryContainer[field.Data];
                                if (printDetail.FoodAllergy.Contains(compareValue))
                                {
                                    dataValue = "○";
                                }
                            }
                            break;
                        case "Image":
                            // The image goes to this field's row inside the current block;
                            // field.Data is the image number.
                            SetImage(flex, dataTop - _LoopTop + field.Row, field.Col, data.ProductId, Convert.ToInt32(field.Data));
                            break;

                    }
                    // As in the other reports, the computed value goes to the field's row offset
                    // from the current block's top.
                    SetData(flex, field, _LoopTop, dataTop, dataValue);
                }
                // 行加算 データ行数 + 繰返し行数の挿入 + 繰返し行数の挿入 
                dataTop = dataTop + _LoopBottom - _LoopTop + 1;
                _cnt++;
            }
            // The preview is shown modally after every selected product has been written.
            ProductPreview.ShowDialog();
        }

        /// <summary>
        /// 製品原材料一覧ボタンイベント
        /// </summary>
        private void btnPreview3_Click(object sender, EventArgs e)
        {
            // excelWook
            Forms.ProductPreview ProductPreview = new Forms.ProductPreview("食品マイスター_製品原材料一覧.xlsx", ProductTypeName + "原材料一覧", false);
            // Caption and icon come from the host form, as in the other reports.
            ProductPreview.Text = this.ParentForm.Text;
            ProductPreview.Icon = this.ParentForm.Icon;

            C1.Win.C1FlexGrid.C1FlexGrid flex = ProductPreview.GetFlexGrid(this.ParentForm);
            int _PageTop = Forms.Extention.ExGetControl(flex).PageTop;
            // Counts products already printed. Each product after the first starts a new page
            // through ExAddPage.
            int _PageCount = 0;
            int _LoopTop = Forms.Extention.ExGetControl(flex).LoopTop;
            int _LoopBottom = Forms.Extention.ExGetControl(flex).LoopBottom;
            int dataTop = 0;
            int _cnt = 0;


            // ===============
            // 明細処理
            // ===============
            foreach (AltaLor.Enums.SelectedProductData product in selectProduct1.GetSelectedData())
            {
                ProductMaster productMaster = ProductMasterManager.GetProductMasterData(product.ProductId);

                // A new page is appended before the header of each product except the first.
                if (_PageCount > 0)
                {
                    Extention.ExAddPage(flex); // シート追加
                }

                // ===============
                // ヘッダー処理
                // ===============
                foreach (Extention.ExcelFields field in Forms.Extention.ExGetControl(flex).Fields)
                {
                    if (field.IsValid == false) continue;
                    if (field.Row >= _LoopTop) continue;

                    object dataValue = "";

                    string fieldName = field.Name;
                    switch (fieldName)
                    {
                        case "Now":
                            dataValue = DateTime.Now.ToString("ggyy年MM月dd日", CultureInfoJP);
                            break;
                        case "Header1":
                            dataValue = ProductTypeName + "原材料一覧";
                            break;
                        case "Header2":
                            dataValue = ProductTypeName + "分類";
                            break;
                        case "Header3":
                            dataValue = ProductTypeName + "名";
                            break;
                        // Header fields whose Name is itself a ProductMaster property name are
                        // read by reflection. This uses field.Name, whereas the loop fields in the
                        // other reports use field.Data.
                        case "ProductId":
                        case "ProductType":
                        case "ProductCode":
                        case "ProductName":
                        case "ProductDisp":
                        case "ProductKana":
                        case "ProductGroup":
                        case "ProductGroupName":
                            System.Reflection.PropertyInfo productMasterProperty = typeof(AltaLor.ProductMaster).GetProperty(field.Name);
                            if (productMasterProperty != null)
                            {
                                dataValue = productMasterProperty.GetValue(productMaster);
                            }
                            break;
                    }
                    SetData(flex, field, _PageTop, dataTop, dataValue);
                }
                // Moves dataTop from the header rows to the start of this product's detail rows.
                dataTop = dataTop + _LoopTop - _PageTop;


                // ===============
                // 明細処理
                // ===============
                List<PrintDetail> printDetailList = new List<PrintDetail>();
                // Here the whole list is printed: the product's own row first, then every
                // sub-product, group header and ingredient row, each indented by its depth.
                PrintDetail printDetail = GetPrintDetailList(printDetailList, product.ProductId);
                foreach (PrintDetail data in printDetailList)
                {
                    // _cnt is not reset per product. Only the very first detail row overall reuses
                    // the template loop rows; every later row, including the first row on a new
                    // page, is appended with ExAddLoop.
                    if (_cnt > 0)
                    {
                        Forms.Extention.ExAddLoop(flex); // 繰返し行追加
                    }

                    foreach (Extention.ExcelFields field in Forms.Extention.ExGetControl(flex).Fields)
                    {
                        if (field.IsValid == false) continue;
                        if (field.Row < _LoopTop) continue;

                        object dataValue = "";

                        string fieldName = field.Name;
                        switch (fieldName)
                        {
                            case "FoodName":
                                dataValue = data.FoodName;
                                break;
                            case "CompoundingRate":
                                // The percentage prints with one decimal place and the weight with
                                // two.
                                dataValue = data.CompoundingRate.ToString("N1");
                                break;
                            case "Weight":
                                dataValue = data.Weight.ToString("N2");
                                break;
                            case "Cost":
                                dataValue = data.Cost.ToString("N1");
                                break;
                            case "Origin":
                                dataValue = data.Origin;
                                break;
                            case "Usage":
                                dataValue = data.Usage;
                                break;
                            case "Gmo":
                                // Designated leaves the cell blank; the other three GMO types
                                // print their Japanese labels.
                                switch (data.Gmo)
                                {
                                    case GmoTypes.Designated:
                                        break;
                                    case GmoTypes.NotGmo:
                                        dataValue = "遺伝子組換えでない";
                                        break;
                                    case GmoTypes.Gmo:
                                        dataValue = "遺伝子組換え";
                                        break;
                                    case GmoTypes.Segregated:
                                        dataValue = "遺伝子組換え不分別";
                                        break;
                                }
                                break;
                        }
                        SetData(flex, field, _LoopTop, dataTop, dataValue);
                    }
                    // 行加算 データ行数 + 繰返し行数の挿入 + 繰返し行数の挿入 
                    dataTop = dataTop + _LoopBottom - _LoopTop + 1;
                    _cnt++;
                }
                // After each product, dataTop and the grid's row count both move on by one row.
                dataTop++;

                flex.Rows.Count = flex.Rows.Count + 1;

                Forms.Extention.ExSetSize(flex);

                // The count moves on only after a product's page is complete, so the next product
                // triggers ExAddPage.
                _PageCount++;
            }
            ProductPreview.ShowDialog();
        }

        /// <summary>
        /// 製品栄養一覧ボタンイベント
        /// </summary>
        private void btnPreview4_Click(object sender, EventArgs e)
        {
            // excelWook
            Forms.ProductPreview ProductPreview = new Forms.ProductPreview("食品マイスター_製品栄養一覧.xlsx", ProductTypeName + "栄養一覧", false);
            // As in the other reports, the preview copies the host form's caption and icon.
            ProductPreview.Text = this.ParentForm.Text;
            ProductPreview.Icon = this.ParentForm.Icon;

            C1.Win.C1FlexGrid.C1FlexGrid flex = ProductPreview.GetFlexGrid(this.ParentForm);
            int _PageTop = Forms.Extention.ExGetControl(flex).PageTop;
            int _PageCount = 0;
            int _LoopTop = Forms.Extention.ExGetControl(flex).LoopTop;
            int _LoopBottom = Forms.Extention.ExGetControl(flex).LoopBottom;
            int dataTop = 0;
            int _cnt = 0;


            // ===============
            // 明細処理
            // ===============
            foreach (AltaLor.Enums.SelectedProductData product in selectProduct1.GetSelectedData())
            {
                ProductMaster productMaster = ProductMasterManager.GetProductMasterData(product.ProductId);
                // Each product is printed twice: once with the Fields layout and once with
                // FieldsEx, each on its own page. Two products therefore give four pages, and
                // every pass after the first adds a page.
                foreach (List<Extention.ExcelFields> fields in
                    new List<List<Extention.ExcelFields>>() { Extention.ExGetControl(flex).Fields, Extention.ExGetControl(flex).FieldsEx })
                {

                    if (_PageCount > 0)
                    {
                        Extention.ExAddPage(flex); // シート追加
                    }

                    // ===============
                    // ヘッダー処理
                    // ===============
                    foreach (Extention.ExcelFields field in fields)
                    {
                        if (field.IsValid == false) continue;
                        if (field.Row >= _LoopTop) continue;

                        object dataValue = "";

                        string fieldName = field.Name;
                        switch (fieldName)
                        {
                            case "Now":
                                dataValue = DateTime.Now.ToString("ggyy年MM月dd日", CultureInfoJP);
                                break;
                            case "Header1":
                                dataValue = ProductTypeName + "栄養一覧";
                                break;
                            case "Header2":
                                dataValue = ProductTypeName + "分類";
                                break;
                            case "Header3":
                                dataValue = ProductTypeName + "名";
                                break;
                            case "ProductId":
                            case "ProductType":
                            case "ProductCode":
                            case "ProductName":
                            case "ProductDisp":
                            case "ProductKana":
                            case "ProductGroup":
                            case "ProductGroupName":
                                System.Reflection.PropertyInfo productMasterProperty = typeof(AltaLor.ProductMaster).GetProperty(field.Name);
                                if (productMasterProperty != null)
                                {
                                    dataValue = productMasterProperty.GetValue(productMaster);
                                }
                                break;
                            case "NutritionItemName":
                                // NutritionItemName header cells are styled left-aligned with text
                                // running downward, which makes room for vertical column titles.
                                C1.Win.C1FlexGrid.CellStyle cellStyle = flex.GetCellStyle(field.Row, field.Col);
                                cellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                cellStyle.TextDirection = C1.Win.C1FlexGrid.TextDirectionEnum.Down;
                                System.Reflection.PropertyInfo itemNameProperty = typeof(AltaLor.FoodIngredientTomato).GetProperty(field.Data);
                                if (itemNameProperty != null)
                                {
                                    // The nutrient name is shown only when field.Data matches both
                                    // a FoodIngredientTomato property and a type-1 NutritionItem
                                    // code.
                                    NutritionItem nutritionItem = NutritionItemList.Find(x => x.ItemType == 1 && x.ItemCode == field.Data);
                                    if (nutritionItem != null)
                                    {
                                        dataValue = nutritionItem.ItemName;
                                    }
                                }
                                break;
                            case "NutritionItemUnit":
                                System.Reflection.PropertyInfo itemUnitProperty = typeof(AltaLor.FoodIngredientTomato).GetProperty(field.Data);
                                if (itemUnitProperty != null)
                                {
                                    NutritionItem unitNutritionItem = NutritionItemList.Find(x => x.ItemType == 1 && x.ItemCode == field.Data);
                                    if (unitNutritionItem != null)
                                    {
                                        dataValue = unitNutritionItem.Unit;
                                    }
                                }
                                break;
                        }
                        SetData(flex, field, _PageTop, dataTop, dataValue);
                    }
                    dataTop = dataTop + _LoopTop - _PageTop;


                    // ===============
                    // 明細処理
                    // ===============
                    List<PrintDetail> printDetailList = new List<PrintDetail>();
                    // One block of rows is written per entry of the flattened recipe. In each
                    // pass, only the fields of the current layout are used.
                    PrintDetail printDetail = GetPrintDetailList(printDetailList, product.ProductId);
                    foreach (PrintDetail data in printDetailList)
                    {
                        if (_cnt > 0)
                        {
                            Forms.Extention.ExAddLoop(flex); // 繰返し行追加
                        }

                        foreach (Extention.ExcelFields field in fields)
                        {
                            if (field.IsValid == false) continue;
                            if (field.Row < _LoopTop) continue;

                            object dataValue = "";

                            string fieldName = field.Name;
                            switch (fieldName)
                            {
                                case "FoodName":
                                    dataValue = data.FoodName;
                                    break;
                                case "NutritionItemData":
                                    System.Reflection.PropertyInfo itemDataProperty = typeof(AltaLor.FoodIngredientTomato).GetProperty(field.Data);
                                    if (itemDataProperty != null)
                                    {
                                        NutritionItem nutritionItem = NutritionItemList.Find(x => x.ItemType == 1 && x.ItemCode == field.Data);
                                        // Unlike the detail report, each row shows its own
                                        // FoodTomato values rather than only the product total.
                                        // Doubles are rounded to the item's DecimalDigit places.
                                        dataValue = itemDataProperty.GetValue(data.FoodTomato);
                                        switch (dataValue.GetType().Name)
                                        {
                                            case "Double":
                                                if (nutritionItem != null)
                                                {
                                                    double dataValueDouble = Convert.ToDouble(dataValue);
                                                    dataValue = dataValueDouble.ToString("N" + nutritionItem.DecimalDigit.ToString());
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                            SetData(flex, field, _LoopTop, dataTop, dataValue);
                        }
                        // 行加算 データ行数 + 繰返し行数の挿入 + 繰返し行数の挿入 
                        dataTop = dataTop + _LoopBottom - _LoopTop + 1;
                        _cnt++;
                    }
                    // Moves on by one row after each pass, matching the row added to the grid just
                    // below.
                    dataTop++;

                    flex.Rows.Count = flex.Rows.Count + 1;

                    Forms.Extention.ExSetSize(flex);

                    _PageCount++;
                }
            }
            ProductPreview.ShowDialog();
        }



        private void InitializeForm()
        {
            // Must run before any report formats a date, so the "gg" era pattern resolves against
            // the Japanese calendar.
            CultureInfoJP.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();

            // The selector notifies this control of type changes and selection count changes,
            // which drive the captions and button enabling.
            selectProduct1.NoticeProductTypeChanged += new MeisterControls.UserControls.ProductSelect.NoticeProductTypeChangedHandler(foodProduct_NoticeProductTypeChanged);
            selectProduct1.NoticeProductSelectedChanged += new MeisterControls.UserControls.ProductSelect.NoticeProductSelectedChangedHandler(foodProduct_NoticeProductSelectedChanged);

            // Sets the initial captions and disables the buttons until the selector reports a
            // selection.
            foodProduct_NoticeProductTypeChanged(1, "製品");
            foodProduct_NoticeProductSelectedChanged(0);
        }

        /// <summary>
        /// Recursively flattens a product's recipe into printDetailList and returns the product's
        /// own row. Sub-products recurse one level deeper and add their totals to this product's
        /// totals. An AnbunOya entry inserts a group header row and indents the following
        /// ingredients one step. Raw materials and additives become rows with a prorated cost and
        /// their nutrient values. The shared list is appended in walk order, so each product row is
        /// followed by its contents.
        /// </summary>
        private PrintDetail GetPrintDetailList(List<PrintDetail> printDetailList, int productId, int level = 0)
        {
            ProductMaster productMaster = ProductMasterManager.GetProductMasterData(productId);

            List<FoodIngredient> AnbunOyaList = new List<FoodIngredient>();
            // iOya is the 1-based position in the shared list of the most recent group header made
            // in this call, or 0 if none has been made yet. printDetailList[iOya - 1] is that
            // header row.
            int iOya = 0;
            // iContinueAnbun is -1 while no group is open. Otherwise it holds the level from
            // before the group's extra indent, so the group can be closed by restoring it.
            int iContinueAnbun = -1;
            PrintDetail itemData = new PrintDetail();
            // Indents the name with one full-width space per level; level 2, for example, gives
            // two spaces.
            itemData.FoodName = new string('　', level) + productMaster.ProductName;
            itemData.Origin = "";
            itemData.Usage = "";
            itemData.Gmo = GmoTypes.Designated;
            itemData.Weight = 0;
            itemData.Cost = 0;
            itemData.CompoundingRate = 0;
            itemData.FoodAllergy = new HashSet<string>();
            itemData.FoodOrigin = new HashSet<string>();
            itemData.FoodAdditive = new HashSet<string>();
            itemData.FoodTomato = new FoodIngredientTomato();
            // The row is added before any children, so it comes before them in the printed order;
            // its totals are filled in as the children are processed.
            printDetailList.Add(itemData);

            foreach (AltaLor.ProductDetail productDetail in productMaster.ObjProductDetail)
            {
                switch (productDetail.ChildProductType)
                {
                    case ProductTypes.Seihin:
                    case ProductTypes.Hanseihin:
                    case ProductTypes.Shikomihin:
                        // A sub-product entry closes any open group, so it is indented at the
                        // product's own depth again.
                        if (iContinueAnbun > -1)
                        {
                            level = iContinueAnbun;
                            iContinueAnbun = -1;
                        }
                        // The recursive call appends the child's rows straight after the current
                        // position in the list. The child's weight, cost, nutrients and sets are
                        // then folded into this product's row.
                        PrintDetail Item = GetPrintDetailList(printDetailList, productDetail.ChildProductId, level + 1);
                        itemData.Weight += Item.Weight;
                        itemData.Cost += Item.Cost;
                        FoodIngredientTomatoManager.Sum(itemData.FoodTomato, Item.FoodTomato);
                        itemData.FoodAllergy.UnionWith(Item.FoodAllergy);
                        itemData.FoodOrigin.UnionWith(Item.FoodOrigin);
                        itemData.FoodAdditive.UnionWith(Item.FoodAdditive);
                        break;
                    case ProductTypes.AnbunOya:
                        if (iContinueAnbun > -1)
                        {
                            level = iContinueAnbun;
                            iContinueAnbun = -1;
                        }
                        // A group header row shows "・" plus the child's name, the entry's weight
                        // and usage, and zero cost. Its weight is not added to this product's
                        // totals.
                        ProductMaster childProductMaster = ProductMasterManager.GetProductMasterData(productDetail.ChildProductId);
                        PrintDetail item = new PrintDetail();
                        item.FoodName = new string('　', level) + "・" + childProductMaster.ProductName;
                        item.Origin = productDetail.Origin;
                        item.Usage = productDetail.UsageName;
                        item.Gmo = (GmoTypes)productDetail.Gmo;
                        item.Weight = productDetail.Weight;
                        item.Cost = 0;
                        item.CompoundingRate = 0;
                        item.FoodAllergy = new HashSet<string>();
                        item.FoodOrigin = new HashSet<string>();
                        item.FoodAdditive = new HashSet<string>();
                        item.FoodTomato = new FoodIngredientTomato();
                        printDetailList.Add(item);
                        // Count is taken right after the Add, so iOya - 1 is the index of this
                        // header row.
                        iOya = printDetailList.Count;
                        AnbunOyaList.Clear();
                        FoodIngredientTomatoManager.CalculateByWeight(item.FoodTomato, productDetail.Weight);
                        // Saves the current level and increases it, so ingredients inside the
                        // group print one step deeper until the group closes.
                        iContinueAnbun = level;
                        level++;
                        break;
                    case ProductTypes.Genzairyo:
                    case ProductTypes.Tenkabutsu:
                        FoodIngredient food = FoodIngredientManager.GetFoodIngredientData(productDetail.ChildProductType, productDetail.FoodId, productDetail.FoodNumber);
                        PrintDetail printDetail = new PrintDetail();
                        // An ingredient with AnbunOya 0 does not belong to a group, so it closes
                        // any open group before its indent is worked out.
                        if (productDetail.AnbunOya == 0 && iContinueAnbun > -1)
                        {
                            level = iContinueAnbun;
                            iContinueAnbun = -1;
                        }
                        // level + 1 places the ingredient one step below the product or group row
                        // it belongs to.
                        printDetail.FoodName = new string('　', level + 1) + food.FoodName;
                        printDetail.Origin = food.Origin;
                        printDetail.Usage = productDetail.UsageName;
                        printDetail.Gmo = (GmoTypes)food.Gmo;
                        printDetail.Weight = productDetail.Weight;
                        // Cost is prorated from the ingredient master. For example, a cost of 300
                        // for a weight of 1000, with 250 used, gives 75. A zero base weight gives
                        // 0 instead of dividing by zero.
                        printDetail.Cost = AltaLor.Classes.MathService.IsZero(food.Weight) ? 0 : (food.Cost / food.Weight * productDetail.Weight);
                        printDetail.CompoundingRate = 0;
                        printDetail.FoodAllergy = new HashSet<string>();
                        printDetail.FoodOrigin = new HashSet<string>();
                        printDetail.FoodAdditive = new HashSet<string>();
                        // The nutrient values are built from the ingredient master's FoodTomato
                        // and then passed to CalculateByWeight with the weight actually used.
                        printDetail.FoodTomato = new FoodIngredientTomato(food.FoodTomato);
                        FoodIngredientTomatoManager.CalculateByWeight(printDetail.FoodTomato, productDetail.Weight);
                        printDetailList.Add(printDetail);
                        // Every ingredient, inside a group or not, counts toward this product's
                        // weight, cost and nutrient totals.
                        itemData.Weight += printDetail.Weight;
                        itemData.Cost += printDetail.Cost;
                        FoodIngredientTomatoManager.Sum(itemData.FoodTomato, printDetail.FoodTomato);
                        // Group members also add their nutrients to the latest group header row.
                        // If no header has been made in this call, they go to index 0 of the
                        // shared list, which is the outermost product's row.
                        if (productDetail.AnbunOya > 0)
                        {
                            AnbunOyaList.Add(food);
                            if (iOya > 0)
                            {
                                FoodIngredientTomatoManager.Sum(printDetailList[iOya - 1].FoodTomato, printDetail.FoodTomato);
                            }
                            else
                            {
                                FoodIngredientTomatoManager.Sum(printDetailList[0].FoodTomato, printDetail.FoodTomato);
                            }
                        }
                        // Allergy categories are recorded on the ingredient row and on this
                        // product's row; the HashSets drop duplicates.
                        foreach (FoodIngredientAllergy foodIngredientAllergy in food.FoodAllergy)
                        {
                            printDetail.FoodAllergy.Add(foodIngredientAllergy.AllergyCategory);
                            itemData.FoodAllergy.Add(foodIngredientAllergy.AllergyCategory);
                        }
                        // Empty origins are skipped, so they never add blank lines to the joined
                        // origin text.
                        if (food.Origin.Length > 0)
                        {
                            printDetail.FoodOrigin.Add(food.Origin);
                            itemData.FoodOrigin.Add(food.Origin);
                        }
                        // When the entry's ChildProductType equals 9, the ingredient's name is
                        // collected as an additive on the row and on this product.
                        if (productDetail.ChildProductType.Equals(9))
                        {
                            printDetail.FoodAdditive.Add(food.FoodName);
                            itemData.FoodAdditive.Add(food.FoodName);
                        }
                        break;
                }
            }


            // Closes a group still open at the end of the recipe, so the level check below sees
            // the level this call started with.
            if (iContinueAnbun > -1)
            {
                level = iContinueAnbun;
                iContinueAnbun = -1;
            }
            // Only the outermost call, at level 0, sets compounding rates. Each row's weight is
            // expressed as a percentage of the root's total weight, so 250 out of 1000 gives 25.
            // If the total is zero, the rates stay 0.
            if (level == 0)
            {
                foreach (PrintDetail data in printDetailList)
                {
                    if (AltaLor.Classes.MathService.IsZero(itemData.Weight) == false) 
                    {
                        data.CompoundingRate = data.Weight / itemData.Weight * 100;
                    }
                }
            }

            return itemData;
        }

        //　リピート行の印刷位置を取得する
        private void SetData(C1.Win.C1FlexGrid.C1FlexGrid flex, Extention.ExcelFields field, int baseTop, int dataTop, object dataValue)
        {
            // Offsets the template row by the current block's top. For example, dataTop 7, baseTop
            // 5 and field.Row 5 give grid row 7.
            int setRow = dataTop - baseTop + field.Row;
            // If the target cell is part of a merged range, the value is written through the
            // range, so it shows across the merged area.
            C1.Win.C1FlexGrid.CellRange rg = flex.GetMergedRange(setRow, field.Col);
            if (rg.IsSingleCell)        // rg.IsSingleCellが単一のセルでエラー回避
            {
                flex.SetData(setRow, field.Col, dataValue);             // 単一のセル：Cellを使用
            }
            else
            {
                rg.Data = dataValue;                                     // 結合セル
            }
        }

        private void SetImage(C1.Win.C1FlexGrid.C1FlexGrid flex, int row, int col, int productId, int imageNo)
        {
            // StyleNew gives this cell a style of its own, so the Scale image alignment does not
            // affect other cells.
            CellStyle cellStyle = flex.GetCellRange(row, col).StyleNew;
            cellStyle.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.Scale;
            // Searches only the top folder of the image root for the name built from the product
            // id and image number. Each match is set in turn, so the last one stays; with no
            // match, no image is set.
            string[] files = System.IO.Directory.GetFiles(AltaLor.Classes.PathService.ImageRoot(), AltaLor.Classes.PathService.ImageFileName(productId, imageNo), System.IO.SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                flex.SetCellImage(row, col, Image.FromFile(file));
            }
        }

        /// <summary>
        /// One printable row: a product, a group header or an ingredient. For product rows, Weight,
        /// Cost, FoodTomato and the three sets hold totals over the product's contents.
        /// </summary>
        private class PrintDetail
        {
            public string FoodName;
            public string Origin;
            public string Usage;
            public double Weight;
            public double Cost;
            public double CompoundingRate;
            /// <summary>
            /// Designated is the default, and the GMO column prints blank for it.
            /// </summary>
            public AltaLor.GmoTypes Gmo = GmoTypes.Designated;
            /// <summary>
            /// Allergy categories, origins and additive names are kept as sets, so the same value
            /// from several ingredients is listed only once.
            /// </summary>
            public HashSet<string> FoodAllergy;
            public HashSet<string> FoodOrigin;
            public HashSet<string> FoodAdditive;
            public AltaLor.FoodIngredientTomato FoodTomato;
        }
    }

}
