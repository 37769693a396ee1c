/*
 * Handles saving, reloading and clearing a person's nutrient target settings for the balance
 * control. btnRegist_Click checks height and weight, then gathers sex, age, activity level, BMI
 * and the target values from column 5 of c1FlexGrid1 into a ControlBalanceData. Those are 36 grid
 * values plus the copied niacin slot. After a Yes/No confirmation it hands the object to
 * ControlBalanceDataManager.Save. GetData reads the stored record back into the Old* and Target_*
 * fields; when nothing is loaded, it records the current form inputs as the Old* baseline instead.
 * btnClear_Click deletes the stored record, and only on success does DspClear reset the form and
 * grid columns 5 and 6.
 */
using C1.Win.C1FlexGrid;
using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Windows.Forms;

namespace NutritionControlsBalance.UserControls
{
    public partial class NutritionControlBalance : UserControl
    {
        /// <summary>
        /// Checking stops at the first bad field: an empty or zero height shows I3201 and returns
        /// before weight is read, so each click shows at most one such message. Nothing is saved
        /// unless the user answers Yes to C3024, and Save's result chooses between I2022 and I2021.
        /// </summary>
        private void btnRegist_Click(
          object sender,
          EventArgs e)
        {
            ControlBalanceData controlBalanceData = new ControlBalanceData();
            // Sex is encoded as 1 for male and 2 otherwise, the same encoding GetData uses.
            if (this.radioButtonMale.Checked)
                controlBalanceData.性別 = 1;
            else
                controlBalanceData.性別 = 2;
            // An empty box counts as 0 and so fails the check below. Otherwise the text is parsed
            // as a double, so a value such as 170.5 keeps its fraction.
            controlBalanceData.身長 = this.maskedTextBoxTall.Text.Length <= 0 ? 0.0 : double.Parse(this.maskedTextBoxTall.Text);
            if (controlBalanceData.身長 <= 0.0)
            {
                DisplayMessage.ShowDialogMessage("I3201", MessageType.Information);
            }
            else
            {
                // Weight is only read once height has passed. It follows the same rule: empty or
                // not above zero shows I3202 and ends the click without saving.
                controlBalanceData.体重 = this.maskedTextBoxWeight.Text.Length <= 0 ? 0.0 : double.Parse(this.maskedTextBoxWeight.Text);
                if (controlBalanceData.体重 <= 0.0)
                {
                    DisplayMessage.ShowDialogMessage("I3202", MessageType.Information);
                }
                else
                {
                    // Age is stored as the combo index itself, not as an age in years.
                    controlBalanceData.年齢 = this.comboBoxAge.SelectedIndex;
                    controlBalanceData.労作区分 = this.comboBoxRousa.SelectedIndex;
                    // The activity level is capped at 2, so any index of 3 or more saves as 2. For
                    // example, index 4 saves as 2 and index 1 saves as 1.
                    if (controlBalanceData.労作区分 >= 3)
                        controlBalanceData.労作区分 = 2;
                    // Height and weight have both been checked to be above zero by this point, so
                    // CalcBmi is never given a zero here.
                    controlBalanceData.BMI = NMService.CalcBmi(controlBalanceData.身長, controlBalanceData.体重);
                    // Rows 1 to 13 of column 5 map to 目標値00 to 目標値12 and rows 14 to 36 to 目標値14 to
                    // 目標値36 (the 37-slot layout, 13 being niacin equivalents). An empty cell saves as 0.
                    controlBalanceData.目標値00 = this.c1FlexGrid1.GetData(1, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(1, 5).ToString());
                    controlBalanceData.目標値01 = this.c1FlexGrid1.GetData(2, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(2, 5).ToString());
                    controlBalanceData.目標値02 = this.c1FlexGrid1.GetData(3, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(3, 5).ToString());
                    controlBalanceData.目標値03 = this.c1FlexGrid1.GetData(4, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(4, 5).ToString());
                    controlBalanceData.目標値04 = this.c1FlexGrid1.GetData(5, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(5, 5).ToString());
                    controlBalanceData.目標値05 = this.c1FlexGrid1.GetData(6, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(6, 5).ToString());
                    controlBalanceData.目標値06 = this.c1FlexGrid1.GetData(7, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(7, 5).ToString());
                    controlBalanceData.目標値07 = this.c1FlexGrid1.GetData(8, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(8, 5).ToString());
                    controlBalanceData.目標値08 = this.c1FlexGrid1.GetData(9, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(9, 5).ToString());
                    // An empty cell on this row yields the integer 0, which is widened to 0.0 like
                    // the other rows.
                    controlBalanceData.目標値09 = this.c1FlexGrid1.GetData(10, 5) == null ? 0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(10, 5).ToString());
                    controlBalanceData.目標値10 = this.c1FlexGrid1.GetData(11, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(11, 5).ToString());
                    controlBalanceData.目標値11 = this.c1FlexGrid1.GetData(12, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(12, 5).ToString());
                    controlBalanceData.目標値12 = this.c1FlexGrid1.GetData(13, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(13, 5).ToString());
                    // The niacin row holds niacin equivalents, which also fill slot 13 of the 37-slot layout.
                    controlBalanceData.目標値13 = controlBalanceData.目標値12;
                    controlBalanceData.目標値14 = this.c1FlexGrid1.GetData(14, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(14, 5).ToString());
                    controlBalanceData.目標値15 = this.c1FlexGrid1.GetData(15, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(15, 5).ToString());
                    controlBalanceData.目標値16 = this.c1FlexGrid1.GetData(16, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(16, 5).ToString());
                    controlBalanceData.目標値17 = this.c1FlexGrid1.GetData(17, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(17, 5).ToString());
                    controlBalanceData.目標値18 = this.c1FlexGrid1.GetData(18, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(18, 5).ToString());
                    controlBalanceData.目標値19 = this.c1FlexGrid1.GetData(19, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(19, 5).ToString());
                    controlBalanceData.目標値20 = this.c1FlexGrid1.GetData(20, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(20, 5).ToString());
                    controlBalanceData.目標値21 = this.c1FlexGrid1.GetData(21, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(21, 5).ToString());
                    controlBalanceData.目標値22 = this.c1FlexGrid1.GetData(22, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(22, 5).ToString());
                    controlBalanceData.目標値23 = this.c1FlexGrid1.GetData(23, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(23, 5).ToString());
                    controlBalanceData.目標値24 = this.c1FlexGrid1.GetData(24, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(24, 5).ToString());
                    controlBalanceData.目標値25 = this.c1FlexGrid1.GetData(25, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(25, 5).ToString());
                    controlBalanceData.目標値26 = this.c1FlexGrid1.GetData(26, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(26, 5).ToString());
                    controlBalanceData.目標値27 = this.c1FlexGrid1.GetData(27, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(27, 5).ToString());
                    controlBalanceData.目標値28 = this.c1FlexGrid1.GetData(28, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(28, 5).ToString());
                    controlBalanceData.目標値29 = this.c1FlexGrid1.GetData(29, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(29, 5).ToString());
                    controlBalanceData.目標値30 = this.c1FlexGrid1.GetData(30, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(30, 5).ToString());
                    controlBalanceData.目標値31 = this.c1FlexGrid1.GetData(31, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(31, 5).ToString());
                    controlBalanceData.目標値32 = this.c1FlexGrid1.GetData(32, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(32, 5).ToString());
                    controlBalanceData.目標値33 = this.c1FlexGrid1.GetData(33, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(33, 5).ToString());
                    controlBalanceData.目標値34 = this.c1FlexGrid1.GetData(34, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(34, 5).ToString());
                    controlBalanceData.目標値35 = this.c1FlexGrid1.GetData(35, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(35, 5).ToString());
                    controlBalanceData.目標値36 = this.c1FlexGrid1.GetData(36, 5) == null ? 0.0 : NMService.ConvertToDouble(this.c1FlexGrid1.GetData(36, 5).ToString());
                    // The confirmation comes only after every field has been gathered. Answering
                    // No drops the built object, and nothing is persisted.
                    if (!DisplayMessage.ShowDialogMessage("C3024", MessageType.YesNo))
                        return;
                    if (ControlBalanceDataManager.Save(controlBalanceData))
                    {
                        DisplayMessage.ShowDialogMessage("I2022", MessageType.Information);
                    }
                    else
                    {
                        // I2021 is also the message btnClear_Click shows when its delete fails.
                        DisplayMessage.ShowDialogMessage("I2021", MessageType.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when TblGet is true and GetBalanceData returns a record. In that case
        /// both the Old* baseline and every Target_* value come from the stored record. Otherwise
        /// no Target_* field is touched, and the Old* fields take the current form inputs.
        /// </summary>
        public bool GetData(bool TblGet)
        {
            ControlBalanceData controlBalanceData = new ControlBalanceData();
            bool loaded = false;
            int sex = this.radioButtonMale.Checked ? 1 : 2;
            // Height and weight are parsed here as whole numbers, not as doubles the way
            // btnRegist_Click parses them. An empty box yields 0.
            int height = this.maskedTextBoxTall.Text.Length <= 0 ? 0 : int.Parse(this.maskedTextBoxTall.Text);
            int weight = this.maskedTextBoxWeight.Text.Length <= 0 ? 0 : int.Parse(this.maskedTextBoxWeight.Text);
            int selectedIndex = this.comboBoxAge.SelectedIndex;
            // The activity level is recorded as the combo index plus one, so index 0 gives 1 and
            // index 2 gives 3.
            int elaborationKbn = this.comboBoxRousa.SelectedIndex + 1;
            // With TblGet false, controlBalanceData stays the freshly created instance, is never
            // read, and the else branch runs.
            if (TblGet)
                controlBalanceData = ControlBalanceDataManager.GetBalanceData();
            if (controlBalanceData != null && TblGet)
            {
                // Old* and Target_* receive the same stored sex, age and activity level. No form
                // control is updated from the record here.
                this.OldSex = controlBalanceData.性別;
                this.OldAge = controlBalanceData.年齢;
                // The stored doubles are truncated for the Old* baseline, so 170.9 becomes 170,
                // while Target_Height below keeps the full value.
                this.OldHeight = (int) controlBalanceData.身長;
                this.OldWeight = (int) controlBalanceData.体重;
                this.OldElaborationKbn = controlBalanceData.労作区分;
                this.Target_Sex = controlBalanceData.性別;
                this.Target_Age = controlBalanceData.年齢;
                this.Target_Height = controlBalanceData.身長;
                this.Target_Weight = controlBalanceData.体重;
                this.Target_ElaborationKbn = controlBalanceData.労作区分;
                // The Target fields follow the grid row order in the 37-slot layout: 目標値00 to 目標値12 on
                // rows 1 to 13 and 目標値14 to 目標値36 on rows 14 to 36 (目標値13 is niacin equivalents).
                this.Target_Calorie = controlBalanceData.目標値00;
                this.Target_Moisture = controlBalanceData.目標値01;
                this.Target_Protein = controlBalanceData.目標値02;
                this.Target_Fatty = controlBalanceData.目標値03;
                this.Target_Carbohydrate = controlBalanceData.目標値04;
                this.Target_FattyAcidSaturation = controlBalanceData.目標値05;
                this.Target_DocosapentaenoicAcidn6 = controlBalanceData.目標値06;
                this.Target_DocosapentaenoicAcidn3 = controlBalanceData.目標値07;
                this.Target_Cholesterol = controlBalanceData.目標値08;
                this.Target_DietaryFiberGrosscheckData = controlBalanceData.目標値09;
                this.Target_VitaminB1 = controlBalanceData.目標値10;
                this.Target_VitaminB2 = controlBalanceData.目標値11;
                this.Target_Niacin = controlBalanceData.目標値12;
                this.Target_VitaminB6 = controlBalanceData.目標値14;
                this.Target_FolicAcid = controlBalanceData.目標値15;
                this.Target_VitaminB12 = controlBalanceData.目標値16;
                this.Target_Biotin = controlBalanceData.目標値17;
                this.Target_PantothenicAcid = controlBalanceData.目標値18;
                this.Target_VitaminC = controlBalanceData.目標値19;
                this.Target_RetinolEquivalence = controlBalanceData.目標値20;
                this.Target_VitaminE = controlBalanceData.目標値21;
                this.Target_VitaminD = controlBalanceData.目標値22;
                this.Target_VitaminK = controlBalanceData.目標値23;
                this.Target_Magnesium = controlBalanceData.目標値24;
                this.Target_Calcium = controlBalanceData.目標値25;
                this.Target_Phosphorus = controlBalanceData.目標値26;
                this.Target_Chromium = controlBalanceData.目標値27;
                this.Target_Molybdenum = controlBalanceData.目標値28;
                this.Target_Manganese = controlBalanceData.目標値29;
                this.Target_Iron = controlBalanceData.目標値30;
                this.Target_Copper = controlBalanceData.目標値31;
                this.Target_Zinc = controlBalanceData.目標値32;
                this.Target_Ceric = controlBalanceData.目標値33;
                this.Target_Iodine = controlBalanceData.目標値34;
                this.Target_Sodium = controlBalanceData.目標値35;
                this.Target_Potassium = controlBalanceData.目標値36;
                loaded = true;
            }
            else
            {
                this.OldSex = sex;
                this.OldAge = selectedIndex;
                this.OldHeight = height;
                this.OldWeight = weight;
                this.OldElaborationKbn = elaborationKbn;
            }
            return loaded;
        }

        /// <summary>
        /// The delete runs only after a Yes to C3214. The form is reset only when Delete reports
        /// success, so a failed delete leaves the screen showing the previous values.
        /// </summary>
        private void btnClear_Click(
          object sender,
          EventArgs e)
        {
            if (!DisplayMessage.ShowDialogMessage("C3214", MessageType.YesNo))
                return;
            if (ControlBalanceDataManager.Delete())
            {
                DisplayMessage.ShowDialogMessage("I3215", MessageType.Information);
                this.DspClear();
            }
            else
            {
                DisplayMessage.ShowDialogMessage("I2021", MessageType.Information);
            }
        }

        private void DspClear()
        {
            // For each of the 36 nutrient rows, column 6 is overwritten with that row's column 4
            // value before the selections and inputs are reset.
            for (int rowIndex = 1; rowIndex <= 36; ++rowIndex)
                this.c1FlexGrid1[rowIndex, 6] = this.c1FlexGrid1[rowIndex, 4];
            this.InitSelect();
            this.SetSelect();
            // The text boxes are set to "0" rather than emptied. A following registration
            // therefore still fails the height check, because both values are zero.
            this.maskedTextBoxWeight.Text = "0";
            this.maskedTextBoxTall.Text = "0";
            this.radioButtonMale.Checked = true;
            // The age index is set before CalcBmiAge reads it, so after a clear the age BMI text
            // reflects index 0.
            this.comboBoxAge.SelectedIndex = 0;
            this.comboBoxRousa.SelectedIndex = 0;
            this.txtAgeBmi.Text = NMService.CalcBmiAge(this.comboBoxAge.SelectedIndex);
            this.txtBmi.Text = "";
            // Column 5 is the target column that btnRegist_Click reads. Writing 0 instead of
            // leaving cells empty means a later registration passes "0" through ConvertToDouble
            // rather than taking the empty-cell default.
            for (int row = 1; row <= 36; ++row)
                this.c1FlexGrid1.SetData(row, 5, 0);
            // The target tables are rebuilt last, after the grid columns and form inputs have
            // returned to their defaults.
            this.InitializeTargetTable_Calorie();
            this.InitializeTargetTable_Nutrition();
        }

        /// <summary>
        /// Delegates entirely to SetTarget with false as its argument.
        /// </summary>
        private void btnInport_Click(object sender, EventArgs e) => this.SetTarget(false);

        /// <summary>
        /// Holds one integer for each pairing of three activity levels and two sexes, six fields in
        /// all.
        /// </summary>
        private struct strEnergyLevel
        {
            public int Rousa1_Male;
            public int Rousa1_Female;
            public int Rousa2_Male;
            public int Rousa2_Female;
            public int Rousa3_Male;
            public int Rousa3_Female;
        }

        /// <summary>
        /// Holds one nutrient value per sex, as doubles.
        /// </summary>
        private struct strNutritionLevel
        {
            public double Value_Male;
            public double Value_Female;
        }
    }
}
