/*
 * Builds a printable nutrient breakdown for a menu on a FarPoint Spread sheet loaded from an Excel
 * template, then trims the sheet to the rows written. Each public method walks DataTable rows of
 * food codes and weights. It scales each weight by the person count and by a multiplier from
 * CalcService.RetuCalc, loads and scales that food's three nutrient records, and adds them into
 * block subtotals and a grand total. Rows are first staged in a 1000 x 71 string buffer through
 * MakeEiyouSyousai_SetWriteBuf, then copied onto the sheet from row 6 with every column shifted
 * right by one. Labels, borders and time-zone names are then laid over the copied rows. The
 * template must be opened and FrmSpClear called before any cell is written, and row removal comes
 * last.
 */
using System;
using System.Data;
using System.Windows.Forms;

using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.Classes;

using NutritionControls;
using NutritionSearchForm.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// Exposed through PrYoko; Pr栄養詳細 sets it to true, while Pr栄養詳細Meal leaves whatever value
        /// the caller set.
        /// </summary>
        bool prYoko = false;
        int PrStartRow = 0;
        int PrEndRow = 0;
        int PrStartCol = 0;
        int PrEndCol = 0;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The sheet every print method writes to through ActiveSheet; each call replaces its
        /// content by opening the template with OpenExcel.
        /// </summary>
        private FpSpread Spread1;
        private SheetView Spread1_Sheet1;
        private GrapeCity.Win.Buttons.GcButton btnPreview;
        private Button button1;
        private Button btnSave;
        private Button btnPrint;

        #region プロパティ
        /// <summary>
        /// Joined onto both the template path (with a "template_" prefix under template90) and the
        /// work path, so assigning a different name changes which template file is loaded.
        /// </summary>
        private string excelName = "";
        private string sheetName = "";
        /// <summary>
        /// Paper size text, "A4" until a caller assigns PrSize.
        /// </summary>
        private string prSize = "A4";
        private int PrLeft = 30;
        private int PrTop = 30;
        private float PrZoom = 1;
        /// <summary>
        /// Creates the designer controls, including Spread1, which must exist before any print
        /// method opens its template.
        /// </summary>
        public FrmSpPrint()
        {
            InitializeComponent();
        }

        public bool PrYoko
        {
            get { return prYoko; }
            set { prYoko = value; }
        }
        public string PrSize
        {
            get { return prSize; }
            set { prSize = value; }
        }
        public string ExcelName
        {
            get { return excelName; }
            set { excelName = value; }
        }
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        /// <summary>
        /// Write-only; assigning it only changes the window caption.
        /// </summary>
        public string TitleName
        {
            set { this.Text = value; }
        }
        #endregion


        /// <summary>
        /// Fills one buffer row for an ingredient, a block subtotal or the grand total: the label
        /// goes in column 2, the weight text in column 3 and 55 formatted nutrient values in
        /// columns 4 to 58. Columns 0 and 1 are left for the caller's meal marker and menu name.
        /// The same layout serves all three row kinds, so totals line up under the ingredient
        /// values.
        /// </summary>
        private void MakeEiyouSyousai_SetWriteBuf(ref string[,] WriteBuffer, int wRow,
                                        string strMealName, string strWeight,
                                        FoodIngredientTomato IngredientTomato,
                                        FoodIngredientFatty IngredientFat,
                                        FoodIngredientCar IngredientCar)
        {
            // Each value is formatted with the matching format string of fstrIngredientTomato,
            // including the two values taken from the fat and fibre records.
            var fstrFoodIng = new fstrIngredientTomato();
            // Starting at 2 keeps columns 0 and 1 free for the caller; wCol is post-incremented,
            // so every line below writes one column further right.
            int wCol = 2;
            WriteBuffer[wRow, wCol++] = strMealName;
            WriteBuffer[wRow, wCol++] = strWeight;
            WriteBuffer[wRow, wCol++] = IngredientTomato.Calorie.ToString(fstrFoodIng.Calorie);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CaloriekJ.ToString(fstrFoodIng.CaloriekJ);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Moisture.ToString(fstrFoodIng.Moisture);
            WriteBuffer[wRow, wCol++] = IngredientTomato.AminoAcidProtein.ToString(fstrFoodIng.AminoAcidProtein);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Protein.ToString(fstrFoodIng.Protein);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Triacylglycerol.ToString(fstrFoodIng.Triacylglycerol);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Cholestrol.ToString(fstrFoodIng.Cholestrol);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Fat.ToString(fstrFoodIng.Fat);
            // This is the only value read from the fatty-acid record; every neighbouring value
            // comes from the main record.
            WriteBuffer[wRow, wCol++] = IngredientFat.FattyAcidSaturation.ToString(fstrFoodIng.FattyAcidSaturation);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Choavlm.ToString(fstrFoodIng.Choavlm);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Situryoutansui.ToString(fstrFoodIng.Situryoutansui);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Sasihikitansui.ToString(fstrFoodIng.Sasihikitansui);
            // The only value read from the third record; the rest of the row is again from the
            // main record.
            WriteBuffer[wRow, wCol++] = IngredientCar.DietaryFiberGross.ToString(fstrFoodIng.DietaryFiberGross);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Toualc.ToString(fstrFoodIng.Toualc);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Carbohydrate.ToString(fstrFoodIng.Carbohydrate);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Oa.ToString(fstrFoodIng.Oa);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Sugariness.ToString(fstrFoodIng.Sugariness);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Ash.ToString(fstrFoodIng.Ash);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Sodium.ToString(fstrFoodIng.Sodium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Potassium.ToString(fstrFoodIng.Potassium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Calcium.ToString(fstrFoodIng.Calcium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Magnesium.ToString(fstrFoodIng.Magnesium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Phosphorus.ToString(fstrFoodIng.Phosphorus);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Iron.ToString(fstrFoodIng.Iron);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Zinc.ToString(fstrFoodIng.Zinc);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Copper.ToString(fstrFoodIng.Copper);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Manganese.ToString(fstrFoodIng.Manganese);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Iodine.ToString(fstrFoodIng.Iodine);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Selenium.ToString(fstrFoodIng.Selenium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Chromium.ToString(fstrFoodIng.Chromium);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Moriputen.ToString(fstrFoodIng.Moriputen);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Retinol.ToString(fstrFoodIng.Retinol);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CarotinAlpha.ToString(fstrFoodIng.CarotinAlpha);
            WriteBuffer[wRow, wCol++] = IngredientTomato.CarotinBeta.ToString(fstrFoodIng.CarotinBeta);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Criptokisantin.ToString(fstrFoodIng.Criptokisantin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.BetaCarotinEquivalence.ToString(fstrFoodIng.BetaCarotinEquivalence);
            WriteBuffer[wRow, wCol++] = IngredientTomato.RetinolEquivalance.ToString(fstrFoodIng.RetinolEquivalance);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminD.ToString(fstrFoodIng.VitaminD);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolAlpha.ToString(fstrFoodIng.TocopherolAlpha);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolBeta.ToString(fstrFoodIng.TocopherolBeta);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolGamma.ToString(fstrFoodIng.TocopherolGamma);
            WriteBuffer[wRow, wCol++] = IngredientTomato.TocopherolDelta.ToString(fstrFoodIng.TocopherolDelta);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminK.ToString(fstrFoodIng.VitaminK);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB1.ToString(fstrFoodIng.VitaminB1);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB2.ToString(fstrFoodIng.VitaminB2);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Niacin.ToString(fstrFoodIng.Niacin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.NiacinEquivalent.ToString(fstrFoodIng.NiacinEquivalent);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB6.ToString(fstrFoodIng.VitaminB6);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminB12.ToString(fstrFoodIng.VitaminB12);
            WriteBuffer[wRow, wCol++] = IngredientTomato.FolicAcid.ToString(fstrFoodIng.FolicAcid);
            WriteBuffer[wRow, wCol++] = IngredientTomato.PantothenicAcid.ToString(fstrFoodIng.PantothenicAcid);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Piochin.ToString(fstrFoodIng.Piochin);
            WriteBuffer[wRow, wCol++] = IngredientTomato.VitaminC.ToString(fstrFoodIng.VitaminC);
            WriteBuffer[wRow, wCol++] = IngredientTomato.Alc.ToString(fstrFoodIng.Alc);
            // The last write lands in column 58, and both copy loops move columns 0 to 58 (n from
            // 1 to 59), so a column added here also needs those loop bounds raised.
            WriteBuffer[wRow, wCol++] = IngredientTomato.SaltSuitableQuantity.ToString(fstrFoodIng.SaltSuitableQuantity);
        }
        /// <summary>
        /// Writes a row from KondateEiyouData: 55 formatted nutrient values in columns 2 to 56,
        /// then ten ratio strings copied unformatted into columns 57 to 66. A row therefore needs
        /// 67 columns, which the 71-wide buffer holds. There is no label or weight column here, so
        /// calorie sits in column 2 instead of column 4 as in MakeEiyouSyousai_SetWriteBuf.
        /// </summary>
        private void SetWriteBuf(ref string[,] WriteBuffer, int wRow, KondateEiyouData rKondateEiyouData)
        {
            var fstrFoodIng = new fstrIngredientTomato();

            int wCol = 2;
            // Uses the same format strings as the ingredient rows, so the same nutrient prints
            // with the same precision in either layout.
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Calorie.ToString(fstrFoodIng.Calorie);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_CalorieKJ.ToString(fstrFoodIng.CaloriekJ);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Moisture.ToString(fstrFoodIng.Moisture);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_AminoAcidProtein.ToString(fstrFoodIng.AminoAcidProtein);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Protein.ToString(fstrFoodIng.Protein);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Triacylglycerol.ToString(fstrFoodIng.Triacylglycerol);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Cholestrol.ToString(fstrFoodIng.Cholestrol);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Fat.ToString(fstrFoodIng.Fat);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_FattyAcidSaturation.ToString(fstrFoodIng.FattyAcidSaturation);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Choavlm.ToString(fstrFoodIng.Choavlm);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Situryoutansui.ToString(fstrFoodIng.Situryoutansui);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Sasihikitansui.ToString(fstrFoodIng.Sasihikitansui);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_DietaryFiberGross.ToString(fstrFoodIng.DietaryFiberGross);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Toualc.ToString(fstrFoodIng.Toualc);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_CarboHydrate.ToString(fstrFoodIng.Carbohydrate);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Oa.ToString(fstrFoodIng.Oa);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Sugariness.ToString(fstrFoodIng.Sugariness);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Ash.ToString(fstrFoodIng.Ash);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Sodium.ToString(fstrFoodIng.Sodium);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Potassium.ToString(fstrFoodIng.Potassium);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Calcium.ToString(fstrFoodIng.Calcium);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Magnesium.ToString(fstrFoodIng.Magnesium);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Phosphorus.ToString(fstrFoodIng.Phosphorus);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Iron.ToString(fstrFoodIng.Iron);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Zinc.ToString(fstrFoodIng.Zinc);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Copper.ToString(fstrFoodIng.Copper);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Manganese.ToString(fstrFoodIng.Manganese);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Iodine.ToString(fstrFoodIng.Iodine);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Selenium.ToString(fstrFoodIng.Selenium);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Chromium.ToString(fstrFoodIng.Chromium);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Moriputen.ToString(fstrFoodIng.Moriputen);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Retinol.ToString(fstrFoodIng.Retinol);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_CarotinAlpha.ToString(fstrFoodIng.CarotinAlpha);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_CarotinBeta.ToString(fstrFoodIng.CarotinBeta);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Criptokisantin.ToString(fstrFoodIng.Criptokisantin);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_BetaCarotinEquivalence.ToString(fstrFoodIng.BetaCarotinEquivalence);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_RetinolEquivalance.ToString(fstrFoodIng.RetinolEquivalance);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminD.ToString(fstrFoodIng.VitaminD);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolAlpha.ToString(fstrFoodIng.TocopherolAlpha);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolBeta.ToString(fstrFoodIng.TocopherolBeta);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolGamma.ToString(fstrFoodIng.TocopherolGamma);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_TocopherolDelta.ToString(fstrFoodIng.TocopherolDelta);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminK.ToString(fstrFoodIng.VitaminK);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB1.ToString(fstrFoodIng.VitaminB1);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB2.ToString(fstrFoodIng.VitaminB2);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Niacin.ToString(fstrFoodIng.Niacin);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_NiacinEquivalent.ToString(fstrFoodIng.NiacinEquivalent);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB6.ToString(fstrFoodIng.VitaminB6);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminB12.ToString(fstrFoodIng.VitaminB12);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_FolicAcid.ToString(fstrFoodIng.FolicAcid);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_PantothenicAcid.ToString(fstrFoodIng.PantothenicAcid);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Piochin.ToString(fstrFoodIng.Piochin);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_VitaminC.ToString(fstrFoodIng.VitaminC);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_Alc.ToString(fstrFoodIng.Alc);
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.FoodIngredientChartTomato_SaltSuitableQuantity.ToString(fstrFoodIng.SaltSuitableQuantity);

            //総熱量
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.CerealsCalorie;
            //動物性たんぱく比
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.AnimalProtein;
            //PFCエネルギー比
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.PFC_P;
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.PFC_F;
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.PFC_C;
            //PF比
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.PS;
            //3:5:2
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.SMP_S;
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.SMP_M;
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.SMP_P;
            //N6N3比
            WriteBuffer[wRow, wCol++] = rKondateEiyouData.N6N3;
        }

        /// <summary>
        /// レシート印刷 栄養集計
        /// </summary>
        public void Pr栄養詳細(int oneDayMenuId, ref DataTable dtMaster, ref DataTable dtBreakFast, ref DataTable dtLunch, ref DataTable dtDinner, ref DataTable dtMid, ref DataSet ds, OneDayMenuData oneDayMenuData)
        {
            // Both print methods load the same template name; only this method also sets the
            // landscape flag through PrYoko.
            this.ExcelName = "栄養詳細印刷.xlsx";
            this.SheetName = "栄養詳細印刷";
            this.PrYoko = true;

            // 社員食堂　印刷テンプレートのパスを作成
            string tempPath = NutritionService.Classes.PathService.DataRoot() + "template90\\template_" + this.ExcelName;

            // 一時ファイル保存場所のパスを作成
            string tmpFilePath = NutritionService.Classes.PathService.Temp() + "work\\" + this.ExcelName;

            // Loads sheet 0 of the template into the spread. The template supplies header rows 0
            // to 5 and a row at index 1009 that later serves as the source for CelLineCopy.
            Spread1.ActiveSheet.OpenExcel(tempPath, 0);
            FrmSpClear();
            var wRow = 0;
            DataRow wDr;
            string wStr;
            DataTable wTable = null;
            int wK = 0;
            int iSet1 = 0;
            FoodIngredientFatty foodIngredientFatTotal = new FoodIngredientFatty();
            FoodIngredientTomato foodIngredientTomatoTotal = new FoodIngredientTomato();
            FoodIngredientCar foodIngredientCarTotal = new FoodIngredientCar();
            // Flags passed with each food's own rates into CalcService.RetuCalc to get the weight
            // multiplier.
            int ScrapChande = oneDayMenuData.ScrappageFlag;
            int Weight = oneDayMenuData.WeightchangeFlag;

            double wScr = 0d;
            double wRetu = 0d;
            double wRate = 0d;
            wRow = 0;
            var meal = new string[] { "", "朝", "昼", "夕", "間" };
            bool rowSet = false;
            string FoodCode = "";
            double Use_Weight = 0d;
            double TotalUse_Weight = 0d;
            double BasicUse_Weight = 0d;
            // Staging buffer: column 0 holds the meal marker, column 1 a menu name, columns 2 to
            // 58 a row from MakeEiyouSyousai_SetWriteBuf.
            var data = new string[1000, 71];

            // 人数による換算比
            var noOfPersons = oneDayMenuData.NoOfPersons;
            // Weights are per person: for 4 persons the rate is 0.25, so 200 becomes 50. A count
            // of 0 or 1 keeps the rate at 1, which avoids dividing by zero.
            var noOfPersonsRate = 1d;
            if (noOfPersons > 1) noOfPersonsRate = 1 / (double)noOfPersons;

            #region 栄養詳細印刷
            wRow = 0;
            // Title goes to row 0, column 1 and the menu date to column 53; both lie above the
            // data area that starts at row 6.
            Spread1.ActiveSheet.Cells[0, 1].Value = oneDayMenuData.FoodKind.FoodKindName + " " + oneDayMenuData.MenuName.ToString();
            Spread1.ActiveSheet.Cells[0, 53].Value = "献立日:" + oneDayMenuData.MenuDate.ToString("yyyy/MM/dd");

            // One pass per meal table, in the order of the meal array: index 1 to 4 picks
            // breakfast, lunch, dinner, then snack. Each pass starts fresh block accumulators.
            for (wK = 1; wK <= 4; wK++)
            {
                FoodIngredientFatty foodIngredientFatTime = new FoodIngredientFatty();
                FoodIngredientTomato foodIngredientTomatoTime = new FoodIngredientTomato();
                FoodIngredientCar foodIngredientCarTime = new FoodIngredientCar();
                TotalUse_Weight = 0.0d;
                switch (wK)
                {
                    case 1:
                        wTable = dtBreakFast;
                        break;
                    case 2:
                        wTable = dtLunch;
                        break;
                    case 3:
                        wTable = dtDinner;
                        break;
                    case 4:
                        wTable = dtMid;
                        break;
                }
                rowSet = false;
                // rowSet puts the marker only on the first buffer row of the block. A table with
                // no rows sets no marker but still gets its subtotal row, so the later grouping
                // pass treats that row as part of the block above it.
                for (iSet1 = 0; iSet1 < wTable.Rows.Count; iSet1++)
                {
                    if (!rowSet)
                    {
                        data[wRow, 0] = meal[wK];
                        rowSet = true;
                    }
                    wDr = wTable.Rows[iSet1];
                    wStr = (string)wDr[3];


                    //メニュー名取得
                    if (wStr.Trim() == "★")
                    {
                        // A ★ row only stores the menu name and does not advance wRow, so the name
                        // shares a buffer row with the next ingredient. A second ★ before an
                        // ingredient overwrites it, and a trailing ★ leaves its name on the
                        // block's subtotal row.
                        data[wRow, 1] = (string)wDr[4];
                    }
                    else if (wStr.Trim() == "") { }
                    else
                    {
                        FoodCode = (string)wDr[3];
                        // Column 5 of the DataRow is the listed weight, scaled to one person
                        // before the scrappage multiplier.
                        Use_Weight = Convert.ToDouble(wDr[5]) * noOfPersonsRate;
                        wScr = 0.0d;
                        wRetu = 0.0d;
                        // GetScrappageRate is called for the wScr and wRetu it fills through ref;
                        // the multiplier applied is the one RetuCalc returns. If that were 0.9, a
                        // 100 weight for 2 persons becomes 50 and then 45.
                        wRate = FoodIngredientManager.GetScrappageRate(ref wScr, ref wRetu, FoodCode);
                        wRate = CalcService.RetuCalc(ScrapChande, Weight, wScr, wRetu);
                        Use_Weight *= wRate;

                        FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();
                        FoodIngredientFatty foodIngredientFat = new FoodIngredientFatty();
                        FoodIngredientCar foodIngredientCar = new FoodIngredientCar();

                        // Fills the three records for the food code; the GetItem calls then return
                        // copies scaled by the adjusted weight.
                        FoodIngredientManager.GetItems(FoodCode, ref foodIngredientTomato, ref foodIngredientFat, ref foodIngredientCar);

                        foodIngredientFat = FoodIngredientFattyManager.GetItem(foodIngredientFat, Use_Weight);
                        foodIngredientTomato = FoodIngredientTomatoManager.GetItem(foodIngredientTomato, Use_Weight);
                        foodIngredientCar = FoodIngredientCarManager.GetItem(foodIngredientCar, Use_Weight);

                        // Adds the scaled ingredient into the block accumulators; after the table
                        // ends, those are added in turn into the grand totals.
                        FoodIngredientFattyManager.Sum(foodIngredientFatTime, foodIngredientFat);
                        FoodIngredientTomatoManager.Sum(foodIngredientTomatoTime, foodIngredientTomato);
                        FoodIngredientCarManager.Sum(foodIngredientCarTime, foodIngredientCar);

                        TotalUse_Weight += Use_Weight;

                        // Column 4 of the DataRow gives the label. The weight is written with
                        // Convert.ToString and no format string, unlike the nutrient values.
                        MakeEiyouSyousai_SetWriteBuf(ref data, wRow,
                                                (string)wDr[4],
                                                Convert.ToString(Use_Weight),
                                                foodIngredientTomato,
                                                foodIngredientFat,
                                                foodIngredientCar);
                        wRow++;
                        // Shows information message I3083 once ingredient rows fill all 1000
                        // buffer rows.
                        if (wRow >= data.GetLength(0))
                        {
                            //メッセージ表示
                            DisplayMessage.ShowDialogMessage(0, "I3083", MessageType.Information);
                        }
                    }
                }
                // The block subtotal row comes right after the block's last ingredient, even for
                // an empty table.
                MakeEiyouSyousai_SetWriteBuf(ref data, wRow,
                                                "計",
                                                Convert.ToString(TotalUse_Weight),
                                                foodIngredientTomatoTime,
                                                foodIngredientFatTime,
                                                foodIngredientCarTime);
                wRow++;

                FoodIngredientFattyManager.Sum(foodIngredientFatTotal, foodIngredientFatTime);
                FoodIngredientTomatoManager.Sum(foodIngredientTomatoTotal, foodIngredientTomatoTime);
                FoodIngredientCarManager.Sum(foodIngredientCarTotal, foodIngredientCarTime);

                // Running weight for the grand total row.
                BasicUse_Weight += TotalUse_Weight;
            }
            // The grand total row is written at wRow without advancing it. From here, wRow is both
            // the buffer index of that row and the number of rows above it.
            MakeEiyouSyousai_SetWriteBuf(ref data, wRow,
                                            "合計",
                                            Convert.ToString(BasicUse_Weight),
                                            foodIngredientTomatoTotal,
                                            foodIngredientFatTotal,
                                            foodIngredientCarTotal);
            //栄養集計
            int i;
            int j;

            // i keeps the index of the grand total row. j holds the sheet row where the current
            // meal block starts, beginning at the first data row, 6.
            i = wRow;
            j = 6;
            // Copies buffer rows 0 to i onto sheet rows 6 to i + 6. For example, with i = 3,
            // buffer rows 0 to 3 land on sheet rows 6 to 9.
            for (int a = 6; a <= i + j; a++)
            {
                for (int n = 1; n < 60; n++)
                {
                    // Sheet column equals buffer column plus one, so the marker lands in sheet
                    // column 1 and the menu name in column 2.
                    Spread1.ActiveSheet.Cells[a, n].Value = data[a - 6, n - 1];
                }
            }

            wRow = 0;
            // A marker for lunch, dinner or snack marks where a new block begins. The sheet row
            // just above it (6 + wRow - 1) is therefore the subtotal row of the block being
            // closed.
            for (; wRow < i; wRow++)
            {
                if (data[wRow, 0] == "昼" || data[wRow, 0] == "夕" || data[wRow, 0] == "間")
                {
                    //計行に罫線とセンタリングをセット
                    SetMagen(6 + wRow - 1, 2, 1, 2);
                    // Writes the label into the menu-name column, beside the "計" that
                    // MakeEiyouSyousai_SetWriteBuf already put one column to the right.
                    Spread1.ActiveSheet.Cells[6 + wRow - 1, 2].Value = "計";
                    SetCelAlign(CellHorizontalAlignment.Center, 6 + wRow - 1, 2, 6 + wRow - 1, 2);
                    //時間帯行に罫線
                    SetMagen(j, 1, 6 + wRow - 1 - j + 1, 1);

                    //朝昼の場合　昼開始時、朝時間帯を消すため
                    int wZone = Math.Max(0, Array.IndexOf(meal, data[j - 6, 0]) - 1);
                    // wZone comes from the marker at the first row of the block being closed:
                    // breakfast has index 1 in meal, giving 0. A missing or empty marker is
                    // clamped to 0.
                    if (data[wRow, 0] == "昼")
                    {
                        // Copies from template row 1009 onto the block's first row. All three
                        // branches run the same copy and write the same name.
                        CelLineCopy(1009, 0, j, 0, 1, 61);
                        // The name written is for the block just closed, taken from the marker at
                        // that block's first row.
                        Spread1.ActiveSheet.Cells[j, 1].Value = NMService.isTimeZone[wZone].TimeName;
                    }
                    //夕方の場合　夕開始時、昼時間帯を消すため
                    if (data[wRow, 0] == "夕")
                    {
                        CelLineCopy(1009, 0, j, 0, 1, 61);
                        Spread1.ActiveSheet.Cells[j, 1].Value = NMService.isTimeZone[wZone].TimeName;
                    }
                    //間食の場合　間食開始時、夕時間帯を消すため
                    if (data[wRow, 0] == "間")
                    {
                        CelLineCopy(1009, 0, j, 0, 1, 61);
                        Spread1.ActiveSheet.Cells[j, 1].Value = NMService.isTimeZone[wZone].TimeName;
                    }

                    // The next block starts at this row's sheet position.
                    j = 6 + wRow;
                }
            }

            //間食まで行っていなかった場合に最後の時間帯行をセット 一番最後の時間帯はループしないので、ここで調整
            if (data[j - 6, 0] == "昼")
            {
                // The loop only closes a block when a later marker appears, so the last block is
                // named here. The fixed indexes 1, 2 and 3 match the IndexOf-minus-one rule above.
                // If the last block is breakfast, none of these branches run.
                CelLineCopy(1009, 1, j, 1, 1, 61);
                Spread1.ActiveSheet.Cells[j, 1].Value = NMService.isTimeZone[1].TimeName;
            }
            if (data[j - 6, 0] == "夕")
            {
                CelLineCopy(1009, 1, j, 1, 1, 61);
                Spread1.ActiveSheet.Cells[j, 1].Value = NMService.isTimeZone[2].TimeName;
            }
            if (data[j - 6, 0] == "間")
            {
                CelLineCopy(1009, 1, j, 1, 1, 61);
                Spread1.ActiveSheet.Cells[j, 1].Value = NMService.isTimeZone[3].TimeName;
            }

            //計行に罫線とセンタリングをセット
            SetMagen(6 + wRow - 1, 2, 1, 2);
            // After the loop wRow equals i, so 6 + wRow - 1 is the row just above the grand total,
            // the final block's subtotal row.
            Spread1.ActiveSheet.Cells[6 + wRow - 1, 2].Value = "計";
            SetCelAlign(CellHorizontalAlignment.Center, 6 + wRow - 1, 2, 6 + wRow - 1, 2);
            //合計行を強制的に最後のループの次行にセット
            SetMagen(6 + wRow, 2, 1, 2);
            // The grand total row sits at sheet row 6 + i, matching where the copy loop placed the
            // "合計" buffer row.
            Spread1.ActiveSheet.Cells[6 + wRow, 2].Value = "合計";
            SetCelAlign(CellHorizontalAlignment.Center, 6 + wRow, 2, 6 + wRow, 2);

            //時間帯行に罫線
            SetMagen(j, 1, 6 + wRow - 1 - j + 1, 1);
            SetCelAlign(CellHorizontalAlignment.Center, j, 1, j, 1);

            // Same arguments as Pr栄養詳細Meal's PrItemDelete(5, 55) call.
            PrItemDelete(55 - 50, 55);
            // Keeps columns 0 to 60, enough for data columns 1 to 59 plus one.
            Spread1.ActiveSheet.ColumnCount = 61;

            // This must follow every CelLineCopy, because removing rows shifts template row 1009
            // away. For example, with wRow = 10 the grand total is row 16; rows from 17 are
            // removed (983 of them), and RowCount 18 keeps one row below the total.
            Spread1.ActiveSheet.RemoveRows(wRow + 7 , data.GetLength(0) - wRow - 7);
            Spread1.ActiveSheet.RowCount = wRow + 8;

            #endregion
        }

        /// <summary>
        /// おひとり様の栄養集計をレシート印刷 栄養集計
        /// </summary>
        public void Pr栄養詳細Meal(int oneMealMenuMasterId, ref OneMealMenuMaster oneMealMenuMaster, ref DataTable dataTable)
        {
            // Same template as Pr栄養詳細, but PrYoko is not set here, so the caller's value stands.
            this.ExcelName = "栄養詳細印刷.xlsx";
            this.SheetName = "栄養詳細印刷";

            // 社員食堂　印刷テンプレートのパスを作成
            string tempPath = NutritionService.Classes.PathService.DataRoot() + "template90\\template_" + this.ExcelName;

            // 一時ファイル保存場所のパスを作成
            string tmpFilePath = NutritionService.Classes.PathService.Temp() + "work\\" + this.ExcelName;

            // Replaces the sheet with sheet 0 of the template before FrmSpClear and any writes.
            Spread1.ActiveSheet.OpenExcel(tempPath, 0);
            FrmSpClear();
            var wRow = 0;
            DataRow wDr;
            string wStr;

            int ScrapChande = oneMealMenuMaster.ScrappageFlag;
            int Weight = oneMealMenuMaster.WeightchangeFlag;

            double wScr = 0d;
            double wRetu = 0d;
            double wRate = 0d;
            wRow = 0;

            bool rowSet = false;
            string FoodCode = "";
            double Use_Weight = 0d;
            double TotalUse_Weight = 0d;

            // 人数による換算比
            var noOfPersons = oneMealMenuMaster.NoOfPersons;
            // Same per-person scaling as Pr栄養詳細: a count above 1 gives 1 / count; 0 or 1 gives 1.
            var noOfPersonsRate = 1d;
            if (noOfPersons > 1) noOfPersonsRate = 1 / (double)noOfPersons;

            var data = new string[1000, 71];

            #region 栄養詳細印刷
            wRow = 0;
            // Header cells match Pr栄養詳細: title at row 0, column 1, date at column 53.
            Spread1.ActiveSheet.Cells[0, 1].Value = oneMealMenuMaster.FoodKind.FoodKindName + " " + oneMealMenuMaster.MenuName.ToString();
            Spread1.ActiveSheet.Cells[0, 53].Value = "献立日:" + oneMealMenuMaster.MenuDate.ToString("yyyy/MM/dd");

            FoodIngredientFatty foodIngredientFatTime = new FoodIngredientFatty();
            FoodIngredientTomato foodIngredientTomatoTime = new FoodIngredientTomato();
            FoodIngredientCar foodIngredientCarTime = new FoodIngredientCar();
            TotalUse_Weight = 0.0d;

            rowSet = false;
            // A single table forms one block, so there is no meal switch and no time-zone
            // grouping.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                if (!rowSet)
                {
                    // The marker here is empty; sheet column 1, where it lands, is hidden at the
                    // end.
                    data[wRow, 0] = "";
                    rowSet = true;
                }
                wDr = dataTable.Rows[i];
                wStr = (string)wDr[3];


                //メニュー名取得
                if (wStr.Trim() == "★")
                {
                    // Same ★ rule: the name stays on the current buffer row until an ingredient
                    // row advances wRow.
                    data[wRow, 1] = (string)wDr[4];
                }
                else if (wStr.Trim() == "") { }
                else
                {
                    FoodCode = (string)wDr[3];
                    // Column 5 is the listed weight, scaled by the person rate and then by the
                    // RetuCalc multiplier below.
                    Use_Weight = Convert.ToDouble(wDr[5]) * noOfPersonsRate;
                    wScr = 0.0d;
                    wRetu = 0.0d;
                    wRate = FoodIngredientManager.GetScrappageRate(ref wScr, ref wRetu, FoodCode);
                    wRate = CalcService.RetuCalc(ScrapChande, Weight, wScr, wRetu);
                    Use_Weight *= wRate;

                    FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();
                    FoodIngredientFatty foodIngredientFat = new FoodIngredientFatty();
                    FoodIngredientCar foodIngredientCar = new FoodIngredientCar();

                    FoodIngredientManager.GetItems(FoodCode, ref foodIngredientTomato, ref foodIngredientFat, ref foodIngredientCar);

                    foodIngredientFat = FoodIngredientFattyManager.GetItem(foodIngredientFat, Use_Weight);
                    foodIngredientTomato = FoodIngredientTomatoManager.GetItem(foodIngredientTomato, Use_Weight);
                    foodIngredientCar = FoodIngredientCarManager.GetItem(foodIngredientCar, Use_Weight);

                    FoodIngredientFattyManager.Sum(foodIngredientFatTime, foodIngredientFat);
                    FoodIngredientTomatoManager.Sum(foodIngredientTomatoTime, foodIngredientTomato);
                    FoodIngredientCarManager.Sum(foodIngredientCarTime, foodIngredientCar);

                    TotalUse_Weight += Use_Weight;

                    MakeEiyouSyousai_SetWriteBuf(ref data, wRow,
                                            (string)wDr[4],
                                            Convert.ToString(Use_Weight),
                                            foodIngredientTomato,
                                            foodIngredientFat,
                                            foodIngredientCar);
                    wRow++;
                }
            }
            // Subtotal row at buffer index wRow, which is sheet row wRow + 6; that is why the
            // border and alignment use that row.
            MakeEiyouSyousai_SetWriteBuf(ref data, wRow,
                                            "計",
                                            Convert.ToString(TotalUse_Weight),
                                            foodIngredientTomatoTime,
                                            foodIngredientFatTime,
                                            foodIngredientCarTime);
            SetMagen(wRow + 6, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, wRow + 6, 2, wRow + 6, 2);
            // Moves on so the grand total goes one row below the subtotal.
            wRow++;

            // With only one block, the grand total repeats the subtotal's records and weight.
            MakeEiyouSyousai_SetWriteBuf(ref data, wRow,
                                            "合計",
                                            Convert.ToString(TotalUse_Weight),
                                            foodIngredientTomatoTime,
                                            foodIngredientFatTime,
                                            foodIngredientCarTime);
            SetMagen(wRow + 6, 2, 1, 2);
            SetCelAlign(CellHorizontalAlignment.Center, wRow + 6, 2, wRow + 6, 2);
            //栄養集計

            for (var a = 6; a <= wRow + 6; a++)
            {
                // Copies buffer rows 0 to wRow onto sheet rows 6 to wRow + 6, one column to the
                // right, as in Pr栄養詳細.
                for (var n = 1; n < 60; n++)
                {
                    Spread1.ActiveSheet.Cells[a, n].Value = data[a - 6, n - 1];
                }
            }

            // Labels the menu-name column of the subtotal and grand total rows, as Pr栄養詳細 does.
            Spread1.ActiveSheet.Cells[wRow + 6 - 1, 2].Value = "計";
            Spread1.ActiveSheet.Cells[wRow + 6, 2].Value = "合計";

            PrItemDelete(5, 55);
            Spread1.ActiveSheet.ColumnCount = 61;

            // Cuts the sheet right after the grand total: with 3 ingredients, the subtotal is
            // sheet row 9, the grand total row 10, and RowCount 11.
            Spread1.ActiveSheet.RowCount = wRow + 7;

            // Hides column 1, which holds only the empty marker in this layout.
            Spread1.ActiveSheet.Columns[1].Width = 0f;

            #endregion
        }
    }
}
