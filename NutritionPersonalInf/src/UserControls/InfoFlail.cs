/*
 * Compares a client's nutrient intake and blood values with targets in two grids, c1FlexGrid1 and
 * GrdKijyun, and draws the marked rows as radar charts. Data enters through the two SetDataBalance
 * overloads: one reads a saved history record, the other one menu day, and both pass ingredient
 * records through foodAminoIngredient, SetfoodTomatoIngredient, foodFattyIngredient and
 * foodCarIngredient, which write intake into column 3 and redraw a chart. Targets come from
 * FlailTargetDataManager through CalicurateTarget into the Target_ fields and on to column 5,
 * while the moku fields carry targets read back from the screen. Column 7 percentages feed
 * UpdateChart, which reorders the marked rows and loads XML from makexml into c1Chart1. Marks and
 * targets per day live in six-slot arrays indexed by m_DayId, so every day switch must save the
 * current slot before m_DayId changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.UserControls
{
    public partial class InfoFlail : UserControl
    {
        /// <summary>
        /// Panel comparing a client's intake with frailty-prevention targets. c1FlexGrid1 and
        /// GrdKijyun show the same 42 rows under one header row. The columns are: 1 the selection
        /// mark "●", 2 the item name, 3 intake, 4 unit, 5 target, 6 a copy of the unit, and 7
        /// intake as a percent of target. Rows 1–3 hold blood values, row 4 energy, row 5 protein,
        /// rows 6–8 the three amino acids, and the remaining nutrients follow from row 9.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// Set together with isLoad by the IsLoad setter. The int履歴データID setter checks this flag to
        /// decide whether a newly assigned history id reloads the balance at once or is only stored
        /// for later.
        /// </summary>
        bool m_IsLoad = false;
        /// <summary>
        /// Backing field of IsLoad00. The int個人情報データID setter checks it to decide whether a newly
        /// assigned client id reloads the blood-test history grid at once or is only stored.
        /// </summary>
        bool m_bIsLoad = false;

        /// <summary>
        /// Field initializers run before this body, so pSelectData and pMokuhyouData already exist
        /// here as six-element arrays holding nulls; the loop below replaces each null with an
        /// empty object so no slot is null when a day is saved.
        /// </summary>
        public InfoFlail()
        {
            InitializeComponent();
            // Six slots: index 0 holds the all-days view and 1–5 the menu days, matching the
            // m_DayId values the date buttons set. getSelectData and getMokuhyouData therefore
            // always find an object at their index.
            for (int i = 0; i < 6; i++)
            {
                pSelectData[i] = new PersonalBalanceSelectData();
                pMokuhyouData[i] = new PersonalBalanceMokuhyouData();
            }
        }

        // 画面ロード時の処理を行うかどうか
        public bool IsLoad00
        {
            get { return this.m_bIsLoad; }
            set
            {
                // Setting false only stores the flag; nothing is cleared or reloaded in that case.
                m_bIsLoad = value;
                if (m_bIsLoad)
                {
                    // Switching this on moves the start date to one month before today and reloads
                    // the blood-test history. The end date is used as it stands and must hold a
                    // date.
                    dayDateFrom.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)DateTime.Today.AddMonths(-1);
                    // m_PersonalID is -1 until int個人情報データID is assigned, so turning this on before
                    // the id is known queries the history with -1. The cast of dayDateTo.Value to
                    // DateTime needs that control to hold a value, or the cast fails.
                    SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
                }
            }
        }

        /// <summary>
        /// 個人情報入力か指導用か
        /// </summary>
        public bool IsLoad
        {
            // isLoad and m_IsLoad receive the same value in the setter and are assigned nowhere
            // else, so this getter reports the same flag that gates the reload in int履歴データID.
            get { return this.isLoad; }
            set
            {
                // The setter always sets PersonalKbn to true, whatever value is given. m_IsLoad
                // controls whether int履歴データID reloads the balance.
                this.m_IsLoad = value;
                this.PersonalKbn = true;
                this.isLoad = value;

                // m_IsLoad was just set from value, so this is the same test as checking value
                // directly.
                if (m_IsLoad)
                {
                    // The start date moves to one month before today and the history reloads, as
                    // in IsLoad00.
                    dayDateFrom.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)DateTime.Today.AddMonths(-1);
                    SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
                }
            }
        }

        bool personalKbn = false;
        public bool PersonalKbn
        {
            get { return this.personalKbn; }
            set { this.personalKbn = value; }
        }

        // 献立指導データのデータ保存用
        int m_PersonalHistoryID = 0;

        /// <summary>
        /// SetDataBalance(bool, bool) passes this id to InfoIntakeDataManager.GetIngredient. An id
        /// of 0 or below takes its no-record branch, which sets every day's menu id to -1 and
        /// leaves intake and attributes as they were.
        /// </summary>
        public int int履歴データID
        {
            get { return m_PersonalHistoryID; }
            set
            {
                // Stored before the check so the reload below already reads the new id.
                this.m_PersonalHistoryID = value;
                // Reloads only once IsLoad has been set true; before that the id is just stored.
                // The reload uses MokuhyoAllSet as it stands at this moment, so assign
                // MokuhyoAllSet first.
                if (m_IsLoad)
                {
                    // Passes click = false, so the marks go back to the ten defaults and targets
                    // are recalculated from GSex, GAge and GRousa; when MokuhyoAllSet is true,
                    // AllSetMokuhyou also reloads the whole target array from the record.
                    SetDataBalance(false, this.m_MokuhyoAllSet);
                }
            }
        }

        /// <summary>
        /// Menu id per day, index 0 for day 1 through index 4 for day 5. The day buttons pass one
        /// element to SetDataBalance(int, int), and DisplayButton tints a button only when its
        /// element is above 0.
        /// </summary>
        int[] m_DayMenuID = new int[5];
        /// <summary>
        /// 0 is the all-days view and 1–5 a menu day. getSelectData and getMokuhyouData write into
        /// slot m_DayId, and SetDataBalance(bool, bool) sets it back to 0 at its end.
        /// </summary>
        int m_DayId = 0;

        /// <summary>
        /// Setting this from outside changes which slot the next getSelectData or getMokuhyouData
        /// call writes to; a value below 0 or above 5 makes those calls index past the six-slot
        /// arrays and throw.
        /// </summary>
        public int MDayId
        {
            get { return m_DayId; }
            set { m_DayId = value; }
        }

        // 個人情報ID
        int m_PersonalID = -1;

        /// <summary>
        /// Client id used by every SetPersonalBodyData call: from both date controls, the all-days
        /// and day 1 buttons, and the two load switches.
        /// </summary>
        public int int個人情報データID
        {
            get { return m_PersonalID; }
            set
            {
                // Stored first so that the reload below, when it runs, queries the new client.
                m_PersonalID = value;
                // Reloads the history only after IsLoad00 has been set true; before that the id is
                // just stored.
                if (m_bIsLoad)
                {
                    SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
                }
            }
        }

        /// <summary>
        /// Records which view is on screen: SetDataBalance(bool, bool) writes 0 and BalanseDsp
        /// writes the day it has just displayed.
        /// </summary>
        int actevDayId = 0;

        public int ActevDayId
        {
            // プロパティの定義
            get{return actevDayId;}
            set{actevDayId = value;}
        }
        /// <summary>
        /// Not validated. SetDataBalance stores the record's age here before GSex, because the
        /// CalicurateTarget call in the GSex setter reads GAge to choose the under-75 or the
        /// 75-and-over band.
        /// </summary>
        public int GAge
        {
            // プロパティの定義
            get{return gAge;}
            set{gAge = value;}
        }
        public int GRousa
        {
            // プロパティの定義
            get
            {
                return gRousa;
            }
            set
            {
                // Only levels 1, 2 and 3 are kept. Anything else, negatives included, is stored as
                // 0, and SetTarget reads a level of 0 as "no targets".
                if ((0 < value) && (value < 4))
                {
                    // 1, 2 and 3 are stored unchanged; 4 or -1, for example, both become 0.
                    gRousa = value;
                }
                else
                {
                    gRousa = 0;
                }
            }
        }
        /// <summary>
        /// Sex code passed unchanged through CalicurateTarget to FlailTargetDataManager.GetItem;
        /// setting it is the only property assignment that recalculates targets by itself.
        /// </summary>
        public int GSex
        {
            get
            {
                return gSex;
            }
            set
            {
                // gSex starts at 0, so the first assignment of a nonzero code always recalculates.
                // Assigning the same code again skips the recalculation, even when GAge has
                // changed since the last one.
                if (gSex != value)
                {
                    gSex = value;
                    // Recalculates only when the sex actually changes, and always with activity
                    // level 1. A later call with the real level, as SetDataBalance makes,
                    // overwrites these targets.
                    CalicurateTarget(gSex, GAge, 1);
                    // Repaints the control so the new column 5 targets in GrdKijyun show at once.
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Backing fields for GAge, GSex and GRousa. They are separate from the Age, Sex and Rousa
        /// fields that the parameterless CalicurateTarget and CalicurateTargetBMI read, so setting
        /// these properties does not change those fields.
        /// </summary>
        int gAge;
        int gSex;

        int gRousa;

        /// <summary>
        /// Shown in row 1 of intake column 3 by SetfoodTomatoIngredient; SetDataBalance(bool, bool)
        /// fills it from the history record before that method runs.
        /// </summary>
        double gAlbumin;
        public double GAlbumin
        {
            // プロパティの定義
            get
            {
                return gAlbumin;
            }
            set
            {
                gAlbumin = value;
            }
        }
        /// <summary>
        /// Shown in row 2 of intake column 3; filled from the history record's cholesterol value.
        /// </summary>
        private double gCholesterol;
        public double GCholesterol
        {
            // プロパティの定義
            get
            {
                return gCholesterol;
            }
            set
            {
                gCholesterol = value;
            }
        }
        /// <summary>
        /// Shown in row 3 of intake column 3; filled from the history record's hemoglobin value.
        /// </summary>
        private double gHemoglobin;
        public double GHemoglobin
        {
            // プロパティの定義
            get
            {
                return this.gHemoglobin;
            }
            set
            {
                gHemoglobin = value;
            }
        }
   

        #region プロパティ

        // 献立情報
        PersonalBalanceSelectData[] pSelectData = new PersonalBalanceSelectData[6];    // [2008/02/19 add]
        /// <summary>
        /// Returns the array itself, so callers see every write getSelectData makes. A replacement
        /// array needs six non-null elements, because getSelectData writes the element at m_DayId
        /// without any check.
        /// </summary>
        public PersonalBalanceSelectData[] SelectData
        {
            get { return pSelectData; }
            set { pSelectData = value; }
        }

        // 栄養目標値
        EiyoTargetData pEiyoTargetData = null;                   // [2008/02/19 add]
        /// <summary>
        /// Passed to PersonalBalanse.GetMokuhyouData by AllSetMokuhyou; it stays null until a
        /// caller assigns it.
        /// </summary>
        public EiyoTargetData EiyoTargetData
        {
            get { return pEiyoTargetData; }
            set { pEiyoTargetData = value; }
        }

        //献立締結(献立標準献立データ)
        YakusokuSyokujiSenData pYakusokuData = null;            // [2008/02/19 add]
        /// <summary>
        /// Also passed to GetMokuhyouData by AllSetMokuhyou, and also null until assigned.
        /// </summary>
        public YakusokuSyokujiSenData YakusokuData
        {
            get { return pYakusokuData; }
            set { pYakusokuData = value; }
        }

        /// <summary>
        /// Read only by the int履歴データID setter, which passes it as the AllSet argument; it has to be
        /// assigned before the history id to affect that reload.
        /// </summary>
        private bool m_MokuhyoAllSet = false;
        public bool MokuhyoAllSet
        {
            set { m_MokuhyoAllSet = value; }
            get { return m_MokuhyoAllSet; }
        }

        private int m_Instruction = 0;

        public int Instruction
        {
            set { m_Instruction = value; }
            get { return m_Instruction; }
        }
        /// <summary>
        /// 目標値
        /// </summary>
        PersonalBalanceMokuhyouData[] pMokuhyouData = new PersonalBalanceMokuhyouData[6];

        /// <summary>
        /// A replacement array needs six non-null elements, because getMokuhyouData writes the
        /// element at m_DayId without any check.
        /// </summary>
        public PersonalBalanceMokuhyouData[] MokuhyouData
        {
            get { return pMokuhyouData; }
            set { pMokuhyouData = value; }
        }
        #endregion プロパティ

        #region ED栄養バランス成分表

        /// <summary>
        /// フロント処理して表示（脂質）
        /// </summary>
        private void FattyCalculation()
        {
            // U collects the n-6 total, N the n-3 total and M their ratio; all start at 0, so a
            // source with no values leaves zeros in the grid.
            double U = 0;
            double N = 0;
            double M = 0;

            // Six n-6 fields of the fatty-acid record are added: linoleic, γ-linolenic,
            // icosadienoic, icosatrienoic, arachidonic and the n-6 docosapentaenoic acid.
            U = foodIngredientFatty.LinoleicAcid +
                foodIngredientFatty.ylinolenicAcid +
                foodIngredientFatty.IcosadienoicAcid +
                foodIngredientFatty.IcosatrienoicAcidn6 +
                foodIngredientFatty.ArachidonicAcid +
                foodIngredientFatty.DocosapentaenoicAcidn6;

            // Six n-3 fields: linolenic, octadecatetraenoic, icosatetraenoic, icosapentaenoic, the
            // n-3 docosapentaenoic and docosahexaenoic acid.
            N = foodIngredientFatty.Linolenicacid +
                foodIngredientFatty.OctadecatetraenoicAcid +
                foodIngredientFatty.IcosatetraenoicAcid +
                foodIngredientFatty.IcosapentaenoicAcid +
                foodIngredientFatty.DocosapentaenoicAcidn3 +
                foodIngredientFatty.DocosahexaenoicAcid;

            // The n-6 and n-3 totals come from the fatty-acid record. When both are zero they are
            // summed from the same fields of the general ingredient record instead, if one has
            // been set.
            if ((U == 0) && (N == 0))
            {
                // Without a general record U and N stay at 0 and M stays at 0, so rows 14 and 15
                // show zero.
                if (foodIngredientTomato != null)
                {
                    U = foodIngredientTomato.LinoleicAcid +
                        foodIngredientTomato.YlinolenicAcid +
                        foodIngredientTomato.IcosadienoicAcid +
                        foodIngredientTomato.IcosatrienoicAcidn6 +
                        foodIngredientTomato.ArachidonicAcid +
                        foodIngredientTomato.DocosapentaenoicAcidn6;

                    N = foodIngredientTomato.Linolenicacid +
                        foodIngredientTomato.OctadecatetraenoicAcid +
                        foodIngredientTomato.IcosatetraenoicAcid +
                        foodIngredientTomato.IcosapentaenoicAcid +
                        foodIngredientTomato.DocosapentaenoicAcidn3 +
                        foodIngredientTomato.DocosahexaenoicAcid;

                    // M is U per unit of N; 6 g of n-6 against 2 g of n-3 gives 3. A zero N leaves
                    // M at 0 instead of dividing by zero.
                    if (N != 0)
                    {
                        M = (U) / (N);
                    }
                    else { M = 0; }
                }
            }
            else
            {
                if (N != 0)
                {
                    M = (U) / (N);
                }
                else { M = 0; }
            }

            fstrIngredientTomato fstr = new fstrIngredientTomato();
            fintIngredientTomato fint = new fintIngredientTomato();
            // The totals are rounded to the digit counts in fintIngredientTomato, formatted with
            // the matching fstr pattern, and written to intake column 3 of rows 14 and 15.
            c1FlexGrid1.SetData(14, 3, MathService.Round(U, fint.n6).ToString(fstr.n6));
            // Only c1FlexGrid1 is written here, so GrdKijyun rows 14 and 15 keep the single
            // docosapentaenoic values that SetfoodTomatoIngredient wrote.
            c1FlexGrid1.SetData(15, 3, MathService.Round(N, fint.n3).ToString(fstr.n3));
        }

        //-------------------------------------------------------------------------
        // 名称         ： foodFattyIngredient 
        // 処理概要     ： 食品素材の成分（脂肪酸）の値をセットする
        //-------------------------------------------------------------------------
        FoodIngredientFatty foodIngredientFatty = null;
        /// <summary>
        /// Each assignment rounds the record, rewrites c1FlexGrid1 rows 14 and 15 through
        /// FattyCalculation and redraws one chart, so the general record should be in place first
        /// for the fallback sums to have data.
        /// </summary>
        public FoodIngredientFatty foodFattyIngredient
        {
            set
            {
                // A null from RoundValue is replaced with an empty record, so FattyCalculation
                // never reads a null record.
                this.foodIngredientFatty = FoodIngredientFattyManager.RoundValue(value);
                if (this.foodIngredientFatty == null)
                {
                    // An empty record sums to zero in FattyCalculation, which sends it to the
                    // fallback that reads the general record.
                    this.foodIngredientFatty = new FoodIngredientFatty();
                }
                fstrIngredientFatty fstr = new fstrIngredientFatty();

              // FattyCalculation also reads foodIngredientTomato, so the fallback to the general
              // record works only if SetfoodTomatoIngredient ran before this setter, as both
              // SetDataBalance overloads arrange.
              FattyCalculation();

              // 0 redraws c1Chart1 through UpdateChart; any other value redraws chtKijyunChart.
              if (balansGroupCode == 0)
              {
                  // UpdateChart takes its data from GrdKijyun's marks, names and column 7.
                  // balansGroupCode starts at 0, which selects this branch.
                  this.UpdateChart();
              }
              else
              {
                  this.UpdateKijyunChart();
              }
            }
            get
            {
                // The getter always returns null; the value lives only in foodIngredientFatty.
                return null;
            }
        }


        #endregion ED栄養バランス成分表

        #region ED栄養バランス成分表

        //-------------------------------------------------------------------------
        // 名称         ： foodAminoIngredient 
        // 処理概要     ： 食品素材の成分（アミノ酸）の値をセットする
        //-------------------------------------------------------------------------
        FoodIngredientAmino foodIngredientAmino = null;

        /// <summary>
        /// Each assignment rounds the record through FoodIngredientAminoManager.RoundValue, writes
        /// the three amino acid rows in both grids and redraws one chart.
        /// </summary>
        public FoodIngredientAmino foodAminoIngredient
        {

            set
            {
                // A null from RoundValue is replaced with an empty record, so the rows below never
                // read null.
                this.foodIngredientAmino = FoodIngredientAminoManager.RoundValue(value);
                if (this.foodIngredientAmino == null)
                {
                    // An empty record makes rows 6–8 show zero in the fstrIngredientAmino formats.
                    this.foodIngredientAmino = new FoodIngredientAmino();
                }
                fstrIngredientAmino fstr = new fstrIngredientAmino();

                // The three amino acids go to rows 6–8 of intake column 3 in both grids.
                this.c1FlexGrid1.SetData(6, 3, foodIngredientAmino.Valine.ToString(fstr.Valine));
                this.c1FlexGrid1.SetData(7, 3, foodIngredientAmino.Leucine.ToString(fstr.Leucine));
                this.c1FlexGrid1.SetData(8, 3, foodIngredientAmino.Isoleucine.ToString(fstr.Isoleucine));

                this.GrdKijyun.SetData(6, 3, foodIngredientAmino.Valine.ToString(fstr.Valine));
                this.GrdKijyun.SetData(7, 3, foodIngredientAmino.Leucine.ToString(fstr.Leucine));
                this.GrdKijyun.SetData(8, 3, foodIngredientAmino.Isoleucine.ToString(fstr.Isoleucine));

                // Same chart choice as the other setters: 0 redraws c1Chart1, any other code
                // redraws chtKijyunChart.
                if (balansGroupCode == 0)
                {
                    this.UpdateChart();
                }
                else
                {
                    this.UpdateKijyunChart();
                }
            }
            get
            {
                // The getter always returns null; the value lives only in foodIngredientAmino.
                return null;
            }

        }
        #endregion ED栄養バランス成分表

        //-------------------------------------------------------------------------
        // 名称         ： SetfoodTomatoIngredient 
        // 処理概要     ： 食品素材の成分の値をセットする
        //-------------------------------------------------------------------------
        FoodIngredientTomato foodIngredientTomato = null;

        /// <summary>
        /// Writes every intake cell of column 3 except the amino rows 6–8 into both grids, then
        /// redraws one chart. The fatty-acid record passed in supplies only row 13, saturated fatty
        /// acid.
        /// </summary>
        public void SetfoodTomatoIngredient(FoodIngredientTomato val,FoodIngredientFatty IngredientFatty)
        {
            // When val rounds to null, both records are replaced with empty ones, so every row
            // below shows zero. Otherwise IngredientFatty must not be null, because row 13 reads
            // it.
            this.foodIngredientTomato = FoodIngredientTomatoManager.RoundValue(val);
            if (this.foodIngredientTomato == null)
            {
                // With an empty general record every nutrient row shows zero in its fstr format,
                // while rows 1–3 still show the blood values.
                this.foodIngredientTomato = new FoodIngredientTomato();
                // Only the local parameter is replaced; the caller's fatty-acid object is left as
                // it was.
                IngredientFatty = new FoodIngredientFatty();
            }
            fstrIngredientTomato fstr = new fstrIngredientTomato();

            // Rows 1–3 show GAlbumin, GCholesterol and GHemoglobin with one decimal. Set those
            // properties before calling, as SetDataBalance does.
            c1FlexGrid1.SetData(1, 3,this.GAlbumin.ToString("0.0"));
            c1FlexGrid1.SetData(2, 3,this.GCholesterol.ToString("0.0"));
            c1FlexGrid1.SetData(3, 3, this.GHemoglobin.ToString("0.0"));
            // Each value is formatted with the matching fstrIngredientTomato pattern, so the
            // decimals shown per row are decided there and not here.
            c1FlexGrid1.SetData(4, 3, foodIngredientTomato.Calorie.ToString(fstr.Calorie));
            c1FlexGrid1.SetData(5, 3, foodIngredientTomato.Protein.ToString(fstr.Protein));
            c1FlexGrid1.SetData(9, 3, foodIngredientTomato.Calcium.ToString(fstr.Calcium));
            c1FlexGrid1.SetData(10, 3, foodIngredientTomato.VitaminD.ToString(fstr.VitaminD));
            c1FlexGrid1.SetData(11, 3, foodIngredientTomato.Fat.ToString(fstr.Fat));
            c1FlexGrid1.SetData(12, 3, foodIngredientTomato.Carbohydrate.ToString(fstr.Carbohydrate));
            c1FlexGrid1.SetData(13, 3, IngredientFatty.FattyAcidSaturation.ToString(fstr.FattyAcidSaturation));
            // Rows 14 and 15 take the single n-6 and n-3 docosapentaenoic fields. In c1FlexGrid1,
            // a later foodFattyIngredient assignment replaces them with the six-field totals from
            // FattyCalculation.
            c1FlexGrid1.SetData(14, 3, foodIngredientTomato.DocosapentaenoicAcidn6.ToString(fstr.n6));
            c1FlexGrid1.SetData(15, 3, foodIngredientTomato.DocosapentaenoicAcidn3.ToString(fstr.n3));
            c1FlexGrid1.SetData(16, 3, foodIngredientTomato.Cholestrol.ToString(fstr.Cholestrol));
            c1FlexGrid1.SetData(17, 3, foodIngredientTomato.DietaryFiberGross.ToString(fstr.DietaryFiberGross));
            c1FlexGrid1.SetData(18, 3, foodIngredientTomato.VitaminB1.ToString(fstr.VitaminB1));
            c1FlexGrid1.SetData(19, 3, foodIngredientTomato.VitaminB2.ToString(fstr.VitaminB2));
            c1FlexGrid1.SetData(20, 3, foodIngredientTomato.Niacin.ToString(fstr.Niacin));
            c1FlexGrid1.SetData(21, 3, foodIngredientTomato.NiacinEquivalent.ToString(fstr.NiacinEquivalent));
            c1FlexGrid1.SetData(22, 3, foodIngredientTomato.VitaminB6.ToString(fstr.VitaminB6));
            c1FlexGrid1.SetData(23, 3, foodIngredientTomato.FolicAcid.ToString(fstr.FolicAcid));
            c1FlexGrid1.SetData(24, 3, foodIngredientTomato.VitaminB12.ToString(fstr.VitaminB12));
            c1FlexGrid1.SetData(25, 3, foodIngredientTomato.Piochin.ToString(fstr.Piochin));
            c1FlexGrid1.SetData(26, 3, foodIngredientTomato.PantothenicAcid.ToString(fstr.PantothenicAcid));
            c1FlexGrid1.SetData(27, 3, foodIngredientTomato.VitaminC.ToString(fstr.VitaminC));
            c1FlexGrid1.SetData(28, 3, foodIngredientTomato.RetinolEquivalance.ToString(fstr.RetinolEquivalance));
            c1FlexGrid1.SetData(29, 3, foodIngredientTomato.VitaminE.ToString(fstr.VitaminE));
            c1FlexGrid1.SetData(30, 3, foodIngredientTomato.VitaminK.ToString(fstr.VitaminK));
            c1FlexGrid1.SetData(31, 3, foodIngredientTomato.Magnesium.ToString(fstr.Magnesium));
            c1FlexGrid1.SetData(32, 3, foodIngredientTomato.Phosphorus.ToString(fstr.Phosphorus));
            c1FlexGrid1.SetData(33, 3, foodIngredientTomato.Chromium.ToString(fstr.Chromium));
            c1FlexGrid1.SetData(34, 3, foodIngredientTomato.Moriputen.ToString(fstr.Moriputen));
            c1FlexGrid1.SetData(35, 3, foodIngredientTomato.Manganese.ToString(fstr.Manganese));
            c1FlexGrid1.SetData(36, 3, foodIngredientTomato.Iron.ToString(fstr.Iron));
            c1FlexGrid1.SetData(37, 3, foodIngredientTomato.Copper.ToString(fstr.Copper));
            c1FlexGrid1.SetData(38, 3, foodIngredientTomato.Zinc.ToString(fstr.Zinc));
            c1FlexGrid1.SetData(39, 3, foodIngredientTomato.Selenium.ToString(fstr.Selenium));
            c1FlexGrid1.SetData(40, 3, foodIngredientTomato.Iodine.ToString(fstr.Iodine));
            c1FlexGrid1.SetData(41, 3, foodIngredientTomato.Sodium.ToString(fstr.Sodium));
            c1FlexGrid1.SetData(42, 3, foodIngredientTomato.Potassium.ToString(fstr.Potassium));

            // GrdKijyun gets the same rows as c1FlexGrid1, so both grids show identical intake.
            GrdKijyun.SetData(1, 3, this.GAlbumin.ToString("0.0"));
            GrdKijyun.SetData(2, 3, this.GCholesterol.ToString("0.0"));
            GrdKijyun.SetData(3, 3, this.GHemoglobin.ToString("0.0"));
            GrdKijyun.SetData(4, 3, foodIngredientTomato.Calorie.ToString(fstr.Calorie));
            GrdKijyun.SetData(5, 3, foodIngredientTomato.Protein.ToString(fstr.Protein));
            GrdKijyun.SetData(9, 3, foodIngredientTomato.Calcium.ToString(fstr.Calcium));
            GrdKijyun.SetData(10, 3, foodIngredientTomato.VitaminD.ToString(fstr.VitaminD));
            GrdKijyun.SetData(11, 3, foodIngredientTomato.Fat.ToString(fstr.Fat));
            GrdKijyun.SetData(12, 3, foodIngredientTomato.Carbohydrate.ToString(fstr.Carbohydrate));
            GrdKijyun.SetData(13, 3, IngredientFatty.FattyAcidSaturation.ToString(fstr.FattyAcidSaturation));
            GrdKijyun.SetData(14, 3, foodIngredientTomato.DocosapentaenoicAcidn6.ToString(fstr.n6));
            GrdKijyun.SetData(15, 3, foodIngredientTomato.DocosapentaenoicAcidn3.ToString(fstr.n3));
            GrdKijyun.SetData(16, 3, foodIngredientTomato.Cholestrol.ToString(fstr.Cholestrol));
            GrdKijyun.SetData(17, 3, foodIngredientTomato.DietaryFiberGross.ToString(fstr.DietaryFiberGross));
            GrdKijyun.SetData(18, 3, foodIngredientTomato.VitaminB1.ToString(fstr.VitaminB1));
            GrdKijyun.SetData(19, 3, foodIngredientTomato.VitaminB2.ToString(fstr.VitaminB2));
            GrdKijyun.SetData(20, 3, foodIngredientTomato.Niacin.ToString(fstr.Niacin));
            GrdKijyun.SetData(21, 3, foodIngredientTomato.NiacinEquivalent.ToString(fstr.NiacinEquivalent));
            GrdKijyun.SetData(22, 3, foodIngredientTomato.VitaminB6.ToString(fstr.VitaminB6));
            GrdKijyun.SetData(23, 3, foodIngredientTomato.FolicAcid.ToString(fstr.FolicAcid));
            GrdKijyun.SetData(24, 3, foodIngredientTomato.VitaminB12.ToString(fstr.VitaminB12));
            GrdKijyun.SetData(25, 3, foodIngredientTomato.Piochin.ToString(fstr.Piochin));
            GrdKijyun.SetData(26, 3, foodIngredientTomato.PantothenicAcid.ToString(fstr.PantothenicAcid));
            GrdKijyun.SetData(27, 3, foodIngredientTomato.VitaminC.ToString(fstr.VitaminC));
            GrdKijyun.SetData(28, 3, foodIngredientTomato.RetinolEquivalance.ToString(fstr.RetinolEquivalance));
            GrdKijyun.SetData(29, 3, foodIngredientTomato.VitaminE.ToString(fstr.VitaminE));
            GrdKijyun.SetData(30, 3, foodIngredientTomato.VitaminK.ToString(fstr.VitaminK));
            GrdKijyun.SetData(31, 3, foodIngredientTomato.Magnesium.ToString(fstr.Magnesium));
            GrdKijyun.SetData(32, 3, foodIngredientTomato.Phosphorus.ToString(fstr.Phosphorus));
            GrdKijyun.SetData(33, 3, foodIngredientTomato.Chromium.ToString(fstr.Chromium));
            GrdKijyun.SetData(34, 3, foodIngredientTomato.Moriputen.ToString(fstr.Moriputen));
            GrdKijyun.SetData(35, 3, foodIngredientTomato.Manganese.ToString(fstr.Manganese));
            GrdKijyun.SetData(36, 3, foodIngredientTomato.Iron.ToString(fstr.Iron));
            GrdKijyun.SetData(37, 3, foodIngredientTomato.Copper.ToString(fstr.Copper));
            GrdKijyun.SetData(38, 3, foodIngredientTomato.Zinc.ToString(fstr.Zinc));
            GrdKijyun.SetData(39, 3, foodIngredientTomato.Selenium.ToString(fstr.Selenium));
            GrdKijyun.SetData(40, 3, foodIngredientTomato.Iodine.ToString(fstr.Iodine));
            GrdKijyun.SetData(41, 3, foodIngredientTomato.Sodium.ToString(fstr.Sodium));
            GrdKijyun.SetData(42, 3, foodIngredientTomato.Potassium.ToString(fstr.Potassium));

            if (balansGroupCode == 0)
            {
                this.UpdateChart();
            }
            else
            {
                this.UpdateKijyunChart();
            }        
        }
        //-------------------------------------------------------------------------
        // 名称         ： foodCarIngredient 
        // 処理概要     ： 食品素材の成分（カロテン）の値をセットする
        //-------------------------------------------------------------------------
        FoodIngredientCar foodIngredientCare = null;

        /// <summary>
        /// The rounded record is kept in foodIngredientCare but written to no grid row; the
        /// assignment only causes a chart redraw.
        /// </summary>
        public FoodIngredientCar foodCarIngredient
        {
            set
            {
                // A null from RoundValue is replaced with an empty record.
                this.foodIngredientCare = FoodIngredientCarManager.RoundValue(value);
                if (this.foodIngredientCare == null)
                {
                    this.foodIngredientCare = new FoodIngredientCar();
                }
                fstrIngredientCar fstr = new fstrIngredientCar();

                if (balansGroupCode == 0)
                {
                    this.UpdateChart();
                }
                else
                {
                    this.UpdateKijyunChart();
                }
            }
            get
            {
                // The getter always returns null; the value lives only in foodIngredientCare.
                return null;
            }
        }

        /// <summary>
        /// 期間内の身体データ（血液検査値）を履歴グリッドに表示
        /// </summary>
        private void SetPersonalBodyData(int rID, DateTime DateFrom, DateTime DateTo)
        {
            // Rebuilds the history grid from the records GetBodyData returns for the client and
            // the two DateTime bounds, in the order they are returned.
            List<PersonalHistoryData> bodyList = PersonalHistoryDataManager.GetBodyData(rID, DateFrom, DateTo);

            // Row 0 is the header. Records fill from row 1, and the row count grows by one for
            // each record. Columns 1–5 are the date as yyyy/MM/dd, albumin, total cholesterol,
            // hemoglobin and muscle.
            int row = 1;
            // Cutting the count to 1 drops every previous data row, so an empty list leaves only
            // the header.
            c1HistoryGrd.Rows.Count = 1;
            foreach (PersonalHistoryData body in bodyList)
            {
                // The row must exist before its cells can be written, so the count grows before
                // the writes below.
                c1HistoryGrd.Rows.Count = row + 1;
                // In a custom format '/' is replaced by the current culture's date separator, so
                // the separator shown follows the culture.
                c1HistoryGrd.Rows[row][1] = body.指導日付.ToString("yyyy/MM/dd");
                // Blood values and muscle go into the cells as the record holds them, without
                // rounding or formatting.
                c1HistoryGrd.Rows[row][2] = body.血清アルブミン;
                c1HistoryGrd.Rows[row][3] = body.血清総コレステロール;
                c1HistoryGrd.Rows[row][4] = body.血清ヘモグロビン;
                c1HistoryGrd.Rows[row][5] = body.筋肉;
                row++;
            }
        }

        #region 画面初期表示時の処理
        /// <summary>
        /// Read by the parameterless CalicurateTarget, SetTarget and CalicurateTargetBMI; they are
        /// separate from the fields behind GAge, GSex and GRousa.
        /// </summary>
        private int Tall;
        private int Weight;
        private int Sex;
        private int Age;
        private int Rousa;
        private const int GENCNT = 3;      // 年代用

        /// <summary>
        /// Runs when the control loads, before any data arrives. It lays out names, units and
        /// default marks in both grids so that later code can index rows 1–42 and call ToString on
        /// column 1 without null checks.
        /// </summary>
        private void InfoFlail_Load(object sender, EventArgs e)
        {
            // Layout runs in this order: clear the mark column, write names and units, copy units
            // to column 6, then apply the default marks.
            GrdKijyun.Enabled = true;
           
            int i;
            string sName="";
            int WNum=0;
            WNum = balansGroupCode;

            for (i = 1; i <= ROWNUM; i++)
            {
                c1FlexGrid1[i, 1] = "";
            }
            // One header row plus ROWNUM item rows.
            c1FlexGrid1.Rows.Count = ROWNUM + 1;

            // 名称設定
            LabelName labelname = new LabelName();

            i = 1;
            // With i starting at 1, name n goes to row n - 3, so the fourth name lands in row 1
            // and the first three names are not written in this pass.
            foreach (string name in labelname.FoodFlailName)
            {
                if (i > 3)
                {
                    c1FlexGrid1[i - 3, 2] = name;
                }
                i++;
            }

            // 単位設定
            i = 1;
            // Units follow the same n - 3 offset as the names above.
            foreach (string tani in labelname.FoodFlailTani)
            {
                if (i > 3)
                {
                    c1FlexGrid1[i - 3, 4] = tani;
                }
                i++;
            }

            // 数値データの表示
            for (i = 1; i <= ROWNUM; i++)
            {
                // GrdKijyun's units are not written until the second pass, so this copy takes
                // whatever column 4 holds at this moment; the loop at the end of the method
                // repeats it with the final units.
                GrdKijyun[i, 6] = GrdKijyun[i, 4];
            }

            // 理想バランス算出データ初期化
            this.InitSelect();
            // 理想バランス算出データセット
            this.SetSelect();

            
            // One header row plus ROWNUM data rows.
            GrdKijyun.Rows.Count = ROWNUM + 1;
            // Every cell of the mark column from row 1 to 42 gets a string here; GetSelect and
            // GetKijyunSelectNum call ToString on these cells without checking for null.
            for (i = 1; i <= ROWNUM; i++)
            {
                GrdKijyun[i, 1] = "";
            }
            i = 1;
            // Names and units start at row 1 in both grids and overwrite what the first pass put
            // into c1FlexGrid1.
            foreach (string name in labelname.FoodFlailName)
            {
                // Both grids receive the same name in the same row, which keeps their rows aligned
                // for the copies between them.
                GrdKijyun[i, 2] = name;
                c1FlexGrid1[i, 2] = name;
                i++;
            }   
            // 単位設定
            i = 1;
            foreach (string tani in labelname.FoodFlailTani)
            {
                GrdKijyun[i, 4] = tani;
                c1FlexGrid1[i, 4] = tani;
                i++;
            }

            // 数値データの表示
            for (i = 1; i <= ROWNUM; i++)
            {
                // Column 6 repeats each row's unit in both grids now that the units are final.
                GrdKijyun[i, 6] = GrdKijyun[i, 4];
                c1FlexGrid1[i, 6] = c1FlexGrid1[i, 4];
            }       

            // 理想バランス算出データ初期化
            this.InitKijyunSelect();
            // 理想バランス算出データセット
            this.SetKijyunSelect();
        }
      
        /// <summary>
        /// 42 item rows; each grid adds one header row in front.
        /// </summary>
        private const int ROWNUM = 42;
        ///------------------------------------------
        /// 理想チェックボックス選択機能  [2008/01/24 add]
        /// ////------------------------------------
        const int GROUPROWNUM = 42;
        /// <summary>
        /// Index i corresponds to grid row i + 1.
        /// </summary>
        bool[] Select_Data = new bool[GROUPROWNUM];
        /// <summary>
        /// Only indices 0–41 are touched, by InitKijyunSelect and SetKijyunSelect, matching grid
        /// rows 1–42.
        /// </summary>
        bool[] Select_KijyunData = new bool[67];
        /// <summary>
        /// Default marks for c1FlexGrid1: all 42 flags are cleared and then the first ten set,
        /// which marks rows 1–10.
        /// </summary>
        private void InitSelect()
        {
            for (int i = 0; i < GROUPROWNUM; i++)
            {
                this.Select_Data[i] = false;
            }
            // イニシャル時の選択項目を初期化
            Select_Data[0] = true;    // 血清アルブミン
            Select_Data[1] = true;    // 血清総コレステロール
            Select_Data[2] = true;    // 血清ヘモグロビン
            Select_Data[3] = true;    // エネルギー
            Select_Data[4] = true;    // たんぱく質
            Select_Data[5] = true;    // バリン 
            Select_Data[6] = true;    // ロイシン 
            Select_Data[7] = true;    // イソロイシン
            Select_Data[8] = true;    // 脂質
            Select_Data[9] = true;    // 炭水化物
        }
        /// <summary>
        /// Writes the marks to c1FlexGrid1 only; SetKijyunSelect runs later in InfoFlail_Load and
        /// writes both grids, replacing what this wrote.
        /// </summary>
        private void SetSelect()
        {

            for (int i = 0; i < 42; i++)
            {
                if (Select_Data[i])
                {
                    // Index i is written to grid row i + 1.
                    c1FlexGrid1[i + 1, 1] = "●";
                }
                else
                {
                    c1FlexGrid1[i + 1, 1] = "";
                }
            }
        }
        /// <summary>
        /// Same ten default marks as InitSelect, kept in a separate array for GrdKijyun.
        /// </summary>
        private void InitKijyunSelect()
        {
            for (int i = 0; i < GROUPROWNUM; i++)
            {
                this.Select_KijyunData[i] = false;
            }
            // イニシャル時の選択項目を初期化
            Select_KijyunData[0] = true;    // 血清アルブミン
            Select_KijyunData[1] = true;    // 血清総コレステロール
            Select_KijyunData[2] = true;    // 血清ヘモグロビン
            Select_KijyunData[3] = true;    // エネルギー
            Select_KijyunData[4] = true;    // たんぱく質
            Select_KijyunData[5] = true;    // バリン 
            Select_KijyunData[6] = true;    // ロイシン 
            Select_KijyunData[7] = true;    // イソロイシン
            Select_KijyunData[8] = true;    // 脂質
            Select_KijyunData[9] = true;    // 炭水化物
         }

        /// <summary>
        /// Writing to both grids leaves c1FlexGrid1's marks equal to GrdKijyun's at the end of
        /// InfoFlail_Load.
        /// </summary>
        private void SetKijyunSelect()
        {

            for (int i = 0; i < 42; i++)
            {
                if (Select_KijyunData[i])
                {
                    GrdKijyun[i + 1, 1] = "●";
                    c1FlexGrid1[i + 1, 1] = "●";
                }
                else
                {
                    GrdKijyun[i + 1, 1] = "";
                    c1FlexGrid1[i + 1, 1] = "";
                }
            }
        }


        /// <summary>
        /// Copies Select_Data into both grids for rows 1 to Num; Num is 42, inside Select_Data's
        /// length.
        /// </summary>
        private void SetMokuhyou()
        {
            for (int i = 0; i < Num; i++)
            {
                if (Select_Data[i])
                {
                    this.GrdKijyun[i + 1, 1] = "●";
                    this.c1FlexGrid1[i + 1, 1] = "●";
                }
                else
                {
                    this.c1FlexGrid1[i + 1, 1] = "";
                    this.GrdKijyun[i + 1, 1] = "";
                }
            }
        }

        /// <summary>
        /// Equals GROUPROWNUM, 42. GetSelect sizes its array as Num + 1 and reads rows 1 to Num.
        /// </summary>
        int Num = GROUPROWNUM;

        /// <summary>
        /// Chooses the chart that the intake setters redraw: 0 selects UpdateChart and c1Chart1,
        /// any other value UpdateKijyunChart and chtKijyunChart.
        /// </summary>
        int balansGroupCode = 0;

        /// <summary>
        /// Written by GetData, from a saved record or back to sex 1 and zeros when no record is
        /// applied.
        /// </summary>
        private int OldSex = 1;
        private int OldAge = 0;
        private int OldHeight = 0;
        private int OldWeight = 0;
        int OldElaborationKbn = 0;

        #endregion 画面初期表示時の処理

        #region ターゲット値の制御

        /// <summary>
        /// Fills c1FlexGrid1 column 5 from the table or a saved record, then recomputes GrdKijyun's
        /// percentages. TblGet true lets GetData look for a saved record; false keeps the table or
        /// zeroed values.
        /// </summary>
        private void SetTarget(bool TblGet)
        {
            // An activity level of zero or below has no table lookup, so every target is cleared
            // to zero instead. The percentage code treats a zero target as having no target.
            if (Rousa <= 0)
            {
                Target_Calorie = 0.0;
                Target_Protein = 0.0;
                Target_Valine = 0.0;
                Target_Leucine = 0.0;
                Target_Isoleucine = 0.0;

                Target_Calcium = 0.0;
                Target_VitaminD = 0.0;

                Target_Fatty = 0.0;
                Target_Carbohydrate = 0.0;

                Target_FattyAcidSaturation = 0.0;
                Target_DocosapentaenoicAcidn6 = 0.0;
                Target_DocosapentaenoicAcidn3 = 0.0;
                Target_Cholestrol = 0.0;
                Target_DietaryFiberGrosscheckData = 0.0;

                Target_VitaminB1 = 0.0;
                Target_VitaminB2 = 0.0;
                Target_Niacin = 0.0;
                Target_NiacinEquivalent = 0.0;
                Target_VitaminB6 = 0.0;
                Target_FolicAcid = 0.0;
                Target_VitaminB12 = 0.0;
                Target_Biotin = 0.0;
                Target_Chromium = 0.0;
                Target_Molybdenum = 0.0;

                Target_Iodine = 0.0;
                Target_PantothenicAcid = 0.0;
                Target_VitaminC = 0.0;
                Target_RetinolEquivalance = 0.0;
                Target_VitaminE = 0.0;
                Target_VitaminK = 0.0;
                Target_Magnesium = 0.0;
                Target_Phosphorus = 0.0;
                Target_Manganese = 0.0;

                Target_Iron = 0.0;
                Target_Copper = 0.0;
                Target_Zinc = 0.0;
                Target_Ceric = 0.0;
                Target_Sodium = 0.0;
                Target_Potassium = 0.0;
            }
            else
            {
                // The parameterless overload reads the Sex, Age and Rousa fields and ends in
                // ChartSet, so the chart is also redrawn before GetData runs.
                CalicurateTarget();
            }
            // GetData runs after the table lookup or the zeroing above. When a saved record is
            // loaded it replaces both, and kb then tells the code below that fat and carbohydrate
            // targets are already in grams.
            bool kb = GetData(TblGet);

            // Targets go to c1FlexGrid1 column 5 in this order, energy in row 1 through potassium
            // in row 39 by way of the dx counter below.
            c1FlexGrid1.SetData(1, 5, RoundOff(Target_Calorie,0));
            c1FlexGrid1.SetData(2, 5, RoundOff(Target_Protein, 1));
            c1FlexGrid1.SetData(3, 5, RoundOff(Target_Valine, 0));
            c1FlexGrid1.SetData(4, 5, RoundOff(Target_Leucine, 0));
            c1FlexGrid1.SetData(5, 5, RoundOff(Target_Isoleucine, 0));
            c1FlexGrid1.SetData(6, 5, RoundOff(Target_Calcium, 1));
            c1FlexGrid1.SetData(7, 5, RoundOff(Target_VitaminD, 1));

            // 脂質・炭水化物・飽和脂肪酸
            if (!kb)
            {
                // Without a saved record, Target_Fatty, Target_Carbohydrate and
                // Target_FattyAcidSaturation are treated as percentages of energy. They become
                // grams at 9 kcal/g for fats and 4 kcal/g for carbohydrate. For example, 1800 kcal
                // × 25 / 9 / 100 = 50 g fat and 1800 × 60 / 4 / 100 = 270 g carbohydrate.
                c1FlexGrid1.SetData(8, 5, RoundOff(MathService.Round((Target_Calorie * Target_Fatty) / 9 / 100, 1), 1));
                c1FlexGrid1.SetData(9, 5, RoundOff(MathService.Round((Target_Calorie * Target_Carbohydrate) / 4 / 100, 1), 1));
                c1FlexGrid1.SetData(10, 5, RoundOff(MathService.Round((Target_Calorie * Target_FattyAcidSaturation) / 9 / 100, 1), 2));
            }
            else
            {
                c1FlexGrid1.SetData(8, 5, RoundOff(Target_Fatty, 1));
                c1FlexGrid1.SetData(9, 5, RoundOff(Target_Carbohydrate, 1));
                c1FlexGrid1.SetData(10, 5, RoundOff(Target_FattyAcidSaturation, 2));
            }
              // dx starts at 11 and advances after each write, so the n-6 target lands in row 11
              // and potassium in row 39.
              int dx = 11;
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_DocosapentaenoicAcidn6, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_DocosapentaenoicAcidn3, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Cholestrol, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_DietaryFiberGrosscheckData, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminB1, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminB2, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Niacin, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_NiacinEquivalent, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminB6, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_FolicAcid, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminB12, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Biotin, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_PantothenicAcid, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminC, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_RetinolEquivalance, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminE, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_VitaminK, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Magnesium, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Phosphorus, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Chromium, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Molybdenum, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Manganese, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Iron, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Copper, 2));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Zinc, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Ceric, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Iodine, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Sodium, 1));
              c1FlexGrid1.SetData(dx++, 5, RoundOff(Target_Potassium, 1));

           
            // ChartSet reads GrdKijyun columns 3 and 5, not the c1FlexGrid1 column written above.
            ChartSet();
        }

        public double RoundOff(double roundValue, int digits)
        {
            // digits 0 gives powC 1, so the value rounds to a whole number. The product is binary
            // floating point, so a value stored just under a half can round down: RoundOff(1.005,
            // 2) yields 1.0 because 1.005 × 100 falls slightly below 100.5.
            var powC = Math.Pow(10, digits);

            // Halves round toward positive infinity. RoundOff(2.25, 1) gives floor(22.5 + 0.5) /
            // 10 = 2.3, and RoundOff(-2.5, 0) gives floor(-2.0) = -2. The result is a double, not
            // a formatted string.
            return (Math.Floor(roundValue * powC + 0.5)) / powC;
        }


        /// <summary>
        /// Blood targets are written by both CalicurateTarget overloads and by GetData; setTarget
        /// puts them in GrdKijyun rows 1–3 at one decimal.
        /// </summary>
        private double Target_Albumin = 0.0;
        private double Target_Cholesterol = 0.0;
        private double Target_Hemoglobin = 0.0;
        /// <summary>
        /// Set only by GetData, from the attributes of a saved record.
        /// </summary>
        private int Target_Sex = 1;
        private int Target_Age = 0;
        private double Target_Height = 0.0;
        private double Target_Weight = 0.0;
        private int Target_ElaborationKbn = 0;	// 労作区分

        /// <summary>
        /// Each nutrient target below is filled by a CalicurateTarget overload from FlailTargetData
        /// or by GetData from a saved record, and copied to column 5 by setTarget or SetTarget.
        /// </summary>
        private double Target_Calorie = 0.0;						// エネルギー目標値
        private double Target_Protein = 0.0;						// たんぱく質目標値
        /// <summary>
        /// Rounded by RoundTarget but written to no grid row.
        /// </summary>
        private double Target_Moisture = 0.0;						// 水分目標値
        // アミノ酸の目標値
        private double Target_Valine = 0.0;							// バリン目標値
        private double Target_Leucine = 0.0;						// ロイシン目標値
        private double Target_Isoleucine = 0.0;						// イソロイシン目標値

        private double Target_Calcium = 0.0;						// カルシウム			[mg]
        private double Target_VitaminD = 0.0;						// ビタミンD			[μg]

        // 脂質・炭水化物
        private double Target_Fatty = 0.0;							// 脂質					[g]
        private double Target_Carbohydrate = 0.0;					// 炭水化物				[g]

        private double Target_FattyAcidSaturation = 0.0;			// 飽和脂肪酸			[g]
        private double Target_DocosapentaenoicAcidn6 = 0.0;			// リノール酸			[g]
        private double Target_DocosapentaenoicAcidn3 = 0.0;			// α-リノレン酸			[g]
        private double Target_Cholestrol = 0.0;						// 総コレステロール		[mg]
        private double Target_DietaryFiberGrosscheckData = 0.0;		// 食物繊維総量			[mg]

        private double Target_VitaminB1 = 0.0;						// ビタミンB1			[mg]
        private double Target_VitaminB2 = 0.0;						// ビタミンB2			[mg]
        private double Target_Niacin = 0.0;							// ナイアシン			[mg]
        private double Target_NiacinEquivalent = 0.0;				// ナイアシン当量		[mg]
        private double Target_VitaminB6 = 0.0;						// ビタミンB6			[mg]

        private double Target_FolicAcid = 0.0;						// 葉酸					[μg]
        private double Target_VitaminB12 = 0.0;						// ビタミンB12			[μg]
        private double Target_Biotin = 0.0;							// ビオチン				[μg]
        private double Target_Chromium = 0.0;						// クロム				[μg]
        private double Target_Molybdenum = 0.0;						// モリブデン			[μg]

        private double Target_Iodine = 0.0;							// ヨウ素				[μg]
        private double Target_PantothenicAcid = 0.0;				// パントテン酸			[mg]
        private double Target_VitaminC = 0.0;						// ビタミンC			[mg]
        private double Target_RetinolEquivalance = 0.0;				// レチノール当量		[μg]
        private double Target_VitaminE = 0.0;						// ビタミンE			[mg]

        private double Target_VitaminK = 0.0;						// ビタミンK			[μg]
        private double Target_Magnesium = 0.0;						// マグネシウム			[mg]
        private double Target_Phosphorus = 0.0;						// リン					[mg]
        private double Target_Manganese = 0.0;						// マンガン				[mg]
        private double Target_Iron = 0.0;							// 鉄					[mg]

        private double Target_Copper = 0.0;							// 銅					[mg]
        private double Target_Zinc = 0.0;							// 亜鉛					[mg]
        private double Target_Ceric = 0.0;							// セレン				[μg]
        private double Target_Sodium = 0.0;							// ナトリウム			[mg]
        private double Target_Potassium = 0.0;						// カリウム				[mg]

        #region 実際の計算

        /// <summary>
        /// Reads the Sex, Age and Rousa fields. An age under 75 selects band 0 and 75 or older band
        /// 1. Unlike the three-argument overload, this one does not write GrdKijyun column 5.
        /// ChartSet recomputes the percentages from whatever targets that column already holds.
        /// </summary>
        private void CalicurateTarget()
        {
            int i = 0;

            if (Age < 75)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }

            FlailTargetDataManager fltd = new FlailTargetDataManager();

            FlailTargetData data = new FlailTargetData();

            // Looks up the table row for the Sex field, the age band and the Rousa field.
            // SetTarget calls this overload only when Rousa is above 0.
            data = FlailTargetDataManager.GetItem(Sex, i, Rousa);

            // The blood targets come from data.Albumin, ACholesterol and AHemoglobin.
            Target_Albumin = data.Albumin;
            Target_Cholesterol = data.ACholesterol;
            Target_Hemoglobin = data.AHemoglobin;

            Target_Calorie = data.Calorie;
            Target_Protein = data.Protein;
            Target_Valine = data.Valine;
            Target_Leucine = data.Leucine;
            Target_Isoleucine = data.Isoleucin;
            Target_Calcium = data.Calcium;
            Target_VitaminD = data.VitaminD;

            Target_Moisture = data.Moisture;
            Target_Fatty = data.Fat;
            Target_Carbohydrate = data.Carbohydrate;
            Target_FattyAcidSaturation = data.FattyAcidSaturation;

            Target_DocosapentaenoicAcidn6 =data.DocosapentaenoicAcidn6;
            Target_DocosapentaenoicAcidn3 = data.DocosapentaenoicAcidn3;
            Target_Cholestrol = data.Cholestrol;
            Target_DietaryFiberGrosscheckData = data.DietaryFiberGross;
            Target_VitaminB1 = data.VitaminB1;
            Target_VitaminB2 = data.VitaminB2;
            Target_Niacin = data.Niacin;
            Target_NiacinEquivalent =data.NiacinEquivalent;
            Target_VitaminB6 = data.VitaminB6;
            Target_FolicAcid = data.FolicAcid;

            Target_VitaminB12 = data.VitaminB12;
            // Piochin feeds Target_Biotin, Moriputen feeds Target_Molybdenum and Selenium feeds
            // Target_Ceric; the intake side uses the same Piochin and Moriputen names for rows 25
            // and 34.
            Target_Biotin = data.Piochin;
            Target_Chromium = data.Chromium;
            Target_Molybdenum = data.Moriputen;

            Target_Iodine = data.Iodine;
            Target_PantothenicAcid = data.PantothenicAcid;
            Target_VitaminC = data.VitaminC;
            Target_RetinolEquivalance = data.RetinolEquivalance;
            Target_VitaminE = data.VitaminE ;
            Target_VitaminK = data.VitaminK ;
            Target_Magnesium = data.Magnesium;
            Target_Phosphorus = data.Phosphorus;
            Target_Manganese = data.Manganese;

            Target_Iron = data.Iron;
            Target_Copper = data.Copper;
            Target_Zinc = data.Zinc;
            Target_Ceric = data.Selenium;
            Target_Sodium = data.Sodium;
            Target_Potassium = data.Potassium;
            // ChartSet recalculates GrdKijyun's percentages from its current columns 3 and 5 and
            // redraws c1Chart1.
            ChartSet();

        }


        /// <summary>
        /// Sets only Target_Calorie, from ArrEnergyLevel by age band, Rousa and Sex, and then
        /// rounds it; every other target keeps its value.
        /// </summary>
        private void CalicurateTargetBMI()
        {
            fintIngredientTomato fint = new fintIngredientTomato();
            int k = 0;
            // k ends as the last index whose bound is at or below Age; with bounds {18, 30, 50},
            // an age of 40 gives k = 1 and an age of 60 gives k = 2.
            for (int i = 0; i < ArrAgeFrom.Length; i++)
            {
                if (ArrAgeFrom[i] <= Age)
                {
                    k = i;
                }
            }
            double sintyou2 = Tall * Tall * 22;

            // Rousa 1, 2 and 3 pick the matching pair of columns; any other value leaves
            // Target_Calorie as it was before the call, though it is still rounded below.
            switch (Rousa)
            {
                case 1:
                    // Sex 1 takes the male column and every other code the female one; the same
                    // rule holds in all three cases.
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[k].Rousa1_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[k].Rousa1_Female;
                    }
                    break;
                case 2:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[k].Rousa2_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[k].Rousa2_Female;
                    }
                    break;
                case 3:
                    if (Sex == 1)
                    {
                        Target_Calorie = ArrEnergyLevel[k].Rousa3_Male;
                    }
                    else
                    {
                        Target_Calorie = ArrEnergyLevel[k].Rousa3_Female;
                    }
                    break;
            }
            // Rounded to the number of digits fintIngredientTomato gives for calories.
            Target_Calorie = MathService.Round(Target_Calorie,fint.Calorie);
        }

        /// <summary>
        /// 目標値を成分ごとの桁数で丸める
        /// </summary>
        private void RoundTarget()
        {
            // Digits per nutrient come from fintIngredientTomato, except selenium, which takes
            // fintIngredientAmino.Ceric. The three amino acid targets and the three blood targets
            // are not rounded here.
            fintIngredientTomato fint = new fintIngredientTomato();
            fintIngredientAmino fintAmino = new fintIngredientAmino();
            Target_Calorie = MathService.Round(Target_Calorie, fint.Calorie);
            Target_Moisture = MathService.Round(Target_Moisture, fint.Moisture);
            Target_Protein = MathService.Round(Target_Protein, fint.Protein);
            Target_Fatty = MathService.Round(Target_Fatty, fint.Fat);
            Target_Carbohydrate = MathService.Round(Target_Carbohydrate, fint.Carbohydrate);
            Target_FattyAcidSaturation = MathService.Round(Target_FattyAcidSaturation, fint.FattyAcidSaturation);
            Target_DocosapentaenoicAcidn6 = MathService.Round(Target_DocosapentaenoicAcidn6, fint.n6);
            Target_DocosapentaenoicAcidn3 = MathService.Round(Target_DocosapentaenoicAcidn3, fint.n3);
            Target_Cholestrol = MathService.Round(Target_Cholestrol, fint.Cholestrol);
            Target_DietaryFiberGrosscheckData = MathService.Round(Target_DietaryFiberGrosscheckData, fint.DietaryFiberGross);
            Target_VitaminB1 = MathService.Round(Target_VitaminB1, fint.VitaminB1);
            Target_VitaminB2 = MathService.Round(Target_VitaminB2, fint.VitaminB2);
            Target_Niacin = MathService.Round(Target_Niacin, fint.Niacin);
            Target_NiacinEquivalent = MathService.Round(Target_NiacinEquivalent, fint.NiacinEquivalent);
            Target_VitaminB6 = MathService.Round(Target_VitaminB6, fint.VitaminB6);
            Target_FolicAcid = MathService.Round(Target_FolicAcid, fint.FolicAcid);
            Target_VitaminB12 = MathService.Round(Target_VitaminB12, fint.VitaminB12);
            Target_Biotin = MathService.Round(Target_Biotin, fint.Biotin);
            Target_Chromium = MathService.Round(Target_Chromium, fint.Chromium);
            Target_Molybdenum = MathService.Round(Target_Molybdenum, fint.Molybdenum);
            Target_Iodine = MathService.Round(Target_Iodine, fint.Iodine);
            Target_PantothenicAcid = MathService.Round(Target_PantothenicAcid, fint.PantothenicAcid);
            Target_VitaminC = MathService.Round(Target_VitaminC, fint.VitaminC);
            Target_RetinolEquivalance = MathService.Round(Target_RetinolEquivalance, fint.RetinolEquivalance);
            Target_VitaminE = MathService.Round(Target_VitaminE, fint.VitaminE);
            Target_VitaminD = MathService.Round(Target_VitaminD, fint.VitaminD);
            Target_VitaminK = MathService.Round(Target_VitaminK, fint.VitaminK);
            Target_Magnesium = MathService.Round(Target_Magnesium, fint.Magnesium);
            Target_Calcium = MathService.Round(Target_Calcium, fint.Calcium);
            Target_Phosphorus = MathService.Round(Target_Phosphorus, fint.Phosphorus);
            Target_Manganese = MathService.Round(Target_Manganese, fint.Manganese);
            Target_Iron = MathService.Round(Target_Iron, fint.Iron);
            Target_Copper = MathService.Round(Target_Copper, fint.Copper);
            Target_Zinc = MathService.Round(Target_Zinc, fint.Zinc);
            Target_Ceric = MathService.Round(Target_Ceric, fintAmino.Ceric);
            Target_Sodium = MathService.Round(Target_Sodium, fint.Sodium);
            Target_Potassium = MathService.Round(Target_Potassium, fint.Potassium);
        }

        /// <summary>
        /// Loads saved targets only when TblGet is true. Returns true only if a saved record was
        /// applied.
        /// </summary>
        public bool GetData(bool TblGet)
        {
            // balancedata starts as a new empty object, so it is non-null even when TblGet is
            // false; the TblGet test below is what keeps its empty values from being applied.
            ControlBalanceFlailData balancedata = new ControlBalanceFlailData();

            bool rtn = false;

            #region  前回値

            // Defaults for the Old fields when no saved record is applied: sex 1, everything else
            // 0.
            int Wsex = 1;
            int WAge = 0;
            int WHeight = 0;
            int WWeight = 0;
            int WElaborationKbn = 0;

            #endregion   前回値

            if (TblGet)
            {
                // GetBalanceData takes no argument, so the record it returns is not chosen here by
                // client or history id.
                balancedata = ControlBalanceFlaiDataManager.GetBalanceData();
            }

            // Saved values are used only when TblGet is true and a record was found. rtn then
            // tells SetTarget that fat, carbohydrate and saturated fatty acid targets are in
            // grams.
            if ((balancedata != null) && (TblGet))
            {
                #region  退避

                // Height and weight are cast to int for the Old fields, so 165.8 becomes 165;
                // Target_Height and Target_Weight below keep the fraction.
                OldSex = balancedata.性別;
                OldAge = balancedata.年齢;
                OldHeight = (int)balancedata.身長;
                OldWeight = (int)balancedata.体重;
                OldElaborationKbn = balancedata.労作区分;

                #endregion   退避

                #region  値

                Target_Albumin = balancedata.血清アルブミン;
                Target_Cholesterol = balancedata.血清総コレステロール;
                Target_Hemoglobin = balancedata.血清ヘモグロビン;

                // The record's attributes are kept as Target_ fields alongside its targets.
                Target_Sex = balancedata.性別;
                Target_Age = balancedata.年齢;
                Target_Height = balancedata.身長;
                Target_Weight = balancedata.体重;
                Target_ElaborationKbn = balancedata.労作区分;

                // 目標値00 to 目標値39 map one-to-one onto the targets in the order below. 目標値02 is
                // moisture, which has no grid row.
                Target_Calorie = balancedata.目標値00;
                Target_Protein = balancedata.目標値01;
                Target_Moisture = balancedata.目標値02;
                Target_Valine = balancedata.目標値03;
                Target_Leucine = balancedata.目標値04;
                Target_Isoleucine = balancedata.目標値05;
                Target_Calcium = balancedata.目標値06;
                Target_VitaminD = balancedata.目標値07;
                Target_Fatty = balancedata.目標値08;
                Target_Carbohydrate = balancedata.目標値09;
                Target_FattyAcidSaturation = balancedata.目標値10;
                Target_DocosapentaenoicAcidn6 = balancedata.目標値11;
                Target_DocosapentaenoicAcidn3 = balancedata.目標値12;
                Target_Cholestrol = balancedata.目標値13;
                Target_DietaryFiberGrosscheckData = balancedata.目標値14;
                Target_VitaminB1 = balancedata.目標値15;
                Target_VitaminB2 = balancedata.目標値16;
                Target_Niacin = balancedata.目標値17;
                Target_NiacinEquivalent = balancedata.目標値18;
                Target_VitaminB6 = balancedata.目標値19;
                Target_FolicAcid = balancedata.目標値20;
                Target_VitaminB12 = balancedata.目標値21;
                Target_Biotin = balancedata.目標値22;
                Target_PantothenicAcid = balancedata.目標値23;
                Target_VitaminC = balancedata.目標値24;
                Target_RetinolEquivalance = balancedata.目標値25;
                Target_VitaminE = balancedata.目標値26;
                Target_VitaminK = balancedata.目標値27;
                Target_Magnesium = balancedata.目標値28;
                Target_Phosphorus = balancedata.目標値29;
                Target_Chromium = balancedata.目標値30;
                Target_Molybdenum = balancedata.目標値31;
                Target_Manganese = balancedata.目標値32;
                Target_Iron = balancedata.目標値33;
                Target_Copper = balancedata.目標値34;
                Target_Zinc = balancedata.目標値35;
                Target_Ceric = balancedata.目標値36;
                Target_Iodine = balancedata.目標値37;
                Target_Sodium = balancedata.目標値38;
                Target_Potassium = balancedata.目標値39;
                  

                // rtn is the only signal SetTarget receives that the values came from a saved
                // record rather than the table.
                rtn = true;

                #endregion  値

            }
            else
            {
                // Without a saved record the previous-value fields return to sex 1 and zeros.
                OldSex = Wsex;
                OldAge = WAge;
                OldHeight = WHeight;
                OldWeight = WWeight;
                OldElaborationKbn = WElaborationKbn;
            }
            return rtn;
        }

       
        #endregion 実際の計算

        private void ChartSet()
        {
            double W1, W2;
            int iCount;
            iCount = 1;

            // Only rows 1–37 are handled here; UpdateChart, called at the end, covers every row of
            // the grid.
            for (iCount = 1; iCount <= 37; iCount++)
            {
                W1 = 0;
                W2 = 0;
                // Intake that is missing or not numeric counts as zero. A zero or missing target
                // blanks column 7. UpdateChart, called at the end, rewrites column 7 at one
                // decimal for every row that has a target.
                if (GrdKijyun[iCount, 3] != null)
                {
                    if (IsNumeric(GrdKijyun[iCount, 3].ToString()))
                    {
                        // Parsed only after IsNumeric has accepted the text; cells that fail the
                        // check keep W1 at 0.
                        W1 = double.Parse(GrdKijyun[iCount, 3].ToString());
                    }
                }
                if (GrdKijyun[iCount, 5] != null)
                {
                    if (IsNumeric(GrdKijyun[iCount, 5].ToString()))
                    {
                        W2 = double.Parse(GrdKijyun[iCount, 5].ToString());
                    }
                }

                if (W2 != 0)
                {
                    // Stored with two decimals, so intake 1500 against target 1800 gives 83.33.
                    GrdKijyun.SetData(iCount, 7, MathService.Round(W1 / W2 * 100, 2));
                    if (iCount == 27)
                    {
                        if (W1 / W2 * 100 != 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    GrdKijyun.SetData(iCount, 7, "");
                }
            }
            UpdateChart();
        }


        /// <summary>
        /// charエリア作成
        /// </summary>
        private void UpdateChart()
        {
            string[] ValText;
            int[] ValX;
            int[] ValY;
            string xmlis;

            double dblResult1 = 0.0;
            double dblResult2 = 0.0;
            // Row 0 is the header, so the loop starts at 1 and runs to the last row of GrdKijyun.
            for (int iL = 1; iL < GrdKijyun.Rows.Count; iL++)
            {
                dblResult1 = 0.0;
                dblResult2 = 0.0;
                if (GrdKijyun[iL, 3] != null)
                {
                    // TryParse already stores 0 when parsing fails, so unparsable text counts as
                    // zero intake.
                    if (double.TryParse(GrdKijyun[iL, 3].ToString(), out dblResult1))
                    {
                        dblResult1 = double.Parse(GrdKijyun[iL, 3].ToString());
                    }
                }
                if (GrdKijyun[iL, 5] != null)
                {
                    if (double.TryParse(GrdKijyun[iL, 5].ToString(), out dblResult2))
                    {
                        dblResult2 = double.Parse(GrdKijyun[iL, 5].ToString());
                    }
                }
                if (dblResult2 != 0)
                {

                    // Percent of target to one decimal: intake 45 against target 60 gives 75.0. A
                    // row whose target is zero or not numeric keeps whatever column 7 already
                    // held.
                    GrdKijyun[iL, 7] = RoundOff(dblResult1 / dblResult2 * 100, 1);
                }
            }

            // Counts rows whose mark cell holds exactly "●"; null cells and empty strings are not
            // counted.
            int iMax = 0;
            for (int i1 = 1; i1 < GrdKijyun.Rows.Count; i1++)
            {
                if (GrdKijyun[i1, 1] != null)
                {
                    if (GrdKijyun[i1, 1].ToString() == "●")
                    {
                        iMax = iMax + 1;
                    }
                }
            }
            if (iMax == 0)
            {

                EventArgs e = new EventArgs();

                for (int i1 = 1; i1 < GrdKijyun.Rows.Count; i1++)
                {
                    if (GrdKijyun[i1, 1] != null)
                    {
                        if (GrdKijyun[i1, 1].ToString() == "●")
                        {
                            iMax = iMax + 1;
                        }
                    }
                }
            }

            // The arrays are sized by the number of marked rows counted above.
            ValText = new string[iMax];
            ValX = new int[iMax];
            ValY = new int[iMax];
       
            iMax = 0;

            // [2008/01/17 add]
            for(int i1=1; i1<GrdKijyun.Rows.Count; i1++)
            {
                if (GrdKijyun[i1, 1]!=null)
                {
                    if (GrdKijyun[i1, 1].ToString() == "●")
                    {

                        if (GrdKijyun[i1, 2] != null)
                        {
                            ValText[iMax] = GrdKijyun[i1, 2].ToString();
                            
                            // X positions are 1 to n in the order the marked rows appear from top
                            // to bottom, matching the Value numbers makexml gives the labels.
                            ValX[iMax] = iMax + 1;
                            if (GrdKijyun[i1, 7] != null)
                            {
                                if (GrdKijyun[i1, 7].ToString().Length > 0)
                                {
                                    double WY = 0;
                                    // Parsed with the current culture; column 7 holds the number
                                    // written by RoundOff above or what an earlier pass left
                                    // there.
                                    WY = double.Parse(GrdKijyun[i1, 7].ToString());
                                    // The percentage is truncated rather than rounded, so 149.9
                                    // plots as 149. It is capped at 200 to match the radial axis
                                    // maximum passed to makexml. A marked row with an empty
                                    // percentage plots at 0.
                                    ValY[iMax] = (int)WY;
                                    // A value of 250.6 becomes 250 after truncation and is then
                                    // capped to 200.
                                    if (ValY[iMax] > 200)
                                    {
                                        ValY[iMax] = 200;
                                    }
                                }
                            }
                            iMax = iMax + 1;
                        }
                    }
                }
            }

            // 値を逆順にソート
            SortForChart_Int(ValY);
            // Values and labels are reordered by the same rule, so each label stays beside its own
            // value.
            SortForChart_String(ValText);

            // 200 becomes the radial maximum, which matches the cap applied to each value above.
            xmlis = makexml(ValX, ValY, ValText, 200);

            // The settings that follow are applied after LoadChartFromString builds the chart from
            // the XML, so they take effect over the styles it contained.
            c1Chart1.LoadChartFromString(xmlis);
            // y軸を0から
            c1Chart1.ChartArea.AxisY.Min = 0;

            c1Chart1.ChartArea.AxisX.GridMajor.Color = Color.FromKnownColor(KnownColor.DarkGray);
            c1Chart1.ChartArea.AxisX.ForeColor = Color.FromKnownColor(KnownColor.DimGray);
            c1Chart1.ChartArea.AxisY.GridMajor.Color = Color.FromKnownColor(KnownColor.DarkGray);
            c1Chart1.Style.Border.Color = Color.FromKnownColor(KnownColor.PaleTurquoise);
            c1Chart1.BackColor = Color.FromKnownColor(KnownColor.PaleTurquoise);

        }

        /// <summary>
        /// 基準チャートの描画
        /// </summary>
        private void UpdateKijyunChart()
        {
            string[] labelTexts;
            int[] pointX;
            int[] pointY;
            string rate01 = "", rate02 = "", rate03 = "", rate04 = "", rate05 = "", rate06 = "", rate07 = "";
            string rate08 = "", rate09 = "", rate10 = "", rate11 = "", rate12 = "", rate13 = "", rate14 = "";

            FoodIngredientTomatoManager.GetVariousRate(foodIngredientTomato, foodIngredientFatty,
                ref rate01, ref rate02, ref rate03, ref rate04, ref rate05, ref rate06, ref rate07,
                ref rate08, ref rate09, ref rate10, ref rate11, ref rate12, ref rate13, ref rate14);

            string chartXml;
            double intake = 0.0;
            double target = 0.0;
            int count;

            // 充足率の計算
            for (int row = 1; row < GrdKijyun.Rows.Count; row++)
            {
                intake = 0.0;
                target = 0.0;
                if (GrdKijyun[row, 3] != null)
                {
                    // A failed parse leaves intake at 0, as does a null cell.
                    double.TryParse(GrdKijyun[row, 3].ToString(), out intake);
                }
                if (GrdKijyun[row, 5] != null)
                {
                    double.TryParse(GrdKijyun[row, 5].ToString(), out target);
                }
                // A row whose target is zero or does not parse keeps its previous percentage. Text
                // that does not parse counts as 0 intake.
                if (target != 0)
                {
                    GrdKijyun[row, 7] = RoundOff(intake / target * 100, 1);
                }
            }

            // 選択行数
            count = 0;
            // Counts marked rows with the same test the fill loop uses, so the array lengths match
            // the number of rows written.
            for (int row = 1; row < GrdKijyun.Rows.Count; row++)
            {
                if (GrdKijyun[row, 1] != null && GrdKijyun[row, 1].ToString() == "●")
                {
                    count++;
                }
            }
            if (count == 0)
            {
                EventArgs e = new EventArgs();

                for (int row = 1; row < GrdKijyun.Rows.Count; row++)
                {
                    if (GrdKijyun[row, 1] != null && GrdKijyun[row, 1].ToString() == "●")
                    {
                        count++;
                    }
                }
            }

            // Sized to the marked-row count; with nothing marked the arrays are empty and makexml
            // writes empty lists.
            labelTexts = new string[count];
            pointX = new int[count];
            pointY = new int[count];

            count = 0;
            for (int row = 1; row < GrdKijyun.Rows.Count; row++)
            {
                if (GrdKijyun[row, 1] == null || GrdKijyun[row, 1].ToString() != "●")
                {
                    continue;
                }
                if (GrdKijyun[row, 2] != null)
                {
                    labelTexts[count] = GrdKijyun[row, 2].ToString();
                }
                // X positions run 1 to n in top-to-bottom order, as in UpdateChart.
                pointX[count] = count + 1;
                if (GrdKijyun[row, 7] != null && GrdKijyun[row, 7].ToString().Length > 0)
                {
                    // Parsed with the current culture from the value the percentage loop above
                    // wrote or an older one.
                    double rate = double.Parse(GrdKijyun[row, 7].ToString());
                    // Same truncation and cap at 200 as UpdateChart. A marked row without a name
                    // still gets a point here, with an empty label.
                    pointY[count] = (int)rate;
                    if (pointY[count] > 200)
                    {
                        pointY[count] = 200;
                    }
                }
                count++;
            }

            // 値を逆順にソート
            SortForChart_Int(pointY);
            SortForChart_String(labelTexts);

            // Same radial maximum of 200 as UpdateChart.
            chartXml = makexml(pointX, pointY, labelTexts, 200);

            // The color settings follow the load so they apply on top of the styles in the XML.
            chtKijyunChart.LoadChartFromString(chartXml);
            chtKijyunChart.ChartArea.AxisY.Min = 0;
            chtKijyunChart.ChartArea.AxisX.GridMajor.Color = Color.FromKnownColor(KnownColor.DarkGray);
            chtKijyunChart.ChartArea.AxisX.ForeColor = Color.FromKnownColor(KnownColor.DimGray);
            chtKijyunChart.ChartArea.AxisY.GridMajor.Color = Color.FromKnownColor(KnownColor.DarkGray);
            chtKijyunChart.Style.Border.Color = Color.FromKnownColor(KnownColor.PaleTurquoise);
            chtKijyunChart.BackColor = Color.FromKnownColor(KnownColor.PaleTurquoise);
        }

        /// <summary>
        /// 逆順
        /// </summary>
        /// <param name="Val"></param>
        private void SortForChart_Int(int[] Val)
        {
            // i1 reads from Val and i2 writes into ValTemp; ValTemp is then copied back so the
            // caller's array changes in place.
            int[] ValTemp;
            int i1 = 0;
            int i2 = 0;

            if (Val.Length >= 1)
            {
                // ValTemp has the same length as Val, so every element is placed exactly once.
                ValTemp = new int[Val.Length];
                // Element 0 stays in place and the rest are reversed, so {80, 120, 95, 60} becomes
                // {80, 60, 95, 120}. Labels go through SortForChart_String with the same rule, so
                // each label stays paired with its value while the X values keep 1..n. Arrays of
                // length 0 or 1 come back unchanged.
                ValTemp[i2] = Val[i1];
                i2++;
                i1 = Val.Length - 1;
                for (; i1 > 0; i1--)
                {
                    ValTemp[i2] = Val[i1];
                    i2++;
                }
                i1 = 0;
                // Copying back element by element keeps the caller's array reference, which is why
                // the method returns nothing.
                for (; i1 < Val.Length; i1++)
                {
                    Val[i1] = ValTemp[i1];
                }
            }
        }
        /// <summary>
        /// 逆順
        /// </summary>
        /// <param name="ValText"></param>
        private void SortForChart_String(string[] ValText)
        {
            // Works like SortForChart_Int on strings; null labels are moved like any other
            // element.
            string[] ValTemp;
            int i1 = 0;
            int i2 = 0;

            if (ValText.Length >= 1)
            {
                ValTemp = new string[ValText.Length];
                // Must keep exactly the order rule of SortForChart_Int, or labels and values on
                // the radar no longer match.
                ValTemp[i2] = ValText[i1];
                i2++;
                i1 = ValText.Length - 1;
                for (; i1 > 0; i1--)
                {
                    ValTemp[i2] = ValText[i1];
                    i2++;
                }
                i1 = 0;
                for (; i1 < ValText.Length; i1++)
                {
                    ValText[i1] = ValTemp[i1];
                }
            }
        }

        /// <summary>
        /// Uses NumberStyles.Any with the current culture, so thousands separators, currency
        /// symbols and surrounding whitespace are accepted.
        /// </summary>
        public static bool IsNumeric(string stTarget)
        {
            double dNullable;
            // Returns false for a null or empty string, so ChartSet treats such cells as not
            // numeric and uses 0.
            return double.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out dNullable
                );
        }

        /// <summary>
        /// レーダーチャート用のXMLを作成
        /// </summary>
        private string makexml(int[] ValX, int[] ValY, string[] ValText, int rMax)
        {
            // Builds the whole property-bag document as one string for LoadChartFromString; only
            // the point lists, the label list and rMax change between calls.
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\"?>");
            xml.Append("<Chart2DPropBag Version=\"2.0.20073.17282\">");
            xml.Append("  \t\t<StyleCollection> ");
            // Fixed style entries for plot area, axes, legend, header and footer; the plot area
            // background is BlanchedAlmond.
            xml.Append("      <NamedStyle Name=\"PlotArea\" ParentName=\"Area\" StyleData=\"GradientStyle=None;Border=None,Black,1;HatchStyle=None;BackColor=BlanchedAlmond;ForeColor=Black;\" /> ");
            xml.Append("      <NamedStyle Name=\"Control.default\" ParentName=\"\" StyleData=\"Border=None,Transparent,1;ForeColor=ControlText;BackColor=Control;\" /> ");
            xml.Append("      <NamedStyle Name=\"Area\" ParentName=\"Area.default\" StyleData=\"GradientStyle=None;Border=Solid,ControlDark,1;BackColor=Window;HatchStyle=None;BackColor2=;Opaque=True;Rounding=10 10 10 10;\" /> ");
            xml.Append("      <NamedStyle Name=\"AxisY2\" ParentName=\"Area\" StyleData=\"Rotation=Rotate90;AlignVert=Center;AlignHorz=Far;\" /> ");
            xml.Append("      <NamedStyle Name=\"Legend.default\" ParentName=\"Control\" StyleData=\"Wrap=False;Border=None,Transparent,1;AlignVert=Top;\" /> ");
            xml.Append("      <NamedStyle Name=\"LabelStyleDefault.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;BackColor=Transparent;\" /> ");
            xml.Append("      <NamedStyle Name=\"Footer\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /> ");
            xml.Append("      <NamedStyle Name=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;AlignVert=Top;\" /> ");
            xml.Append("      <NamedStyle Name=\"Header\" ParentName=\"Control\" StyleData=\"Border=None,Transparent,1;\" /> ");
            // The AxisY style uses a transparent fore color, so its text does not show.
            xml.Append("      <NamedStyle Name=\"AxisY\" ParentName=\"Area\" StyleData=\"ForeColor=Transparent;Rotation=Rotate270;AlignVert=Center;Font=MS UI Gothic, 8.25pt;AlignHorz=Near;\" /> ");
            xml.Append("      <NamedStyle Name=\"AxisX\" ParentName=\"Area\" StyleData=\"Rotation=Rotate0;AlignVert=Bottom;ForeColor=DarkGray;AlignHorz=Center;\" /> ");
            xml.Append("      <NamedStyle Name=\"Control\" ParentName=\"Control.default\" StyleData=\"Border=None,White,1;ForeColor=Black;BackColor=White;\" /> ");
            xml.Append("      <NamedStyle Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" /> ");
            xml.Append("      <NamedStyle Name=\"Legend\" ParentName=\"Legend.default\" /> ");
            xml.Append("\t\t</StyleCollection> ");
            xml.Append("  <ChartGroupsCollection>\t");
            // A single radar series. Group2 carries no data.
            xml.Append("    <ChartGroup Name=\"Group1\" ChartType=\"Radar\" Use3D=\"False\">");
            xml.Append("      <DataSerializer DefaultSet=\"True\">");
            xml.Append("        <DataSeriesCollection>\t\t");
            xml.Append("          <DataSeriesSerializer>\t");
            // Line and dot symbol style for the only series.
            xml.Append("            <LineStyle Color=\"SlateBlue\" />");
            xml.Append("            <SymbolStyle Size=\"3\" Color=\"Fuchsia\" Shape=\"Dot\" />");
            xml.Append("            <SeriesLabel>series 0</SeriesLabel>");
            xml.Append("            <X>");
            // X and Y are written as ';'-separated lists, for example "1;2;3". With nothing marked
            // both lists stay empty.
            for (int i = 0; i < ValX.Length; i++)
            {
                // Values are appended with default integer formatting, with no separator after the
                // last one.
                xml.Append(ValX[i]);
                if (i < ValX.Length - 1)
                {
                    xml.Append(";");
                }
            }
            xml.Append("            </X>");
            xml.Append("            <Y>");
            for (int i = 0; i < ValY.Length; i++)
            {
                xml.Append(ValY[i]);
                if (i < ValY.Length - 1)
                {
                    xml.Append(";");
                }
            }
            xml.Append("            </Y>");
            // Fixed data type list for the series, written the same on every call.
            xml.Append("            <DataTypes>Single;Single;Double;Double;Double</DataTypes>\t");
            xml.Append("            <FillStyle />\t");
            xml.Append("            <Histogram />\t");
            xml.Append("          </DataSeriesSerializer>");
            xml.Append("        </DataSeriesCollection>\t");
            xml.Append("        <Highlight />\t");
            xml.Append("      </DataSerializer>\t");
            xml.Append("    </ChartGroup>\t");
            xml.Append("    <ChartGroup Name=\"Group2\">");
            xml.Append("      <DataSerializer>\t");
            xml.Append("        <Highlight />\t");
            xml.Append("      </DataSerializer>\t");
            xml.Append("    </ChartGroup>\t");
            xml.Append("  </ChartGroupsCollection>\t");
            // Header, footer and legend are all hidden, leaving only the plot.
            xml.Append("  <Header Compass=\"North\" Visible=\"False\" />");
            xml.Append("  <Footer Compass=\"South\" Visible=\"False\" />");
            xml.Append("  <Legend Compass=\"East\" Visible=\"False\" />");
            xml.Append("  <ChartArea LocationDefault=\"-1, -1\" SizeDefault=\"-1, -1\">");
            xml.Append("    <Margin />\t");
            xml.Append("  </ChartArea>\t");
            xml.Append("  <Axes>\t");
            // The South axis shows the item names through ValueLabels, one label per X value.
            xml.Append("    <Axis Max=\"5\" Min=\"1\" AnnoFormat=\"NumericManual\" UnitMajor=\"72\" UnitMinor=\"36\" AutoMajor=\"False\" AutoMinor=\"False\" AutoMax=\"True\" AutoMin=\"True\" AnnoMethod=\"ValueLabels\" Compass=\"South\">");
            xml.Append("      <GridMajor Visible=\"True\" Spacing=\"72\">");
            xml.Append("        <Color>Silver</Color>\t");
            xml.Append("        <Pattern>Solid</Pattern>\t");
            xml.Append("      </GridMajor>\t");
            xml.Append("      <ValueLabels>");
            for (int i = 0; i < ValText.Length; i++)
            {
                // Label text goes into the attribute as-is, so item names must not contain &, < or
                // double quotes or the property bag will not load. Labels are numbered from 1 to
                // match the X values.
                xml.Append("        <ValueLabel Text=\"").Append(ValText[i]).Append("\" Value=\"").Append(i + 1).Append("\" />");
            }
            xml.Append("      </ValueLabels>\t");
            xml.Append("    </Axis>\t");
            // The radial axis runs from 0 to rMax with a major ring every 100. With rMax 200 the
            // rings sit at 100 %, where the target is met, and at 200 %. The callers cap Y at 200
            // so points stay inside the axis.
            xml.Append("    <Axis Max=\"").Append(rMax).Append("\" Min=\"0\" UnitMajor=\"5\" UnitMinor=\"2.5\" AutoMajor=\"False\" AutoMinor=\"False\" AutoMax=\"False\" AutoMin=\"False\" Compass=\"West\">");
            xml.Append("      <GridMajor Visible=\"True\" Spacing=\"100\" AutoSpace=\"False\">");
            xml.Append("        <Color>DarkGray</Color>\t");
            xml.Append("        <Pattern>Solid</Pattern>\t");
            xml.Append("      </GridMajor>\t");
            xml.Append("      <GridMinor>\t");
            xml.Append("        <Color>Transparent</Color>\t");
            xml.Append("      </GridMinor>\t\t");
            xml.Append("    </Axis>\t");
            // The East axis is left on automatic settings and receives no data.
            xml.Append("    <Axis Max=\"0\" Min=\"0\" UnitMajor=\"0\" UnitMinor=\"0\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\" />");
            xml.Append("  </Axes>\t");
            xml.Append("  <AutoLabelArrangement />\t");
            xml.Append("</Chart2DPropBag>\t");
            return xml.ToString();
        }

        /// <summary>
        /// Builds a temporary general record from the energy, protein, fat and carbohydrate
        /// targets, with fat and carbohydrate turned from percent of energy into grams as in
        /// SetTarget, and asks GetVariousRate for rate strings. The three PFC strings become
        /// percentages of rate08, rate09 and rate10 in ValY[0] to ValY[2], and rMax becomes the
        /// largest of 100 and those three. ValY needs at least three elements.
        /// </summary>
        private void ConvertToRate(double Protein, double Fat, double Carbohydrate, double[] ValY,ref double rMax,
            string PFC_P, string PFC_F, string PFC_C)
        {
            FoodIngredientTomato WFIT = new FoodIngredientTomato();
            FoodIngredientFatty WFIF = new FoodIngredientFatty();
            WFIT.Calorie = Target_Calorie;
            WFIT.Protein = Target_Protein;
            WFIT.Fat = MathService.Round((Target_Calorie * Target_Fatty) / 9 / 100, 1);
            WFIT.Carbohydrate = MathService.Round((Target_Calorie * Target_Carbohydrate) / 4 / 100, 1);

            string rate01 = "", rate02 = "", rate03 = "", rate04 = "", rate05 = "", rate06 = "", rate07 = "";
            string rate08 = "", rate09 = "", rate10 = "", rate11 = "", rate12 = "", rate13 = "", rate14 = "";

            FoodIngredientTomatoManager.GetVariousRate(WFIT, WFIF,
                ref rate01, ref rate02, ref rate03, ref rate04, ref rate05, ref rate06, ref rate07,
                ref rate08, ref rate09, ref rate10, ref rate11, ref rate12, ref rate13, ref rate14);

                        if (PFC_P.Trim().Length != 0)
                        {
                            ValY[0] = Convert.ToDouble(PFC_P);
                            if (rate08.Trim().Length != 0)
                            {
                                ValY[0] = ValY[0] / Convert.ToDouble(rate08) * 100;
                            }
                            else
                            {
                                ValY[0] = 0;
                            }
                        }
                        else
                            ValY[0] = 0;
                        if (PFC_F.Trim().Length != 0)
                        {
                            ValY[1] = Convert.ToDouble(PFC_F);
                            if (rate08.Trim().Length != 0)
                            {
                                ValY[1] = ValY[1] / Convert.ToDouble(rate09) * 100;
                            }
                            else
                            {
                                ValY[1] = 0;
                            }

                        }
                        else
                            ValY[1] = 0;
                        if (PFC_C.Trim().Length != 0)
                        {
                            ValY[2] = Convert.ToDouble(PFC_C);
                            if (rate08.Trim().Length != 0)
                            {
                                ValY[2] = ValY[2] / Convert.ToDouble(rate10) * 100;
                            }
                            else
                            {
                                ValY[2] = 0;
                            }

                        }
                        else
                            ValY[2] = 0;

                        // 上限値を求める
                        rMax = 100;
                        // rMax starts at 100 and rises to the largest value, so {75, 130, 90}
                        // gives 130 and {40, 50, 60} keeps 100.
                        if (rMax < ValY[0])
                        {
                            rMax = ValY[0];
                        }
                        if (rMax < ValY[1])
                        {
                            rMax = ValY[1];
                        }
                        if (rMax < ValY[2])
                        {
                            rMax = ValY[2];
                        }


        }
      
        /// <summary>
        /// Targets as last read from c1FlexGrid1 column 5 by getTargetMokuhyou. setTargetYakusoku
        /// writes them back to the grid and getMokuhyouData copies them into the current day's
        /// slot.
        /// </summary>
        private double mokuAlbumin = 0.0;
        private double mokuCholesterol = 0.0;
        private double mokuHemoglobin = 0.0;
        private double mokuCalorie = 0.0;
        private double mokuProtein = 0.0;
        private double mokuValine = 0.0;
        private double mokuLeucine = 0.0;
        private double mokuIsoleucine = 0.0;
        private double mokuCalcium = 0.0;
        private double mokuVitaminD = 0.0;
        private double mokuFatty = 0.0;
        private double mokuCarbohydrate = 0.0;
        private double mokuFattyAcidSaturation = 0.0;
        private double mokuDocosapentaenoicAcidn6 = 0.0;
        private double mokuDocosapentaenoicAcidn3 = 0.0;
        private double mokuCholestrol = 0.0;
        private double mokuDietaryFiberGrosscheckData = 0.0;
        private double mokuVitaminB1 = 0.0;
        private double mokuVitaminB2 = 0.0;
        private double mokuNiacin = 0.0;
        private double mokuNiacinEquivalent = 0.0;
        private double mokuVitaminB6 = 0.0;
        private double mokuFolicAcid = 0.0;
        private double mokuVitaminB12 = 0.0;
        private double mokuBiotin = 0.0;
        private double mokuChromium = 0.0;
        private double mokuMolybdenum = 0.0;
        private double mokuIodine = 0.0;
        private double mokuPantothenicAcid = 0.0;
        private double mokuVitaminC = 0.0;
        private double mokuRetinolEquivalance = 0.0;
        private double mokuVitaminE = 0.0;
        private double mokuVitaminK = 0.0;
        private double mokuMagnesium = 0.0;
        private double mokuPhosphorus = 0.0;
        private double mokuManganese = 0.0;
        private double mokuIron = 0.0;
        private double mokuCopper = 0.0;
        private double mokuZinc = 0.0;
        private double mokuCeric = 0.0;
        private double mokuSodium = 0.0;
        private double mokuPotassium = 0.0;
        private bool mokuEdit = false;
        private bool mokuEditFat = false;
        private bool mokuEditCarbohydrate = false;
        private bool mokuEditFattyAcidSaturation = false;

        /// <summary>
        /// 画面の目標値を取得
        /// </summary>
        public void getTargetMokuhyou()
        {
            // Reads column 5 of c1FlexGrid1, rows 1–5 and 9–42. Empty cells come back as 0.
            c1FlexGrid1.Refresh();
            // Rows 6–8 are not read, so mokuValine, mokuLeucine and mokuIsoleucine are not updated
            // by this method.
            mokuAlbumin = GetTargetCell(1);                    // 血清アルブミン目標値
            mokuCholesterol = GetTargetCell(2);                // 血清総コレステロール目標値
            mokuHemoglobin = GetTargetCell(3);                 // 血清ヘモグロビン目標値
            mokuCalorie = GetTargetCell(4);                    // エネルギー目標値
            mokuProtein = GetTargetCell(5);                    // たんぱく質目標値
            mokuCalcium = GetTargetCell(9);                    // カルシウム目標値
            mokuVitaminD = GetTargetCell(10);                  // ビタミンD目標値
            mokuFatty = GetTargetCell(11);                     // 脂質目標値
            mokuCarbohydrate = GetTargetCell(12);              // 炭水化物目標値
            mokuFattyAcidSaturation = GetTargetCell(13);       // 飽和脂肪酸目標値
            mokuDocosapentaenoicAcidn6 = GetTargetCell(14);
            mokuDocosapentaenoicAcidn3 = GetTargetCell(15);
            mokuCholestrol = GetTargetCell(16);
            mokuDietaryFiberGrosscheckData = GetTargetCell(17);
            mokuVitaminB1 = GetTargetCell(18);
            mokuVitaminB2 = GetTargetCell(19);
            mokuNiacin = GetTargetCell(20);
            mokuNiacinEquivalent = GetTargetCell(21);
            mokuVitaminB6 = GetTargetCell(22);
            mokuFolicAcid = GetTargetCell(23);
            mokuVitaminB12 = GetTargetCell(24);
            mokuBiotin = GetTargetCell(25);
            mokuPantothenicAcid = GetTargetCell(26);
            mokuVitaminC = GetTargetCell(27);
            mokuRetinolEquivalance = GetTargetCell(28);
            mokuVitaminE = GetTargetCell(29);
            mokuVitaminK = GetTargetCell(30);
            mokuMagnesium = GetTargetCell(31);
            mokuPhosphorus = GetTargetCell(32);
            mokuChromium = GetTargetCell(33);
            mokuMolybdenum = GetTargetCell(34);
            mokuManganese = GetTargetCell(35);
            mokuIron = GetTargetCell(36);
            mokuCopper = GetTargetCell(37);
            mokuZinc = GetTargetCell(38);
            mokuCeric = GetTargetCell(39);
            mokuIodine = GetTargetCell(40);
            mokuSodium = GetTargetCell(41);
            mokuPotassium = GetTargetCell(42);
        }

        /// <summary>
        /// Reads column 5 of c1FlexGrid1, the target column; turning the text into a number is left
        /// to NMService.ConvertToDouble.
        /// </summary>
        private double GetTargetCell(int row)
        {
            // A null cell reads as 0.
            object value = c1FlexGrid1.GetData(row, 5);
            return (value == null) ? 0.0 : NMService.ConvertToDouble(value.ToString());
        }

        /// <summary>
        /// Compared with the Age field by CalicurateTargetBMI to pick an index into ArrEnergyLevel;
        /// three entries give three bands.
        /// </summary>
        private double[] ArrAgeFrom = new double[3];
        /// <summary>
        /// A pair of values, one for men and one for women.
        /// </summary>
        struct strNutritionLevel
        {
            public double Value_Male;
            public double Value_Female;
        }
        /// <summary>
        /// One energy figure per Rousa value 1 to 3 for each sex, as read by CalicurateTargetBMI.
        /// </summary>
        struct strEnergyLevel
        {
            public int Rousa1_Male;
            public int Rousa1_Female;
            public int Rousa2_Male;
            public int Rousa2_Female;
            public int Rousa3_Male;
            public int Rousa3_Female;
        }
        private strNutritionLevel[] NutritionLevel_VitaminA = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminD = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminE = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminK = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminB1 = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminB2 = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Niacin = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_NiacinEquivalent = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminB6 = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_FolicAcid = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminB12 = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Biotin = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Chromium = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Molybdenum = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Iodine = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_PantothenicAcid = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_VitaminC = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Calcium = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Iron = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Phosphorus = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Magnesium = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Potassium = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Copper = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Manganese = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Ceric = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Zinc = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Chrome = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Sodium = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Carbohydrate = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_DietaryFiberGrosscheckData = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_FattyAcidSaturation = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Cholestrol = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_RetinolEquivalance = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Protein = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Fatty = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_DocosapentaenoicAcidn6 = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_DocosapentaenoicAcidn3 = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Valine = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Leucine = new strNutritionLevel[3];
        private strNutritionLevel[] NutritionLevel_Isoleucine = new strNutritionLevel[3];
        /// <summary>
        /// Indexed by the band k chosen in CalicurateTargetBMI.
        /// </summary>
        private strEnergyLevel[] ArrEnergyLevel = new strEnergyLevel[3];
        private strNutritionLevel[] ArrNutritionLevel = new strNutritionLevel[3];

        /// <summary>
        /// The parameters Sex, Age and Rousa hide the fields of the same names, so this overload
        /// looks up the table with its arguments while the parameterless overload reads the fields.
        /// An age below 75 selects band 0 and 75 or older selects band 1; 74 gives 0 and 75 gives
        /// 1. The result goes to GrdKijyun column 5 through setTarget.
        /// </summary>
        private void CalicurateTarget(int Sex,int Age,int Rousa)
        {
            int i = 0;

            if (Age < 75)
            {
                i = 0;
            }
            else
            {
                i = 1;
            }

            FlailTargetDataManager fltd = new FlailTargetDataManager();

            FlailTargetData data = new FlailTargetData();

            // Looks up with the arguments, so callers can pass GSex, GAge and GRousa without
            // touching the Sex, Age and Rousa fields.
            data = FlailTargetDataManager.GetItem(Sex, i, Rousa);

            Target_Albumin = data.Albumin;
            Target_Cholesterol = data.ACholesterol;
            Target_Hemoglobin = data.AHemoglobin;

            Target_Calorie = data.Calorie;
            Target_Protein = data.Protein;
            Target_Valine = data.Valine;
            Target_Leucine = data.Leucine;
            Target_Isoleucine = data.Isoleucin;
            Target_Calcium = data.Calcium;
            Target_VitaminD = data.VitaminD;

            Target_Moisture = data.Moisture;
            Target_Fatty = data.Fat;
            Target_Carbohydrate = data.Carbohydrate;
            Target_FattyAcidSaturation = data.FattyAcidSaturation;

            Target_DocosapentaenoicAcidn6 = data.DocosapentaenoicAcidn6;
            Target_DocosapentaenoicAcidn3 = data.DocosapentaenoicAcidn3;
            Target_Cholestrol = data.Cholestrol;
            Target_DietaryFiberGrosscheckData = data.DietaryFiberGross;
            Target_VitaminB1 = data.VitaminB1;
            Target_VitaminB2 = data.VitaminB2;
            Target_Niacin = data.Niacin;
            Target_NiacinEquivalent = data.NiacinEquivalent;
            Target_VitaminB6 = data.VitaminB6;
            Target_FolicAcid = data.FolicAcid;

            Target_VitaminB12 = data.VitaminB12;
            Target_Biotin = data.Piochin;
            Target_Chromium = data.Chromium;
            Target_Molybdenum = data.Moriputen;

            Target_Iodine = data.Iodine;
            Target_PantothenicAcid = data.PantothenicAcid;
            Target_VitaminC = data.VitaminC;
            Target_RetinolEquivalance = data.RetinolEquivalance;
            Target_VitaminE = data.VitaminE;
            Target_VitaminK = data.VitaminK;
            Target_Magnesium = data.Magnesium;
            Target_Phosphorus = data.Phosphorus;
            Target_Manganese = data.Manganese;

            Target_Iron = data.Iron;
            Target_Copper = data.Copper;
            Target_Zinc = data.Zinc;
            Target_Ceric = data.Selenium;
            Target_Sodium = data.Sodium;
            Target_Potassium = data.Potassium;

            // Unlike the parameterless overload, this one does not call ChartSet, so column 7 and
            // the chart change only when a later UpdateChart or ChartSet runs.
            setTarget();
        }
        
        public void setTarget()
        {
            // Blood targets are rounded to one decimal to match the intake text, which
            // SetfoodTomatoIngredient formats with "0.0".
            GrdKijyun.SetData(1, 5,RoundOff( Target_Albumin,1));
            GrdKijyun.SetData(2, 5, RoundOff(Target_Cholesterol,1));
            GrdKijyun.SetData(3, 5, RoundOff(Target_Hemoglobin,1));
            // Rows 1–42 of column 5 follow the same row order as the intake written by
            // SetfoodTomatoIngredient, so column 7 compares like with like. Energy is rounded to
            // whole kcal. Saturated fatty acid, the n-6 row, B1, B2, B6, manganese and copper keep
            // two decimals, and the rest keep one.
            GrdKijyun.SetData(4, 5, RoundOff(Target_Calorie,0));
            GrdKijyun.SetData(5, 5, RoundOff(Target_Protein,1));
            GrdKijyun.SetData(6, 5, RoundOff(Target_Valine,1));
            GrdKijyun.SetData(7, 5, RoundOff(Target_Leucine,1));
            GrdKijyun.SetData(8, 5, RoundOff(Target_Isoleucine,1));
            GrdKijyun.SetData(11, 5, RoundOff(Target_Fatty,1));
            GrdKijyun.SetData(12, 5, RoundOff(Target_Carbohydrate,1));

            GrdKijyun.SetData(9, 5, RoundOff(Target_Calcium,1));
             GrdKijyun.SetData(10, 5, RoundOff(Target_VitaminD, 1));
            GrdKijyun.SetData(13, 5, RoundOff(Target_FattyAcidSaturation, 2));
            GrdKijyun.SetData(14, 5, RoundOff(Target_DocosapentaenoicAcidn6, 2));
            GrdKijyun.SetData(15, 5, RoundOff(Target_DocosapentaenoicAcidn3, 1));

            // Cholesterol is rounded to whole units, while the other rows below keep one or two
            // decimals.
            GrdKijyun.SetData(16, 5, RoundOff(Target_Cholestrol, 0));
            GrdKijyun.SetData(17, 5, RoundOff(Target_DietaryFiberGrosscheckData, 1));
            GrdKijyun.SetData(18, 5, RoundOff(Target_VitaminB1, 2));
            GrdKijyun.SetData(19, 5, RoundOff(Target_VitaminB2, 2));
            GrdKijyun.SetData(20, 5, RoundOff(Target_Niacin, 1));
            GrdKijyun.SetData(21, 5, RoundOff(Target_NiacinEquivalent, 1));
            GrdKijyun.SetData(22, 5, RoundOff(Target_VitaminB6, 2));
            GrdKijyun.SetData(23, 5, RoundOff(Target_FolicAcid, 1));
            GrdKijyun.SetData(24, 5, RoundOff(Target_VitaminB12, 1));
            GrdKijyun.SetData(25, 5, RoundOff(Target_Biotin, 1));
            GrdKijyun.SetData(26, 5, RoundOff(Target_PantothenicAcid, 1));
            GrdKijyun.SetData(27, 5, RoundOff(Target_VitaminC, 1));
            GrdKijyun.SetData(28, 5, RoundOff(Target_RetinolEquivalance, 1));
            GrdKijyun.SetData(29, 5, RoundOff(Target_VitaminE, 1));
            GrdKijyun.SetData(30, 5, RoundOff(Target_VitaminK, 1));
            GrdKijyun.SetData(31, 5, RoundOff(Target_Magnesium, 1));
            GrdKijyun.SetData(32, 5, RoundOff(Target_Phosphorus, 1));
            GrdKijyun.SetData(33, 5, RoundOff(Target_Chromium, 1));
            GrdKijyun.SetData(34, 5, RoundOff(Target_Molybdenum, 1));
            GrdKijyun.SetData(35, 5, RoundOff(Target_Manganese, 2));
            GrdKijyun.SetData(36, 5, RoundOff(Target_Iron, 1));
            GrdKijyun.SetData(37, 5, RoundOff(Target_Copper, 2));
            GrdKijyun.SetData(38, 5, RoundOff(Target_Zinc, 1));
            GrdKijyun.SetData(39, 5, RoundOff(Target_Ceric, 1));
            GrdKijyun.SetData(40, 5, RoundOff(Target_Iodine, 1));
            GrdKijyun.SetData(41, 5, RoundOff(Target_Sodium, 1));
            GrdKijyun.SetData(42, 5, RoundOff(Target_Potassium, 1));
            
        }
        #endregion ターゲット値の制御

        private void DisplayButton()
        {
            // Plain color for days without a menu and pink for days that have one.
            System.Drawing.Color WTODAY = System.Drawing.Color.FromArgb(192, 192, 255);    // 青
            // WTODAY is the plain color and WCHANGE the tint for days that have a menu.
            System.Drawing.Color WCHANGE = System.Drawing.Color.FromArgb(251, 185, 195);

            // Every button is reset to the plain color and enabled first, so a day that no longer
            // has a menu loses its tint.
            btnDate0.BackColor = WTODAY;
            btnDate1.BackColor = WTODAY;
            btnDate2.BackColor = WTODAY;
            btnDate3.BackColor = WTODAY;
            btnDate4.BackColor = WTODAY;
            btnDate5.BackColor = WTODAY;

            btnDate0.Enabled = true;
            btnDate1.Enabled = true;
            btnDate2.Enabled = true;
            btnDate3.Enabled = true;
            btnDate4.Enabled = true;
            btnDate5.Enabled = true;

            // The first day's menu also tints the all-days button; every other day tints only its
            // own button.
            if (m_DayMenuID[0] > 0)
            {
                // Both the all-days button and the day 1 button take the tint.
                btnDate0.BackColor = WCHANGE;
                btnDate1.BackColor = WCHANGE;
            }
            // Index n tints button n + 1, since m_DayMenuID[0] belongs to day 1.
            if (m_DayMenuID[1] > 0)
            {
                btnDate2.BackColor = WCHANGE;
            }
            if (m_DayMenuID[2] > 0)
            {
                btnDate3.BackColor = WCHANGE;
            }
            if (m_DayMenuID[3] > 0)
            {
                btnDate4.BackColor = WCHANGE;
            }
            if (m_DayMenuID[4] > 0)
            {
                btnDate5.BackColor = WCHANGE;
            }
        }

        /// <summary>
        /// Either date change reloads the history for the whole range shown.
        /// </summary>
        private void dayDateFrom_ValueChanged(object sender, EventArgs e)
        {
            // The range is passed as the two controls hold it; the dates are not put in order
            // first.
            SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
        }

        private void dayDateTo_ValueChanged(object sender, EventArgs e)
        {
            SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
        }

        /// <summary>
        /// The all-days button reloads the history grid too and, unlike the day buttons, stays
        /// enabled afterwards.
        /// </summary>
        private void btnDate0_Click(object sender, EventArgs e)
        {
            SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
           // The all-days view reloads the saved record with click set to true. That saves the
           // current day's marks before the targets are recalculated; SetDataBalance also resets
           // m_DayId to 0.
           SetDataBalance(true,false);
            m_DayId = 0;
        }
        private void btnDate1_Click(object sender, EventArgs e)
        {
            // Only the all-days and day 1 buttons reload the blood history; days 2–5 leave the
            // history grid as it is.
            SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
            // m_DayMenuID is indexed from 0, so day 1 is index 0. m_DayId counts days from 1 and
            // uses 0 for the all-days view.
            SetDataBalance(m_DayMenuID[0], 1);
            // m_DayId changes only after SetDataBalance. That method first saves the marks and
            // targets still on screen into slot m_DayId, so setting the new day first would store
            // the old day's values under the new day's slot.
            m_DayId = 1;
            // The button is disabled only after SetDataBalance returns. SetDataBalance ends in
            // DisplayButton, which enables all six buttons again, so moving this line above the
            // call would leave the pressed button enabled.
            btnDate1.Enabled = false;
        }

        private void btnDate2_Click(object sender, EventArgs e)
        {
            // Day 2 uses m_DayMenuID[1]; the same offset of one holds for days 3 to 5.
            SetDataBalance(m_DayMenuID[1], 2);
            m_DayId = 2;
            btnDate2.Enabled = false;
        }
        private void btnDate3_Click(object sender, EventArgs e)
        {
            SetDataBalance(m_DayMenuID[2], 3);
            m_DayId = 3;
            btnDate3.Enabled = false;
        }
        private void btnDate4_Click(object sender, EventArgs e)
        {
            SetDataBalance(m_DayMenuID[3], 4);
            m_DayId = 4;
            btnDate4.Enabled = false;
        }
        private void btnDate5_Click(object sender, EventArgs e)
        {
            SetDataBalance(m_DayMenuID[4], 5);
            m_DayId = 5;
            btnDate5.Enabled = false;
        }

        /// <summary>
        /// 履歴データから成分、年齢、性別等を設定（全体表示）
        /// </summary>
        /// <param name="click">ボタン押下か</param>
        /// <param name="AllSet">目標値を全て設定するか</param>
        private void SetDataBalance(bool click, bool AllSet)
        {
            // Empty records passed by ref; GetIngredient fills or replaces them when a history
            // record exists, and otherwise they go unused.
            FoodIngredientAmino aminoIngredient = new FoodIngredientAmino();	// アミノ酸
            FoodIngredientFatty fattyIngredient = new FoodIngredientFatty();	// 脂肪酸
            FoodIngredientTomato tomatoIngredient = new FoodIngredientTomato();	// 成分
            FoodIngredientCar carIngredient = new FoodIngredientCar();		// カロテン

            // A history id above 0 means a saved record exists to read intake and attributes from.
            if (m_PersonalHistoryID > 0)
            {
                int rAge;												// 年齢
                int rousa;												// 労作区分
                int sex;												// 性別
                int pregnant;
                double albumin;
                double cholesterol;
                double hemoglobin;

                // m_DayMenuID is replaced by the array returned through the out parameter, not
                // filled in place.
                InfoIntakeDataManager.GetIngredient(m_PersonalHistoryID,
                    ref aminoIngredient, ref fattyIngredient, ref tomatoIngredient, ref carIngredient,
                    out m_DayMenuID, out rAge, out rousa, out sex, out pregnant,
                    out albumin, out cholesterol, out hemoglobin);

                // Age and activity level are assigned before GSex because the GSex setter
                // recalculates targets from the current GAge. Reversing the order would look up
                // the age band of the previous record.
                GAge = rAge;
                // GRousa keeps only 1–3 and stores 0 for anything else.
                GRousa = rousa;
                GSex = sex;
                // Blood values are stored before SetfoodTomatoIngredient runs, because that method
                // copies them into rows 1–3 of column 3.
                GAlbumin = albumin;
                GCholesterol = cholesterol;
                GHemoglobin = hemoglobin;

                // Each of these assignments redraws a chart, so the chart is drawn several times
                // during one reload.
                this.foodAminoIngredient = aminoIngredient;
                // The general record is set before the fatty-acid record, so FattyCalculation can
                // fall back to it and its n-6 and n-3 totals end up in c1FlexGrid1 rows 14 and 15.
                this.SetfoodTomatoIngredient(tomatoIngredient, fattyIngredient);
                this.foodFattyIngredient = fattyIngredient;
                this.foodCarIngredient = carIngredient;
            }
            else
            {
                // Without a history record every day gets -1. DisplayButton tints only days with
                // an id above 0, so all buttons keep the plain color.
                m_DayMenuID[0] = -1;
                m_DayMenuID[1] = -1;
                m_DayMenuID[2] = -1;
                m_DayMenuID[3] = -1;
                m_DayMenuID[4] = -1;
            }

            // Before any recalculation, the marks on screen are saved into slot m_DayId. The
            // default ten marks are then restored and the targets on screen are read back into the
            // moku fields.
            if (click)
            {
                bool[] WSelect = new bool[Num + 1];
                WSelect = GetSelect();
                getSelectData(WSelect);
                // Marks return to the ten defaults after the old ones are saved.
                setSelectData(0);
                getTargetMokuhyou();
            }

            // Set to 0 again by BalanseDsp(0) at the end, so it holds 0 throughout.
            ActevDayId = 0;

            if (click)
            {
                // Targets in GrdKijyun are recalculated for the record's sex, age band and
                // activity level.
                CalicurateTarget(gSex, GAge, GRousa);
                setMokuhyouData(0);
            }
            else
            {
                setSelectData(0);
                // GSex returns gSex, so this uses the same sex as the click branch.
                CalicurateTarget(GSex, GAge, GRousa);
                // AllSetMokuhyou replaces the whole pMokuhyouData array.
                if (AllSet)
                {
                    // Runs after the targets are recalculated, and replaces pMokuhyouData before
                    // setMokuhyouData is called.
                    AllSetMokuhyou(m_PersonalHistoryID);
                    setMokuhyouData(0);
                }
                setMokuhyouData(0);
            }

            // The all-days slot becomes current, so the next day switch saves into slot 0.
            m_DayId = 0;
            // Writes the moku targets to c1FlexGrid1 column 5, refills its column 7 and redraws
            // c1Chart1.
            BalanseDsp(0);
            // Runs last so the button colors reflect the m_DayMenuID just loaded or reset.
            DisplayButton();
        }

        /// <summary>
        /// HistryId goes to GetMokuhyouData while GetIngredient reads m_PersonalHistoryID;
        /// SetDataBalance passes m_PersonalHistoryID as the argument, so both refer to the same
        /// record there.
        /// </summary>
        public void AllSetMokuhyou(int HistryId)
        {
            // PersonalBalanse is disposed when the block ends, including when GetMokuhyouData
            // throws.
            using (PersonalBalanse ind = new PersonalBalanse())
            {
                int rAge;												// 年齢
                int rousa;												// 労作区分[1:軽い/2:普通/3:重い]
                int Sex;												// 性別
                int Pregnant;

                // This overload returns only the attributes, age, Rousa, sex and the pregnant
                // value, without any ingredient records.
                InfoIntakeDataManager.GetIngredient(m_PersonalHistoryID, out rAge, out rousa, out   Sex, out Pregnant);
                // The attributes are set on ind before GetMokuhyouData is called.
                ind.Age = rAge;
                ind.Sex = Sex;
                ind.Rousa = rousa;
                ind.Pregnant = Pregnant;

                // The six slots built in the constructor are dropped. Any caller still holding the
                // old MokuhyouData array keeps the old objects.
                pMokuhyouData = ind.GetMokuhyouData(HistryId, pYakusokuData, pEiyoTargetData,false);
            }
        }

        /// <summary>
        /// 成分、年齢、性別等の設定
        /// </summary>
        /// <param name="r_DayMenuID">日献立ID</param>
        /// <param name="DayId">日ID</param>
        private void SetDataBalance(int r_DayMenuID,int DayId)
        {
            // The marks and targets on screen are stored under the current m_DayId before this
            // day's intake replaces the grid values. The button handlers change m_DayId only
            // afterwards.
            bool[] WSelect = new bool[Num + 1];
            // GetSelect reads GrdKijyun's column 1, so the marks saved are GrdKijyun's, not
            // c1FlexGrid1's.
            WSelect = GetSelect();
            getSelectData(WSelect);
            // getTargetMokuhyou must run before getMokuhyouData, because the latter copies the
            // moku fields that the former has just refreshed from column 5.
            getTargetMokuhyou();
            getMokuhyouData();
            FoodIngredientAmino aminoIngredient = new FoodIngredientAmino();	// アミノ酸
            FoodIngredientFatty fattyIngredient = new FoodIngredientFatty();	// 脂肪酸
            FoodIngredientTomato tomatoIngredient = new FoodIngredientTomato();	// 成分
            FoodIngredientCar carIngredient = new FoodIngredientCar();		// カロテン

                    // Menu intake is looked up by the current group id together with the day's
                    // menu id.
                    InfoIntakeDataManager.GetIngredient(DBService.GetGroupId(), 
                        r_DayMenuID,
                        ref aminoIngredient,
                        ref fattyIngredient, ref tomatoIngredient,
                        ref carIngredient);

                    // Same order as in SetDataBalance(bool, bool): amino rows first, then the
                    // general record, then fatty acids, so the n-6 and n-3 totals can fall back on
                    // the general record.
                    this.foodAminoIngredient = aminoIngredient;
                    this.SetfoodTomatoIngredient(tomatoIngredient,fattyIngredient);
                    this.foodFattyIngredient = fattyIngredient;
                    this.foodCarIngredient = carIngredient;

                    setSelectData(DayId);
                    setMokuhyouData(DayId);

            // Writes the moku targets and redraws c1Chart1; ActevDayId becomes the chosen day.
            BalanseDsp(DayId);
            

            DisplayButton();
        }

        /// <summary>
        /// Fixed mapping: 目標値01 is not written here, and albumin, cholesterol, hemoglobin, the
        /// three amino acids and niacin equivalent have no slot. The index order is its own and
        /// differs from the 目標値 order GetData reads from ControlBalanceFlailData.
        /// </summary>
        void getMokuhyouData()
         {
                    // idx is m_DayId, 0 for all days and 1–5 for a day. It must stay below 6, the
                    // length of pMokuhyouData.
                    int idx = m_DayId;
                        pMokuhyouData[idx].目標値00 = mokuCalorie;       // エネルギー目標値

                        pMokuhyouData[idx].目標値02 = mokuProtein;
                        pMokuhyouData[idx].目標値03 = mokuFatty;
                        pMokuhyouData[idx].目標値04 = mokuCarbohydrate;
                        pMokuhyouData[idx].目標値05 = mokuFattyAcidSaturation;
                        pMokuhyouData[idx].目標値06 = mokuDocosapentaenoicAcidn6;
                        pMokuhyouData[idx].目標値07 = mokuDocosapentaenoicAcidn3;
                        pMokuhyouData[idx].目標値08 = mokuCholestrol;
                        pMokuhyouData[idx].目標値09 = mokuDietaryFiberGrosscheckData;
                        pMokuhyouData[idx].目標値10 = mokuVitaminB1;
                        pMokuhyouData[idx].目標値11 = mokuVitaminB2;
                        pMokuhyouData[idx].目標値12 = mokuNiacin;
                        pMokuhyouData[idx].目標値13 = mokuVitaminB6;
                        pMokuhyouData[idx].目標値14 = mokuFolicAcid;
                        pMokuhyouData[idx].目標値15 = mokuVitaminB12;
                        pMokuhyouData[idx].目標値16 = mokuBiotin;
                        pMokuhyouData[idx].目標値17 = mokuPantothenicAcid;
                        pMokuhyouData[idx].目標値18 = mokuVitaminC;
                        pMokuhyouData[idx].目標値19 = mokuRetinolEquivalance;
                        pMokuhyouData[idx].目標値20 = mokuVitaminE;
                        pMokuhyouData[idx].目標値21 = mokuVitaminD;
                        pMokuhyouData[idx].目標値22 = mokuVitaminK;
                        pMokuhyouData[idx].目標値23 = mokuMagnesium;
                        pMokuhyouData[idx].目標値24 = mokuCalcium;
                        pMokuhyouData[idx].目標値25 = mokuPhosphorus;
                        pMokuhyouData[idx].目標値26 = mokuChromium;
                        pMokuhyouData[idx].目標値27 = mokuMolybdenum;
                        pMokuhyouData[idx].目標値28 = mokuManganese;
                        pMokuhyouData[idx].目標値29 = mokuIron;
                        pMokuhyouData[idx].目標値30 = mokuCopper;
                        pMokuhyouData[idx].目標値31 = mokuZinc;
                        pMokuhyouData[idx].目標値32 = mokuCeric;
                        pMokuhyouData[idx].目標値33 = mokuIodine;
                        pMokuhyouData[idx].目標値34 = mokuSodium;
                        pMokuhyouData[idx].目標値35 = mokuPotassium;
        }
        void getSelectData(bool[] select)
        {
                    // Only flags 0–36 are copied, so select needs at least 37 elements. Index 0 is
                    // grid row 1.
                    int idx = m_DayId;
                    pSelectData[idx].選択00 = select[0];
                    pSelectData[idx].選択01 = select[1];
                    pSelectData[idx].選択02 = select[2];
                    pSelectData[idx].選択03 = select[3];
                    pSelectData[idx].選択04 = select[4];
                    pSelectData[idx].選択05 = select[5];
                    pSelectData[idx].選択06 = select[6];
                    pSelectData[idx].選択07 = select[7];
                    pSelectData[idx].選択08 = select[8];
                    pSelectData[idx].選択09 = select[9];
                    pSelectData[idx].選択10 = select[10];
                    pSelectData[idx].選択11 = select[11];
                    pSelectData[idx].選択12 = select[12];          
                    pSelectData[idx].選択13 = select[13];         
                    pSelectData[idx].選択14 = select[14];         
                    pSelectData[idx].選択15 = select[15];
                    pSelectData[idx].選択16 = select[16];
                    pSelectData[idx].選択17 = select[17];
                    pSelectData[idx].選択18 = select[18];
                    pSelectData[idx].選択19 = select[19];
                    pSelectData[idx].選択20 = select[20];
                    pSelectData[idx].選択21 = select[21];
                    pSelectData[idx].選択22 = select[22];
                    pSelectData[idx].選択23 = select[23];
                    pSelectData[idx].選択24 = select[24];
                    pSelectData[idx].選択25 = select[25];
                    pSelectData[idx].選択26 = select[26];
                    pSelectData[idx].選択27 = select[27];
                    pSelectData[idx].選択28 = select[28];
               
                    pSelectData[idx].選択29 = select[29];
                    pSelectData[idx].選択30 = select[30];
                    pSelectData[idx].選択31 = select[31];
                    pSelectData[idx].選択32 = select[32];
                    pSelectData[idx].選択33 = select[33];
                    pSelectData[idx].選択34 = select[34];
                    pSelectData[idx].選択35 = select[35];
                    pSelectData[idx].選択36 = select[36];
        }

        public void setSelectData(int DayNo)
        {                         
                     // The first ten rows are marked in both grids and rows 11–37 cleared. The
                     // value of DayNo does not change which rows are marked.
                     bool[] WSelect = new bool[43];                    
                        // Flags 0–9 become rows 1–10, the same ten defaults InitSelect uses.
                        WSelect[0] = true;
                        WSelect[1] = true;
                        WSelect[2] = true;
                        WSelect[3] = true;
                        WSelect[4] = true;
                        WSelect[5] = true;
                        WSelect[6] = true;
                        WSelect[7] = true;
                        WSelect[8] = true;
                        WSelect[9] = true;
                SetSelect(WSelect);

        }
        public void setMokuhyouData(int DayId)
        {
        }

        #region ターゲット値と選択状態の取得

        /// <summary>
        /// Writes both grids, so after this call their marks for rows 1–37 agree.
        /// </summary>
        public void SetSelect(bool[] Select)
        {
            int i1 = 1;
            // Only rows 1–37 are touched, and rows 38–42 keep their marks. Select must hold at
            // least 37 flags. Index i goes to row i + 1 in both grids.
            for (int i = 0; i < 37; i++)
            {
                if (Select[i])
                {
                    c1FlexGrid1[i1, 1] = "●";
                    GrdKijyun[i1, 1] = "●";
                }
                else
                {
                    c1FlexGrid1[i1, 1] = "";
                    GrdKijyun[i1, 1] = "";
                }
                i1 = i1 + 1;
            }
        }
        public bool[] GetSelect()
        {
            GrdKijyun.Refresh();
            bool Cond;
            // 43 elements for 42 rows; getSelectData reads only the first 37.
            bool[] WSelect = new bool[Num + 1];
            // Grid row i is stored at index i - 1, so the last element, index Num, is always
            // false.
            for (int i = 1; i <= Num; i++)
            {
                // Needs a non-null cell in column 1 of every row up to Num. InfoFlail_Load writes
                // "" or "●" there first.
                if (GrdKijyun[i,1].ToString() == "●")
                {
                    Cond = true;
                }
                else
                {
                    Cond = false;
                }
                WSelect[i - 1] = Cond;
            }
            return WSelect;
        }

        #endregion ターゲット値と選択状態の取得

        /// <summary>
        /// Writes the stored targets, records the shown day in ActevDayId and redraws c1Chart1.
        /// </summary>
        public void BalanseDsp(int DayId)
        {
            // true writes every target row 1–42, not only the core rows.
            setTargetYakusoku(true);
            ActevDayId = DayId;
            ChartDsp();
        }


        /// <summary>
        /// Writes the moku targets to c1FlexGrid1 column 5, then rebuilds column 7 for every row
        /// from columns 3 and 5. With CalcKbn false only rows 1–8, 11 and 12 get new targets, and
        /// the rest keep what column 5 held.
        /// </summary>
        public void setTargetYakusoku(bool CalcKbn)
        {
            //ここで目標値反映
            c1FlexGrid1.SetData(1, 5, RoundOff(mokuAlbumin, 1));                   // 血清アルブミン目標値
            c1FlexGrid1.SetData(2, 5, RoundOff(mokuCholesterol, 1));               // 血清総コレステロール目標値
            c1FlexGrid1.SetData(3, 5, RoundOff(mokuHemoglobin, 1));                // 血清ヘモグロビン目標値
            c1FlexGrid1.SetData(4, 5, RoundOff(mokuCalorie, 0));                   // エネルギー目標値
            c1FlexGrid1.SetData(5, 5, RoundOff(mokuProtein, 1));                   // たんぱく質目標値

            c1FlexGrid1.SetData(6, 5, RoundOff(mokuValine, 1));                    // バリン目標値
            c1FlexGrid1.SetData(7, 5, RoundOff(mokuLeucine, 1));                   // ロイシン目標値
            c1FlexGrid1.SetData(8, 5, RoundOff(mokuIsoleucine, 1));                // イソロイシン目標値

                c1FlexGrid1.SetData(11, 5, RoundOff(mokuFatty, 1));                   // 脂質目標値
                c1FlexGrid1.SetData(12, 5, RoundOff(mokuCarbohydrate, 1));            // 炭水化物目標値

            if (CalcKbn)
            {
                        c1FlexGrid1.SetData(9, 5, RoundOff(mokuCalcium, 1));                   // カルシウム目標値
                        c1FlexGrid1.SetData(10, 5, RoundOff(mokuVitaminD, 1));                // ビタミンD目標値
                        c1FlexGrid1.SetData(13, 5, RoundOff(mokuFattyAcidSaturation, 2));     // 飽和脂肪酸目標値
                        c1FlexGrid1.SetData(14, 5, RoundOff(mokuDocosapentaenoicAcidn6, 2));  // ドコサペンタエン酸n－6系目標値
                        c1FlexGrid1.SetData(15, 5, RoundOff(mokuDocosapentaenoicAcidn3, 1));  // ドコサペンタエン酸n－3系目標値
                        c1FlexGrid1.SetData(16, 5, RoundOff(mokuCholestrol, 0));              // コレステロール目標値
                        c1FlexGrid1.SetData(17, 5, RoundOff(mokuDietaryFiberGrosscheckData, 1)); // 食物繊維目標値
                        c1FlexGrid1.SetData(18, 5, RoundOff(mokuVitaminB1, 2));               // ビタミンB1目標値
                        c1FlexGrid1.SetData(19, 5, RoundOff(mokuVitaminB2, 2));               // ビタミンB2目標値
                        c1FlexGrid1.SetData(20, 5, RoundOff(mokuNiacin, 1));                  // ナイアシン目標値
                        c1FlexGrid1.SetData(21, 5, RoundOff(mokuNiacinEquivalent, 1));        // ナイアシン当量目標値
                        c1FlexGrid1.SetData(22, 5, RoundOff(mokuVitaminB6, 2));               // ビタミンB6目標値
                        c1FlexGrid1.SetData(23, 5, RoundOff(mokuFolicAcid, 1));               // 葉酸目標値
                        c1FlexGrid1.SetData(24, 5, RoundOff(mokuVitaminB12, 1));              // ビタミンB12目標値
                        c1FlexGrid1.SetData(25, 5, RoundOff(mokuBiotin, 1));                  // ビオチン目標値
                        c1FlexGrid1.SetData(26, 5, RoundOff(mokuPantothenicAcid, 1));         // パントテン酸目標値
                        c1FlexGrid1.SetData(27, 5, RoundOff(mokuVitaminC, 1));                // ビタミンC目標値
                        c1FlexGrid1.SetData(28, 5, RoundOff(mokuRetinolEquivalance, 1));      // レチノール当量目標値
                        c1FlexGrid1.SetData(29, 5, RoundOff(mokuVitaminE, 1));                // ビタミンE目標値
                        c1FlexGrid1.SetData(30, 5, RoundOff(mokuVitaminK, 1));                // ビタミンK目標値
                        c1FlexGrid1.SetData(31, 5, RoundOff(mokuMagnesium, 1));               // マグネシウム目標値
                        c1FlexGrid1.SetData(32, 5, RoundOff(mokuPhosphorus, 1));              // リン目標値
                        c1FlexGrid1.SetData(33, 5, RoundOff(mokuChromium, 1));                // クロム目標値
                        c1FlexGrid1.SetData(34, 5, RoundOff(mokuMolybdenum, 1));              // モリブデン目標値
                        c1FlexGrid1.SetData(35, 5, RoundOff(mokuManganese, 2));               // マンガン目標値
                        c1FlexGrid1.SetData(36, 5, RoundOff(mokuIron, 1));                    // 鉄目標値
                        c1FlexGrid1.SetData(37, 5, RoundOff(mokuCopper, 2));                  // 銅目標値
                        c1FlexGrid1.SetData(38, 5, RoundOff(mokuZinc, 1));                    // 亜鉛目標値
                        c1FlexGrid1.SetData(39, 5, RoundOff(mokuCeric, 1));                   // セレン目標値
                        c1FlexGrid1.SetData(40, 5, RoundOff(mokuIodine, 1));                  // ヨウ素目標値
                        c1FlexGrid1.SetData(41, 5, RoundOff(mokuSodium, 1));                  // ナトリウム目標値
                        c1FlexGrid1.SetData(42, 5, RoundOff(mokuPotassium, 1));               // カリウム目標値
            }
            // Percent of target at one decimal: intake 1500 against 1800 gives 83.3.
            double v1, v2;

            for (int i2 = 1; i2 < c1FlexGrid1.Rows.Count; i2++)
            {
                v1 = 0;
                v2 = 0;
                if (c1FlexGrid1[i2, 3] != null)
                {
                    double.TryParse(c1FlexGrid1[i2, 3].ToString(), out v1);
                }
                if (c1FlexGrid1[i2, 5] != null)
                {
                    double.TryParse(c1FlexGrid1[i2, 5].ToString(), out v2);
                }
                // Unlike the chart methods, a zero or missing target writes 0 into column 7 here
                // instead of leaving the old value.
                if (v2 != 0)
                {
                    c1FlexGrid1[i2, 7] = RoundOff(v1 / v2 * 100, 1);
                }
                else
                {
                    c1FlexGrid1[i2, 7] = 0;
                }
            }
            // Repaints the grid so the new targets and percentages show.
            c1FlexGrid1.Refresh();
        }

        public void ChartDsp()
        {
            // Draws c1Chart1 from GrdKijyun, not from the c1FlexGrid1 column 7 that
            // setTargetYakusoku fills.
            UpdateChart();
        }

        private void c1FlexGrid1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 基準グリッドの選択列クリックで選択状態を切り替える
        /// </summary>
        private void GrdKijyun_Click(object sender, EventArgs e)
        {
            int col;
            // RowSel and ColSel give the cell the click selected, so the toggle applies to that
            // cell.
            int row = GrdKijyun.RowSel;
            col = GrdKijyun.ColSel;

            // Only the mark column reacts; clicks elsewhere change nothing and draw nothing.
            if (col == 1)
            {
                if (GrdKijyun[row, col] == null)
                {
                    // A new mark is allowed only while fewer than 15 rows are marked. At 15 the
                    // information message I3421 is shown and nothing changes. Removing a mark is
                    // never limited, and a null cell counts as unmarked.
                    if (GetKijyunSelectNum() < 15)
                    {
                        GrdKijyun[row, col] = "●";
                    }
                    else
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3421", MessageType.Information);
                    }
                }
                else if (GrdKijyun[row, col].ToString() == "●")
                {
                    // Removing a mark never checks the count.
                    GrdKijyun[row, col] = "";
                }
                else
                {
                    // Any text other than "●", such as the empty string Load writes, counts as
                    // unmarked, and the same 15-mark limit applies.
                    if (GetKijyunSelectNum() < 15)
                    {
                        GrdKijyun[row, col] = "●";
                    }
                    else
                    {
                        DisplayMessage.ShowDialogMessage(0, "I3421", MessageType.Information);
                    }
                }
                // The click redraws c1Chart1 from GrdKijyun's marks.
                UpdateChart();
            }
        }

        /// <summary>
        /// 選択中の行数
        /// </summary>
        private int GetKijyunSelectNum()
        {
            // With rows 1–10 marked this returns 10, and GrdKijyun_Click then allows five more
            // marks.
            int count = 0;
            // The column comes from the current selection, not a fixed index.
            int col = GrdKijyun.ColSel;
            for (int row = 1; row < GrdKijyun.Rows.Count; row++)
            {
                // Counts marks in the column under the cursor, which is column 1 when called from
                // GrdKijyun_Click. Every cell in that column must be non-null; InfoFlail_Load
                // fills rows 1–42 with "" before any click can arrive.
                if (GrdKijyun[row, col].ToString() == "●")
                {
                    count++;
                }
            }
            return count;
        }

        private void radioButtonMale_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
