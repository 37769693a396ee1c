/*
 * Builds printable nutrition statistics reports and charts in a spreadsheet control from Excel
 * templates, then lets the user preview, print or save the sheet as .xlsx. A caller creates the
 * form and runs one public report method. That method sets ExcelName and SheetName, loads
 * template_<ExcelName> from the template90 data folder into the active sheet, hides grid lines,
 * and writes values, formulas, spans and borders at fixed template coordinates. It then trims the
 * template's spare rows and columns. Shared helpers write the 180-column nutrient layout, turn
 * amounts into ratios, build A1 column letters and hide columns marked for deletion. The buttons
 * act on whatever the last report left in the active sheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionStatistics.Forms
{
    public partial class StaticsSpPrint : Form
    {
        /// <summary>
        /// Each report method overwrites this name. It is used for the template file name, for the
        /// work path built from it, and as the file name the save dialog proposes.
        /// </summary>
        private string excelName = "";
        /// <summary>
        /// Set by every report method and exposed through SheetName. Where a report renames the
        /// sheet tab, it does so on the active sheet itself, not through this field.
        /// </summary>
        private string sheetName = "";
        /// <summary>
        /// The graph reports and the A3 tables set this to true. Pr食品群別栄養量表出力 writes the field
        /// directly instead of the property, which has the same effect.
        /// </summary>
        private bool prYoko = false;
        /// <summary>
        /// Starts as "A4". The wide nutrient tables set it to "A3".
        /// </summary>
        private string prSize = "A4";
        /// <summary>
        /// Print range stored by PrArea. Only some reports call PrArea, so after any other report
        /// these hold zero or the range left by an earlier report on the same form instance.
        /// </summary>
        private int PrStartCol;
        private int PrEndCol;
        private int PrStartRow;
        private int PrEndRow;

        /// <summary>
        /// Margins and zoom start at 30, 30 and 1.0, and no method of this form changes them.
        /// </summary>
        private int PrLeft = 30;
        private int PrTop = 30;
        private float PrZoom = 1.0F;

        public StaticsSpPrint()
        {
            // Creates Spread1 and binds fpSpread1_Sheet1 to its first sheet, then wires the button
            // and Load handlers. Report methods use Spread1.ActiveSheet, so they must run after
            // construction.
            InitializeComponent();
        }
        public bool PrYoko
        {
            // Plain read and write of prYoko, with no other effect.
            get { return prYoko; }
            set { prYoko = value; }
        }
        public string PrSize
        {
            // Plain read and write of prSize. The A3 reports assign it after the template is
            // opened.
            get { return prSize; }
            set { prSize = value; }
        }
        public string ExcelName
        {
            // A value set here by a caller does not last, because every report method assigns its
            // own template name before using it.
            get { return excelName; }
            set { excelName = value; }
        }
        public string SheetName
        {
            // Returns whatever the last report method assigned. It is separate from
            // Spread1.ActiveSheet.SheetName, which some reports change.
            get { return sheetName; }
            set { sheetName = value; }
        }
        public string TitleName
        {
            // Write-only. It changes only the window caption and has no effect on the sheet or the
            // saved file.
            set { this.Text = value; }
        }
        
        private void StaticsSpPrint_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 一日栄養成分統計グラフ出力
        /// </summary>
        /// <param name="selectKbn"></param>
        /// <param name="prKbn"></param>
        /// <param name="balanceTargetCode"></param>
        /// <param name="prFoodKbndata"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr一日栄養成分統計グラフ出力(int selectKbn, int prKbn, int balanceTargetCode, PrFoodKbnData prFoodKbndata, DateTime rDay1, DateTime rDay2)
        {
            // Builds the one-day nutrient chart report. Targets go in column 8 (rows 8–20) and in
            // row 27 (columns 2–13). They come from the stored balance target, or are read back
            // from the template when the code is 0. Actual amounts go beside them. Two charts are
            // then drawn from actual-to-target percentages.
            ExcelName = "統計一日栄養成分統計グラフ.xlsx";
            SheetName = "一日栄養成分統計グラフ";
            this.PrYoko = true;

            // Every report builds its template path as DataRoot + template90\template_ +
            // ExcelName, so the template file name and the output name share one suffix.
            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            // The template must be opened before FrmSpClear and before any cell write, because
            // loading the workbook's first sheet into the active sheet would replace values
            // written earlier.
            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();
            string Color_Info = "";
            //現場の条件を取得
            BalanceTargetData Taget = new BalanceTargetData();
            // GetItem is called even when the code is 0, and it must still return an object,
            // because the else branch below assigns into Taget's properties.
            Taget = BalanceTargetDataManager.GetItem(balanceTargetCode, "");
            Spread1.ActiveSheet.Cells[3, 9].Value = rDay1;
            Spread1.ActiveSheet.Cells[3, 12].Value = rDay2;
            // A nonzero code pushes the stored targets into the template cells. Code 0 does the
            // reverse: the template's preset numbers become the targets used for the percentages.
            if (balanceTargetCode != 0)
            {
                 Spread1.ActiveSheet.Cells[8, 8].Value = Taget.Potassium;
                 Spread1.ActiveSheet.Cells[9, 8].Value = Taget.Magnesium;
                 Spread1.ActiveSheet.Cells[10, 8].Value = Taget.Phosphorus;
                 Spread1.ActiveSheet.Cells[11, 8].Value = Taget.Zinc;
                 Spread1.ActiveSheet.Cells[12, 8].Value = Taget.Copper;
                 Spread1.ActiveSheet.Cells[13, 8].Value = Taget.VitaminD;
                 Spread1.ActiveSheet.Cells[14, 8].Value = Taget.TocopherolAlpha;
                 Spread1.ActiveSheet.Cells[15, 8].Value = Taget.VitaminK;
                 Spread1.ActiveSheet.Cells[16, 8].Value = Taget.Niacin;
                 Spread1.ActiveSheet.Cells[17, 8].Value = Taget.VitaminB6;
                 Spread1.ActiveSheet.Cells[18, 8].Value = Taget.VitaminB12;
                 Spread1.ActiveSheet.Cells[19, 8].Value = Taget.FolicAcid;
                 Spread1.ActiveSheet.Cells[20, 8].Value = Taget.PantothenicAcid;
                 Spread1.ActiveSheet.Cells[27, 2].Value = Taget.Calorie; 
                 Spread1.ActiveSheet.Cells[27, 3].Value = Taget.Protein; 
                 Spread1.ActiveSheet.Cells[27, 4].Value = Taget.Sodium; 
                 Spread1.ActiveSheet.Cells[27, 5].Value = Taget.Calcium; 
                 Spread1.ActiveSheet.Cells[27, 6].Value = Taget.Iron; 
                 Spread1.ActiveSheet.Cells[27, 7].Value = Taget.RetinolEquivalance; 
                 Spread1.ActiveSheet.Cells[27, 8].Value = Taget.VitaminB1; 
                 Spread1.ActiveSheet.Cells[27, 9].Value = Taget.VitaminB2; 
                 Spread1.ActiveSheet.Cells[27, 10].Value = Taget.VitaminC; 
                 Spread1.ActiveSheet.Cells[27, 11].Value = Taget.Cholestrol; 
                 Spread1.ActiveSheet.Cells[27, 12].Value = Taget.DietaryFiberGross; 
                 Spread1.ActiveSheet.Cells[27, 13].Value = Taget.SaltSuitableQuantity;
            }
            else
            {
                // Each cast unboxes the cell value, so all 25 target cells in the template must
                // hold a boxed double. An empty cell throws NullReferenceException, and a boxed
                // int throws InvalidCastException.
                Taget.Potassium = (double)Spread1.ActiveSheet.Cells[8, 8].Value;
                Taget.Magnesium = (double)Spread1.ActiveSheet.Cells[9, 8].Value;
                Taget.Phosphorus = (double)Spread1.ActiveSheet.Cells[10, 8].Value;
                Taget.Zinc = (double)Spread1.ActiveSheet.Cells[11, 8].Value;
                Taget.Copper = (double)Spread1.ActiveSheet.Cells[12, 8].Value;
                Taget.VitaminD = (double)Spread1.ActiveSheet.Cells[13, 8].Value;
                Taget.TocopherolAlpha = (double)Spread1.ActiveSheet.Cells[14, 8].Value;
                Taget.VitaminK = (double)Spread1.ActiveSheet.Cells[15, 8].Value;
                Taget.Niacin = (double)Spread1.ActiveSheet.Cells[16, 8].Value;
                Taget.VitaminB6 = (double)Spread1.ActiveSheet.Cells[17, 8].Value;
                Taget.VitaminB12 = (double)Spread1.ActiveSheet.Cells[18, 8].Value;
                Taget.FolicAcid = (double)Spread1.ActiveSheet.Cells[19, 8].Value;
                Taget.PantothenicAcid = (double)Spread1.ActiveSheet.Cells[20, 8].Value;
                Taget.Calorie = (double)Spread1.ActiveSheet.Cells[27, 2].Value;
                Taget.Protein = (double)Spread1.ActiveSheet.Cells[27, 3].Value;
                Taget.Sodium = (double)Spread1.ActiveSheet.Cells[27, 4].Value;
                Taget.Calcium = (double)Spread1.ActiveSheet.Cells[27, 5].Value;
                Taget.Iron = (double)Spread1.ActiveSheet.Cells[27, 6].Value;
                Taget.RetinolEquivalance = (double)Spread1.ActiveSheet.Cells[27, 7].Value;
                Taget.VitaminB1 = (double)Spread1.ActiveSheet.Cells[27, 8].Value;
                Taget.VitaminB2 = (double)Spread1.ActiveSheet.Cells[27, 9].Value;
                Taget.VitaminC = (double)Spread1.ActiveSheet.Cells[27, 10].Value;
                Taget.Cholestrol = (double)Spread1.ActiveSheet.Cells[27, 11].Value;
                Taget.DietaryFiberGross = (double)Spread1.ActiveSheet.Cells[27, 12].Value;
                Taget.SaltSuitableQuantity = (double)Spread1.ActiveSheet.Cells[27, 13].Value;
            }

            // Actual amounts sit next to the targets: column 9 beside column 8 for the 13 minor
            // nutrients, and row 28 under row 27 for the 12 major ones. The chart arrays below
            // read Taget and prFoodKbndata, not these cells.
            Spread1.ActiveSheet.Cells[8, 9].Value = prFoodKbndata.Potassium;
            Spread1.ActiveSheet.Cells[9, 9].Value = prFoodKbndata.Magnesium;
            Spread1.ActiveSheet.Cells[10, 9].Value = prFoodKbndata.Phosphorus;
            Spread1.ActiveSheet.Cells[11, 9].Value = prFoodKbndata.Zinc;
            Spread1.ActiveSheet.Cells[12, 9].Value = prFoodKbndata.Copper;
            Spread1.ActiveSheet.Cells[13, 9].Value = prFoodKbndata.VitaminD;
            Spread1.ActiveSheet.Cells[14, 9].Value = prFoodKbndata.TocopherolAlpha;
            Spread1.ActiveSheet.Cells[15, 9].Value = prFoodKbndata.VitaminK;
            Spread1.ActiveSheet.Cells[16, 9].Value = prFoodKbndata.Niacin;
            Spread1.ActiveSheet.Cells[17, 9].Value = prFoodKbndata.VitaminB6;
            Spread1.ActiveSheet.Cells[18, 9].Value = prFoodKbndata.VitaminB12;
            Spread1.ActiveSheet.Cells[19, 9].Value = prFoodKbndata.FolicAcid;
            Spread1.ActiveSheet.Cells[20, 9].Value = prFoodKbndata.PantothenicAcid;
            Spread1.ActiveSheet.Cells[28, 2].Value = prFoodKbndata.Calorie;
            Spread1.ActiveSheet.Cells[28, 3].Value = prFoodKbndata.Protein;
            Spread1.ActiveSheet.Cells[28, 4].Value = prFoodKbndata.Sodium;
            Spread1.ActiveSheet.Cells[28, 5].Value = prFoodKbndata.Calcium;
            Spread1.ActiveSheet.Cells[28, 6].Value = prFoodKbndata.Iron;
            Spread1.ActiveSheet.Cells[28, 7].Value = prFoodKbndata.RetinolEquivalance;
            Spread1.ActiveSheet.Cells[28, 8].Value = prFoodKbndata.VitaminB1;
            Spread1.ActiveSheet.Cells[28, 9].Value = prFoodKbndata.VitaminB2;
            Spread1.ActiveSheet.Cells[28, 10].Value = prFoodKbndata.VitaminC;
            Spread1.ActiveSheet.Cells[28, 11].Value = prFoodKbndata.Cholestrol;
            Spread1.ActiveSheet.Cells[28, 12].Value = prFoodKbndata.DietaryFiberGross;
            Spread1.ActiveSheet.Cells[28, 13].Value = prFoodKbndata.SaltSuitableQuantity;

            //横グラフは下から順に並べる
            double[,] yokoGrah = new double[1, 13];
            // Each bar is actual divided by target, times 100. CalcRitu returns 0 when the target
            // is 0, so there is no division error. Example: target 2500 mg, actual 2000 mg gives
            // 0.8, plotted as 80. Indices are filled from 12 down to 0, so potassium, first in the
            // cell list, gets the last slot.
            yokoGrah[0, 12] = CalcRitu(Taget.Potassium, prFoodKbndata.Potassium) * 100;       //1.カリウム(mg)
            yokoGrah[0, 11] = CalcRitu(Taget.Magnesium, prFoodKbndata.Magnesium) * 100; //2.マグネシウム(mg)
            yokoGrah[0, 10] = CalcRitu(Taget.Phosphorus, prFoodKbndata.Phosphorus) * 100; //3.リン(mg)
            yokoGrah[0, 9] = CalcRitu(Taget.Zinc, prFoodKbndata.Zinc) * 100;//4.亜鉛(mg)
            yokoGrah[0, 8] = CalcRitu(Taget.Copper, prFoodKbndata.Copper) * 100;//5.銅(mg)
            yokoGrah[0, 7] = CalcRitu(Taget.VitaminD, prFoodKbndata.VitaminD) * 100;//6.D(μg)
            yokoGrah[0, 6] = CalcRitu(Taget.TocopherolAlpha, prFoodKbndata.TocopherolAlpha) * 100;//7.αトコフェロール(mg)
            yokoGrah[0, 5] = CalcRitu(Taget.VitaminK, prFoodKbndata.VitaminK) * 100;//8.ビタミンK(μg)
            yokoGrah[0, 4] = CalcRitu(Taget.Niacin, prFoodKbndata.Niacin) * 100;//9.ナイアシン(mg)
            yokoGrah[0, 3] = CalcRitu(Taget.VitaminB6, prFoodKbndata.VitaminB6) * 100;//10.ビタミンB6(μg)
            yokoGrah[0, 2] = CalcRitu(Taget.VitaminB12, prFoodKbndata.VitaminB12) * 100;//11.ビタミンB12(μg)
            yokoGrah[0, 1] = CalcRitu(Taget.FolicAcid, prFoodKbndata.FolicAcid) * 100;//12.葉酸(μg)
            yokoGrah[0, 0] = CalcRitu(Taget.PantothenicAcid, prFoodKbndata.PantothenicAcid) * 100;//13.パントテン酸(mg)
            
            // Xmoku holds 13 unset labels. The 2-D array gives one series of 13 values.
            string[] Xmoku = new string[13];
            Color_Info = "YokoGrah";
            ChartYoko frm2 = new ChartYoko();
            // SetGraph receives "YokoGrah" and returns a string that is stored back in Color_Info.
            // The chart form is closed as soon as the call returns.
            Color_Info = frm2.SetGraph(Color_Info, true, Xmoku, yokoGrah, 13, 1, 300, 300, 0, 0, 0);
            frm2.Close();

            // Row 0 of the radar data holds the 12 major-nutrient percentages, in the same order
            // as readerName. Row 1 is filled below.
            double[,] readerGrah100 = new double[2, 12];
            string[] readerName = new string[12] {"エネルギー(kcal)", "たんぱく質(g)", "ナトリウム(mg)", "カルシウム(mg)", "鉄(mg)",
                        "レチノール当量(μg)", "ビタミンB1(mg)", "ビタミンB2(mg)",
                         "ビタミンC(mg)", "コレステロール(mg)", "食物繊維総量(g)", "食塩相当量(g)" };
            readerGrah100[0, 0] = CalcRitu(Taget.Calorie, prFoodKbndata.Calorie) * 100;
            readerGrah100[0, 1] = CalcRitu(Taget.Protein, prFoodKbndata.Protein) * 100;
            readerGrah100[0, 2] = CalcRitu(Taget.Sodium, prFoodKbndata.Sodium) * 100;
            readerGrah100[0, 3] = CalcRitu(Taget.Calcium, prFoodKbndata.Calcium) * 100;
            readerGrah100[0, 4] = CalcRitu(Taget.Iron, prFoodKbndata.Iron) * 100;
            readerGrah100[0, 5] = CalcRitu(Taget.RetinolEquivalance, prFoodKbndata.RetinolEquivalance) * 100;
            readerGrah100[0, 6] = CalcRitu(Taget.VitaminB1, prFoodKbndata.VitaminB1) * 100;
            readerGrah100[0, 7] = CalcRitu(Taget.VitaminB2, prFoodKbndata.VitaminB2) * 100;
            readerGrah100[0, 8] = CalcRitu(Taget.VitaminC, prFoodKbndata.VitaminC) * 100;
            readerGrah100[0, 9] = CalcRitu(Taget.Cholestrol, prFoodKbndata.Cholestrol) * 100;
            readerGrah100[0, 10] = CalcRitu(Taget.DietaryFiberGross, prFoodKbndata.DietaryFiberGross) * 100;
            readerGrah100[0, 11] = CalcRitu(Taget.SaltSuitableQuantity, prFoodKbndata.SaltSuitableQuantity) * 100;

            // A flat series at 100 on every axis marks where actual equals target. Example: 55 g
            // protein against a 50 g target plots at 110, just outside that ring.
            for (int i = 0; i < 12; i++)
            {
                readerGrah100[1, i] = 100;
            }
            Color_Info = "ReaderGrah100";
            ChartRader frm1 = new ChartRader();
            // Two series over 12 axes. The remaining numeric arguments are passed through as
            // given.
            Color_Info = frm1.SetGraph(Color_Info, readerName, readerGrah100, 12, 2, 326, 223, 0, 200, 50);
            frm1.Close();
            // Records rows 0–36 and columns 0–15 as the print range. Setting ColumnCount to 17
            // then drops every template column after index 16.
            PrArea(0, 0, 36, 15);
            Spread1.ActiveSheet.ColumnCount = 17;
        }
        /// <summary>
        /// 栄養成分統計グラフ出力
        /// </summary>
        /// <param name="selectKbn"></param>
        /// <param name="prKbn"></param>
        /// <param name="balanceTargetCode"></param>
        /// <param name="listMenuID"></param>
        /// <param name="PBTaget"></param>
        /// <param name="rFoodIngredientTomato"></param>
        /// <param name="rFoodIngredientFatty"></param>
        /// <param name="rFoodIngredientAmino"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr栄養成分統計グラフ出力(int selectKbn, int prKbn, int balanceTargetCode,
                                            List<int> listMenuID,
                                            BalanceTargetData PBTaget,
                                            FoodIngredientTomato rFoodIngredientTomato,
                                            FoodIngredientFatty rFoodIngredientFatty,
                                            FoodIngredientAmino rFoodIngredientAmino,
            DateTime rDay1, DateTime rDay2
            )
        {
            // Builds the energy-share report: target and actual protein, fat and carbohydrate
            // shares, an S/M/P fatty-acid pie and a two-slice amino-acid pie. listMenuID.Count is
            // the divisor for every per-menu average below.
            ExcelName = "統計栄養成分統計グラフ.xlsx";
            SheetName = "栄養成分統計グラフ";
            this.PrYoko = true;
            double protein = 0;
            double fat = 0;
            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;
            string imageName = "";

            BalanceTargetData Taget = new BalanceTargetData();
            // The target is fetched before the template opens. Code 0 still needs a returned
            // object, because the else branch writes its Protein, Fat and Carbohydrate.
            Taget = BalanceTargetDataManager.GetItem(balanceTargetCode, "");   //現場条件取得

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            // The menu period goes to row 3, columns 13 and 15, as raw DateTime values. Formatting
            // is left to the template's cell format.
            Spread1.ActiveSheet.Cells[3, 13].Value = rDay1;      //献立期間
            Spread1.ActiveSheet.Cells[3, 15].Value = rDay2;      //献立期間


            //取得したエネルギーから各栄養素を計算する。
            //基準値
            string proteinMokuhyo = "";
            // These fourteen strings are ref outputs of GetGrahVariousRateRitu. The second call
            // below overwrites all of them, so every one read after that call reflects actual
            // intake, not the target.
            string proteinRitu = "";
            string proteinZensyoku = "";
            string proteinRituZen = "";
            string fatMokuhyo = "";
            string fatRitu = "";
            string fatZensyoku = "";
            string fatRituZen = "";
            string carMokuhyo = "";
            string carRitu = "";
            string carZensyoku = "";
            string carRituZen = "";
            string alEnergyKcal = "";
            string alEnergyKj = "";
            // With a target, the shares come from the same routine used for actual intake. The
            // code treats fatRituZen as the protein share and carMokuhyo as the fat share, and
            // carbohydrate is the rest of 100 (16 and 27 give 57). Double.Parse uses the current
            // culture and throws FormatException on text that is not a number.
            if (balanceTargetCode != 0)
            {
                double calorie = Taget.Calorie;
                protein = Taget.Protein;
                fat = Taget.Fat;
                FoodIngredientTomatoManager.GetGrahVariousRateRitu(calorie, protein, fat, rFoodIngredientTomato, rFoodIngredientFatty,
                    ref proteinMokuhyo, ref proteinRitu, ref proteinZensyoku, ref proteinRituZen,
                    ref fatMokuhyo, ref fatRitu, ref fatZensyoku, ref fatRituZen,
                    ref carMokuhyo, ref carRitu, ref carZensyoku, ref carRituZen,
                    ref alEnergyKcal, ref alEnergyKj);
                Spread1.ActiveSheet.Cells[22, 2].Value = Double.Parse(fatRituZen);
                Spread1.ActiveSheet.Cells[22, 3].Value = Double.Parse(carMokuhyo);
                Spread1.ActiveSheet.Cells[22, 4].Value = 100 - Double.Parse(fatRituZen) - Double.Parse(carMokuhyo);
                Taget.Protein = Double.Parse(fatRituZen);   //たんぱく質目標
                Taget.Fat = Double.Parse(carMokuhyo);   //脂質目標
                Taget.Carbohydrate = 100 - Double.Parse(fatRituZen) - Double.Parse(carMokuhyo);   //炭水化物目標
            }
            else
            {
                // Without a target code, fixed shares of 15, 25 and 60 are used. Like the computed
                // ones, they add up to 100.
                Taget.Protein = 15;   //たんぱく質目標
                Taget.Fat = 25;   //脂質目標　　
                Taget.Carbohydrate = 60;   //炭水化物目標
            }

            //現在値
            double fatCal = rFoodIngredientTomato.Calorie;
            // Runs the same routine on the actual intake in rFoodIngredientTomato and
            // rFoodIngredientFatty, replacing every ref string filled by the target call.
            protein = rFoodIngredientTomato.Protein;
            fat = rFoodIngredientTomato.Fat;
            FoodIngredientTomatoManager.GetGrahVariousRateRitu(fatCal, protein, fat, rFoodIngredientTomato, rFoodIngredientFatty,
                ref proteinMokuhyo, ref proteinRitu, ref proteinZensyoku, ref proteinRituZen,
                ref fatMokuhyo, ref fatRitu, ref fatZensyoku, ref fatRituZen,
                ref carMokuhyo, ref carRitu, ref carZensyoku, ref carRituZen,
                ref alEnergyKcal, ref alEnergyKj);
            // Gpc and Gf are the actual protein and fat shares, parsed the same way as the
            // targets. Gh is the remainder.
            double Gpc = Double.Parse(fatRituZen);
            double Gf = Double.Parse(carMokuhyo);
            double Gh = 100 - Gpc - Gf;
            // Row 24 holds actual share over target share, rounded to 3 places. Example: 18
            // against 15 gives 1.2. A zero target share gives 0.
            Spread1.ActiveSheet.Cells[24, 2].Value = CalcRitu(Taget.Protein, Gpc, 3);
            Spread1.ActiveSheet.Cells[24, 3].Value = CalcRitu(Taget.Fat, Gf, 3);
            // Cells (23,2) and (23,3) receive the returned strings themselves, while (23,4)
            // receives the double Gh.
            Spread1.ActiveSheet.Cells[23, 2].Value = fatRituZen;
            Spread1.ActiveSheet.Cells[23, 3].Value = carMokuhyo;
            Spread1.ActiveSheet.Cells[23, 4].Value = Gh;
            //四角
            string[] xmoku = new string[] { "タンパク質", "脂質", "炭水化物" };

            imageName = "ReaderGrah100";

            ChartRader frm1 = new ChartRader();
            // Series 0 is the three actual shares and series 1 the ratios to target, not
            // multiplied by 100. Example: shares 18, 27, 55 against targets 15, 25, 60 give ratios
            // 1.2, 1.08 and about 0.917.
            double[,] yokoGrah = new double[2, 3] { { Gpc, Gf, Gh },  { CalcRitu(Taget.Protein, Gpc), CalcRitu(Taget.Fat, Gf), CalcRitu(Taget.Carbohydrate, Gh) } };
            imageName = frm1.SetGraph(imageName, xmoku, yokoGrah, 3, 2, 326, 223, 0, 200, 50);
            frm1.Close();

            //下画像
            double fattyValence = MathService.Round((double)rFoodIngredientFatty.FattyAcidPolyvalence / listMenuID.Count, 2);
            double rFattyAcidSaturation = MathService.Round((double)rFoodIngredientFatty.FattyAcidSaturation / listMenuID.Count, 2);
            // Computed from the strings of the second call and written to (23,10). The M slice of
            // the pie below uses FattyAcidMonobalency instead.
            double rFattyAcidMonobalency = 10 - Double.Parse(proteinRituZen) - Double.Parse(fatMokuhyo);
            Spread1.ActiveSheet.Cells[23, 8].Value = Double.Parse(proteinRituZen);
            Spread1.ActiveSheet.Cells[23, 9].Value = Double.Parse(fatMokuhyo);
            Spread1.ActiveSheet.Cells[23, 10].Value = rFattyAcidMonobalency;
            string[] xmoku7 = { "S", "M", "P" };
            // Cells (26,9) and (26,10) recompute the same rounded averages already held in
            // fattyValence and rFattyAcidSaturation.
            Spread1.ActiveSheet.Cells[26, 9].Value = MathService.Round((double)rFoodIngredientFatty.FattyAcidPolyvalence / listMenuID.Count, 2);
            Spread1.ActiveSheet.Cells[26, 10].Value = MathService.Round((double)rFoodIngredientFatty.FattyAcidSaturation / listMenuID.Count, 2);
            imageName = "ReaderGrah110";
            ChartPie frm2 = new ChartPie();
            // Slice order S, M, P matches xmoku7. Each value is a per-menu average rounded to 2
            // places.
            double[] wkYokoGrah = new double[3] { rFattyAcidSaturation, MathService.Round((double)rFoodIngredientFatty.FattyAcidMonobalency / listMenuID.Count, 2), fattyValence};
            imageName = frm2.SetGraph(imageName, xmoku7, wkYokoGrah, 3, 1, 326, 300, 0, 200, 50);
            frm2.Close();


            //最下画像
            double valineVal = MathService.Round((rFoodIngredientAmino.Valine / 117D + rFoodIngredientAmino.Leucine / 131D + rFoodIngredientAmino.Isoleucine / 131D) / listMenuID.Count, 2);
            double arainineVal = MathService.Round((rFoodIngredientAmino.Phenylalanine / 165D + rFoodIngredientAmino.Thyrosin / 181D) / listMenuID.Count, 2);
            double oneyValue = 0;
            // The ratio is written only when the denominator is nonzero. Otherwise the cell gets
            // the text 値なし. Example: 25 / 15 gives about 1.67.
            if (arainineVal != 0)
            {
                oneyValue = valineVal / arainineVal;
                Spread1.ActiveSheet.Cells[22, 15].Value = oneyValue;
            }
            else
            {
                Spread1.ActiveSheet.Cells[22, 15].Value = "値なし";
            }
            Spread1.ActiveSheet.Cells[22, 13].Value = valineVal;
            Spread1.ActiveSheet.Cells[22, 14].Value = arainineVal;
            // The arrays are reused for this chart. Labels 0 and 1 change, but label 2 stays "P"
            // and wkYokoGrah[2] keeps fattyValence, while the call passes 2 as the value count.
            xmoku7[0] = "BCAA";
            xmoku7[1] = "AAA";
            imageName = "ReaderGrah120";
            ChartPie frm3 = new ChartPie();
            wkYokoGrah[0] = valineVal;
            wkYokoGrah[1] = arainineVal;
            imageName = frm3.SetGraph(imageName, xmoku7, wkYokoGrah, 2, 1, 326, 300, 0, 200, 50);
            frm3.Close();
            Spread1.ActiveSheet.Cells[29, 9].Value = MathService.Round(Convert.ToDouble(alEnergyKcal) / listMenuID.Count, 2);
            Spread1.ActiveSheet.Cells[29, 10].Value = MathService.Round(Convert.ToDouble(alEnergyKj) / listMenuID.Count, 2);

            // The same sums as above, but not rounded, used for the cell values that follow.
            double valineAndTrans = rFoodIngredientAmino.Valine / 117D +
                               rFoodIngredientAmino.Leucine / 131D +
                               rFoodIngredientAmino.Isoleucine / 131D;

            double arainineAndTyro = rFoodIngredientAmino.Phenylalanine / 165D + 
                               rFoodIngredientAmino.Thyrosin / 181D;

            double arraBca = valineAndTrans / listMenuID.Count;
            double arraAaa = arainineAndTyro / listMenuID.Count;
            // These writes replace the values put in cells (22,13) to (22,15) above. The sheet
            // ends with these figures unrounded, while the ReaderGrah120 chart had already been
            // drawn from the earlier ones, rounded to 2 places.
            Spread1.ActiveSheet.Cells[22, 13].Value =  (valineAndTrans / listMenuID.Count);
            Spread1.ActiveSheet.Cells[22, 14].Value = (arainineAndTyro / listMenuID.Count);
            // Same zero guard as before. When AAA is zero the cell shows 値なし instead of a ratio.
            if (arraAaa != 0)
            {
                oneyValue = arraBca / arraAaa;
                Spread1.ActiveSheet.Cells[22, 15].Value = oneyValue;
            }
            else
            {
                Spread1.ActiveSheet.Cells[22, 15].Value = "値なし";
            }

            // These are the protein strings from the actual-intake call, because the target call's
            // values were overwritten.
            Spread1.ActiveSheet.Cells[29, 1].Value = proteinMokuhyo;
            Spread1.ActiveSheet.Cells[29, 3].Value = proteinRitu;
            // Records rows 0–36 and columns 0–17 as the print range. The column count is left as
            // the template has it.
            PrArea(0, 0, 36, 17);
        }
        /// <summary>
        /// 食品群別摂取量グラフ出力
        /// </summary>
        /// <param name="prKbn"></param>
        /// <param name="FoodKbnMokuhyoList"></param>
        /// <param name="WeightList"></param>
        /// <param name="Menu_Num"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr食品群別摂取量グラフ出力(int prKbn, List<FoodKbnMokuhyo> FoodKbnMokuhyoList, List<PrFoodKbnWeight> WeightList,
            int Menu_Num, DateTime rDay1, DateTime rDay2)
        {
            // Builds the table and vertical bar chart comparing target and actual per-menu intake
            // for each food group.
            ExcelName = "統計食品群別摂取量対比グラフ.xlsx";
            SheetName = "食品群別摂取量対比グラフ";
            this.PrYoko = true;
            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();
            //X軸
            string[] xmoku = new string[FoodKbnMokuhyoList.Count];
            //棒グラフ用
            double[,] yokoGrah = new double[2, FoodKbnMokuhyoList.Count];
            string Color_Info = "";
            //タイトル
            Spread1.ActiveSheet.Cells[3, 15].Value = rDay1.ToString("yyyy年M月d日");
            // DateTime.MaxValue is the signal for a single date. In that case the end-date cell
            // keeps its template content.
            if (rDay2 != DateTime.MaxValue)  //期間表示にする場合
            {
                Spread1.ActiveSheet.Cells[3, 19].Value = rDay2.ToString("yyyy年M月d日");
            }

            // One column per group, starting at column 2. Row 42 gets the 1-based number, row 43
            // the name, row 44 the target and row 45 the actual per menu, which is AllWeight /
            // Menu_Num. WeightList is indexed in step, so it needs at least as many entries.
            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                Spread1.ActiveSheet.Cells[42, i + 2].Value = (i + 1);         //食品群ナンバー
                Spread1.ActiveSheet.Cells[43, i + 2].Value = FoodKbnMokuhyoList[i].FoodKbnName;
                Spread1.ActiveSheet.Cells[44, i + 2].Value = FoodKbnMokuhyoList[i].Mokuhyo;
                Spread1.ActiveSheet.Cells[45, i + 2].Value = (WeightList[i].AllWeight / Menu_Num);
                //グラフ用
                xmoku[i] = (i + 1).ToString();
                yokoGrah[0, i] = FoodKbnMokuhyoList[i].Mokuhyo;
                yokoGrah[1, i] = WeightList[i].AllWeight / Menu_Num;
            }

            //縦グラフ画像
            Color_Info = "TateGrah";
            ChartTate frm2 = new ChartTate();
            // Two series, targets then actual, with one category per food group.
            Color_Info = frm2.SetGraph(Color_Info, true, xmoku, yokoGrah, FoodKbnMokuhyoList.Count, 2, 780, 590, 0, 0, 0);   //食品群数
            frm2.Close();
            // The sheet keeps at least 22 columns. With more than 20 groups it grows so the last
            // group's column (count + 1) survives. Example: 25 groups give 27 columns, the last
            // data column being 26.
            if (FoodKbnMokuhyoList.Count <= 20)
            {
                Spread1.ActiveSheet.ColumnCount = 22;
            }
            else
            {
                Spread1.ActiveSheet.ColumnCount = FoodKbnMokuhyoList.Count + 2;
            }
            // The print range stays at 22 columns whatever the group count. RowCount 48 keeps rows
            // 0–47, which include the data rows 42–45.
            PrArea(0, 0, 47, 22);
            Spread1.ActiveSheet.RowCount = 48;

        }
        /// <summary>
        /// 食品群別使用量集計表出力
        /// </summary>
        /// <param name="prKbn"></param>
        /// <param name="FoodKbnMokuhyoList"></param>
        /// <param name="KbnWeight"></param>
        public void Pr食品群別使用量集計表出力(int prKbn, List<FoodKbnMokuhyo> FoodKbnMokuhyoList,
                                                List<PrFoodKbnDataAll> KbnWeight)
        {
            // Builds a weight grid of food groups by menu, with group totals, menu totals and a
            // block of nutrient rows per menu. With no groups it returns right after opening the
            // template, leaving the template unfilled.
            ExcelName = "統計食品群別使用量集計表.xlsx";
            SheetName = "食品群別使用量集計表";
            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();
            // Column 192 is where the template keeps the group-total column. Menu columns start at
            // 3.
            int maxlen = 190 + 2;
            if (FoodKbnMokuhyoList.Count == 0)
            {
                return;
            }
            //タイトル
            for (int j = 0; j < KbnWeight.Count; j++)
            {
                // Menu j's name goes to row 3, column 3 + j. KbnWeight[0] is read below, so at
                // least one entry is needed once groups exist.
                Spread1.ActiveSheet.Cells[3, 4 + j - 1].Value = KbnWeight[j].MenuName;
            }
            double[] rKomoku = new double[KbnWeight[0].PrFoodKbn.Count];
            // Per-menu totals have 500 fixed slots, so more than 500 menus would raise
            // IndexOutOfRangeException.
            double[] rZentai = new double[500];
            double rTotal = 0;
            //食品群ナンバー
            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                // Group rows start at 5, with the 1-based number in column 1 and the name in
                // column 2.
                Spread1.ActiveSheet.Cells[5 + i, 1].Value = (i + 1);
                Spread1.ActiveSheet.Cells[5 + i, 2].Value = FoodKbnMokuhyoList[i].FoodKbnName;
            }

            // The grand-total row sits right after the last group row, with its label spanning
            // columns 1–2.
            SetMagen(5 + FoodKbnMokuhyoList.Count, 1, 1, 2);
            Spread1.ActiveSheet.Cells[5 + FoodKbnMokuhyoList.Count, 1].Value = "総計(g)";
            for (int j = 0; j < KbnWeight.Count; j++)
            {
                for (int i = 0; i < KbnWeight[j].PrFoodKbn.Count; i++)
                {
                    // rKomoku sums each group across menus, rZentai each menu across groups, and
                    // rTotal everything. Example with two menus whose groups weigh 100/50 and
                    // 80/20: rKomoku is 180 and 70, rZentai is 150 and 100, rTotal is 250. No menu
                    // may list more groups than KbnWeight[0], which sizes rKomoku.
                    Spread1.ActiveSheet.Cells[5 + i, 4 + j - 1].Value = KbnWeight[j].PrFoodKbn[i].AllWeight;
                    rKomoku[i] += KbnWeight[j].PrFoodKbn[i].AllWeight;
                    rZentai[j] += KbnWeight[j].PrFoodKbn[i].AllWeight;
                    rTotal += KbnWeight[j].PrFoodKbn[i].AllWeight;
                }
            }
            for (int i = 0; i < KbnWeight[0].PrFoodKbn.Count; i++)
            {
                // Group totals go in column 192, menu totals in the grand-total row, and the
                // overall total where they cross.
                Spread1.ActiveSheet.Cells[5 + i, maxlen].Value = rKomoku[i];
            }
            for (int i = 0; i < KbnWeight.Count; i++)
            {
                Spread1.ActiveSheet.Cells[5 + KbnWeight[0].PrFoodKbn.Count, 4 + i - 1].Value = rZentai[i];
            }
            Spread1.ActiveSheet.Cells[5 + KbnWeight[0].PrFoodKbn.Count, maxlen].Value = rTotal;
            //表下側の出力(栄養成分値集計合計部分)
            double[] rGoukei = new double[14];
            for (int j = 0; j < KbnWeight.Count; j++)
            {
                // Rows 102–115 hold each menu's nutrient totals, in the same column 3 + j as its
                // weights. rGoukei sums them over all menus.
                Spread1.ActiveSheet.Cells[102, 3 + j].Value = KbnWeight[j].Tomato.Calorie;       //1.エネルギー(kcal)
                Spread1.ActiveSheet.Cells[103, 3 + j].Value = KbnWeight[j].Tomato.Protein;       //3.タンパク質(g)
                Spread1.ActiveSheet.Cells[104, 3 + j].Value = KbnWeight[j].Tomato.Fat;           //4.(脂質（g)
                Spread1.ActiveSheet.Cells[105, 3 + j].Value = KbnWeight[j].Tomato.Carbohydrate;  //5.炭水化物(g)
                Spread1.ActiveSheet.Cells[106, 3 + j].Value = KbnWeight[j].Tomato.Sodium;        //6.ナトリウム(mg)
                Spread1.ActiveSheet.Cells[107, 3 + j].Value = KbnWeight[j].Tomato.Calcium;       //6.カルシウム(mg)
                Spread1.ActiveSheet.Cells[108, 3 + j].Value = KbnWeight[j].Tomato.Iron;          //7.鉄(g)
                Spread1.ActiveSheet.Cells[109, 3 + j].Value = KbnWeight[j].Tomato.RetinolEquivalance;//7.レチノール当量(μg)
                Spread1.ActiveSheet.Cells[110, 3 + j].Value = KbnWeight[j].Tomato.VitaminB1;    //8.ビタミンB1(mg)
                Spread1.ActiveSheet.Cells[111, 3 + j].Value = KbnWeight[j].Tomato.VitaminB2;    //9.ビタミンB2(mg)
                Spread1.ActiveSheet.Cells[112, 3 + j].Value = KbnWeight[j].Tomato.VitaminC;     //10.ビタミンC(mg)
                Spread1.ActiveSheet.Cells[113, 3 + j].Value = KbnWeight[j].Tomato.Cholestrol;   //11.コレステロール(mg)
                Spread1.ActiveSheet.Cells[114, 3 + j].Value = KbnWeight[j].Tomato.DietaryFiberGross;//12.食物繊維総量(g)
                Spread1.ActiveSheet.Cells[115, 3 + j].Value = KbnWeight[j].Tomato.SaltSuitableQuantity;//13.食塩相当量(g)
                rGoukei[0] += KbnWeight[j].Tomato.Calorie;            //全体の各栄養素の量（食事数分加算）
                rGoukei[1] += KbnWeight[j].Tomato.Protein;            //↑
                rGoukei[2] += KbnWeight[j].Tomato.Fat;                //↑
                rGoukei[3] += KbnWeight[j].Tomato.Carbohydrate;       //↑
                rGoukei[4] += KbnWeight[j].Tomato.Sodium;             //↑
                rGoukei[5] += KbnWeight[j].Tomato.Calcium;            //↑
                rGoukei[6] += KbnWeight[j].Tomato.Iron;               //↑
                rGoukei[7] += KbnWeight[j].Tomato.RetinolEquivalance;      //↑
                rGoukei[8] += KbnWeight[j].Tomato.VitaminB1;          //↑
                rGoukei[9] += KbnWeight[j].Tomato.VitaminB2;          //↑
                rGoukei[10] += KbnWeight[j].Tomato.VitaminC;          //↑
                rGoukei[11] += KbnWeight[j].Tomato.Cholestrol;        //↑
                rGoukei[12] += KbnWeight[j].Tomato.DietaryFiberGross; //↑
                rGoukei[13] += KbnWeight[j].Tomato.SaltSuitableQuantity;//↑
            }

            // iLen is the first column after the last menu. Removing columns iLen to 191 shifts
            // the total column from 192 to iLen, and ColumnCount then ends the sheet there.
            // Example: 3 menus give iLen 6, so 186 columns go and the totals land in column 6.
            int iLen = 4 + KbnWeight.Count - 1;
            Spread1.ActiveSheet.RemoveColumns(iLen, maxlen - iLen);
            Spread1.ActiveSheet.ColumnCount = iLen + 1;
            // Rows after the total row (iLen2) to 99 are removed, so the nutrient block moves up by
            // 99 − iLen2. For example, 10 groups move it from row 102 to row 18, which is still
            // inside the 40 rows kept.
            int iLen2 = FoodKbnMokuhyoList.Count + 5;
            Spread1.ActiveSheet.RemoveRows(iLen2 + 1, 100 - iLen2 - 1);
            Spread1.ActiveSheet.RowCount = 40;
        }
        /// <summary>
        /// 食品群別栄養量表出力
        /// </summary>
        /// <param name="prKbn"></param>
        /// <param name="Num"></param>
        /// <param name="FoodKbnMokuhyoList"></param>
        /// <param name="FoodKbnDataList"></param>
        /// <param name="FoodDataAll"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr食品群別栄養量表出力(int prKbn, int Num, List<FoodKbnMokuhyo> FoodKbnMokuhyoList, List<PrFoodKbnData> FoodKbnDataList,
                                            PrFoodKbnData FoodDataAll, DateTime rDay1, DateTime rDay2)
        {
            // Builds the A3 food-group nutrient table: one row per group with total weight, weight
            // divided by Num, 180 nutrient columns, and a grand-total row.
            ExcelName = "統計食品群別栄養量表.xlsx";
            SheetName = "食品群別栄養量表";
            this.prYoko = true;
            this.PrSize = "A3";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                // Group rows start at 8. The name list and FoodKbnDataList are paired by position,
                // so both must be in the same order.
                Spread1.ActiveSheet.Cells[8 + i, 1].Value = (i + 1);         //食品群ナンバー
                Spread1.ActiveSheet.Cells[8 + i, 2].Value = FoodKbnMokuhyoList[i].FoodKbnName;
            }

            int row = 8;
            int col = 3;


            // Column 3 holds the group's total weight and column 4 that weight divided by Num. The
            // nutrients fill columns 5–184 through PrSetNutrients.
            foreach (PrFoodKbnData dat in FoodKbnDataList)
            {
                col = 3;

                Spread1.ActiveSheet.Cells[row, col++].Value = dat.AllWeight;
                Spread1.ActiveSheet.Cells[row, col++].Value = dat.AllWeight / Num;

                PrSetNutrients(row, col, dat);
                row++;
            }
            // The total row follows the last FoodKbnDataList row, with its label spanning columns
            // 1–2.
            SetMagen(row, 1, 1, 2);

            Spread1.ActiveSheet.Cells[row, 1].Value = "総合計";
            //栄養成分の出力
            Spread1.ActiveSheet.Cells[row, 3].Value = FoodDataAll.AllWeight;
            Spread1.ActiveSheet.Cells[row, 4].Value = FoodDataAll.Average;

            // The start date goes to row 2, column 3, and the end date to column 7 unless rDay2 is
            // DateTime.MaxValue.
            Spread1.ActiveSheet.Cells[2, 3].Value = rDay1.ToString("yyyy年M月d日");

            if (rDay2 != DateTime.MaxValue)  //期間表示にする場合
            {
                Spread1.ActiveSheet.Cells[2, 7].Value = rDay2.ToString("yyyy年M月d日");
            }

            // Base column 5 is where the nutrient block begins, so PrNo 1 hides the first nutrient
            // column.
            PrItemDelete(5);

            // 186 columns keep indices 0–185, which covers the last nutrient column, 184.
            Spread1.ActiveSheet.ColumnCount = 186;
            // iLen is count + 8, the total row when both lists have the same length. Removal
            // starts after it and takes 98 − iLen rows. Example: 10 groups give iLen 18, so rows
            // 19–98 are removed and RowCount becomes 20.
            int iLen = FoodKbnMokuhyoList.Count + 8;
            Spread1.ActiveSheet.RemoveRows(iLen + 1, 100 - iLen - 2);
            Spread1.ActiveSheet.RowCount = row + 2;
        }
        /// <summary>
        /// 印刷項目削除
        /// </summary>
        /// <param name="col"></param>
        private void PrItemDelete(int col)
        {
            // Hides rather than removes columns, by setting their width to 0, so every later
            // column index stays valid. Only entries with DelKbn set count. PrNo is 1-based from
            // col: col 5 with PrNo 3 hides column 7. PrNo2 and PrNo3 above 0 hide more columns
            // from the same base.
            List<PrDelete> sDelete = new List<PrDelete>();
            sDelete = PrDeleteManager.GetList(NMService.isGroupId);
            foreach (PrDelete dat in sDelete)
            {
                if (dat.DelKbn)
                {
                    int iCol = col + (dat.PrNo - 1);
                    Spread1.ActiveSheet.SetColumnWidth(iCol, 0);
                    if (dat.PrNo2 > 0)
                    {
                        Spread1.ActiveSheet.SetColumnWidth(col + (dat.PrNo2 - 1), 0);
                    }
                    if (dat.PrNo3 > 0)
                    {
                        Spread1.ActiveSheet.SetColumnWidth(col + (dat.PrNo3 - 1), 0);
                    }
                }
            }
        }

        /// <summary>
        /// 食品群別荷重平均成分表出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="Num"></param>
        /// <param name="FoodKbnMokuhyoList"></param>
        /// <param name="FoodKbnDataList"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr食品群別荷重平均成分表出力(int PrKbn, int Num, List<FoodKbnMokuhyo> FoodKbnMokuhyoList, List<PrFoodKbnData> FoodKbnDataList,
            DateTime rDay1, DateTime rDay2)
        {
            // Builds the table of nutrients per 100 g of each group's weighted average amount.
            ExcelName = "統計食品群別荷重平均成分表.xlsx";
            SheetName = "食品群別荷重平均成分表";
            this.PrYoko = true;
            this.PrSize = "A3";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                // Group rows start at 7, with the number in column 1 and the name in column 2.
                Spread1.ActiveSheet.Cells[7 + i, 1].Value = (i + 1);         //食品群ナンバー
                Spread1.ActiveSheet.Cells[7 + i, 2].Value = FoodKbnMokuhyoList[i].FoodKbnName;
            }


            // col is reset to 3 on every pass, so the 180-column nutrient block spans columns
            // 3–182.
            int row = 7;
            int col = 4;
            double sumVal = 0;

            foreach (PrFoodKbnData dat in FoodKbnDataList)
            {
                col = 3;
                // The average amount divides each nutrient, and the result is scaled by 100.
                // Example: AllWeight 1500 g and Num 30 give 50 g, so 80 kcal becomes 80 / 50 × 100
                // = 160. A zero average gives 0 in every column.
                sumVal = dat.AllWeight / Num;       //荷重平均量
                PrSetNutrientsAverage(row, col, dat, sumVal, 100);
                row++;
            }
            // Column hiding counts from column 3, the start of the nutrient block here.
            PrItemDelete(3);
            // Both dates are always written, including a DateTime.MaxValue end date.
            Spread1.ActiveSheet.Cells[1, 3].Value = rDay1.ToString("yyyy年M月d日");
            Spread1.ActiveSheet.Cells[1, 7].Value = rDay2.ToString("yyyy年M月d日");
            PrItemDelete(3);
            // 185 columns keep indices 0–184. RowCount keeps exactly the header rows and the data
            // rows 7 to count + 6.
            Spread1.ActiveSheet.ColumnCount = 185;
            int FoodCount = FoodKbnMokuhyoList.Count + 7;
            Spread1.ActiveSheet.RowCount = FoodCount;
        }
        /// <summary>
        /// 献立表出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="PrMenu"></param>
        public void Pr献立表出力(int PrKbn, List<PrMenuData> PrMenu)
        {
            // Builds the menu list. A first pass computes each menu block's start row. A second
            // pass writes the ingredient lines and a 55-row nutrient column beside the label
            // column from Set献立表Head.
            ExcelName = "統計献立表.xlsx";
            SheetName = "献立表";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            int[] iMagen;
            iMagen = new int[PrMenu.Count];

            // iMagen[0] is set before the loop, so PrMenu must hold at least one menu, or an
            // IndexOutOfRangeException is thrown.
            int MenuNo = 2;
            iMagen[0] = 2;
            int Count = 0;
            foreach (PrMenuData dat in PrMenu)
            {
                iMagen[Count] = MenuNo;
                // A menu with fewer than 59 lines gets a fixed block of 62 rows, enough for the 55
                // labels starting two rows below its header. Blocks then start at 2, 64, 126 and
                // so on. Longer menus get Count + 4 rows, and the style of row 49999 is copied
                // onto the two rows above the block.
                if (dat.MenuMei.Count < 59)
                {
                    //1ページタイプ
                    Set献立表Head(MenuNo, Count);
                    MenuNo = MenuNo + 61;
                }
                else
                {
                    CelLineCopy(49999, 1, MenuNo - 2, 1, 1, 7);
                    CelLineCopy(49999, 1, MenuNo - 1, 1, 1, 7);
                    // Both PrKbn branches write the same header and advance by the same amount.
                    if (PrKbn == 1)
                    {
                        Set献立表Head(MenuNo, Count);
                        MenuNo = MenuNo + dat.MenuMei.Count + 3;
                    }
                    else
                    {
                        Set献立表Head(MenuNo, Count);
                        MenuNo = MenuNo + dat.MenuMei.Count + 3;
                    }
                }
                MenuNo = MenuNo + 1;
                Count++;
            }
            //献立名
            Count = 0;
            int fCount = 0;      //食事名
            string foodName = "";
            // The second pass reads each block start from iMagen before the loop end overwrites
            // that slot.
            foreach (PrMenuData dat in PrMenu)
            {
                // Column 1 holds the kind name when PrKbn is 1. Otherwise column 2 holds it.
                if (PrKbn == 1)
                {
                    Spread1.ActiveSheet.Cells[iMagen[Count], 1].Value = dat.KindName;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[iMagen[Count], 2].Value = dat.KindName;
                }
                // Every block except the first, at row 2, starts a new printed page.
                if (iMagen[Count] > 2)
                {
                    Spread1.ActiveSheet.SetRowPageBreak(iMagen[Count], true);
                }
                Spread1.ActiveSheet.Cells[iMagen[Count], 3].Value = dat.MenuDate.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[iMagen[Count], 4].Value = dat.MenuName;

                fCount = 0;
                // Line i goes to block start + i + 2, just under the heading row. foodName is not
                // reset between menus.
                for (int i = 0; i < dat.MenuMei.Count; i++)
                {
                    if (PrKbn == 1)
                    {
                        // For PrKbn 1, the meal name is written when the dish changes or the meal
                        // index differs from fCount. When it has a time name, the style of row
                        // 49999 is also copied onto the row above. GetTimeId gives 0 for an
                        // unknown name, the same as the first meal.
                        if (foodName != dat.MenuMei[i].ItemMenu || fCount != GetTimeId(dat.MenuMei[i].TimeName))
                        {
                            if (dat.MenuMei[i].TimeName.Length > 0)
                            {
                                CelLineCopy(49999, 1, iMagen[Count] + i + 2 - 1, 1, 1, 7);
                                fCount = GetTimeId(dat.MenuMei[i].TimeName);
                            }
                            Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 1].Value = dat.MenuMei[i].TimeName;
                        }
                    }
                    // The dish name appears only on the first line of a run of lines for the same
                    // dish.
                    if (foodName != dat.MenuMei[i].ItemMenu)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 2].Value = dat.MenuMei[i].ItemMenu;
                    }
                    foodName = dat.MenuMei[i].ItemMenu;

                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 3].Value = dat.MenuMei[i].FoodName;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 4].Value = dat.MenuMei[i].FoodId;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 5].Value = dat.MenuMei[i].Weight;

                }
                //値部分
                PrMenuEiyou(iMagen[Count] + 2, 7, dat.Tomato, dat.Fatty);
                iMagen[Count] = MenuNo;
                Count++;

            }
            // The style copies from row 49999 all happen in the loops above, before the template
            // rows past the last block are removed here. The sheet then keeps MenuNo + 2 rows and
            // 9 columns.
            Spread1.ActiveSheet.RemoveRows(MenuNo - 2, 50000 - MenuNo + 1);
            Spread1.ActiveSheet.RowCount = MenuNo + 2;
            Spread1.ActiveSheet.ColumnCount = 9;
        }

        /// <summary>
        /// 献立表タイトル
        /// </summary>
        /// <param name="row"></param>
        /// <param name="Count"></param>
        private void Set献立表Head(int row, int Count)
        {
            // 55 labels written down column 6. Their order must stay the same as the 55 writes in
            // PrMenuEiyou, which fill column 7 row by row.
            string[] Moku = {"エネルギーkcal", "エネルギーkJ", "水分", "アミノ酸組成によるたんぱく質", "たんぱく質", "トリアシルグリセロール当量", "コレステロール",
                             "脂質", "飽和脂肪酸", "単糖当量", "質量計", "差引法", "食物繊維総量", "糖アルコール", "炭水化物", "有機酸", "糖質", "灰分", "ナトリウム", "カリウム",
                             "カルシウム", "マグネシウム", "リン", "鉄", "亜鉛", "銅", "マンガン", "ヨウ素", "セレン", "クロム", "モリブデン", "αカロテン", "βカロテン",
                             "βクリプトキサンチン", "βカロテン当量", "レチノール", "レチノール当量", "D", "αトコフェロール", "βトコフェロール", "γトコフェロール", "δトコフェロール", "K",
                             "B1", "B2", "ナイアシン", "ナイアシン当量", "B6", "B12", "葉酸", "パントテン酸", "ビオチン", "C", "アルコール", "食塩相当量"};
            //タイトル部分
            SetMagen(row, 1, 1, 2);
            SetMagen(row, 4, 1, 4);
            Spread1.ActiveSheet.Cells[row, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
            Spread1.ActiveSheet.Cells[row, 4].HorizontalAlignment = CellHorizontalAlignment.Left;
            Spread1.ActiveSheet.Cells[row + 1, 1].HorizontalAlignment = CellHorizontalAlignment.Center;
            Spread1.ActiveSheet.Cells[row + 1, 2].HorizontalAlignment = CellHorizontalAlignment.Center;
            Spread1.ActiveSheet.Cells[row + 1, 3].HorizontalAlignment = CellHorizontalAlignment.Center;
            Spread1.ActiveSheet.Cells[row + 1, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
            Spread1.ActiveSheet.Cells[row + 1, 5].HorizontalAlignment = CellHorizontalAlignment.Center;
            Spread1.ActiveSheet.Cells[row + 1, 6].HorizontalAlignment = CellHorizontalAlignment.Center;

            // Row + 1 is the heading row, centred in columns 1–6.
            Spread1.ActiveSheet.Cells[row + 1, 1].Value = "食事";
            Spread1.ActiveSheet.Cells[row + 1, 2].Value = "一品献立名";
            Spread1.ActiveSheet.Cells[row + 1, 3].Value = "食品名";
            Spread1.ActiveSheet.Cells[row + 1, 4].Value = "食品番号";
            Spread1.ActiveSheet.Cells[row + 1, 5].Value = "使用量(g)";
            Spread1.ActiveSheet.Cells[row + 1, 6].Value = "主要成分";
            // Labels fill rows row + 2 to row + 56.
            int count = row + 2;

            foreach (string name in Moku)
            {
                Spread1.ActiveSheet.Cells[count, 6].Value = name;
                count++;
            }

        }
        /// <summary>
        /// 献立栄養成分集計表出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="EiyouDataList"></param>
        /// <param name="EiyouDataListAll"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr献立栄養成分集計表出力(int PrKbn,
                                            List<PrFoodKbnData> EiyouDataList,
                                            PrFoodKbnData EiyouDataListAll,
                                            DateTime rDay1, DateTime rDay2
                                            )
        {
            // Builds the A3 menu nutrient table: one row per group, then a total row and an
            // average row.
            ExcelName = "統計献立栄養成分集計表.xlsx";
            SheetName = "献立栄養成分集計表";
            PrYoko = true;
            PrSize = "A3";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            for (int i = 0; i < EiyouDataList.Count; i++)
            {
                // Rows start at 8, with the group name in column 1 and nutrients in columns 2–181.
                Spread1.ActiveSheet.Cells[8 + i, 1].Value = EiyouDataList[i].FoodKbnName;      //食品群名
            }

            int row = 8;
            int col = 4;

            // col is reset to 2 only inside the loop. With an empty list it stays 4, and the total
            // and average rows start at column 4.
            foreach (PrFoodKbnData dat in EiyouDataList)
            {
                col = 2;
                PrSetNutrients(row, col, dat);
                row++;
            }

            // The total row holds EiyouDataListAll as it is. The average row divides each total by
            // the group count, times 1: 6000 kcal over 3 rows gives 2000. With no rows, CalcRitu
            // returns 0 everywhere.
            SetCelAlign(CellHorizontalAlignment.Center, row, 1, row, 1);
            Spread1.ActiveSheet.Cells[row, 1].Value = "総計";
            PrSetNutrients(row, col, EiyouDataListAll);
            row++;
            SetCelAlign(CellHorizontalAlignment.Center, row, 1, row, 1);
            Spread1.ActiveSheet.Cells[row, 1].Value = "平均";
            PrSetNutrientsAverage(row, col, EiyouDataListAll, EiyouDataList.Count, 1);
            row++;
            // Column hiding counts from column 2, the start of the nutrient block.
            PrItemDelete(2);
            Spread1.ActiveSheet.Cells[2, 2].Value = rDay1.ToString("yyyy年M月d日");

            if (rDay2 != DateTime.MaxValue)  //期間表示にする場合
            {
                Spread1.ActiveSheet.Cells[2, 6].Value = rDay2.ToString("yyyy年M月d日");
            }
            // Removes the template rows from row onward (299 − row of them), records a print range
            // of row + 1 rows by 182 columns, and keeps 182 columns.
            Spread1.ActiveSheet.RemoveRows(row, 300 - row - 1);
            PrArea(0, 0, row + 1, 182);
            Spread1.ActiveSheet.RowCount = row + 1;
            Spread1.ActiveSheet.ColumnCount = 182;
        }
        /// <summary>
        /// 栄養成分詳細表一日出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="PrMenu"></param>
        public void Pr栄養成分詳細表一日出力(int PrKbn, List<PrMenuData> PrMenu)
        {
            // Builds the A3 detailed nutrient table per menu. Every ingredient line gets its 180
            // nutrient columns and each block ends with a row of SUM formulas. PrKbn 2 and 3
            // rename the sheet.
            ExcelName = "統計栄養成分詳細表一日.xlsx";
            SheetName = "栄養成分詳細表一日";
            PrYoko = true;
            PrSize = "A3";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            int[] iMagen;
            iMagen = new int[PrMenu.Count];

            // Each block is Count + 8 rows. The date is in the first row, the menu name three rows
            // down, the lines from start + 5, and the total row at start + Count + 5, which is the
            // next start minus 3. Example: a block at 2 with 10 lines has its total at 17, and the
            // next block starts at 20.
            int MenuNo = 2;
            iMagen[0] = 2;
            int Count = 0;
            foreach (PrMenuData dat in PrMenu)
            {
                iMagen[Count] = MenuNo;
                //献立名
                if (MenuNo > 2)
                {
                    Spread1.ActiveSheet.Rows[MenuNo + 3].Height = 150;
                }
                SetMagen(MenuNo, 2, 2, 2);
                SetCelAlign(CellHorizontalAlignment.Center, MenuNo, 2, MenuNo, 2);
                MenuNo = MenuNo + dat.MenuMei.Count + 8;
                // The total row gets borders in columns 1–4, spans them, holds the 総計 label and is
                // centred.
                SetLine(MenuNo - 3, 1);
                SetLine(MenuNo - 3, 2);
                SetLine(MenuNo - 3, 3);
                SetLine(MenuNo - 3, 4);
                SetMagen(MenuNo - 3, 1, 1, 4);
                Spread1.ActiveSheet.Cells[MenuNo - 3, 1].Value = "総計";
                SetCelAlign(CellHorizontalAlignment.Center, MenuNo - 3, 1, MenuNo - 3, 4);
                Count++;
            }
            //献立名
            Count = 0;
            int fCount = 0;      //食事名
            string foodName = "";
            double cnt = 0;
            foreach (PrMenuData dat in PrMenu)
            {
                if (iMagen[Count] > 2)
                {
                    // Later blocks copy the template's first block (rows 2–7, 188 columns): style
                    // onto start + 1, and contents plus format pasted at start through the
                    // clipboard. A page break is then set.
                    CelLineCopy(2, 1, iMagen[Count] + 1, 1, 6, 188);
                    CelCopy(2, 1, 6, 188, iMagen[Count], 1);   //Line
                    Spread1.ActiveSheet.SetRowPageBreak(iMagen[Count], true);
                }
                // The date goes in column 2 of the block's first row, and the menu name three rows
                // below.
                Spread1.ActiveSheet.Cells[iMagen[Count], 2].Value = dat.MenuDate.ToString("yyyy年M月d日");
                Spread1.ActiveSheet.Cells[iMagen[Count] + 3, 2].Value = dat.MenuName;

                fCount = 0;
                cnt = 0;
                var iPr = new PrFoodKbnData();
                for (int i = 0; i < dat.MenuMei.Count; i++)
                {
                    // For PrKbn 1, fCount counts this menu's lines that have a time name. When the
                    // dish changes on a line with a time name, once at least one such line has
                    // been seen, the style of template row 7 is copied onto that line.
                    if (PrKbn == 1)
                    {
                        if (dat.MenuMei[i].TimeName.Length > 0)
                        {
                            fCount++;
                        }
                        if (foodName != dat.MenuMei[i].ItemMenu)
                        {
                            if (fCount > 0 && dat.MenuMei[i].TimeName.Length > 0)
                            {
                                CelLineCopy(7, 1, iMagen[Count] + i + 5, 1, 1, 188);
                            }
                            Spread1.ActiveSheet.Cells[iMagen[Count] + i + 5, 1].Value = dat.MenuMei[i].TimeName;
                        }
                    }
                    if (foodName != dat.MenuMei[i].ItemMenu)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 5, 2].Value = dat.MenuMei[i].ItemMenu;
                    }
                    foodName = dat.MenuMei[i].ItemMenu;

                    // Columns 3–6 get the food name, food id, weight and waste rate.
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 5, 3].Value = dat.MenuMei[i].FoodName;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 5, 4].Value = dat.MenuMei[i].FoodId;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 5, 5].Value = dat.MenuMei[i].Weight;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 5, 6].Value = dat.MenuMei[i].ScrapageRate;

                    // Nutrients fill columns 7–186 of the line, and cnt sums the line weights for
                    // the total row.
                    PrSetNutrients(iMagen[Count] + i + 5, 7, dat.MenuMei[i].EiyouData);
                    cnt += dat.MenuMei[i].Weight;

                }
                //合計部分
                PrSetSum(iMagen[Count] + dat.MenuMei.Count + 5, 7, iMagen[Count] + 5);
                SetLine(iMagen[Count] + dat.MenuMei.Count + 5, 1);
                SetLine(iMagen[Count] + dat.MenuMei.Count + 5, 2);
                SetLine(iMagen[Count] + dat.MenuMei.Count + 5, 3);
                SetLine(iMagen[Count] + dat.MenuMei.Count + 5, 4);
                Spread1.ActiveSheet.Cells[iMagen[Count] + dat.MenuMei.Count + 5, 1].Value = "総計";
                Spread1.ActiveSheet.Cells[iMagen[Count] + dat.MenuMei.Count + 5, 5].Value = cnt;

                iMagen[Count] = MenuNo;
                Count++;

            }
            // Column hiding counts from column 7. Trailing template rows are removed, and 189
            // columns keep indices up to 188, the width copied from the first block.
            PrItemDelete(7);
            Spread1.ActiveSheet.RemoveRows(MenuNo - 3 + 1, 50000 - MenuNo + 2);
            Spread1.ActiveSheet.RowCount = MenuNo;
            Spread1.ActiveSheet.ColumnCount = 189;
            // For any PrKbn but 1, column 1 (the meal column) is hidden by setting its width to 0.
            if (PrKbn != 1)
            {
                Spread1.ActiveSheet.Columns[1].Width = 0;
            }

            // PrKbn values other than 2 and 3 keep the template's sheet name.
            switch (PrKbn)
            {
                case 2:
                    Spread1.ActiveSheet.SheetName = "栄養成分詳細表一食";
                    break;
                case 3:
                    Spread1.ActiveSheet.SheetName = "栄養成分詳細表一品";
                    break;
            }
        }
        /// <summary>
        /// 食品別使用量集計表出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="rFoodIngredientList"></param>
        /// <param name="rDay1"></param>
        /// <param name="rDay2"></param>
        public void Pr食品別使用量集計表出力(int PrKbn, List<FoodIngredient> rFoodIngredientList, DateTime rDay1, DateTime rDay2)
        {
            // Builds the per-food usage table, with formulas for the totals with and without
            // waste.
            ExcelName = "統計食品別使用量集計表.xlsx";
            SheetName = "食品別使用量集計表";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            // Foods fill rows from the bottom up: cntOutRow starts at count + 4 and goes down,
            // while MenuCount goes up from 5 to 5 + count. Example: with 3 foods the first goes to
            // row 7, then 6, then 5, and MenuCount ends at 8.
            int MenuCount = 5;
            int cntOutRow = rFoodIngredientList.Count + MenuCount - 1; //出力用
            // The dates here use zero-padded months and days, unlike the other reports.
            Spread1.ActiveSheet.Cells[2, 3].Value = rDay1.ToString("yyyy年MM月dd日");      //献立期間
            Spread1.ActiveSheet.Cells[2, 6].Value = rDay2.ToString("yyyy年MM月dd日");      //献立期間

            foreach (FoodIngredient foodIngredient in rFoodIngredientList)
            {
                //計算式   D * $E4
                Spread1.ActiveSheet.SetFormula(cntOutRow, 4, "D" + (cntOutRow + 1).ToString() + " * $E4");
                //計算式   ROUND(D * $E4 / P, 2)
                Spread1.ActiveSheet.SetFormula(cntOutRow, 5, "ROUND(D" + (cntOutRow + 1).ToString() + " * $E4 / P" + (cntOutRow + 1).ToString() + ",2)");
                // Columns 1–3 show the number, name and total weight. Column 14 repeats the weight
                // as the source value, and column 15 holds the usable share.
                Spread1.ActiveSheet.Cells[cntOutRow, 1].Value = foodIngredient.FoodNumber;                  //食品番号
                Spread1.ActiveSheet.Cells[cntOutRow, 2].Value = foodIngredient.FoodName;                    //食品名
                Spread1.ActiveSheet.Cells[cntOutRow, 3].Value = foodIngredient.Weight;                      //総使用量
                Spread1.ActiveSheet.Cells[cntOutRow, 14].Value = foodIngredient.Weight;                      //元データ
                // Example: a rate of 10 gives 0.9. With D = 90 and E4 = 4, column E is 360 and
                // column F is ROUND(360 / 0.9, 2) = 400.
                Spread1.ActiveSheet.Cells[cntOutRow, 15].Value = (100 - foodIngredient.ScrapageRate) / 100;        //廃棄率アリ
                cntOutRow--;
                MenuCount++;
            }
            // Removes the template rows after the data, records a print range of MenuCount + 1
            // rows by 8 columns, and keeps 16 columns so the formula inputs in O and P remain.
            Spread1.ActiveSheet.RemoveRows(MenuCount, 5000 - MenuCount);
            PrArea(0, 0, MenuCount + 1, 8);
            Spread1.ActiveSheet.RowCount = MenuCount + 1;
            Spread1.ActiveSheet.ColumnCount = 16;
        }
        /// <summary>
        /// 一食毎人数指定食品集計出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="PrMenu"></param>
        public void Pr一食毎人数指定食品集計出力(int PrKbn, List<PrMenuData> PrMenu)
        {
            // Builds the per-meal usage table. Each block has headcount cells, and formulas
            // multiply per-person weights by the headcount of the line's meal.
            ExcelName = "統計一食毎人数指定食品集計表一日.xlsx";
            SheetName = "一食毎人数指定食品集計表一日";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;


            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            int[] iMagen;
            iMagen = new int[PrMenu.Count];

            // Each block takes Count + 8 rows: headcount rows at start + 1 to + 4, headings at
            // start + 5 and lines from start + 6. Example: a block at 2 with 5 lines sends the
            // next one to 15. PrMenu must not be empty, since iMagen[0] is set before the loop.
            int MenuNo = 2;
            iMagen[0] = 2;
            int Count = 0;
            foreach (PrMenuData dat in PrMenu)
            {
                iMagen[Count] = MenuNo;
                if (PrKbn == 1)
                {
                    // The style of template rows 2–7 is copied onto the block. Later blocks also
                    // take the style of row 49999 on the two rows above them and start a new page.
                    CelLineCopy(2, 1, MenuNo, 1, 6, 7);
                    if (MenuNo > 2)
                    {
                        CelLineCopy(49999, 0, MenuNo - 2, 0, 2, 7);
                        Spread1.ActiveSheet.SetRowPageBreak(MenuNo, true);
                    }
                    //献立名
                    SetMagen(MenuNo, 1, 1, 2);
                    SetMagen(MenuNo + 1, 1, 4, 3);
                    Spread1.ActiveSheet.Cells[MenuNo, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 1].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 3].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 5].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 6].HorizontalAlignment = CellHorizontalAlignment.Center;

                    Spread1.ActiveSheet.Cells[MenuNo, 4].Value = "入数";
                    // Four meal rows, each with headcount 0 in column 5. The names come from
                    // isTimeZone[0..3], so that list needs at least four entries.
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 4].Value = NMService.isTimeZone[0].TimeName;
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 4].Value = NMService.isTimeZone[1].TimeName;
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 4].Value = NMService.isTimeZone[2].TimeName;
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 4].Value = NMService.isTimeZone[3].TimeName;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 5].Value = 0;
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 5].Value = 0;
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 5].Value = 0;
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 5].Value = 0;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 6].Value = "人";
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 6].Value = "人";
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 6].Value = "人";
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 6].Value = "人";
                    // The heading row is set taller, to 30.
                    Spread1.ActiveSheet.Rows[MenuNo + 5].Height = 30; //見出し行の高さ
                
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 1].Value = "食事";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 2].Value = "一品献立名";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 3].Value = "食品名";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 4].Value = "一人当たり使用量";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 5].Value = "廃棄率無し総使用量";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 6].Value = "廃棄率有り総使用量";
                }
                else
                {
                    // Any PrKbn but 1 keeps a single 人数 row at start + 1 and hides rows start + 2
                    // to + 4 by setting their height to 0.
                    CelLineCopy(2, 1, MenuNo, 1, 6, 7);
                    if (MenuNo > 2)
                    {
                        CelLineCopy(49999, 0, MenuNo - 2, 0, 2, 7);
                        Spread1.ActiveSheet.SetRowPageBreak(MenuNo, true);
                    }
                    //献立名
                    SetMagen(MenuNo + 1, 2, 4, 2);
                    Spread1.ActiveSheet.Cells[MenuNo, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 2, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 3, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 4, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 1].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 3].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 5].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 6].HorizontalAlignment = CellHorizontalAlignment.Center;
                    Spread1.ActiveSheet.Rows[MenuNo + 2].Height = 0;
                    Spread1.ActiveSheet.Rows[MenuNo + 3].Height = 0;
                    Spread1.ActiveSheet.Rows[MenuNo + 4].Height = 0;
                    Spread1.ActiveSheet.Rows[MenuNo + 5].Height = 30;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 5].Value = 0;
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 6].Value = "人";
                    Spread1.ActiveSheet.Cells[MenuNo, 4].Value = "入数";
                    Spread1.ActiveSheet.Cells[MenuNo + 1, 4].Value = "人数";

                    Spread1.ActiveSheet.Cells[MenuNo + 5, 1].Value = "食事";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 2].Value = "一品献立名";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 3].Value = "食品名";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 4].Value = "一人当たり使用量";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 5].Value = "廃棄率無し総使用量";
                    Spread1.ActiveSheet.Cells[MenuNo + 5, 6].Value = "廃棄率有り総使用量";
                }
                // The 入数 cell at (start, 4) spans three columns.
                SetMagen(MenuNo, 4, 1, 3);
                MenuNo = (MenuNo + dat.MenuMei.Count) + 7;
                MenuNo++;
                Count++;
            }
            Count = 0;
            int fCount = 0;      //食事名
            string foodName = "";
            string time = "";
            // Both the meal name and the dish name persist across menus.
            foreach (PrMenuData dat in PrMenu)
            {
                if (PrKbn == 1)
                {
                    Spread1.ActiveSheet.Cells[iMagen[Count], 1].Value = dat.KindName;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + 1, 1].Value = dat.MenuName;
                }
                else
                {
                    Spread1.ActiveSheet.Cells[iMagen[Count], 2].Value = dat.KindName;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + 1, 2].Value = dat.MenuName;
                }
                Spread1.ActiveSheet.Cells[iMagen[Count], 3].Value = dat.MenuDate.ToString("yyyy年M月d日");


                fCount = 0;
                for (int i = 0; i < dat.MenuMei.Count; i++)
                {
                    if (PrKbn == 1)
                    {
                        // For PrKbn 1, fCount is the meal index of the latest line that had a time
                        // name. Other PrKbn values leave it at 0, so their formulas use the single
                        // 人数 row.
                        if (time != dat.MenuMei[i].TimeName || foodName != dat.MenuMei[i].ItemMenu)
                        {
                            if (dat.MenuMei[i].TimeName.Length > 0)
                            {
                                CelLineCopy(8, 1, iMagen[Count] + i + 6, 1, 1, 7);
                                fCount = GetTimeId(dat.MenuMei[i].TimeName);
                            }
                            Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 1].Value = dat.MenuMei[i].TimeName;
                        }
                    }
                    if (foodName != dat.MenuMei[i].ItemMenu)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 2].Value = dat.MenuMei[i].ItemMenu;
                    }
                    foodName = dat.MenuMei[i].ItemMenu;
                    time = dat.MenuMei[i].TimeName;
                    //食品名
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 3].Value = dat.MenuMei[i].FoodName;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 4].Value = dat.MenuMei[i].Weight;
                    //合計値入る部分(廃棄率無し総使用量)
                    Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 6, 5, "O" + (iMagen[Count] + i + 7) + " * $F$" + (iMagen[Count] + fCount + 2));
                    //合計値入る部分(総使用量)
                    Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 6, 6, " Round(P" + (iMagen[Count] + i + 7) + " * $F$" + (iMagen[Count] + fCount + 2) + ",2)");
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 14].Value = dat.MenuMei[i].Weight;                      
                    // P is the weight before waste: weight / (100 − rate) × 100, so 90 g at a rate
                    // of 10 gives 100 g. At a rate of 100, P is left unset.
                    double zansa = 0;
                    zansa = 100 - (double)dat.MenuMei[i].ScrapageRate;
                    if (zansa != 0)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 15].Value = (dat.MenuMei[i].Weight / zansa * 100);     //廃棄率アリ
                    }
                }
                iMagen[Count] = MenuNo;
                Count++;

            }
            // Removes the rows after the last block and keeps 17 columns, so O and P stay.
            Spread1.ActiveSheet.RemoveRows(MenuNo - 2, 50000 - MenuNo + 1);
            Spread1.ActiveSheet.RowCount = MenuNo;
            Spread1.ActiveSheet.ColumnCount = 17;
            // PrKbn 2 renames the sheet and hides the meal column.
            if (PrKbn == 2)
            {
                Spread1.ActiveSheet.SheetName = "一食毎人数指定食品集計表一食";
                Spread1.ActiveSheet.Columns[1].Width = 0;
            }

        }
        /// <summary>
        /// 一食毎人数指定食品集計
        /// </summary>
        /// <param name="PrMenu"></param>
        public void Pr一食毎人数指定食品集計一食(List<PrMenuData> PrMenu)
        {
            // Single-meal version of the headcount table. Every block has one headcount cell at
            // row start + 1, column 5, and all formulas use it.
            ExcelName = "統計一食毎人数指定食品集計表一食.xlsx";
            SheetName = "一食毎人数指定食品集計表一食";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            int[] iMagen;
            iMagen = new int[PrMenu.Count];

            int MenuNo = 2;
            iMagen[0] = 2;
            int Count = 0;
            foreach (PrMenuData dat in PrMenu)
            {
                // Block layout and step are the same as the per-meal version: Count + 8 rows,
                // lines from start + 6.
                iMagen[Count] = MenuNo;
                CelLineCopy(2, 1, MenuNo, 1, 6, 7);
                if (MenuNo > 2)
                {
                    CelLineCopy(49999, 0, MenuNo - 2, 0, 2, 7);
                    Spread1.ActiveSheet.SetRowPageBreak(MenuNo, true);
                }
                //献立名
                SetMagen(MenuNo, 1, 1, 2);
                SetMagen(MenuNo + 1, 1, 4, 3);
                Spread1.ActiveSheet.Cells[MenuNo, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 6].HorizontalAlignment = CellHorizontalAlignment.Left;
                Spread1.ActiveSheet.Cells[MenuNo, 4].Value = "入数";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 5].Value = 0;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 6].Value = "人";
                // Row start + 5 is set taller, while the headings are written at start + 2.
                Spread1.ActiveSheet.Rows[MenuNo + 5].Height = 30;
                
                Spread1.ActiveSheet.Cells[MenuNo + 2, 1].Value = "食事";
                Spread1.ActiveSheet.Cells[MenuNo + 2, 2].Value = "一品献立名";
                Spread1.ActiveSheet.Cells[MenuNo + 2, 3].Value = "食品名";
                Spread1.ActiveSheet.Cells[MenuNo + 2, 4].Value = "一人当たり使用量";
                Spread1.ActiveSheet.Cells[MenuNo + 2, 5].Value = "廃棄率無し総使用量";
                Spread1.ActiveSheet.Cells[MenuNo + 2, 6].Value = "廃棄率有り総使用量";

                SetMagen(MenuNo, 4, 1, 3);
                MenuNo = (MenuNo + dat.MenuMei.Count) + 7;
                MenuNo++;
                Count++;
            }
            Count = 0;
            int fCount = 0;      //食事名
            string foodName = "";
            foreach (PrMenuData dat in PrMenu)
            {
                Spread1.ActiveSheet.Cells[iMagen[Count], 1].Value = dat.KindName;
                Spread1.ActiveSheet.Cells[iMagen[Count] + 1, 1].Value = dat.MenuName;
                Spread1.ActiveSheet.Cells[iMagen[Count], 3].Value = dat.MenuDate.ToString("yyyy年M月d日");
                fCount = 0;
                for (int i = 0; i < dat.MenuMei.Count; i++)
                {
                    // When the dish changes on a line with a time name, the style of template row
                    // 8 is copied onto that line.
                    if (foodName != dat.MenuMei[i].ItemMenu)
                    {
                        if (dat.MenuMei[i].TimeName.Length > 0)
                        {
                            CelLineCopy(8, 1, iMagen[Count] + i + 6, 1, 1, 7);
                            fCount = GetTimeId(dat.MenuMei[i].TimeName);
                        }
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 1].Value = dat.MenuMei[i].TimeName;
                    }
                    if (foodName != dat.MenuMei[i].ItemMenu)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 2].Value = dat.MenuMei[i].ItemMenu;
                    }
                    foodName = dat.MenuMei[i].ItemMenu;
                    //食品名
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 3].Value = dat.MenuMei[i].FoodName;
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 4].Value = dat.MenuMei[i].Weight;
                    //合計値入る部分(廃棄率無し総使用量)
                    Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 6, 5, "O" + (iMagen[Count] + i + 7) + " * $F$" + (iMagen[Count] + 2));
                    //合計値入る部分(総使用量)
                    Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 6, 6, "Round(P" + (iMagen[Count] + i + 7) + " * $F$" + (iMagen[Count] + 2) + ",2)");
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 14].Value = dat.MenuMei[i].Weight;
                    double zansa = 0;
                    zansa = 100 - (double)dat.MenuMei[i].ScrapageRate;
                    if (zansa != 0)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 6, 15].Value = (dat.MenuMei[i].Weight / zansa * 100);     //廃棄率アリ
                    }
                }
                iMagen[Count] = MenuNo;
                Count++;

            }
            // Removes the rows after the last block and keeps 17 columns. The row count is left as
            // the removal leaves it.
            Spread1.ActiveSheet.RemoveRows(MenuNo - 2, 50000 - MenuNo + 1);
            Spread1.ActiveSheet.ColumnCount = 17;

           
        }
        /// <summary>
        /// Returns the index 0–3 of the first of up to four isTimeZone entries whose name matches.
        /// No match returns 0, the same as the first meal.
        /// </summary>
        private int GetTimeId(string TimeName)
        {
            int ret = 0;
            for (int i = 0; i < 4; i++)
            {
                if (NMService.isTimeZone[i].TimeName == TimeName)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 一品毎人数指定食品集計一日出力
        /// </summary>
        /// <param name="PrKbn"></param>
        /// <param name="PrMenu"></param>
        public void Pr一品毎人数指定食品集計一日出力(int PrKbn, List<PrItemMenuData> PrMenu)
        {
            // Builds the per-dish usage table. Each dish group gets one headcount cell in column
            // 3, spanned over its lines, and its usage formulas multiply by that cell.
            ExcelName = "統計一品毎人数指定食品集計表一日.xlsx";
            SheetName = "一品毎人数指定食品集計表一日";

            string fname = PathService.DataRoot() + @"template90\template_" + ExcelName;
            string o_filename = PathService.Temp() + @"work\" + ExcelName;

            this.Spread1.ActiveSheet.OpenExcel(fname, 0);
            this.FrmSpClear();

            int[] iMagen;
            iMagen = new int[PrMenu.Count];

            // Each block has a title row at start, headings at start + 1 and lines from start + 2.
            // The next block starts at start + Count + 4: a block at 2 with 5 lines sends the next
            // one to 11.
            int MenuNo = 2;
            iMagen[0] = 2;
            int Count = 0;
            foreach (PrItemMenuData dat in PrMenu)
            {
                iMagen[Count] = MenuNo;
                for (int i = 1; i < 8; i++)
                {
                    // Borders are drawn on columns 1–7 of both the title row and the heading row.
                    SetLine(MenuNo, i);
                    SetLine(MenuNo + 1, i);
                }
                //献立名
                SetMagen(MenuNo, 2, 1, 2);
                SetMagen(MenuNo, 5, 1, 3);

                if (MenuNo > 2)
                {
                    // Later blocks take the style of row 29999 on the two rows above them and
                    // start a new page.
                    CelLineCopy(29999, 0, MenuNo - 2, 0, 2, 8);
                    Spread1.ActiveSheet.SetRowPageBreak(MenuNo, true);
                }

                Spread1.ActiveSheet.Cells[MenuNo, 5].HorizontalAlignment = CellHorizontalAlignment.Left;

                Spread1.ActiveSheet.Cells[MenuNo + 1, 1].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 3].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 5].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Cells[MenuNo + 1, 6].HorizontalAlignment = CellHorizontalAlignment.Center;
                Spread1.ActiveSheet.Rows[MenuNo + 1].Height = 30; //見出し行の高さ
                Spread1.ActiveSheet.Cells[MenuNo + 1, 1].Value = "食事";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 2].Value = "一品献立名";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 3].Value = "人数";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 4].Value = "食品名";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 5].Value = "一人当たり使用量";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 6].Value = "廃棄率無し総使用量";
                Spread1.ActiveSheet.Cells[MenuNo + 1, 7].Value = "廃棄率有り総使用量";

                MenuNo = (MenuNo + dat.MenuMei.Count) + 2;
                MenuNo++;
                MenuNo++;
                Count++;
            }
            Count = 0;
            int fCount = 0;      //人数セルの開始行
            string foodName = "";
            string timeName = "";
            foreach (PrItemMenuData dat in PrMenu)
            {
                // PrKbn 3 writes no kind, date or menu name. It spans the title row over columns
                // 2–7 instead.
                if (PrKbn != 3)
                {
                    Spread1.ActiveSheet.Cells[iMagen[Count], 2].Value = dat.KindName;
                    Spread1.ActiveSheet.Cells[iMagen[Count], 4].Value = dat.MenuDate.ToString("yyyy年M月d日");
                    Spread1.ActiveSheet.Cells[iMagen[Count], 5].Value = dat.MenuName;
                }
                else
                {
                    SetMagen(iMagen[Count], 2, 1, 6);
                }

                // fCount marks the first row of the current dish group, which is where that
                // group's headcount cell lives.
                fCount = iMagen[Count] + 2;
                for (int i = 0; i < dat.MenuMei.Count; i++)
                {
                    if (PrKbn == 1)
                    {
                        // For PrKbn 1, a change of meal or dish writes the meal name. When the
                        // line has a time name, the style of template row 4 is also copied onto
                        // it.
                        if (timeName != dat.MenuMei[i].TimeName || foodName != dat.MenuMei[i].ItemMenu)
                        {
                            if (dat.MenuMei[i].TimeName.Length > 0)
                            {
                                CelLineCopy(4, 1, iMagen[Count] + i + 2, 1, 1, 7);
                                GetTimeId(dat.MenuMei[i].TimeName);
                            }
                            Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 1].Value = dat.MenuMei[i].TimeName;
                        }
                    }
                    // The A1 row start + i + 3 is this line's own 0-based row. So by default E = O
                    // × D and F = Round(P × D, 2), both taken from this row.
                    Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 2, 6, "O" + (iMagen[Count] + i + 7 - 4) + " * $D$" + (iMagen[Count] + i + 2 + 1));
                    Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 2, 7, "Round(P" + (iMagen[Count] + i + 7 - 4) + " * $D$" + (iMagen[Count] + i + 2 + 1) + ",2)");
                    // A new dish or meal closes the previous group: its D cells are spanned when
                    // it has more than one row, then the name and a 0 headcount start the new
                    // group. Example: a group starting at row 4 that reaches row 7 spans rows 4–6
                    // (three rows).
                    if (foodName != dat.MenuMei[i].ItemMenu || timeName != dat.MenuMei[i].TimeName)
                    {
                        if (fCount < iMagen[Count] + i + 1)
                        {
                            this.SetMagen(fCount, 3, iMagen[Count] + i + 1 - fCount + 1, 1);
                        }
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 2].Value = dat.MenuMei[i].ItemMenu;
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 3].Value = 0;
                        fCount = iMagen[Count] + i + 2;
                    }
                    else
                    {
                        //合計値入る部分(総使用量)
                        Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 2, 6, "O" + (iMagen[Count] + i + 7 - 4) + " * $D$" + (+fCount + 1));
                        // Lines after a group's first use $D$(fCount + 1), which is 0-based row
                        // fCount, the shared headcount cell.
                        Spread1.ActiveSheet.SetFormula(iMagen[Count] + i + 2, 7, " Round(P" + (iMagen[Count] + i + 7 - 4) + " * $D$" + (+fCount + 1) + ",2)");
                    }

                    timeName = dat.MenuMei[i].TimeName;
                    foodName = dat.MenuMei[i].ItemMenu;
                    //食品名
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 4].Value = dat.MenuMei[i].FoodName;
                    //一人当たり使用量
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 5].Value = dat.MenuMei[i].Weight;
                    //計算用使用量
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 14].Value = dat.MenuMei[i].Weight;
                    //計算用廃棄量
                    Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 15].Value = dat.MenuMei[i].ScrapageWeight;
                    double zansa = 0;
                    zansa = 100 - dat.MenuMei[i].ScrapageRate;
                    if (zansa != 0)
                    {
                        Spread1.ActiveSheet.Cells[iMagen[Count] + i + 2, 15].Value = (dat.MenuMei[i].Weight / zansa * 100);     //廃棄率アリ
                    }


                }
                // Closes the last group of the block the same way. Example: a block at 2 with 5
                // lines whose last group starts at row 7 spans rows 7–8.
                if (iMagen[Count] + dat.MenuMei.Count + 1 > fCount)
                {
                    this.SetMagen(fCount, 3, iMagen[Count] + dat.MenuMei.Count + 1 - fCount + 1, 1);
                }
                iMagen[Count] = MenuNo;
                Count++;

            }
            // Removes the rows after the last block. For PrKbn other than 1 the meal column is
            // hidden, and PrKbn 2 and 3 rename the sheet.
            Spread1.ActiveSheet.RemoveRows(MenuNo - 1, 30000 - MenuNo);
            Spread1.ActiveSheet.RowCount = MenuNo;
            if (PrKbn != 1)
            {
                Spread1.ActiveSheet.Columns[1].Width = 0;
            }

            switch (PrKbn)
            {
                case 2:
                    Spread1.ActiveSheet.SheetName = "一品毎人数指定食品集計表一食";
                    break;
                case 3:
                    Spread1.ActiveSheet.SheetName = "一品毎人数指定食品集計表一品";
                    break;
            }
        }

        /// <summary>
        /// セルにラインを引く
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void SetLine(int row, int col)
        {
            // Puts a lowered bevel border, black on both sides, around one cell.
            BevelBorder mLine = new BevelBorder(BevelBorderType.Lowered, System.Drawing.Color.Black, System.Drawing.Color.Black);
            Spread1.ActiveSheet.Cells[row, col].Border = mLine;
        }
        /// <summary>
        /// セルのラインを削除する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void DeleteLine(int row, int col)
        {
            // Paints the same bevel border white, which hides it on a white background.
            BevelBorder mLine = new BevelBorder(BevelBorderType.Lowered, System.Drawing.Color.White, System.Drawing.Color.White);
            Spread1.ActiveSheet.Cells[row, col].Border = mLine;
        }
        /// <summary>
        /// セルの行揃え
        /// </summary>
        /// <param name="Alinge"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="row2"></param>
        /// <param name="col2"></param>
        private void SetCelAlign(CellHorizontalAlignment Alinge, int row, int col, int row2, int col2)
        {
            // Both bounds are inclusive, so (r, 1, r, 1) aligns a single cell.
            for (int i = row; i <= row2; i++)
            {
                for (int j = col; j <= col2; j++)
                {
                    Spread1.ActiveSheet.Cells[i, j].HorizontalAlignment = Alinge;
                }
            }
        }
        /// <summary>
        /// セルの結合
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="row2"></param>
        /// <param name="col2"></param>
        private void SetMagen(int row, int col, int row2, int col2)
        {
            // The last two arguments are passed as the span's row count and column count, not end
            // coordinates. SetMagen(r, 4, 1, 3) merges columns 4–6 of one row.
            Spread1.ActiveSheet.AddSpanCell(row, col, row2, col2);
        }
        /// <summary>
        /// 栄養成分平均量出力
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="PrDat"></param>
        /// <param name="Avarege"></param>
        /// <param name="sisuu"></param>
        private void PrSetNutrientsAverage(int row, int col, PrFoodKbnData PrDat, double Avarege, double sisuu)
        {
            // Writes 180 values from col across one row, each field / Avarege × sisuu, or 0 when
            // Avarege is 0. The order must match PrSetNutrients and the template headings, because
            // PrItemDelete hides columns by position.
            int rwCol = col;
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Calorie) * sisuu;//1.エネルギー(kcal)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.CaloriekJ) * sisuu;//2.エネルギー(kj)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Moisture) * sisuu;//3.水分(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.AminoAcidProtein) * sisuu;//4.アミノ酸組成によるたんぱく質(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Protein) * sisuu;//5.たんぱく質(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Triacylglycerol) * sisuu;//6.トリアシルグリセロ-ル当量(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Cholestrol) * sisuu;//7.コレステロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Fat) * sisuu;//8.脂質(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.FattyAcidSaturation) * sisuu;//9.飽和脂肪酸(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Choavlm) * sisuu;//10.単糖当量(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Situryoutansui) * sisuu;//11.質量計(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Sasihikitansui) * sisuu;//12.差引法(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.DietaryFiberGross) * sisuu;//13.食物繊維総量(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Toualc) * sisuu;//14.糖アルコール（g）
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Carbohydrate) * sisuu;//15.炭水化物(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Oa) * sisuu;//16.有機酸(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Sugariness) * sisuu;//17.糖質
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ash) * sisuu;//18.灰分(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Sodium) * sisuu;//19.ナトリウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Potassium) * sisuu;//20.カリウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Calcium) * sisuu;//21.カルシウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Magnesium) * sisuu;//22.マグネシウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Phosphorus) * sisuu;//23.リン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Iron) * sisuu;//24.鉄(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Zinc) * sisuu;//25.亜鉛(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Copper) * sisuu;//26.銅(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Manganese) * sisuu;//27.マンガン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Iodine) * sisuu;//28.ヨウ素(μg）
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Selenium) * sisuu;//29.セレン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Chromium) * sisuu;//30.クロム(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Moriputen) * sisuu;//31.モリブデン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Retinol) * sisuu;//32.レチノール(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.CarotinAlpha) * sisuu;//33.αカロテン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.CarotinBeta) * sisuu;//34.βカロテン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Criptokisantin) * sisuu;//35.β-クリプトキサンチン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.BetaCarotinEquivalence) * sisuu;//36.βカロテン当量(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.RetinolEquivalance) * sisuu;//37.レチノール当量(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminD) * sisuu;//38.D(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.TocopherolAlpha) * sisuu;//39.αトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.TocopherolBeta) * sisuu;//40.βトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.TocopherolGamma) * sisuu;//41.γトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.TocopherolDelta) * sisuu;//42.δトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminK) * sisuu;//43.ビタミンK(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminB1) * sisuu;//44.ビタミンB1(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminB2) * sisuu;//45.ビタミンB2(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Niacin) * sisuu;//46.ナイアシン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.NiacinEquivalent) * sisuu;//47.ナイアシン当量(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminB6) * sisuu;//48.ビタミンB6(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminB12) * sisuu;//49.ビタミンB12(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.FolicAcid) * sisuu;//50.葉酸(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.PantothenicAcid) * sisuu;//51.パントテン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Piochin) * sisuu;//52.ビオチン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.VitaminC) * sisuu;//53.ビタミンC(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Alc) * sisuu;//54.アルコール
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.SaltSuitableQuantity) * sisuu;//55.食塩相当量
            // From position 56 a second section starts that repeats some earlier fields, such as
            // Protein and AminoAcidProtein. Each keeps its own column, so no entry can be removed
            // without shifting every later column.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Protein) * sisuu;//56.たんぱく質()
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.AminoAcidProtein) * sisuu;//57.アミノ酸組成によるたんぱく質		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Isoleucine) * sisuu;//58.イソロイシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Leucine) * sisuu;//59.ロイシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Lysine) * sisuu;//60.リシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Methionine) * sisuu;//61.メチオニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Cysteine) * sisuu;//62.シスチン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Phenylalanine) * sisuu;//63.フェニルアラニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Thyrosin) * sisuu;//64.チロシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Threonine) * sisuu;//65.スレオニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Triptophan) * sisuu;//66.トリプトファン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Valine) * sisuu;//67.バリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Histidine) * sisuu;//68.ヒスチジン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Arginine) * sisuu;//69.アルギニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Alanine) * sisuu;//70.アラニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.AsparticAcid) * sisuu;//71.アスパラギン酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.GlutamicAcid) * sisuu;//72.グルタミン酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Glycine) * sisuu;//73.グリシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Proline) * sisuu;//74.プロリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ceric) * sisuu;//75.セリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Hydroxyproline) * sisuu;//76.ヒドロキシプロリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.SulfurAminoAcidTotal) * sisuu;//77.硫黄アミノ酸計		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.AromaticAminoAcidTotal) * sisuu;//78.芳香族アミノ酸計		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Methionine) * sisuu;//79.メチオニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.AminoAcidTotal) * sisuu;//80.アミノ酸計		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ammonia) * sisuu;//81.アンモニア(mg)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.SurplusAmmonia) * sisuu;//82.余剰アンモニア(mg)		
            // Triacylglycerol and Fat appear again at 83 and 84 in the fatty-acid section. The
            // fatty-acid columns run through position 139.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Triacylglycerol) * sisuu;//83.トリアシルグリセロール当量(mg) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Fat) * sisuu;//84.脂質(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.FattyTotal) * sisuu;//85.脂肪酸総量(g)	
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.FattyAcidSaturation) * sisuu;//86.飽和脂肪酸計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.FattyAcidMonobalency) * sisuu;//87.一価不飽和脂肪酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.FattyAcidPolyvalence) * sisuu;//88.多価不飽和脂肪酸計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.N3polyvalent) * sisuu;//89.ｎ-3系多価不飽和脂肪酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.N6polyvalent) * sisuu;//90.ｎ-6系多価不飽和脂肪酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Butyricacid) * sisuu;//91.ブタン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Hexanoicacid) * sisuu;//92.ヘキサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.HeptanoicAcid) * sisuu;//93.へプタン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Octanoicacid) * sisuu;//94.オクタン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Decanoicacid) * sisuu;//95.デカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Lauricacid) * sisuu;//96.ドデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.TridecanoicAcid) * sisuu;//97.トリデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Myristicacid) * sisuu;//98.テトラデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Pentadecanoicacid) * sisuu;//99.ペンタデカン酸(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ant150) * sisuu;//100.Ｃ１５：０(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Palmiticacid) * sisuu;//101.ヘキサデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Iso160) * sisuu;//102.イソヘキサデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Heptadecanoicacid) * sisuu;//103.へプタデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ant170) * sisuu;//104.Ｃ１７：０(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Stearicacid) * sisuu;//105.オクタデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Arachicacid) * sisuu;//106.エイコサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Behenicacid) * sisuu;//107.ドコサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Lignocericacid) * sisuu;//108.テトラコサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Decenoicacid) * sisuu;//109.デセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Myristoleicacid) * sisuu;//110.テトラデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Pentadecenoicacid) * sisuu;//111.ペンタデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Palmetoleicacid) * sisuu;//112.ヘキサデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Heptadecenoicacid) * sisuu;//113.へプタデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.F18D1Total) * sisuu;//114.一価不飽和脂肪酸シス計(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Oleicacid) * sisuu;//115.オクタデセン酸[C18:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Shisubakusen) * sisuu;//116.アイコセン酸[C20:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Icosenoicacid) * sisuu;//117.シス-９-アイコセン酸[C20:1n-9](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Docosenoicacid) * sisuu;//118.ドコセン酸[C22:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Tetracosenoicacid) * sisuu;//119.テトラコセン酸[C24:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.HexadecadienoicAcid) * sisuu;//120.ヘキサデカジエン酸[C16:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Hexadecatrienoicacid) * sisuu;//121.ヘキサデカトリエン酸[C16:3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.HexadecatetraenoicAcid) * sisuu;//122.ヘキサデカテトラエン酸[C16:4](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Linoleicacid) * sisuu;//123.リノール酸[C18:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.LinolenicAcid) * sisuu;//124.α-リノレン酸[C18:3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ylinolenicacid) * sisuu;//125.γ-リノレン酸[C18:3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Octadecatetraenoicacid) * sisuu;//126.オクタデカテトラエン酸[C18:4](g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Icosadienoicacid) * sisuu;//127.イコサジエン酸[C20:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Icosatrienoicacidn6) * sisuu;//128.ジホモ-γ-リノレン酸[20:3n-6](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Icosatrienoicacidn3) * sisuu;//129.イコサトリエン酸[C20:3n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Icosapentaenoicacid) * sisuu;//130.イコサペンタエン酸[IPA][C20:5n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Arachidonicacid) * sisuu;//131.アラキドン酸[C20:4n-6](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Icosatetraenoicacid) * sisuu;//132.イコサテトラエン酸[C20:4n-3](g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.HenicosapentaenoicAcidn3) * sisuu;//133.ヘンイコサペンタエン酸[C21:5n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Docosadienoicacid) * sisuu;//134.ドコサジエン酸[C22:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.DocosatetraenoicAcid) * sisuu;//135.ドコサテトラエン酸[C22:4](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Docosapentaenoicacidn3) * sisuu;//136.ドコサペンタエン酸[C22:5n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Docosapentaenoicacidn6) * sisuu;//137.ドコサペンタエン酸[C22:5n-6](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Docosahexaenoicacid) * sisuu;//138.ドコサヘキサエン酸[DHA][C22:6n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.UnidentifiedFatty) * sisuu;//139.未同定物質(g) 		
            // Positions 140–174 cover the sugar and organic-acid breakdown, and 175–180 the fibre
            // breakdown.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Choavlm) * sisuu;//140.単糖当量(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Starch) * sisuu;//141.でん粉(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Glus) * sisuu;//142.ぶどう糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Frus) * sisuu;//143.果糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Gals) * sisuu;//144.ガラクトース(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Sucs) * sisuu;//145.ショ糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Mals) * sisuu;//146.麦芽糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Lacs) * sisuu;//147.乳糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Tres) * sisuu;//148.トレハロース(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.ChoavlTotal) * sisuu;//149.単糖当量計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Sortl) * sisuu;//150.ソルビトール(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Mantl) * sisuu;//151.マンニトール(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Forac) * sisuu;//152.ギ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Aceac) * sisuu;//153.酢酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Glyclac) * sisuu;//154.グリコール酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Lacac) * sisuu;//155.乳酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Glucac) * sisuu;//156.グルコン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Oxalac) * sisuu;//157.シュウ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Malonicac) * sisuu;//158.マロン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Sucac) * sisuu;//159.コハク酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Fumac) * sisuu;//160.フマル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Malac) * sisuu;//161.リンゴ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Tarac) * sisuu;//162.酒石酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Gluakac) * sisuu;//163.グルタル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Citac) * sisuu;//164.クエン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Salac) * sisuu;//165.サリチル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Pchouac) * sisuu;//166.p-クマル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Caffac) * sisuu;//167.カフェー酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Ferac) * sisuu;//168.フェルラ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Chlrac) * sisuu;//169.クロロゲン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Quinac) * sisuu;//170.キナ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Orotic) * sisuu;//171.オロト酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Pirogurutamin) * sisuu;//172.ピログルタミン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Puropion) * sisuu;//173.プロピオン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.OaTotal) * sisuu;//174.有機酸計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Suiyousei) * sisuu;//175.水溶性(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.DietaryFiberInsolubility) * sisuu;//176.不溶性(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.LowDietaryFiberWaterSolubility) * sisuu;//177.低分子水溶性食物繊維(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.HighDietaryFiberWaterSolubility) * sisuu;//178.高分子水溶性食物繊維(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.Nansyoukasei) * sisuu;//179.難消化性(g) 		
            // The 180th write lands in column col + 179, the last one the report methods keep.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = CalcRitu(Avarege, PrDat.DietaryFiberGross) * sisuu;//180.食物繊維総量(g)		
        }
        /// <summary>
        /// 栄養成分量出力
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="PrDat"></param>
        private void PrSetNutrients(int row, int col, PrFoodKbnData PrDat)
        {
            // The same 180 fields in the same order, written as plain values. Starting at col 7
            // they fill columns 7–186, exactly the range PrSetSum totals.
            int rwCol = col;
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Calorie;//1.エネルギー(kcal)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.CaloriekJ;//2.エネルギー(kj)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Moisture;//3.水分(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.AminoAcidProtein;//4.アミノ酸組成によるたんぱく質(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Protein;//5.たんぱく質(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Triacylglycerol;//6.トリアシルグリセロ-ル当量(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Cholestrol;//7.コレステロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Fat;//8.脂質(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.FattyAcidSaturation;//9.飽和脂肪酸(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Choavlm;//10.単糖当量(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Situryoutansui;//11.質量計(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Sasihikitansui;//12.差引法(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.DietaryFiberGross;//13.食物繊維総量(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Toualc;//14.糖アルコール（g）
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Carbohydrate;//15.炭水化物(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Oa;//16.有機酸(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Sugariness;//17.糖質
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ash;//18.灰分(g)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Sodium;//19.ナトリウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Potassium;//20.カリウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Calcium;//21.カルシウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Magnesium;//22.マグネシウム(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Phosphorus;//23.リン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Iron;//24.鉄(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Zinc;//25.亜鉛(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Copper;//26.銅(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Manganese;//27.マンガン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Iodine;//28.ヨウ素(μg）
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Selenium;//29.セレン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Chromium;//30.クロム(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Moriputen;//31.モリブデン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Retinol;//32.レチノール(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.CarotinAlpha;//33.αカロテン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.CarotinBeta;//34.βカロテン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Criptokisantin;//35.β-クリプトキサンチン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.BetaCarotinEquivalence;//36.βカロテン当量(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.RetinolEquivalance;//37.レチノール当量(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminD;//38.D(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.TocopherolAlpha;//39.αトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.TocopherolBeta;//40.βトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.TocopherolGamma;//41.γトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.TocopherolDelta;//42.δトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminK;//43.ビタミンK(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminB1;//44.ビタミンB1(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminB2;//45.ビタミンB2(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Niacin;//46.ナイアシン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.NiacinEquivalent;//47.ナイアシン当量(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminB6;//48.ビタミンB6(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminB12;//49.ビタミンB12(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.FolicAcid;//50.葉酸(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.PantothenicAcid;//51.パントテン(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Piochin;//52.ビオチン(μg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.VitaminC;//53.ビタミンC(mg)
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Alc;//54.アルコール
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.SaltSuitableQuantity;//55.食塩相当量
            // The repeated fields begin here, mirroring the layout of the averaged writer.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Protein;//56.たんぱく質()
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.AminoAcidProtein;//57.アミノ酸組成によるたんぱく質		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Isoleucine;//58.イソロイシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Leucine;//59.ロイシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Lysine;//60.リシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Methionine;//61.メチオニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Cysteine;//62.シスチン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Phenylalanine;//63.フェニルアラニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Thyrosin;//64.チロシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Threonine;//65.スレオニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Triptophan;//66.トリプトファン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Valine;//67.バリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Histidine;//68.ヒスチジン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Arginine;//69.アルギニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Alanine;//70.アラニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.AsparticAcid;//71.アスパラギン酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.GlutamicAcid;//72.グルタミン酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Glycine;//73.グリシン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Proline;//74.プロリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ceric;//75.セリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Hydroxyproline;//76.ヒドロキシプロリン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.SulfurAminoAcidTotal;//77.硫黄アミノ酸計		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.AromaticAminoAcidTotal;//78.芳香族アミノ酸計		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Methionine;//79.メチオニン		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.AminoAcidTotal;//80.アミノ酸計		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ammonia;//81.アンモニア(mg)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.SurplusAmmonia;//82.余剰アンモニア(mg)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Triacylglycerol;//83.トリアシルグリセロール当量(mg) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Fat;//84.脂質(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.FattyTotal;//85.脂肪酸総量(g)	
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.FattyAcidSaturation;//86.飽和脂肪酸計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.FattyAcidMonobalency;//87.一価不飽和脂肪酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.FattyAcidPolyvalence;//88.多価不飽和脂肪酸計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.N3polyvalent;//89.ｎ-3系多価不飽和脂肪酸		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.N6polyvalent;//90.ｎ-6系多価不飽和脂肪酸		
            // The individual fatty acids run from position 91 to 139 in a fixed chain order.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Butyricacid;//91.ブタン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Hexanoicacid;//92.ヘキサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.HeptanoicAcid;//93.へプタン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Octanoicacid;//94.オクタン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Decanoicacid;//95.デカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Lauricacid;//96.ドデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.TridecanoicAcid;//97.トリデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Myristicacid;//98.テトラデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Pentadecanoicacid;//99.ペンタデカン酸(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ant150;//100.Ｃ１５：０(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Palmiticacid;//101.ヘキサデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Iso160;//102.イソヘキサデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Heptadecanoicacid;//103.へプタデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ant170;//104.Ｃ１７：０(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Stearicacid;//105.オクタデカン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Arachicacid;//106.エイコサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Behenicacid;//107.ドコサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Lignocericacid;//108.テトラコサン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Decenoicacid;//109.デセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Myristoleicacid;//110.テトラデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Pentadecenoicacid;//111.ペンタデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Palmetoleicacid;//112.ヘキサデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Heptadecenoicacid;//113.へプタデセン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.F18D1Total;//114.一価不飽和脂肪酸シス計(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Oleicacid;//115.オクタデセン酸[C18:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Shisubakusen;//116.アイコセン酸[C20:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Icosenoicacid;//117.シス-９-アイコセン酸[C20:1n-9](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Docosenoicacid;//118.ドコセン酸[C22:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Tetracosenoicacid;//119.テトラコセン酸[C24:1](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.HexadecadienoicAcid;//120.ヘキサデカジエン酸[C16:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Hexadecatrienoicacid;//121.ヘキサデカトリエン酸[C16:3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.HexadecatetraenoicAcid;//122.ヘキサデカテトラエン酸[C16:4](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Linoleicacid;//123.リノール酸[C18:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.LinolenicAcid;//124.α-リノレン酸[C18:3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ylinolenicacid;//125.γ-リノレン酸[C18:3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Octadecatetraenoicacid;//126.オクタデカテトラエン酸[C18:4](g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Icosadienoicacid;//127.イコサジエン酸[C20:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Icosatrienoicacidn6;//128.ジホモ-γ-リノレン酸[20:3n-6](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Icosatrienoicacidn3;//129.イコサトリエン酸[C20:3n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Icosapentaenoicacid;//130.イコサペンタエン酸[IPA][C20:5n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Arachidonicacid;//131.アラキドン酸[C20:4n-6](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Icosatetraenoicacid;//132.イコサテトラエン酸[C20:4n-3](g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.HenicosapentaenoicAcidn3;//133.ヘンイコサペンタエン酸[C21:5n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Docosadienoicacid;//134.ドコサジエン酸[C22:2](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.DocosatetraenoicAcid;//135.ドコサテトラエン酸[C22:4](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Docosapentaenoicacidn3;//136.ドコサペンタエン酸[C22:5n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Docosapentaenoicacidn6;//137.ドコサペンタエン酸[C22:5n-6](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Docosahexaenoicacid;//138.ドコサヘキサエン酸[DHA][C22:6n-3](g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.UnidentifiedFatty;//139.未同定物質(g) 		
            // The carbohydrate breakdown starts here. The organic acids follow from position 152.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Choavlm;//140.単糖当量(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Starch;//141.でん粉(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Glus;//142.ぶどう糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Frus;//143.果糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Gals;//144.ガラクトース(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Sucs;//145.ショ糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Mals;//146.麦芽糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Lacs;//147.乳糖(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Tres;//148.トレハロース(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.ChoavlTotal;//149.単糖当量計(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Sortl;//150.ソルビトール(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Mantl;//151.マンニトール(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Forac;//152.ギ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Aceac;//153.酢酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Glyclac;//154.グリコール酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Lacac;//155.乳酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Glucac;//156.グルコン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Oxalac;//157.シュウ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Malonicac;//158.マロン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Sucac;//159.コハク酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Fumac;//160.フマル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Malac;//161.リンゴ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Tarac;//162.酒石酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Gluakac;//163.グルタル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Citac;//164.クエン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Salac;//165.サリチル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Pchouac;//166.p-クマル酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Caffac;//167.カフェー酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Ferac;//168.フェルラ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Chlrac;//169.クロロゲン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Quinac;//170.キナ酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Orotic;//171.オロト酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Pirogurutamin;//172.ピログルタミン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Puropion;//173.プロピオン酸(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.OaTotal;//174.有機酸計(g)		
            // The fibre columns end the row at position 180.
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Suiyousei;//175.水溶性(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.DietaryFiberInsolubility;//176.不溶性(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.LowDietaryFiberWaterSolubility;//177.低分子水溶性食物繊維(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.HighDietaryFiberWaterSolubility;//178.高分子水溶性食物繊維(g)		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.Nansyoukasei;//179.難消化性(g) 		
            Spread1.ActiveSheet.Cells[row, rwCol++].Value = PrDat.DietaryFiberGross;//180.食物繊維総量(g)		
        }
        /// <summary>
        /// 献立表の値部分出力
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="rFoodIngredientTomato"></param>
        /// <param name="rFoodFat"></param>
        private void PrMenuEiyou(int row, int col, FoodIngredientTomato rFoodIngredientTomato, FoodIngredientFatty rFoodFat)
        {

            // Sugariness is set to carbohydrate minus total fibre on the passed object before the
            // writes, so the 17th row shows that difference: 60 g − 5 g gives 55 g.
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;
            // Each write moves one row down in the same column, 55 rows in all, matching the
            // labels of Set献立表Head.
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Calorie;          //エネルギー(kcal)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.CaloriekJ;        //エネルギー(kJ)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Moisture;         //水分(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.AminoAcidProtein; //アミノ酸組成によるタンパク質(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Protein;          //タンパク質(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Triacylglycerol;  //トリアシルグリセロール当量(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Cholestrol;       //コレステロール(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Fat;              //脂質(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodFat.FattyAcidSaturation;           //飽和脂肪酸(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Choavlm;          //単糖当量(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Situryoutansui;   //質量計(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Sasihikitansui;           //差引法(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.DietaryFiberGross;//食物繊維総量(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Toualc;           //糖アルコール(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Carbohydrate;     //炭水化物(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Oa;               //有機酸(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Sugariness;       //糖質(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Ash;              //灰分(g)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Sodium;           //ナトリウム(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Potassium;        //カリウム(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Calcium;          //カルシウム(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Magnesium;        //マグネシウム(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Phosphorus;       //リン(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Iron;             //鉄(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Zinc;             //亜鉛(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Copper;           //銅(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Manganese;        //マンガン(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Iodine;           //ヨウ素(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Selenium;         //セレン(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Chromium;         //クロム(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Moriputen;        //モリブデン(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.CarotinAlpha;     //αカロテン(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.CarotinBeta;      //βカロテン(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Criptokisantin;   //βクリプトキサンチン(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.BetaCarotinEquivalence; //βカロテン当量(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Retinol;          //レチノール(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.RetinolEquivalance;    //レチノール当量(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminD;         //ビタミンD(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.TocopherolAlpha;  //αトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.TocopherolBeta;   //βトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.TocopherolGamma;  //γトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminE;         //δトコフェロール(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminK;         //ビタミンK(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminB1;        //ビタミンB1(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminB2;        //ビタミンB2(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Niacin;           //ナイアシン(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.NiacinEquivalent; //ナイアシン当量(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminB6;        //ビタミンB6(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminB12;       //ビタミンB12(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.FolicAcid;        //葉酸(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.PantothenicAcid;  //パントテン酸(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Piochin;          //ビオチン(μg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.VitaminC;         //ビタミンC(mg)
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.Alc;              //アルコール
            Spread1.ActiveSheet.Cells[row++, col].Value = rFoodIngredientTomato.SaltSuitableQuantity;   //食塩相当量
        }

        /// <summary>
        /// セルの値の足し合わせ
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="startRow"></param>
        private void PrSetSum(int row, int col, int startRow)
        {
            // Writes a SUM formula in every column from col to 186. GetCellA1(i + 1) turns the
            // 0-based column into letters. startRow + 1 is the first line in A1 form, and row in
            // A1 form is the row just above the formula. Example: row 20, startRow 7, col 7 give
            // SUM(H8:H20) in column H.
            for (int i = col; i <= 186; i++)
            {
                Spread1.ActiveSheet.SetFormula(row, i, "SUM(" + GetCellA1(i + 1) + (startRow + 1).ToString() + ":" + GetCellA1(i + 1) + row.ToString() + ")");
            }
        }
        public string GetCellA1(int c)
        {
            // Converts a 1-based column number to letters in bijective base 26. Example: 28 gives
            // remainder 1 ("B"), then 27 / 26 = 1 gives "A", so the result is "AB". 26 gives "Z",
            // and 0 gives an empty string.
            string A1 = @"ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string result = "";

            for (; c > 0; c = (c - 1) / 26)
            {
                int c1 = (c - 1) % 26;
                result = A1.Substring(c1, 1) + result;
            }

            return result;
        }
        /// <summary>
        /// 割合計算
        /// </summary>
        /// <param name="val"></param>
        /// <param name="atai"></param>
        /// <returns></returns>
        private double CalcRitu(double val, double atai)
        {
            // Returns atai divided by val, or 0 when val is 0, so callers never divide by zero.
            // Example: target 2000, actual 1500 gives 0.75.
            double Rc = 0;
            if (val != 0)
            {
                Rc = atai / val;
            }
            return Rc;
        }
        /// <summary>
        /// 割合計算(小数点対応）
        /// </summary>
        /// <param name="val"></param>
        /// <param name="atai"></param>
        /// <param name="Syo"></param>
        /// <returns></returns>
        private double CalcRitu(double val, double atai, int Syo)
        {
            // Same as the two-argument version but rounds through MathService.Round to Syo places.
            // Example: 18 / 15 with 3 places gives 1.2.
            double Rc = 0;
            if (val != 0)
            {
                Rc = MathService.Round(atai / val, Syo);
            }
            return Rc;
        }
        /// <summary>
        /// EXCEL出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //チェック処理
            if (!DisplayMessage.ChkMusyou()) return;

            // The proposed file name is the report's ExcelName and the start folder is the user's
            // Personal folder.
            SaveFileDialog TargetFileDialog = new SaveFileDialog();
            TargetFileDialog.Title = "保存先のファイルを選択してください";
            TargetFileDialog.FileName = ExcelName;
            TargetFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            //[ファイルの種類] ボックスに表示される選択肢を指定する
            TargetFileDialog.Filter = "EXCELファイル(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            //デフォルトで表示される[ファイルの種類]を指定する
            TargetFileDialog.FilterIndex = 1;
            //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            TargetFileDialog.RestoreDirectory = true;
            //既に存在するファイル名を指定したとき警告する
            TargetFileDialog.OverwritePrompt = true;
            //存在しないパスが指定されたとき警告を表示する
            TargetFileDialog.CheckPathExists = true;
            //[ヘルプ]ボタンを表示しない
            TargetFileDialog.ShowHelp = false;
            // A cancelled dialog does nothing. UseMax is set to true before saving, while preview
            // and print set it to false, so each button sets the value it needs. Any exception
            // from SaveExcel shows the failure message instead.
            if (TargetFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Spread1.ActiveSheet.PrintInfo.UseMax = true;
                    Spread1.SaveExcel(TargetFileDialog.FileName, FarPoint.Excel.ExcelSaveFlags.NoFlagsSet | FarPoint.Excel.ExcelSaveFlags.UseOOXMLFormat);
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3085", NutritionService.Enums.MessageType.Infomation);//Excel出力しました。
                }
                catch
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3218", NutritionService.Enums.MessageType.Infomation);//Excel出力できませんでした。
                }
            }
        }
        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            //チェック処理
            if (!DisplayMessage.ChkMusyou()) return;

            // The preview dialog opens maximized and is attached to Spread1 before printing.
            PrintPreviewDialog TmpPrintDig = new PrintPreviewDialog();
            TmpPrintDig.WindowState = FormWindowState.Maximized;      //プレビューは最大化
            Spread1.SetPrintPreview(TmpPrintDig);

            PrintInfo Tmp = new PrintInfo();
            Tmp.ShowPrintDialog = false;
            Tmp.Preview = true;
            // Because Preview is set on the sheet's own PrintInfo, PrintSheet opens the attached
            // preview dialog instead of sending the sheet straight to the printer.
            Spread1.ActiveSheet.PrintInfo.Preview = true;
            Spread1.ActiveSheet.PrintInfo.UseMax = false;
            Spread1.PrintSheet(this.Spread1.ActiveSheet);
        }
        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Closes the form. The sheet built by the last report is discarded with it.
            this.Close();
        }
        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            //チェック処理
            if (!DisplayMessage.ChkMusyou()) return;

            //印刷ボタン
            PrintInfo fptProIfo = new PrintInfo();
            // With Preview set to true below, the print button also goes through the maximized
            // preview dialog.
            fptProIfo.ShowColumnHeader = PrintHeader.Hide;    //列ヘッダ
            fptProIfo.ShowRowHeader = PrintHeader.Hide;       //行ヘッダ
            PrintPreviewDialog TmpPrintDig = new PrintPreviewDialog();
            TmpPrintDig.WindowState = FormWindowState.Maximized;      //プレビューは最大化
            Spread1.SetPrintPreview(TmpPrintDig);
            // Same PrintInfo settings as the preview button. Printing from the preview window is
            // left to that dialog.
            Spread1.ActiveSheet.PrintInfo.Preview = true;
            Spread1.ActiveSheet.PrintInfo.UseMax = false;
            Spread1.PrintSheet(Spread1.ActiveSheet);
        }
        /// <summary>
        /// セルのスタイルのコピー
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="rowCount"></param>
        /// <param name="colCount"></param>
        /// <param name="toRow"></param>
        /// <param name="toCol"></param>
        private void CelLineCopy(int row, int col, int rowCount, int colCount, int toRow, int toCol)
        {
            // The arguments are forwarded unchanged to the style model's Copy. Callers pass a
            // source row and column, a target row and column, then a row count and column count:
            // (49999, 1, r, 1, 1, 7) copies the style of row 49999, columns 1–7, onto row r.
            DefaultSheetStyleModel style1 = new DefaultSheetStyleModel();
            ((DefaultSheetStyleModel)Spread1.ActiveSheet.Models.Style).Copy(row, col, rowCount, colCount, toRow, toCol);
        }
        private void CelCopy(int row, int col, int row2, int col2, int torow, int tocol)
        {
            // Selects a block given as start row, start column, row count and column count, copies
            // it to the clipboard and pastes at the target cell. Whatever was on the clipboard is
            // replaced.
            Spread1.ActiveSheet.AddSelection(row, col, row2, col2);
            Spread1.ActiveSheet.ClipboardCopy(0);
            Spread1.ActiveSheet.SetActiveCell(torow, tocol);
            Spread1.ActiveSheet.ClipboardPaste();
        }
        /// <summary>
        /// グリッド線を消す
        /// </summary>
        private void FrmSpClear()
        {
            // Runs right after each template is opened and turns off both grid-line directions on
            // every sheet of the control, not only the active one.
            for (int i = 0; i < Spread1.Sheets.Count; i++)
            {
                Spread1.Sheets[i].HorizontalGridLine = new GridLine(GridLineType.None);
                Spread1.Sheets[i].VerticalGridLine = new GridLine(GridLineType.None);
            }
        }
        /// <summary>
        /// 印刷範囲を指定
        /// </summary>
        private void PrArea(int row, int col, int torow, int tocol)
        {
            // Only stores the range in the four Pr fields. Nothing is applied to the sheet's print
            // settings here.
            PrStartRow = row;
            PrEndRow = torow;
            PrStartCol = col;
            PrEndCol = tocol;
        }
    }
}
