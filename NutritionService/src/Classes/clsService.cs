/*
 * Shared helpers for the nutrition screens. Three classes made only of fields hold one default per
 * nutrient: fintIngredientFatty and fintIngredientTomato hold small integers, and
 * fstrIngredientTomato holds preset text. MathService rounds doubles to a given number of decimal
 * places and tests whether values parse as numbers. CSVService reads a whole delimited text file
 * into a DataTable through one shared OLE DB connection, which each read opens and then closes.
 * CtrlService fills GrapeCity combo boxes, either with its own SQL through DBService.FillCombo or
 * by passing the call to a CtrlServiceDL that is disposed after each call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;

namespace NutritionService.Classes
{
    /// <summary>
    /// One integer per fatty-acid field, each 0, 1 or 2. Several names also appear in
    /// fstrIngredientTomato, and there the integer matches the count of decimals in the text
    /// default: FattyAcidSaturation is 2 here and "0.00" there.
    /// </summary>
    public class fintIngredientFatty
    {
        public int Moisture = 1;
        public int Fat = 1;
        public int ButyricAcid = 0;
        public int HexanoicAcid = 0;
        public int HeptanoicAcid = 0;
        public int OctanoicAcid = 0;
        public int DecanoicAcid = 0;
        public int LauricAcid = 0;
        public int TridecanoicAcid = 0;
        public int MyristicAcid = 0;
        public int PentaDecanoicAcid = 0;
        public int Ant150 = 0;
        public int PalmiticAcid = 0;
        public int Iso160 = 0;
        public int HeptadecanoicAcid = 0;
        public int Ant170 = 0;
        public int StearicAcid = 0;
        public int ArachicAcid = 0;
        public int BehenicAcid = 0;
        public int LignocericAcid = 0;
        public int DecenoicAcid = 0;
        public int MyristoleicAcid = 0;
        public int PentaDecenoicAcid = 0;
        public int PalmetoleicAcid = 0;
        public int HeptadecenoicAcid = 0;
        public int OleicAcid = 0;
        public int IcosenoicAcid = 0;
        public int DocosenoicAcid = 0;
        public int TetracosenoicAcid = 0;
        public int FattyTotal = 2;
        public int HexadecadienoicAcid = 0;
        public int Hexadecatrienoicacid = 0;
        public int HexadecatetraenoicAcid = 0;
        public int LinoleicAcid = 0;
        public int Linolenicacid = 0;
        public int ylinolenicAcid = 0;
        public int OctadecatetraenoicAcid = 0;
        public int IcosadienoicAcid = 0;
        public int IcosatrienoicAcidn6 = 0;
        public int IcosatrienoicAcidn3 = 0;
        public int IcosatetraenoicAcid = 0;
        public int ArachidonicAcid = 0;
        public int IcosapentaenoicAcid = 0;
        public int HenicosapentaenoicAcidn3 = 0;
        public int DocosadienoicAcid = 0;
        public int DocosatetraenoicAcid = 0;
        public int DocosapentaenoicAcidn3 = 0;
        public int DocosapentaenoicAcidn6 = 0;
        public int DocosahexaenoicAcid = 0;
        public int Water = 0;
        public int Shisubakusen = 0;
        public int FattyAcidMonobalency = 2;
        public int s = 1;
        public int m = 1;
        public int p = 1;
        public int ps = 2;
        public int FattyAcidSaturation = 2;
        public int FattyAcidPolyvalence = 2;
        public int N3polyvalent = 2;
        public int N6polyvalent = 2;
        public int F18D1Total = 0;
        public int n6 = 2;
        public int n3 = 2;
        public int n6n3 = 1;
        public int Octadecatrienoate = 0;
        public int Triacylglycerol = 1;
        public int Heputadekajien = 0;
        public int Octadecadienoic = 0;
        public int UnidentifiedFatty = 0;
    }

    /// <summary>
    /// Default display text per nutrient. Each field starts as an empty string or as a zero written
    /// with 0, 1 or 2 decimals. Calorie and Sodium, for example, start empty rather than at "0".
    /// </summary>
    public class fstrIngredientTomato
    {
        public string Albumin = "0.0";
        public string Cholesterol = "0.0";
        public string Hemoglobin = "0.0";
        public string Calorie = "";
        public string Moisture = "0.0";
        public string Fat = "0.0";
        public string DocosapentaenoicAcidn6 = "0.00";
        public string DocosapentaenoicAcidn3 = "0.00";
        public string Ash = "0.0";
        public string Sodium = "";
        public string Magnesium = "";
        public string Phosphorus = "";
        public string Zinc = "0.0";
        public string Manganese = "0.00";
        public string Retinol = "";
        public string CarotinBeta = "";
        public string BetaCarotinEquivalence = "";
        public string VitaminD = "0.0";
        public string TocopherolBeta = "0.0";
        public string TocopherolDelta = "0.0";
        public string VitaminB1 = "0.00";
        public string Niacin = "0.0";
        public string NiacinEquivalent = "0.0";
        public string VitaminB12 = "0.0";
        public string PantothenicAcid = "0.00";
        public string Biotin = "0.0";
        public string FattyAcidSaturation = "0.00";//飽和脂肪酸
        public string FattyAcidPolyvalence = "0.00";//多価不飽和
        public string HighDietaryFiberWaterSolubility = "0.0";//食物繊維水溶性
        public string LowDietaryFiberWaterSolubility = "0.0";//食物繊維不溶性
        public string DietaryFiberGross = "0.0";
        public string CerealsCalorie = "0.0";
        public string AnimalProtein = "0.0";
        public string ps = "0.00";
        public string n6 = "0.00";
        public string S = "0.0";
        public string M = "0.0";
        public string P = "0.0";
        public string AminoAcidProtein = "0.0";
        public string Triacylglycerol = "0.0";
        public string Iodine = "0";
        public string Selenium = "0";
        public string Chromium = "0";
        public string Moriputen = "0";
        public string Piochin = "0.0";
        public string CaloriekJ = "";
        public string Protein = "0.0";
        public string Carbohydrate = "0.0";
        public string Sugariness = "0.0";
        public string Potassium = "";
        public string Calcium = "";
        public string Iron = "0.0";
        public string Copper = "0.00";
        public string CarotinAlpha = "";
        public string Criptokisantin = "";
        public string RetinolEquivalance = "";
        public string TocopherolAlpha = "0.0";
        public string TocopherolGamma = "0.0";
        public string VitaminK = "";
        public string VitaminB2 = "0.00";
        public string VitaminB6 = "0.00";
        public string FolicAcid = "";
        public string VitaminC = "";
        public string FattyAcidMonobalency = "0.00";//一価不飽和
        public string Cholestrol = "";
        public string DietaryFiberInsolubility = "0.0";//食物繊維不溶性
        public string SaltSuitableQuantity = "0.0";//食塩相当量
        public string PFC_P = "0.0";
        public string PFC_F = "0.0";
        public string PFC_C = "0.0";
        public string n6n3 = "0.0";
        public string n3 = "0.0";
        public string VitaminE = "0.0";
        public string Carotin = "";
        public string Choavlm = "0.0";
        public string Alc = "0.0";
        public string Nitra = "0.0";
        public string Thebrn = "0.0";
        public string Caffn = "0.0";
        public string Tan = "0.0";
        public string Polyphent = "0.0";
        public string Aceac = "0.0";
        public string CookingOil = "0.0";
        public string Oa = "0.0";
        public string WeightChange = "0.0";
        public string Suiyousei = "0.0";
        public string Nansyoukasei = "0.0";
        public string Situryoutansui = "0.0";
        public string Sasihikitansui = "0.0";
        public string Toualc = "0.0";

    }

    /// <summary>
    /// Integer twin of fstrIngredientTomato with mostly the same field names. For many fields the
    /// value equals the decimals in the text default, as with Manganese (2, "0.00"), Zinc (1,
    /// "0.0") and Iodine (0, "0"). It does not hold for all of them: Cholesterol is 0 here but
    /// "0.0" in the text class. It also has a Molybdenum field that the text class lacks.
    /// </summary>
    public class fintIngredientTomato 
    {
        public int Albumin = 0;
        public int Cholesterol = 0;
        public int Hemoglobin = 0;
        public int Calorie = 0;
        public int Moisture = 1;
        public int Fat = 1;
        public int Ash = 1;
        public int Sodium = 0;
        public int Magnesium = 0;
        public int Phosphorus = 0;
        public int Zinc = 1;
        public int Manganese = 2;
        public int Retinol = 0;
        public int CarotinBeta = 0;
        public int BetaCarotinEquivalence = 0;
        public int VitaminD = 1;
        public int TocopherolBeta = 1;
        public int TocopherolDelta = 1;
        public int VitaminB1 = 2;
        public int Niacin = 1;
        public int NiacinEquivalent = 1;
        public int VitaminB12 = 1;
        public int Biotin = 1;
        public int Molybdenum = 1;
        public int PantothenicAcid = 2;
        public int FattyAcidSaturation = 2;//飽和脂肪酸
        public int FattyAcidPolyvalence = 2;//多価不飽和
        public int HighDietaryFiberWaterSolubility = 1;//食物繊維水溶性
        public int LowDietaryFiberWaterSolubility = 1;//食物繊維不溶性
        public int DietaryFiberGross = 1;
        public int CerealsCalorie = 1;
        public int AnimalProtein = 1;
        public int ps = 2;
        public int n6 = 2;
        public int S = 1;
        public int M = 1;
        public int P = 1;
        public int AminoAcidProtein = 1;
        public int Triacylglycerol = 1;
        public int Iodine = 0;
        public int Selenium = 0;
        public int Chromium = 0;
        public int Moriputen = 0;
        public int Piochin = 1;
        public int CaloriekJ = 0;
        public int Protein = 1;
        public int Carbohydrate = 1;
        public int Sugariness = 1;
        public int Potassium = 0;
        public int Calcium = 0;
        public int Iron = 1;
        public int Copper = 2;
        public int CarotinAlpha = 0;
        public int Criptokisantin = 0;
        public int RetinolEquivalance = 0;
        public int TocopherolAlpha = 1;
        public int TocopherolGamma = 1;
        public int VitaminK = 0;
        public int VitaminB2 = 2;
        public int VitaminB6 = 2;
        public int FolicAcid = 0;
        public int VitaminC = 0;
        public int FattyAcidMonobalency = 2;//一価不飽和
        public int Cholestrol = 0;
        public int DietaryFiberInsolubility = 1;//食物繊維不溶性
        public int SaltSuitableQuantity = 1;//食塩相当量
        public int PFC_P = 1;
        public int PFC_F = 1;
        public int PFC_C = 1;
        public int n6n3 = 1;
        public int n3 = 1;
        public int VitaminE = 1;
        public int Carotin = 0;
        public int Choavlm = 1;
        public int Alc = 1;
        public int Nitra = 1;
        public int Thebrn = 1;
        public int Caffn = 1;
        public int Tan = 1;
        public int Polyphent = 1;
        public int Aceac = 1;
        public int CookingOil = 1;
        public int Oa = 1;
        public int WeightChange = 1;
        public int Suiyousei = 1;
        public int Nansyoukasei = 1;
        public int Situryoutansui = 1;
        public int Sasihikitansui = 1;
        public int Toualc = 1;

    }

    public class MathService
    {
        /// <summary>
        /// Rounds half away from zero at iDigits decimals. Worked example: Round(2.345, 2) makes
        /// dCoef 100 and dValue 2.34500001, so Floor(234.500001 + 0.5) = 235, giving 2.35.
        /// </summary>
        public static double Round(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            // The nudge offsets binary values stored just under a half step, such as 2.345. It is
            // a fixed 1e-8 whatever iDigits is, and it is added for negative values too.
            dValue += 0.00000001;
            return dValue > 0 
              ? System.Math.Floor((dValue * dCoef) + 0.5) / dCoef 
              : System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
        }

        /// <summary>
        /// Rounds away from zero to the next step at iDigits decimals, but leaves a value already
        /// on a step alone. RoundUp(1.21, 1) gives Floor(12.1 + 0.99999998) = 13, so 1.3.
        /// RoundUp(1.2, 1) gives Floor(12.00000001 + 0.99999998) = 12, so 1.2. RoundUp(-1.21, 1)
        /// gives Ceiling(-13.09999997) = -13, so -1.3.
        /// </summary>
        public static double RoundUp(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            // This nudge is divided by dCoef so that, after scaling, it adds only 1e-8. Together
            // with the 0.99999998 offset it stays below one whole step, so a value on a step is
            // never pushed to the next one.
            dValue += 0.00000001 / dCoef;
            return dValue > 0 
              ? System.Math.Floor((dValue * dCoef) + 0.99999998) / dCoef 
              : System.Math.Ceiling((dValue * dCoef) - 0.99999998) / dCoef;
        }

        public static double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            // This truncates toward zero rather than toward negative infinity: 1.29 becomes 1.2
            // and -1.29 becomes -1.2 at 1 digit. A small nudge away from zero keeps a value
            // stored just below a step, such as 0.29 * 100, on that step.
            return dValue > 0 
              ? System.Math.Floor(((dValue + 0.00000001) * dCoef)) / dCoef 
              : System.Math.Ceiling(((dValue - 0.00000001) * dCoef)) / dCoef;
        }

        /// <summary>
        /// Parses with NumberStyles.Any and the current culture. Besides plain numbers, it accepts
        /// currency symbols, group separators, parentheses for negatives, exponents and surrounding
        /// spaces. A null or empty string gives false.
        /// </summary>
        public static bool IsNumeric(string stTarget)
        {
            double dTemp;
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dTemp);
        }

        /// <summary>
        /// Tests the ToString() text with the same rules as the string overload. A null oTarget
        /// throws at the ToString call instead of returning false.
        /// </summary>
        public static bool IsNumeric(object oTarget)
        {
            string stTarget = oTarget.ToString();
            double dTemp;
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dTemp);


        }

    }

    public class CSVService
    {
        /// <summary>
        /// One connection shared by every read. Its connection string is changed per call, and
        /// OleDbConnection only allows that while it is closed. GetCSVData therefore closes it in a
        /// finally block before the next call can reach GetCSVConnection.
        /// </summary>
        private static OleDbConnection con = new OleDbConnection();

        /// <summary>
        /// The Jet text driver treats the folder in path as the database and each file in it as a
        /// table. HDR=Yes makes the first row the column names. Any failure, including setting the
        /// connection string while the connection is still open, is shown to the user as message
        /// I1001 and turns into a null return.
        /// </summary>
        private static OleDbConnection GetCSVConnection(string path)
        {
            string strConn = "";

            try
            {
                //見出し行がある場合
                strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                          "Data Source=" + path + ";" +
                          "Extended Properties=\"text;HDR=Yes;FMT=Delimited\"";

                con.ConnectionString = strConn;

                // The State check avoids calling Open on a connection that is already open.
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                return con;
            }
            catch (Exception ex)
            {
                Forms.DisplayMessage.ShowDialogMessage(0, "I1001", Enums.MessageType.Information, ex.Message);
                return null;
            }
        }

        private static void CSVConnectionClose()
        {
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }
        }

        /// <summary>
        /// Expects a full file path. For dir\foods.csv, the connection points at dir and the query
        /// reads SELECT * FROM [foods.csv]. Errors from Fill are not caught here and reach the
        /// caller, but the finally block still closes the shared connection.
        /// </summary>
        public static DataTable GetCSVData(string fileName)
        {
            string dir = System.IO.Path.GetDirectoryName(fileName);
            string path = System.IO.Path.GetFileName(fileName);

            DataTable dtTemp = new DataTable();

            try
            {
                // A folder that cannot be opened has already been reported by GetCSVConnection;
                // the table is then returned empty.
                OleDbConnection csvCon = GetCSVConnection(dir);
                if (csvCon == null)
                {
                    return dtTemp;
                }
                using (OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + path + "]", csvCon))
                {
                    adapter.Fill(dtTemp);
                }
            }
            finally
            {
                CSVConnectionClose();
            }

            return dtTemp;
        }
    }

    public class CtrlService
    {
        /// <summary>
        /// Both SetImage overloads create a CtrlServiceDL for one call and dispose it at once. One
        /// loads the image from a file path, the other from a photo id.
        /// </summary>
        public static void SetImage(PictureBox picImage, string filePath, bool noImageDispFlg)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetImage(picImage, filePath, noImageDispFlg);
            }
        }

        public static void SetImage(PictureBox picImage, int PhotoId, bool noImageDispFlg)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetImage(picImage, PhotoId, noImageDispFlg);
            }
        }

        /// <summary>
        /// Loads the major divisions in Ranking order only while the combo is empty. On later calls
        /// the method returns before the mode-based selection, so the current selection is kept.
        /// With mode true the first item is selected; otherwise the text and selection are cleared.
        /// </summary>
        public static void SetCombo大分類(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            if (cbo.Items.Count != 0)
            {
                return;
            }

            string Sql = "SELECT MajorDivisionID, MajorDivisionName " +
                         "FROM MajorDivision " +
                         "order by Ranking ";

            DBService.FillCombo(cbo, Sql, mode);

            if (mode == true)
            {
                cbo.SelectedIndex = 0;
            }
            else
            {
                cbo.SelectedText = "";
                cbo.SelectedIndex = -1;
            }

        }


        /// <summary>
        /// There is no item-count check, so FillCombo runs on every call, which lets the list
        /// follow a changed MajorID. MajorID is an int placed directly into the SQL text. The
        /// selection rule for mode is the same as in SetCombo大分類.
        /// </summary>
        public static void SetCombo小分類(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, int MajorID, bool mode)
        {
            string Sql = "";

            Sql = "SELECT MinorDivisionID,MinorDivisionName " +
                  "FROM MinorDivision " +
                  "WHERE MajorDivisionID=" + MajorID + " " +
                  "ORDER BY Ranking ";

            DBService.FillCombo(cbo, Sql, mode);

            if (mode == true)
            {
                cbo.SelectedIndex = 0;
            }
            else
            {
                cbo.SelectedText = "";
                cbo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The four classification setters differ only in the Enums.ClassificationType passed to
        /// CtrlServiceDL.SetCombo分類: Season, Cooking, Material or FoodKind.
        /// </summary>
        public static void SetCombo分類_季節(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetCombo分類(cbo, Enums.ClassificationType.Season, mode);
            }
        }

        public static void SetCombo分類_調理法(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetCombo分類(cbo, Enums.ClassificationType.Cooking, mode);
            }
        }

        public static void SetCombo分類_材料(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetCombo分類(cbo, Enums.ClassificationType.Material, mode);
            }
        }

        public static void SetCombo分類_種類(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetCombo分類(cbo, Enums.ClassificationType.FoodKind, mode);
            }
        }

        /// <summary>
        /// Fills the combo from FoodKindMaster only while it is empty, ordered by FoodKindCode
        /// rather than Ranking. Unlike the division setters, it leaves the selection as FillCombo
        /// sets it. pGroupCode does not enter the query.
        /// </summary>
        public static void SetCombo食種(string pGroupCode, GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            if (cbo.Items.Count != 0)
            {
                return;
            }

            string Sql = "";

            Sql = "SELECT FoodKindID,FoodKindName " +
                  "FROM FoodKindMaster " +
                  "ORDER BY FoodKindCode";

            DBService.FillCombo(cbo, Sql, mode);
        }

        /// <summary>
        /// Adds the person counts only on the first call, skipping 0 and -1 wherever NMService's
        /// minimum and maximum fall. The text reset and the "1" below run on every call, even when
        /// the list already exists.
        /// </summary>
        public static void SetCombo人数(GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            if (cbo.Items.Count == 0)
            {
                for (int i = NMService.minNoOfPersons; i <= NMService.maxNoOfPersons; i++)
                {
                    if (i != 0 && i != -1)
                    {
                        cbo.Items.Add(i.ToString());
                    }
                }
            }
            cbo.Text = "";
            cbo.SelectedText = "1";
        }

        #region 食品群

        /// <summary>
        /// Filling food groups, including the variant in SetCombo食品群_その他, is handed to
        /// CtrlServiceDL together with pGroupCode and mode.
        /// </summary>
        public static void SetCombo食品群(string pGroupCode, GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetCombo食品群(pGroupCode, cbo, mode);
            }
        }

        public static void SetCombo食品群_その他(string pGroupCode, GrapeCity.Win.Input.Interop.ClassicComboBox cbo, bool mode)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetCombo食品群_その他(pGroupCode, cbo, mode);
            }
        }
        #endregion

        #region バランス設定

        /// <summary>
        /// The balance-setting combo is filled by CtrlServiceDL; this overload takes no mode flag.
        /// </summary>
        public static void SetComboバランス設定(GrapeCity.Win.Input.Interop.ClassicComboBox cbo)
        {
            using (CtrlServiceDL dlCtrl = new CtrlServiceDL())
            {
                dlCtrl.SetComboバランス設定(cbo);
            }
        }

        #endregion

    }



}
