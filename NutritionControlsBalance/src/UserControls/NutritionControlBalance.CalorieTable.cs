/*
 * Rounds every nutrient target held by this control and fills a fixed energy table. RoundTarget
 * passes each Target_ value, together with the matching property of a fresh fintIngredientTomato
 * (or fintIngredientAmino for Ceric), to MathService.Round and stores the result back.
 * InitializeTargetTable_Calorie writes constant male and female values for three Rousa columns
 * into entries 0 to 13 of ArrEnergyLevel. The two methods share no state with each other and can
 * run in either order.
 */
using System.Windows.Forms;
using NutritionService.Classes;


namespace NutritionControlsBalance.UserControls
{
  public partial class NutritionControlBalance : UserControl
  {
      /// <summary>
      /// Overwrites each target in place, so the unrounded values are not kept anywhere in this
      /// method. Calling it again rounds the already rounded values.
      /// </summary>
      private void RoundTarget()
      {
          // Both objects are created anew on each call and used only as a source of the second
          // argument for each MathService.Round call. No state carries over between calls.
          fintIngredientTomato tomato = new fintIngredientTomato();
          fintIngredientAmino amino = new fintIngredientAmino();
          // Every line below follows one pattern: the target on the left is also the first
          // argument, and the property taken from tomato or amino is the second.
          Target_Calorie = MathService.Round(Target_Calorie, tomato.Calorie);
          Target_Moisture = MathService.Round(Target_Moisture, tomato.Moisture);
 
 
          Target_Protein = MathService.Round(Target_Protein, tomato.Protein);
          Target_Fatty = MathService.Round(Target_Fatty, tomato.Fat);
          Target_Carbohydrate = MathService.Round(Target_Carbohydrate, tomato.Carbohydrate);
          Target_FattyAcidSaturation = MathService.Round(Target_FattyAcidSaturation, tomato.FattyAcidSaturation);
          // The n6 and n3 properties of tomato are paired with the two DocosapentaenoicAcid
          // targets exactly as written.
          Target_DocosapentaenoicAcidn6 = MathService.Round(Target_DocosapentaenoicAcidn6, tomato.n6);
          Target_DocosapentaenoicAcidn3 = MathService.Round(Target_DocosapentaenoicAcidn3, tomato.n3);
          Target_Cholesterol = MathService.Round(Target_Cholesterol, tomato.Cholesterol);
          Target_DietaryFiberGrosscheckData = MathService.Round(Target_DietaryFiberGrosscheckData, tomato.DietaryFiberGross);
          Target_VitaminB1 = MathService.Round(Target_VitaminB1, tomato.VitaminB1);
          Target_VitaminB2 = MathService.Round(Target_VitaminB2, tomato.VitaminB2);
          Target_Niacin = MathService.Round(Target_Niacin, tomato.Niacin);
          Target_VitaminB6 = MathService.Round(Target_VitaminB6, tomato.VitaminB6);
          Target_FolicAcid = MathService.Round(Target_FolicAcid, tomato.FolicAcid);
          Target_VitaminB12 = MathService.Round(Target_VitaminB12, tomato.VitaminB12);
          Target_Biotin = MathService.Round(Target_Biotin, tomato.Biotin);
          Target_Chromium = MathService.Round(Target_Chromium, tomato.Chromium);
          Target_Molybdenum = MathService.Round(Target_Molybdenum, tomato.Molybdenum);
          Target_Iodine = MathService.Round(Target_Iodine, tomato.Iodine);
          Target_PantothenicAcid = MathService.Round(Target_PantothenicAcid, tomato.PantothenicAcid);
          Target_VitaminC = MathService.Round(Target_VitaminC, tomato.VitaminC);
          Target_RetinolEquivalence = MathService.Round(Target_RetinolEquivalence, tomato.RetinolEquivalance);
          Target_VitaminE = MathService.Round(Target_VitaminE, tomato.VitaminE);
          Target_VitaminD = MathService.Round(Target_VitaminD, tomato.VitaminD);
          Target_VitaminK = MathService.Round(Target_VitaminK, tomato.VitaminK);
          Target_Magnesium = MathService.Round(Target_Magnesium, tomato.Magnesium);
          Target_Calcium = MathService.Round(Target_Calcium, tomato.Calcium);
          Target_Phosphorus = MathService.Round(Target_Phosphorus, tomato.Phosphorus);
          Target_Manganese = MathService.Round(Target_Manganese, tomato.Manganese);
          Target_Iron = MathService.Round(Target_Iron, tomato.Iron);
          Target_Copper = MathService.Round(Target_Copper, tomato.Copper);
          Target_Zinc = MathService.Round(Target_Zinc, tomato.Zinc);
          // Target_Ceric is the only target paired with the amino object; every other target in
          // this method uses tomato.
          Target_Ceric = MathService.Round(Target_Ceric, amino.Ceric);
          Target_Sodium = MathService.Round(Target_Sodium, tomato.Sodium);
          Target_Potassium = MathService.Round(Target_Potassium, tomato.Potassium);
      }
      /// <summary>
      /// ArrEnergyLevel must already hold at least 14 elements before this runs, or the first
      /// missing index throws. Every Rousa field of each entry is overwritten with a constant, so
      /// any earlier values in entries 0 to 13 are lost. Entries past 13 are not touched.
      /// </summary>
      private void InitializeTargetTable_Calorie()
      {
          // In entries 0 to 4, the three Rousa columns are equal, and each male value is 50 above
          // the female value. For example, entry 0 holds 550 and 500 in every column.
          ArrEnergyLevel[0].Rousa1_Male = 550; ArrEnergyLevel[0].Rousa1_Female = 500;
          ArrEnergyLevel[0].Rousa2_Male = 550; ArrEnergyLevel[0].Rousa2_Female = 500;
          ArrEnergyLevel[0].Rousa3_Male = 550; ArrEnergyLevel[0].Rousa3_Female = 500;

          ArrEnergyLevel[1].Rousa1_Male = 650; ArrEnergyLevel[1].Rousa1_Female = 600;
          ArrEnergyLevel[1].Rousa2_Male = 650; ArrEnergyLevel[1].Rousa2_Female = 600;
          ArrEnergyLevel[1].Rousa3_Male = 650; ArrEnergyLevel[1].Rousa3_Female = 600;

          ArrEnergyLevel[2].Rousa1_Male = 700; ArrEnergyLevel[2].Rousa1_Female = 650;
          ArrEnergyLevel[2].Rousa2_Male = 700; ArrEnergyLevel[2].Rousa2_Female = 650;
          ArrEnergyLevel[2].Rousa3_Male = 700; ArrEnergyLevel[2].Rousa3_Female = 650;

          ArrEnergyLevel[3].Rousa1_Male = 950; ArrEnergyLevel[3].Rousa1_Female = 900;
          ArrEnergyLevel[3].Rousa2_Male = 950; ArrEnergyLevel[3].Rousa2_Female = 900;
          ArrEnergyLevel[3].Rousa3_Male = 950; ArrEnergyLevel[3].Rousa3_Female = 900;

          ArrEnergyLevel[4].Rousa1_Male = 1300; ArrEnergyLevel[4].Rousa1_Female = 1250;
          ArrEnergyLevel[4].Rousa2_Male = 1300; ArrEnergyLevel[4].Rousa2_Female = 1250;
          ArrEnergyLevel[4].Rousa3_Male = 1300; ArrEnergyLevel[4].Rousa3_Female = 1250;


          // From entry 5 onward, the values rise from Rousa1 to Rousa3 for both sexes. Entry 5
          // climbs by 200 per column: 1350, 1550, 1750 for male and 1250, 1450, 1650 for female.
          // In every entry of this table, the male value is above the female one.
          ArrEnergyLevel[5].Rousa1_Male = 1350; ArrEnergyLevel[5].Rousa1_Female = 1250;
          ArrEnergyLevel[5].Rousa2_Male = 1550; ArrEnergyLevel[5].Rousa2_Female = 1450;
          ArrEnergyLevel[5].Rousa3_Male = 1750; ArrEnergyLevel[5].Rousa3_Female = 1650;

          ArrEnergyLevel[6].Rousa1_Male = 1600; ArrEnergyLevel[6].Rousa1_Female = 1500;
          ArrEnergyLevel[6].Rousa2_Male = 1850; ArrEnergyLevel[6].Rousa2_Female = 1700;
          ArrEnergyLevel[6].Rousa3_Male = 2100; ArrEnergyLevel[6].Rousa3_Female = 1900;

          ArrEnergyLevel[7].Rousa1_Male = 1950; ArrEnergyLevel[7].Rousa1_Female = 1850;
          ArrEnergyLevel[7].Rousa2_Male = 2250; ArrEnergyLevel[7].Rousa2_Female = 2100;
          ArrEnergyLevel[7].Rousa3_Male = 2500; ArrEnergyLevel[7].Rousa3_Female = 2350;

          ArrEnergyLevel[8].Rousa1_Male = 2300; ArrEnergyLevel[8].Rousa1_Female = 2150;
          ArrEnergyLevel[8].Rousa2_Male = 2600; ArrEnergyLevel[8].Rousa2_Female = 2400;
          ArrEnergyLevel[8].Rousa3_Male = 2900; ArrEnergyLevel[8].Rousa3_Female = 2700;

          // Entry 9 holds the largest values in the table. Its Rousa3 values are 3150 for male and
          // 2550 for female. From here on, the gap between male and female widens. In entry 9 it
          // is 450 in Rousa1, and in entry 10 it is 650.
          ArrEnergyLevel[9].Rousa1_Male = 2500; ArrEnergyLevel[9].Rousa1_Female = 2050;
          ArrEnergyLevel[9].Rousa2_Male = 2850; ArrEnergyLevel[9].Rousa2_Female = 2300;
          ArrEnergyLevel[9].Rousa3_Male = 3150; ArrEnergyLevel[9].Rousa3_Female = 2550;

          // Entries 10 and 11 share the same male values. Only their female values differ: 1650,
          // 1950, 2200 in entry 10 against 1750, 2000, 2300 in entry 11.
          ArrEnergyLevel[10].Rousa1_Male = 2300; ArrEnergyLevel[10].Rousa1_Female = 1650;
          ArrEnergyLevel[10].Rousa2_Male = 2650; ArrEnergyLevel[10].Rousa2_Female = 1950;
          ArrEnergyLevel[10].Rousa3_Male = 3050; ArrEnergyLevel[10].Rousa3_Female = 2200;

          ArrEnergyLevel[11].Rousa1_Male = 2300; ArrEnergyLevel[11].Rousa1_Female = 1750;
          ArrEnergyLevel[11].Rousa2_Male = 2650; ArrEnergyLevel[11].Rousa2_Female = 2000;
          ArrEnergyLevel[11].Rousa3_Male = 3050; ArrEnergyLevel[11].Rousa3_Female = 2300;

          ArrEnergyLevel[12].Rousa1_Male = 2100; ArrEnergyLevel[12].Rousa1_Female = 1650;
          ArrEnergyLevel[12].Rousa2_Male = 2450; ArrEnergyLevel[12].Rousa2_Female = 1950;
          ArrEnergyLevel[12].Rousa3_Male = 2800; ArrEnergyLevel[12].Rousa3_Female = 2200;

          // Entry 13 is the last one written. Its values are below those of entry 12 in every
          // column: for example, 1850 against 2100 for Rousa1 male.
          ArrEnergyLevel[13].Rousa1_Male = 1850; ArrEnergyLevel[13].Rousa1_Female = 1500;
          ArrEnergyLevel[13].Rousa2_Male = 2200; ArrEnergyLevel[13].Rousa2_Female = 1750;
          ArrEnergyLevel[13].Rousa3_Male = 2500; ArrEnergyLevel[13].Rousa3_Female = 2000;
      }
  }
}
