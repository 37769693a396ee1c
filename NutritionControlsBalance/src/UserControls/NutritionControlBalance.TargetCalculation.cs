/*
 * Moves nutrient targets between this control's fields and column 5 of c1FlexGrid1, and derives
 * those targets from age, sex and activity-level tables. getTargetMokuhyou pulls column 5 into the
 * moku* fields. setTargetYakusoku pushes the moku* fields back with per-row rounding, then
 * rebuilds column 7 as column 3 over column 5 in percent, so the moku* fields must already hold
 * the intended values when it runs. CalicurateTarget and CalicurateTargetBMI instead fill Target_*
 * fields by choosing an age bracket from ArrAgeFrom and reading male or female values from
 * per-nutrient tables. The BMI variant stops after the energy value. Both grid methods use one
 * row-to-nutrient order, rows 1 to 35 and then ROWNUM.
 */
using System.Windows.Forms;
using NutritionService.Classes;

namespace NutritionControlsBalance.UserControls
{
    public partial class NutritionControlBalance : UserControl
    {
        #region Public Methods
        /// <summary>
        /// c1FlexGrid1 から目標値を取得
        /// </summary>
        public void getTargetMokuhyou()
        {
            c1FlexGrid1.Refresh();
            // Every row uses the same pattern. A null cell in column 5 becomes 0; otherwise its
            // text goes through NMService.ConvertToDouble. GetData is called twice per row, once
            // for the null test and once for the value. Reading starts at row 1, and row 0 is
            // never read into a field.
            mokuCalorie = (c1FlexGrid1.GetData(1, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(1, 5).ToString()));
            mokuMoisture = (c1FlexGrid1.GetData(2, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(2, 5).ToString()));
            mokuProtein = (c1FlexGrid1.GetData(3, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(3, 5).ToString()));
            mokuFatty = (c1FlexGrid1.GetData(4, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(4, 5).ToString()));
            mokuCarbohydrate = (c1FlexGrid1.GetData(5, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(5, 5).ToString()));
            mokuFattyAcidSaturation = (c1FlexGrid1.GetData(6, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(6, 5).ToString()));
            mokuDocosapentaenoicAcidn6 = (c1FlexGrid1.GetData(7, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(7, 5).ToString()));
            mokuDocosapentaenoicAcidn3 = (c1FlexGrid1.GetData(8, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(8, 5).ToString()));
            mokuCholesterol = (c1FlexGrid1.GetData(9, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(9, 5).ToString()));
            // Row 10 feeds the dietary-fiber field. A value read from row n is written back to row
            // n by setTargetYakusoku, so reordering any line here without the matching line there
            // would swap nutrients on the round trip.
            mokuDietaryFiberGrosscheckData = (c1FlexGrid1.GetData(10, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(10, 5).ToString()));
            mokuVitaminB1 = (c1FlexGrid1.GetData(11, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(11, 5).ToString()));
            mokuVitaminB2 = (c1FlexGrid1.GetData(12, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(12, 5).ToString()));
            mokuNiacin = (c1FlexGrid1.GetData(13, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(13, 5).ToString()));
            // Row 14 holds vitamin B6 and row ROWNUM, the last, potassium. setTargetYakusoku writes
            // them at the same rows, so the read and the write stay paired.
            mokuVitaminB6 = (c1FlexGrid1.GetData(14, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(14, 5).ToString()));
            mokuFolicAcid = (c1FlexGrid1.GetData(15, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(15, 5).ToString()));
            mokuVitaminB12 = (c1FlexGrid1.GetData(16, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(16, 5).ToString()));
            mokuBiotin = (c1FlexGrid1.GetData(17, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(17, 5).ToString()));
            mokuPantothenicAcid = (c1FlexGrid1.GetData(18, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(18, 5).ToString()));
            mokuVitaminC = (c1FlexGrid1.GetData(19, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(19, 5).ToString()));
            mokuRetinolEquivalence = (c1FlexGrid1.GetData(20, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(20, 5).ToString()));
            mokuVitaminE = (c1FlexGrid1.GetData(21, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(21, 5).ToString()));
            mokuVitaminD = (c1FlexGrid1.GetData(22, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(22, 5).ToString()));
            mokuVitaminK = (c1FlexGrid1.GetData(23, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(23, 5).ToString()));
            mokuMagnesium = (c1FlexGrid1.GetData(24, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(24, 5).ToString()));
            mokuCalcium = (c1FlexGrid1.GetData(25, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(25, 5).ToString()));
            mokuPhosphorus = (c1FlexGrid1.GetData(26, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(26, 5).ToString()));
            mokuChromium = (c1FlexGrid1.GetData(27, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(27, 5).ToString()));
            mokuMolybdenum = (c1FlexGrid1.GetData(28, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(28, 5).ToString()));
            mokuManganese = (c1FlexGrid1.GetData(29, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(29, 5).ToString()));
            mokuIron = (c1FlexGrid1.GetData(30, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(30, 5).ToString()));
            mokuCopper = (c1FlexGrid1.GetData(31, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(31, 5).ToString()));
            mokuZinc = (c1FlexGrid1.GetData(32, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(32, 5).ToString()));
            mokuCeric = (c1FlexGrid1.GetData(33, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(33, 5).ToString()));
            mokuIodine = (c1FlexGrid1.GetData(34, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(34, 5).ToString()));
            mokuSodium = (c1FlexGrid1.GetData(35, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(35, 5).ToString()));
            // Only this row index is symbolic. The literal indices 1 to 35 above do not follow
            // ROWNUM if it changes, so a layout change means editing both lists by hand.
            mokuPotassium = (c1FlexGrid1.GetData(ROWNUM, 5) == null ? 0 : NMService.ConvertToDouble(c1FlexGrid1.GetData(ROWNUM, 5).ToString()));
        }

        /// <summary>
        /// c1FlexGrid1 へ目標値を設定
        /// </summary>
        public void setTargetYakusoku(bool CalcKbn)
        {
            // Rows 1 to 5 are written on every call, whatever CalcKbn is. Row 1 passes 0 as
            // RoundOff's second argument and rows 2 to 5 pass 1.
            c1FlexGrid1.SetData(1, 5, RoundOff(mokuCalorie, 0));
            c1FlexGrid1.SetData(2, 5, RoundOff(mokuMoisture, 1));
            c1FlexGrid1.SetData(3, 5, RoundOff(mokuProtein, 1));
            c1FlexGrid1.SetData(4, 5, RoundOff(mokuFatty, 1));
            c1FlexGrid1.SetData(5, 5, RoundOff(mokuCarbohydrate, 1));
            // When CalcKbn is false, rows 6 through ROWNUM keep whatever column 5 already holds.
            // The loop below still recomputes column 7 for those rows from the unchanged values.
            if (CalcKbn)
            {
                // The second RoundOff argument differs per nutrient. It is 2 for rows 6, 7, 11,
                // 12, 14, 29 and 31, 0 for row 9, and 1 for every other row in this block,
                // including ROWNUM.
                c1FlexGrid1.SetData(6, 5, RoundOff(mokuFattyAcidSaturation, 2));
                c1FlexGrid1.SetData(7, 5, RoundOff(mokuDocosapentaenoicAcidn6, 2));
                c1FlexGrid1.SetData(8, 5, RoundOff(mokuDocosapentaenoicAcidn3, 1));
                c1FlexGrid1.SetData(9, 5, RoundOff(mokuCholesterol, 0));
                c1FlexGrid1.SetData(10, 5, RoundOff(mokuDietaryFiberGrosscheckData, 1));
                c1FlexGrid1.SetData(11, 5, RoundOff(mokuVitaminB1, 2));
                c1FlexGrid1.SetData(12, 5, RoundOff(mokuVitaminB2, 2));
                c1FlexGrid1.SetData(13, 5, RoundOff(mokuNiacin, 1));
                c1FlexGrid1.SetData(14, 5, RoundOff(mokuVitaminB6, 2));
                c1FlexGrid1.SetData(15, 5, RoundOff(mokuFolicAcid, 1));
                c1FlexGrid1.SetData(16, 5, RoundOff(mokuVitaminB12, 1));
                c1FlexGrid1.SetData(17, 5, RoundOff(mokuBiotin, 1));
                c1FlexGrid1.SetData(18, 5, RoundOff(mokuPantothenicAcid, 1));
                c1FlexGrid1.SetData(19, 5, RoundOff(mokuVitaminC, 1));
                c1FlexGrid1.SetData(20, 5, RoundOff(mokuRetinolEquivalence, 1));
                c1FlexGrid1.SetData(21, 5, RoundOff(mokuVitaminE, 1));
                c1FlexGrid1.SetData(22, 5, RoundOff(mokuVitaminD, 1));
                c1FlexGrid1.SetData(23, 5, RoundOff(mokuVitaminK, 1));
                c1FlexGrid1.SetData(24, 5, RoundOff(mokuMagnesium, 1));
                c1FlexGrid1.SetData(25, 5, RoundOff(mokuCalcium, 1));
                c1FlexGrid1.SetData(26, 5, RoundOff(mokuPhosphorus, 1));
                c1FlexGrid1.SetData(27, 5, RoundOff(mokuChromium, 1));
                c1FlexGrid1.SetData(28, 5, RoundOff(mokuMolybdenum, 1));
                c1FlexGrid1.SetData(29, 5, RoundOff(mokuManganese, 2));
                c1FlexGrid1.SetData(30, 5, RoundOff(mokuIron, 1));
                c1FlexGrid1.SetData(31, 5, RoundOff(mokuCopper, 2));
                c1FlexGrid1.SetData(32, 5, RoundOff(mokuZinc, 1));
                c1FlexGrid1.SetData(33, 5, RoundOff(mokuCeric, 1));
                c1FlexGrid1.SetData(34, 5, RoundOff(mokuIodine, 1));
                c1FlexGrid1.SetData(35, 5, RoundOff(mokuSodium, 1));
                c1FlexGrid1.SetData(ROWNUM, 5, RoundOff(mokuPotassium, 1));
            }
            // Column 7 is rebuilt for every row from 1 to Rows.Count - 1, not only the rows
            // written above. It holds the value in column 3 as a percentage of column 5.
            double Work_Value1 = 0;
            double Work_Value2 = 0;
            for (int Work_ROW = 1; Work_ROW < c1FlexGrid1.Rows.Count; Work_ROW++)
            {
                // Both values are reset on each row so that a null cell, which skips TryParse,
                // counts as 0 instead of reusing the previous row's number.
                Work_Value1 = 0;
                Work_Value2 = 0;
                if (c1FlexGrid1[Work_ROW, 3] != null)
                {
                    // double.TryParse sets its output to 0 when the text does not parse, so a
                    // non-numeric cell counts as 0. The return value is ignored, and this overload
                    // parses with the current culture.
                    double.TryParse(c1FlexGrid1[Work_ROW, 3].ToString(), out Work_Value1);
                }
                if (c1FlexGrid1[Work_ROW, 5] != null)
                {
                    double.TryParse(c1FlexGrid1[Work_ROW, 5].ToString(), out Work_Value2);
                }
                // Testing column 5 first avoids a division by zero. A missing, unparsable or zero
                // target gives 0 in column 7, not Infinity or NaN.
                if (Work_Value2 != 0)
                {
                    // Example: column 3 holds 1800 and column 5 holds 2000, so 1800 / 2000 * 100 =
                    // 90 is stored, with 1 passed as RoundOff's second argument. A column 3 larger
                    // than the target gives a value above 100.
                    c1FlexGrid1[Work_ROW, 7] = RoundOff((Work_Value1 / Work_Value2) * 100, 1);
                }
                else
                {
                    // A target of exactly 0, whether entered or defaulted, also lands here. Such a
                    // row shows 0 in column 7 whatever column 3 contains.
                    c1FlexGrid1[Work_ROW, 7] = 0;
                }
            }
            // The grid is refreshed once, after all writes to columns 5 and 7 are done.
            c1FlexGrid1.Refresh() ;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary> 
        /// 性別、年齢、活動レベルを基に目標を計算する。
        /// </summary>
        private void CalicurateTarget()
        {
            //年齢で対象の年齢範囲を特定
            //年齢に対しては年齢範囲(自)だけで比較
            int Solve_NenreiKubun = 0;
            // The loop scans all of ArrAgeFrom and keeps the last index whose lower bound is at
            // most Age, so it finds the right bracket only when ArrAgeFrom is sorted ascending.
            // Example: bounds {0, 6, 12, 18, 30} with Age 25 match at indices 0 to 3, giving 3. If
            // no bound is at or below Age, the index stays 0. An empty ArrAgeFrom also leaves 0.
            for (int i = 0; i < ArrAgeFrom.Length; i++)
            {
                if (ArrAgeFrom[i] <= Age)
                {
                    Solve_NenreiKubun = i;
                }
            }

            //対象エネルギー推奨量を取得
            //活動レベル、性別ごとに異なる
            switch (Rousa)
            {
                // Rousa picks one of three energy columns, and Sex 1 takes the male value while
                // any other Sex value takes the female one. A Rousa outside 1 to 3 matches no
                // case, so Target_Calorie keeps whatever it held before this call.
                case 1:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa1_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa1_Female;
                    }
                    break;
                // Cases 2 and 3 read Rousa2_* and Rousa3_* from the same entry,
                // ArrEnergyLevel[Solve_NenreiKubun]. ArrEnergyLevel therefore needs an entry at
                // every index the age loop can return.
                case 2:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa2_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa2_Female;
                    }
                    break;
                case 3:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa3_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa3_Female;
                    }
                    break;
            }

            //他栄養素の目標値を取得
            //栄養素名称と表の列名には相関性がないため、直接、プロパティを記述。
            //男性・女性も異なるプロパティを参照している為、直接記述している
            if (Sex == 1) { Target_Protein = NutritionLevel_Protein[Solve_NenreiKubun].Value_Male; }
            else { Target_Protein = NutritionLevel_Protein[Solve_NenreiKubun].Value_Female; }
            // Each nutrient repeats the same Sex test against its own table, indexed by the
            // bracket found above. Every NutritionLevel_* table must have an entry at each index
            // ArrAgeFrom can yield. As with energy, any Sex value other than 1 reads Value_Female.
            if (Sex == 1) { Target_Fatty = NutritionLevel_Fatty[Solve_NenreiKubun].Value_Male; }
            else { Target_Fatty = NutritionLevel_Fatty[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Carbohydrate = NutritionLevel_Carbohydrate[Solve_NenreiKubun].Value_Male; }
            else { Target_Carbohydrate = NutritionLevel_Carbohydrate[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_FattyAcidSaturation = NutritionLevel_FattyAcidSaturation[Solve_NenreiKubun].Value_Male; }
            else { Target_FattyAcidSaturation = NutritionLevel_FattyAcidSaturation[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Cholesterol = NutritionLevel_Cholesterol[Solve_NenreiKubun].Value_Male; }
            else { Target_Cholesterol = NutritionLevel_Cholesterol[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_DietaryFiberGrosscheckData = NutritionLevel_DietaryFiberGrosscheckData[Solve_NenreiKubun].Value_Male; }
            else { Target_DietaryFiberGrosscheckData = NutritionLevel_DietaryFiberGrosscheckData[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminB1 = NutritionLevel_VitaminB1[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminB1 = NutritionLevel_VitaminB1[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminB2 = NutritionLevel_VitaminB2[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminB2 = NutritionLevel_VitaminB2[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Niacin = NutritionLevel_Niacin[Solve_NenreiKubun].Value_Male; }
            else { Target_Niacin = NutritionLevel_Niacin[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminB6 = NutritionLevel_VitaminB6[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminB6 = NutritionLevel_VitaminB6[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_FolicAcid = NutritionLevel_FolicAcid[Solve_NenreiKubun].Value_Male; }
            else { Target_FolicAcid = NutritionLevel_FolicAcid[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminB12 = NutritionLevel_VitaminB12[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminB12 = NutritionLevel_VitaminB12[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Biotin = NutritionLevel_Biotin[Solve_NenreiKubun].Value_Male; }
            else { Target_Biotin = NutritionLevel_Biotin[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Chromium = NutritionLevel_Chromium[Solve_NenreiKubun].Value_Male; }
            else { Target_Chromium = NutritionLevel_Chromium[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Molybdenum = NutritionLevel_Molybdenum[Solve_NenreiKubun].Value_Male; }
            else { Target_Molybdenum = NutritionLevel_Molybdenum[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Iodine = NutritionLevel_Iodine[Solve_NenreiKubun].Value_Male; }
            else { Target_Iodine = NutritionLevel_Iodine[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_PantothenicAcid = NutritionLevel_PantothenicAcid[Solve_NenreiKubun].Value_Male; }
            else { Target_PantothenicAcid = NutritionLevel_PantothenicAcid[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminC = NutritionLevel_VitaminC[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminC = NutritionLevel_VitaminC[Solve_NenreiKubun].Value_Female; }
            // Target_RetinolEquivalence is filled from NutritionLevel_VitaminA. It is the only
            // pair in this method whose field and table names differ.
            if (Sex == 1) { Target_RetinolEquivalence = NutritionLevel_VitaminA[Solve_NenreiKubun].Value_Male; }
            else { Target_RetinolEquivalence = NutritionLevel_VitaminA[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminE = NutritionLevel_VitaminE[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminE = NutritionLevel_VitaminE[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminD = NutritionLevel_VitaminD[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminD = NutritionLevel_VitaminD[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_VitaminK = NutritionLevel_VitaminK[Solve_NenreiKubun].Value_Male; }
            else { Target_VitaminK = NutritionLevel_VitaminK[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_DocosapentaenoicAcidn6 = NutritionLevel_DocosapentaenoicAcidn6[Solve_NenreiKubun].Value_Male; }
            else { Target_DocosapentaenoicAcidn6 = NutritionLevel_DocosapentaenoicAcidn6[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_DocosapentaenoicAcidn3 = NutritionLevel_DocosapentaenoicAcidn3[Solve_NenreiKubun].Value_Male; }
            else { Target_DocosapentaenoicAcidn3 = NutritionLevel_DocosapentaenoicAcidn3[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Magnesium = NutritionLevel_Magnesium[Solve_NenreiKubun].Value_Male; }
            else { Target_Magnesium = NutritionLevel_Magnesium[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Calcium = NutritionLevel_Calcium[Solve_NenreiKubun].Value_Male; }
            else { Target_Calcium = NutritionLevel_Calcium[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Phosphorus = NutritionLevel_Phosphorus[Solve_NenreiKubun].Value_Male; }
            else { Target_Phosphorus = NutritionLevel_Phosphorus[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Manganese = NutritionLevel_Manganese[Solve_NenreiKubun].Value_Male; }
            else { Target_Manganese = NutritionLevel_Manganese[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Iron = NutritionLevel_Iron[Solve_NenreiKubun].Value_Male; }
            else { Target_Iron = NutritionLevel_Iron[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Copper = NutritionLevel_Copper[Solve_NenreiKubun].Value_Male; }
            else { Target_Copper = NutritionLevel_Copper[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Zinc = NutritionLevel_Zinc[Solve_NenreiKubun].Value_Male; }
            else { Target_Zinc = NutritionLevel_Zinc[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Ceric = NutritionLevel_Ceric[Solve_NenreiKubun].Value_Male; }
            else { Target_Ceric = NutritionLevel_Ceric[Solve_NenreiKubun].Value_Female; }
            if (Sex == 1) { Target_Sodium = NutritionLevel_Sodium[Solve_NenreiKubun].Value_Male; }
            else { Target_Sodium = NutritionLevel_Sodium[Solve_NenreiKubun].Value_Female; }
            // Potassium is the last assignment, and RoundTarget runs only after it, so whatever
            // rounding RoundTarget applies sees the final looked-up values. No moisture target is
            // assigned in this method, although both grid methods carry a moisture row.
            if (Sex == 1) { Target_Potassium = NutritionLevel_Potassium[Solve_NenreiKubun].Value_Male; }
            else { Target_Potassium = NutritionLevel_Potassium[Solve_NenreiKubun].Value_Female; }

            //計算値をDBの成分精度に丸め込み
            RoundTarget();
        }

        /// <summary>
        /// 性別、年齢、活動レベルを基に目標を計算する。
        /// 当メソッドでは、熱量のみを計算する。
        /// </summary>
        private void CalicurateTargetBMI()
        {
            //丸め込みに成分精度情報が必要な為宣言
            NutritionService.Classes.fintIngredientTomato otTomato = new NutritionService.Classes.fintIngredientTomato();

            //年齢で対象の年齢範囲を特定
            //年齢に対しては年齢範囲(自)だけで比較
            int Solve_NenreiKubun = 0;
            // This bracket search is the same as in CalicurateTarget. The two copies must change
            // together, or this method and the full calculation could pick different brackets for
            // the same Age.
            for (int i = 0; i < ArrAgeFrom.Length; i++)
            {
                if (ArrAgeFrom[i] <= Age)
                {
                    Solve_NenreiKubun = i;
                }
            }

            //対象エネルギー推奨量を取得
            //活動レベル、性別ごとに異なる
            switch (Rousa)
            {
                // The energy lookup matches CalicurateTarget and again leaves Target_Calorie
                // unchanged when Rousa is not 1, 2 or 3. No other Target_* field is assigned in
                // this method. After the switch, Target_Calorie is rounded with MathService.Round,
                // using the Calorie member of the fintIngredientTomato created at the start of
                // each call. That member is the only part of otTomato this method reads.
                case 1:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa1_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa1_Female;
                    }
                    break;
                case 2:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa2_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa2_Female;
                    }
                    break;
                case 3:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa3_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[Solve_NenreiKubun].Rousa3_Female;
                    }
                    break;
            }

            //計算値をDBの成分精度に丸め込み
            Target_Calorie = NutritionService.Classes.MathService.Round(Target_Calorie, otTomato.Calorie);
        }
        #endregion Private Methods
    }
}
