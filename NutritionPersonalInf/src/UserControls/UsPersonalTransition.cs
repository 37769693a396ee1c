/*
 * A Windows Forms user control that lets the user pick guidance dates from a person's history
 * records and nutrients from a fixed list, then raises OnOk so the host can read the chosen
 * history IDs and nutrient names. The record grid is filled from PersonalHistoryDataManager for
 * the current person ID, and the nutrient grid is filled with 46 hard-coded rows. Each grid marks
 * a row as chosen by putting "●" in its "Select" column and leaves it unchosen with "". Clicking a
 * row toggles that mark, with caps of 10 dates and 4 nutrients. The OK button copies the marked
 * rows into the list properties and raises the event. Call InitForm, or set a positive person ID,
 * before the user interacts, so that every grid row holds a string in "Select".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using C1.Win.C1FlexGrid;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.UserControls
{
    public partial class UsPersonalTransition : UserControl
    {
        /// <summary>
        /// Raised by OnSchOk; after a successful OK click, 履歴一覧 and 栄養素一覧 already hold the new
        /// selection when handlers run.
        /// </summary>
        public event EventHandler OnOk;
#region プロパティ
        /// <summary>
        /// 個人情報ＩＤを取得／設定する
        /// </summary>
        public int 個人情報ID
        {
            get
            {
                return m_PersonalID;
            }
            set
            {
                // The value is stored even when it is zero or negative, but only a positive ID
                // reloads the record grid, so a non-positive ID leaves the previous rows on
                // screen.
                m_PersonalID = value;
                if (m_PersonalID > 0)
                {
                    InitRecord();
                }
            }
        }
        /// <summary>
        /// 履歴一覧を取得する
        /// </summary>
        public List<int> 履歴一覧
        {
            get
            {
                // Returns the live field, not a copy; it is replaced only by a successful OK
                // click, so before that it is the initial empty list or the previous selection.
                return m_RecordList;
            }
        }
        /// <summary>
        /// 栄養素一覧を取得する
        /// </summary>
        public List<string> 栄養素一覧
        {
            get
            {
                // Holds display names from the "栄養素" column, such as "たんぱく質", not the English keys
                // in the "Tomato" column; it is updated only on OK.
                return m_Ingredient;
            }
        }
        /// <summary>
        /// 患者情報ラベルを設定する
        /// </summary>
        public string 患者情報
        {
            set
            {
                lblPersonalData.Text = value;
            }
        }
        /// <summary>
        /// BMIの選択を取得／設定する
        /// </summary>
        public bool Bmi
        {
            get
            {
                // Only the BMI radio is readable; a host tells which of the two radios is chosen
                // from this property alone.
                return radBmi.Checked;
            }
            set
            {
                radBmi.Checked = value;
            }
        }
        /// <summary>
        /// 肥満度の選択を設定する
        /// </summary>
        public bool 肥満度
        {
            set
            {
                // Setting true checks the obesity-degree radio; because both radios share
                // groupBox1, this unchecks BMI.
                radHiman.Checked = value;
            }
        }
#endregion
#region 定義
        /// <summary>
        /// The ID passed to PersonalHistoryDataManager.GetList each time the record grid is
        /// rebuilt; it stays 0 until the property is set.
        /// </summary>
        private int m_PersonalID = 0;
        /// <summary>
        /// History IDs in grid row order, replaced as a whole in btnOK_Click.
        /// </summary>
        private List<int> m_RecordList = new List<int>();
        /// <summary>
        /// Nutrient display names in grid row order, replaced as a whole in btnOK_Click.
        /// </summary>
        private List<string> m_Ingredient = new List<string>();
#endregion

        public UsPersonalTransition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面を初期化する
        /// </summary>
        public void InitForm()
        {
            // Records load first, then nutrients; InitIngredient also re-checks the BMI radio, so
            // a 肥満度 value set before this call is overwritten.
            InitRecord();
            InitIngredient();
        }
        /// <summary>
        /// 指導記録グリッドを初期化する
        /// </summary>
        private void InitRecord()
        {
            // Rebuilds the grid from the data source, so this method also serves as "clear all
            // date marks" for btnClearRecord_Click.
            List<PersonalHistoryData> lst = PersonalHistoryDataManager.GetList(m_PersonalID);
            // With no history, one row (row 0) is left; every loop below starts at row 1 and so
            // finds nothing to select.
            if (lst.Count == 0)
            {
                grdRecordList.Rows.Count = 1;
                return;
            }
            // Row 0 is kept for the header, so for example 3 records give Rows.Count 4 and fill
            // rows 1 to 3.
            grdRecordList.Rows.Count = lst.Count + 1;
            int rNo = 0;
            foreach (PersonalHistoryData his in lst)
            {
                rNo++;
                grdRecordList[rNo, "履歴番号"] = his.履歴データID;
                grdRecordList[rNo, "指導日"] = his.指導日付.ToString("yyyy年M月d日");
                // Every data row gets an empty string here, which the ToString() calls in the
                // selection helpers rely on.
                grdRecordList[rNo, "Select"] = "";
            }
            // Leaves no current row after reloading, so nothing appears picked until the user
            // clicks.
            grdRecordList.Row = -1;
        }
        /// <summary>
        /// 栄養素グリッドを初期化する
        /// </summary>
        private void InitIngredient()
        {
            // Resetting nutrients, including through the clear button, also puts the radio choice
            // back to BMI.
            radBmi.Checked = true;
            grdFoodList.Row = -1;
            // One header row plus the 46 nutrient rows written below.
            grdFoodList.Rows.Count = 47;
            grdFoodList[1, "栄養素"] = "エネルギー(kcal)";
            // The "Tomato" column holds an English key for each nutrient; GetIngredient does not
            // read it.
            grdFoodList[1, "Tomato"] = "Calorie";
            grdFoodList[1, "Select"] = "";
            grdFoodList[2, "栄養素"] = "エネルギー(kJ)";
            grdFoodList[2, "Tomato"] = "CaloriekJ";
            grdFoodList[2, "Select"] = "";
            grdFoodList[3, "栄養素"] = "水分";
            grdFoodList[3, "Tomato"] = "Moisture";
            grdFoodList[3, "Select"] = "";
            grdFoodList[4, "栄養素"] = "たんぱく質";
            grdFoodList[4, "Tomato"] = "Protein";
            grdFoodList[4, "Select"] = "";
            grdFoodList[5, "栄養素"] = "脂質";
            grdFoodList[5, "Tomato"] = "Fat";
            grdFoodList[5, "Select"] = "";
            grdFoodList[6, "栄養素"] = "炭水化物";
            grdFoodList[6, "Tomato"] = "Carbohydrate";
            grdFoodList[6, "Select"] = "";
            grdFoodList[7, "栄養素"] = "灰分";
            grdFoodList[7, "Tomato"] = "Ash";
            grdFoodList[7, "Select"] = "";
            grdFoodList[8, "栄養素"] = "ナトリウム";
            grdFoodList[8, "Tomato"] = "Sodium";
            grdFoodList[8, "Select"] = "";
            grdFoodList[9, "栄養素"] = "カリウム";
            grdFoodList[9, "Tomato"] = "Potassium";
            grdFoodList[9, "Select"] = "";
            grdFoodList[10, "栄養素"] = "カルシウム";
            grdFoodList[10, "Tomato"] = "Calcium";
            grdFoodList[10, "Select"] = "";
            grdFoodList[11, "栄養素"] = "マグネシウム";
            grdFoodList[11, "Tomato"] = "Magnesium";
            grdFoodList[11, "Select"] = "";
            grdFoodList[12, "栄養素"] = "リン";
            grdFoodList[12, "Tomato"] = "Phosphorus";
            grdFoodList[12, "Select"] = "";
            grdFoodList[13, "栄養素"] = "鉄";
            grdFoodList[13, "Tomato"] = "Iron";
            grdFoodList[13, "Select"] = "";
            grdFoodList[14, "栄養素"] = "亜鉛";
            grdFoodList[14, "Tomato"] = "Zinc";
            grdFoodList[14, "Select"] = "";
            grdFoodList[15, "栄養素"] = "銅";
            grdFoodList[15, "Tomato"] = "Copper";
            grdFoodList[15, "Select"] = "";
            grdFoodList[16, "栄養素"] = "レチノール";
            grdFoodList[16, "Tomato"] = "Retinol";
            grdFoodList[16, "Select"] = "";
            grdFoodList[17, "栄養素"] = "レチノール当量";
            grdFoodList[17, "Tomato"] = "RetinolEquivalance";
            grdFoodList[17, "Select"] = "";
            grdFoodList[18, "栄養素"] = "ビタミンD";
            grdFoodList[18, "Tomato"] = "VitaminD";
            grdFoodList[18, "Select"] = "";
            grdFoodList[19, "栄養素"] = "ビタミンE";
            grdFoodList[19, "Tomato"] = "VitaminE";
            grdFoodList[19, "Select"] = "";
            grdFoodList[20, "栄養素"] = "ビタミンK";
            grdFoodList[20, "Tomato"] = "VitaminK";
            grdFoodList[20, "Select"] = "";
            grdFoodList[21, "栄養素"] = "ビタミンB1";
            grdFoodList[21, "Tomato"] = "VitaminB1";
            grdFoodList[21, "Select"] = "";
            grdFoodList[22, "栄養素"] = "ビタミンB2";
            grdFoodList[22, "Tomato"] = "VitaminB2";
            grdFoodList[22, "Select"] = "";
            grdFoodList[23, "栄養素"] = "ナイアシン";
            grdFoodList[23, "Tomato"] = "Niacin";
            grdFoodList[23, "Select"] = "";
            grdFoodList[24, "栄養素"] = "ビタミンB6";
            grdFoodList[24, "Tomato"] = "VitaminB6";
            grdFoodList[24, "Select"] = "";
            grdFoodList[25, "栄養素"] = "ビタミンB12";
            grdFoodList[25, "Tomato"] = "VitaminB12";
            grdFoodList[25, "Select"] = "";
            grdFoodList[26, "栄養素"] = "葉酸";
            grdFoodList[26, "Tomato"] = "FolicAcid";
            grdFoodList[26, "Select"] = "";
            grdFoodList[27, "栄養素"] = "パントテン酸";
            grdFoodList[27, "Tomato"] = "PantothenicAcid";
            grdFoodList[27, "Select"] = "";
            grdFoodList[28, "栄養素"] = "ビタミンC";
            grdFoodList[28, "Tomato"] = "VitaminC";
            grdFoodList[28, "Select"] = "";
            grdFoodList[29, "栄養素"] = "飽和脂肪酸";
            grdFoodList[29, "Tomato"] = "FattyAcidSaturation";
            grdFoodList[29, "Select"] = "";
            grdFoodList[30, "栄養素"] = "一価不飽和脂肪酸";
            grdFoodList[30, "Tomato"] = "FattyAcidMonobalency";
            grdFoodList[30, "Select"] = "";
            grdFoodList[31, "栄養素"] = "多価不飽和脂肪酸";
            grdFoodList[31, "Tomato"] = "FattyAcidPolyvalence";
            grdFoodList[31, "Select"] = "";
            grdFoodList[32, "栄養素"] = "コレステロール";
            grdFoodList[32, "Tomato"] = "Cholestrol";
            grdFoodList[32, "Select"] = "";
            grdFoodList[33, "栄養素"] = "食物繊維総量";
            grdFoodList[33, "Tomato"] = "DietaryFiberGross";
            grdFoodList[33, "Select"] = "";
            grdFoodList[34, "栄養素"] = "高分子量水溶性食物繊維";
            grdFoodList[34, "Tomato"] = "HighDietaryFiberWaterSolubility";
            grdFoodList[34, "Select"] = "";
            grdFoodList[35, "栄養素"] = "低分子量水溶性食物繊維";
            grdFoodList[35, "Tomato"] = "LowDietaryFiberWaterSolubility";
            grdFoodList[35, "Select"] = "";
            grdFoodList[36, "栄養素"] = "不溶性食物繊維";
            grdFoodList[36, "Tomato"] = "DietaryFiberInsolubility";
            grdFoodList[36, "Select"] = "";
            grdFoodList[37, "栄養素"] = "食塩相当量";
            grdFoodList[37, "Tomato"] = "SaltSuitableQuantity";
            grdFoodList[37, "Select"] = "";
            grdFoodList[38, "栄養素"] = "マンガン";
            grdFoodList[38, "Tomato"] = "Manganese";
            grdFoodList[38, "Select"] = "";
            grdFoodList[39, "栄養素"] = "カロテンα";
            grdFoodList[39, "Tomato"] = "CarotinAlpha";
            grdFoodList[39, "Select"] = "";
            grdFoodList[40, "栄養素"] = "カロテンβ";
            grdFoodList[40, "Tomato"] = "CarotinBeta";
            grdFoodList[40, "Select"] = "";
            grdFoodList[41, "栄養素"] = "クリプトキサンチン";
            grdFoodList[41, "Tomato"] = "Criptokisantin";
            grdFoodList[41, "Select"] = "";
            grdFoodList[42, "栄養素"] = "βカロテン当量";
            grdFoodList[42, "Tomato"] = "BetaCarotinEquivalence";
            grdFoodList[42, "Select"] = "";
            grdFoodList[43, "栄養素"] = "トコフェロールα";
            grdFoodList[43, "Tomato"] = "TocopherolAlpha";
            grdFoodList[43, "Select"] = "";
            grdFoodList[44, "栄養素"] = "トコフェロールβ";
            grdFoodList[44, "Tomato"] = "TocopherolBeta";
            grdFoodList[44, "Select"] = "";
            grdFoodList[45, "栄養素"] = "トコフェロールγ";
            grdFoodList[45, "Tomato"] = "TocopherolGamma";
            grdFoodList[45, "Select"] = "";
            grdFoodList[46, "栄養素"] = "トコフェロールδ";
            grdFoodList[46, "Tomato"] = "TocopherolDelta";
            grdFoodList[46, "Select"] = "";
        }
        /// <summary>
        /// 指導記録選択行の履歴一覧を取得する
        /// </summary>
        /// <returns></returns>
        private List<int> GetRecordList()
        {
            // Collects marked rows in top-to-bottom grid order; the click handlers depend on that
            // order when they pick which entry to replace.
            List<int> hLst = new List<int>();
            for (int i = 1; i < grdRecordList.Rows.Count; i++)
            {
                // Any non-empty text counts as marked, not only "●".
                if (grdRecordList[i, "Select"].ToString().Length > 0)
                {                
                    int id = 0;
                    if (grdRecordList[i, "履歴番号"] != null)
                    {
                        // Non-numeric or missing IDs stay 0 and are dropped by the check below, so
                        // a marked row can be left out of the result.
                        if (grdRecordList[i, "履歴番号"].ToString().IsNumeric())
                        {
                            id = grdRecordList[i, "履歴番号"].ToString().ConvertToInt();
                        }
                    }
                    if (id > 0)
                    {
                        hLst.Add(id);
                    }
                }
            }
            return hLst;
        }
        /// <summary>
        /// 履歴番号の指導日を取得する
        /// </summary>
        /// <param name="r_HistoryID">履歴番号</param>
        /// <returns>指導日（返却値）</returns>
        private string GetRecordDate(int r_HistoryID)
        {
            // Returns "" when no marked row carries the given ID; it is used only to build the
            // replace-confirmation text.
            string iDate = "";
            for (int i = 1; i < grdRecordList.Rows.Count; i++)
            {
                if (grdRecordList[i, "Select"].ToString().Length > 0)
                {
                    int his = -1;
                    if (grdRecordList[i, "履歴番号"] != null)
                    {
                        his = grdRecordList[i, "履歴番号"].ToString().ConvertToInt();
                    }
                    // Only marked rows are compared, so an unmarked row with the same ID is never
                    // matched.
                    if (his == r_HistoryID)
                    {
                        try
                        {
                            iDate = grdRecordList[i, "指導日"].ToString();
                        }
                        catch
                        {
                        }
                        // Stops at the first match; later marked rows with the same ID are not
                        // looked at.
                        break;
                    }
                }
            }
            return iDate;
        }
        /// <summary>
        /// 指導記録の履歴番号を選択を解除する
        /// </summary>
        /// <param name="r_HistoryID">履歴番号</param>
        private void UnSelectRecord(int r_HistoryID)
        {
            // Clears only the first marked row whose ID matches, leaving the count of marked rows
            // one lower, which the record click handler needs before adding a new mark.
            for (int i = 1; i < grdRecordList.Rows.Count; i++)
            {
                if (grdRecordList[i, "Select"].ToString().Length > 0)
                {
                    int his = -1;
                    if (grdRecordList[i, "履歴番号"] != null)
                    {
                        his = grdRecordList[i, "履歴番号"].ToString().ConvertToInt();
                    }
                    if (his == r_HistoryID)
                    {
                        grdRecordList[i, "Select"] = "";
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 栄養素グリッドの選択栄養素を取得する
        /// </summary>
        /// <returns></returns>
        private List<string> GetIngredient()
        {
            // Returns trimmed display names of marked rows in grid order; rows with blank names
            // are skipped.
            List<string> iLst = new List<string>();
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                if (grdFoodList[i, "Select"].ToString().Length > 0)
                {
                    string nam = "";
                    if (grdFoodList[i, "栄養素"] != null)
                    {
                        // The name is trimmed here and in UnSelectIngredient, so both compare the
                        // same form of the text.
                        nam = grdFoodList[i, "栄養素"].ToString().Trim();
                    }
                    if (nam.Length > 0)
                    {
                        iLst.Add(nam);
                    }
                }
            }
            return iLst;
        }
        /// <summary>
        /// 栄養素名の選択を解除する
        /// </summary>
        /// <param name="r_IngredientName"></param>
        private void UnSelectIngredient(string r_IngredientName)
        {
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                if (grdFoodList[i, "Select"].ToString().Length > 0)
                {
                    string nam = "";
                    if (grdFoodList[i, "栄養素"] != null)
                    {
                        nam = grdFoodList[i, "栄養素"].ToString().Trim();
                    }
                    // Matching is by name, so the nutrient names filled in by InitIngredient must
                    // be unique for the correct row to be cleared.
                    if (nam == r_IngredientName)
                    {
                        grdFoodList[i, "Select"] = "";
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// ＯＫボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> hLst = GetRecordList();
            // At least one date is required; no check is made on the nutrient count, so 栄養素一覧 can
            // end up empty.
            if (hLst.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "", MessageType.Warning, "指導日を選択してください。");
                return;
            }
            // The click handler keeps the count at 10 or fewer, so this cap applies only if marks
            // were added another way.
            if (hLst.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "", MessageType.Warning, "選択できる指導日は10日までです。");
                return;
            }
            // The properties change only after both checks pass; a rejected OK leaves the earlier
            // lists in place.
            m_RecordList = hLst;
            m_Ingredient = GetIngredient();
            // Runs after the fields are assigned so that handlers of OnOk read the new lists.
            this.OnSchOk();
        }
        public void OnSchOk()
        {
            // Public and without checks, so a host calling it directly raises OnOk without
            // refreshing the lists.
            if (OnOk != null)
            {
                this.OnOk(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 指導記録選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdRecordList_Click(object sender, EventArgs e)
        {
            // A negative Row means no current row, as set by InitRecord, so the click marks
            // nothing.
            if (grdRecordList.Row < 0)
            {
                return;
            }
            // An empty mark means this click adds the row; any other text means the click removes
            // it.
            if (grdRecordList[grdRecordList.Row, "Select"].ToString().Length == 0)
            {
                List<int> hLst = GetRecordList();
#region 「n日を置き換えますか？」
                // With 10 dates already marked, hLst[9] is the lowest marked row. For example,
                // with rows 1 to 10 marked and row 12 clicked, the user is asked about row 10's
                // date, row 10 is unmarked, and row 12 is marked. Declining leaves all marks
                // unchanged.
                if (hLst.Count > 9)
                {
                    if (!DisplayMessage.ShowDialogMessage(0,"C3173",MessageType.Question,"\n「" + GetRecordDate(hLst[9]) + "」\nを置き換えますか？"))
                    {
                        return;
                    }
                    // Frees a slot first so the count stays at 10 after the new mark below.
                    UnSelectRecord(hLst[9]);
                }
#endregion
                // This mark is what every helper treats as "selected".
                grdRecordList[grdRecordList.Row, "Select"] = "●";
            }
            else
            {
                // Unmarking a row needs no confirmation and does not change the cap.
                grdRecordList[grdRecordList.Row, "Select"] = "";
            }
        }
        /// <summary>
        /// 指導記録グリッドの選択を解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearRecord_Click(object sender, EventArgs e)
        {
            // Reloads the records from the data source rather than only blanking the column, so
            // rows added or removed since the last load are refreshed too.
            InitRecord();
        }
        /// <summary>
        /// 栄養素グリッドの選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_Click(object sender, EventArgs e)
        {
            if (grdFoodList.Row < 0)
            {
                return;
            }
            // Same toggle rule as the record grid: an empty "Select" cell means add the row, any
            // text means remove it.
            if (grdFoodList[grdFoodList.Row, "Select"].ToString().Length == 0)
            {
                List<string> iLst = GetIngredient();
#region 栄養素4つ選択で置き換え
                // With 4 nutrients marked, iLst[3] is the lowest marked row; for example, with
                // rows 1 to 4 marked, a click on row 9 asks to drop the name in row 4 and then
                // marks row 9.
                if (iLst.Count > 3)
                {
                    if (!DisplayMessage.ShowDialogMessage(0,"C3154",MessageType.Question,"\n「" + iLst[3] + "」\nを置き換えますか？"))
                    {
                        return;
                    }
                    // Unmarks by name, so the 4-nutrient cap holds once the new mark is placed.
                    UnSelectIngredient(iLst[3]);
                }
#endregion
                grdFoodList[grdFoodList.Row, "Select"] = "●";
            }
            else
            {
                // Removing a nutrient mark needs no confirmation.
                grdFoodList[grdFoodList.Row, "Select"] = "";
            }
        }
        /// <summary>
        /// 栄養素グリッドの選択を解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearFood_Click(object sender, EventArgs e)
        {
            // Rewrites all 46 rows and clears every mark, and also sets the BMI radio back to
            // checked.
            InitIngredient();
        }
    }
}
