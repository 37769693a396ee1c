/*
 * Builds and maintains a tree of recipe rows for a product editing control: selected products,
 * foods and additives become rows of ProductDataTable and are mirrored into the flexFoodList grid.
 * The Load handler creates the table schema and fills the usage lookup and the label nutrition
 * list, and rows can only be appended after that. CreateDataRow loads an existing product and
 * AppendDataRow adds new selections. Both send each entry through AppendProductData, which walks
 * product details depth first, and then recompute weights, compounding rates and the food info
 * list. The IsNew, IsUsed and IsModified flags record where the loaded data came from and whether
 * it has been edited since.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Editors;
using AltaLor;
using MeisterControls.UserControls;
using AltaLor.Classes;
using AltaLor.Enums;
using MeisterControls;

namespace MeisterManagement.UserControls
{
    /// <summary>
    /// 商品データ定義クラス（商品）
    /// </summary>
    public partial class ProductManagement : UserControl
    {
        #region "プロパティ"

        // 表示設定
        private const int MaxShowCount = 25;             // 調合者群の最大表示件数

        // 食品マスタ情報
        private List<FoodLabelItem> FoodLabelItemList;   // Food表示名
        // 栄養項目情報
        private List<NutritionItem> NutritionItemList;   // 栄養項目情報リスト
        // 表
        private IDictionary<string, UsageDispTypes> DictionaryLabelUsage;
        /// <summary>
        /// Filled by FoodProduct_Load with one entry for each nutrition item that has ItemType 1
        /// and IsShowLabel set, in NutritionItemList order, each starting with Value 0.
        /// </summary>
        private List<LabelNutrition> LabelNutritionList;

        // グリッド位置
        private int ColumnIndexCompanyId;
        private int ColumnIndexCompanyCode;
        private int ColumnIndexCompanyName;
        private int ColumnIndexAddress1;
        private int ColumnIndexAddress2;
        private int ColumnIndexManufacturerNo;

        /// <summary>
        /// 販売
        /// </summary>
        public int SellerId { get; set; }

        /// <summary>
        /// 販売
        /// </summary>
        public string SellerName { get; set; }

        /// <summary>
        /// 住所
        /// </summary>
        public string SellerAddress { get; set; }

        /// <summary>
        /// 加工
        /// </summary>
        public int ProcessorId { get; set; }
        /// <summary>
        /// 加工
        /// </summary>
        public string ProcessorName { get; set; }

        /// <summary>
        /// 住所
        /// </summary>
        public string ProcessorAddress { get; set; }

        /// <summary>
        /// 輸入
        /// </summary>
        public int ImporterId { get; set; }
        /// <summary>
        /// 輸入
        /// </summary>
        public string ImporterName { get; set; }

        /// <summary>
        /// 住所
        /// </summary>
        public string ImporterAddress { get; set; }

        /// <summary>
        /// 製造
        /// </summary>
        public int ManufacturerId { get; set; }
        /// <summary>
        /// 製造
        /// </summary>
        public string ManufacturerName { get; set; }

        /// <summary>
        /// 住所
        /// </summary>
        public string ManufacturerAddress { get; set; }

        /// <summary>
        /// 製造番号
        /// </summary>
        public string ManufacturerNo { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        private int ActiveProductId { get; set; }

        /// <summary>
        /// 商品管理区分
        /// </summary>
        private int ActiveProductType { get; set; }

        /// <summary>
        /// 商品管理区分名
        /// </summary>
        private string ActiveProductTypeName { get; set; }

        /// <summary>
        /// 商品画像のアクティブなボタン番号
        /// </summary>
        private int ActiveImageNo { get; set; }

        /// <summary>
        /// ボタンの背景色
        /// </summary>
        private Color BackColorButtonNormal { get; set; }

        /// <summary>
        /// ボタンが選択時の背景色
        /// </summary>
        private Color BackColorButtonActive { get; set; }

        private int MultilineSmallTop { get; set; }
        private int MultilineSmallHeight { get; set; }
        private int MultilineLargeTop { get; set; }
        private int MultilineLargeHeight { get; set; }
        private bool MultilineEnterByMouse { get; set; }

        /// <summary>
        /// Four image slots, which matches the four byte array properties ProductImage1 to
        /// ProductImage4 and the four radio buttons radioImage1 to radioImage4.
        /// </summary>
        private const int ProductImageMax = 4;

        private string[] ProductImagePath { get; set; }
        private string[] ProductImageExt { get; set; }
        private byte[] ProductImage1 { get; set; }
        private byte[] ProductImage2 { get; set; }
        private byte[] ProductImage3 { get; set; }
        private byte[] ProductImage4 { get; set; }

        /// <summary>
        /// Created by CreateProductDataTable when the control loads, so AppendProductData and its
        /// callers need Load to have run first. Rows are added depth first, so a parent row always
        /// comes before its children.
        /// </summary>
        private DataTable ProductDataTable { get; set; }

        /// <summary>
        /// 新規フラグ
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// 利用
        /// </summary>
        public bool IsUsed { get; set; }

        /// <summary>
        /// 変更フラグ
        /// </summary>
        public bool IsModified { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string IsName { get; set; }
        /// <summary>
        /// Set together with IsName from the loaded product master in CreateDataRow.
        /// </summary>
        public string IsCode { get; set; }

        /// <summary>
        /// 詰合
        /// </summary>
        public bool IsAssortment { get; set; }

        /// <summary>
        /// 行切り替え前の商品名
        /// </summary>
        public string CurFoodName { get; set; }
        public FoodIngredientTomato CurFoodTomato { get; set; }
        public FoodIngredientAmino CurFoodAmino { get; set; }
        public FoodIngredientFatty CurFoodFatty { get; set; }
        public FoodIngredientCar CurFoodCar { get; set; }

        // 商品合計
        public string AllFoodName { get; set; }
        public FoodIngredientTomato AllFoodTomato { get; set; }
        public FoodIngredientAmino AllFoodAmino { get; set; }
        public FoodIngredientFatty AllFoodFatty { get; set; }
        public FoodIngredientCar AllFoodCar { get; set; }
        private List<InfoAdditive> AllFoodAdditive { get; set; }
        private List<InfoAllergy> AllFoodAllergy { get; set; }
        private List<InfoOrigin> AllFoodOrigin { get; set; }
        #endregion

        #region "イベント"

        /// <summary>
        /// [グリッド]行変更
        /// </summary>
        public event GridFoodListRowColChangeHandler GridFoodListRowColChange =
            () => { };

        /// <summary>
        /// [行追加]ボタンのクリック
        /// </summary>
        public event GridFoodListAppendHandler GridFoodListAppend =
            () => { };

        /// <summary>
        /// [調合情報変更]
        /// </summary>
        public event NoticeFoodListChangedHandler NoticeFoodListChanged =
            () => { };

        /// <summary>
        /// [商品データ変更]商品データが変更された時の処理
        /// </summary>
        public event NoticeProductDataChangedHandler NoticeProductDataChanged =
            () => { };

        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// ProductManagementクラスのデフォルトコンストラクタ
        /// </summary>
        public ProductManagement()
        {
            // InitializeForm runs after InitializeComponent, so every designer control it uses
            // already exists.
            InitializeComponent();
            InitializeForm();
        }

        #endregion

        #region "メソッド"

        /// <summary>
        /// Runs once when the control loads and sets up the data that the row building code depends
        /// on: the table schema, the usage name lookup and the label nutrition list.
        /// </summary>
        private void FoodProduct_Load(object sender, EventArgs e)
        {
            // The online picture box starts hidden and disabled.
            this.picImageOnline.Visible = false;
            this.picImageOnline.Enabled = false;

            // 調合テーブルを作成
            CreateProductDataTable();
            //調合表示Unit情報
            DictionaryLabelUsage = new Dictionary<string, UsageDispTypes>();
            DictionaryLabelUsage.Clear();
            // Maps each usage name to its display type. Dictionary.Add throws ArgumentException if
            // two master entries share a UsageName, so usage names must be unique.
            List<FoodUsageMaster> foodUsageList = FoodUsageMasterManager.GetFoodUsageMasterList();
            foreach (FoodUsageMaster us in foodUsageList)
            {
                DictionaryLabelUsage.Add(us.UsageName, (UsageDispTypes)us.DispType);
            }

            // 商品表栄養項目
            LabelNutritionList = new List<LabelNutrition>();
            // NutritionItemList must already be assigned when Load runs, because foreach over a
            // null list throws NullReferenceException. Items that fail the filter are left out of
            // the label list.
            foreach (NutritionItem ni in NutritionItemList)
            {
                if (ni.ItemType == 1 && ni.IsShowLabel)
                {// ラベルデータ項目
                    // Copies the code, name, unit and decimal digits of the nutrition item. The
                    // value starts at 0 and is filled in later.
                    LabelNutrition value = new LabelNutrition();
                    value.Code = ni.ItemCode;
                    value.Name = ni.ItemName;
                    value.Unit = ni.Unit;
                    value.DecimalDigit = ni.DecimalDigit;
                    value.Value = 0;
                    LabelNutritionList.Add(value);
                }
            }

        }

        /// <summary>
        /// 商品管理テーブル（情報テーブル）
        /// </summary>
        private void CreateProductDataTable()
        {
            // Schema for the recipe rows. The columns typed as Object hold live references: the
            // product master, the ingredient objects and the editor controls for each row.
            ProductDataTable = new DataTable();
            ProductDataTable.Columns.Add(new DataColumn("RowState", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("ProductId", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("ChildProductType", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("ChildProductId", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("FoodId", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("FoodNumber", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("FoodName", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("FoodDisp", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("Allergy", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("CompoundingRate", System.Type.GetType("System.Double")));
            ProductDataTable.Columns.Add(new DataColumn("Weight", System.Type.GetType("System.Double")));
            ProductDataTable.Columns.Add(new DataColumn("Cost", System.Type.GetType("System.Double")));
            ProductDataTable.Columns.Add(new DataColumn("Origin", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("UsageName", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("Gmo", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("DispOrder", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("DispOrder1", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("DispOrder2", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("DispOrder3", System.Type.GetType("System.Int32")));
            ProductDataTable.Columns.Add(new DataColumn("IsBottom", System.Type.GetType("System.Boolean")));
            ProductDataTable.Columns.Add(new DataColumn("ProductLevel", System.Type.GetType("System.Int32")));
            // Holds the ProductMaster for product and clone rows and null for food and additive
            // rows.
            ProductDataTable.Columns.Add(new DataColumn("ProductChild", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("BaseWeight", System.Type.GetType("System.Double")));
            ProductDataTable.Columns.Add(new DataColumn("BaseCost", System.Type.GetType("System.Double")));
            ProductDataTable.Columns.Add(new DataColumn("UpdateDate", System.Type.GetType("System.DateTime")));
            ProductDataTable.Columns.Add(new DataColumn("UpdateUser", System.Type.GetType("System.String")));
            ProductDataTable.Columns.Add(new DataColumn("AddDate", System.Type.GetType("System.DateTime")));
            ProductDataTable.Columns.Add(new DataColumn("AddUser", System.Type.GetType("System.String")));
            // FoodAllergy and the Reference columns hold the ingredient data of the row. Food rows
            // take it from the food master, while product and clone rows get new empty objects.
            ProductDataTable.Columns.Add(new DataColumn("FoodAllergy", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("ReferenceTomato", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("ReferenceAmino", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("ReferenceFatty", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("ReferenceCar", System.Type.GetType("System.Object")));
            // The PerWeight columns start as empty ingredient objects on every row kind.
            ProductDataTable.Columns.Add(new DataColumn("PerWeightTomato", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("PerWeightAmino", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("PerWeightFatty", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("PerWeightCar", System.Type.GetType("System.Object")));

            // Editor controls that belong to each row. ControlWeight is set on food and additive
            // rows, and ControlUsage only on additive rows.
            ProductDataTable.Columns.Add(new DataColumn("ControlWeight", System.Type.GetType("System.Object")));
            ProductDataTable.Columns.Add(new DataColumn("ControlUsage", System.Type.GetType("System.Object")));

            // AnbunKbn is true for clone rows and for cocktail rows whose weights were scaled.
            // AnbunOya becomes 1 on food rows whose weight was scaled by SumWeith.
            ProductDataTable.Columns.Add(new DataColumn("AnbunKbn", System.Type.GetType("System.Boolean")));
            ProductDataTable.Columns.Add(new DataColumn("AnbunOya", System.Type.GetType("System.Int32")));
            // Set only on food and additive rows. Other rows keep the column default of DBNull.
            ProductDataTable.Columns.Add(new DataColumn("MajorClassificationId", System.Type.GetType("System.Int32")));
        }

        /// <summary>
        /// 商品管理データの作成
        /// </summary>
        /// <param name="selectedList"></param>
        private void CreateDataRow(List<SelectedData> selectedList)
        {
            // Reads a saved product into the table. The break at the end of the loop body means
            // only the first entry of selectedList is handled.
            foreach (SelectedData data in selectedList)
            {
                switch (data.ProductType)
                {
                    case ProductTypes.Product:           //製造マスタ単体
                    case ProductTypes.ProductCocktail:
                    case ProductTypes.ProductAssort:
                        // Loads the master of the selected product and passes it to SetProductData
                        // before its detail rows are built.
                        ProductMaster prod = ProductMasterManager.GetProductMasterData(data.DataId);
                        SetProductData(prod);

                        foreach (ProductDetail d in prod.ObjProductDetail)
                        {
                            // Each detail of the root product becomes a level 0 row marked
                            // Unchanged, and the selection's SumWeight is passed down for weight
                            // scaling.
                            AppendProductData(false, d.ProductId, d.DetailNo, d.ChildProductType, d.ChildProductId, d.FoodId, d.FoodNumber, 0, data.SumWeight, RowStates.Unchanged);
                        }
                        // These flags are set after the details are appended because
                        // AppendProductData sets IsModified to true on every call. Without this
                        // step a freshly loaded product would look edited.
                        IsNew = false;
                        // IsUsed comes from ProductMasterManager.Used for this product type and
                        // id.
                        IsUsed = ProductMasterManager.Used(data.ProductType, data.DataId);
                        IsModified = false;
                        IsCode = prod.ProductCode;
                        IsName = prod.ProductName;

                        break;

                    // Selecting a single food or additive loads nothing here.
                    case ProductTypes.Foods:  //単品
                    case ProductTypes.Addtive:
                        break;
                }
                // Leaves the foreach after the first entry. An empty list goes straight to the
                // recalculation steps.
                break;
            }
            // The three recalculations run only after all rows exist, in the order weight,
            // compounding rate, food info list, so each one sees the complete table.
            SetWeight();
            SetCompoundingRate();
            SetFoodInfoList();
        }
        /// <summary>
        /// 商品管理データ追加
        /// </summary>
        /// <param name="selectedList"></param>
        private void AppendDataRow(List<SelectedData> selectedList)
        {
            // Adds every selected entry as a level 0 row marked Linked. Product types pass DataId
            // as the child product id, while foods and additives pass DataId as the food id
            // together with DataNumber.
            foreach (SelectedData data in selectedList)
            {
                switch (data.ProductType)
                {
                    case ProductTypes.Product:    //商品追加
                    case ProductTypes.ProductCocktail:
                    case ProductTypes.ProductAssort:
                        AppendProductData(true, 0, 0, data.ProductType, data.DataId, 0, "", 0, data.SumWeight, RowStates.Linked);
                        break;

                    case ProductTypes.Foods:  //食品
                    case ProductTypes.Addtive:
                        AppendProductData(true, 0, 0, data.ProductType, 0, data.DataId, data.DataNumber, 0, data.SumWeight, RowStates.Linked);
                        break;
                }
            }
            // The same recalculations as in CreateDataRow, run once after all new rows are in
            // place.
            SetWeight();
            SetCompoundingRate();
            SetFoodInfoList();
        }


        /// <summary>
        /// 商品情報追加処理
        /// </summary>
        /// <param name="isAppend"></param>
        /// <param name="productId"></param>
        /// <param name="foodId"></param>
        /// <param name="productType"></param>
        private void AppendProductData(bool isAppend, int productId, int detailNo, int childProductType, int childProductId, int foodId, string foodNumber, int nodeLevel, double SumWeith, RowStates rowState = RowStates.Unchanged)
        {
            // Builds one row and, for product kinds, all rows beneath it. NewRow only applies the
            // schema, and the row joins the table at Rows.Add.
            DataRow dataRow = ProductDataTable.NewRow();

            switch (childProductType)
            {
                case ProductTypes.Product://商品系
                case ProductTypes.ProductCocktail:
                case ProductTypes.ProductAssort:
                    // The master is fetched again on each call. Scaling its detail weights below
                    // changes only this object, which is then stored in ProductChild.
                    ProductMaster product = ProductMasterManager.GetProductMasterData(childProductId);
                    // Starts as the master's own type and may be replaced with Clone below.
                    dataRow["ChildProductType"] = product.ProductType;

                    // A cocktail is scaled only when SumWeith is neither 0 nor 1. For example,
                    // with SumWeith 2.5 a detail weight of 40 becomes 100 in
                    // product.ObjProductDetail, and the row is then marked with "・" and typed as
                    // Clone.
                    if (childProductType == ProductTypes.ProductCocktail && SumWeith != 0 && SumWeith != 1)
                    {//カクテル商品で重量変換してた本来表示
                        for(int i = 0;i<product.ObjProductDetail.Count;i++)
                        product.ObjProductDetail[i].Weight = product.ObjProductDetail[i].Weight * SumWeith;
                        dataRow["Allergy"] = "・";
                        dataRow["ChildProductType"] = ProductTypes.Clone;
                    } else
                    {
                        dataRow["Allergy"] = "";
                    }
                    dataRow["RowState"] = rowState;
                    dataRow["ProductId"] = productId;
                    dataRow["ChildProductId"] = product.ProductId;
                    dataRow["FoodId"] = 0;
                    dataRow["FoodNumber"] = product.ProductCode;
                    dataRow["FoodName"] = product.ProductName;
                    dataRow["FoodDisp"] = product.ProductDisp;
                    // Weight, cost and compounding rate start at 0 on product rows. Only food and
                    // additive rows get a weight from their detail in this method.
                    dataRow["CompoundingRate"] = 0;
                    dataRow["Weight"] = 0;
                    dataRow["Cost"] = 0;
                    dataRow["Origin"] = "";
                    dataRow["UsageName"] = "";
                    dataRow["Gmo"] = 0;
                    dataRow["DispOrder"] = 0;
                    dataRow["DispOrder1"] = 0;
                    dataRow["DispOrder2"] = 0;
                    dataRow["DispOrder3"] = 0;
                    dataRow["IsBottom"] = false;
                    dataRow["ProductLevel"] = nodeLevel;
                    dataRow["ProductChild"] = product;
                    dataRow["BaseWeight"] = 0;
                    dataRow["BaseCost"] = 0;
                    dataRow["UpdateDate"] = DBNull.Value;
                    dataRow["UpdateUser"] = "";
                    dataRow["AddDate"] = DBNull.Value;
                    dataRow["AddUser"] = "";

                    // Uses the same condition as the scaling branch above, so AnbunKbn is true
                    // exactly when the cocktail weights were scaled.
                    if (childProductType == ProductTypes.ProductCocktail && SumWeith != 0 && SumWeith != 1)
                    {//カクテル商品で重量変換してたら小分け処理
                        dataRow["AnbunKbn"] = true;
                    }
                    else
                    {//それ以外は小分け処理しない　カクテル商品商品で重量変換していない場合親から参照
                        dataRow["AnbunKbn"] = false;
                    }

                    dataRow["AnbunOya"] = 0;

                    // The row is added before its children are built, which gives depth-first
                    // order. For example, product P with details F1, Q (a product holding F3) and
                    // F2 gives the rows P, F1, Q, F3, F2.
                    ProductDataTable.Rows.Add(dataRow);

                    // The grid row is drawn at nodeLevel. Children are drawn one level deeper
                    // through the recursive calls below.
                    SetGridRow(dataRow, nodeLevel);

                    AddFoodList();

                    // These objects are new and empty, and nothing in this method fills them
                    // before they are stored on the row after the children have been built.
                    FoodIngredientTomato foodTomato = new FoodIngredientTomato();
                    FoodIngredientAmino foodAmino = new FoodIngredientAmino();
                    FoodIngredientFatty foodFatty = new FoodIngredientFatty();
                    FoodIngredientCar foodCar = new FoodIngredientCar();
                    List<FoodIngredientAllergy> foodAllergy = new List<FoodIngredientAllergy>();

                    // Every child is built by a recursive call at nodeLevel + 1 with the same
                    // SumWeith, so scaling reaches food rows at any depth. Detail types not listed
                    // in the switch are skipped.
                    foreach (ProductDetail pd in product.ObjProductDetail)
                    {
                        switch (pd.ChildProductType)
                        {
                            case ProductTypes.Product:
                            case ProductTypes.ProductCocktail:
                            case ProductTypes.ProductAssort:
                                AppendProductData(false, pd.ProductId, pd.DetailNo, pd.ChildProductType, pd.ChildProductId, pd.FoodId, pd.FoodNumber, nodeLevel + 1, SumWeith, RowStates.Unchanged);
                                break;

                            case ProductTypes.Clone:
                                AppendProductData(false, pd.ProductId, pd.DetailNo, pd.ChildProductType, pd.ChildProductId, pd.FoodId, pd.FoodNumber, nodeLevel + 1, SumWeith, RowStates.Unchanged);
                                break;

                            case ProductTypes.Foods:
                            case ProductTypes.Addtive:
                                AppendProductData(false, pd.ProductId, pd.DetailNo, pd.ChildProductType, pd.ChildProductId, pd.FoodId, pd.FoodNumber, nodeLevel + 1, SumWeith, RowStates.Unchanged);
                                break;
                        }
                    }
                    dataRow["FoodAllergy"] = foodAllergy;
                    dataRow["ReferenceTomato"] = foodTomato;
                    dataRow["ReferenceAmino"] = foodAmino;
                    dataRow["ReferenceFatty"] = foodFatty;
                    dataRow["ReferenceCar"] = foodCar;
                    dataRow["PerWeightTomato"] = new FoodIngredientTomato();
                    dataRow["PerWeightAmino"] = new FoodIngredientAmino();
                    dataRow["PerWeightFatty"] = new FoodIngredientFatty();
                    dataRow["PerWeightCar"] = new FoodIngredientCar();
                    break;

                // A clone row is always marked with "・" and AnbunKbn true. Its details are not
                // expanded, so it has no child rows here.
                case ProductTypes.Clone:
                    ProductMaster cln = ProductMasterManager.GetProductMasterData(childProductId);

                    dataRow["RowState"] = rowState;
                    dataRow["ProductId"] = productId;
                    dataRow["ChildProductType"] = ProductTypes.Clone;
                    dataRow["ChildProductId"] = cln.ProductId;
                    dataRow["FoodId"] = 0;
                    dataRow["FoodNumber"] = cln.ProductCode;
                    dataRow["FoodName"] = cln.ProductName;
                    dataRow["FoodDisp"] = cln.ProductDisp;
                    dataRow["Allergy"] = "・";
                    dataRow["CompoundingRate"] = 0;
                    dataRow["Weight"] = 0;
                    dataRow["Cost"] = 0;
                    dataRow["Origin"] = "";
                    dataRow["UsageName"] = "";
                    dataRow["Gmo"] = 0;
                    dataRow["DispOrder"] = 0;
                    dataRow["DispOrder1"] = 0;
                    dataRow["DispOrder2"] = 0;
                    dataRow["DispOrder3"] = 0;
                    dataRow["IsBottom"] = false;
                    dataRow["ProductLevel"] = nodeLevel;
                    dataRow["ProductChild"] = cln;
                    dataRow["BaseWeight"] = 0;
                    dataRow["BaseCost"] = 0;
                    dataRow["UpdateDate"] = DBNull.Value;
                    dataRow["UpdateUser"] = "";
                    dataRow["AddDate"] = DBNull.Value;
                    dataRow["AddUser"] = "";
                    dataRow["AnbunKbn"] = true;
                    dataRow["AnbunOya"] = 0;

                    ProductDataTable.Rows.Add(dataRow);

                    SetGridRow(dataRow, nodeLevel);

                    // As in the product branch, AddFoodList runs after the row is drawn and before
                    // the ingredient columns are set.
                    AddFoodList();

                    FoodIngredientTomato cloneFoodTomato = new FoodIngredientTomato();
                    FoodIngredientAmino cloneFoodAmino = new FoodIngredientAmino();
                    FoodIngredientFatty cloneFoodFatty = new FoodIngredientFatty();
                    FoodIngredientCar cloneFoodCar = new FoodIngredientCar();
                    List<FoodIngredientAllergy> cloneFoodAllergy = new List<FoodIngredientAllergy>();
                    dataRow["FoodAllergy"] = cloneFoodAllergy;
                    dataRow["ReferenceTomato"] = cloneFoodTomato;
                    dataRow["ReferenceAmino"] = cloneFoodAmino;
                    dataRow["ReferenceFatty"] = cloneFoodFatty;
                    dataRow["ReferenceCar"] = cloneFoodCar;
                    dataRow["PerWeightTomato"] = new FoodIngredientTomato();
                    dataRow["PerWeightAmino"] = new FoodIngredientAmino();
                    dataRow["PerWeightFatty"] = new FoodIngredientFatty();
                    dataRow["PerWeightCar"] = new FoodIngredientCar();
                    break;

                case ProductTypes.Foods:
                case ProductTypes.Addtive:
                    // Loads the detail by its parent productId and detailNo. AnbunKbn is forced to
                    // false for food rows.
                    ProductDetail detail = ProductDetailManager.GetProductDetailData(productId, detailNo);
                    detail.AnbunKbn = false;
                    // Any SumWeith other than 0 or 1 scales the weight and sets AnbunOya to 1. For
                    // example, SumWeith 3 turns a 20 g detail into 60 g.
                    if (SumWeith != 0 && SumWeith != 1)
                    {
                        detail.Weight = detail.Weight * SumWeith;
                        detail.AnbunOya = 1;
                    }
                    // Food data is looked up by type, id and number. The row's ChildProductType
                    // then comes from the food record and not from the argument.
                    FoodIngredient food = FoodIngredientManager.GetFoodIngredientData(childProductType, foodId, foodNumber);

                    dataRow["RowState"] = rowState;
                    dataRow["ProductId"] = productId;
                    dataRow["ChildProductType"] = food.ProductType;
                    dataRow["ChildProductId"] = 0;
                    dataRow["FoodId"] = food.FoodId;
                    dataRow["FoodNumber"] = food.FoodNumber;
                    dataRow["FoodName"] = food.FoodName;
                    dataRow["FoodDisp"] = food.FoodDisp;
                    // Shows "●" when the food's Allergy count is above 0 and stays blank
                    // otherwise.
                    dataRow["Allergy"] = food.Allergy > 0 ? "●" : "";
                    dataRow["CompoundingRate"] = 0;
                    // Weight is the possibly scaled detail weight. BaseWeight and BaseCost below
                    // come unchanged from the food master.
                    dataRow["Weight"] = detail.Weight;
                    dataRow["Cost"] = 0;
                    dataRow["Origin"] = food.Origin;
                    dataRow["UsageName"] = detail.UsageName;
                    dataRow["Gmo"] = food.Gmo;
                    dataRow["DispOrder"] = 0;
                    dataRow["DispOrder1"] = 0;
                    dataRow["DispOrder2"] = 0;
                    dataRow["DispOrder3"] = 0;
                    dataRow["IsBottom"] = false;
                    dataRow["ProductLevel"] = nodeLevel;
                    dataRow["ProductChild"] = null;
                    dataRow["BaseWeight"] = food.Weight;
                    dataRow["BaseCost"] = food.Cost;
                    dataRow["UpdateDate"] = detail.UpdateDate.ToObject();
                    dataRow["UpdateUser"] = detail.UpdateUser;
                    dataRow["AddDate"] = detail.AddDate.ToObject();
                    dataRow["AddUser"] = detail.AddUser;
                    dataRow["AnbunKbn"] = detail.AnbunKbn;
                    dataRow["AnbunOya"] = detail.AnbunOya;
                    dataRow["MajorClassificationId"] = food.MajorClassificationId;

                    // Each food or additive row gets its own weight editor, stored in
                    // ControlWeight.
                    GcNumber weight = GetEditorControlWeight();
                    dataRow["ControlWeight"] = weight;

                    // Only additives get a usage combo. Plain food rows leave ControlUsage unset.
                    if (childProductType == ProductTypes.Addtive)
                    {//添加物は使用基準を作る
                        GcComboBox comboUsage = GetEditorControlUsage();
                        comboUsage.Items.Clear();
                        // The first item is blank with sub item 0, so no usage needs to be chosen.
                        // Each usage of the food follows with its DispType as a sub item.
                        comboUsage.Items[comboUsage.Items.Add("")].SubItems.Add(0);
                        foreach (FoodAdditiveUsage tt in food.FoodUsage)
                        {
                            comboUsage.Items[comboUsage.Items.Add(tt.UsageName)].SubItems.Add(tt.DispType);
                        }
                        dataRow["ControlUsage"] = comboUsage;
                    }
                    ProductDataTable.Rows.Add(dataRow);

                    // A scaled row is drawn one level deeper and ProductLevel is changed to match.
                    // For example, a scaled food requested at level 1 ends up shown and stored at
                    // level 2.
                    if (detail.AnbunOya > 0)
                    {
                        SetGridRow(dataRow, nodeLevel + 1);
                        dataRow["ProductLevel"] = nodeLevel + 1;
                    }
                    else
                    {
                        SetGridRow(dataRow, nodeLevel);
                    }

                    AddFoodList();
                    // Food rows take their ingredient and allergy references straight from the
                    // food record, while the per-weight objects start empty.
                    dataRow["FoodAllergy"] = food.FoodAllergy;
                    dataRow["ReferenceTomato"] = food.FoodTomato;
                    dataRow["ReferenceAmino"] = food.FoodAmino;
                    dataRow["ReferenceFatty"] = food.FoodFatty;
                    dataRow["ReferenceCar"] = food.FoodCar;
                    dataRow["PerWeightTomato"] = new FoodIngredientTomato();
                    dataRow["PerWeightAmino"] = new FoodIngredientAmino();
                    dataRow["PerWeightFatty"] = new FoodIngredientFatty();
                    dataRow["PerWeightCar"] = new FoodIngredientCar();
                    break;
            }
            // Set on every call, recursive ones included, so adding any row marks the data as
            // changed.
            IsModified = true;
        }


        /// <summary>
        /// 空行の取得
        /// </summary>
        /// <returns>空行の行番号</returns>
        private int GetEmptyRow()
        {
            // Scans from the first row below the fixed header rows and returns the index of the
            // first empty row, or -1 if every row is filled.
            for (int i = flexFoodList.Rows.Fixed; i < flexFoodList.Rows.Count; i++)
            {
                if (IsEmptyRow(i))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 空行か判定
        /// </summary>
        /// <param name="row">行番号</param>
        /// <returns>結果</returns>
        private bool IsEmptyRow(int row)
        {
            // A row counts as empty when its ChildProductType cell equals the Int32 value 0.
            return flexFoodList.GetData(row, "ChildProductType").Equals(0);
        }

        /// <summary>
        /// 表示行か判定
        /// </summary>
        /// <param name="row">行番号</param>
        /// <returns>結果</returns>
        private bool IsVisibledRow(int row)
        {
            // Reads the IsVisible flag of the grid row, so callers can tell rows shown in the grid
            // from hidden ones.
            return flexFoodList.Rows[row].IsVisible;
        }
        #endregion

        private GrapeCity.Win.Editors.GcComboBox cmbProductGroup;
        private GrapeCity.Win.Editors.GcTextBox txtProductName;
        private GrapeCity.Win.Editors.GcTextBox txtProductCode;
        private GrapeCity.Win.Editors.GcTextBox txtProductDisp;
        /// <summary>
        /// A public settable property, so the owner of this control can replace the ingredient
        /// grids.
        /// </summary>
        public MeisterControls.UserControls.IngradientGrids ControlIngradientGrids { get; set; }
        private C1.Win.C1FlexGrid.C1FlexGrid flexNutrition;
        private GrapeCity.Win.Editors.GcShortcut Shortcut;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.ContextMenuStrip menuImageButton;
        private GrapeCity.Win.Buttons.GcLabel lblProductGroup;
        private GrapeCity.Win.Buttons.GcLabel lblProductName;
        private GrapeCity.Win.Buttons.GcLabel lblProductCode;
        private GrapeCity.Win.Buttons.GcLabel lblProductDisp;
        private GrapeCity.Win.Buttons.GcLabel lblProductKana;
        private GrapeCity.Win.Editors.GcTextBox txtProductKana;
        private GrapeCity.Win.Editors.GcTextBox txtSeller;
        private GrapeCity.Win.Editors.GcTextBox txtProcessor;
        private GrapeCity.Win.Editors.GcTextBox txtImporter;
        private GrapeCity.Win.Editors.GcTextBox txtManufacturer;
        private GrapeCity.Win.Editors.GcTextBox txtRecipe;
        private GrapeCity.Win.Buttons.GcLabel lblRecipe;
        private GrapeCity.Win.Editors.SymbolButton btnRemarks;
        private GrapeCity.Win.Editors.SymbolButton btnRecipe;
        private GrapeCity.Win.Editors.SymbolButton btnSeller;
        private GrapeCity.Win.Editors.SymbolButton btnProcessor;
        private GrapeCity.Win.Editors.SymbolButton btnImporter;
        private GrapeCity.Win.Editors.SymbolButton btnManufacturer;
        private GrapeCity.Win.Buttons.GcLabel lblRemarks;
        private System.Windows.Forms.ToolStripMenuItem menuItemImageRegist;
        private System.Windows.Forms.ToolStripMenuItem menuItemImageDelete;
        private GrapeCity.Win.Editors.SymbolButton symbolButton7;
        private GrapeCity.Win.Editors.SymbolButton symbolButton8;
        private GrapeCity.Win.Editors.GcTextBox gcTextBox3;
        private GrapeCity.Win.Editors.SymbolButton btnNutritionLeft;
        private GrapeCity.Win.Editors.SymbolButton btnNutritionRight;
        /// <summary>
        /// Public grid holding one row for each recipe row, read by index through GetEmptyRow,
        /// IsEmptyRow and IsVisibledRow.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid flexFoodList;
        public C1.Win.C1FlexGrid.C1FlexGrid flexFoodTotal;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton2;
        private System.Windows.Forms.ToolTip toolTip;
        private GrapeCity.Win.Editors.GcTextBox txtStorageProcedure;
        private GrapeCity.Win.Buttons.GcLabel lblStorageProcedure;
        private GrapeCity.Win.Buttons.GcCheckBox chkContaminationShow;
        private GrapeCity.Win.Editors.GcTextBox txtContaminationText;
        private GrapeCity.Win.Editors.GcTextBox txtRemarks;
        private GrapeCity.Win.Buttons.GcRadioButton btnExpirationSyohi;
        private GrapeCity.Win.Buttons.GcRadioButton btnExpirationSyomi;
        private GrapeCity.Win.Buttons.GcCheckBox chkExpirationDate;
        private GrapeCity.Win.Buttons.GcLabel gcLabel3;
        private GrapeCity.Win.Editors.GcNumber numCapacityValue;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton6;
        private GrapeCity.Win.Buttons.GcLabel lblLabelWeight;
        private GrapeCity.Win.Editors.GcTextBox txtLabelWeightText;
        private GrapeCity.Win.Editors.GcTextBox txtExpirationText;
        private GrapeCity.Win.Editors.GcNumber numLabelWeightValue;
        private GrapeCity.Win.Buttons.GcLabel lblLabelWeightUnit;
        private GrapeCity.Win.Editors.GcComboBox cmbCapacityUnit;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton3;
        private GrapeCity.Win.Containers.GcContainer gcContainer1;
        private GrapeCity.Win.Buttons.GcRadioButton radioImage4;
        private GrapeCity.Win.Buttons.GcRadioButton radioImage3;
        private GrapeCity.Win.Buttons.GcRadioButton radioImage2;
        private GrapeCity.Win.Buttons.GcRadioButton radioImage1;
        private GrapeCity.Win.Editors.GcDate txtCreationDate;
        private GrapeCity.Win.Editors.GcDate txtExpirationDate;
        private GrapeCity.Win.Buttons.GcDropDownButton btnImage;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton1;
        private System.Windows.Forms.ContextMenuStrip menuFoodList;
        private System.Windows.Forms.ToolStripMenuItem menuItemSort;
        private System.Windows.Forms.ToolStripMenuItem menuItemUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem menuItemDown;
        private System.Windows.Forms.ToolStripMenuItem menuItemTop;
        private System.Windows.Forms.ToolStripMenuItem menuItemBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private GrapeCity.Win.Editors.GcListBox lstCompany;
        private GrapeCity.Win.Editors.GcIme gcIme1;
        private GrapeCity.Win.Editors.DropDownButton btnDateF;
        private System.Windows.Forms.RadioButton radAssortment;
        private System.Windows.Forms.RadioButton radAssortment2;
        private GrapeCity.Win.Editors.GcComboBox cmbDspStandard;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton4;
        private System.Windows.Forms.PictureBox picImageOnline;
        private System.Windows.Forms.CheckBox chkCompoundingRate;
        private GrapeCity.Win.Editors.GcNumber numAllWhite;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton5;
        private GrapeCity.Win.Buttons.GcLabel lblAllWhite;
    }

}
