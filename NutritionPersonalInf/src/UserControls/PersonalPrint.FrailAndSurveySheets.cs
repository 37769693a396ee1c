/*
 * Fills the Excel sheets of a personal print-out: a trend sheet built from up to ten history
 * records, a list of test reference values, two meal survey sheets and an eating-habit
 * questionnaire. Make フレイルの推移 loads each record in m_推移_履歴 through the business managers. It
 * gathers weights, blood values, chosen nutrient amounts and percentages of reference intakes into
 * fixed ten-column arrays, then writes those arrays in bulk to worksheets 2 and 1. Select栄養Item
 * and SetPFC serve that loop, and the other Make methods copy prepared lists or the facility name
 * into their sheets and set print areas.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService.Classes;
using Excel = Microsoft.Office.Interop.Excel;
using ExAPI = Microsoft.Office.Interop.Excel;

namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalPrint : UserControl
    {
        /// <summary>
        /// フレイルの推移
        /// </summary>
        /// <param name="r_Book"></param>
        /// <param name="r_Sheet"></param>
        /// <returns></returns>
        private bool Makeフレイルの推移(ExAPI.Workbook r_Book, ExAPI.Worksheet r_Sheet)
        {
            // A null book or sheet returns false before any dialog is shown and before any Excel
            // work starts.
            if (r_Book == null) {
                return false;
            }
            if (r_Sheet == null) {
                return false;
            }
            // The arrays below have ten visit columns and four nutrient series, so a larger
            // selection shows info message I3083 and returns false instead of overflowing them.
            if (m_推移_履歴.Count > 10) {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.Info);
                return false;
            }
            if (m_推移_栄養.Count > 4) {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3083", NutritionService.Enums.MessageType.Info);
                return false;
            }

            // Column i of every array belongs to m_推移_履歴[i], and columns past the last visit stay
            // null or 0. Row 0 of 体 holds weight and row 1 the obesity value from height and
            // weight, and row k of 検 holds the k-th percentage computed further down.
            string[] date = new string[10];
            double[,] 体 = new double[2, 10];
            double[] 筋 = new double[10];
            double[,] 食 = new double[13, 10];
            double[] 栄1 = new double[10];
            double[] 栄2 = new double[10];
            double[] 栄3 = new double[10];
            double[] 栄4 = new double[10];
            double[,] 検 = new double[10, 10];
            double[,] PFC = new double[3, 10];
            double[] 血1 = new double[10];
            double[] 血2 = new double[10];
            double[] 血3 = new double[10];
            double cal = 0;
            double cm = 0;
            double pro = 0;
            double anpro = 0;

            //データの設定
            for(int i = 0; i < m_推移_履歴.Count; i++) {
                // Loads the history record for this key; its date, weight, height and blood values
                // fill column i.
                NutritionPersonalInf.BObject.PersonalHistoryData パーションヒストリーデータ = NutritionPersonalInf.BLogic.PersonalHistoryDataManager.GetData(m_推移_履歴[i], true);
                //指導日付,体重
                date[i] = パーションヒストリーデータ.指導日付.ToString("MM/dd");
                体[0, i] = パーションヒストリーデータ.体重;
                // The obesity value is rounded to one decimal before it is stored.
                体[1, i] = MathService.Round(PersonalRecord.CalcStdObesity(パーションヒストリーデータ.身長, パーションヒストリーデータ.体重), 1);
                筋[i] = パーションヒストリーデータ.筋肉;
                血1[i] = パーションヒストリーデータ.血清アルブミン;
                血2[i] = パーションヒストリーデータ.血清総コレステロール;
                血3[i] = パーションヒストリーデータ.血清ヘモグロビン;

                //食事調査サマリデータ作成
                System.Collections.Generic.List<double> v = NutritionPersonalInf.BLogic.FoodEnoughMasterManager.GetEnoughData(m_推移_履歴[i], false);
                // Each value of the returned list goes into row j of column i, so the list must
                // not exceed the 13 rows of 食.
                for(int j = 0; j < v.Count; j++) { 食[j, i] = v[j];
                }

                //当日食事調査結果の取得
                NutritionService.BObject.FoodIngredientAmino _adit作成1 =new NutritionService.BObject.FoodIngredientAmino() ;
                NutritionService.BObject.FoodIngredientFatty _fflt作成1 =new NutritionService.BObject.FoodIngredientFatty() ;
                NutritionService.BObject.FoodIngredientTomato _adtm作成1 =new NutritionService.BObject.FoodIngredientTomato();
                NutritionService.BObject.FoodIngredientCar _acar作成1 =new NutritionService.BObject.FoodIngredientCar();

                double _品1=0;
                double _品2=0;
                double _品3 = 0;
                int[] _品_ref = null;
                int _c入 = 0;

                // Besides the four ingredient objects, this returns three totals (_品1 to _品3) and
                // the count array _品_ref that the next loop reads.
                NutritionPersonalInf.BLogic.InfoIntakeDataManager.GetIngredient(m_推移_履歴[i], ref _adit作成1, ref _fflt作成1, ref _adtm作成1, ref _acar作成1,out _品1,out _品2,out _品3,out _品_ref);

                // _c入 becomes the length of the leading run of positive entries in _品_ref: {3, 2,
                // 0, 5} gives 2. It divides every percentage below, and 0 skips them.
                for (int _c = 0; _c < _品_ref.Length; _c++)
                {
                    if (_品_ref[_c] > 0)
                    {
                        _c入 = _c + 1;
                    }
                    else
                    {
                        break;
                    }
                }

                // These sums run across all visits and feed the two ratios written after the loop.
                cal = cal + _adtm作成1.Calorie;
                cm = cm + _adtm作成1.CerealsCalorie;
                pro = pro + _adtm作成1.Protein;
                anpro = anpro + _adtm作成1.AnimalProtein;

                //栄養素名
                for (int ii = 0; ii < m_推移_栄養.Count; ii++) {
                    switch (ii) {
                        case 0:
                            栄1[i] = this.Select栄養Item(_adtm作成1,_fflt作成1, m_推移_栄養[ii]);
                            break;
                        case 1:
                            栄2[i] = this.Select栄養Item(_adtm作成1,_fflt作成1, m_推移_栄養[ii]);
                            break;
                        case 2:
                            栄3[i] = this.Select栄養Item(_adtm作成1, _fflt作成1, m_推移_栄養[ii]);
                            break;
                        case 3:
                            栄4[i] = this.Select栄養Item(_adtm作成1, _fflt作成1, m_推移_栄養[ii]);
                            break;
                    }
                }

                //PFCグラフ
                this.SetPFC(_adtm作成1,_fflt作成1,out PFC[0, i], out PFC[1, i], out PFC[2, i]);
                //検査結果
                if (_c入 > 0) {
                    //対象者の基準値の情報の取得
                    using (NutritionControlsBalance.UserControlClasses.NutritionControlFlailClass ctlFlail = new NutritionControlsBalance.UserControlClasses.NutritionControlFlailClass()) {
                        // Sex, age and 労作区分 are set on ctlFlail before its reference properties
                        // are read below.
                        ctlFlail.性別 = パーションヒストリーデータ.性別;
                        // A birth date that fails to parse is swallowed, leaving 年齢 at the
                        // control's initial value while the reference values are still read.
                        try {
                            DateTime dtBirth = DateTime.Parse(パーションヒストリーデータ.生年月日);
                            ctlFlail.年齢 = NMService.ConvertToInt(PersonalRecord.CalcAge(dtBirth.Year.ToString(), dtBirth.Month.ToString(), dtBirth.Day.ToString(), パーションヒストリーデータ.指導日付));
                        }
                        catch {
                        }
                        ctlFlail.労作 = パーションヒストリーデータ.労作区分;

                        // Each entry is the total divided by _c入, as a percentage of ctlFlail's
                        // reference value, rounded to one decimal: _品1 = 120 with _c入 = 2 against
                        // a reference of 50 gives 120 * 100 / 2 / 50 = 120.0.
                        検[0, i] = MathService.Round((double)(_品1 * 100 / _c入 / ctlFlail.血清アルブミン), 1);
                        検[1, i] = MathService.Round((double)(_品2 * 100 / _c入 / ctlFlail.血清総コレステロール), 1);
                        検[2, i] = MathService.Round((double)(_品3 * 100 / _c入 / ctlFlail.血清ヘモグロビン), 1);
                        検[3, i] = MathService.Round((double)(_adtm作成1.Calorie * 100 / _c入 / ctlFlail.エネルギー), 1);
                        検[4, i] = MathService.Round((double)(_adtm作成1.Protein * 100 / _c入 / ctlFlail.たんぱく質), 1);
                        検[5, i] = MathService.Round((double)(_adit作成1.Valine * 100 / _c入 / ctlFlail.バリン), 1);
                        検[6, i] = MathService.Round((double)(_adit作成1.Leucine * 100 / _c入 / ctlFlail.ロイシン), 1);
                        検[7, i] = MathService.Round((double)(_adit作成1.Isoleucine * 100 / _c入 / ctlFlail.イソロイシン), 1);
                        検[8, i] = MathService.Round((double)(_adtm作成1.Calcium  * 100 / _c入 / ctlFlail.カルシウム), 1);
                        検[9, i] = MathService.Round((double)(_adtm作成1.VitaminD * 100 / _c入 / ctlFlail.ビタミンD), 1);
                    }
                }
            }//繰り返し[i]終

            // All COM handles start as null, so the finally block releases only the ones that were
            // assigned.
            ExAPI.Range Excelレンジ = null;
            ExAPI.Range excel = null;
            ExAPI.ChartObjects cos = null;
            ExAPI.SeriesCollection sc = null;
            ExAPI.Series ser = null;
            ExAPI.Axis ax = null;

            try
            {
                int i_年齢;
                // Worksheets are numbered from 1; sheet 2 receives the nutrient series first, then
                // sheet 1 the main trend blocks.
                r_Sheet = (ExAPI.Worksheet)r_Book.Worksheets[2];
                excel = r_Sheet.Cells;
                string i_主病名 = "";

                // The header suffix uses the stored target BMI when it is non-zero, so 22.5 gives
                // "目標BMI 22.5". Otherwise it comes from NMService.CalcBmiAge, and only when a
                // birth date exists and the computed age is above 0.
                if (m_個人情報データ.BMI目標値 != 0)
                    i_主病名 = "目標BMI " + m_個人情報データ.BMI目標値.ToString("0.0");

                if (m_個人情報データ.生年月日 != string.Empty)
                {
                    DateTime dtBirth = DateTime.Parse(m_個人情報データ.生年月日);
                    i_年齢 = PersonalRecord.IntCalcAge(dtBirth.Year.ToString(), dtBirth.Month.ToString(), dtBirth.Day.ToString(), m_個人情報データ.指導日付);

                    if (i_主病名.Length == 0)
                    {
                        if (i_年齢 > 0)
                            i_主病名 = "目標BMI " + NMService.CalcBmiAge(i_年齢);
                    }
                }

                // The same header text is placed again on sheet 1 further down.
                r_Sheet.PageSetup.CenterHeader = "フレイルの推移　" + m_個人情報データ.患者名 + "様  （" + m_個人情報データ.性別 + " " + m_個人情報データ.年齢 + "歳） " + m_個人情報データ.主病名 + " " + i_主病名;


                for (int i = 0; i < m_推移_栄養.Count; i++)
                {
                    // Nutrient i uses two consecutive row arguments, 30000 + 2i for the dates and
                    // 30001 + 2i for its values, from column 3 across m_推移_履歴.Count columns. With
                    // i = 1 and 4 visits, that is columns 3 to 6 of rows 30002 and 30003.
                    Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30000 + i * 2, 3) + ":" + DBService.setExcel(30000 + i * 2, m_推移_履歴.Count + 2), Type.Missing);
                    // The ten-element array is assigned to a range only Count cells wide, so Excel
                    // writes just the leading elements that fit.
                    Excelレンジ.Value2 = date;
                    Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30001 + i * 2, 3) + ":" + DBService.setExcel(30001 + i * 2, m_推移_履歴.Count + 2), Type.Missing);
                    switch (i)
                    {
                        case 0:
                            Excelレンジ.Value2 = 栄1;
                            break;
                        case 1:
                            Excelレンジ.Value2 = 栄2;
                            break;
                        case 2:
                            Excelレンジ.Value2 = 栄3;
                            break;
                        case 3:
                            Excelレンジ.Value2 = 栄4;
                            break;
                    }
                    Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30001 + i * 2, 2) + ":" + DBService.setExcel(30001 + i * 2, 2), Type.Missing);
                    // The nutrient's display name goes in column 2, beside its value row.
                    Excelレンジ.Value2 = this.m_推移_栄養[i];
                }

                r_Sheet = (ExAPI.Worksheet)r_Book.Worksheets[1];
                excel = r_Sheet.Cells;
                r_Sheet.PageSetup.CenterHeader = "フレイルの推移　" + m_個人情報データ.患者名 + "様  （" + m_個人情報データ.性別 + " " + m_個人情報データ.年齢 + "歳） " + m_個人情報データ.主病名 + " " + i_主病名;
                //マーカー
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30022, 3) + ":" + DBService.setExcel(30022, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = date;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30032, 3) + ":" + DBService.setExcel(30032, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = date;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30042, 3) + ":" + DBService.setExcel(30042, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = date;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30052, 3) + ":" + DBService.setExcel(30052, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = date;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30062, 3) + ":" + DBService.setExcel(30062, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = date;

                // The two rows of 体 fill a two-row block in one assignment, and 検 fills a ten-row
                // block, one row per percentage.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30023, 3) + ":" + DBService.setExcel(30024, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = 体;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30001, 3) + ":" + DBService.setExcel(30010, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = 検;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30033, 3) + ":" + DBService.setExcel(30033, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = 筋;
                // Cells from column Count + 3 through 13 in the block's two rows are deleted and
                // shifted left, removing the unused visit columns; with 4 visits that is columns 7
                // to 13.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30032, m_推移_履歴.Count + 3) + ":" + DBService.setExcel(30033, 13), Type.Missing);
                Excelレンジ.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);

                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30043, 3) + ":" + DBService.setExcel(30043, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = 血1;
                // The same column trimming follows for each of the three blood value blocks.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30042, m_推移_履歴.Count + 3) + ":" + DBService.setExcel(30043, 13), Type.Missing);
                Excelレンジ.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);

                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30053, 3) + ":" + DBService.setExcel(30053, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = 血2;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30052, m_推移_履歴.Count + 3) + ":" + DBService.setExcel(30053, 13), Type.Missing);
                Excelレンジ.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);

                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30063, 3) + ":" + DBService.setExcel(30063, m_推移_履歴.Count + 2), Type.Missing);
                Excelレンジ.Value2 = 血3;
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(30062, m_推移_履歴.Count + 3) + ":" + DBService.setExcel(30063, 13), Type.Missing);
                Excelレンジ.Delete(Excel.XlDeleteShiftDirection.xlShiftToLeft);

                // These are ratios over all visits, cereal calories to calories and animal protein
                // to protein: 600 / 2000 writes 0.3, and a zero denominator writes 0 instead of
                // dividing.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(33, 7) + ":" + DBService.setExcel(33, 7), Type.Missing);
                if (cal != 0)
                {
                    Excelレンジ.Value2 = (double)(cm / cal);
                }
                else
                {
                    Excelレンジ.Value2 =0;
                }
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(34, 7) + ":" + DBService.setExcel(34, 7), Type.Missing);
                if (pro != 0)
                {
                    Excelレンジ.Value2 = (double)(anpro / pro);
                }
                else
                {
                    Excelレンジ.Value2 =0;
                }

                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing);
                // Sheet 1 is left as the active sheet.
                ExcelSheetActive(r_Sheet);
                return true;
            }
            catch (Exception ex)
            {
                // An error is shown in a message box, and the method still returns true.
                MessageBox.Show(ex.Message);
                return true;
            }
            finally
            {
                // The finally block releases each handle that is non-null, whether the try ended
                // normally or by an exception.
                if (cos != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cos);
                if (sc != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(sc);
                if (ser != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ser);
                if (Excelレンジ != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Excelレンジ);
                if (excel != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                if (ax != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ax);
            }
        }

        //栄養素名
        private double Select栄養Item(NutritionService.BObject.FoodIngredientTomato r_ctlTomato, NutritionService.BObject.FoodIngredientFatty ctlFatty, string r_栄養素名)
        {
            // An unknown or empty name leaves the 0 default. The three fatty acid names read
            // ctlFatty, and every other name reads the tomato object.
            double dblV = 0;
            switch (r_栄養素名)
            {
                case "エネルギー(kcal)":
                    dblV = r_ctlTomato.Calorie;
                    break;
                case "エネルギー(kJ)":
                    dblV = r_ctlTomato.CaloriekJ;
                    break;
                case "水分":
                    dblV = r_ctlTomato.Moisture;
                    break;
                case "たんぱく質":
                    dblV = r_ctlTomato.Protein;
                    break;
                case "脂質":
                    dblV = r_ctlTomato.Fat;
                    break;
                case "炭水化物":
                    dblV = r_ctlTomato.Carbohydrate;
                    break;
                case "灰分":
                    dblV = r_ctlTomato.Ash;
                    break;
                case "ナトリウム":
                    dblV = r_ctlTomato.Sodium;
                    break;
                case "カリウム":
                    dblV = r_ctlTomato.Potassium;
                    break;
                case "カルシウム":
                    dblV = r_ctlTomato.Calcium;
                    break;
                case "マグネシウム":
                    dblV = r_ctlTomato.Magnesium;
                    break;
                case "リン":
                    dblV = r_ctlTomato.Phosphorus;
                    break;
                case "鉄":
                    dblV = r_ctlTomato.Iron;
                    break;
                case "亜鉛":
                    dblV = r_ctlTomato.Zinc;
                    break;
                case "銅":
                    dblV = r_ctlTomato.Copper;
                    break;
                case "レチノール":
                    dblV = r_ctlTomato.Retinol;
                    break;
                case "カロテン":
                    dblV = r_ctlTomato.Carotin;
                    break;
                case "レチノール当量":
                    dblV = r_ctlTomato.RetinolEquivalance;
                    break;
                case "ビタミンD":
                    dblV = r_ctlTomato.VitaminD;
                    break;
                case "ビタミンE":
                    dblV = r_ctlTomato.VitaminE;
                    break;
                case "ビタミンK":
                    dblV = r_ctlTomato.VitaminK;
                    break;
                case "ビタミンB1":
                    dblV = r_ctlTomato.VitaminB1;
                    break;
                case "ビタミンB2":
                    dblV = r_ctlTomato.VitaminB2;
                    break;
                case "ナイアシン":
                    dblV = r_ctlTomato.Niacin;
                    break;
                case "ナイアシン当量":
                    dblV = r_ctlTomato.NiacinEquivalent;
                    break;
                case "ビタミンB6":
                    dblV = r_ctlTomato.VitaminB6;
                    break;
                case "ビタミンB12":
                    dblV = r_ctlTomato.VitaminB12;
                    break;
                case "葉酸":
                    dblV = r_ctlTomato.FolicAcid;
                    break;
                case "パントテン酸":
                    dblV = r_ctlTomato.PantothenicAcid;
                    break;
                case "ビタミンC":
                    dblV = r_ctlTomato.VitaminC;
                    break;
                case "飽和脂肪酸":
                    dblV = ctlFatty.FattyAcidSaturation;
                    break;
                case "一価不飽和脂肪酸":
                    dblV = ctlFatty.FattyAcidMonobalency;
                    break;
                case "多価不飽和脂肪酸":
                    dblV = ctlFatty.FattyAcidPolyvalence;
                    break;
                case "コレステロール":
                    dblV = r_ctlTomato.Cholestrol;
                    break;
                case "食物繊維総量":
                    dblV = r_ctlTomato.DietaryFiberGross;
                    break;
                case "低分子量水溶性食物繊維":
                    dblV = r_ctlTomato.LowDietaryFiberWaterSolubility;
                    break;
                case "高分子量水溶性食物繊維":
                    dblV = r_ctlTomato.HighDietaryFiberWaterSolubility;
                    break;
                case "不溶性食物繊維":
                    dblV = r_ctlTomato.DietaryFiberInsolubility;
                    break;
                case "食塩相当量":
                    dblV = r_ctlTomato.SaltSuitableQuantity;
                    break;
                case "マンガン":
                    dblV = r_ctlTomato.Manganese;
                    break;
                case "カロテンα":
                    dblV = r_ctlTomato.CarotinAlpha;
                    break;
                case "カロテンβ":
                    dblV = r_ctlTomato.CarotinBeta;
                    break;
                case "クリプトキサンチン":
                    dblV = r_ctlTomato.Criptokisantin;
                    break;
                case "βカロテン当量":
                    dblV = r_ctlTomato.BetaCarotinEquivalence;
                    break;
                case "トコフェロールα":
                    dblV = r_ctlTomato.TocopherolAlpha;
                    break;
                case "トコフェロールβ":
                    dblV = r_ctlTomato.TocopherolBeta;
                    break;
                case "トコフェロールγ":
                    dblV = r_ctlTomato.TocopherolGamma;
                    break;
                case "トコフェロールδ":
                    dblV = r_ctlTomato.TocopherolDelta;
                    break;
            }
            return dblV;
        }

        private void SetPFC_SMP_N6N3(NutritionService.BObject.FoodIngredientTomato r_ctlTomato, NutritionService.BObject.FoodIngredientFatty r_ctlFatty, out double r_P, out double r_F, out double r_C, out double r_SMPS, out double r_SMPM, out double r_SMPP, out double r_N6N3)
        {
            // Every out value is zeroed first, so a null input returns all zeros.
            r_P = 0;
            r_F = 0;
            r_C = 0;
            r_SMPS = 0;
            r_SMPM = 0;
            r_SMPP = 0;
            r_N6N3 = 0;

            if (r_ctlTomato == null)
            {
                return;
            }
            if (r_ctlFatty == null)
            {
                return;
            }

            string s_Pg = "";
            string s_Fg = "";
            string s_Cg = "";
            string s_SMPS = "";
            string s_SMPM = "";
            string s_SMPP = "";
            string s_SMP = "";
            string s_P = "";
            string s_F = "";
            string s_C = "";
            string s_N6 = "";
            string s_N6N3 = "";
            string s_N3 = "";
            string s_n6n3 = "";

            // GetVariousRate fills fourteen strings by ref. Only s_P, s_F, s_C, the three SMP
            // parts and s_N6N3 are converted to doubles below.
            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(r_ctlTomato, r_ctlFatty, ref s_Pg, ref s_Fg, ref s_Cg, ref s_SMPS, ref s_SMPM, ref s_SMPP, ref s_SMP, ref s_P, ref s_F, ref s_C, ref s_N6, ref s_N6N3, ref s_N3, ref s_n6n3);
            r_P = NMService.ConvertToDouble(s_P);
            r_F = NMService.ConvertToDouble(s_F);
            r_C = NMService.ConvertToDouble(s_C);
            r_SMPS = NMService.ConvertToDouble(s_SMPS);
            r_SMPM = NMService.ConvertToDouble(s_SMPM);
            r_SMPP = NMService.ConvertToDouble(s_SMPP);
            r_N6N3 = NMService.ConvertToDouble(s_N6N3);
        }

        /// <summary>
        /// This wraps SetPFC_SMP_N6N3 and passes back only P, F and C, discarding the SMP and N6/N3
        /// results.
        /// </summary>
        private void SetPFC(NutritionService.BObject.FoodIngredientTomato r_ctlTomato, NutritionService.BObject.FoodIngredientFatty r_ctlFatty, out double r_P, out double r_F, out double r_C)
        {
            r_P = 0;
            r_F = 0;
            r_C = 0;
            double dblSMPS = 0;
            double dblSMPM = 0;
            double dblSMPP = 0;
            double dblN6N3 = 0;

            SetPFC_SMP_N6N3(r_ctlTomato, r_ctlFatty, out r_P, out r_F, out r_C, out dblSMPS, out dblSMPM, out dblSMPP, out dblN6N3);
        }

        /// <summary>
        /// 検査基準値一覧
        /// </summary>
        /// <param name="r_Sheet"></param>
        /// <returns></returns>
        private bool Make検査基準値一覧(ExAPI.Worksheet r_Sheet)
        {
            // A null sheet returns false without touching Excel.
            if (r_Sheet == null) {
                return false;
            }

            // The array holds up to 500 rows of six columns. A longer list throws inside the try,
            // and the method returns false.
            string[,] stri = new string[500, 6];
            int iRow = 0;
            int iListRow = 0;
            ExAPI.Range Excelレンジ = null;
            ExAPI.Range excel = null;

            try
            {
                foreach (NutritionPersonalInf.BObject.PrintKensaKijuntiList _検査基準値一覧Item in m_検査基準値一覧)
                {
                    // iListRow is overwritten after the loop, so its value here is not used.
                    iListRow = iRow + 1;
                    stri[iRow, 0] = _検査基準値一覧Item.項目番号.ToString();
                    stri[iRow, 1] = _検査基準値一覧Item.項目名;
                    stri[iRow, 2] = _検査基準値一覧Item.単位;
                    stri[iRow, 3] = _検査基準値一覧Item.基準値下限;
                    stri[iRow, 4] = _検査基準値一覧Item.基準値上限;
                    stri[iRow, 5] = _検査基準値一覧Item.コメント;
                    iRow++;
                }

                excel = r_Sheet.Cells;
                // The whole 500-row block is written in one call, and array rows past the list are
                // null, so cells below the last item are written empty.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(3, 2) + ":" + DBService.setExcel(502, 7), Type.Missing);
                Excelレンジ.Value2 = stri;

                // The list starts at row 3, so the last filled row is iRow + 2: 3 items give the
                // print area $B$1:$G$5.
                iListRow = iRow + 2;
                r_Sheet.PageSetup.PrintArea = "$B$1:$G$" + iListRow.ToString();
                r_Sheet.PageSetup.PrintGridlines = true;
                // Selecting B2 leaves the cursor at the top of the sheet.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(2, 2) + ":" + DBService.setExcel(2, 2), Type.Missing);
                Excelレンジ.Select();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Excelレンジ != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Excelレンジ);
                if (excel != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
            }
        }

        /// <summary>
        /// 食事調査表
        /// </summary>
        /// <param name="r_Book"></param>
        /// <returns></returns>
        private bool Make食事調査表(ExAPI.Workbook r_Book)
        {
            // A null workbook returns false.
            if (r_Book == null) {
                return false;
            }

            ExAPI.Worksheet _Excel = null;
            ExAPI.Range Excelレンジ = null;
            ExAPI.Range excel = null;

            try
            {
                // Sheets are found by name through getSheetIndex; the second survey sheet is
                // filled first, so the first one ends up active.
                _Excel = (ExAPI.Worksheet)r_Book.Sheets[getSheetIndex("食事調査票２", r_Book.Sheets)];
                excel = _Excel.Cells;
                // The facility name goes into a single cell on each sheet, at (61, 7) here and at
                // (60, 9) on the first sheet.
                Excelレンジ = _Excel.get_Range(DBService.setExcel(61, 7) + ":" + DBService.setExcel(61, 7), Type.Missing);
                Excelレンジ.Value2 = this.m_str施設名;

                // Print areas are fixed for these sheets, unlike the list sheets, whose print area
                // depends on item count.
                _Excel.PageSetup.PrintArea = "$B$1:$J$61";
                _Excel.PageSetup.PrintGridlines = false;

                _Excel = (ExAPI.Worksheet)r_Book.Sheets[getSheetIndex("食事調査票１", r_Book.Sheets)];
                excel = _Excel.Cells;
                Excelレンジ = _Excel.get_Range(DBService.setExcel(60, 9) + ":" + DBService.setExcel(60, 9), Type.Missing);
                Excelレンジ.Value2 = this.m_str施設名;

                _Excel.PageSetup.PrintArea = "$B$1:$L$60";
                _Excel.PageSetup.PrintGridlines = false;

                ExcelSheetActive(_Excel);

                // B2 of the active sheet is selected after it is activated.
                Excelレンジ = _Excel.get_Range(DBService.setExcel(1, 2) + ":" + DBService.setExcel(1, 2), Type.Missing);
                Excelレンジ.Select();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (_Excel != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(_Excel);
                if (Excelレンジ != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Excelレンジ);
                if (excel != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
            }
        }

        /// <summary>
        /// 食習慣調査表
        /// </summary>
        /// <param name="r_Sheet"></param>
        /// <returns></returns>
        private bool Make食習慣調査表(ExAPI.Worksheet r_Sheet)
        {
            // A null sheet returns false.
            if (r_Sheet == null) {
                return false;
            }

            // Up to 100 questions fit, since the block below spans 100 rows; a longer list throws
            // and returns false.
            string[,] stri = new string[100, 6];
            int iRow = 0;
            int iListRow = 0;
            ExAPI.Range Excelレンジ = null;
            ExAPI.Range excel = null;

            try
            {
                foreach (NutritionPersonalInf.BObject.PrintSyokuSyukan _食習慣調査表Item in m_食習慣調査表)
                {
                    iListRow = iRow + 1;
                    stri[iRow, 0] = _食習慣調査表Item.設問;
                    // The second array column is written empty, so each answer lands two columns
                    // to the right of its question.
                    stri[iRow, 1] = "";
                    stri[iRow, 2] = _食習慣調査表Item.回答1;
                    stri[iRow, 3] = _食習慣調査表Item.回答2;
                    stri[iRow, 4] = _食習慣調査表Item.回答3;
                    stri[iRow, 5] = _食習慣調査表Item.回答4;
                    iRow++;
                }

                excel = r_Sheet.Cells;
                // Rows 5 to 104 receive the block, so question k lands on row k + 4.
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(5, 2) + ":" + DBService.setExcel(104, 7), Type.Missing);
                Excelレンジ.Value2 = stri;

                // Rows from the first unused one, iRow + 5, through 104 are hidden: 7 questions
                // fill rows 5 to 11 and hide rows 12 to 104.
                iListRow = iRow + 5;
                Excelレンジ = r_Sheet.get_Range(iListRow.ToString() + ":" + "104", Type.Missing);
                Excelレンジ.EntireRow.Hidden = true;
                // The print area always ends at row 105; hidden rows are left out of the printout.
                iListRow = 105;
                r_Sheet.PageSetup.PrintArea = "$B$2:$G$" + iListRow.ToString();
                r_Sheet.PageSetup.PrintGridlines = false;

                // A double bottom border is drawn on row iRow + 8, across columns 2 to 8.
                iListRow = iRow + 5 + 3;
                SetBorderLines(r_Sheet, iListRow, iListRow, 2, 8, Excel.XlLineStyle.xlDouble, Excel.XlBorderWeight.xlThin, Excel.XlBordersIndex.xlEdgeBottom);
                Excelレンジ = r_Sheet.get_Range(DBService.setExcel(2, 2) + ":" + DBService.setExcel(2, 2), Type.Missing);
                Excelレンジ.Select();

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (Excelレンジ != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Excelレンジ);
                if (excel != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
            }
        }
    }
}
