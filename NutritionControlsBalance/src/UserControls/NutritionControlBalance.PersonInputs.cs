/*
 * Keeps the person inputs of the nutrition balance control (sex, Rousa, age, height, weight) in
 * the fields Sex, Rousa, Age, Tall and Weight, and turns each edit into a call to SetTarget.
 * SetTarget fills the Target_* values, or zeroes them when Rousa is not positive, and writes them
 * into column 5 of c1FlexGrid1. It then writes intake as a percentage of target into column 7 and
 * refreshes the chart. Height and weight edits also refresh the BMI box through SetBmi.
 * Select_Data holds per-row flags that are drawn as marks in grid column 1, and makexmlSMP builds
 * a three-slice pie chart description.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NutritionService.Classes;

namespace NutritionControlsBalance.UserControls
{
    public partial class NutritionControlBalance : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Reorders Val in place: the first element stays first and the rest are reversed, so [a,
        /// b, c, d] becomes [a, d, c, b]. An empty array is left as it is, and a one-element array
        /// is copied back unchanged.
        /// </summary>
        private void SortForChart_Int(int[] Val)
        {
            int[] Tmp;
            int i = 0;
            int j = 0;
            if (Val.Length < 1)
                return;
            
            Tmp = new int[Val.Length];
            // Element 0 is copied first so it keeps its position while the reverse walk below
            // stops before reaching it.
            Tmp[j] = Val[i];
            j++;

            // Walks from the last index down to 1 and appends each element after the kept first
            // one, filling Tmp[1] to Tmp[n-1].
            i = Val.Length - 1;
            for (; i > 0; i--)
            {
                Tmp[j] = Val[i];
                j++;
            }
            
            i = 0;
            // Copies the result back into the caller's array, because the method returns nothing
            // and the caller sees the change only through Val.
            for (; i < Val.Length; i++)
            {
                Val[i] = Tmp[i];
            }

        }

        /// <summary>
        /// Returns a tab-separated XML property bag for a pie chart with three series, S, M and P,
        /// at X positions 1, 2 and 3. Their Y values are the strings passed in, inserted without
        /// escaping. The header and footer are hidden and the legend is shown at the bottom.
        /// </summary>
        private string makexmlSMP(string S, string M, string P)
        {
            string xmlstr = "";
            xmlstr += "<?xml version=\"1.0\"?>\t";
            xmlstr += "<Chart2DPropBag Version=\"2.0.20073.17282\">\t";
            xmlstr += "  <StyleCollection>\t";
            xmlstr += "    <NamedStyle Name=\"Area\" ParentName=\"Area.default\" StyleData=\"Border=Solid,ControlDark,1;BackColor=Window;Rounding=10 10 10 10;\" />\t";
            xmlstr += "    <NamedStyle Name=\"LabelStyleDefault.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;BackColor=Transparent;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Control\" ParentName=\"Control.default\" StyleData=\"Border=Solid,ControlDark,1;\" />\t";
            xmlstr += "    <NamedStyle Name=\"AxisY2\" ParentName=\"Area\" StyleData=\"Rotation=Rotate90;AlignVert=Center;AlignHorz=Far;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Header\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Footer\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;AlignVert=Top;\" />\t";
            xmlstr += "    <NamedStyle Name=\"AxisY\" ParentName=\"Area\" StyleData=\"Rotation=Rotate270;AlignVert=Center;ForeColor=ControlDarkDark;AlignHorz=Near;\" />\t";
            xmlstr += "    <NamedStyle Name=\"AxisX\" ParentName=\"Area\" StyleData=\"Rotation=Rotate0;AlignVert=Bottom;ForeColor=ControlDarkDark;AlignHorz=Center;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Legend\" ParentName=\"Legend.default\" StyleData=\"AlignVert=Top;AlignHorz=Center;\" />\t";
            xmlstr += "    <NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" />\t";
            xmlstr += "    <NamedStyle Name=\"PlotArea\" ParentName=\"Area\" StyleData=\"GradientStyle=None;Border=None,ControlText,1;HatchStyle=None;BackColor=Window;BackColor2=;Opaque=True;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Legend.default\" ParentName=\"Control\" StyleData=\"Wrap=False;Border=None,Transparent,1;AlignVert=Top;\" />\t";
            xmlstr += "    <NamedStyle Name=\"Control.default\" ParentName=\"\" StyleData=\"Border=None,Transparent,1;ForeColor=ControlText;BackColor=Control;\" />\t";
            xmlstr += "  </StyleCollection>\t";
            xmlstr += "  <ChartGroupsCollection>\t";
            xmlstr += "    <ChartGroup Name=\"Group1\" ChartType=\"Pie\" Use3D=\"False\">\t";
            xmlstr += "      <DataSerializer DefaultSet=\"True\">\t";
            xmlstr += "        <DataSeriesCollection>\t";
            xmlstr += "          <DataSeriesSerializer>\t";
            xmlstr += "            <LineStyle Color=\"LightPink\" />\t";
            xmlstr += "            <SymbolStyle Color=\"LightPink\" OutlineColor=\"DeepPink\" Shape=\"Box\" />\t";
            // The argument is a string, so only the width part of the format applies and the value
            // is right-aligned in at least four characters. For example, "5" gives the label "S
            // 5".
            xmlstr += "            <SeriesLabel>S " + string.Format("{0,4:##0.0}", S) + "</SeriesLabel>\t";
            xmlstr += "            <X>1</X>\t";
            // S.ToString() is called on the string itself, so a null S throws here. The same holds
            // for M and P below.
            xmlstr += "            <Y>" + S.ToString() + "</Y>\t";
            xmlstr += "            <DataTypes>Single;Single;Double;Double;Double</DataTypes>\t";
            xmlstr += "            <FillStyle />\t";
            xmlstr += "            <Histogram />\t";
            xmlstr += "          </DataSeriesSerializer>\t";
            xmlstr += "          <DataSeriesSerializer>\t";
            xmlstr += "            <LineStyle Color=\"LightBlue\" />\t";
            xmlstr += "            <SymbolStyle Color=\"LightBlue\" OutlineColor=\"DarkBlue\" Shape=\"Dot\" />\t";
            xmlstr += "            <SeriesLabel>M " + string.Format("{0,4:##0.0}", M) + "</SeriesLabel>\t";
            xmlstr += "            <X>2</X>\t";
            xmlstr += "            <Y>" + M.ToString() + "</Y>\t";
            xmlstr += "            <DataTypes>Single;Single;Double;Double;Double</DataTypes>\t";
            xmlstr += "            <FillStyle />\t";
            xmlstr += "            <Histogram />\t";
            xmlstr += "          </DataSeriesSerializer>\t";
            xmlstr += "          <DataSeriesSerializer>\t";
            xmlstr += "            <LineStyle Color=\"LightGreen\" />\t";
            xmlstr += "            <SymbolStyle Color=\"LightGreen\" OutlineColor=\"DarkGreen\" Shape=\"Tri\" />\t";
            xmlstr += "            <SeriesLabel>P " + string.Format("{0,4:##0.0}", P) + "</SeriesLabel>\t";
            xmlstr += "            <X>3</X>\t";
            xmlstr += "            <Y>" + P.ToString() + "</Y>\t";
            xmlstr += "            <DataTypes>Single;Single;Double;Double;Double</DataTypes>\t";
            xmlstr += "            <FillStyle />\t";
            xmlstr += "            <Histogram />\t";
            xmlstr += "          </DataSeriesSerializer>\t";
            xmlstr += "        </DataSeriesCollection>\t";
            xmlstr += "        <Highlight />\t";
            xmlstr += "      </DataSerializer>\t";
            xmlstr += "    </ChartGroup>\t";
            // The second pie group is hidden and carries no data series, so only Group1 is drawn.
            xmlstr += "    <ChartGroup Name=\"Group2\" ChartType=\"Pie\" Visible=\"False\">\t";
            xmlstr += "      <DataSerializer>\t";
            xmlstr += "        <Highlight />\t";
            xmlstr += "      </DataSerializer>\t";
            xmlstr += "    </ChartGroup>\t";
            xmlstr += "  </ChartGroupsCollection>\t";
            xmlstr += "  <Header Compass=\"North\" Visible=\"False\">\t";
            xmlstr += "    <Text>ヘッダ</Text>\t";
            xmlstr += "  </Header>\t";
            xmlstr += "  <Footer Compass=\"South\" Visible=\"False\">\t";
            xmlstr += "    <Text>フッタ</Text>\t";
            xmlstr += "  </Footer>\t";
            xmlstr += "  <Legend Compass=\"South\" Visible=\"True\">\t";
            xmlstr += "    <Text></Text>\t";
            xmlstr += "  </Legend>\t";
            xmlstr += "  <ChartArea LocationDefault=\"-1, -1\" SizeDefault=\"-1, -1\" Elevation=\"5\">\t";
            xmlstr += "    <Margin />\t";
            xmlstr += "  </ChartArea>\t";
            xmlstr += "  <Axes>\t";
            xmlstr += "    <Axis Max=\"1\" Min=\"0\" UnitMajor=\"0.2\" UnitMinor=\"0.1\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" AnnoMethod=\"ValueLabels\" Compass=\"South\">\t";
            xmlstr += "      <Text>Axis X</Text>\t";
            xmlstr += "      <GridMajor Visible=\"True\" Spacing=\"0.2\" />\t";
            xmlstr += "      <ValueLabels>\t";
            xmlstr += "        <ValueLabel Text=\"\" Value=\"1\" />\t";
            xmlstr += "        <ValueLabel Text=\"\" Value=\"2\" />\t";
            xmlstr += "        <ValueLabel Text=\"\" Value=\"3\" />\t";
            xmlstr += "        <ValueLabel Text=\"\" Value=\"1\" />\t";
            xmlstr += "        <ValueLabel Text=\"\" Value=\"2\" />\t";
            xmlstr += "        <ValueLabel Text=\"\" Value=\"3\" />\t";
            xmlstr += "      </ValueLabels>\t";
            xmlstr += "    </Axis>\t";
            xmlstr += "    <Axis Max=\"30\" Min=\"0\" UnitMajor=\"10\" UnitMinor=\"5\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"West\">\t";
            xmlstr += "      <Text>Axis Y</Text>\t";
            xmlstr += "      <GridMajor Visible=\"True\" Spacing=\"10\" />\t";
            xmlstr += "    </Axis>\t";
            xmlstr += "    <Axis Max=\"1\" Min=\"0\" UnitMajor=\"1\" UnitMinor=\"0.5\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\" Visible=\"False\" />\t";
            xmlstr += "  </Axes>\t";
            xmlstr += "  <AutoLabelArrangement />\t";
            xmlstr += "</Chart2DPropBag>\t";

            return (xmlstr);

        }

        /// <summary>
        /// Accepts anything double.TryParse reads with NumberStyles.Any under the current culture,
        /// including signs, decimals, exponents, thousands separators and currency symbols. A null
        /// or empty string returns false.
        /// </summary>
        public static bool IsNumeric(string stTarget)
        {
            double dblTemp;
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dblTemp);
        }

        /// <summary>
        /// Stores 1 when the male button is checked and 2 otherwise, then recomputes targets with
        /// TblGet false so the person fields drive the calculation.
        /// </summary>
        private void radioButtonSex_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMale.Checked == true)
            {
                Sex = 1;
            }
            else
            {
                Sex = 2;
            }
            SetTarget(false);
        }



        private void radioButtonMale_Leave_1(object sender, EventArgs e)
        {
            SetTarget(false);
        }

        private void radioButtonFeMale_Leave(object sender, EventArgs e)
        {
            SetTarget(false);
        }

        /// <summary>
        /// SelectedIndex is zero-based and Rousa is one-based. No selection (-1) therefore gives
        /// Rousa 0, which makes SetTarget zero every target.
        /// </summary>
        private void comboBoxRousa_SelectedIndexChanged(object sender, EventArgs e)
        {
            Rousa = comboBoxRousa.SelectedIndex + 1;
            SetTarget(false);
        }

        private void comboBoxRousa_Leave(object sender, EventArgs e)
        {
            Rousa = comboBoxRousa.SelectedIndex + 1;
            SetTarget(false);
        }

        private void comboBoxAge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Age and the targets change only when the combo text reads as a number. Other text is
            // ignored and Age keeps its previous value.
            if (IsNumeric(comboBoxAge.Text))
            {
                Age = int.Parse(comboBoxAge.Text);
                SetTarget(false);
            }
        }

        /// <summary>
        /// Clamps the typed age to 0..150 (for example 200 becomes 150 and -3 becomes 0) and then
        /// selects the matching list item. Age itself is not assigned here; it changes only through
        /// the selection-change handling.
        /// </summary>
        private void comboBoxAge_Leave(object sender, EventArgs e)
        {
            int intAge = NMService.ConvertToInt(comboBoxAge.Text);
            if (intAge > 150)
            {
                intAge = 150;
            }
            if (intAge < 0)
            {
                intAge = 0;
            }
            // Takes the first item whose text parses to the clamped age. If no item matches, the
            // selection stays as it was. Every item must parse as an int, or int.Parse throws.
            for (int i = 0; i < comboBoxAge.Items.Count; i++)
            {
                int intValue = 0;
                intValue = int.Parse(comboBoxAge.Items[i].ToString());
                if (intValue == intAge)
                {
                    comboBoxAge.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// KeyPress runs before the pressed character is inserted, so Tall takes the text as it
        /// stood before this key. Only Enter triggers a recompute.
        /// </summary>
        private void maskedTextBoxTall_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (maskedTextBoxTall.Text.Length > 0)
            {
                Tall = Int32.Parse(maskedTextBoxTall.Text);
            }
            if (e.KeyChar == '\r')
            {
                SetTarget(false);
            }
        }

        /// <summary>
        /// When the height box is empty, Tall keeps its earlier value but is still used for the
        /// BMI. The weight comes from the box, not the Weight field, and is 0 when the box is
        /// empty.
        /// </summary>
        private void maskedTextBoxTall_Leave(object sender, EventArgs e)
        {
            int iWeight = 0;

            if (maskedTextBoxTall.Text.Length > 0)
            {
                Tall = Int32.Parse(maskedTextBoxTall.Text);
                SetTarget(false);
            }

            if (maskedTextBoxWeight.Text.Length > 0)
            {
                iWeight = int.Parse(maskedTextBoxWeight.Text);
            }

            SetBmi(Tall, iWeight);
        }

        /// <summary>
        /// Updates Weight from the text before this keystroke, as in the height KeyPress handler,
        /// but never calls SetTarget. Targets follow a weight change only on Leave.
        /// </summary>
        private void maskedTextBoxWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (maskedTextBoxWeight.Text.Length > 0)
            {
                Weight = Int32.Parse(maskedTextBoxWeight.Text);
            }
        }

        /// <summary>
        /// Shows the value from NMService.CalcBmi with one decimal, for example 22.857 becomes
        /// "22.9". A result of exactly 0 clears the box instead of showing 0.0.
        /// </summary>
        private void SetBmi(int height, int weight)
        {
            double bmi = NMService.CalcBmi(height, weight);
            if (bmi != 0)
            {
                txtBmi.Text = bmi.ToString("0.0");
            }
            else
            {
                txtBmi.Text = "";
            }
        }

        /// <summary>
        /// Mirrors the height Leave handler: Weight is updated and targets are recomputed only when
        /// the box has text. The height comes from the box and is 0 when it is empty.
        /// </summary>
        private void maskedTextBoxWeight_Leave(object sender, System.EventArgs e)
        {
            int iTall = 0;

            if (maskedTextBoxWeight.Text.Length > 0)
            {
                Weight = int.Parse(maskedTextBoxWeight.Text);
                SetTarget(false);
            }

            if (maskedTextBoxTall.Text.Length > 0)
            {
                iTall = int.Parse(maskedTextBoxTall.Text);
            }

            SetBmi(iTall, Weight);
        }

        /// <summary>
        /// Resets the first ROWNUM selection flags and turns on the default set. Select_Data must
        /// hold at least 30 entries for the fixed indices below.
        /// </summary>
        private void InitSelect()
        {
            int i = 0;
            for (i = 0; i < ROWNUM; i++)
            {
                Select_Data[i] = false;
            }
            // Index k marks grid row k + 1 when drawn by SetSelect. By the row layout in
            // SetTarget, these are calorie (1), protein (3), fat (4), carbohydrate (5), dietary
            // fiber (10), vitamin B2 (12), vitamin C (19), calcium (25) and iron (30).
            Select_Data[0] = true;
            Select_Data[2] = true;
            Select_Data[3] = true;
            Select_Data[4] = true;
            Select_Data[9] = true;
            Select_Data[11] = true;
            Select_Data[18] = true;
            Select_Data[24] = true;
            Select_Data[29] = true;
            
        }

        /// <summary>
        /// Draws Select_Data into column 1, a "●" for true and an empty string for false. Flag k
        /// goes to row k + 1 because row 0 is the header.
        /// </summary>
        private void SetSelect()
        {
            int i = 0;
            for (i = 0; i < ROWNUM; i++)
            {
                if (Select_Data[i])
                {
                    c1FlexGrid1[i + 1, 1] = "●";
                }
                else
                {
                    c1FlexGrid1[i + 1, 1] = "";
                }
            }
        }

        /// <summary>
        /// Writes the same column-1 marks from Select_Data as SetSelect.
        /// </summary>
        private void SetMokuhyou()
        {
            int i = 0;
            for (i = 0; i < ROWNUM; i++)
            {
                if (Select_Data[i])
                {
                    c1FlexGrid1[i + 1, 1] = "●";
                }
                else
                {
                    c1FlexGrid1[i + 1, 1] = "";
                }
            }
        }

        /// <summary>
        /// Recomputes and displays all targets in a fixed order: fill Target_* values, call
        /// GetData, write column 5, derive percentages into column 7 and redraw the chart. TblGet
        /// is passed straight to GetData, whose result selects how rows 4 to 6 are filled.
        /// </summary>
        private void SetTarget(bool TblGet)
        {
            // A non-positive Rousa means no valid selection, so every target is zeroed. Later rows
            // then get no percentage because their target is 0.
            if (Rousa <= 0)
            {
                Target_Calorie = 0;
                Target_Moisture = 0;
                Target_Protein = 0;
                Target_Fatty = 0;
                Target_Carbohydrate = 0;
                Target_FattyAcidSaturation = 0;
                Target_DocosapentaenoicAcidn6 = 0;
                Target_DocosapentaenoicAcidn3 = 0;
                Target_Cholesterol = 0;
                Target_DietaryFiberGrosscheckData = 0;
                Target_VitaminB1 = 0;
                Target_VitaminB2 = 0;
                Target_Niacin = 0;
                Target_VitaminB6 = 0;
                Target_FolicAcid = 0;
                Target_VitaminB12 = 0;
                Target_Biotin = 0;
                Target_Chromium = 0;
                Target_Molybdenum = 0;
                Target_Iodine = 0;
                Target_PantothenicAcid = 0;
                Target_VitaminC = 0;
                Target_RetinolEquivalence = 0;
                Target_VitaminE = 0;
                Target_VitaminD = 0;
                Target_VitaminK = 0;
                Target_Magnesium = 0;
                Target_Calcium = 0;
                Target_Phosphorus = 0;
                Target_Manganese = 0;
                Target_Iron = 0;
                Target_Copper = 0;
                Target_Zinc = 0;
                Target_Ceric = 0;
                Target_Sodium = 0;
                Target_Potassium = 0;
            }
            else
            {
                CalicurateTarget();
            }
            bool wholeflag;
            // The returned flag decides whether the fat, carbohydrate and saturated-fat targets
            // are gram amounts (true) or percentages of calories (false).
            wholeflag = GetData(TblGet);
            c1FlexGrid1.SetData(1, 5, RoundOff(Target_Calorie,0));
            c1FlexGrid1.SetData(2, 5, RoundOff(Target_Moisture,1));
            c1FlexGrid1.SetData(3, 5, RoundOff(Target_Protein,1));
            // Converts percent-of-energy targets to grams using 9 kcal per gram for fats and 4 for
            // carbohydrate. For example, 2000 kcal at 25% fat gives 2000 × 25 / 9 / 100 = 55.6 g,
            // and 60% carbohydrate gives 300.0 g.
            if (wholeflag == false)
            {
                c1FlexGrid1.SetData(4, 5, RoundOff(MathService.Round((Target_Calorie * Target_Fatty) / 9.0 / 100.0, 1),1));
                c1FlexGrid1.SetData(5, 5, RoundOff(MathService.Round((Target_Calorie * Target_Carbohydrate) / 4.0 / 100.0, 1),1));
                c1FlexGrid1.SetData(6, 5, RoundOff(MathService.Round((Target_Calorie * Target_FattyAcidSaturation) / 9.0 / 100.0, 1),2));
            }
            else
            {
                c1FlexGrid1.SetData(4, 5, RoundOff(Target_Fatty,1));
                c1FlexGrid1.SetData(5, 5, RoundOff(Target_Carbohydrate,1));
                c1FlexGrid1.SetData(6, 5, RoundOff(Target_FattyAcidSaturation,2));

                // In this branch the stored target record also restores the person inputs.
                // CheckedChanged and SelectedIndexChanged fire on programmatic changes too, so the
                // handlers above for these controls can run from here.
                if (Target_Sex == 1)
                {
                    radioButtonMale.Checked = true;
                }
                else
                {
                    radioButtonFeMale.Checked = true;
                }
                maskedTextBoxWeight.Text = Target_Weight.ToString();
                maskedTextBoxTall.Text = Target_Height.ToString();
                // Both stored values are used directly as zero-based list indices. For example, a
                // Target_ElaborationKbn of 1 selects index 1, which the Rousa handler turns into
                // Rousa 2.
                comboBoxAge.SelectedIndex = Target_Age;
                comboBoxRousa.SelectedIndex = Target_ElaborationKbn;
                txtBmi.Text = "";
                SetBmi((int)Target_Height, (int)Target_Weight);
                
            }
            c1FlexGrid1.SetData(7, 5,  RoundOff(Target_DocosapentaenoicAcidn6,2));
            c1FlexGrid1.SetData(8, 5,  RoundOff(Target_DocosapentaenoicAcidn3,1));
            c1FlexGrid1.SetData(9, 5,  RoundOff(Target_Cholesterol,1));
            c1FlexGrid1.SetData(10, 5, RoundOff(Target_DietaryFiberGrosscheckData,1));
            c1FlexGrid1.SetData(11, 5, RoundOff(Target_VitaminB1,2));
            c1FlexGrid1.SetData(12, 5, RoundOff(Target_VitaminB2,2));
            c1FlexGrid1.SetData(13, 5, RoundOff(Target_Niacin,1));
            c1FlexGrid1.SetData(14, 5, RoundOff(Target_VitaminB6,2));
            c1FlexGrid1.SetData(15, 5, RoundOff(Target_FolicAcid,1));
            c1FlexGrid1.SetData(16, 5, RoundOff(Target_VitaminB12,1));
            c1FlexGrid1.SetData(17, 5, RoundOff(Target_Biotin,1));
            c1FlexGrid1.SetData(18, 5, RoundOff(Target_PantothenicAcid,2));
            c1FlexGrid1.SetData(19, 5, RoundOff(Target_VitaminC,1));
            c1FlexGrid1.SetData(20, 5, RoundOff(Target_RetinolEquivalence,1));
            c1FlexGrid1.SetData(21, 5, RoundOff(Target_VitaminE,1));
            c1FlexGrid1.SetData(22, 5, RoundOff(Target_VitaminD,1));
            c1FlexGrid1.SetData(23, 5, RoundOff(Target_VitaminK,1));
            c1FlexGrid1.SetData(24, 5, RoundOff(Target_Magnesium,1));
            c1FlexGrid1.SetData(25, 5, RoundOff(Target_Calcium,1));
           c1FlexGrid1.SetData(26, 5, RoundOff(Target_Phosphorus,1));
            c1FlexGrid1.SetData(27, 5, RoundOff(Target_Chromium,1));
            c1FlexGrid1.SetData(28, 5, RoundOff(Target_Molybdenum,1));
            c1FlexGrid1.SetData(29, 5, RoundOff(Target_Manganese,2));
            c1FlexGrid1.SetData(30, 5, RoundOff(Target_Iron,1));
            c1FlexGrid1.SetData(31, 5, RoundOff(Target_Copper,2));
            c1FlexGrid1.SetData(32, 5, RoundOff(Target_Zinc,1));
            c1FlexGrid1.SetData(33, 5, RoundOff(Target_Ceric,1));
            c1FlexGrid1.SetData(34, 5, RoundOff(Target_Iodine,1));
            c1FlexGrid1.SetData(35, 5, RoundOff(Target_Sodium,1));
            // The last row, ROWNUM, holds potassium. The loop below treats rows 1 to ROWNUM as the
            // nutrient rows.
            c1FlexGrid1.SetData(ROWNUM, 5, RoundOff(Target_Potassium,1));

            // Reads the targets back from column 5, as rounded above, so the percentages use the
            // displayed targets. Column 3 holds the intake, and an empty or non-numeric cell
            // counts as 0.
            double dblNyuuka = 0;
            double dblTarget = 0;
            int i;
            for (i = 1; i <= ROWNUM; i++)
            {
                dblNyuuka = 0;
                dblTarget = 0;
                if (c1FlexGrid1[i, 3] != null)
                {
                    if (IsNumeric(c1FlexGrid1[i, 3].ToString()))
                    {
                        dblNyuuka = Double.Parse(c1FlexGrid1[i, 3].ToString());
                    }
                }
                if (c1FlexGrid1[i, 5] != null)
                {
                    if (IsNumeric(c1FlexGrid1[i, 5].ToString()))
                    {
                        dblTarget = Double.Parse(c1FlexGrid1[i, 5].ToString());
                    }
                }
                // A zero target clears column 7 rather than dividing. Otherwise intake 1500
                // against target 2000 gives 75.
                if (dblTarget != 0)
                {
                    c1FlexGrid1.SetData(i, 7, MathService.Round((dblNyuuka / dblTarget) * 100.0, 2));

                    if ((i == 27) && ((dblNyuuka / dblTarget) * 100 != 0))

                        continue;

                }
                else
                {
                    c1FlexGrid1.SetData(i, 7, "");
                }
            }

            // The chart is redrawn only after both target and percentage columns are written, so
            // it reflects this call's values.
            UpdateChart();
        }

        /// <summary>
        /// 選択行の更新
        /// </summary>
        /// <param name="Select">選択行チェックリスト</param>
        public void setSelect(bool[] Select)
        {
            // The 37-slot layout of GetSelect: Select[j] marks grid row j + 1 for j up to 12 and row j
            // for j from 14 (Select[13], niacin equivalents, has no row of its own). Select_Data is
            // left unchanged.
            int i = 1;
            int j = 0;
            for (j = 0; j < ROWNUM; j++)
            {
                // Select must hold at least ROWNUM + 1 entries, since the last pass reads
                // Select[ROWNUM]. The counter i stays equal to j + 1, the grid row.
                if (Select[j < 13 ? j : j + 1])
                {
                    c1FlexGrid1[i, 1] = "●";
                }
                else
                {
                    c1FlexGrid1[i, 1] = "";
                }
                i++;
            }
        }
    }

}
