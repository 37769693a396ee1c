/*
 * Moves product assemblies between the database and a CSV file through the FlexControl grid, which
 * holds one record per row and names the record kind in column 0. Export walks each product chosen
 * in controlProductSelect1 depth-first, writing master, company, detail, food, analysis, allergy
 * and usage rows behind a version row, and saves the grid in code page 932. Import loads a file
 * into the same grid, builds an outline preview in flexFoodList with one line per product or food,
 * and marks each line Insert, Update or Excluded against the database. The user ticks root lines,
 * and btnImport_Click saves each chosen subtree in one transaction. It reads raw rows from
 * FlexControl through each preview line's RowIndex and writes newly saved ids back into those rows
 * before the rows that depend on them are saved. Both directions rely on the same column indices
 * and on the row order that export produces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

using AltaLor.Enums;
using AltaLor.Forms;
using AltaLor.Classes;
using AltaLor;
using MeisterControls.UserControls;

using C1.Win.C1FlexGrid;
using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;
using C1.C1Excel;

using Row = C1.Win.C1FlexGrid.Row;

namespace MeisterManagement.UserControls
{
    public partial class ProductCSV : UserControl
    {
        #region クラス定義

        // スタイルシート
        private class StyleNames
        {
            /// <summary>
            /// InitializeForm registers these names on flexFoodList, and ImportCsv picks one for
            /// each preview line from its product type. Padding lines get no style and keep the
            /// grid's normal look.
            /// </summary>
            public static readonly string Seihin = "Style.Seihin";
            public static readonly string Hanseihin = "Style.Hanseihin";
            public static readonly string Shikomihin = "Style.Shikomihin";
            public static readonly string Genzairyo = "Style.Genzairyo";
            public static readonly string Tenkabutsu = "Style.Tenkabutsu";
        }
        /// <summary>
        /// InitializeForm gives the style of the same name each of these colours as its BackColor,
        /// so the preview shades each line by its type.
        /// </summary>
        private class StyleColors
        {
            /// <summary>
            /// Products, half-products and prepped items share one background; foods and additives
            /// each have their own.
            /// </summary>
            public static readonly Color Seihin = Color.FromArgb(0xe0, 0xff, 0xff);
            public static readonly Color Hanseihin = Color.FromArgb(0xe0, 0xff, 0xff);
            public static readonly Color Shikomihin = Color.FromArgb(0xe0, 0xff, 0xff);
            public static readonly Color Genzairyo = Color.FromArgb(0xff, 0xff, 0xf0);
            public static readonly Color Tenkabutsu = Color.FromArgb(0xf0, 0xf0, 0xff);
        }

        // カラム名 （食品リスト）
        private class ColumnNameFood
        {
            /// <summary>
            /// Column names in flexFoodList as set in the designer's ColumnInfo. ProductType and
            /// ProductId map to the ChildProductType and ChildProductId columns. RowIndex holds the
            /// source row index in FlexControl.
            /// </summary>
            public const string Outline = "Outline";
            /// <summary>
            /// On a selectable root this holds true or false. Every other line holds null: child
            /// lines, padding lines and Excluded roots. flexFoodList_CellChecked and
            /// btnImport_Click both depend on that split.
            /// </summary>
            public const string Regist = "Regist";
            /// <summary>
            /// CheckFoodList fills this text for roots, and flexFoodList_CellChecked rewrites it
            /// each time a root's checkbox is toggled.
            /// </summary>
            public const string RegistMessage = "RegistMessage";

            /// <summary>
            /// A null here marks a padding line. The loops in btnImport_Click,
            /// flexFoodList_CellChecked and AdjustFoodList each stop at the first such line.
            /// </summary>
            public const string ProductLevel = "ProductLevel";
            /// <summary>
            /// Product lines take it from their own ProductMaster row. Food and additive lines take
            /// it from the ProductDetail row just before them in the file.
            /// </summary>
            public const string ProductType = "ChildProductType";
            public const string ProductId = "ChildProductId";
            /// <summary>
            /// ImportCsv leaves this blank on product lines, so only food and additive lines show a
            /// food id.
            /// </summary>
            public const string FoodId = "FoodId";
            /// <summary>
            /// On product lines this holds the product code, and on food lines the food number.
            /// CheckFoodList reads it as the lookup key for both kinds.
            /// </summary>
            public const string FoodNumber = "FoodNumber";
            public const string FoodName = "FoodName";
            public const string FoodDisp = "FoodDisp";
            public const string Allergy = "Allergy";
            public const string CompoundingRate = "CompoundingRate";
            /// <summary>
            /// Filled only on food and additive lines, with the weight from the ProductDetail row
            /// that links the food to its parent.
            /// </summary>
            public const string Weight = "Weight";
            public const string Cost = "Cost";
            public const string Origin = "Origin";
            public const string UsageName = "UsageName";
            /// <summary>
            /// On food lines this shows the FoodMaster row's value through the integer DataMap that
            /// InitializeForm attaches to this column.
            /// </summary>
            public const string Gmo = "Gmo";
            public const string DispOrder = "DispOrder";

            /// <summary>
            /// This is each preview line's pointer into FlexControl. btnImport_Click uses it to
            /// reach the raw row, and from there the company, detail and analysis rows at fixed
            /// offsets around it.
            /// </summary>
            public const string RowIndex = "RowIndex";

            /// <summary>
            /// Holds a boxed ImportStateEnum written by CheckFoodList. btnImport_Click and
            /// flexFoodList_CellChecked unbox it directly, so anything else stored here would fail
            /// their casts.
            /// </summary>
            public const string ImportState = "ImportState";
            public const string ImportMessage = "ImportMessage";
            /// <summary>
            /// Set only on lines that CheckFoodList rejects for a missing code or number.
            /// flexFoodList_GetCellErrorInfo turns it into the text of the grid's error icon.
            /// </summary>
            public const string ImportError = "ImportError";
        }

        // カラム位置
        private class ColumnIndexProductMaster
        {
            /// <summary>
            /// Column positions of each record kind in the CSV. Column 0 always holds the kind
            /// name, and Max is the column count of that layout. Export writes and import reads by
            /// these same indices, so a change here changes the file format that CsvVersion
            /// identifies.
            /// </summary>
            public const int TableName = 0;
            /// <summary>
            /// ImportCsv also reads this column as the outline level of the preview line, so a root
            /// product written at level 0 shows as a top node.
            /// </summary>
            public const int ProductLevel = 1;
            /// <summary>
            /// Carries the id from the database that exported the file. RegistProductMaster never
            /// reads it; it takes the id from 0 on insert or from a lookup by code on update.
            /// </summary>
            public const int ProductId = 2;
            /// <summary>
            /// Chooses the preview style in ImportCsv and the type test in CheckFoodList.
            /// </summary>
            public const int ProductType = 3;
            /// <summary>
            /// This is the lookup key. CheckFoodList tests whether the code already exists, and
            /// RegistProductMaster finds the id to overwrite by it.
            /// </summary>
            public const int ProductCode = 4;
            public const int ProductName = 5;
            public const int ProductDisp = 6;
            public const int ProductKana = 7;
            public const int ProductGroup = 8;
            /// <summary>
            /// An empty cell here leaves CreationDate at its default on import, and ExpirationDate
            /// is handled the same way.
            /// </summary>
            public const int CreationDate = 9;
            public const int ExpirationType = 10;
            public const int ExpirationDate = 11;
            public const int ExpirationText = 12;
            public const int CapacityValue = 13;
            public const int CapacityUnit = 14;
            public const int ContaminationShow = 15;
            public const int ContaminationText = 16;
            public const int StorageProcedure = 17;
            public const int LabelWeightText = 18;
            public const int LabelWeightValue = 19;
            /// <summary>
            /// btnImport_Click writes the saved company ids into positions 20 to 23 by literal
            /// number. Moving any of these four constants means changing those writes as well.
            /// </summary>
            public const int SellerId = 20;
            public const int ProcessorId = 21;
            public const int ImporterId = 22;
            public const int ManufacturerId = 23;
            public const int Label = 24;
            public const int Recipe = 25;
            public const int Remarks = 26;
            /// <summary>
            /// ExportCsv passes this with the other layouts' Max values to size FlexControl's
            /// columns.
            /// </summary>
            public const int Max = 27;
        }
        private class ColumnIndexProductDetail
        {
            /// <summary>
            /// ProductDetail rows link a parent (ProductId) to a child product (ChildProductId) or
            /// to a food (FoodId, FoodNumber).
            /// </summary>
            public const int TableName = 0;
            public const int ProductLevel = 1;
            /// <summary>
            /// btnImport_Click writes the parent's newly saved id into column 2 by literal index,
            /// so this position must stay at 2.
            /// </summary>
            public const int ProductId = 2;
            /// <summary>
            /// Copied unchanged into the detail that RegistProductDetail inserts.
            /// </summary>
            public const int DetailNo = 3;
            /// <summary>
            /// ImportCsv carries this forward to the next FoodMaster line as its type, because the
            /// food layout has no type column.
            /// </summary>
            public const int ChildProductType = 4;
            /// <summary>
            /// For a product child this is overwritten with the child's newly saved id by literal
            /// index 5. For a food or additive child it keeps the file's value.
            /// </summary>
            public const int ChildProductId = 5;
            /// <summary>
            /// For food and additive children, btnImport_Click overwrites this with the food id
            /// that RegistFoodMaster returned, using literal index 6.
            /// </summary>
            public const int FoodId = 6;
            public const int FoodNumber = 7;
            public const int Weight = 8;
            public const int UsageName = 9;
            public const int Gmo = 10;
            public const int DispOrder = 11;
            public const int Max = 12;
        }
        private class ColumnIndexCompany
        {
            /// <summary>
            /// Company rows follow their ProductMaster row. Column 0 holds CompanySeller,
            /// CompanyProcessor, CompanyImporter or CompanyManufacturer rather than one fixed name.
            /// </summary>
            public const int TableName = 0;
            /// <summary>
            /// Written on export, but RegistCompanyMaster never reads it; the company to update is
            /// found by code instead.
            /// </summary>
            public const int CompanyId = 1;
            /// <summary>
            /// When this is empty, RegistCompanyMaster skips the lookup and inserts a new company
            /// each time the row is saved.
            /// </summary>
            public const int CompanyCode = 2;
            public const int CompanyName = 3;
            public const int CompanyKana = 4;
            public const int PostNo = 5;
            public const int Address1 = 6;
            public const int Address2 = 7;
            /// <summary>
            /// The four role flags are read back with Convert.ToBoolean, so they must hold text
            /// that it accepts, as exported bools do.
            /// </summary>
            public const int IsSeller = 8;
            public const int IsProcessor = 9;
            public const int IsImporter = 10;
            public const int IsManufacturer = 11;
            public const int ManufacturerNo = 12;
            public const int Remarks = 13;
            public const int Max = 14;
        }
        private class ColumnIndexFood
        {
            /// <summary>
            /// FoodMaster rows carry their tree level at column 1, like ProductMaster rows, but no
            /// product type.
            /// </summary>
            public const int TableName = 0;
            /// <summary>
            /// Export writes the owning product's level plus one here, and ImportCsv uses it both
            /// as the stored level and as the outline depth of the food line.
            /// </summary>
            public const int ProductLevel = 1;
            /// <summary>
            /// Saving never reads this value. RegistFoodMaster starts from 0 for an insert, or
            /// looks the id up by type and number for an update.
            /// </summary>
            public const int FoodId = 2;
            /// <summary>
            /// Serves both as the key for CheckFoodList's existence test and as the key for the
            /// update lookup in RegistFoodMaster.
            /// </summary>
            public const int FoodNumber = 3;
            public const int FoodName = 4;
            public const int FoodDisp = 5;
            public const int IngredientName = 6;
            public const int Furigana = 7;
            public const int Origin = 8;
            public const int MajorClassificationId = 9;
            public const int MinorClassificationId = 10;
            public const int ScrappageRate = 11;
            public const int WeightChangeRate = 12;
            public const int Weight = 13;
            public const int Cost = 14;
            /// <summary>
            /// Shown in the preview through the Gmo DataMap. RegistFoodMaster reads it with
            /// Convert.ToInt32, so it must hold a whole number.
            /// </summary>
            public const int Gmo = 15;
            public const int Bikou = 16;
            public const int Source = 17;
            public const int NotUse = 18;
            public const int Max = 19;
        }
        private class ColumnIndexTomato
        {
            /// <summary>
            /// Tomato, Amino, Fatty and Car rows all keep FoodId at 1 and FoodNumber at 2. Import
            /// overwrites column 1 with the saved food id.
            /// </summary>
            public const int TableName = 0;
            public const int FoodId = 1;
            /// <summary>
            /// Copied unchanged into the analysis record. Only the id in column 1 is rewritten on
            /// import.
            /// </summary>
            public const int FoodNumber = 2;
            public const int Calorie = 3;
            public const int CalorieKJ = 4;
            public const int Moisture = 5;
            public const int Protein = 6;
            public const int Fat = 7;
            public const int CarboHydrate = 8;
            public const int Ash = 9;
            public const int Sodium = 10;
            public const int Potassium = 11;
            public const int Calcium = 12;
            public const int Magnesium = 13;
            public const int Phosphorus = 14;
            public const int Iron = 15;
            public const int Zinc = 16;
            public const int Copper = 17;
            public const int Retinol = 18;
            public const int Carotin = 19;
            public const int RetinolEquivalance = 20;
            public const int VitaminD = 21;
            public const int VitaminK = 22;
            public const int VitaminB1 = 23;
            public const int VitaminB2 = 24;
            public const int Niacin = 25;
            public const int NiacinEquivalent = 26;
            public const int VitaminB6 = 27;
            public const int VitaminB12 = 28;
            public const int FolicAcid = 29;
            public const int PantothenicAcid = 30;
            public const int VitaminC = 31;
            public const int FattyAcidSaturation = 32;
            public const int FattyAcidMonobalency = 33;
            public const int FattyAcidPolyvalence = 34;
            public const int Cholestrol = 35;
            public const int DietaryFiberGross = 36;
            public const int HighDietaryFiberWaterSolubility = 37;
            public const int LowDietaryFiberWaterSolubility = 38;
            public const int DietaryFiberInsolubility = 39;
            public const int SaltSuitableQuantity = 40;
            public const int Manganese = 41;
            public const int GreenAndYellowVegetableFlag = 42;
            public const int Flag1 = 43;
            public const int Flag2 = 44;
            public const int Flag3 = 45;
            public const int Flag4 = 46;
            public const int Flag5 = 47;
            public const int Comment1 = 48;
            public const int Comment2 = 49;
            public const int CarotinAlpha = 50;
            public const int CarotinBeta = 51;
            public const int Criptokisantin = 52;
            public const int BetaCarotinEquivalence = 53;
            public const int TocopherolAlpha = 54;
            public const int TocopherolBeta = 55;
            public const int TocopherolGamma = 56;
            public const int TocopherolDelta = 57;
            public const int AminoAcidProtein = 58;
            public const int Triacylglycerol = 59;
            public const int Iodine = 60;
            public const int Selenium = 61;
            public const int Chromium = 62;
            public const int Moriputen = 63;
            public const int Piochin = 64;
            public const int Choavlm = 65;
            public const int Alc = 66;
            public const int Nitra = 67;
            public const int Thebrn = 68;
            public const int Caffn = 69;
            public const int Tan = 70;
            public const int Polyphent = 71;
            public const int Aceac = 72;
            public const int CookingOil = 73;
            public const int Oa = 74;
            public const int WeightChange = 75;
            public const int Max = 76;
        }
        private class ColumnIndexAmino
        {
            public const int TableName = 0;
            public const int FoodId = 1;
            public const int FoodNumber = 2;
            public const int Protein = 3;
            public const int Isoleucine = 4;
            public const int Leucine = 5;
            public const int Lysine = 6;
            public const int Methionine = 7;
            public const int Cysteine = 8;
            public const int SulfurAminoAcidTotal = 9;
            public const int Phenylalanine = 10;
            public const int Thyrosin = 11;
            public const int AromaticAminoAcidTotal = 12;
            public const int Threonine = 13;
            public const int Triptophan = 14;
            public const int Valine = 15;
            public const int Histidine = 16;
            public const int Arginine = 17;
            public const int Alanine = 18;
            public const int AsparticAcid = 19;
            public const int GlutamicAcid = 20;
            public const int Glycine = 21;
            public const int Proline = 22;
            public const int Ceric = 23;
            public const int Moisture = 24;
            public const int AminoAcidProtein = 25;
            public const int AminoAcidTotal = 26;
            public const int Ammonia = 27;
            public const int SurplusAmmonia = 28;
            public const int Hydroxyproline = 29;
            public const int Max = 30;
        }
        private class ColumnIndexFatty
        {
            public const int TableName = 0;
            public const int FoodId = 1;
            public const int FoodNumber = 2;
            /// <summary>
            /// RegistFoodFatty reads every acid column from here to N6polyvalent as a double.
            /// </summary>
            public const int ButyricAcid = 3;
            public const int HexanoicAcid = 4;
            public const int OctanoicAcid = 5;
            public const int DecanoicAcid = 6;
            public const int DecenoicAcid = 7;
            public const int LauricAcid = 8;
            public const int MyristicAcid = 9;
            public const int MyristoleicAcid = 10;
            public const int PentaDecanoicAcid = 11;
            public const int Ant150 = 12;
            public const int PentaDecenoicAcid = 13;
            public const int PalmiticAcid = 14;
            public const int Iso160 = 15;
            public const int PalmetoleicAcid = 16;
            public const int Hexadecatrienoicacid = 17;
            public const int HeptadecanoicAcid = 18;
            public const int Ant170 = 19;
            public const int HeptadecenoicAcid = 20;
            public const int StearicAcid = 21;
            public const int OleicAcid = 22;
            public const int LinoleicAcid = 23;
            public const int Linolenicacid = 24;
            public const int ylinolenicAcid = 25;
            public const int OctadecatetraenoicAcid = 26;
            public const int ArachicAcid = 27;
            public const int IcosenoicAcid = 28;
            public const int IcosadienoicAcid = 29;
            public const int IcosatrienoicAcid = 30;
            public const int IcosatrienoicAcidn3 = 31;
            public const int IcosatetraenoicAcid = 32;
            public const int ArachidonicAcid = 33;
            public const int IcosapentaenoicAcid = 34;
            public const int BehenicAcid = 35;
            public const int DocosenoicAcid = 36;
            public const int DocosadienoicAcid = 37;
            public const int DocosapentaenoicAcidn3 = 38;
            public const int DocosapentaenoicAcidn6 = 39;
            public const int DocosahexaenoicAcid = 40;
            public const int LignocericAcid = 41;
            public const int TetracosenoicAcid = 42;
            public const int HeptanoicAcid = 43;
            public const int TridecanoicAcid = 44;
            public const int HexadecadienoicAcid = 45;
            public const int HexadecatetraenoicAcid = 46;
            public const int HenicosapentaenoicAcidn3 = 47;
            public const int DocosatetraenoicAcid = 48;
            public const int N3polyvalent = 49;
            public const int N6polyvalent = 50;
            public const int Max = 51;
        }
        private class ColumnIndexCar
        {
            public const int TableName = 0;
            public const int FoodId = 1;
            public const int FoodNumber = 2;
            /// <summary>
            /// RegistFoodCar reads each value from Water through OaTotal as a double.
            /// </summary>
            public const int Water = 3;
            public const int Choavlm = 4;
            public const int Starch = 5;
            public const int Glus = 6;
            public const int Frus = 7;
            public const int Gals = 8;
            public const int Sucs = 9;
            public const int Mals = 10;
            public const int Lacs = 11;
            public const int Tres = 12;
            public const int ChoavlTotal = 13;
            public const int Sortl = 14;
            public const int Mantl = 15;
            public const int Forac = 16;
            public const int Aceac = 17;
            public const int Glyclac = 18;
            public const int Lacac = 19;
            public const int Glucac = 20;
            public const int Oxalac = 21;
            public const int Malonicac = 22;
            public const int Sucac = 23;
            public const int Fumac = 24;
            public const int Malac = 25;
            public const int Tarac = 26;
            public const int Gluakac = 27;
            public const int Citac = 28;
            public const int Salac = 29;
            public const int Pchouac = 30;
            public const int Caffac = 31;
            public const int Ferac = 32;
            public const int Chlrac = 33;
            public const int Quinac = 34;
            public const int Orotic = 35;
            public const int OaTotal = 36;
            public const int Max = 37;
        }
        private class ColumnIndexAllergy
        {
            public const int TableName = 0;
            /// <summary>
            /// A food can have any number of allergy rows after its FoodMaster row. Each one is
            /// inserted separately, in file order.
            /// </summary>
            public const int FoodId = 1;
            public const int AllergyCategory = 2;
            public const int Max = 3;
        }
        private class ColumnIndexUsage
        {
            public const int TableName = 0;
            /// <summary>
            /// On import the food id here is replaced, while UsageNo and UsageName pass through
            /// unchanged.
            /// </summary>
            public const int FoodId = 1;
            public const int UsageNo = 2;
            public const int UsageName = 3;
            public const int Max = 4;
        }

        // インポート状態
        enum ImportStateEnum
        {
            /// <summary>
            /// Excluded rows cannot be saved and show no checkbox. Insert saves a new record.
            /// Update overwrites the record found by code or number.
            /// </summary>
            Excluded = 0,
            /// <summary>
            /// Chosen when the code or number is not found in the database, and for every product
            /// line below the root, whether or not its code exists.
            /// </summary>
            Insert = 1,
            /// <summary>
            /// Makes RegistProductMaster and RegistFoodMaster look up the existing id and clear
            /// that record's dependent rows before saving over it.
            /// </summary>
            Update = 2,
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Must be the first cell of the file, and any other value fails the import. Exported files
        /// always carry this exact text.
        /// </summary>
        private const string CsvVersion = "V1.0 A02 CSV";

        // 表示行数
        private const int MaxShowCount = 25;

        /// <summary>
        /// Set in InitializeForm from radioImport's designer colour.
        /// </summary>
        Color BackColorButtonNormal;
        /// <summary>
        /// This lighter shade of the normal colour is painted on whichever radio button is checked,
        /// and the other button returns to the normal colour.
        /// </summary>
        Color BackColorButtonActive;

        /// <summary>
        /// Updated by foodProduct_NoticeProductTypeChanged. It names the default export file and
        /// appears in the save message.
        /// </summary>
        private string ProductTypeName = "";

        #endregion

        #region プロパティ


        #endregion

        #region コンストラクタ・デストラクタ

        // コンストラクタ
        public ProductCSV()
        {
            // InitializeForm uses the controls that InitializeComponent creates, so it must run
            // second.
            InitializeComponent();

            InitializeForm();
        }

        #endregion

        #region メソッド(Public)


        #endregion

        #region メソッド(Public & Override)


        #endregion

        #region メソッド(Private：イベント系)

        // FormBase オンロード処理
        private void ProductCSV_Load(object sender, EventArgs e)
        {
            // radioImport has AutoCheck off, so this click goes through radioControl_Click, which
            // checks it; CheckedChanged then shows the import container.
            radioImport.PerformClick();

        }

        // フォームの初期化
        private void InitializeForm()
        {
            // コントロールの背景色
            BackColorButtonNormal = radioImport.BackColor;
            // Captured before any radio is checked, so radioImport's designer colour serves as the
            // normal colour for both buttons.
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);

            // ボタンの無効時の色
            btnImport.DisabledForeColor = Color.Gray;

            // FlexGrid（食品一覧）の初期化
            flexFoodList.ShowErrors = true;  // エラーアイコン
            // The tree lines and expand symbols are drawn in the Outline column.
            flexFoodList.Tree.Column = flexFoodList.Cols[ColumnNameFood.Outline].Index;
            // Sets the indent step for each outline level in the Outline column.
            flexFoodList.Tree.Indent = 16;
            // Shows expand and collapse symbols with connecting lines. Collapsing a node raises
            // flexFoodList_AfterCollapse, which re-pads the grid.
            flexFoodList.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines;
            flexFoodList.Tree.LineColor = Color.Black;
            flexFoodList.Tree.LineStyle = DashStyle.Dash;
            // スタイル
            flexFoodList.Styles.Add(StyleNames.Seihin);
            // The other four styles are based on Normal, while Seihin is added by name alone. All
            // five then get their own colour and the same image alignment below.
            flexFoodList.Styles.Add(StyleNames.Hanseihin, flexFoodList.Styles.Normal);
            flexFoodList.Styles.Add(StyleNames.Shikomihin, flexFoodList.Styles.Normal);
            flexFoodList.Styles.Add(StyleNames.Genzairyo, flexFoodList.Styles.Normal);
            flexFoodList.Styles.Add(StyleNames.Tenkabutsu, flexFoodList.Styles.Normal);
            flexFoodList.Styles[StyleNames.Seihin].BackColor = StyleColors.Seihin;
            flexFoodList.Styles[StyleNames.Hanseihin].BackColor = StyleColors.Hanseihin;
            flexFoodList.Styles[StyleNames.Shikomihin].BackColor = StyleColors.Shikomihin;
            flexFoodList.Styles[StyleNames.Genzairyo].BackColor = StyleColors.Genzairyo;
            flexFoodList.Styles[StyleNames.Tenkabutsu].BackColor = StyleColors.Tenkabutsu;
            // Scale makes any image in a styled cell fit the cell's size.
            flexFoodList.Styles[StyleNames.Seihin].ImageAlign = ImageAlignEnum.Scale;
            flexFoodList.Styles[StyleNames.Hanseihin].ImageAlign = ImageAlignEnum.Scale;
            flexFoodList.Styles[StyleNames.Shikomihin].ImageAlign = ImageAlignEnum.Scale;
            flexFoodList.Styles[StyleNames.Genzairyo].ImageAlign = ImageAlignEnum.Scale;
            flexFoodList.Styles[StyleNames.Tenkabutsu].ImageAlign = ImageAlignEnum.Scale;
            // 空行
            CellRange c = flexFoodList.GetCellRange(0, flexFoodList.Cols[ColumnNameFood.Regist].Index, 0, flexFoodList.Cols[ColumnNameFood.RegistMessage].Index);
            // Row 0 cells from Regist through RegistMessage form one header cell that shows the
            // RegistMessage caption.
            c.Data = flexFoodList.GetData(0, ColumnNameFood.RegistMessage);
            // Using the Fixed style's font makes the merged cell look like the rest of the header
            // row.
            c.StyleNew.Font = flexFoodList.Styles.Fixed.Font;
            c.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            flexFoodList.MergedRanges.Add(c);
            // Custom merging is required for MergedRanges to take effect, and it replaces the
            // designer's RestrictRows.
            flexFoodList.AllowMerging = AllowMergingEnum.Custom;
            // Removes the designer's rows, keeping only the fixed header rows.
            flexFoodList.Rows.Count = flexFoodList.Rows.Fixed;

            // Pads the grid to MaxShowCount empty rows before any file is loaded.
            AdjustFoodList(flexFoodList);

            // テーブル値
            Hashtable gmoDataMap = new Hashtable();
            // Gmo cells hold 0 to 3 and display the mapped text; 0 displays blank.
            gmoDataMap.Add(0, "");
            gmoDataMap.Add(1, "なし");
            gmoDataMap.Add(2, "あり");
            gmoDataMap.Add(3, "不分別");
            Column gmoColumn = flexFoodList.Cols[ColumnNameFood.Gmo];
            // The Int32 type makes the stored values match the integer keys of the map.
            gmoColumn.DataType = typeof(Int32);
            // With this map, a food line whose Gmo cell holds 2 displays the text mapped to 2,
            // while the cell still holds the integer.
            gmoColumn.DataMap = gmoDataMap;

            // 商品選択
            controlProductSelect1.NoticeProductTypeChanged += new ProductSelect.NoticeProductTypeChangedHandler(foodProduct_NoticeProductTypeChanged);
            // Keeps ProductTypeName in step with the product type chosen in the selector, so
            // export file names and messages follow it.
            controlProductSelect1.NoticeProductSelectedChanged += new ProductSelect.NoticeProductSelectedChangedHandler(foodProduct_NoticeProductSelectedChanged);
            // Called directly so ProductTypeName has a value before controlProductSelect1 raises
            // its first event.
            foodProduct_NoticeProductTypeChanged(1, "製品");
            foodProduct_NoticeProductSelectedChanged(0);
        }

        // コンボボックスがクリックされた時
        private void editorCombo_Click(object sender, EventArgs e)
        {
            // sender must be a SymbolButton whose Parent is a GcComboBox; any other sender throws
            // InvalidCastException.
            SymbolButton btn = (SymbolButton)sender;
            GcComboBox editor = (GcComboBox)btn.Parent;
            // Opens the combo box's drop-down list from the symbol button that raised the click.
            editor.Drop();
        }

        // ラジオボタンの前処理
        private void radioControl_Click(object sender, EventArgs e)
        {
            // radioImport and radioExport share this handler. The sender is compared with each of
            // them to decide which one to check.
            GcRadioButton radio = (GcRadioButton)sender;
            // A click on the button that is already checked changes nothing. Otherwise both
            // buttons are set, so exactly one is checked.
            if (radio.Checked)
            {
                return;
            }
            else
            {
                // Each button whose Checked value changes raises radioControl_CheckedChanged,
                // which repaints it and switches the visible container.
                radioImport.Checked = radio.Equals(radioImport);
                radioExport.Checked = radio.Equals(radioExport);
                // Neither button keeps a tab stop after a switch, so tabbing through the control
                // passes over both.
                radioImport.TabStop = false;
                radioExport.TabStop = false;
            }
        }

        // ラジオボタンがチェックされた時
        private void radioControl_CheckedChanged(object sender, EventArgs e)
        {
            GcRadioButton radio = (GcRadioButton)sender;
            // Visibility depends on the control Name strings, so the names radioImport and
            // radioExport must match the designer.
            if (radio.Checked)
            {
                // 背景色
                radio.BackColor = BackColorButtonActive;
                // コンテナの表示・非表示
                containerImport.Visible = radio.Name.Equals("radioImport");
                // The two names differ, so after a check exactly one of containerImport and
                // containerExport is visible.
                containerExport.Visible = radio.Name.Equals("radioExport");
            }
            else
            {
                // 背景色
                radio.BackColor = BackColorButtonNormal;
            }
        }

        // ファイル選択ボタンがクリックされた時
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            // Trial builds stop here before the file dialog opens.
            if (NMService.IsTrial)
            { 
                // The message has only an OK button, and the method returns before FlexControl or
                // the preview is touched.
                MessageBoxEx.Show("この機能は、体験版では利用できません。", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation, 
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // The dialog starts in the user's documents folder and selects the .csv filter first.
            // RestoreDirectory puts the working directory back after the dialog closes.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "ファイルを開く";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = "CSVファイルファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.Multiselect = false;
            dlg.ShowHelp = false;
            dlg.RestoreDirectory = true;
            // Cancelling the dialog leaves the current preview, path label and FlexControl
            // contents as they were.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // ImportCsv reloads FlexControl from this file and rebuilds the whole preview,
                // replacing any earlier one.
                ImportCsv(dlg.FileName);
            }
        }

        // 取込ボタンがクリックされた時
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Button2 makes Cancel the default, so pressing Enter does not start the save.
            if (MessageBoxEx.Show("指定された組立情報の登録を行います。\r\n\r\nよろしいですか？", 
                                MessageBoxButtons.OKCancel, 
                                MessageBoxIcon.Asterisk, 
                                MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancelling here leaves the database and both grids untouched.
                return;
            }

            // Every checked product is saved inside this one transaction. Any exception rolls back
            // every product already saved in this run, including a conversion failure on a single
            // CSV cell.
            DBService.BeginTrans();

            try
            {
                // Carries the root row's Regist choice to the rows that follow it. It is read
                // again only at the next level-0 row, so a root's checkbox decides for its whole
                // subtree.
                bool flagSeihin = false;
                // Holds the id saved at each tree level, so a child finds its parent's new id at
                // newProductId[level - 1]. This works because a parent row always comes before its
                // children in list order. Product rows must stay within levels 0 to 2; a deeper
                // level raises an exception inside the try and rolls back the run.
                int[] newProductId = new int[3];

                // 一覧表示と同じCSVを読み込み
                // 行のループ
                for (int iFlexFoodListRowIndex = flexFoodList.Rows.Fixed; iFlexFoodListRowIndex < flexFoodList.Rows.Count; iFlexFoodListRowIndex++)
                {
                    // 製品階層の取得 無ければ処理終了
                    if (flexFoodList.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductLevel) == null)
                    {
                        // Padding rows appended by AdjustFoodList carry no ProductLevel, so the
                        // first one marks the end of the imported rows.
                        break;
                    }
                    // This level also indexes newProductId below, both to store this row's saved
                    // id and to read its parent's id at level - 1.
                    int productLevel = Convert.ToInt32(flexFoodList.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductLevel));

                    // 製品選択がチェックされていれば、登録を行う
                    if (productLevel == 0)
                    {
                        // An Excluded root holds a null Regist, which Convert.ToBoolean reads as
                        // false, so neither it nor its subtree is saved.
                        flagSeihin = Convert.ToBoolean(flexFoodList.GetData(iFlexFoodListRowIndex, ColumnNameFood.Regist));
                    }
                    if (flagSeihin)
                    {
                        // This is the index of the row's source line in FlexControl, recorded by
                        // ImportCsv. All saving reads the raw CSV row there, not the preview
                        // cells.
                        int rowIndex = Convert.ToInt32(flexFoodList.GetData(iFlexFoodListRowIndex, ColumnNameFood.RowIndex));

                        // 製品階層のみ、リストのImportStateを使用
                        int childProductType = Convert.ToInt32(flexFoodList.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductType));
                        // The unboxing cast needs the boxed ImportStateEnum that CheckFoodList
                        // stored. Excluded rows only sit under an Excluded root, and CheckFoodList
                        // gives such a root no checkbox, so flagSeihin stays false for them.
                        ImportStateEnum listImportState = (ImportStateEnum)flexFoodList.GetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState);
                        // A root saves only its companies and its own master. It has no
                        // ProductDetail row, because nothing in the file links it to a parent.
                        if (productLevel.Equals(0))     // 製品階層
                        {
                            switch (childProductType)
                            {
                                case ProductTypes.Seihin:
                                case ProductTypes.Hanseihin:
                                case ProductTypes.Shikomihin:
                                    /* 製品,半製品,仕込み品*/
                                    // 関連のある会社情報を先に登録する
                                    for (int iFlexControlRowIndex = rowIndex + 1; iFlexControlRowIndex < FlexControl.Rows.Count; iFlexControlRowIndex++)
                                    {
                                        // 会社マスタ
                                        if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanySeller"))
                                        {
                                            // Columns 20 to 23 are SellerId, ProcessorId,
                                            // ImporterId and ManufacturerId in
                                            // ColumnIndexProductMaster. The saved company id
                                            // replaces the exported one there before
                                            // RegistProductMaster reads the row, which is why
                                            // companies are saved first.
                                            FlexControl.SetData(rowIndex, 20, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanyProcessor"))
                                        {
                                            FlexControl.SetData(rowIndex, 21, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanyImporter"))
                                        {
                                            FlexControl.SetData(rowIndex, 22, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanyManufacturer"))
                                        {
                                            FlexControl.SetData(rowIndex, 23, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else
                                        {
                                            // Company rows sit directly after their ProductMaster
                                            // row, so the first row of any other kind ends the
                                            // scan. A product with no companies stops here at
                                            // once.
                                            break;
                                        }
                                    }

                                    // 製品マスタ
                                    newProductId[productLevel] = RegistProductMaster(listImportState, FlexControl.Rows[rowIndex]);
                                    break;
                                case ProductTypes.Genzairyo:
                                    /* 食品*/
                                    break;
                                case ProductTypes.Tenkabutsu:
                                    /* 添加物 なし*/
                                    break;
                            }
                        }
                        else    // 製品階層以外
                        {
                            // Only the food and additive branch sets this, with the food id that
                            // RegistFoodMaster returns.
                            int productId = 0;
                            switch (childProductType)
                            {
                                case ProductTypes.Seihin:
                                case ProductTypes.Hanseihin:
                                case ProductTypes.Shikomihin:
                                    /* 製品,半製品,仕込み品*/
                                    // 関連のある会社情報を先に登録する
                                    for (int iFlexControlRowIndex = rowIndex + 1; iFlexControlRowIndex < FlexControl.Rows.Count; iFlexControlRowIndex++)
                                    {
                                        // 会社マスタ
                                        if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanySeller"))
                                        {
                                            FlexControl.SetData(rowIndex, 20, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanyProcessor"))
                                        {
                                            FlexControl.SetData(rowIndex, 21, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanyImporter"))
                                        {
                                            FlexControl.SetData(rowIndex, 22, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("CompanyManufacturer"))
                                        {
                                            FlexControl.SetData(rowIndex, 23, RegistCompanyMaster(FlexControl.Rows[iFlexControlRowIndex]));
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }

                                    // 製品マスタ
                                    newProductId[productLevel] = RegistProductMaster(listImportState, FlexControl.Rows[rowIndex]);
                                    // For a non-root product, the row just before its
                                    // ProductMaster row is the ProductDetail row that links it to
                                    // its parent. Column 2 is that detail's ProductId (the parent)
                                    // and column 5 its ChildProductId; both are replaced with ids
                                    // saved in this run. The detail is always inserted, because
                                    // when the parent was updated RegistProductMaster had already
                                    // deleted all of its details.
                                    FlexControl.SetData(rowIndex - 1, 2, newProductId[productLevel - 1]);
                                    // Example: if the root was saved as 120 and this half-product
                                    // as 121, the detail row just before it gets 120 in column 2
                                    // and 121 in column 5 before it is inserted.
                                    FlexControl.SetData(rowIndex - 1, 5, newProductId[productLevel]);
                                    // 製品明細マスタ
                                    RegistProductDetail(ImportStateEnum.Insert, FlexControl.Rows[rowIndex - 1]);
                                    break;
                                case ProductTypes.Genzairyo:
                                case ProductTypes.Tenkabutsu:
                                    /* 食品、添加物*/
                                    // 食品マスタ
                                    productId = RegistFoodMaster(listImportState, FlexControl.Rows[rowIndex], childProductType);
                                    // Analysis, allergy and usage rows follow their FoodMaster row
                                    // in export order, and the loop stops at the first row of
                                    // another kind. Column 1 of each of these rows is overwritten
                                    // with the food id just saved, so the exported id is never
                                    // stored.
                                    for (int iFlexControlRowIndex = rowIndex + 1; iFlexControlRowIndex < FlexControl.Rows.Count; iFlexControlRowIndex++)
                                    {
                                        // トマト分析
                                        if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("FoodTomato"))
                                        {
                                            // Example: if RegistFoodMaster returned 57, then 57 is
                                            // written into column 1 of each following analysis,
                                            // allergy and usage row before that row is saved.
                                            FlexControl.SetData(iFlexControlRowIndex, 1, productId);
                                            // The type passed on is the detail's child type, so
                                            // each analysis is stored under the same food or
                                            // additive type as its master.
                                            RegistFoodTomato(FlexControl.Rows[iFlexControlRowIndex], childProductType);
                                        }
                                        // アミノ酸分析
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("FoodAmino"))
                                        {
                                            FlexControl.SetData(iFlexControlRowIndex, 1, productId);
                                            RegistFoodAmino(FlexControl.Rows[iFlexControlRowIndex], childProductType);
                                        }
                                        // 脂肪酸分析
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("FoodFatty"))
                                        {
                                            FlexControl.SetData(iFlexControlRowIndex, 1, productId);
                                            RegistFoodFatty(FlexControl.Rows[iFlexControlRowIndex], childProductType);
                                        }
                                        // 糖酸類
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("FoodCar"))
                                        {
                                            FlexControl.SetData(iFlexControlRowIndex, 1, productId);
                                            RegistFoodCar(FlexControl.Rows[iFlexControlRowIndex], childProductType);
                                        }
                                        // 原材料アレルギー
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("FoodAllergy"))
                                        {
                                            FlexControl.SetData(iFlexControlRowIndex, 1, productId);
                                            RegistFoodAllergy(FlexControl.Rows[iFlexControlRowIndex], childProductType);
                                        }
                                        // 原物（食品）
                                        else if (FlexControl.GetData(iFlexControlRowIndex, 0).Equals("FoodUsage"))
                                        {
                                            FlexControl.SetData(iFlexControlRowIndex, 1, productId);
                                            RegistFoodUsage(FlexControl.Rows[iFlexControlRowIndex], childProductType);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }

                                    // 製品明細マスタ
                                    FlexControl.SetData(rowIndex - 1, 2, newProductId[productLevel - 1]);
                                    // Column 6 is the detail's FoodId and gets the id just saved.
                                    // ChildProductId keeps its exported value for food and
                                    // additive rows.
                                    FlexControl.SetData(rowIndex - 1, 6, productId);
                                    // With the parent id in column 2 and the food id in column 6,
                                    // this detail is inserted last, after the food and all of its
                                    // following rows.
                                    RegistProductDetail(ImportStateEnum.Insert, FlexControl.Rows[rowIndex - 1]);
                                    break;
                            }
                        }
                    }
                }

                // Commits only after every row has been processed; the success message follows the
                // commit.
                DBService.CommitTrans();
                MessageBoxEx.Show(string.Format("組立情報を登録しました。"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk, 
                                    MessageBoxDefaultButton.Button1);

            }
            catch
            {
                // Only a generic failure message is shown; the exception itself is not reported.
                DBService.RollbackTrans();
                MessageBoxEx.Show(string.Format("組立情報の登録に失敗しました。"), 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Hand, 
                                    MessageBoxDefaultButton.Button1);
            }
        }

        // エクスポートボタンがクリックされた時
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Trial builds stop here before the save dialog opens.
            if (NMService.IsTrial)
            {
                MessageBoxEx.Show("この機能は、体験版では利用できません。", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation, 
                                MessageBoxDefaultButton.Button1);
                return;
            }

            // The dialog starts in the documents folder, asks before overwriting an existing file
            // and requires the chosen folder to exist.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "保存先のファイルを選択してください";
            // The default file name follows the product type last reported by
            // controlProductSelect1.
            dlg.FileName = ProductTypeName + ".csv";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            dlg.ShowHelp = false;
            dlg.RestoreDirectory = true;
            // Cancelling the dialog writes no file and leaves FlexControl unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ExportCsv(dlg.FileName);
            }
        }

        // フラットバンドの折りたたみ
        private void flexFoodList_AfterCollapse(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Redraw is off while padding rows are recalculated, so the grid paints once.
            flexFoodList.Redraw = false;
            AdjustFoodList(flexFoodList);
            flexFoodList.Redraw = true;
        }

        // フラットバンドのセルエラー情報の取得
        private void flexFoodList_GetCellErrorInfo(Object sender, C1.Win.C1FlexGrid.GetErrorInfoEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid flex = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

            // Only ImportError cells report an error, and the tooltip is that cell's text.
            if (e.Row >= flex.Rows.Fixed && e.Col == flex.Cols[ColumnNameFood.ImportError].Index)
            {
                // Convert.ToString turns a null cell into an empty string, so a line with no error
                // gives empty error text.
                e.ErrorText = Convert.ToString(flex.GetData(e.Row, e.Col));
            }
        }

        // フラットバンドの製品チェック
        private void flexFoodList_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid flex = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);
            // Only a toggle in the Regist column of a data row updates that row's message.
            if (e.Row >= flex.Rows.Fixed && e.Col == flex.Cols[ColumnNameFood.Regist].Index)
            {
                object importStateObj = flex.GetData(e.Row, ColumnNameFood.ImportState);
                object registObj = flex.GetData(e.Row, ColumnNameFood.Regist);
                // Padding rows, child rows and Excluded roots hold a null in one of these cells.
                if (importStateObj == null || registObj == null)
                {
                    return;
                }
                // Only Insert and Update roots reach this point, because an Excluded root holds a
                // null Regist and returns above.
                ImportStateEnum importState = (ImportStateEnum)importStateObj;
                bool regist = (bool)registObj;
                switch (importState)
                {
                    case ImportStateEnum.Insert:
                        // Ticking an Insert root shows the add message, and clearing it shows the
                        // do-not-update message. Update roots do the same below, but with the
                        // overwrite message.
                        flex.SetData(e.Row, ColumnNameFood.RegistMessage, regist ? "更新する（追加）" : "更新しない");
                        break;
                    case ImportStateEnum.Update:
                        flex.SetData(e.Row, ColumnNameFood.RegistMessage, regist ? "更新する（上書き）" : "更新しない");
                        break;
                }
            }
            // Recounts checked roots to enable btnImport. The loop ends at the first row whose
            // ProductLevel is null.
            int checkednum = 0;
            // 行のループ
            for (int iFlexFoodListRowIndex = flexFoodList.Rows.Fixed; iFlexFoodListRowIndex < flexFoodList.Rows.Count; iFlexFoodListRowIndex++)
            {
                // 製品階層の取得 無ければ処理終了
                object chkObj = flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.Regist);
                if (flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductLevel) == null)
                {
                    break;
                }

                // 製品選択がチェックされていれば、登録を行う
                if (true.Equals(chkObj))
                {
                    // Only roots hold a bool in Regist, so this counts the roots that are ticked.
                    ++checkednum;
                }
            }

            // Example: ticking one root of three gives a count of 1 and enables the button.
            // Clearing it gives 0 and disables the button again.
            btnImport.Enabled = (checkednum > 0);
        }

        #endregion

        #region メソッド(Private：イベント処理系)

        /// <summary>
        /// Stores only the name. The productType argument is not kept. The defaults match the call
        /// that InitializeForm makes.
        /// </summary>
        public void foodProduct_NoticeProductTypeChanged(int productType = 1, string productTypeName = "製品")
        {
            ProductTypeName = productTypeName;
        }

        public void foodProduct_NoticeProductSelectedChanged(int selectedCount = 0)
        {
        }

        // CSVファイルの取込
        private void ImportCsv(string fileName)
        {
            // Zero fixed rows and columns let row 0 and column 0 hold CSV data, so the version
            // cell is read at (0, 0).
            FlexControl.Rows.Fixed = 0;                         // 行の先頭からスタートできるように設定
            FlexControl.Cols.Fixed = 0;                         // 列の先頭からスタートできるように設定
            FlexControl.Rows.Count = 0;                         // 表示データのクリア
            FlexControl.Cols.Count = 0;                         // 表示データのクリア

            // Code page 932 must match the encoding ExportCsv writes with. With no fixed cells,
            // every line of the file loads as a data row.
            FlexControl.LoadGrid(fileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells, Encoding.GetEncoding(932));

            // Cell (0, 0) must equal CsvVersion exactly. On a mismatch the preview and the path
            // are cleared, so rows from an earlier file can no longer be saved.
            if (FlexControl.Rows.Count == 0 || FlexControl.Cols.Count == 0 || !CsvVersion.Equals(FlexControl.GetData(0, 0)))
            {
                lblPathName.Text = "";
                flexFoodList.Rows.Count = flexFoodList.Rows.Fixed;
                AdjustFoodList(flexFoodList);
                MessageBoxEx.Show("指定されたファイルの形式が正しくありません。", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Exclamation, 
                                    MessageBoxDefaultButton.Button1);
                return;
            }

            // The label now names the file whose rows FlexControl holds and btnImport_Click will
            // read.
            lblPathName.Text = fileName;
            // Clears rows from any earlier import. AdjustFoodList pads the grid again at the end.
            flexFoodList.Rows.Count = flexFoodList.Rows.Fixed;

            // Each record that gets a preview line is appended in file order, so preview order
            // follows FlexControl order. btnImport_Click depends on this when it walks parents
            // before children.
            Row driprow;
            // These hold the last ProductDetail row so the FoodMaster row after it can show the
            // link's type, child id, weight and usage. They are reset after each master row, so
            // values never carry over to a later entry.
            object currentProductType = "";
            object currentFoodId = "";
            object currentWeight = "";
            object currentUsageName = "";
            // Every FlexControl row is visited, including the version row at index 0, which
            // matches no case and adds nothing.
            foreach (Row row in FlexControl.Rows)
            {
                // Column 0 names the record kind. Company and analysis rows have no preview line
                // and fall through to default.
                switch (Convert.ToString(row[0]))
                {
                    case "ProductMaster":
                        driprow = flexFoodList.Rows.Add();
                        // IsNode makes the line part of the outline, so the Tree column draws its
                        // symbol and lines at the level set next.
                        driprow.IsNode = true;
                        // Column 1 is ProductLevel in both the ProductMaster and FoodMaster
                        // layouts and sets the tree depth; roots are level 0.
                        driprow.Node.Level = Convert.ToInt32(row[1]);
                        driprow[ColumnNameFood.ProductLevel] = row[ColumnIndexProductMaster.ProductLevel];
                        driprow[ColumnNameFood.ProductType] = row[ColumnIndexProductMaster.ProductType];
                        driprow[ColumnNameFood.ProductId] = row[ColumnIndexProductMaster.ProductId];
                        driprow[ColumnNameFood.FoodId] = "";
                        driprow[ColumnNameFood.FoodNumber] = row[ColumnIndexProductMaster.ProductCode];
                        driprow[ColumnNameFood.FoodName] = row[ColumnIndexProductMaster.ProductName];
                        driprow[ColumnNameFood.Weight] = "";
                        driprow[ColumnNameFood.Origin] = "";
                        driprow[ColumnNameFood.UsageName] = "";
                        driprow[ColumnNameFood.Gmo] = "";
                        driprow[ColumnNameFood.DispOrder] = "";

                        // Links the preview line back to its raw FlexControl row for
                        // btnImport_Click.
                        driprow[ColumnNameFood.RowIndex] = row.Index;

                        // Only the three product types get a style here. Any other type value
                        // leaves the line with the grid's normal look.
                        switch (Convert.ToInt32(row[ColumnIndexProductMaster.ProductType]))
                        {
                            case ProductTypes.Seihin:
                                // 製品
                                driprow.Style = flexFoodList.Styles[StyleNames.Seihin];
                                break;
                            case ProductTypes.Hanseihin:
                                // 半製品
                                driprow.Style = flexFoodList.Styles[StyleNames.Hanseihin];
                                break;
                            case ProductTypes.Shikomihin:
                                // 仕込品
                                driprow.Style = flexFoodList.Styles[StyleNames.Shikomihin];
                                break;
                        }
                        // A child product's own ProductDetail values are dropped here, so its
                        // preview line shows no weight or usage.
                        currentProductType = "";
                        currentFoodId = "";
                        currentWeight = "";
                        currentUsageName = "";
                        break;
                    // A ProductDetail row makes no preview line. It only stages values for the
                    // FoodMaster row that follows it.
                    case "ProductDetail":
                        // For a food child the detail's ChildProductId is staged and later shown
                        // as the food line's ProductId.
                        currentProductType = row[ColumnIndexProductDetail.ChildProductType];
                        currentFoodId = row[ColumnIndexProductDetail.ChildProductId];
                        currentWeight = row[ColumnIndexProductDetail.Weight];
                        currentUsageName = row[ColumnIndexProductDetail.UsageName];
                        break;
                    case "FoodMaster":
                        driprow = flexFoodList.Rows.Add();
                        driprow.IsNode = true;
                        driprow.Node.Level = Convert.ToInt32(row[ColumnIndexFood.ProductLevel]);
                        driprow[ColumnNameFood.ProductLevel] = row[ColumnIndexFood.ProductLevel];
                        // The FoodMaster layout has no type column, so the type comes from the
                        // preceding ProductDetail row (8 or 9).
                        driprow[ColumnNameFood.ProductType] = currentProductType;
                        driprow[ColumnNameFood.ProductId] = currentFoodId;
                        // The file's food id is shown for reference only; saving reads ids from
                        // FlexControl rows, not from this cell.
                        driprow[ColumnNameFood.FoodId] = row[ColumnIndexFood.FoodId];
                        driprow[ColumnNameFood.FoodNumber] = row[ColumnIndexFood.FoodNumber];
                        driprow[ColumnNameFood.FoodName] = row[ColumnIndexFood.FoodName];
                        driprow[ColumnNameFood.Weight] = currentWeight;
                        driprow[ColumnNameFood.Origin] = row[ColumnIndexFood.Origin];
                        driprow[ColumnNameFood.UsageName] = currentUsageName;
                        driprow[ColumnNameFood.Gmo] = row[ColumnIndexFood.Gmo];
                        driprow[ColumnNameFood.DispOrder] = "";

                        driprow[ColumnNameFood.RowIndex] = row.Index;

                        // If no ProductDetail row has staged a type, currentProductType is an
                        // empty string and Convert.ToInt32 throws here. So every FoodMaster row
                        // must follow its detail row.
                        switch (Convert.ToInt32(currentProductType))
                        {
                            case ProductTypes.Genzairyo:
                                // 食品（原材料）
                                driprow.Style = flexFoodList.Styles[StyleNames.Genzairyo];
                                break;
                            case ProductTypes.Tenkabutsu:
                                // 添加物
                                driprow.Style = flexFoodList.Styles[StyleNames.Tenkabutsu];
                                break;
                        }

                        currentProductType = "";
                        currentFoodId = "";
                        currentWeight = "";
                        currentUsageName = "";
                        break;
                    default:
                        break;
                }
            }
            // CheckFoodList must run before AdjustFoodList. Padding rows have a null ProductLevel,
            // and CheckFoodList's second loop calls Equals on that value.
            CheckFoodList(flexFoodList);
            AdjustFoodList(flexFoodList);
        }

        // CSVファイルの出力
        private void ExportCsv(string fileName)
        {
            // Uses the same zero-fixed layout as ImportCsv, so SaveGrid writes the version line as
            // row 0.
            FlexControl.Rows.Fixed = 0;                         // 行の先頭からスタートできるように設定
            FlexControl.Cols.Fixed = 0;                         // 列の先頭からスタートできるように設定
            FlexControl.Rows.Count = 0;                         // 表示データのクリア
            // Every record kind shares one column count, the widest layout: Max(27, 12, 19, 76,
            // 30, 51, 37) = 76. Company (14), allergy (3) and usage (4) rows fit inside it.
            // Narrower rows leave trailing empty cells in the file.
            FlexControl.Cols.Count = Max(ColumnIndexProductMaster.Max,
                                        ColumnIndexProductDetail.Max,
                                        ColumnIndexFood.Max,
                                        ColumnIndexTomato.Max,
                                        ColumnIndexAmino.Max,
                                        ColumnIndexFatty.Max,
                                        ColumnIndexCar.Max);     // 表示データのクリア

            // The version row must come first, because ImportCsv checks cell (0, 0).
            SetFlexControlVersion();

            // 行のループ
            foreach (SelectedProductData selectedProduct in controlProductSelect1.GetSelectedData())
            {
                // Each selected product becomes its own level-0 subtree, in the order
                // GetSelectedData returns them.
                GetPrintDetailList(selectedProduct.ProductId);
            }

            // The encoding must match the one ImportCsv reads with.
            FlexControl.SaveGrid(fileName, FileFormatEnum.TextComma, FileFlags.IncludeFixedCells, Encoding.GetEncoding(932));

            // This is reached only after SaveGrid returns, and the message names the current
            // product type.
            MessageBoxEx.Show(ProductTypeName + "ファイルを保存しました。", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Asterisk, 
                                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Writes one product depth-first: its ProductMaster row, then its company rows, then for
        /// each detail a ProductDetail row followed by either the child product's whole subtree
        /// (types 1 to 3) or a FoodMaster row with its analysis, allergy and usage rows (types 8
        /// and 9). btnImport_Click depends on this order: company rows come right after a master
        /// row, a detail row comes right before its child's master or food row, and analysis rows
        /// come right after a food row. Example: a product holding one half-product that holds one
        /// food gives ProductMaster(0), ProductDetail(1), ProductMaster(1), ProductDetail(2),
        /// FoodMaster(2), FoodTomato, FoodAmino, FoodFatty, FoodCar, then any FoodAllergy and
        /// FoodUsage rows.
        /// </summary>
        private void GetPrintDetailList(int productId, int level = 0)
        {
            // 製品情報の取得
            ProductMaster productMasterData = ProductMasterManager.GetProductMasterData(productId);
            SetFlexControlMaster(level, productMasterData);
            // 会社
            SetFlexControlCompany(productMasterData.SellerId, "CompanySeller");
            SetFlexControlCompany(productMasterData.ProcessorId, "CompanyProcessor");
            SetFlexControlCompany(productMasterData.ImporterId, "CompanyImporter");
            SetFlexControlCompany(productMasterData.ManufacturerId, "CompanyManufacturer");
            // 子の階層
            foreach (ProductDetail productDetail in productMasterData.ObjProductDetail)
            {
                // The detail row is written before the child's own rows and carries the same level
                // as the child.
                SetFlexControlDetail(level + 1, productDetail);

                switch (productDetail.ChildProductType)
                {
                    case ProductTypes.Seihin:
                    case ProductTypes.Hanseihin:
                    case ProductTypes.Shikomihin:
                        // The recursion writes the child's whole subtree before this product's
                        // next detail, so a child's rows always sit between its detail row and the
                        // next sibling's.
                        GetPrintDetailList(productDetail.ChildProductId, level + 1);
                        break;
                    case ProductTypes.Genzairyo:
                    case ProductTypes.Tenkabutsu:
                        // The food is fetched by type, id and number as stored on the detail.
                        FoodIngredient foodIngredient = FoodIngredientManager.GetFoodIngredientData(productDetail.ChildProductType, productDetail.FoodId, productDetail.FoodNumber);

                        // 食品
                        SetFlexControlFood(level + 1, foodIngredient);
                        // 分析
                        SetFlexControlTomato(foodIngredient.FoodTomato);
                        SetFlexControlAmino(foodIngredient.FoodAmino);
                        SetFlexControlFatty(foodIngredient.FoodFatty);
                        SetFlexControlCar(foodIngredient.FoodCar);
                        SetFlexControlAllergy(foodIngredient.FoodAllergy);
                        SetFlexControlUsage(foodIngredient.FoodUsage);
                        break;
                }
            }
        }

        /// <summary>
        /// This row becomes row 0 because ExportCsv clears FlexControl's rows just before calling
        /// it.
        /// </summary>
        private void SetFlexControlVersion()
        {
            Row row = FlexControl.Rows.Add();
            row[0] = CsvVersion;
        }

        /// <summary>
        /// Writes one ProductMaster row in the ColumnIndexProductMaster layout. The level passed in
        /// becomes the outline depth when the file is imported.
        /// </summary>
        private void SetFlexControlMaster(int level, ProductMaster productMasterData)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexProductMaster.TableName] = "ProductMaster";
            row[ColumnIndexProductMaster.ProductLevel] = level;
            row[ColumnIndexProductMaster.ProductId] = productMasterData.ProductId;
            row[ColumnIndexProductMaster.ProductType] = productMasterData.ProductType;
            row[ColumnIndexProductMaster.ProductCode] = productMasterData.ProductCode;
            row[ColumnIndexProductMaster.ProductName] = productMasterData.ProductName;
            row[ColumnIndexProductMaster.ProductDisp] = productMasterData.ProductDisp;
            row[ColumnIndexProductMaster.ProductKana] = productMasterData.ProductKana;
            row[ColumnIndexProductMaster.ProductGroup] = productMasterData.ProductGroup;
            row[ColumnIndexProductMaster.CreationDate] = productMasterData.CreationDate;
            row[ColumnIndexProductMaster.ExpirationType] = productMasterData.ExpirationType;
            row[ColumnIndexProductMaster.ExpirationDate] = productMasterData.ExpirationDate;
            row[ColumnIndexProductMaster.ExpirationText] = productMasterData.ExpirationText;
            row[ColumnIndexProductMaster.CapacityValue] = productMasterData.CapacityValue;
            row[ColumnIndexProductMaster.CapacityUnit] = productMasterData.CapacityUnit;
            row[ColumnIndexProductMaster.ContaminationShow] = productMasterData.ContaminationShow;
            row[ColumnIndexProductMaster.ContaminationText] = productMasterData.ContaminationText;
            row[ColumnIndexProductMaster.StorageProcedure] = productMasterData.StorageProcedure;
            row[ColumnIndexProductMaster.LabelWeightText] = productMasterData.LabelWeightText;
            row[ColumnIndexProductMaster.LabelWeightValue] = productMasterData.LabelWeightValue;
            row[ColumnIndexProductMaster.SellerId] = productMasterData.SellerId;
            row[ColumnIndexProductMaster.ProcessorId] = productMasterData.ProcessorId;
            row[ColumnIndexProductMaster.ImporterId] = productMasterData.ImporterId;
            row[ColumnIndexProductMaster.ManufacturerId] = productMasterData.ManufacturerId;
            row[ColumnIndexProductMaster.Label] = productMasterData.Label;
            row[ColumnIndexProductMaster.Recipe] = productMasterData.Recipe;
            row[ColumnIndexProductMaster.Remarks] = productMasterData.Remarks;
        }

        /// <summary>
        /// Writes a link from a product to one child, with both ids as stored in the exporting
        /// database. Import rewrites them before saving.
        /// </summary>
        private void SetFlexControlDetail(int level, ProductDetail productDetailData)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexProductDetail.TableName] = "ProductDetail";
            row[ColumnIndexProductDetail.ProductLevel] = level;
            row[ColumnIndexProductDetail.ProductId] = productDetailData.ProductId;
            row[ColumnIndexProductDetail.DetailNo] = productDetailData.DetailNo;
            row[ColumnIndexProductDetail.ChildProductType] = productDetailData.ChildProductType;
            row[ColumnIndexProductDetail.ChildProductId] = productDetailData.ChildProductId;
            row[ColumnIndexProductDetail.FoodId] = productDetailData.FoodId;
            row[ColumnIndexProductDetail.FoodNumber] = productDetailData.FoodNumber;
            row[ColumnIndexProductDetail.Weight] = productDetailData.Weight;
            row[ColumnIndexProductDetail.UsageName] = productDetailData.UsageName;
            row[ColumnIndexProductDetail.Gmo] = productDetailData.Gmo;
            row[ColumnIndexProductDetail.DispOrder] = productDetailData.DispOrder;
        }

        /// <summary>
        /// A zero id means there is no company in that role. No row is written, and the master row
        /// keeps 0 in that column, so import leaves the role empty.
        /// </summary>
        private void SetFlexControlCompany(int companyId, string tableName)
        {
            if (companyId == 0)
            {
                return;
            }

            CompanyMaster companyData = CompanyMasterManager.GetCompanyMasterData(companyId);
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexCompany.TableName] = tableName;
            row[ColumnIndexCompany.CompanyId] = companyData.CompanyId;
            row[ColumnIndexCompany.CompanyCode] = companyData.CompanyCode;
            row[ColumnIndexCompany.CompanyName] = companyData.CompanyName;
            row[ColumnIndexCompany.CompanyKana] = companyData.CompanyKana;
            row[ColumnIndexCompany.PostNo] = companyData.PostNo;
            row[ColumnIndexCompany.Address1] = companyData.Address1;
            row[ColumnIndexCompany.Address2] = companyData.Address2;
            row[ColumnIndexCompany.IsSeller] = companyData.IsSeller;
            row[ColumnIndexCompany.IsProcessor] = companyData.IsProcessor;
            row[ColumnIndexCompany.IsImporter] = companyData.IsImporter;
            row[ColumnIndexCompany.IsManufacturer] = companyData.IsManufacturer;
            row[ColumnIndexCompany.ManufacturerNo] = companyData.ManufacturerNo;
            row[ColumnIndexCompany.Remarks] = companyData.Remarks;
        }

        /// <summary>
        /// Writes one FoodMaster row. The food's type is not stored in this row; it travels in the
        /// ProductDetail row written just before it.
        /// </summary>
        private void SetFlexControlFood(int level, FoodIngredient foodIngredientData)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexFood.TableName] = "FoodMaster";
            row[ColumnIndexFood.ProductLevel] = level;
            row[ColumnIndexFood.FoodId] = foodIngredientData.FoodId;
            row[ColumnIndexFood.FoodNumber] = foodIngredientData.FoodNumber;
            row[ColumnIndexFood.FoodName] = foodIngredientData.FoodName;
            row[ColumnIndexFood.FoodDisp] = foodIngredientData.FoodDisp;
            row[ColumnIndexFood.IngredientName] = foodIngredientData.IngredientName;
            row[ColumnIndexFood.Furigana] = foodIngredientData.Furigana;
            row[ColumnIndexFood.Origin] = foodIngredientData.Origin;
            row[ColumnIndexFood.MajorClassificationId] = foodIngredientData.MajorClassificationId;
            row[ColumnIndexFood.MinorClassificationId] = foodIngredientData.MinorClassificationId;
            row[ColumnIndexFood.ScrappageRate] = foodIngredientData.ScrappageRate;
            row[ColumnIndexFood.WeightChangeRate] = foodIngredientData.WeightChangeRate;
            row[ColumnIndexFood.Weight] = foodIngredientData.Weight;
            row[ColumnIndexFood.Cost] = foodIngredientData.Cost;
            row[ColumnIndexFood.Gmo] = foodIngredientData.Gmo;
            row[ColumnIndexFood.Bikou] = foodIngredientData.Bikou;
            row[ColumnIndexFood.Source] = foodIngredientData.Source;
            row[ColumnIndexFood.NotUse] = foodIngredientData.NotUse;
        }

        /// <summary>
        /// Writes the tomato analysis as one row that carries the food's id and number in columns 1
        /// and 2.
        /// </summary>
        private void SetFlexControlTomato(FoodIngredientTomato foodIngredientTomato)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexTomato.TableName] = "FoodTomato";
            row[ColumnIndexTomato.FoodId] = foodIngredientTomato.FoodId;
            row[ColumnIndexTomato.FoodNumber] = foodIngredientTomato.FoodNumber;
            row[ColumnIndexTomato.Calorie] = foodIngredientTomato.Calorie;
            row[ColumnIndexTomato.CalorieKJ] = foodIngredientTomato.CalorieKJ;
            row[ColumnIndexTomato.Moisture] = foodIngredientTomato.Moisture;
            row[ColumnIndexTomato.Protein] = foodIngredientTomato.Protein;
            row[ColumnIndexTomato.Fat] = foodIngredientTomato.Fat;
            row[ColumnIndexTomato.CarboHydrate] = foodIngredientTomato.CarboHydrate;
            row[ColumnIndexTomato.Ash] = foodIngredientTomato.Ash;
            row[ColumnIndexTomato.Sodium] = foodIngredientTomato.Sodium;
            row[ColumnIndexTomato.Potassium] = foodIngredientTomato.Potassium;
            row[ColumnIndexTomato.Calcium] = foodIngredientTomato.Calcium;
            row[ColumnIndexTomato.Magnesium] = foodIngredientTomato.Magnesium;
            row[ColumnIndexTomato.Phosphorus] = foodIngredientTomato.Phosphorus;
            row[ColumnIndexTomato.Iron] = foodIngredientTomato.Iron;
            row[ColumnIndexTomato.Zinc] = foodIngredientTomato.Zinc;
            row[ColumnIndexTomato.Copper] = foodIngredientTomato.Copper;
            row[ColumnIndexTomato.Retinol] = foodIngredientTomato.Retinol;
            row[ColumnIndexTomato.Carotin] = foodIngredientTomato.Carotin;
            row[ColumnIndexTomato.RetinolEquivalance] = foodIngredientTomato.RetinolEquivalance;
            row[ColumnIndexTomato.VitaminD] = foodIngredientTomato.VitaminD;
            row[ColumnIndexTomato.VitaminK] = foodIngredientTomato.VitaminK;
            row[ColumnIndexTomato.VitaminB1] = foodIngredientTomato.VitaminB1;
            row[ColumnIndexTomato.VitaminB2] = foodIngredientTomato.VitaminB2;
            row[ColumnIndexTomato.Niacin] = foodIngredientTomato.Niacin;
            row[ColumnIndexTomato.NiacinEquivalent] = foodIngredientTomato.NiacinEquivalent;
            row[ColumnIndexTomato.VitaminB6] = foodIngredientTomato.VitaminB6;
            row[ColumnIndexTomato.VitaminB12] = foodIngredientTomato.VitaminB12;
            row[ColumnIndexTomato.FolicAcid] = foodIngredientTomato.FolicAcid;
            row[ColumnIndexTomato.PantothenicAcid] = foodIngredientTomato.PantothenicAcid;
            row[ColumnIndexTomato.VitaminC] = foodIngredientTomato.VitaminC;
            row[ColumnIndexTomato.Cholestrol] = foodIngredientTomato.Cholestrol;
            row[ColumnIndexTomato.SaltSuitableQuantity] = foodIngredientTomato.SaltSuitableQuantity;
            row[ColumnIndexTomato.Manganese] = foodIngredientTomato.Manganese;
            row[ColumnIndexTomato.GreenAndYellowVegetableFlag] = foodIngredientTomato.GreenAndYellowVegetableFlag;
            row[ColumnIndexTomato.Flag1] = foodIngredientTomato.Flag1;
            row[ColumnIndexTomato.Flag2] = foodIngredientTomato.Flag2;
            row[ColumnIndexTomato.Flag3] = foodIngredientTomato.Flag3;
            row[ColumnIndexTomato.Flag4] = foodIngredientTomato.Flag4;
            row[ColumnIndexTomato.Flag5] = foodIngredientTomato.Flag5;
            row[ColumnIndexTomato.Comment1] = foodIngredientTomato.Comment1;
            row[ColumnIndexTomato.Comment2] = foodIngredientTomato.Comment2;
            row[ColumnIndexTomato.CarotinAlpha] = foodIngredientTomato.CarotinAlpha;
            row[ColumnIndexTomato.CarotinBeta] = foodIngredientTomato.CarotinBeta;
            row[ColumnIndexTomato.Criptokisantin] = foodIngredientTomato.Criptokisantin;
            row[ColumnIndexTomato.BetaCarotinEquivalence] = foodIngredientTomato.BetaCarotinEquivalence;
            row[ColumnIndexTomato.TocopherolAlpha] = foodIngredientTomato.TocopherolAlpha;
            row[ColumnIndexTomato.TocopherolBeta] = foodIngredientTomato.TocopherolBeta;
            row[ColumnIndexTomato.TocopherolGamma] = foodIngredientTomato.TocopherolGamma;
            row[ColumnIndexTomato.TocopherolDelta] = foodIngredientTomato.TocopherolDelta;
            row[ColumnIndexTomato.AminoAcidProtein] = foodIngredientTomato.AminoAcidProtein;
            row[ColumnIndexTomato.Triacylglycerol] = foodIngredientTomato.Triacylglycerol;
            row[ColumnIndexTomato.Iodine] = foodIngredientTomato.Iodine;
            row[ColumnIndexTomato.Selenium] = foodIngredientTomato.Selenium;
            row[ColumnIndexTomato.Chromium] = foodIngredientTomato.Chromium;
            row[ColumnIndexTomato.Moriputen] = foodIngredientTomato.Moriputen;
            row[ColumnIndexTomato.Piochin] = foodIngredientTomato.Piochin;
            row[ColumnIndexTomato.Choavlm] = foodIngredientTomato.Choavlm;
            row[ColumnIndexTomato.Alc] = foodIngredientTomato.Alc;
            row[ColumnIndexTomato.Nitra] = foodIngredientTomato.Nitra;
            row[ColumnIndexTomato.Thebrn] = foodIngredientTomato.Thebrn;
            row[ColumnIndexTomato.Caffn] = foodIngredientTomato.Caffn;
            row[ColumnIndexTomato.Tan] = foodIngredientTomato.Tan;
            row[ColumnIndexTomato.Polyphent] = foodIngredientTomato.Polyphent;
            row[ColumnIndexTomato.Aceac] = foodIngredientTomato.Aceac;
            row[ColumnIndexTomato.CookingOil] = foodIngredientTomato.CookingOil;
            row[ColumnIndexTomato.Oa] = foodIngredientTomato.Oa;
            row[ColumnIndexTomato.WeightChange] = foodIngredientTomato.WeightChange;
        }

        /// <summary>
        /// Writes one FoodAmino row in the ColumnIndexAmino layout, right after the tomato row.
        /// </summary>
        private void SetFlexControlAmino(FoodIngredientAmino foodIngredientAmino)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexAmino.TableName] = "FoodAmino";
            row[ColumnIndexAmino.FoodId] = foodIngredientAmino.FoodId;
            row[ColumnIndexAmino.FoodNumber] = foodIngredientAmino.FoodNumber;
            row[ColumnIndexAmino.Protein] = foodIngredientAmino.Protein;
            row[ColumnIndexAmino.Isoleucine] = foodIngredientAmino.Isoleucine;
            row[ColumnIndexAmino.Leucine] = foodIngredientAmino.Leucine;
            row[ColumnIndexAmino.Lysine] = foodIngredientAmino.Lysine;
            row[ColumnIndexAmino.Methionine] = foodIngredientAmino.Methionine;
            row[ColumnIndexAmino.Cysteine] = foodIngredientAmino.Cysteine;
            row[ColumnIndexAmino.SulfurAminoAcidTotal] = foodIngredientAmino.SulfurAminoAcidTotal;
            row[ColumnIndexAmino.Phenylalanine] = foodIngredientAmino.Phenylalanine;
            row[ColumnIndexAmino.Thyrosin] = foodIngredientAmino.Thyrosin;
            row[ColumnIndexAmino.AromaticAminoAcidTotal] = foodIngredientAmino.AromaticAminoAcidTotal;
            row[ColumnIndexAmino.Threonine] = foodIngredientAmino.Threonine;
            row[ColumnIndexAmino.Triptophan] = foodIngredientAmino.Triptophan;
            row[ColumnIndexAmino.Valine] = foodIngredientAmino.Valine;
            row[ColumnIndexAmino.Histidine] = foodIngredientAmino.Histidine;
            row[ColumnIndexAmino.Arginine] = foodIngredientAmino.Arginine;
            row[ColumnIndexAmino.Alanine] = foodIngredientAmino.Alanine;
            row[ColumnIndexAmino.AsparticAcid] = foodIngredientAmino.AsparticAcid;
            row[ColumnIndexAmino.GlutamicAcid] = foodIngredientAmino.GlutamicAcid;
            row[ColumnIndexAmino.Glycine] = foodIngredientAmino.Glycine;
            row[ColumnIndexAmino.Proline] = foodIngredientAmino.Proline;
            row[ColumnIndexAmino.Ceric] = foodIngredientAmino.Ceric;
            row[ColumnIndexAmino.Moisture] = foodIngredientAmino.Moisture;
            row[ColumnIndexAmino.AminoAcidProtein] = foodIngredientAmino.AminoAcidProtein;
            row[ColumnIndexAmino.AminoAcidTotal] = foodIngredientAmino.AminoAcidTotal;
            row[ColumnIndexAmino.Ammonia] = foodIngredientAmino.Ammonia;
            row[ColumnIndexAmino.SurplusAmmonia] = foodIngredientAmino.SurplusAmmonia;
            row[ColumnIndexAmino.Hydroxyproline] = foodIngredientAmino.Hydroxyproline;
        }

        /// <summary>
        /// Writes one FoodFatty row in the ColumnIndexFatty layout. The id and number sit in the
        /// same columns as in the other analysis rows.
        /// </summary>
        private void SetFlexControlFatty(FoodIngredientFatty foodIngredientFatty)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexFatty.TableName] = "FoodFatty";
            row[ColumnIndexFatty.FoodId] = foodIngredientFatty.FoodId;
            row[ColumnIndexFatty.FoodNumber] = foodIngredientFatty.FoodNumber;
            row[ColumnIndexFatty.ButyricAcid] = foodIngredientFatty.ButyricAcid;
            row[ColumnIndexFatty.HexanoicAcid] = foodIngredientFatty.HexanoicAcid;
            row[ColumnIndexFatty.OctanoicAcid] = foodIngredientFatty.OctanoicAcid;
            row[ColumnIndexFatty.DecanoicAcid] = foodIngredientFatty.DecanoicAcid;
            row[ColumnIndexFatty.DecenoicAcid] = foodIngredientFatty.DecenoicAcid;
            row[ColumnIndexFatty.LauricAcid] = foodIngredientFatty.LauricAcid;
            row[ColumnIndexFatty.MyristicAcid] = foodIngredientFatty.MyristicAcid;
            row[ColumnIndexFatty.MyristoleicAcid] = foodIngredientFatty.MyristoleicAcid;
            row[ColumnIndexFatty.PentaDecanoicAcid] = foodIngredientFatty.PentaDecanoicAcid;
            row[ColumnIndexFatty.Ant150] = foodIngredientFatty.Ant150;
            row[ColumnIndexFatty.PentaDecenoicAcid] = foodIngredientFatty.PentaDecenoicAcid;
            row[ColumnIndexFatty.PalmiticAcid] = foodIngredientFatty.PalmiticAcid;
            row[ColumnIndexFatty.Iso160] = foodIngredientFatty.Iso160;
            row[ColumnIndexFatty.PalmetoleicAcid] = foodIngredientFatty.PalmetoleicAcid;
            row[ColumnIndexFatty.Hexadecatrienoicacid] = foodIngredientFatty.Hexadecatrienoicacid;
            row[ColumnIndexFatty.HeptadecanoicAcid] = foodIngredientFatty.HeptadecanoicAcid;
            row[ColumnIndexFatty.Ant170] = foodIngredientFatty.Ant170;
            row[ColumnIndexFatty.HeptadecenoicAcid] = foodIngredientFatty.HeptadecenoicAcid;
            row[ColumnIndexFatty.StearicAcid] = foodIngredientFatty.StearicAcid;
            row[ColumnIndexFatty.OleicAcid] = foodIngredientFatty.OleicAcid;
            row[ColumnIndexFatty.LinoleicAcid] = foodIngredientFatty.LinoleicAcid;
            row[ColumnIndexFatty.Linolenicacid] = foodIngredientFatty.Linolenicacid;
            row[ColumnIndexFatty.ylinolenicAcid] = foodIngredientFatty.ylinolenicAcid;
            row[ColumnIndexFatty.OctadecatetraenoicAcid] = foodIngredientFatty.OctadecatetraenoicAcid;
            row[ColumnIndexFatty.ArachicAcid] = foodIngredientFatty.ArachicAcid;
            row[ColumnIndexFatty.IcosenoicAcid] = foodIngredientFatty.IcosenoicAcid;
            row[ColumnIndexFatty.IcosadienoicAcid] = foodIngredientFatty.IcosadienoicAcid;
            row[ColumnIndexFatty.IcosatrienoicAcid] = foodIngredientFatty.IcosatrienoicAcid;
            row[ColumnIndexFatty.IcosatrienoicAcidn3] = foodIngredientFatty.IcosatrienoicAcidn3;
            row[ColumnIndexFatty.IcosatetraenoicAcid] = foodIngredientFatty.IcosatetraenoicAcid;
            row[ColumnIndexFatty.ArachidonicAcid] = foodIngredientFatty.ArachidonicAcid;
            row[ColumnIndexFatty.IcosapentaenoicAcid] = foodIngredientFatty.IcosapentaenoicAcid;
            row[ColumnIndexFatty.BehenicAcid] = foodIngredientFatty.BehenicAcid;
            row[ColumnIndexFatty.DocosenoicAcid] = foodIngredientFatty.DocosenoicAcid;
            row[ColumnIndexFatty.DocosadienoicAcid] = foodIngredientFatty.DocosadienoicAcid;
            row[ColumnIndexFatty.DocosapentaenoicAcidn3] = foodIngredientFatty.DocosapentaenoicAcidn3;
            row[ColumnIndexFatty.DocosapentaenoicAcidn6] = foodIngredientFatty.DocosapentaenoicAcidn6;
            row[ColumnIndexFatty.DocosahexaenoicAcid] = foodIngredientFatty.DocosahexaenoicAcid;
            row[ColumnIndexFatty.LignocericAcid] = foodIngredientFatty.LignocericAcid;
            row[ColumnIndexFatty.TetracosenoicAcid] = foodIngredientFatty.TetracosenoicAcid;
            row[ColumnIndexFatty.HeptanoicAcid] = foodIngredientFatty.HeptanoicAcid;
            row[ColumnIndexFatty.TridecanoicAcid] = foodIngredientFatty.TridecanoicAcid;
            row[ColumnIndexFatty.HexadecadienoicAcid] = foodIngredientFatty.HexadecadienoicAcid;
            row[ColumnIndexFatty.HexadecatetraenoicAcid] = foodIngredientFatty.HexadecatetraenoicAcid;
            row[ColumnIndexFatty.HenicosapentaenoicAcidn3] = foodIngredientFatty.HenicosapentaenoicAcidn3;
            row[ColumnIndexFatty.DocosatetraenoicAcid] = foodIngredientFatty.DocosatetraenoicAcid;
            row[ColumnIndexFatty.N3polyvalent] = foodIngredientFatty.N3polyvalent;
            row[ColumnIndexFatty.N6polyvalent] = foodIngredientFatty.N6polyvalent;
        }

        /// <summary>
        /// Writes one FoodCar row, the last of the four analysis rows for a food.
        /// </summary>
        private void SetFlexControlCar(FoodIngredientCar foodIngredientCar)
        {
            Row row = FlexControl.Rows.Add();
            row[ColumnIndexCar.TableName] = "FoodCar";
            row[ColumnIndexCar.FoodId] = foodIngredientCar.FoodId;
            row[ColumnIndexCar.FoodNumber] = foodIngredientCar.FoodNumber;
            row[ColumnIndexCar.Water] = foodIngredientCar.Water;
            row[ColumnIndexCar.Choavlm] = foodIngredientCar.Choavlm;
            row[ColumnIndexCar.Starch] = foodIngredientCar.Starch;
            row[ColumnIndexCar.Glus] = foodIngredientCar.Glus;
            row[ColumnIndexCar.Frus] = foodIngredientCar.Frus;
            row[ColumnIndexCar.Gals] = foodIngredientCar.Gals;
            row[ColumnIndexCar.Sucs] = foodIngredientCar.Sucs;
            row[ColumnIndexCar.Mals] = foodIngredientCar.Mals;
            row[ColumnIndexCar.Lacs] = foodIngredientCar.Lacs;
            row[ColumnIndexCar.Tres] = foodIngredientCar.Tres;
            row[ColumnIndexCar.ChoavlTotal] = foodIngredientCar.ChoavlTotal;
            row[ColumnIndexCar.Sortl] = foodIngredientCar.Sortl;
            row[ColumnIndexCar.Mantl] = foodIngredientCar.Mantl;
            row[ColumnIndexCar.Forac] = foodIngredientCar.Forac;
            row[ColumnIndexCar.Aceac] = foodIngredientCar.Aceac;
            row[ColumnIndexCar.Glyclac] = foodIngredientCar.Glyclac;
            row[ColumnIndexCar.Lacac] = foodIngredientCar.Lacac;
            row[ColumnIndexCar.Glucac] = foodIngredientCar.Glucac;
            row[ColumnIndexCar.Oxalac] = foodIngredientCar.Oxalac;
            row[ColumnIndexCar.Malonicac] = foodIngredientCar.Malonicac;
            row[ColumnIndexCar.Sucac] = foodIngredientCar.Sucac;
            row[ColumnIndexCar.Fumac] = foodIngredientCar.Fumac;
            row[ColumnIndexCar.Malac] = foodIngredientCar.Malac;
            row[ColumnIndexCar.Tarac] = foodIngredientCar.Tarac;
            row[ColumnIndexCar.Gluakac] = foodIngredientCar.Gluakac;
            row[ColumnIndexCar.Citac] = foodIngredientCar.Citac;
            row[ColumnIndexCar.Salac] = foodIngredientCar.Salac;
            row[ColumnIndexCar.Pchouac] = foodIngredientCar.Pchouac;
            row[ColumnIndexCar.Caffac] = foodIngredientCar.Caffac;
            row[ColumnIndexCar.Ferac] = foodIngredientCar.Ferac;
            row[ColumnIndexCar.Chlrac] = foodIngredientCar.Chlrac;
            row[ColumnIndexCar.Quinac] = foodIngredientCar.Quinac;
            row[ColumnIndexCar.Orotic] = foodIngredientCar.Orotic;
            row[ColumnIndexCar.OaTotal] = foodIngredientCar.OaTotal;
        }

        /// <summary>
        /// Writes one row per allergy; an empty list writes none.
        /// </summary>
        private void SetFlexControlAllergy(List<FoodIngredientAllergy> foodIngredientAllergyList)
        {
            foreach (FoodIngredientAllergy foodIngredientAllergy in foodIngredientAllergyList)
            {
                Row row = FlexControl.Rows.Add();
                row[ColumnIndexAllergy.TableName] = "FoodAllergy";
                row[ColumnIndexAllergy.FoodId] = foodIngredientAllergy.FoodId;
                row[ColumnIndexAllergy.AllergyCategory] = foodIngredientAllergy.AllergyCategory;
            }
        }

        /// <summary>
        /// Writes one row per usage; an empty list writes none.
        /// </summary>
        private void SetFlexControlUsage(List<FoodAdditiveUsage> foodAdditiveUsageList)
        {
            foreach (FoodAdditiveUsage foodAdditiveUsage in foodAdditiveUsageList)
            {
                Row row = FlexControl.Rows.Add();
                row[ColumnIndexUsage.TableName] = "FoodUsage";
                row[ColumnIndexUsage.FoodId] = foodAdditiveUsage.FoodId;
                row[ColumnIndexUsage.UsageNo] = foodAdditiveUsage.UsageNo;
                row[ColumnIndexUsage.UsageName] = foodAdditiveUsage.UsageName;
            }
        }

        /// <summary>
        /// Sets ImportState, and for failures ImportError, on every preview row, then sets the
        /// Regist checkbox on each root. A product code can make a row Update only at level 0; a
        /// child product is always marked Insert. Foods and additives become Update at any level
        /// when their number already exists for that type.
        /// </summary>
        private void CheckFoodList(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // 行のループ
            for (int iFlexFoodListRowIndex = flexFoodList.Rows.Fixed; iFlexFoodListRowIndex < flexFoodList.Rows.Count; iFlexFoodListRowIndex++)
            {
                // 取込データのチェック
                // 製品階層の取得
                int productLevel = Convert.ToInt32(flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductLevel));

                // ProductTypeをもとに連携ファイルのキーが正しいかチェックする　なければ取込を行わない

                int childProductType = Convert.ToInt32(flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductType));
                // Used only in the missing-code message for product lines. Food and additive lines
                // use a fixed message.
                string productTypeName = "";
                switch (childProductType)
                {
                    case ProductTypes.Seihin:
                        // 製品
                        productTypeName = "製品";
                        break;
                    case ProductTypes.Hanseihin:
                        // 半製品
                        productTypeName = "半製品";
                       break;
                    case ProductTypes.Shikomihin:
                        // 仕込品
                        productTypeName = "仕込品";
                        break;
                    case ProductTypes.Genzairyo:
                        // 食品
                        productTypeName = "食品";
                        break;
                    case ProductTypes.Tenkabutsu:
                        // 添加物
                        productTypeName = "添加物";
                        break;
                }

                // Set only when the code or number is empty. A code that already exists is not an
                // error and leads to Update instead.
                bool flagError = false;
                switch (childProductType)
                {
                    case ProductTypes.Seihin:
                    case ProductTypes.Hanseihin:
                    case ProductTypes.Shikomihin:
                        /* 製品,半製品,仕込み品*/
                        string foodNumber = Convert.ToString(flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.FoodNumber));
                        // Convert.ToString turns a null cell into an empty string, so a missing
                        // code is caught here as well.
                        if (foodNumber.Equals(""))
                        {
                            flagError = true;
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState, ImportStateEnum.Excluded);
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportError, string.Format("{0}コードが指定されていません", productTypeName));
                        }
                        else if (productLevel.Equals(0) && ProductMasterManager.ExistsProductCode(childProductType, foodNumber, 0))
                        {
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState, ImportStateEnum.Update);
                        }
                        else
                        {
                            // Non-root products land here even when their code exists, so they are
                            // saved as new masters.
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState, ImportStateEnum.Insert);
                        }
                        break;
                    case ProductTypes.Genzairyo:
                    case ProductTypes.Tenkabutsu:
                        /* 食品、添加物*/
                        string foodNumberF = Convert.ToString(flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.FoodNumber));
                        // Convert.ToString gives an empty string for a null cell, so a missing
                        // food number fails here just as an empty one does.
                        if (foodNumberF.Equals(""))
                        {
                            flagError = true;
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState, ImportStateEnum.Excluded);
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportError, "原材料番号が指定されていません");
                        }
                        else if (FoodIngredientManager.ExistsFoodNumber(childProductType, foodNumberF, 0))
                        {
                            // This runs at every level, unlike the product check, so a food
                            // already stored under this type is overwritten wherever it appears in
                            // the tree.
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState, ImportStateEnum.Update);
                        }
                        else
                        {
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState, ImportStateEnum.Insert);
                        }
                        break;
                }

                // A failed row makes its whole chain of ancestors Excluded. Walking upward, each
                // row with a smaller level than the last one marked is the next ancestor. Example:
                // levels 0, 1, 2, 2(error) mark the level-1 row and then the root, and the sibling
                // level-2 row is passed over. The walk ends at the root.
                if (flagError && productLevel > 0)
                {
                    // Every ancestor comes earlier in the list and got its own state on an earlier
                    // pass. So the Excluded written here is never overwritten later in the loop.
                    for (int iFlexFoodListRowIndex2 = iFlexFoodListRowIndex - 1; iFlexFoodListRowIndex2 >= flex.Rows.Fixed; iFlexFoodListRowIndex2--)
                    {
                        int productLevel2 = Convert.ToInt32(flex.GetData(iFlexFoodListRowIndex2, ColumnNameFood.ProductLevel));
                        if (productLevel2 < productLevel)
                        {
                            flex.SetData(iFlexFoodListRowIndex2, ColumnNameFood.ImportState, ImportStateEnum.Excluded);
                            // Lowering productLevel means only a strictly shallower row counts as
                            // the next ancestor. Siblings and their descendants are passed over.
                            productLevel = productLevel2;
                        }
                        if (productLevel2 == 0)
                        {
                            break;
                        }
                    }
                }
            }
            // 基準となる製品が登録か更新か不可を判定する
            for (int iFlexFoodListRowIndex = flexFoodList.Rows.Fixed; iFlexFoodListRowIndex < flexFoodList.Rows.Count; iFlexFoodListRowIndex++)
            {
                // Only roots get a checkbox. Regist false shows an empty box, and null shows none.
                if (flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductLevel).Equals(0))
                {
                    // Each root of a known type got a state in the first loop, and that state is
                    // unboxed here to choose its checkbox.
                    ImportStateEnum importState = (ImportStateEnum)flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.ImportState);
                    switch (importState)
                    {
                        case ImportStateEnum.Insert:
                        case ImportStateEnum.Update:
                            // Every selectable root starts unticked, so nothing is saved until the
                            // user ticks at least one root.
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.Regist, false);
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.RegistMessage, "更新しない");
                            break;
                        case ImportStateEnum.Excluded:
                            // A null Regist leaves no checkbox, so an Excluded root cannot be
                            // chosen. btnImport_Click also reads null as false.
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.Regist, null);
                            flex.SetData(iFlexFoodListRowIndex, ColumnNameFood.RegistMessage, "更新不可");
                            break;
                    }
                }
            }

            // 取込ボタンの活性化制御を行う
            btnImport.Enabled = false;
        }
        
        /// <summary>
        /// Drops old padding rows, then appends empty level-0 node rows until MaxShowCount lines
        /// are shown. The first row with a null ProductLevel is taken as the start of padding, so
        /// every imported row must carry a level. Example: 10 imported rows, all shown, get 15
        /// padding rows; 30 rows get none.
        /// </summary>
        private void AdjustFoodList(C1.Win.C1FlexGrid.C1FlexGrid flex)
        {
            // Counts the imported lines that are on screen now. Padding is sized from this count.
            int rowIndex = 0;
            for (int iFlexFoodListRowIndex = flex.Rows.Fixed; iFlexFoodListRowIndex < flex.Rows.Count; iFlexFoodListRowIndex++)
            {
                if (flex.GetData(iFlexFoodListRowIndex, ColumnNameFood.ProductLevel) == null)
                {
                    // Truncating at the first padding row drops it and every row after it before
                    // fresh padding is added.
                    flex.Rows.Count = iFlexFoodListRowIndex;
                    break;
                }
                // Rows hidden under a collapsed node, and collapsed node rows themselves, are not
                // counted, so collapsing adds padding to keep the grid filled.
                if (flex.Rows[iFlexFoodListRowIndex].IsVisible && !flex.Rows[iFlexFoodListRowIndex].IsCollapsed)
                {
                    rowIndex++;
                }
            }
            // Adds nothing when MaxShowCount or more lines are already shown.
            for (int iCnt = rowIndex; iCnt < MaxShowCount; iCnt++)
            {
                Row driprow = flex.Rows.Add();
                driprow.IsNode = true;
                // Level 0 keeps padding rows out of the last imported node's subtree, so
                // collapsing that node never hides them.
                driprow.Node.Level = 0;
                // A null Regist keeps padding rows free of a checkbox, and their null ProductLevel
                // ends the counting loop in flexFoodList_CellChecked.
                driprow[ColumnNameFood.Regist] = null;
            }
        }

        /// <summary>
        /// Saves one ProductMaster row and returns its id. For Update, the id is looked up by
        /// product code and all of the product's details are deleted first; btnImport_Click then
        /// re-inserts the details from the file as it reaches each child. For Insert, the id starts
        /// at 0.
        /// </summary>
        private int RegistProductMaster(ImportStateEnum importState, Row row)
        {
            int productId = 0;
            switch (importState)
            {
                case ImportStateEnum.Insert:
                    break;
                case ImportStateEnum.Update:
                    // The code comes from the raw CSV row, the same value that CheckFoodList
                    // tested when it chose Update.
                    productId = ProductMasterManager.GetProductId(Convert.ToString(row[ColumnIndexProductMaster.ProductCode]));
                    // Like every write in this class, the delete runs inside the transaction that
                    // btnImport_Click opened.
                    ProductDetailManager.Delete(productId);
                    break;
            }

            // Every field set below comes from the CSV row, so an update replaces these stored
            // values with the file's values.
            ProductMaster dataProductMaster = new ProductMaster();
            dataProductMaster.ProductId = productId;
            dataProductMaster.ProductType = Convert.ToInt32(row[ColumnIndexProductMaster.ProductType]);
            dataProductMaster.ProductCode = Convert.ToString(row[ColumnIndexProductMaster.ProductCode]);
            dataProductMaster.ProductName = Convert.ToString(row[ColumnIndexProductMaster.ProductName]);
            dataProductMaster.ProductDisp = Convert.ToString(row[ColumnIndexProductMaster.ProductDisp]);
            dataProductMaster.ProductKana = Convert.ToString(row[ColumnIndexProductMaster.ProductKana]);
            dataProductMaster.ProductGroup = Convert.ToInt32(row[ColumnIndexProductMaster.ProductGroup]);
            // An empty or missing date leaves the field at its default rather than passing "" to
            // Convert.ToDateTime.
            if (!Convert.ToString(row[ColumnIndexProductMaster.CreationDate]).Equals(""))
            {
                dataProductMaster.CreationDate = Convert.ToDateTime(row[ColumnIndexProductMaster.CreationDate]);
            }
            dataProductMaster.ExpirationType = Convert.ToInt32(row[ColumnIndexProductMaster.ExpirationType]);
            if (!Convert.ToString(row[ColumnIndexProductMaster.ExpirationDate]).Equals(""))
            {
                dataProductMaster.ExpirationDate = Convert.ToDateTime(row[ColumnIndexProductMaster.ExpirationDate]);
            }
            dataProductMaster.ExpirationText = Convert.ToString(row[ColumnIndexProductMaster.ExpirationText]);
            dataProductMaster.CapacityValue = Convert.ToDouble(row[ColumnIndexProductMaster.CapacityValue]);
            dataProductMaster.CapacityUnit = Convert.ToString(row[ColumnIndexProductMaster.CapacityUnit]);
            // Convert.ToBoolean accepts text such as True or False, which is how exported bools
            // appear.
            dataProductMaster.ContaminationShow = Convert.ToBoolean(row[ColumnIndexProductMaster.ContaminationShow]);
            dataProductMaster.ContaminationText = Convert.ToString(row[ColumnIndexProductMaster.ContaminationText]);
            dataProductMaster.StorageProcedure = Convert.ToString(row[ColumnIndexProductMaster.StorageProcedure]);
            dataProductMaster.LabelWeightText = Convert.ToString(row[ColumnIndexProductMaster.LabelWeightText]);
            dataProductMaster.LabelWeightValue = Convert.ToInt32(row[ColumnIndexProductMaster.LabelWeightValue]);
            dataProductMaster.SellerId = Convert.ToInt32(row[ColumnIndexProductMaster.SellerId]);
            dataProductMaster.ProcessorId = Convert.ToInt32(row[ColumnIndexProductMaster.ProcessorId]);
            dataProductMaster.ImporterId = Convert.ToInt32(row[ColumnIndexProductMaster.ImporterId]);
            dataProductMaster.ManufacturerId = Convert.ToInt32(row[ColumnIndexProductMaster.ManufacturerId]);
            dataProductMaster.Label = Convert.ToString(row[ColumnIndexProductMaster.Label]);
            dataProductMaster.Recipe = Convert.ToString(row[ColumnIndexProductMaster.Recipe]);
            dataProductMaster.Remarks = Convert.ToString(row[ColumnIndexProductMaster.Remarks]);
            switch (importState)
            {
                case ImportStateEnum.Insert:
                    ProductMasterManager.Insert(dataProductMaster);
                    break;
                case ImportStateEnum.Update:
                    ProductMasterManager.Update(dataProductMaster);
                    break;
            }
            // The caller keeps this value as the parent id for the children that follow.
            return dataProductMaster.ProductId;
        }

        /// <summary>
        /// Builds the detail from the ProductDetail row after btnImport_Click has replaced its
        /// parent and child ids.
        /// </summary>
        private void RegistProductDetail(ImportStateEnum importState, Row row)
        {

            // Weight, DispOrder and the other values come straight from the file. Only the parent
            // id and one child id column were rewritten beforehand.
            ProductDetail dataProductDetail = new ProductDetail();
            dataProductDetail.ProductId = Convert.ToInt32(row[ColumnIndexProductDetail.ProductId]);
            dataProductDetail.DetailNo = Convert.ToInt32(row[ColumnIndexProductDetail.DetailNo]);
            dataProductDetail.ChildProductType = Convert.ToInt32(row[ColumnIndexProductDetail.ChildProductType]);
            dataProductDetail.ChildProductId = Convert.ToInt32(row[ColumnIndexProductDetail.ChildProductId]);
            dataProductDetail.FoodId = Convert.ToInt32(row[ColumnIndexProductDetail.FoodId]);
            dataProductDetail.FoodNumber = Convert.ToString(row[ColumnIndexProductDetail.FoodNumber]);
            dataProductDetail.Weight = Convert.ToDouble(row[ColumnIndexProductDetail.Weight]);
            dataProductDetail.UsageName = Convert.ToString(row[ColumnIndexProductDetail.UsageName]);
            dataProductDetail.Gmo = Convert.ToInt32(row[ColumnIndexProductDetail.Gmo]);
            dataProductDetail.DispOrder = Convert.ToInt32(row[ColumnIndexProductDetail.DispOrder]);

            switch (importState)
            {
                case ImportStateEnum.Insert:
                    ProductDetailManager.Insert(dataProductDetail);
                    break;
                case ImportStateEnum.Update:
                    ProductDetailManager.Update(dataProductDetail);
                    break;
            }
        }

        /// <summary>
        /// Looks up a company by code and updates it, or inserts it when the id is 0. An empty code
        /// skips the lookup and always inserts. Returns the id the caller writes into the product's
        /// company column.
        /// </summary>
        private int RegistCompanyMaster(Row row)
        {
            int companyId = 0;
            // Convert.ToString turns a null cell into an empty string, so a missing code also
            // skips the lookup and leads to an insert.
            if (!Convert.ToString(row[ColumnIndexCompany.CompanyCode]).Equals(""))
            {
                // Example: if the lookup returns 14, company 14 is updated from this row. If it
                // returns 0, a new company is inserted.
                companyId = CompanyMasterManager.GetCompanyId(Convert.ToString(row[ColumnIndexCompany.CompanyCode]));
            }
            CompanyMaster dataCompanyMaster = new CompanyMaster();
            dataCompanyMaster.CompanyId = companyId;
            dataCompanyMaster.CompanyCode = Convert.ToString(row[ColumnIndexCompany.CompanyCode]);
            dataCompanyMaster.CompanyName = Convert.ToString(row[ColumnIndexCompany.CompanyName]);
            dataCompanyMaster.CompanyKana = Convert.ToString(row[ColumnIndexCompany.CompanyKana]);
            dataCompanyMaster.PostNo = Convert.ToString(row[ColumnIndexCompany.PostNo]);
            dataCompanyMaster.Address1 = Convert.ToString(row[ColumnIndexCompany.Address1]);
            dataCompanyMaster.Address2 = Convert.ToString(row[ColumnIndexCompany.Address2]);
            dataCompanyMaster.IsSeller = Convert.ToBoolean(row[ColumnIndexCompany.IsSeller]);
            dataCompanyMaster.IsProcessor = Convert.ToBoolean(row[ColumnIndexCompany.IsProcessor]);
            dataCompanyMaster.IsImporter = Convert.ToBoolean(row[ColumnIndexCompany.IsImporter]);
            dataCompanyMaster.IsManufacturer = Convert.ToBoolean(row[ColumnIndexCompany.IsManufacturer]);
            dataCompanyMaster.ManufacturerNo = Convert.ToString(row[ColumnIndexCompany.ManufacturerNo]);
            dataCompanyMaster.Remarks = Convert.ToString(row[ColumnIndexCompany.Remarks]);
            if (companyId == 0)
            {
                CompanyMasterManager.Insert(dataCompanyMaster);
            }
            else
            {
                CompanyMasterManager.Update(dataCompanyMaster);
            }
            // For an update this is the looked-up id. For an insert it is whatever CompanyId holds
            // after Insert returns.
            return dataCompanyMaster.CompanyId;
        }

        /// <summary>
        /// Saves one FoodMaster row for type 8 or 9 and returns its id. For Update, allergies and
        /// usages are deleted first because they are re-added with Insert, one per CSV row.
        /// Analyses go through InsertOrUpdate and need no delete.
        /// </summary>
        private int RegistFoodMaster(ImportStateEnum importState, Row row, int productType)
        {
            int foodId = 0;
            switch (importState)
            {
                case ImportStateEnum.Insert:
                    break;
                case ImportStateEnum.Update:
                    // The lookup is scoped to productType, so a food and an additive are looked up
                    // separately.
                    foodId = FoodIngredientManager.GetFoodId(productType, Convert.ToString(row[ColumnIndexFood.FoodNumber]));
                    // Allergies are cleared by type and id, but usages by id alone.
                    FoodIngredientAllergyManager.Delete(productType, foodId);
                    FoodAdditiveUsageManager.Delete(foodId);
                    break;
            }

            FoodIngredient dataFoodIngredient = new FoodIngredient();
            dataFoodIngredient.FoodId = foodId;
            dataFoodIngredient.FoodNumber = Convert.ToString(row[ColumnIndexFood.FoodNumber]);
            dataFoodIngredient.FoodName = Convert.ToString(row[ColumnIndexFood.FoodName]);
            dataFoodIngredient.FoodDisp = Convert.ToString(row[ColumnIndexFood.FoodDisp]);
            dataFoodIngredient.IngredientName = Convert.ToString(row[ColumnIndexFood.IngredientName]);
            dataFoodIngredient.Furigana = Convert.ToString(row[ColumnIndexFood.Furigana]);
            dataFoodIngredient.Origin = Convert.ToString(row[ColumnIndexFood.Origin]);
            dataFoodIngredient.MajorClassificationId = Convert.ToInt32(row[ColumnIndexFood.MajorClassificationId]);
            dataFoodIngredient.MinorClassificationId = Convert.ToInt32(row[ColumnIndexFood.MinorClassificationId]);
            dataFoodIngredient.ScrappageRate = Convert.ToDouble(row[ColumnIndexFood.ScrappageRate]);
            dataFoodIngredient.WeightChangeRate = Convert.ToDouble(row[ColumnIndexFood.WeightChangeRate]);
            dataFoodIngredient.Weight = Convert.ToDouble(row[ColumnIndexFood.Weight]);
            dataFoodIngredient.Cost = Convert.ToDouble(row[ColumnIndexFood.Cost]);
            dataFoodIngredient.Gmo = Convert.ToInt32(row[ColumnIndexFood.Gmo]);
            dataFoodIngredient.Bikou = Convert.ToString(row[ColumnIndexFood.Bikou]);
            dataFoodIngredient.Source = Convert.ToString(row[ColumnIndexFood.Source]);
            dataFoodIngredient.NotUse = Convert.ToBoolean(row[ColumnIndexFood.NotUse]);
            // productType is also passed to Insert and Update, so foods and additives are written
            // as separate kinds.
            switch (importState)
            {
                case ImportStateEnum.Insert:
                    FoodIngredientManager.Insert(productType, dataFoodIngredient);
                    break;
                case ImportStateEnum.Update:
                    FoodIngredientManager.Update(productType, dataFoodIngredient);
                    break;
            }
            return dataFoodIngredient.FoodId;
        }

        /// <summary>
        /// Uses the FoodId that btnImport_Click wrote into column 1, not the exported one.
        /// </summary>
        private void RegistFoodTomato(Row row, int productType)
        {
            FoodIngredientTomato dataFoodIngredientTomato = new FoodIngredientTomato();
            dataFoodIngredientTomato.FoodId = Convert.ToInt32(row[ColumnIndexTomato.FoodId]);
            dataFoodIngredientTomato.FoodNumber = Convert.ToString(row[ColumnIndexTomato.FoodNumber]);
            dataFoodIngredientTomato.Calorie = Convert.ToDouble(row[ColumnIndexTomato.Calorie]);
            dataFoodIngredientTomato.CalorieKJ = Convert.ToDouble(row[ColumnIndexTomato.CalorieKJ]);
            dataFoodIngredientTomato.Moisture = Convert.ToDouble(row[ColumnIndexTomato.Moisture]);
            dataFoodIngredientTomato.Protein = Convert.ToDouble(row[ColumnIndexTomato.Protein]);
            dataFoodIngredientTomato.Fat = Convert.ToDouble(row[ColumnIndexTomato.Fat]);
            dataFoodIngredientTomato.CarboHydrate = Convert.ToDouble(row[ColumnIndexTomato.CarboHydrate]);
            dataFoodIngredientTomato.Ash = Convert.ToDouble(row[ColumnIndexTomato.Ash]);
            dataFoodIngredientTomato.Sodium = Convert.ToDouble(row[ColumnIndexTomato.Sodium]);
            dataFoodIngredientTomato.Potassium = Convert.ToDouble(row[ColumnIndexTomato.Potassium]);
            dataFoodIngredientTomato.Calcium = Convert.ToDouble(row[ColumnIndexTomato.Calcium]);
            dataFoodIngredientTomato.Magnesium = Convert.ToDouble(row[ColumnIndexTomato.Magnesium]);
            dataFoodIngredientTomato.Phosphorus = Convert.ToDouble(row[ColumnIndexTomato.Phosphorus]);
            dataFoodIngredientTomato.Iron = Convert.ToDouble(row[ColumnIndexTomato.Iron]);
            dataFoodIngredientTomato.Zinc = Convert.ToDouble(row[ColumnIndexTomato.Zinc]);
            dataFoodIngredientTomato.Copper = Convert.ToDouble(row[ColumnIndexTomato.Copper]);
            dataFoodIngredientTomato.Retinol = Convert.ToDouble(row[ColumnIndexTomato.Retinol]);
            dataFoodIngredientTomato.Carotin = Convert.ToDouble(row[ColumnIndexTomato.Carotin]);
            dataFoodIngredientTomato.RetinolEquivalance = Convert.ToDouble(row[ColumnIndexTomato.RetinolEquivalance]);
            dataFoodIngredientTomato.VitaminD = Convert.ToDouble(row[ColumnIndexTomato.VitaminD]);
            dataFoodIngredientTomato.VitaminK = Convert.ToDouble(row[ColumnIndexTomato.VitaminK]);
            dataFoodIngredientTomato.VitaminB1 = Convert.ToDouble(row[ColumnIndexTomato.VitaminB1]);
            dataFoodIngredientTomato.VitaminB2 = Convert.ToDouble(row[ColumnIndexTomato.VitaminB2]);
            dataFoodIngredientTomato.Niacin = Convert.ToDouble(row[ColumnIndexTomato.Niacin]);
            dataFoodIngredientTomato.NiacinEquivalent = Convert.ToDouble(row[ColumnIndexTomato.NiacinEquivalent]);
            dataFoodIngredientTomato.VitaminB6 = Convert.ToDouble(row[ColumnIndexTomato.VitaminB6]);
            dataFoodIngredientTomato.VitaminB12 = Convert.ToDouble(row[ColumnIndexTomato.VitaminB12]);
            dataFoodIngredientTomato.FolicAcid = Convert.ToDouble(row[ColumnIndexTomato.FolicAcid]);
            dataFoodIngredientTomato.PantothenicAcid = Convert.ToDouble(row[ColumnIndexTomato.PantothenicAcid]);
            dataFoodIngredientTomato.VitaminC = Convert.ToDouble(row[ColumnIndexTomato.VitaminC]);
            dataFoodIngredientTomato.Cholestrol = Convert.ToDouble(row[ColumnIndexTomato.Cholestrol]);
            dataFoodIngredientTomato.SaltSuitableQuantity = Convert.ToDouble(row[ColumnIndexTomato.SaltSuitableQuantity]);
            // The flag columns are parsed as integers and the two comment columns as text. Every
            // other value in this row must parse as a double.
            dataFoodIngredientTomato.GreenAndYellowVegetableFlag = Convert.ToInt32(row[ColumnIndexTomato.GreenAndYellowVegetableFlag]);
            dataFoodIngredientTomato.Flag1 = Convert.ToInt32(row[ColumnIndexTomato.Flag1]);
            dataFoodIngredientTomato.Flag2 = Convert.ToInt32(row[ColumnIndexTomato.Flag2]);
            dataFoodIngredientTomato.Flag3 = Convert.ToInt32(row[ColumnIndexTomato.Flag3]);
            dataFoodIngredientTomato.Flag4 = Convert.ToInt32(row[ColumnIndexTomato.Flag4]);
            dataFoodIngredientTomato.Flag5 = Convert.ToInt32(row[ColumnIndexTomato.Flag5]);
            dataFoodIngredientTomato.Comment1 = Convert.ToString(row[ColumnIndexTomato.Comment1]);
            dataFoodIngredientTomato.Comment2 = Convert.ToString(row[ColumnIndexTomato.Comment2]);
            dataFoodIngredientTomato.CarotinAlpha = Convert.ToDouble(row[ColumnIndexTomato.CarotinAlpha]);
            dataFoodIngredientTomato.CarotinBeta = Convert.ToDouble(row[ColumnIndexTomato.CarotinBeta]);
            dataFoodIngredientTomato.Criptokisantin = Convert.ToDouble(row[ColumnIndexTomato.Criptokisantin]);
            dataFoodIngredientTomato.BetaCarotinEquivalence = Convert.ToDouble(row[ColumnIndexTomato.BetaCarotinEquivalence]);
            dataFoodIngredientTomato.TocopherolAlpha = Convert.ToDouble(row[ColumnIndexTomato.TocopherolAlpha]);
            dataFoodIngredientTomato.TocopherolBeta = Convert.ToDouble(row[ColumnIndexTomato.TocopherolBeta]);
            dataFoodIngredientTomato.TocopherolGamma = Convert.ToDouble(row[ColumnIndexTomato.TocopherolGamma]);
            dataFoodIngredientTomato.TocopherolDelta = Convert.ToDouble(row[ColumnIndexTomato.TocopherolDelta]);
            dataFoodIngredientTomato.AminoAcidProtein = Convert.ToDouble(row[ColumnIndexTomato.AminoAcidProtein]);
            dataFoodIngredientTomato.Triacylglycerol = Convert.ToDouble(row[ColumnIndexTomato.Triacylglycerol]);
            dataFoodIngredientTomato.Iodine = Convert.ToDouble(row[ColumnIndexTomato.Iodine]);
            dataFoodIngredientTomato.Selenium = Convert.ToDouble(row[ColumnIndexTomato.Selenium]);
            dataFoodIngredientTomato.Chromium = Convert.ToDouble(row[ColumnIndexTomato.Chromium]);
            dataFoodIngredientTomato.Moriputen = Convert.ToDouble(row[ColumnIndexTomato.Moriputen]);
            dataFoodIngredientTomato.Piochin = Convert.ToDouble(row[ColumnIndexTomato.Piochin]);
            dataFoodIngredientTomato.Choavlm = Convert.ToDouble(row[ColumnIndexTomato.Choavlm]);
            dataFoodIngredientTomato.Alc = Convert.ToDouble(row[ColumnIndexTomato.Alc]);
            dataFoodIngredientTomato.Nitra = Convert.ToDouble(row[ColumnIndexTomato.Nitra]);
            dataFoodIngredientTomato.Thebrn = Convert.ToDouble(row[ColumnIndexTomato.Thebrn]);
            dataFoodIngredientTomato.Caffn = Convert.ToDouble(row[ColumnIndexTomato.Caffn]);
            dataFoodIngredientTomato.Tan = Convert.ToDouble(row[ColumnIndexTomato.Tan]);
            dataFoodIngredientTomato.Polyphent = Convert.ToDouble(row[ColumnIndexTomato.Polyphent]);
            dataFoodIngredientTomato.Aceac = Convert.ToDouble(row[ColumnIndexTomato.Aceac]);
            dataFoodIngredientTomato.CookingOil = Convert.ToDouble(row[ColumnIndexTomato.CookingOil]);
            dataFoodIngredientTomato.Oa = Convert.ToDouble(row[ColumnIndexTomato.Oa]);
            dataFoodIngredientTomato.WeightChange = Convert.ToDouble(row[ColumnIndexTomato.WeightChange]);
            // productType is the detail's child type that btnImport_Click passed down, the same
            // type used for the food master.
            FoodIngredientTomatoManager.InsertOrUpdate(productType, dataFoodIngredientTomato);
        }

        private void RegistFoodAmino(Row row, int productType)
        {
            FoodIngredientAmino dataFoodIngredientAmino = new FoodIngredientAmino();
            // FoodId and FoodNumber are columns 1 and 2 in every analysis layout. The Tomato
            // indices therefore address the same cells here, as they do in RegistFoodFatty and
            // RegistFoodCar.
            dataFoodIngredientAmino.FoodId = Convert.ToInt32(row[ColumnIndexTomato.FoodId]);
            dataFoodIngredientAmino.FoodNumber = Convert.ToString(row[ColumnIndexTomato.FoodNumber]);
            // The rest of the row is read through the Amino indices, and each value is converted
            // to a double.
            dataFoodIngredientAmino.Protein = Convert.ToDouble(row[ColumnIndexAmino.Protein]);
            dataFoodIngredientAmino.Isoleucine = Convert.ToDouble(row[ColumnIndexAmino.Isoleucine]);
            dataFoodIngredientAmino.Leucine = Convert.ToDouble(row[ColumnIndexAmino.Leucine]);
            dataFoodIngredientAmino.Lysine = Convert.ToDouble(row[ColumnIndexAmino.Lysine]);
            dataFoodIngredientAmino.Methionine = Convert.ToDouble(row[ColumnIndexAmino.Methionine]);
            dataFoodIngredientAmino.Cysteine = Convert.ToDouble(row[ColumnIndexAmino.Cysteine]);
            dataFoodIngredientAmino.SulfurAminoAcidTotal = Convert.ToDouble(row[ColumnIndexAmino.SulfurAminoAcidTotal]);
            dataFoodIngredientAmino.Phenylalanine = Convert.ToDouble(row[ColumnIndexAmino.Phenylalanine]);
            dataFoodIngredientAmino.Thyrosin = Convert.ToDouble(row[ColumnIndexAmino.Thyrosin]);
            dataFoodIngredientAmino.AromaticAminoAcidTotal = Convert.ToDouble(row[ColumnIndexAmino.AromaticAminoAcidTotal]);
            dataFoodIngredientAmino.Threonine = Convert.ToDouble(row[ColumnIndexAmino.Threonine]);
            dataFoodIngredientAmino.Triptophan = Convert.ToDouble(row[ColumnIndexAmino.Triptophan]);
            dataFoodIngredientAmino.Valine = Convert.ToDouble(row[ColumnIndexAmino.Valine]);
            dataFoodIngredientAmino.Histidine = Convert.ToDouble(row[ColumnIndexAmino.Histidine]);
            dataFoodIngredientAmino.Arginine = Convert.ToDouble(row[ColumnIndexAmino.Arginine]);
            dataFoodIngredientAmino.Alanine = Convert.ToDouble(row[ColumnIndexAmino.Alanine]);
            dataFoodIngredientAmino.AsparticAcid = Convert.ToDouble(row[ColumnIndexAmino.AsparticAcid]);
            dataFoodIngredientAmino.GlutamicAcid = Convert.ToDouble(row[ColumnIndexAmino.GlutamicAcid]);
            dataFoodIngredientAmino.Glycine = Convert.ToDouble(row[ColumnIndexAmino.Glycine]);
            dataFoodIngredientAmino.Proline = Convert.ToDouble(row[ColumnIndexAmino.Proline]);
            dataFoodIngredientAmino.Ceric = Convert.ToDouble(row[ColumnIndexAmino.Ceric]);
            dataFoodIngredientAmino.Moisture = Convert.ToDouble(row[ColumnIndexAmino.Moisture]);
            dataFoodIngredientAmino.AminoAcidProtein = Convert.ToDouble(row[ColumnIndexAmino.AminoAcidProtein]);
            dataFoodIngredientAmino.AminoAcidTotal = Convert.ToDouble(row[ColumnIndexAmino.AminoAcidTotal]);
            dataFoodIngredientAmino.Ammonia = Convert.ToDouble(row[ColumnIndexAmino.Ammonia]);
            dataFoodIngredientAmino.SurplusAmmonia = Convert.ToDouble(row[ColumnIndexAmino.SurplusAmmonia]);
            dataFoodIngredientAmino.Hydroxyproline = Convert.ToDouble(row[ColumnIndexAmino.Hydroxyproline]);
            // Saved under the same productType as the food master written just before it.
            FoodIngredientAminoManager.InsertOrUpdate(productType, dataFoodIngredientAmino);
        }

        private void RegistFoodFatty(Row row, int productType)
        {
            FoodIngredientFatty dataFoodIngredientFatty = new FoodIngredientFatty();
            dataFoodIngredientFatty.FoodId = Convert.ToInt32(row[ColumnIndexTomato.FoodId]);
            dataFoodIngredientFatty.FoodNumber = Convert.ToString(row[ColumnIndexTomato.FoodNumber]);
            // The acid values start at column 3, right after the shared id and number columns.
            dataFoodIngredientFatty.ButyricAcid = Convert.ToDouble(row[ColumnIndexFatty.ButyricAcid]);
            dataFoodIngredientFatty.HexanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.HexanoicAcid]);
            dataFoodIngredientFatty.OctanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.OctanoicAcid]);
            dataFoodIngredientFatty.DecanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.DecanoicAcid]);
            dataFoodIngredientFatty.DecenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.DecenoicAcid]);
            dataFoodIngredientFatty.LauricAcid = Convert.ToDouble(row[ColumnIndexFatty.LauricAcid]);
            dataFoodIngredientFatty.MyristicAcid = Convert.ToDouble(row[ColumnIndexFatty.MyristicAcid]);
            dataFoodIngredientFatty.MyristoleicAcid = Convert.ToDouble(row[ColumnIndexFatty.MyristoleicAcid]);
            dataFoodIngredientFatty.PentaDecanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.PentaDecanoicAcid]);
            dataFoodIngredientFatty.Ant150 = Convert.ToDouble(row[ColumnIndexFatty.Ant150]);
            dataFoodIngredientFatty.PentaDecenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.PentaDecenoicAcid]);
            dataFoodIngredientFatty.PalmiticAcid = Convert.ToDouble(row[ColumnIndexFatty.PalmiticAcid]);
            dataFoodIngredientFatty.Iso160 = Convert.ToDouble(row[ColumnIndexFatty.Iso160]);
            dataFoodIngredientFatty.PalmetoleicAcid = Convert.ToDouble(row[ColumnIndexFatty.PalmetoleicAcid]);
            dataFoodIngredientFatty.Hexadecatrienoicacid = Convert.ToDouble(row[ColumnIndexFatty.Hexadecatrienoicacid]);
            dataFoodIngredientFatty.HeptadecanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.HeptadecanoicAcid]);
            dataFoodIngredientFatty.Ant170 = Convert.ToDouble(row[ColumnIndexFatty.Ant170]);
            dataFoodIngredientFatty.HeptadecenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.HeptadecenoicAcid]);
            dataFoodIngredientFatty.StearicAcid = Convert.ToDouble(row[ColumnIndexFatty.StearicAcid]);
            dataFoodIngredientFatty.OleicAcid = Convert.ToDouble(row[ColumnIndexFatty.OleicAcid]);
            dataFoodIngredientFatty.LinoleicAcid = Convert.ToDouble(row[ColumnIndexFatty.LinoleicAcid]);
            dataFoodIngredientFatty.Linolenicacid = Convert.ToDouble(row[ColumnIndexFatty.Linolenicacid]);
            dataFoodIngredientFatty.ylinolenicAcid = Convert.ToDouble(row[ColumnIndexFatty.ylinolenicAcid]);
            dataFoodIngredientFatty.OctadecatetraenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.OctadecatetraenoicAcid]);
            dataFoodIngredientFatty.ArachicAcid = Convert.ToDouble(row[ColumnIndexFatty.ArachicAcid]);
            dataFoodIngredientFatty.IcosenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.IcosenoicAcid]);
            dataFoodIngredientFatty.IcosadienoicAcid = Convert.ToDouble(row[ColumnIndexFatty.IcosadienoicAcid]);
            dataFoodIngredientFatty.IcosatrienoicAcid = Convert.ToDouble(row[ColumnIndexFatty.IcosatrienoicAcid]);
            dataFoodIngredientFatty.IcosatrienoicAcidn3 = Convert.ToDouble(row[ColumnIndexFatty.IcosatrienoicAcidn3]);
            dataFoodIngredientFatty.IcosatetraenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.IcosatetraenoicAcid]);
            dataFoodIngredientFatty.ArachidonicAcid = Convert.ToDouble(row[ColumnIndexFatty.ArachidonicAcid]);
            dataFoodIngredientFatty.IcosapentaenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.IcosapentaenoicAcid]);
            dataFoodIngredientFatty.BehenicAcid = Convert.ToDouble(row[ColumnIndexFatty.BehenicAcid]);
            dataFoodIngredientFatty.DocosenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.DocosenoicAcid]);
            dataFoodIngredientFatty.DocosadienoicAcid = Convert.ToDouble(row[ColumnIndexFatty.DocosadienoicAcid]);
            dataFoodIngredientFatty.DocosapentaenoicAcidn3 = Convert.ToDouble(row[ColumnIndexFatty.DocosapentaenoicAcidn3]);
            dataFoodIngredientFatty.DocosapentaenoicAcidn6 = Convert.ToDouble(row[ColumnIndexFatty.DocosapentaenoicAcidn6]);
            dataFoodIngredientFatty.DocosahexaenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.DocosahexaenoicAcid]);
            dataFoodIngredientFatty.LignocericAcid = Convert.ToDouble(row[ColumnIndexFatty.LignocericAcid]);
            dataFoodIngredientFatty.TetracosenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.TetracosenoicAcid]);
            dataFoodIngredientFatty.HeptanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.HeptanoicAcid]);
            dataFoodIngredientFatty.TridecanoicAcid = Convert.ToDouble(row[ColumnIndexFatty.TridecanoicAcid]);
            dataFoodIngredientFatty.HexadecadienoicAcid = Convert.ToDouble(row[ColumnIndexFatty.HexadecadienoicAcid]);
            dataFoodIngredientFatty.HexadecatetraenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.HexadecatetraenoicAcid]);
            dataFoodIngredientFatty.HenicosapentaenoicAcidn3 = Convert.ToDouble(row[ColumnIndexFatty.HenicosapentaenoicAcidn3]);
            dataFoodIngredientFatty.DocosatetraenoicAcid = Convert.ToDouble(row[ColumnIndexFatty.DocosatetraenoicAcid]);
            dataFoodIngredientFatty.N3polyvalent = Convert.ToDouble(row[ColumnIndexFatty.N3polyvalent]);
            dataFoodIngredientFatty.N6polyvalent = Convert.ToDouble(row[ColumnIndexFatty.N6polyvalent]);
            // Like the other analyses, saved under the food's type and keyed by the id written
            // into column 1.
            FoodIngredientFattyManager.InsertOrUpdate(productType, dataFoodIngredientFatty);
        }

        private void RegistFoodCar(Row row, int productType)
        {
            FoodIngredientCar dataFoodIngredientCar = new FoodIngredientCar();
            dataFoodIngredientCar.FoodId = Convert.ToInt32(row[ColumnIndexTomato.FoodId]);
            dataFoodIngredientCar.FoodNumber = Convert.ToString(row[ColumnIndexTomato.FoodNumber]);
            // The values begin with Water at column 3, and each is converted to a double.
            dataFoodIngredientCar.Water = Convert.ToDouble(row[ColumnIndexCar.Water]);
            dataFoodIngredientCar.Choavlm = Convert.ToDouble(row[ColumnIndexCar.Choavlm]);
            dataFoodIngredientCar.Starch = Convert.ToDouble(row[ColumnIndexCar.Starch]);
            dataFoodIngredientCar.Glus = Convert.ToDouble(row[ColumnIndexCar.Glus]);
            dataFoodIngredientCar.Frus = Convert.ToDouble(row[ColumnIndexCar.Frus]);
            dataFoodIngredientCar.Gals = Convert.ToDouble(row[ColumnIndexCar.Gals]);
            dataFoodIngredientCar.Sucs = Convert.ToDouble(row[ColumnIndexCar.Sucs]);
            dataFoodIngredientCar.Mals = Convert.ToDouble(row[ColumnIndexCar.Mals]);
            dataFoodIngredientCar.Lacs = Convert.ToDouble(row[ColumnIndexCar.Lacs]);
            dataFoodIngredientCar.Tres = Convert.ToDouble(row[ColumnIndexCar.Tres]);
            dataFoodIngredientCar.ChoavlTotal = Convert.ToDouble(row[ColumnIndexCar.ChoavlTotal]);
            dataFoodIngredientCar.Sortl = Convert.ToDouble(row[ColumnIndexCar.Sortl]);
            dataFoodIngredientCar.Mantl = Convert.ToDouble(row[ColumnIndexCar.Mantl]);
            dataFoodIngredientCar.Forac = Convert.ToDouble(row[ColumnIndexCar.Forac]);
            dataFoodIngredientCar.Aceac = Convert.ToDouble(row[ColumnIndexCar.Aceac]);
            dataFoodIngredientCar.Glyclac = Convert.ToDouble(row[ColumnIndexCar.Glyclac]);
            dataFoodIngredientCar.Lacac = Convert.ToDouble(row[ColumnIndexCar.Lacac]);
            dataFoodIngredientCar.Glucac = Convert.ToDouble(row[ColumnIndexCar.Glucac]);
            dataFoodIngredientCar.Oxalac = Convert.ToDouble(row[ColumnIndexCar.Oxalac]);
            dataFoodIngredientCar.Malonicac = Convert.ToDouble(row[ColumnIndexCar.Malonicac]);
            dataFoodIngredientCar.Sucac = Convert.ToDouble(row[ColumnIndexCar.Sucac]);
            dataFoodIngredientCar.Fumac = Convert.ToDouble(row[ColumnIndexCar.Fumac]);
            dataFoodIngredientCar.Malac = Convert.ToDouble(row[ColumnIndexCar.Malac]);
            dataFoodIngredientCar.Tarac = Convert.ToDouble(row[ColumnIndexCar.Tarac]);
            dataFoodIngredientCar.Gluakac = Convert.ToDouble(row[ColumnIndexCar.Gluakac]);
            dataFoodIngredientCar.Citac = Convert.ToDouble(row[ColumnIndexCar.Citac]);
            dataFoodIngredientCar.Salac = Convert.ToDouble(row[ColumnIndexCar.Salac]);
            dataFoodIngredientCar.Pchouac = Convert.ToDouble(row[ColumnIndexCar.Pchouac]);
            dataFoodIngredientCar.Caffac = Convert.ToDouble(row[ColumnIndexCar.Caffac]);
            dataFoodIngredientCar.Ferac = Convert.ToDouble(row[ColumnIndexCar.Ferac]);
            dataFoodIngredientCar.Chlrac = Convert.ToDouble(row[ColumnIndexCar.Chlrac]);
            dataFoodIngredientCar.Quinac = Convert.ToDouble(row[ColumnIndexCar.Quinac]);
            dataFoodIngredientCar.Orotic = Convert.ToDouble(row[ColumnIndexCar.Orotic]);
            dataFoodIngredientCar.OaTotal = Convert.ToDouble(row[ColumnIndexCar.OaTotal]);
            // Saved under the same productType as the master and the other three analyses.
            FoodIngredientCarManager.InsertOrUpdate(productType, dataFoodIngredientCar);
        }

        /// <summary>
        /// Always inserts; for an updated food, RegistFoodMaster has already removed the old
        /// allergy rows.
        /// </summary>
        private void RegistFoodAllergy(Row row, int productType)
        {
            FoodIngredientAllergy dataFoodIngredientAllergy = new FoodIngredientAllergy();
            // Column 1 holds the saved food id that btnImport_Click wrote just before this call.
            dataFoodIngredientAllergy.FoodId = Convert.ToInt32(row[ColumnIndexAllergy.FoodId]);
            // The category is stored as text, exactly as it appears in the file.
            dataFoodIngredientAllergy.AllergyCategory = Convert.ToString(row[ColumnIndexAllergy.AllergyCategory]);
            FoodIngredientAllergyManager.Insert(productType, dataFoodIngredientAllergy);
        }

        /// <summary>
        /// Always inserts; for an updated food, RegistFoodMaster has already removed the old usage
        /// rows.
        /// </summary>
        private void RegistFoodUsage(Row row, int productType)
        {
            FoodAdditiveUsage dataFoodAdditiveUsage = new FoodAdditiveUsage();
            dataFoodAdditiveUsage.FoodId = Convert.ToInt32(row[ColumnIndexUsage.FoodId]);
            // UsageNo must parse as an integer, or the run rolls back.
            dataFoodAdditiveUsage.UsageNo = Convert.ToInt32(row[ColumnIndexUsage.UsageNo]);
            dataFoodAdditiveUsage.UsageName = Convert.ToString(row[ColumnIndexUsage.UsageName]);
            // Unlike the allergy insert, this call takes no productType.
            FoodAdditiveUsageManager.Insert(dataFoodAdditiveUsage);
        }

        /// <summary>
        /// Returns the largest argument, or default(T) when none are given (0 for int). On ties the
        /// earlier value is kept. Example: Max(3, 7, 5) = 7.
        /// </summary>
        public static T Max<T>(params T[] nums) where T : IComparable
        {
            // A params call with no arguments passes an empty array, which returns default(T)
            // here.
            if (nums.Length == 0) return default(T);

            T maxNum = nums[0];
            // maxNum is kept only when it compares strictly greater, so on a tie the later element
            // is taken. For the int column counts in ExportCsv, equal values cannot be told apart.
            for (int i = 1; i < nums.Length; i++)
                maxNum = maxNum.CompareTo(nums[i]) > 0 ? maxNum : nums[i];
            return maxNum;
        }

        #endregion
    }
}
