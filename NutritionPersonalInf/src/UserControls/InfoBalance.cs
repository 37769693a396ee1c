/*
 * Hosts a balance chart control under a row of six tab buttons: one for all days and one for each
 * of five menu days. It keeps each tab's 37 food-group selection flags and 37 nutrient targets in
 * six-slot arrays indexed by m_DayId. Loading a history record fills the person's attributes, the
 * four ingredient objects and the five day menu IDs, can rebuild every target slot, and then shows
 * the all-days slot. Switching tabs copies the chart's current flags and targets into the slot of
 * the tab being left, loads the new day's ingredients, restores its slot and redraws. Callers set
 * IsLoad and MokuhyoAllSet before int履歴データID so that assigning the ID loads the record.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// パーソナルの栄養バランスユーザーコントロールクラス
    /// </summary>
    public class InfoBalance : UserControl
    {

        /// <summary>
        /// btnDate0 opens the all-days view, and btnDate1 to btnDate5 open days 1 to 5. Each button
        /// has its own click handler, wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button btnDate0;
        private System.Windows.Forms.Button btnDate1;
        private System.Windows.Forms.Button btnDate3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDate2;
        private System.Windows.Forms.Button btnDate4;
        private System.Windows.Forms.Button btnDate5;
        /// <summary>
        /// The chart control holds everything on screen: ingredients, selection flags, the Moku
        /// target properties and the person's attributes in its combos. This class reads and writes
        /// day state only through it.
        /// </summary>
        private NutritionControlsBalance.UserControls.cboBalanseSet nutritionControlBalance1;

        /// <summary>
        /// Zero or less means no saved record, and SetDataBalance then marks all five days as
        /// having no menu.
        /// </summary>
        private int m_PersonalHistoryID = 0;
        /// <summary>
        /// Set through IsLoad. While false, neither OnLoad nor the int履歴データID setter reloads the
        /// record.
        /// </summary>
        private bool m_IsLoad = false;                                  // ロードフラグ
        /// <summary>
        /// Entry 0 is day 1 (btnDate1) through entry 4 for day 5 (btnDate5). A value above 0 means
        /// that day has a menu, and -1 means none. The record load replaces the whole array through
        /// its out parameter.
        /// </summary>
        private int[] m_DayMenuID = new int[5];                         // 5日分IDデータ

        /// <summary>
        /// Slot 0 is the all-days view and 1 to 5 are the single days. Click handlers set this only
        /// after loading, so during a load it still names the day being left.
        /// </summary>
        private int m_DayId = 0;                                        // 表示日(液キリ)
        private int m_Instruction = 0;                                  // コンボ変更フラグ (1なら指示値に変更)

        /// <summary>
        /// Passed as AllSet whenever the record reloads from OnLoad or int履歴データID. When true, the
        /// load rebuilds every target slot through AllSetMokuhyou.
        /// </summary>
        private bool m_MokuhyoAllSet = false;                           // Load時 10000番以外から目標値を読み込む為のフラグ

        /// <summary>
        /// Neither object is created in this class. Both stay null until assigned through their
        /// properties, and they reach GetMokuhyouData as they are.
        /// </summary>
        private NutritionPersonalInf.BObject.YakusokuSyokujiSenData pYakusokuData = null;       //　献立作成依頼票の値を取得
        private NutritionPersonalInf.BObject.EiyoTargetData pEiyoTargetData = null;             //　栄養基準値の値を取得

        /// <summary>
        /// Six slots indexed by m_DayId: 0 for all days, 1 to 5 for single days. Each slot holds 37
        /// selection flags or 37 target values.
        /// </summary>
        private NutritionPersonalInf.BObject.PersonalBalanceSelectData[] pSelectData = new NutritionPersonalInf.BObject.PersonalBalanceSelectData[6];
        /// <summary>
        /// The constructor gives each slot its own object, so saving one day leaves the other days'
        /// values alone.
        /// </summary>
        private NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[] pMokuhyouData = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[6];

        public InfoBalance()
        {
            // Must run first, because the properties and the slot methods dereference
            // nutritionControlBalance1, which is created here.
            this.InitializeComponent();

            // Every slot must be filled here so the first save or restore never reads a null
            // entry.
            for (int i = 0 ; i < 6 ; i++)
            {
                pSelectData[i] = new NutritionPersonalInf.BObject.PersonalBalanceSelectData();
                pMokuhyouData[i] = new NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData();
            }
        }

        /// <summary>
        /// 初めて表示されたとき：栄養バランスは表示時のロードで性別・年齢と目標値を初期化するので、その後に履歴を表示し直す。
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The ID check keeps a control with no record from redrawing, so the chart keeps
            // whatever it already shows.
            if (m_IsLoad && m_PersonalHistoryID > 0) SetDataBalance(false, m_MokuhyoAllSet);
        }

        #region プロパティ
        /// <summary>
        /// Setting this changes only which slot the next save writes into. Nothing is redrawn, and
        /// the buttons keep their state.
        /// </summary>
        public int MDayId { set { m_DayId = value; } get { return m_DayId; } }
        public int Instruction { set { m_Instruction = value; } get { return m_Instruction; } }
        public NutritionPersonalInf.BObject.YakusokuSyokujiSenData YakusokuData { set { pYakusokuData = value; } get { return pYakusokuData; } }
        public NutritionPersonalInf.BObject.EiyoTargetData EiyoTargetData { set { pEiyoTargetData = value; } get { return pEiyoTargetData; } }
        /// <summary>
        /// Any array assigned here must keep six non-null entries, because both arrays are indexed
        /// by day 0 to 5.
        /// </summary>
        public NutritionPersonalInf.BObject.PersonalBalanceSelectData[] SelectData { set { pSelectData = value; } get { return pSelectData; } }
        /// <summary>
        /// Returns pMokuhyouData as it is at the time of the call, so a call made after
        /// AllSetMokuhyou returns the rebuilt array.
        /// </summary>
        public NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[] MokuhyouData { set { pMokuhyouData = value; } get { return pMokuhyouData; } }
        /// <summary>
        /// The setter also switches the chart control to personal mode (PersonalKbn). The getter
        /// reads the chart control's own flag, not m_IsLoad.
        /// </summary>
        public bool IsLoad { set { m_IsLoad = value;　nutritionControlBalance1.PersonalKbn = true; nutritionControlBalance1.isLoad = value; } get { return nutritionControlBalance1.isLoad; } }
        /// <summary>
        /// Unlike int労作, the age goes to the combo unchecked.
        /// </summary>
        public int int年齢 { set { this.nutritionControlBalance1.Combo_Age = value; } get { return this.nutritionControlBalance1.Combo_Age; } }
        /// <summary>
        /// A work level of 1 to 3 becomes combo index 0 to 2, and anything else becomes -1. The
        /// getter returns the index, so a value set as 2 reads back as 1.
        /// </summary>
        public int int労作 { set { if ((value > 0) && (value < 4)) this.nutritionControlBalance1.Combo_Rousa = value - 1; else this.nutritionControlBalance1.Combo_Rousa = -1; } get { return this.nutritionControlBalance1.Combo_Rousa; } }
        public int int妊婦加算 { set { this.nutritionControlBalance1.Combo_Pregnanta = value; } get { return this.nutritionControlBalance1.Combo_Pregnanta; } }
        /// <summary>
        /// Sex and pregnancy pass straight through to the chart control, where AllSetMokuhyou later
        /// reads them back.
        /// </summary>
        public int int性別 { set { this.nutritionControlBalance1.Check_Sex = value; } get { return this.nutritionControlBalance1.Check_Sex; } }
        /// <summary>
        /// Read only when the record reloads, so it must be set before int履歴データID or the first Load
        /// to take effect.
        /// </summary>
        public bool MokuhyoAllSet { set { m_MokuhyoAllSet = value; } get { return m_MokuhyoAllSet; } }
        /// <summary>
        /// ユーザーコントロールPersonalHistoryプロパティ
        /// </summary>
        public int int履歴データID
        {
            get
            {
                return m_PersonalHistoryID;
            }
            set
            {
                // Stored before the reload, because SetDataBalance reads this field and not the
                // value being assigned.
                m_PersonalHistoryID = value;

                // Only stores the ID unless IsLoad was set true first. Set IsLoad before this
                // property to get the reload.
                if (m_IsLoad)
                {
                    SetDataBalance(false, m_MokuhyoAllSet);
                }
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Returns the flags for the tab on screen straight from the chart. No slot in pSelectData
        /// is read or updated.
        /// </summary>
        public bool[] GetDataBalanceSelect()
        {
            return nutritionControlBalance1.GetSelect();
        }

        /// <summary>
        /// Like GetDataBalanceSelect, this reads the chart directly and leaves pMokuhyouData
        /// untouched.
        /// </summary>
        public System.Collections.Generic.List<double> GetDataBalanceMokuhyou()
        {
            return nutritionControlBalance1.GetMokuhyou();
        }

        /// <summary>
        /// 表示中の日の選択と目標値を、その日の SelectData と MokuhyouData に書き戻す（日を切り替えるときと同じ）。
        /// </summary>
        public void StoreDay()
        {
            // Writes into slot m_DayId, so a caller who changed MDayId first saves the screen into
            // that other slot.
            getSelectData(this.nutritionControlBalance1.GetSelect());
            // getTargetMokuhyou runs on the chart before its Moku properties are copied out. Every
            // save path in this class uses this order.
            this.nutritionControlBalance1.getTargetMokuhyou();
            getMokuhyouData();
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Loads the record and shows the all-days view in slot 0. With click true, the current
        /// chart state is first saved into the slot of the day being left. With AllSet true, the
        /// targets are rebuilt from the person's attributes.
        /// </summary>
        private void SetDataBalance(bool click, bool AllSet)
        {
            // Fresh objects are handed by ref to GetIngredient. When there is no record they are
            // built but never passed on, and the chart keeps its previous ingredients.
            NutritionService.BObject.FoodIngredientAmino amino = new NutritionService.BObject.FoodIngredientAmino();
            NutritionService.BObject.FoodIngredientFatty fatty = new NutritionService.BObject.FoodIngredientFatty();
            NutritionService.BObject.FoodIngredientTomato tomato = new NutritionService.BObject.FoodIngredientTomato();
            NutritionService.BObject.FoodIngredientCar car = new NutritionService.BObject.FoodIngredientCar();
            if (m_PersonalHistoryID > 0)
            {
                // Age, work level, sex and pregnancy are pushed through the properties below into
                // the chart control. AllSetMokuhyou later reads them back from there, so these
                // lines must run first.
                NutritionPersonalInf.BLogic.InfoIntakeDataManager.GetIngredient(m_PersonalHistoryID, ref amino, ref fatty, ref tomato, ref car, out m_DayMenuID
                        , out int 年齢, out int 労作, out int 性別, out int 妊婦加算, out double 妊婦目標値1, out double 妊婦目標値2, out double 妊婦目標値3);
                int年齢 = 年齢;
                // The stored work level passes through the int労作 setter, which lowers it by one.
                // For example, a stored 2 becomes combo index 1, and AllSetMokuhyou adds the one
                // back to give 2. A stored 0 or 5 becomes -1 and later reaches PersonalBalanse as
                // 0.
                int労作 = 労作;
                int性別 = 性別;
                int妊婦加算 = 妊婦加算;

                // These ingredients replace whatever the chart held for the tab shown before.
                this.nutritionControlBalance1.foodAminoIngredient = amino;
                this.nutritionControlBalance1.foodFattyIngredient = fatty;
                // Tomato data goes in through a method that also takes the fatty object, the same
                // one assigned just above.
                this.nutritionControlBalance1.SetfoodTomatoIngredient(tomato, fatty);
                this.nutritionControlBalance1.foodCarIngredient = car;
            }
            else
            {
                // データが無い場合は、ここで初期設定しないと
                // ２日目タック場合に、1日目データが有る事になり不具合
                m_DayMenuID[0] = -1;
                m_DayMenuID[1] = -1;
                m_DayMenuID[2] = -1;
                m_DayMenuID[3] = -1;
                m_DayMenuID[4] = -1;
            }

            // Only a tab click saves the screen first. On a record load (click false), the state
            // on screen is not stored into any slot.
            if(click)
            {
                // ⑤獲得食品群の選択
                bool[] get_selectData = new bool[37];
                // Saves into slot m_DayId, which is still the day being left, before slot 0 is
                // restored below.
                get_selectData = this.nutritionControlBalance1.GetSelect();
                getSelectData(get_selectData);
                setSelectData(0);
                // Runs after slot 0's flags are pushed into the chart and before getMokuhyouData
                // below copies the targets into the slot being left.
                this.nutritionControlBalance1.getTargetMokuhyou();
            }

            // BalanseDsp sets ActevDayId to 0 again before drawing.
            this.nutritionControlBalance1.ActevDayId = 0;

            {
                if (click)
                {
                    // ⑥類似品の目標値
                    getMokuhyouData();
                    // The old day's targets are saved before slot 0's targets overwrite the chart.
                    setMokuhyouData(0);
                }
                else
                {
                    // ⑤獲得食品群の選択 表示
                    setSelectData(0);

                    // The rebuild covers all six slots, so targets saved earlier for single days
                    // are replaced too.
                    if(AllSet)
                    {
                        // Replaces pMokuhyouData entirely, and the returned array must hold six
                        // entries. When the history ID is 0 or less, the attributes it uses are
                        // whatever the chart control holds now.
                        AllSetMokuhyou(m_PersonalHistoryID);
                        setMokuhyouData(0);
                    }

                    // ⑥類似品の目標値は、ここで表示
                    setMokuhyouData(0);
                }
            }

            // Reset only after the saves above, which depend on the old value.
            m_DayId = 0;
            // By now m_DayId is 0, so the next tab click saves the all-days state into slot 0.
            BalanseDsp(0);

            // The load may have just replaced m_DayMenuID, so the colors are recomputed from it
            // here. This also re-enables a day button that an earlier click disabled.
            this.DisplayButton();
        }

        /// <summary>
        /// Shows one menu day: saves the chart state into the slot of the day being left, then
        /// loads that day's ingredients and restores its saved selection and targets. r_DayMenuID
        /// is the entry for day DayId, that is m_DayMenuID[DayId - 1].
        /// </summary>
        private void SetDataBalance(int r_DayMenuID, int DayId)
        {
            // 現在の目標値を退避
            bool[] tmp = new bool[37];
            tmp = this.nutritionControlBalance1.GetSelect();
            // m_DayId still names the previous day, because the click handler updates it only
            // after this method returns.
            getSelectData(tmp);
            this.nutritionControlBalance1.getTargetMokuhyou();
            // Targets are saved after the flags but before the new ingredients load, so both saves
            // describe the tab being left.
            getMokuhyouData();

            NutritionService.BObject.FoodIngredientAmino amino = new NutritionService.BObject.FoodIngredientAmino();
            NutritionService.BObject.FoodIngredientFatty fatty = new NutritionService.BObject.FoodIngredientFatty();
            NutritionService.BObject.FoodIngredientTomato tomato = new NutritionService.BObject.FoodIngredientTomato();
            NutritionService.BObject.FoodIngredientCar car = new NutritionService.BObject.FoodIngredientCar();
            // Reloads ingredients only, by group ID and menu ID. The person's age, sex and other
            // attributes are left as they are.
            NutritionPersonalInf.BLogic.InfoIntakeDataManager.GetIngredient(NutritionService.Classes.DBService.GetGroupId(), r_DayMenuID, ref amino, ref fatty, ref tomato, ref car);
            // The day's ingredients replace those of the tab being left. A day with no menu passes
            // -1 to GetIngredient, and the chart gets whatever that call fills in for it.
            this.nutritionControlBalance1.foodAminoIngredient = amino;
            this.nutritionControlBalance1.foodFattyIngredient = fatty;
            this.nutritionControlBalance1.SetfoodTomatoIngredient(tomato, fatty);
            this.nutritionControlBalance1.foodCarIngredient = car;

            // ⑤獲得食品群の選択
            setSelectData(DayId);

            // ⑥類似品の目標値
            setMokuhyouData(DayId);

            // Selection and targets must be restored before drawing so the chart uses them.
            BalanseDsp(DayId);

            // A day switch leaves m_DayMenuID unchanged, so this call only resets the colors and
            // re-enables every button.
            this.DisplayButton();
        }

        /// <summary>
        /// Public, so a caller can redraw any day. It neither changes m_DayId nor restores a slot,
        /// and it draws with whatever flags and targets the chart holds.
        /// </summary>
        public void BalanseDsp(int DayId)
        {
            // ActevDayId must be set before ChartDsp so the chart is drawn for that day.
            this.nutritionControlBalance1.setTargetYakusoku(true);
            this.nutritionControlBalance1.ActevDayId = DayId;
            this.nutritionControlBalance1.ChartDsp();
            // Refresh repaints this control and its children at once instead of waiting for the
            // next paint message.
            this.Refresh();
        }

        /// <summary>
        /// Recolors and re-enables all six buttons from m_DayMenuID. Days with a menu get
        /// MenuColor, and the others keep the default color.
        /// </summary>
        private void DisplayButton()
        {
            // 0xC0, 0xC0, 0xFF is 192, 192, 255, the color the designer gives every button, so the
            // reset returns the buttons to their starting look.
            Color ChoiceColcor = Color.FromArgb(0xC0, 0xC0, 0xFF);
            Color MenuColor = Color.FromArgb(0xFB, 0xB9, 0xC3);

            // Reset every button first so a day that lost its menu does not keep a stale color.
            btnDate0.BackColor = ChoiceColcor;
            btnDate1.BackColor = ChoiceColcor;
            btnDate2.BackColor = ChoiceColcor;
            btnDate3.BackColor = ChoiceColcor;
            btnDate4.BackColor = ChoiceColcor;
            btnDate5.BackColor = ChoiceColcor;

            // Re-enables every button, including the one a day handler disabled earlier. Handlers
            // disable their own button only after this runs.
            btnDate0.Enabled = true;
            btnDate1.Enabled = true;
            btnDate2.Enabled = true;
            btnDate3.Enabled = true;
            btnDate4.Enabled = true;
            btnDate5.Enabled = true;

            // Day 1 having a menu also colors the all-days button. The all-days color never
            // depends on days 2 to 5.
            if (m_DayMenuID[0] > 0)
            {
                this.btnDate0.BackColor = MenuColor;
                this.btnDate1.BackColor = MenuColor;
            }
            // Days 2 to 5 each color only their own button.
            if (m_DayMenuID[1] > 0)
            {
                this.btnDate2.BackColor = MenuColor;
            }
            if (m_DayMenuID[2] > 0)
            {
                this.btnDate3.BackColor = MenuColor;
            }
            if (m_DayMenuID[3] > 0)
            {
                this.btnDate4.BackColor = MenuColor;
            }
            if (m_DayMenuID[4] > 0)
            {
                this.btnDate5.BackColor = MenuColor;
            }
        }

        /// <summary>
        /// ボタンタブ用メソッド
        /// </summary>
        private void btnDate0_Click(object sender, System.EventArgs e)
        {
            // The all-days button is never disabled, so pressing it again reloads the record and
            // saves the current state once more.
            SetDataBalance(true, false);

            m_DayId = 0;
        }

        /// <summary>
        /// ボタンタブ用メソッド
        /// </summary>
        private void btnDate1_Click(object sender, System.EventArgs e)
        {
            // Day 1 uses m_DayMenuID[0], because menu IDs are offset by one from day numbers.
            SetDataBalance(this.m_DayMenuID[0], 1);

            m_DayId = 1;
            // Must come after SetDataBalance, whose DisplayButton call re-enables every button.
            this.btnDate1.Enabled = false;
        }

        /// <summary>
        /// ボタンタブ用メソッド
        /// </summary>
        private void btnDate2_Click(object sender, System.EventArgs e)
        {
            // Day 2 reads entry 1 of m_DayMenuID.
            SetDataBalance(this.m_DayMenuID[1], 2);

            m_DayId = 2;
            this.btnDate2.Enabled = false;

        }

        /// <summary>
        /// ボタンタブ用メソッド
        /// </summary>
        private void btnDate3_Click(object sender, System.EventArgs e)
        {
            SetDataBalance(this.m_DayMenuID[2], 3);

            m_DayId = 3;
            this.btnDate3.Enabled = false;
        }

        /// <summary>
        /// ボタンタブ用メソッド
        /// </summary>
        private void btnDate4_Click(object sender, System.EventArgs e)
        {
            // Example: while day 2 is shown (m_DayId 2), pressing day 4 saves the screen into slot
            // 2, loads the ingredients for m_DayMenuID[3], restores slot 4 and draws with
            // ActevDayId 4. Only then does m_DayId become 4 and btnDate4 become disabled.
            SetDataBalance(this.m_DayMenuID[3], 4);

            m_DayId = 4;
            this.btnDate4.Enabled = false;
        }

        /// <summary>
        /// ボタンタブ用メソッド
        /// </summary>
        private void btnDate5_Click(object sender, System.EventArgs e)
        {
            // Day 5 reads the last entry, so m_DayMenuID must hold at least five entries after
            // every record load, or these handlers throw.
            SetDataBalance(this.m_DayMenuID[4], 5);

            m_DayId = 5;
            this.btnDate5.Enabled = false;
        }

        /// <summary>
        /// Copies the chart's 37 selection flags into slot m_DayId. Index i goes to 選択i, so select
        /// must hold at least 37 entries.
        /// </summary>
        private void getSelectData(bool[] select)
        {
            // m_DayId must be 0 to 5, or the slot lookup throws IndexOutOfRangeException.
            int DayNo = m_DayId;

            // Index i goes to the field 選択i with the same two-digit number. A new food group needs
            // a field plus a line here and in setSelectData.
            pSelectData[DayNo].選択00 = select[0];
            pSelectData[DayNo].選択01 = select[1];
            pSelectData[DayNo].選択02 = select[2];
            pSelectData[DayNo].選択03 = select[3];
            pSelectData[DayNo].選択04 = select[4];
            pSelectData[DayNo].選択05 = select[5];
            pSelectData[DayNo].選択06 = select[6];
            pSelectData[DayNo].選択07 = select[7];
            pSelectData[DayNo].選択08 = select[8];
            pSelectData[DayNo].選択09 = select[9];
            pSelectData[DayNo].選択10 = select[10];
            pSelectData[DayNo].選択11 = select[11];
            pSelectData[DayNo].選択12 = select[12];
            pSelectData[DayNo].選択13 = select[13];
            pSelectData[DayNo].選択14 = select[14];
            pSelectData[DayNo].選択15 = select[15];
            pSelectData[DayNo].選択16 = select[16];
            pSelectData[DayNo].選択17 = select[17];
            pSelectData[DayNo].選択18 = select[18];
            pSelectData[DayNo].選択19 = select[19];
            pSelectData[DayNo].選択20 = select[20];
            pSelectData[DayNo].選択21 = select[21];
            pSelectData[DayNo].選択22 = select[22];
            pSelectData[DayNo].選択23 = select[23];
            pSelectData[DayNo].選択24 = select[24];
            pSelectData[DayNo].選択25 = select[25];
            pSelectData[DayNo].選択26 = select[26];
            pSelectData[DayNo].選択27 = select[27];
            pSelectData[DayNo].選択28 = select[28];
            pSelectData[DayNo].選択29 = select[29];
            pSelectData[DayNo].選択30 = select[30];
            pSelectData[DayNo].選択31 = select[31];
            pSelectData[DayNo].選択32 = select[32];
            pSelectData[DayNo].選択33 = select[33];
            pSelectData[DayNo].選択34 = select[34];
            pSelectData[DayNo].選択35 = select[35];
            pSelectData[DayNo].選択36 = select[36];
        }

        /// <summary>
        /// Reverse of getSelectData. The index-to-field order must stay identical in both methods,
        /// or flags move between food groups.
        /// </summary>
        public void setSelectData(int DayNo)
        {
            // The flags are copied out as bool values, so later changes in the chart reach the
            // slot only at the next save.
            bool[] selectData = new bool[37];
            selectData[0] = pSelectData[DayNo].選択00;
            selectData[1] = pSelectData[DayNo].選択01;
            selectData[2] = pSelectData[DayNo].選択02;
            selectData[3] = pSelectData[DayNo].選択03;
            selectData[4] = pSelectData[DayNo].選択04;
            selectData[5] = pSelectData[DayNo].選択05;
            selectData[6] = pSelectData[DayNo].選択06;
            selectData[7] = pSelectData[DayNo].選択07;
            selectData[8] = pSelectData[DayNo].選択08;
            selectData[9] = pSelectData[DayNo].選択09;
            selectData[10] = pSelectData[DayNo].選択10;
            selectData[11] = pSelectData[DayNo].選択11;
            selectData[12] = pSelectData[DayNo].選択12;
            selectData[13] = pSelectData[DayNo].選択13;
            selectData[14] = pSelectData[DayNo].選択14;
            selectData[15] = pSelectData[DayNo].選択15;
            selectData[16] = pSelectData[DayNo].選択16;
            selectData[17] = pSelectData[DayNo].選択17;
            selectData[18] = pSelectData[DayNo].選択18;
            selectData[19] = pSelectData[DayNo].選択19;
            selectData[20] = pSelectData[DayNo].選択20;
            selectData[21] = pSelectData[DayNo].選択21;
            selectData[22] = pSelectData[DayNo].選択22;
            selectData[23] = pSelectData[DayNo].選択23;
            selectData[24] = pSelectData[DayNo].選択24;
            selectData[25] = pSelectData[DayNo].選択25;
            selectData[26] = pSelectData[DayNo].選択26;
            selectData[27] = pSelectData[DayNo].選択27;
            selectData[28] = pSelectData[DayNo].選択28;
            selectData[29] = pSelectData[DayNo].選択29;
            selectData[30] = pSelectData[DayNo].選択30;
            selectData[31] = pSelectData[DayNo].選択31;
            selectData[32] = pSelectData[DayNo].選択32;
            selectData[33] = pSelectData[DayNo].選択33;
            selectData[34] = pSelectData[DayNo].選択34;
            selectData[35] = pSelectData[DayNo].選択35;
            selectData[36] = pSelectData[DayNo].選択36;
            this.nutritionControlBalance1.setSelect(selectData);
        }

        /// <summary>
        /// Slot field 目標値i maps to one fixed nutrient. The order must match getMokuhyouData
        /// exactly, or targets are swapped between nutrients when a day is saved and restored.
        /// </summary>
        public void setMokuhyouData(int DayId)
        {
            // Unlike the save methods, this takes the slot number as an argument and does not read
            // m_DayId.
            this.nutritionControlBalance1.MokuCalorie = pMokuhyouData[DayId].目標値00;
            this.nutritionControlBalance1.MokuMoisture = pMokuhyouData[DayId].目標値01;
            this.nutritionControlBalance1.MokuProtein = pMokuhyouData[DayId].目標値02;
            this.nutritionControlBalance1.MokuFatty = pMokuhyouData[DayId].目標値03;
            this.nutritionControlBalance1.MokuCarbohydrate = pMokuhyouData[DayId].目標値04;
            this.nutritionControlBalance1.MokuFattyAcidSaturation = pMokuhyouData[DayId].目標値05;
            this.nutritionControlBalance1.MokuDocosapentaenoicAcidn6 = pMokuhyouData[DayId].目標値06;
            this.nutritionControlBalance1.MokuDocosapentaenoicAcidn3 = pMokuhyouData[DayId].目標値07;
            this.nutritionControlBalance1.MokuCholestrol = pMokuhyouData[DayId].目標値08;
            this.nutritionControlBalance1.MokuDietaryFiberGrosscheckData = pMokuhyouData[DayId].目標値09;
            this.nutritionControlBalance1.MokuVitaminB1 = pMokuhyouData[DayId].目標値10;
            this.nutritionControlBalance1.MokuVitaminB2 = pMokuhyouData[DayId].目標値11;
            this.nutritionControlBalance1.MokuNiacin = pMokuhyouData[DayId].目標値12;
            this.nutritionControlBalance1.MokuNiacinEquivalent = pMokuhyouData[DayId].目標値13;
            this.nutritionControlBalance1.MokuVitaminB6 = pMokuhyouData[DayId].目標値14;
            this.nutritionControlBalance1.MokuFolicAcid = pMokuhyouData[DayId].目標値15;
            this.nutritionControlBalance1.MokuVitaminB12 = pMokuhyouData[DayId].目標値16;
            this.nutritionControlBalance1.MokuBiotin = pMokuhyouData[DayId].目標値17;
            this.nutritionControlBalance1.MokuPantothenicAcid = pMokuhyouData[DayId].目標値18;
            this.nutritionControlBalance1.MokuVitaminC = pMokuhyouData[DayId].目標値19;
            this.nutritionControlBalance1.MokuRetinolEquivalance = pMokuhyouData[DayId].目標値20;
            this.nutritionControlBalance1.MokuVitaminE = pMokuhyouData[DayId].目標値21;
            this.nutritionControlBalance1.MokuVitaminD = pMokuhyouData[DayId].目標値22;
            this.nutritionControlBalance1.MokuVitaminK = pMokuhyouData[DayId].目標値23;
            this.nutritionControlBalance1.MokuMagnesium = pMokuhyouData[DayId].目標値24;
            this.nutritionControlBalance1.MokuCalcium = pMokuhyouData[DayId].目標値25;
            this.nutritionControlBalance1.MokuPhosphorus = pMokuhyouData[DayId].目標値26;
            this.nutritionControlBalance1.MokuChromium = pMokuhyouData[DayId].目標値27;
            this.nutritionControlBalance1.MokuMolybdenum = pMokuhyouData[DayId].目標値28;
            this.nutritionControlBalance1.MokuManganese = pMokuhyouData[DayId].目標値29;
            this.nutritionControlBalance1.MokuIron = pMokuhyouData[DayId].目標値30;
            this.nutritionControlBalance1.MokuCopper = pMokuhyouData[DayId].目標値31;
            this.nutritionControlBalance1.MokuZinc = pMokuhyouData[DayId].目標値32;
            this.nutritionControlBalance1.MokuCeric = pMokuhyouData[DayId].目標値33;
            this.nutritionControlBalance1.MokuIodine = pMokuhyouData[DayId].目標値34;
            this.nutritionControlBalance1.MokuSodium = pMokuhyouData[DayId].目標値35;
            this.nutritionControlBalance1.MokuPotassium = pMokuhyouData[DayId].目標値36;
        }

        /// <summary>
        /// Stores the chart's current targets into slot m_DayId, in the same order that
        /// setMokuhyouData reads them back.
        /// </summary>
        private void getMokuhyouData()
        {
            // Like getSelectData, this relies on m_DayId being 0 to 5. For example, after a click
            // on day 3 (m_DayId 3), the next tab switch writes into slot 3 here.
            int DayNo = m_DayId;
            pMokuhyouData[DayNo].目標値00 = this.nutritionControlBalance1.MokuCalorie;
            pMokuhyouData[DayNo].目標値01 = this.nutritionControlBalance1.MokuMoisture;
            pMokuhyouData[DayNo].目標値02 = this.nutritionControlBalance1.MokuProtein;
            pMokuhyouData[DayNo].目標値03 = this.nutritionControlBalance1.MokuFatty;
            pMokuhyouData[DayNo].目標値04 = this.nutritionControlBalance1.MokuCarbohydrate;
            pMokuhyouData[DayNo].目標値05 = this.nutritionControlBalance1.MokuFattyAcidSaturation;
            pMokuhyouData[DayNo].目標値06 = this.nutritionControlBalance1.MokuDocosapentaenoicAcidn6;
            pMokuhyouData[DayNo].目標値07 = this.nutritionControlBalance1.MokuDocosapentaenoicAcidn3;
            pMokuhyouData[DayNo].目標値08 = this.nutritionControlBalance1.MokuCholestrol;
            pMokuhyouData[DayNo].目標値09 = this.nutritionControlBalance1.MokuDietaryFiberGrosscheckData;
            pMokuhyouData[DayNo].目標値10 = this.nutritionControlBalance1.MokuVitaminB1;
            pMokuhyouData[DayNo].目標値11 = this.nutritionControlBalance1.MokuVitaminB2;
            pMokuhyouData[DayNo].目標値12 = this.nutritionControlBalance1.MokuNiacin;
            pMokuhyouData[DayNo].目標値13 = this.nutritionControlBalance1.MokuNiacinEquivalent;
            pMokuhyouData[DayNo].目標値14 = this.nutritionControlBalance1.MokuVitaminB6;
            pMokuhyouData[DayNo].目標値15 = this.nutritionControlBalance1.MokuFolicAcid;
            pMokuhyouData[DayNo].目標値16 = this.nutritionControlBalance1.MokuVitaminB12;
            pMokuhyouData[DayNo].目標値17 = this.nutritionControlBalance1.MokuBiotin;
            pMokuhyouData[DayNo].目標値18 = this.nutritionControlBalance1.MokuPantothenicAcid;
            pMokuhyouData[DayNo].目標値19 = this.nutritionControlBalance1.MokuVitaminC;
            pMokuhyouData[DayNo].目標値20 = this.nutritionControlBalance1.MokuRetinolEquivalance;
            pMokuhyouData[DayNo].目標値21 = this.nutritionControlBalance1.MokuVitaminE;
            pMokuhyouData[DayNo].目標値22 = this.nutritionControlBalance1.MokuVitaminD;
            pMokuhyouData[DayNo].目標値23 = this.nutritionControlBalance1.MokuVitaminK;
            pMokuhyouData[DayNo].目標値24 = this.nutritionControlBalance1.MokuMagnesium;
            pMokuhyouData[DayNo].目標値25 = this.nutritionControlBalance1.MokuCalcium;
            pMokuhyouData[DayNo].目標値26 = this.nutritionControlBalance1.MokuPhosphorus;
            pMokuhyouData[DayNo].目標値27 = this.nutritionControlBalance1.MokuChromium;
            pMokuhyouData[DayNo].目標値28 = this.nutritionControlBalance1.MokuMolybdenum;
            pMokuhyouData[DayNo].目標値29 = this.nutritionControlBalance1.MokuManganese;
            pMokuhyouData[DayNo].目標値30 = this.nutritionControlBalance1.MokuIron;
            pMokuhyouData[DayNo].目標値31 = this.nutritionControlBalance1.MokuCopper;
            pMokuhyouData[DayNo].目標値32 = this.nutritionControlBalance1.MokuZinc;
            pMokuhyouData[DayNo].目標値33 = this.nutritionControlBalance1.MokuCeric;
            pMokuhyouData[DayNo].目標値34 = this.nutritionControlBalance1.MokuIodine;
            pMokuhyouData[DayNo].目標値35 = this.nutritionControlBalance1.MokuSodium;
            pMokuhyouData[DayNo].目標値36 = this.nutritionControlBalance1.MokuPotassium;
        }

        /// <summary>
        /// Rebuilds all six target slots from the person's attributes and the request and standard
        /// data.
        /// </summary>
        public void AllSetMokuhyou(int HistryId)
        {
            // The using block disposes the calculator as soon as the new array is returned.
            using(NutritionPersonalInf.BLogic.PersonalBalanse personalBalanse = new NutritionPersonalInf.BLogic.PersonalBalanse())
            {
                // The attributes are read back from the chart control's combos. They are the
                // values SetDataBalance just pushed in, or the designer's starting values if no
                // record has loaded.
                personalBalanse.Age = this.int年齢;
                personalBalanse.Sex = this.int性別;
                // Undoes the minus one in the int労作 setter: combo index 0 to 2 gives level 1 to 3,
                // and the no-selection index -1 gives 0.
                personalBalanse.Rousa = this.int労作 + 1;
                personalBalanse.Pregnant = this.int妊婦加算;

                // Replaces the array reference itself. A reference taken earlier through
                // MokuhyouData no longer sees the slots shown here.
                pMokuhyouData = personalBalanse.GetMokuhyouData(HistryId, pYakusokuData, pEiyoTargetData, true);
            }
        }
        #endregion

        #region コンポーネントデザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose releases the panel, its buttons and the chart control, because they are
            // in this control's Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the six buttons inside panel1 and the chart below it. panel1 is added to Controls
        /// before the chart, so it sits in front where the two overlap. The chart's designer
        /// attributes (age 30, Combo_Rousa 1, Check_Sex 1) stand until a record loads, and
        /// AllSetMokuhyou would read Combo_Rousa 1 as work level 2. Every Moku target starts at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDate0 = new System.Windows.Forms.Button();
            this.btnDate1 = new System.Windows.Forms.Button();
            this.btnDate3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDate2 = new System.Windows.Forms.Button();
            this.btnDate4 = new System.Windows.Forms.Button();
            this.btnDate5 = new System.Windows.Forms.Button();
            this.nutritionControlBalance1 = new NutritionControlsBalance.UserControls.cboBalanseSet();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDate0
            // 
            this.btnDate0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate0.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate0.Location = new System.Drawing.Point(7, 20);
            this.btnDate0.Name = "btnDate0";
            this.btnDate0.Size = new System.Drawing.Size(55, 22);
            this.btnDate0.TabIndex = 23;
            this.btnDate0.Text = "すべて";
            this.btnDate0.UseVisualStyleBackColor = false;
            this.btnDate0.Click += new System.EventHandler(this.btnDate0_Click);
            // 
            // btnDate1
            // 
            this.btnDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate1.Location = new System.Drawing.Point(68, 20);
            this.btnDate1.Name = "btnDate1";
            this.btnDate1.Size = new System.Drawing.Size(55, 22);
            this.btnDate1.TabIndex = 19;
            this.btnDate1.Text = "１日目";
            this.btnDate1.UseVisualStyleBackColor = false;
            this.btnDate1.Click += new System.EventHandler(this.btnDate1_Click);
            // 
            // btnDate3
            // 
            this.btnDate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate3.Location = new System.Drawing.Point(190, 20);
            this.btnDate3.Name = "btnDate3";
            this.btnDate3.Size = new System.Drawing.Size(55, 22);
            this.btnDate3.TabIndex = 20;
            this.btnDate3.Text = "３日目";
            this.btnDate3.UseVisualStyleBackColor = false;
            this.btnDate3.Click += new System.EventHandler(this.btnDate3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDate0);
            this.panel1.Controls.Add(this.btnDate1);
            this.panel1.Controls.Add(this.btnDate2);
            this.panel1.Controls.Add(this.btnDate3);
            this.panel1.Controls.Add(this.btnDate4);
            this.panel1.Controls.Add(this.btnDate5);
            this.panel1.Location = new System.Drawing.Point(2, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(432, 60);
            this.panel1.TabIndex = 3;
            // 
            // btnDate2
            // 
            this.btnDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate2.Location = new System.Drawing.Point(129, 20);
            this.btnDate2.Name = "btnDate2";
            this.btnDate2.Size = new System.Drawing.Size(55, 22);
            this.btnDate2.TabIndex = 18;
            this.btnDate2.Text = "２日目";
            this.btnDate2.UseVisualStyleBackColor = false;
            this.btnDate2.Click += new System.EventHandler(this.btnDate2_Click);
            // 
            // btnDate4
            // 
            this.btnDate4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate4.Location = new System.Drawing.Point(251, 20);
            this.btnDate4.Name = "btnDate4";
            this.btnDate4.Size = new System.Drawing.Size(55, 22);
            this.btnDate4.TabIndex = 22;
            this.btnDate4.Text = "４日目";
            this.btnDate4.UseVisualStyleBackColor = false;
            this.btnDate4.Click += new System.EventHandler(this.btnDate4_Click);
            // 
            // btnDate5
            // 
            this.btnDate5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate5.Location = new System.Drawing.Point(312, 20);
            this.btnDate5.Name = "btnDate5";
            this.btnDate5.Size = new System.Drawing.Size(55, 22);
            this.btnDate5.TabIndex = 21;
            this.btnDate5.Text = "５日目";
            this.btnDate5.UseVisualStyleBackColor = false;
            this.btnDate5.Click += new System.EventHandler(this.btnDate5_Click);
            // 
            // nutritionControlBalance1
            // 
            this.nutritionControlBalance1.ActevDayId = 0;
            this.nutritionControlBalance1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.nutritionControlBalance1.BalansGroupCode = 0;
            this.nutritionControlBalance1.Check_Sex = 1;
            this.nutritionControlBalance1.Combo_Age = 30;
            this.nutritionControlBalance1.Combo_Pregnanta = 0;
            this.nutritionControlBalance1.Combo_Rousa = 1;
            this.nutritionControlBalance1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nutritionControlBalance1.foodAminoIngredient = null;
            this.nutritionControlBalance1.foodCarIngredient = null;
            this.nutritionControlBalance1.foodFattyIngredient = null;
            this.nutritionControlBalance1.SetfoodTomatoIngredient(null, null);
            this.nutritionControlBalance1.isLoad = false;
            this.nutritionControlBalance1.Location = new System.Drawing.Point(0, -15);
            this.nutritionControlBalance1.Mask_Tall = 0;
            this.nutritionControlBalance1.Mask_Weight = 0;
            this.nutritionControlBalance1.MokuBiotin = 0;
            this.nutritionControlBalance1.MokuCalcium = 0;
            this.nutritionControlBalance1.MokuCalorie = 0;
            this.nutritionControlBalance1.MokuCarbohydrate = 0;
            this.nutritionControlBalance1.MokuCeric = 0;
            this.nutritionControlBalance1.MokuCholestrol = 0;
            this.nutritionControlBalance1.MokuChromium = 0;
            this.nutritionControlBalance1.MokuCopper = 0;
            this.nutritionControlBalance1.MokuDietaryFiberGrosscheckData = 0;
            this.nutritionControlBalance1.MokuDocosapentaenoicAcidn3 = 0;
            this.nutritionControlBalance1.MokuDocosapentaenoicAcidn6 = 0;
            this.nutritionControlBalance1.MokuFatty = 0;
            this.nutritionControlBalance1.MokuFattyAcidSaturation = 0;
            this.nutritionControlBalance1.MokuFolicAcid = 0;
            this.nutritionControlBalance1.MokuIodine = 0;
            this.nutritionControlBalance1.MokuIron = 0;
            this.nutritionControlBalance1.MokuMagnesium = 0;
            this.nutritionControlBalance1.MokuManganese = 0;
            this.nutritionControlBalance1.MokuMoisture = 0;
            this.nutritionControlBalance1.MokuMolybdenum = 0;
            this.nutritionControlBalance1.MokuNiacin = 0;
            this.nutritionControlBalance1.MokuNiacinEquivalent = 0;
            this.nutritionControlBalance1.MokuPantothenicAcid = 0;
            this.nutritionControlBalance1.MokuPhosphorus = 0;
            this.nutritionControlBalance1.MokuPotassium = 0;
            this.nutritionControlBalance1.MokuProtein = 0;
            this.nutritionControlBalance1.MokuRetinolEquivalance = 0;
            this.nutritionControlBalance1.MokuSodium = 0;
            this.nutritionControlBalance1.MokuVitaminB1 = 0;
            this.nutritionControlBalance1.MokuVitaminB12 = 0;
            this.nutritionControlBalance1.MokuVitaminB2 = 0;
            this.nutritionControlBalance1.MokuVitaminB6 = 0;
            this.nutritionControlBalance1.MokuVitaminC = 0;
            this.nutritionControlBalance1.MokuVitaminD = 0;
            this.nutritionControlBalance1.MokuVitaminE = 0;
            this.nutritionControlBalance1.MokuVitaminK = 0;
            this.nutritionControlBalance1.MokuZinc = 0;
            this.nutritionControlBalance1.Name = "nutritionControlBalance1";
            this.nutritionControlBalance1.PersonalKbn = false;
            this.nutritionControlBalance1.SelectData = new bool[] {
        true,
        false,
        true,
        true,
        true,
        false,
        false,
        false,
        false,
        true,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
            this.nutritionControlBalance1.SelectKijyunData = new bool[] {
        true,
        false,
        false,
        true,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
            this.nutritionControlBalance1.Size = new System.Drawing.Size(414, 831);
            this.nutritionControlBalance1.TabIndex = 2;
            // 
            // InfoBalance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nutritionControlBalance1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Name = "InfoBalance";
            this.Size = new System.Drawing.Size(401, 558);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
