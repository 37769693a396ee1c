/*
 * Builds and runs the nutrient balance part of the control: a grid of 36 nutrient rows and the
 * three charts drawn from it. Grid columns are used as follows: column 1 holds the "●" selection
 * marker, 2 the nutrient name, 3 the amount, 4 and 6 the unit, 5 the target and 7 the fulfilment
 * percentage. The load handler fills the names and units and sets default person inputs and
 * targets. Clicks toggle markers or open cells for editing, then UpdateChart recomputes column 7
 * and rebuilds each chart from XML produced by makexml. GetSelect and GetMokuhyou hand the markers
 * and targets to callers.
 */
using System;
using Utilc = System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;

using NutritionService.Forms;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionControlsBalance.UserControls
{
    /**
    # File Name	: NutritionControlBalance.cs
    # Contents	: 栄養計算部品　栄養バランスおよび所要量等表示
    */

    public partial class NutritionControlBalance : UserControl
    {
        /// <summary>
        /// フォームロード時
        /// </summary>
        private void NutritionControlBalance_Load(object sender, EventArgs e)
        {
            // Clears any "●" marker left in column 1, so a reload, including the one UpdateChart
            // triggers when nothing is selected, starts from an empty selection before InitSelect
            // and SetSelect run.
            int bcnt = 0;
            for (bcnt = 1; bcnt <= ROWNUM; bcnt++)
            {
                c1FlexGrid1[bcnt, 1] = "";
            }

            // Row 0 is the header, so data rows run from 1 to ROWNUM and every loop in this file
            // starts at row 1.
            c1FlexGrid1.Rows.Count = ROWNUM+1;
            // Column 2 names are also matched by text in the click handler to allow editing column
            // 3, and they become the radar chart labels, so a spelling change here changes both.
            c1FlexGrid1[1, 2] = "ｴﾈﾙｷﾞｰ";
            c1FlexGrid1[2, 2] = "水分";
            c1FlexGrid1[3, 2] = "たんぱく質";
            c1FlexGrid1[4, 2] = "脂質";
            c1FlexGrid1[5, 2] = "炭水化物";
            c1FlexGrid1[6, 2] = "飽和脂肪酸";
            c1FlexGrid1[7, 2] = "n-6系脂肪酸";
            c1FlexGrid1[8, 2] = "n-3系脂肪酸";
            c1FlexGrid1[9, 2] = "ｺﾚｽﾃﾛｰﾙ";
            c1FlexGrid1[10, 2] = "食物繊維総量";
            c1FlexGrid1[11, 2] = "ビタミンB1";
            c1FlexGrid1[12, 2] = "ビタミンB2";
            c1FlexGrid1[13, 2] = "ナイアシン";
            c1FlexGrid1[14, 2] = "ビタミンB6";
            c1FlexGrid1[15, 2] = "葉酸";
            c1FlexGrid1[16, 2] = "ビタミンB12";
            c1FlexGrid1[17, 2] = "ビオチン";
            c1FlexGrid1[18, 2] = "パントテン酸";
            c1FlexGrid1[19, 2] = "ビタミンC";
            c1FlexGrid1[20, 2] = "ﾚﾁﾉｰﾙ活性当量";
            c1FlexGrid1[21, 2] = "ビタミンE";
            c1FlexGrid1[22, 2] = "ビタミンD";
            c1FlexGrid1[23, 2] = "ビタミンK";
            c1FlexGrid1[24, 2] = "マグネシウム";
            c1FlexGrid1[25, 2] = "カルシウム";
            c1FlexGrid1[26, 2] = "リン";
            c1FlexGrid1[27, 2] = "クロム";
            c1FlexGrid1[28, 2] = "モリブデン";
            c1FlexGrid1[29, 2] = "マンガン";
            c1FlexGrid1[30, 2] = "鉄";
            c1FlexGrid1[31, 2] = "銅";
            c1FlexGrid1[32, 2] = "亜鉛";
            c1FlexGrid1[33, 2] = "セレン";
            c1FlexGrid1[34, 2] = "ヨウ素";
            c1FlexGrid1[35, 2] = "ナトリウム";
            c1FlexGrid1[36, 2] = "カリウム";

            // Units in column 4 follow the same row order as the names above; a row added or moved
            // there must be mirrored here.
            c1FlexGrid1[1, 4] = "kcal";
            c1FlexGrid1[2, 4] = "g";
            c1FlexGrid1[3, 4] = "g";
            c1FlexGrid1[4, 4] = "g";
            c1FlexGrid1[5, 4] = "g";
            c1FlexGrid1[6, 4] = "g";
            c1FlexGrid1[7, 4] = "mg";
            c1FlexGrid1[8, 4] = "mg";
            c1FlexGrid1[9, 4] = "mg";
            c1FlexGrid1[10, 4] = "g";
            c1FlexGrid1[11, 4] = "mg";
            c1FlexGrid1[12, 4] = "mg";
            c1FlexGrid1[13, 4] = "mg";
            c1FlexGrid1[14, 4] = "mg";
            c1FlexGrid1[15, 4] = "μg";
            c1FlexGrid1[16, 4] = "μg";
            c1FlexGrid1[17, 4] = "μg";
            c1FlexGrid1[18, 4] = "mg";
            c1FlexGrid1[19, 4] = "mg";
            c1FlexGrid1[20, 4] = "μgRAE";
            c1FlexGrid1[21, 4] = "mg";
            c1FlexGrid1[22, 4] = "μg";
            c1FlexGrid1[23, 4] = "μg";
            c1FlexGrid1[24, 4] = "mg";
            c1FlexGrid1[25, 4] = "mg";
            c1FlexGrid1[26, 4] = "mg";
            c1FlexGrid1[27, 4] = "μg";
            c1FlexGrid1[28, 4] = "μg";
            c1FlexGrid1[29, 4] = "mg";
            c1FlexGrid1[30, 4] = "mg";
            c1FlexGrid1[31, 4] = "mg";
            c1FlexGrid1[32, 4] = "mg";
            c1FlexGrid1[33, 4] = "μg";
            c1FlexGrid1[34, 4] = "μg";
            c1FlexGrid1[35, 4] = "mg";
            c1FlexGrid1[36, 4] = "mg";

            for (bcnt = 1; bcnt <= ROWNUM; bcnt++)
            {
                // Column 6 gets the same unit as column 4, row by row.
                c1FlexGrid1[bcnt, 6] = c1FlexGrid1[bcnt, 4];
            }
            //項目初期化
            InitSelect();
            // SetSelect runs after InitSelect, so it works on the initialised selection.
            SetSelect();
            // 性別の初期化
            radioButtonMale.Checked = true;
            // 年齢の初期化
            comboBoxAge.SelectedIndex = 30;
            // 労作の初期化
            if (this.comboBoxRousa.SelectedIndex < 0)
            {
                // Only filled when no level is chosen yet, so a level the user picked survives the
                // reload that UpdateChart can trigger, while gender and age are reset on every
                // load.
                this.comboBoxRousa.SelectedIndex = 1;
            }
            // Depends on the age index set just above, so it has to stay after that assignment;
            // the BMI input is emptied at the same time.
            this.txtAgeBmi.Text = NMService.CalcBmiAge(this.comboBoxAge.SelectedIndex);
            this.txtBmi.Text = "";

            // 画面目標項目値の初期化
            InitializeTargetTable_Calorie();
            // Targets are initialised after sex, age and level are set, so they are filled with
            // those defaults in place.
            InitializeTargetTable_Nutrition();

            // personalKbn picks which button set is shown: the import button alone, or the
            // register and clear buttons.
            if (personalKbn)
            {
                btnInport.Visible = true;
                btnRegist.Visible = false;
                btnClear.Visible = false;
            }
            else
            {
                btnInport.Visible = false;
                btnRegist.Visible = true;
                btnClear.Visible = true;
            }
        }

        /// <summary>
        /// The 37-slot layout: element i-1 holds the state of grid row i for rows 1 to 13 and element
        /// i for rows 14 to 36; element 13 (niacin equivalents) follows the niacin row. Refresh runs
        /// first so pending grid changes are shown before the markers are read.
        /// </summary>
        public bool[] GetSelect()
        {
            this.c1FlexGrid1.Refresh();
            bool[] okFlag = new bool[ROWNUM + 1];
            for (int i = 1; i <= ROWNUM; i++)
            {
                // Only a cell holding the "●" marker counts as selected; an empty string, null or
                // any other text gives false.
                if (this.c1FlexGrid1[i,1] == "●" )
                {
                    okFlag[i < 14 ? i - 1 : i] = true;
                }
                else
                {
                    okFlag[i < 14 ? i - 1 : i] = false;
                }

            }
            okFlag[13] = okFlag[12];
            return okFlag;
        }

        /// <summary>
        /// Returns one value per grid row 1 to ROWNUM, in grid order, read from the target column
        /// 5; unlike GetSelect there is no slot shift, so element i-1 is row i. Text that does not
        /// parse adds 0, because TryParse sets its out value to 0 on failure.
        /// </summary>
        public List<Double> GetMokuhyou()
        {
            double t_suuti;
            List<Double> okData = new List<Double>();
            for (int i = 1; i <= ROWNUM; i++)
            {
                Double.TryParse(this.c1FlexGrid1[i,5].ToString(), out t_suuti );
                okData.Add(t_suuti);
            }
            return okData;
        }

        // 配列で渡された座標を、XMLに変更
        string makexml(int[] ValX,int[] ValY, string[] ValText,int  rMax)
        {
            // Builds a C1Chart property-bag XML string by concatenation: a fixed style set, one
            // radar chart group with a single series, an X axis labelled per point and a radial Y
            // axis from 0 to rMax. UpdateChart loads the result with LoadChartFromString.
            string ret;
            string wX="";
            string wY = "";
            string wText = "";
            ret = "";
            ret = ret + "<?xml version=\"1.0\"?>";
            ret = ret + "<Chart2DPropBag Version=\"2.0.20073.17282\">";
            ret = ret + "  \t\t<StyleCollection> ";
            ret = ret + "      <NamedStyle Name=\"PlotArea\" ParentName=\"Area\" StyleData=\"GradientStyle=None;Border=None,Black,1;HatchStyle=None;BackColor=BlanchedAlmond;ForeColor=Black;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Control.default\" ParentName=\"\" StyleData=\"Border=None,Transparent,1;ForeColor=ControlText;BackColor=Control;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Area\" ParentName=\"Area.default\" StyleData=\"GradientStyle=None;Border=Solid,ControlDark,1;BackColor=Window;HatchStyle=None;BackColor2=;Opaque=True;Rounding=10 10 10 10;\" /> ";
            ret = ret + "      <NamedStyle Name=\"AxisY2\" ParentName=\"Area\" StyleData=\"Rotation=Rotate90;AlignVert=Center;AlignHorz=Far;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Legend.default\" ParentName=\"Control\" StyleData=\"Wrap=False;Border=None,Transparent,1;AlignVert=Top;\" /> ";
            ret = ret + "      <NamedStyle Name=\"LabelStyleDefault.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;BackColor=Transparent;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Footer\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;AlignVert=Top;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Header\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /> ";
            ret = ret + "      <NamedStyle Name=\"AxisY\" ParentName=\"Area\" StyleData=\"ForeColor=Transparent;Rotation=Rotate270;AlignVert=Center;Font=MS UI Gothic, 8.25pt;AlignHorz=Near;\" /> ";
            ret = ret + "      <NamedStyle Name=\"AxisX\" ParentName=\"Area\" StyleData=\"Rotation=Rotate0;AlignVert=Bottom;ForeColor=DarkGray;AlignHorz=Center;\" /> ";
            ret = ret + "      <NamedStyle Name=\"Control\" ParentName=\"Control.default\" StyleData=\"Border=None,White,1;ForeColor=Black;BackColor=White;\" /> ";
            ret = ret + "      <NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" /> ";
            ret = ret + "      <NamedStyle Name=\"Legend\" ParentName=\"Legend.default\" /> ";
            ret = ret + "\t\t</StyleCollection> ";

            ret = ret + "  <ChartGroupsCollection>\t";
            // The radar group carries the only data series; the second group is left empty.
            ret = ret + "    <ChartGroup Name=\"Group1\" ChartType=\"Radar\" Use3D=\"False\">";
            ret = ret + "      <DataSerializer DefaultSet=\"True\">";
            ret = ret + "        <DataSeriesCollection>\t\t";
            ret = ret + "          <DataSeriesSerializer>\t";
            ret = ret + "            <LineStyle Color=\"SlateBlue\" />";
            ret = ret + "            <SymbolStyle Size=\"3\" Color=\"Fuchsia\" Shape=\"Dot\" />";
            ret = ret + "            <SeriesLabel>series 0</SeriesLabel>";
            ret = ret + "            <X>";

            // Joins the values with ";" and no trailing separator, e.g. ValX {1,2,3} gives
            // "1;2;3"; Y below is joined the same way.
            for (int i = 0; i < ValX.Length; i++)
            {
                wX = wX + ValX[i];
                if (i < ValX.Length - 1)
                {
                    wX = wX + ";";

                }
            }
            ret = ret + wX;
            ret = ret + "            </X>";
            ret = ret + "            <Y>";

            for (int i = 0; i < ValY.Length; i++)
            {
                wY = wY + ValY[i];
                if (i < ValY.Length - 1)
                {
                    wY = wY + ";";

                }
            }
            ret = ret + wY;
            ret = ret + "            </Y>";
            ret = ret + "            <DataTypes>Single;Single;Double;Double;Double</DataTypes>\t";
            ret = ret + "            <FillStyle />\t";
            ret = ret + "            <Histogram />\t";
            ret = ret + "          </DataSeriesSerializer>";
            ret = ret + "        </DataSeriesCollection>\t";
            ret = ret + "        <Highlight />\t";
            ret = ret + "      </DataSerializer>\t";
            ret = ret + "    </ChartGroup>\t";
            ret = ret + "    <ChartGroup Name=\"Group2\">";
            ret = ret + "      <DataSerializer>\t";
            ret = ret + "        <Highlight />\t";
            ret = ret + "      </DataSerializer>\t";
            ret = ret + "    </ChartGroup>\t";
            ret = ret + "  </ChartGroupsCollection>\t";
            ret = ret + "  <Header Compass=\"North\" Visible=\"False\" />";
            ret = ret + "  <Footer Compass=\"South\" Visible=\"False\" />";
            ret = ret + "  <Legend Compass=\"East\" Visible=\"False\" />";
            ret = ret + "  <ChartArea LocationDefault=\"-1, -1\" SizeDefault=\"-1, -1\">";
            ret = ret + "    <Margin />\t";
            ret = ret + "  </ChartArea>\t";
            ret = ret + "  <Axes>\t";
            ret = ret + "    <Axis Max=\"5\" Min=\"1\" AnnoFormat=\"NumericManual\" UnitMajor=\"72\" UnitMinor=\"36\" AutoMajor=\"False\" AutoMinor=\"False\" AutoMax=\"True\" AutoMin=\"True\" AnnoMethod=\"ValueLabels\" Compass=\"South\">";
            ret = ret + "      <GridMajor Visible=\"True\" Spacing=\"72\">";
            ret = ret + "        <Color>Silver</Color>\t";
            ret = ret + "        <Pattern>Solid</Pattern>\t";
            ret = ret + "      </GridMajor>\t";
            ret = ret + "      <ValueLabels>";

            // Writes one value label per text, numbered from 1, e.g. three texts get values 1, 2
            // and 3; these line up with the X values 1..n that the callers supply, so each label
            // names the point at its position.
            for (int i = 0; i < ValText.Length; i++)
            {

                wText = wText + "        <ValueLabel Text=\"" + ValText[i] + "\" Value=\"" + (i + 1).ToString() + "\" />";
            }

            ret = ret + wText;

            ret = ret + "      </ValueLabels>\t";
            ret = ret + "    </Axis>\t";

            // The radial axis runs from 0 to rMax with a major unit of 5; UpdateChart passes 200
            // for the nutrient chart and the computed maximum for the PFC chart.
            ret = ret + "    <Axis Max=\"" + rMax + "\" Min=\"0\" UnitMajor=\"5\" UnitMinor=\"2.5\" AutoMajor=\"False\" AutoMinor=\"False\" AutoMax=\"False\" AutoMin=\"False\" Compass=\"West\">";
            ret = ret + "      <GridMajor Visible=\"True\" Spacing=\"100\" AutoSpace=\"False\">";
            ret = ret + "        <Color>DarkGray</Color>\t";
            ret = ret + "        <Pattern>Solid</Pattern>\t";
            ret = ret + "      </GridMajor>\t";
            ret = ret + "      <GridMinor>\t";
            ret = ret + "        <Color>Transparent</Color>\t";
            ret = ret + "      </GridMinor>\t\t";
            ret = ret + "    </Axis>\t";
            ret = ret + "    <Axis Max=\"0\" Min=\"0\" UnitMajor=\"0\" UnitMinor=\"0\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\" />";
            ret = ret + "  </Axes>\t";
            ret = ret + "  <AutoLabelArrangement />\t";
            ret = ret + "</Chart2DPropBag>\t";

            return ret;
        }

        /// <summary>
        /// Clicking column 1 toggles a row's marker, column 5 opens the target for editing, and
        /// column 3 opens the amount for editing only in the five rows named below; the charts are
        /// redrawn after every click.
        /// </summary>
        private void c1FlexGrid1_Click(object sender, EventArgs e)
        {
            int dCol;
            int dRow = this.c1FlexGrid1.RowSel;
            dCol = this.c1FlexGrid1.ColSel;

            // 選択列の場合、選択状態を切り替える。
            if (dCol == 1)
            {
                // A null cell and a cell holding any other text (such as the "" written by the
                // load handler) are treated alike: the marker is set only while fewer than 15 rows
                // are marked. With 15 marked, a 16th is refused with message I3421.
                if (this.c1FlexGrid1[dRow, dCol] == null)
                {
                    if (GetSelectNum() < 15)
                    {                                               
                        this.c1FlexGrid1[dRow, dCol] = "●";
                    }
                    else
                    {
                        // 項目は15項目以上選択することは出来ません。
                        DisplayMessage.ShowDialogMessage("I3421", MessageType.Exclamation);                   
                    }
                }
                else if (this.c1FlexGrid1[dRow, dCol].ToString() == "●")
                {
                    // Clearing writes "" rather than null, which is why the final branch has to
                    // handle non-marker text.
                    this.c1FlexGrid1[dRow, dCol] = "";
                }
                else
                {
                    if (GetSelectNum() < 15)
                    {
                        this.c1FlexGrid1[dRow, dCol] = "●";
                    }
                    else
                    {
                        // 項目は15項目以上選択することは出来ません。
                        DisplayMessage.ShowDialogMessage("I3421", MessageType.Exclamation);
                    }
                }
                // Column 1 clicks redraw here and again at the end of the handler.
                UpdateChart();
            }
            // Column 3 opens for editing only in the biotin, chromium, molybdenum, iodine and
            // selenium rows, found by their column 2 text, so renaming those rows in the load
            // handler stops them being editable.
            if (dCol == 3 && this.c1FlexGrid1[dRow,2].ToString() == "ビオチン")
            {
                this.c1FlexGrid1.StartEditing();
            }
            if (dCol == 3 && this.c1FlexGrid1[dRow, 2].ToString() == "クロム")
            {
                this.c1FlexGrid1.StartEditing();
            }
            if (dCol == 3 && this.c1FlexGrid1[dRow, 2].ToString() == "モリブデン")
            {
                this.c1FlexGrid1.StartEditing();
            }
            if (dCol == 3 && this.c1FlexGrid1[dRow, 2].ToString() == "ヨウ素")
            {
                this.c1FlexGrid1.StartEditing();
            }
            if (dCol == 3 && this.c1FlexGrid1[dRow, 2].ToString() == "セレン")
            {
                this.c1FlexGrid1.StartEditing();
            }
            // Column 5 opens for editing on every row.
            if (dCol == 5)
            {
                this.c1FlexGrid1.StartEditing();
            }
            UpdateChart();
        }

        /// <summary>
        /// Counts marker cells in the column currently selected rather than a fixed column; from
        /// the click handler that is column 1, so the count is the number of marked nutrients.
        /// </summary>
        private int  GetSelectNum()
        {
            int retNum = 0;
            int iCol = this.c1FlexGrid1.ColSel;

            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                if (this.c1FlexGrid1[i, iCol] == "●")
                {
                    retNum++;
                }
            }
            return retNum;
        }

        /// <summary>
        /// Recomputes each row's fulfilment percentage, then rebuilds the radar chart of the marked
        /// rows, the PFC chart and the third chart, and refreshes the summary labels. The strings
        /// from GetVariousRate feed the chart labels and text boxes.
        /// </summary>
        private void UpdateChart()
        {
            string _kcalSeir = "";
            string _sseparityDahtu = "";
            string _sValue1 = "";
            string _sValue2 = "";
            string _sValue3 = "";
            string _sValue4 = "";
            string _sEprValue1 = "";
            string _sEprValue2 = "";
            string _sEprValue3 = "";
            string _sValue5 = "";
            string _sScmpValue = "";
            string _sAtrValue = "";
            string _sUanValue = "";
            string _sCalValue = "";

            FoodIngredientTomatoManager.GetVariousRate(
                foodIngredientTomato, 
                foodIngredientFatty,
                ref _kcalSeir, ref _sseparityDahtu, ref _sValue1, ref _sValue2, ref _sValue3, ref _sValue4,
                ref _sEprValue1, ref _sEprValue2, ref _sEprValue3, ref _sValue5, ref _sScmpValue, ref _sAtrValue, ref _sUanValue,
                ref _sCalValue);
            // GetVariousRate has already run; before the control is loaded the method stops here,
            // so grid and charts are left as they are.
            if (isload == false) return;
            
            double oEvr,oNval;
            oEvr = 0;
            oNval = 0;
            //充足率算出
            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {

                oEvr = 0;
                oNval = 0;
                // Empty or unparsable amounts and targets count as 0.
                if (this.c1FlexGrid1[i, 3] != null)
                {
                    double.TryParse(this.c1FlexGrid1[i, 3].ToString(), out oEvr);
                }
                if (this.c1FlexGrid1[i, 5] != null)
                {
                    double.TryParse(this.c1FlexGrid1[i, 5].ToString(), out oNval);
                }
                // A zero target leaves column 7 unchanged instead of dividing by zero, so an older
                // rate can remain. Example: amount 1800, target 2000 gives 1800/2000*100 = 90,
                // stored as 90.0.
                if (oNval != 0)
                {
                    this.c1FlexGrid1[i, 7] = RoundOff(oEvr / oNval * 100, 1);
                }
            }

            int iRow = 0;
            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                if (this.c1FlexGrid1[i, 1] != null)
                {
                    if (this.c1FlexGrid1[i, 1].ToString() == "●")
                    {
                        iRow++;
                    }
                }
            }

            // With no row marked, the whole load handler runs again, resetting grid markers,
            // person inputs and targets, and the markers are then counted once more to size the
            // arrays.
            if (iRow == 0)
            {
                NutritionControlBalance_Load(null, new EventArgs());
                for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
                {
                    if (this.c1FlexGrid1[i, 1] != null)
                    {
                        if (this.c1FlexGrid1[i, 1].ToString() == "●")
                        {
                            iRow++;
                        }
                    }
                }
            }

            // The arrays are sized by the marker count, so the fill loop below must test the same
            // marker condition to stay in bounds.
            string[] cValText = new string[iRow];
            int[] cValX = new int[iRow];
            int[] cValY = new int[iRow];

            iRow = 0;
            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                if (this.c1FlexGrid1[i, 1] != null)
                {
                    if (this.c1FlexGrid1[i, 1].ToString() == "●")
                    {
                        if (this.c1FlexGrid1[i, 2] != null)
                        {
                            cValText[iRow] = this.c1FlexGrid1[i, 2].ToString();
                        }
                        // X positions run 1..n in grid order, matching the value label numbers
                        // that makexml writes.
                        cValX[iRow] = iRow + 1;
                        if (this.c1FlexGrid1[i, 7] != null)
                        {
                            if (this.c1FlexGrid1[i, 7].ToString().Length > 0)
                            {
                                double t_rate = 0;
                                // The rate is truncated to an int and capped at 200 to fit the 0
                                // to 200 radial axis, e.g. 87.9 becomes 87 and 250.7 becomes 200.
                                // Rows with no rate keep Y = 0.
                                t_rate = Double.Parse(this.c1FlexGrid1[i, 7].ToString());
                                cValY[iRow] = (int)t_rate;
                                if (cValY[iRow] > 200)
                                {
                                    cValY[iRow] = 200;
                                }
                            }
                        }

                        iRow++;
                    }
                }
            }

            // Values and labels are reordered separately while X stays 1..n, so both reorderings
            // have to move positions alike for each label to stay with its value.
            SortForChart_Int(cValY);
            SortForChart_String(cValText);
            string ret;
            // 200 is the fixed radial maximum, the same cap applied to the rates above.
            ret = makexml(cValX, cValY, cValText,200);
            this.c1Chart1.LoadChartFromString(ret);
            
            // 最小値設定
            c1Chart1.ChartArea.AxisY.Min = 0;

            //--罫線の色は、黒から灰色
            c1Chart1.ChartArea.AxisX.GridMajor.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.DarkGray);
            //--目盛の色は、青から暗灰色
            c1Chart1.ChartArea.AxisX.ForeColor = Utilc.Color.FromKnownColor(Utilc.KnownColor.DimGray);
            //目盛罫線 黒から灰色
            c1Chart1.ChartArea.AxisY.GridMajor.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.DarkGray);
            // The border and background colours are set after LoadChartFromString, which replaces
            // the chart's settings with those in the XML.
            c1Chart1.Style.Border.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.PaleTurquoise);
            this.c1Chart1.BackColor = Utilc.Color.FromKnownColor(Utilc.KnownColor.PaleTurquoise);

            // PFCのチャート

            string[] cValText2 = new string[3];
            int[] cValX2 = new int[3];
            int[] cValY2 = new int[3];
            double[] cValY3 = new double[3];
            double mxRate = 0;
            // ConvertToRate fills the three protein, fat and carbohydrate values and the maximum
            // used as the PFC chart's radial limit.
            ConvertToRate(foodIngredientTomato.Protein, foodIngredientTomato.Fat, foodIngredientTomato.Carbohydrate, cValY3, ref mxRate,_sEprValue2, _sEprValue3, _sValue5);
            cValText2[0] = "P";
            cValText2[1] = "F";
            cValText2[2] = "C";

            for (int i = 0; i < 3; i++)
            {
                cValX2[i] = i + 1;
            }
            // Each letter is followed by its ratio text from GetVariousRate before the labels are
            // reordered.
            cValText2[0] = cValText2[0] + _sEprValue2;
            cValText2[1] = cValText2[1] + _sEprValue3;
            cValText2[2] = cValText2[2] + _sValue5;


            for (int i = 0; i < 3; i++)
            {
                // Truncated to int like the nutrient rates, but not capped; the axis limit comes
                // from mxRate instead.
                cValY2[i] = (int)cValY3[i];
            }
            SortForChart_Int(cValY2);
            SortForChart_String(cValText2);

            // The axis maximum is mxRate truncated, e.g. 62.8 gives 62.
            ret = makexml(cValX2, cValY2, cValText2, (int)mxRate);
            this.c1ChartPFC.LoadChartFromString(ret);

            // 最小値設定
            c1ChartPFC.ChartArea.AxisY.Min = 0;
            //--罫線の色は、黒から灰色
            c1ChartPFC.ChartArea.AxisX.GridMajor.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.DarkGray);
            //--目盛の色は、青から暗灰色
            c1ChartPFC.ChartArea.AxisX.ForeColor = Utilc.Color.FromKnownColor(Utilc.KnownColor.DimGray);
            //目盛罫線 黒から灰色
            c1ChartPFC.ChartArea.AxisY.GridMajor.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.DarkGray);
            c1ChartPFC.Style.Border.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.PaleTurquoise);
            this.c1ChartPFC.BackColor = Utilc.Color.FromKnownColor(Utilc.KnownColor.PaleTurquoise);

            // ｾﾘｱﾙ他のチャート
            ret = makexmlSMP(_sValue2, _sValue3, _sValue4);
            // The third chart's XML comes from makexmlSMP with three of the GetVariousRate
            // strings.
            this.c1ChartSMP.LoadChartFromString(ret);
            c1ChartSMP.Style.Border.Color = Utilc.Color.FromKnownColor(Utilc.KnownColor.PaleTurquoise);
            this.c1ChartSMP.BackColor = Utilc.Color.FromKnownColor(Utilc.KnownColor.PaleTurquoise);

            // Cholesterol is shown rounded to 2 decimals; the other labels show the GetVariousRate
            // strings as returned.
            this.labelCerealsCalorie.Text = _kcalSeir;
            this.labelCholesterol.Text = MathService.Round(foodIngredientTomato.Cholestrol, 2).ToString();

            this.label1AnimalProteinRate.Text = _sseparityDahtu;
            this.labelN6N3Rate.Text = _sAtrValue;
        }

        /// <summary>
        /// 四捨五入
        /// </summary>
        public double RoundOff(Double roundValue, int digits)
        {
            // Adds 0.5 at the scaled position and floors, e.g. 90.25 with 1 digit gives
            // floor(902.5 + 0.5) / 10 = 90.3. Halves round toward positive infinity, so -2.25
            // gives -2.2.
            Double scale = Math.Pow(10.0, digits);
            return Math.Floor(roundValue * scale + 0.5) / scale;
        }

        /// <summary>
        /// Reorders the array in place by keeping the first element and reversing the rest, e.g.
        /// [A, B, C, D] becomes [A, D, C, B].
        /// </summary>
        private void SortForChart_String(string[] ValText)
        {
            string[] aValText;
            int kn = 0;
            int bn = 0;

            // An empty array returns at once; a one-element array is copied back unchanged.
            if (ValText.Length < 1)
            {
                return;
            }

            aValText = new string[ValText.Length];


            // The first element is copied before the loop, which runs down to index 1, so index 0
            // is never taken twice.
            aValText[bn] = ValText[kn];
            bn = bn + 1;
            kn = ValText.Length - 1;
            for (; kn > 0; kn--)
            {
                aValText[bn] = ValText[kn];
                bn = bn + 1;
            }

            kn = 0;

            // Writing back into the caller's array is what makes the reorder visible to
            // UpdateChart, which ignores any return value.
            for (; kn < ValText.Length; kn++)
            {
                ValText[kn] = aValText[kn];
            }
        }
    }
}
