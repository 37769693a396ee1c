/*
 * Lets the user filter counselling history rows by doctor, dietitian, patient, main disease, date
 * range, age, counselling count, division and add/not-add class. It then saves one copy of a
 * supplied day menu for each marked row and links the copy to that row's history record. Most
 * search controls' change handlers write one field of printSearchData and call FillGrid, which
 * queries PersonalSearchDataManager, computes each patient's age at the guidance date and applies
 * the age bounds locally. InitForm replaces the filter and sets the controls while isLoad is
 * false, so FillGrid runs once at its end instead of once per control. btnOK_Click needs the menu
 * set through 一日献立データ first; it checks for marks, warns about allergies, asks for confirmation,
 * then runs the copies and history links after BeginTrans. flgSelected ties the grid marks to the
 * notice shown when a search control is entered.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// This dialog searches counselling history records and saves a copy of the given day menu as a
    /// personal record, linked to each marked row.
    /// </summary>
    public class PersonalSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the caller's menu by reference. btnOK_Click reads its materials for the allergy
        /// check and then overwrites its IDs, names and food kind for each copy, so it must be set
        /// before OK is pressed with a row marked.
        /// </summary>
        private NutritionService.BObject.OneDayMenuData m_OneDayMenuData = null;
        /// <summary>
        /// The current search filter. Handlers write single fields into it, FillGrid passes it
        /// whole to PersonalSearchDataManager.GetList and reads its age bounds, and InitForm swaps
        /// in a new instance on load and on Clear.
        /// </summary>
        private NutritionPersonalInf.BObject.PrintSearchData printSearchData = new NutritionPersonalInf.BObject.PrintSearchData();
        /// <summary>
        /// Gate for FillGrid: while false, control changes still update printSearchData but no
        /// query runs. InitForm sets it false at its start and true just before its own FillGrid
        /// call.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// True once any row has been marked by double-click or select-all; SearchItem_Enter uses
        /// it to warn that a new search will drop the marks.
        /// </summary>
        private bool flgSelected = false;
        /// <summary>
        /// The group ID is captured once, when the form is constructed.
        /// </summary>
        private string GroupCode = NutritionService.Classes.NMService.isGroupId;

        #region デザイナで使用する変数

        private GrapeCity.Win.Input.Interop.Date dtDateTo;
        private GrapeCity.Win.Input.Interop.Date dtDateFrom;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        private GrapeCity.Win.Input.Interop.Number txtAgeEnd;
        private GrapeCity.Win.Input.Interop.Number txtAgeStart;
        private System.Windows.Forms.Button btnClear;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboAddNotAdd;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDivision;
        private System.Windows.Forms.Label lblDivision;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboNumberofTeaching;
        private System.Windows.Forms.Label lblNumberofTeaching;
        /// <summary>
        /// cboObject1 and cboObject2 are hidden and have only the SearchItem_Enter handler
        /// attached; nothing here fills them or reads their values, so they play no part in the
        /// filter.
        /// </summary>
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboObject2;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboObject1;
        private System.Windows.Forms.Label lblAgeSai2;
        private System.Windows.Forms.Label lblAgeSai1;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.Label lblDateRange;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboPreDisease;
        private System.Windows.Forms.Label lblPreDisease;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboName;
        private System.Windows.Forms.Label lblName;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboGuidancePerson;
        private System.Windows.Forms.Label lblGuidancePerson;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDoctor;
        private System.Windows.Forms.Label lblDoctor;
        /// <summary>
        /// Results grid. Row 0 is the header and data rows start at 1. Editing is turned off in the
        /// designer, so the Select column holds "●" or "" and is changed only by FillGrid,
        /// double-click and the two select-all buttons.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdPersonal;
        private System.Windows.Forms.Button btnSelectMenuAll;
        private System.Windows.Forms.Button btnUnSelectMenuAll;

        #endregion

        private System.ComponentModel.IContainer components = null;

        public PersonalSearch()
        {
            // Only builds the controls and attaches their handlers; combos, filter and grid are
            // first filled in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Write-only. The reference is stored as given, with no copy, and there is no getter; the
        /// caller reads the outcome back through 一日献立ID.
        /// </summary>
        public NutritionService.BObject.OneDayMenuData 一日献立データ
        {
            set
            {
                this.m_OneDayMenuData = value;
            }
        }

        public Int32 一日献立ID
        {
            get
            {
                // This returns -1 when no menu has been set.
                if (this.m_OneDayMenuData == null)
                {
                    return -1;
                }
                else
                {
                    return this.m_OneDayMenuData.OneDayMenuID;
                }
            }
        }
        /// <summary>
        /// Load runs the full initialisation: combos are filled, default filter values are applied
        /// and the first search is shown.
        /// </summary>
        private void PersonalSearch_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// Clear repeats the Load initialisation. The doctor, dietitian, patient and disease combos
        /// are refilled and reset to their first item, the other three lose their selection, and
        /// the grid rebuild removes all marks, while flgSelected is left as it was.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            InitForm();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The first pass only looks for a marked row, so no allergy lookup, message or save
            // happens when nothing is marked.
            bool blnCheck = false;
            // Row 0 is the header, so data rows start at 1.
            for (int i = 1; i < this.grdPersonal.Rows.Count; i++)
            {
                //OKボタンクリック時に実行
                if (this.grdPersonal.GetData(i, "Select") != null)
                {
                    // Any non-blank Select value counts as marked, matching what the double-click
                    // and select-all handlers write.
                    if (this.grdPersonal.GetData(i, "Select").ToString().Trim().Length > 0)
                    {
                        blnCheck = true;
                        break;
                    }
                }
            }

            //未選択時は終了する
            if (blnCheck == false)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2056", NutritionService.Enums.MessageType.Information);
                // btnOK has DialogResult.OK set in the designer. Setting None here keeps the modal
                // dialog open instead of closing it.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Collects one line per marked row whose patient matches an allergy against the menu
            // materials; a patient marked on two rows appears twice.
            string sAllergy = "";
            // The material list is read once, before the loop below rewrites the menu's IDs, and
            // it is reused for every row.
            List<NutritionService.BObject.OneItemMenuMeterialMaster> olList = NutritionService.BLogic.OneDayMenuDataManager.GetMetelialList(NutritionService.Classes.DBService.GetGroupId(), m_OneDayMenuData);
            for (int i = 1; i < this.grdPersonal.Rows.Count; i++)
            {
                bool blnAdd = false;
                //OKボタンクリック時に実行
                if (this.grdPersonal.GetData(i, "Select") != null)
                {
                    if (this.grdPersonal.GetData(i, "Select").ToString().Trim().Length > 0)
                    {
                        // The 履歴データID column gives the history key used by both allergy lookups
                        // here and by PersonalHistoryDataManager.Save later.
                        int _HistroryDataID = System.Convert.ToInt32(this.grdPersonal.GetData(i, "履歴データID").ToString());
                        string _PatientName = this.grdPersonal.GetData(i, "患者").ToString();
                        List<BObject.PersonalAllergyData> oaList = new List<BObject.PersonalAllergyData>();
                        // Each lookup opens its own manager in a using block, so it is disposed
                        // before IsAllergy runs.
                        using (var PersonalAllergyDataManager = new BLogic.PersonalAllergyDataManager())
                        {
                            oaList = PersonalAllergyDataManager.GetList(this.GroupCode, _HistroryDataID);
                        }
                        // IsAllergy is called for the first list only when it has entries; the
                        // second list below is passed to IsAllergy whatever its count.
                        if (oaList.Count > 0)
                        {
                            if (NutritionPersonalInf.BLogic.PersonalAllergyDataManager.IsAllergy(oaList, olList) == true)
                            {
                                sAllergy += _PatientName + "\r\n";
                                blnAdd = true;
                            }
                        }
                        // The second lookup runs only when the first found no match. This keeps
                        // each patient's name in the warning at most once per row.
                        if (blnAdd == false)
                        {
                            using (var PersonalAllergyDataManager = new BLogic.PersonalAllergyDataManager())
                            {
                                // The second lookup is keyed by the history ID and an empty string
                                // instead of the group code, and its result replaces oaList.
                                oaList = PersonalAllergyDataManager.GetList(_HistroryDataID, "");
                            }

                            if (NutritionPersonalInf.BLogic.PersonalAllergyDataManager.IsAllergy(oaList, olList) == true)
                            {
                                sAllergy += _PatientName + "\r\n";
                                blnAdd = true;
                            }
                        }
                    }
                }
            }

            if (sAllergy.Trim().Length > 0)
            {
                // The allergy warning can be overridden. Answering no keeps the dialog open with
                // the selections intact.
                if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3165", NutritionService.Enums.MessageType.Question, sAllergy) == false)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }


            // This confirmation is asked on every OK that reaches here, whether or not the allergy
            // warning was shown. No insert or save has run yet, so answering no leaves the data as
            // it was.
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3004", NutritionService.Enums.MessageType.Question) == false)
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            // All inserts and saves below run after this BeginTrans, including creating the 個人記録
            // food kind when it is missing.
            NutritionService.Classes.DBService.BeginTrans();
            // Every copied day menu, and each of its meal masters, gets this food kind's code.
            NutritionService.BObject.FoodKindMaster FoodKindMaster = NutritionService.BLogic.FoodKindMasterManager.GetItem(GroupCode, "個人記録");
            // The food kind is looked up by its fixed name within the group. When none exists, a
            // new one with that name is inserted inside the open transaction, and this object
            // supplies FoodKindCode for the copies below.
            if (FoodKindMaster == null)
            {
                FoodKindMaster = new NutritionService.BObject.FoodKindMaster();
                FoodKindMaster.FoodKindName = "個人記録";
                NutritionService.BLogic.FoodKindMasterManager.Insert(GroupCode, FoodKindMaster);
            }

            // This pass repeats the same Select test as the two before it, so the rows saved are
            // the rows that were checked for allergies.
            for (int i = 1; i < this.grdPersonal.Rows.Count; i++)
            {
                //OKボタンクリック時に実行
                if (this.grdPersonal.GetData(i, "Select") != null)
                {
                    if (this.grdPersonal.GetData(i, "Select").ToString().Trim().Length > 0)
                    {
                        //履歴保存
                        int _HistroryDataID = System.Convert.ToInt32(this.grdPersonal.GetData(i, "履歴データID").ToString());

                        // Only the first character of 摂取日 is converted, so _Take is a single
                        // digit. A first character that is not a digit makes Convert.ToInt32
                        // throw.
                        string _no = System.Text.RegularExpressions.Regex.Replace(this.grdPersonal.GetData(i, "摂取日").ToString().Substring(0, 1), "[０-９]", new System.Text.RegularExpressions.MatchEvaluator(Replace));
                        // _Take is passed to PersonalHistoryDataManager.Save with the row's
                        // history ID. For example, a 摂取日 whose first character is '２' gives "2"
                        // and so 2; an ASCII digit is not matched by the regex and passes through
                        // unchanged.
                        Int32 _Take = System.Convert.ToInt32(_no);

                        //１日献立をコピー登録
                        string _name = this.grdPersonal.GetData(i, "患者").ToString() + "様" + " (" +
                             this.grdPersonal.GetData(i, "性別").ToString() + " " +
                             this.grdPersonal.GetData(i, "年齢").ToString() + "才) " +
                             this.grdPersonal.GetData(i, "主病名").ToString() + " 第" +
                             System.Text.RegularExpressions.Regex.Replace(this.grdPersonal.GetData(i, "摂取日").ToString(), "[０-９]", new System.Text.RegularExpressions.MatchEvaluator(Replace))
                           + "(" + System.Convert.ToDateTime(this.grdPersonal.GetData(i, "指導日")).ToString("yyyy/MM/dd") + ")";

                        // The same menu object is reused for every selected row, and Save writes
                        // the new ID back into it. Every ID is therefore reset to -1 again on each
                        // pass, so each row gets its own copy. The object came from the 一日献立データ
                        // setter, so the caller's instance is changed in place. After OK, 一日献立ID
                        // returns the ID of the last copy saved.
                        this.m_OneDayMenuData.OneDayMenuID = -1;
                        // The name built above is the patient name + 様 + (sex age才) + main disease
                        // + 第 + 摂取日 with full-width digits converted to ASCII + (guidance date as
                        // yyyy/MM/dd). The same text is used for the reading, and the meal names
                        // below add a meal label to it.
                        this.m_OneDayMenuData.MenuName = _name;
                        this.m_OneDayMenuData.Furigana = _name;
                        this.m_OneDayMenuData.FoodKindCode = FoodKindMaster.FoodKindCode;
                        //１食の献立情報複写
                        foreach (NutritionService.BObject.OneMealMenuData olOneMealMenuData in this.m_OneDayMenuData.OneMealMenuDataList)
                        {
                            olOneMealMenuData.MealMenuDataID = -1;
                            olOneMealMenuData.ObjOneMealMenuMaster.MealMenuMasterID = -1;
                            // TimeZoneID 1, 2 and 3 map to breakfast, lunch and dinner. Any other
                            // value is labelled as a snack.
                            olOneMealMenuData.ObjOneMealMenuMaster.MenuName = _name + (olOneMealMenuData.TimeZoneID == 1 ? "朝食" : (olOneMealMenuData.TimeZoneID == 2 ? "昼食" :
                            (olOneMealMenuData.TimeZoneID == 3 ? "夕食" : "間食")));
                            // For TimeZoneID 2, for example, MenuName becomes the day name
                            // followed by 昼食, and Furigana copies it.
                            olOneMealMenuData.ObjOneMealMenuMaster.Furigana = olOneMealMenuData.ObjOneMealMenuMaster.MenuName;
                            olOneMealMenuData.ObjOneMealMenuMaster.FoodKindCode = FoodKindMaster.FoodKindCode;
                            // The copied masters are saved with the display flag off.
                            olOneMealMenuData.ObjOneMealMenuMaster.Displayflag = false;
                            // A meal whose master has no item list keeps only the meal-level
                            // resets above.
                            if (olOneMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData != null)
                            {
                                foreach (NutritionService.BObject.OneItemMenuData olOneItemMenuData in olOneMealMenuData.ObjOneMealMenuMaster.ObjOneItemMenuData)
                                {
                                    olOneItemMenuData.MealMenuMasterID = -1;
                                    olOneItemMenuData.ItemMenuID = -1;
                                    olOneItemMenuData.OneItemMenuMasterID = -1;
                                    // The item master also gets a -1 ID and its display flag
                                    // turned off, matching the meal master's Displayflag above.
                                    olOneItemMenuData.OneItemMenuMasterItem.OneItemMasterID = -1;
                                    olOneItemMenuData.OneItemMenuMasterItem.DisplayFlag = false;
                                }
                            }

                        }
                        //Save                        
                        this.m_OneDayMenuData.OneDayMenuID = NutritionService.BLogic.OneDayMenuDataManager.Save(NutritionService.Classes.DBService.GetGroupId(), this.m_OneDayMenuData);

                        // This links the history record to the saved copy, using the ID Save just
                        // returned.
                        NutritionPersonalInf.BLogic.PersonalHistoryDataManager.Save(this.GroupCode, _HistroryDataID, this.m_OneDayMenuData.OneDayMenuID, _Take);
                    }
                }
            }

            // The completion message is shown while the transaction is still open; the commits run
            // only after the user dismisses it.
            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3159", NutritionService.Enums.MessageType.Information);
            NutritionService.Classes.DBService.CommitTrans();
            NutritionService.Classes.DBService.CommitTrans();

            // The form's DialogResult is still OK from btnOK, so a caller showing this dialog
            // modally gets OK back.
            Close();
            
        }

        /// <summary>
        /// Serves as the MatchEvaluator for both 摂取日 conversions in btnOK_Click, once on the first
        /// character only and once on the whole string.
        /// </summary>
        private string Replace(System.Text.RegularExpressions.Match m)
        {
            char c;

            // Maps one full-width digit to its ASCII digit. U+FF10 (65296) is full-width zero and
            // 48 is '0', so '３' (65299) becomes 48 + 3 = 51, which is '3'. The regex passes only
            // [０-９] matches here, so the offset is always 0–9.
            c = (char)(48 + (m.Value[0] - 65296));

            return c.ToString();

        }

        /// <summary>
        /// btnCancel's DialogResult is Cancel, so the caller sees Cancel; nothing is saved and the
        /// stored menu is left as it was.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitForm()
        {
            // printSearchData is replaced before the controls are set, so the change handlers
            // write into the fresh object.
            isLoad = false;
            printSearchData = new NutritionPersonalInf.BObject.PrintSearchData();

            #region コンボボックスに正規化データのセット
            // The first four fills reload their items on every call and select item 0. Their
            // SelectedValueChanged handlers then store item 0's value, when numeric, in the new
            // printSearchData, while FillGrid returns at once because isLoad is false.
            FillCmbDoctor();
            FillCmbGuidancePerson();
            FillCmbName();
            FillCmbPreDisease();
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();
            #endregion

            #region 関連データの初期化

            this.dtDateFrom.Value = System.DateTime.Today.AddDays(-7);
            // printSearchData was just replaced, so the start date is copied directly rather than
            // relying on ValueChanged firing.
            this.printSearchData.日付FROM = (DateTime)this.dtDateFrom.Value;
            // Null makes dtDateTo_ValueChanged return early, so 日付To keeps the new object's
            // default.
            this.dtDateTo.Value = null;
            this.txtAgeStart.Text = "";
            this.txtAgeEnd.Text = "";
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();
            #endregion

            isLoad = true;

            // This single search covers every value set above, since the handler calls made during
            // setup did not query.
            FillGrid();
        }

        /// <summary>
        /// データの検索結果の取得
        /// </summary>
        private void FillGrid()
        {
            // This suppresses grid refreshes while InitForm is setting controls, since each change
            // would fire a handler that calls FillGrid.
            if (isLoad == false) return;

            // The name cache below saves lookups only when rows for the same patient come next to
            // each other; the order is whatever GetList returns.
            List<NutritionPersonalInf.BObject.PersonalSearchData> olList = BLogic.PersonalSearchDataManager.GetList(this.printSearchData);

            // Shrinking to the header row and clearing the current row removes old data. The grid
            // is then sized for every result, before the age filter drops any.
            this.grdPersonal.Rows.Count = 1;
            this.grdPersonal.Row = -1;
            // For example, 12 results give 13 rows here, and the count is trimmed at the end if
            // the age filter skips any.
            this.grdPersonal.Rows.Count = olList.Count + 1;

            // liRowIndex is the next grid row to fill and counts only rows that pass the age
            // filter.
            int liRowIndex = 1;

            string Old_NAME = "";
            string Old_KANANAME = "";
            string Old_YOMIKANA = "";
            string Old_SEX = "";
            string Old_BIRTH = "";
            string Old_HEIGHT = "";
            string Old_WEIGHT = "";
            string Old_IDNO = "";
            string Old_KMMEMO = "";
            // Starting at -1 means the first row triggers a name lookup unless its patient ID is
            // itself -1.
            int Old_患者ID = -1;
            int _Age = 0;

            foreach (NutritionPersonalInf.BObject.PersonalSearchData oPersonalSearchData in olList)
            {
                NutritionPersonalInf.BObject.PersonalInfoData oPersonalInfoData = new NutritionPersonalInf.BObject.PersonalInfoData();

                // Name and birth data are fetched only when the patient changes from the last row
                // read. Consecutive rows for the same patient reuse them.
                if (Old_患者ID != oPersonalSearchData.患者Id)
                {
                    BLogic.PrNameConvertManager.GetHistryNameConvert(NutritionService.Classes.NMService.isGroupId, oPersonalSearchData.患者Id,
                      ref Old_NAME, ref Old_KANANAME, ref Old_YOMIKANA,
                      ref Old_SEX, ref Old_BIRTH,
                      ref Old_HEIGHT, ref Old_WEIGHT, ref Old_IDNO, ref Old_KMMEMO);
                    Old_患者ID = oPersonalSearchData.患者Id;
                }

                // With no birth date the age is 0. Any 年齢From above 0 then excludes the row.
                if (Old_BIRTH.Length > 0)
                {
                    // Both strings are read with DateTime.Parse in the current culture; a value it
                    // cannot read throws and ends the refill with the grid partly filled.
                    DateTime _Birthday = DateTime.Parse(Old_BIRTH);
                    DateTime _Shidoubi = DateTime.Parse(oPersonalSearchData.指導日);
                    // IntCalcAge takes the birth date as year, month and day strings and gives
                    // completed years at the guidance date.
                    _Age = IntCalcAge(_Birthday.Year.ToString(), _Birthday.Month.ToString(), _Birthday.Day.ToString(), _Shidoubi);
                }
                else
                {
                    _Age = 0;
                }

                // Age is filtered here, not in the query, because it is computed from the guidance
                // date. A bound of -1 means no limit.
                if (this.printSearchData.年齢From != -1)
                {
                    if (this.printSearchData.年齢From > _Age)
                    {
                        //検索結果から省く
                        continue;
                    }
                }

                if (this.printSearchData.年齢To != -1)
                {
                    if (this.printSearchData.年齢To < _Age)
                    {
                        //検索結果から省く
                        continue;
                    }
                }

                // Writing "" into Select here is why a search change clears all marks, and why
                // SearchItem_Enter warns first.
                this.grdPersonal[liRowIndex, "Select"] = "";
                // 番号 is the position among kept rows, so the numbering has no gaps after the age
                // filter drops rows.
                this.grdPersonal[liRowIndex, "番号"] = liRowIndex;
                this.grdPersonal[liRowIndex, "履歴データID"] = oPersonalSearchData.履歴データID;
                // The patient name comes from the cached lookup, not from the search row.
                this.grdPersonal[liRowIndex, "患者"] = Old_NAME;
                this.grdPersonal[liRowIndex, "性別"] = oPersonalSearchData.性別;
                this.grdPersonal[liRowIndex, "指導日"] = oPersonalSearchData.指導日;
                this.grdPersonal[liRowIndex, "回数"] = oPersonalSearchData.回数;
                this.grdPersonal[liRowIndex, "摂取日"] = oPersonalSearchData.摂取日;
                this.grdPersonal[liRowIndex, "担当医師"] = oPersonalSearchData.担当医師;
                this.grdPersonal[liRowIndex, "担当栄養士"] = oPersonalSearchData.担当栄養士;
                this.grdPersonal[liRowIndex, "主病名"] = oPersonalSearchData.主病名;
                this.grdPersonal[liRowIndex, "入院外来"] = oPersonalSearchData.入院外来;
                this.grdPersonal[liRowIndex, "加算非加算"] = oPersonalSearchData.加算非加算;
                // 年齢 shows the age used for filtering, which is 0 when the patient has no birth
                // date.
                this.grdPersonal[liRowIndex, "年齢"] = _Age;
                //１行置きに色分け
                if (liRowIndex % 2 > 0)
                {
                    this.grdPersonal.Rows[liRowIndex].Style = this.grdPersonal.Styles["Alternate"];
                }
                else
                {
                    this.grdPersonal.Rows[liRowIndex].Style = this.grdPersonal.Styles["Normal"];
                }
                liRowIndex += 1;
            }
            // This trims the spare rows left by the age filter.
            this.grdPersonal.Rows.Count = liRowIndex;
        }

        /// <summary>
        /// Returns completed years between the date built from the three parts and date. A
        /// combination that DateTime.Parse cannot read throws FormatException.
        /// </summary>
        public static int IntCalcAge(string year, string month, string day, DateTime date)
        {
            // The parts are joined with '/' and parsed with the current culture, so they must form
            // a date that culture reads as year/month/day.
            string stYMD = year + "/" + month + "/" + day;
            var dtYMD = DateTime.Parse(stYMD);

            // Subtracting the dates as yyyyMMdd integers and dividing by 10000 counts only
            // completed years. For example, 20100314 − 20000315 = 99999 gives 9, while 20100315
            // gives 100000 and so 10. If the date is before the birthday, the negative result
            // truncates toward zero.
            var iAge = (System.Convert.ToInt32(date.ToString("yyyyMMdd")) -
              System.Convert.ToInt32(dtYMD.ToString("yyyyMMdd"))) / 10000;
            return iAge;
        }

        #region コンボボックスにデータをセットする。
        /// <summary>
        /// コンボボックスに正規化データをセットする。 
        /// </summary>
        private void FillCmbDoctor()
        {
            // SetDoctorDataToCbo refills the items on every call, then item 0 is selected so the
            // filter starts from that item's value; the dietitian, patient and disease fills below
            // work the same way.
            BLogic.PersonalDoctorDataManager.SetDoctorDataToCbo(this.cboDoctor);
            this.cboDoctor.SelectedIndex = 0;
        }

        private void FillCmbGuidancePerson()
        {
            BLogic.PersonalGuidancePersonDataManager.SetGuidancePersonDataToCbo(this.cboGuidancePerson);
            this.cboGuidancePerson.SelectedIndex = 0;
        }

        private void FillCmbName()
        {
            BLogic.PersonalInfoDataManager.SetPersonalInfoDataToCbo(this.cboName);
            this.cboName.SelectedIndex = 0;
        }

        private void FillCmbPreDisease()
        {
            BLogic.PersonalPreDiseaseDataManager.SetPreDiseaseDataToCbo(this.cboPreDisease);
            this.cboPreDisease.SelectedIndex = 0;
        }

        private void FillcboNumberofTeaching()
        {
            // On later calls the items already exist, so the selection is only cleared. A cleared
            // selection gives a null SelectedValue, and the handler then returns without touching
            // printSearchData. On load, the call at the end of InitForm clears the selection these
            // first calls made.
            if (this.cboNumberofTeaching.Items.Count != 0)
            {
                this.cboNumberofTeaching.SelectedIndex = -1;
                return;
            }

            BLogic.PersonalNumberofTeachingDataManager.SetNumberofTeachingDataToCbo(this.cboNumberofTeaching, true);
            this.cboNumberofTeaching.SelectedIndex = 0;
        }

        private void FillCmbDivision()
        {
            if (this.cboDivision.Items.Count != 0)
            {
                this.cboDivision.SelectedIndex = -1;
                return;
            }
            BLogic.PersonalDivisionDataManager.SetDivisionDataToCbo(this.cboDivision, true);
            this.cboDivision.SelectedIndex = 0;
        }

        private void FillCmbAddNotAdd()
        {
            if (this.cboAddNotAdd.Items.Count != 0)
            {
                this.cboAddNotAdd.SelectedIndex = -1;
                return;
            }
            BLogic.PersonalAddNotAddDataManager.SetAddNotAddDataToCbo(this.cboAddNotAdd, true);
            this.cboAddNotAdd.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// 担当医師選択時の処理
        /// </summary>
        private void cboDoctor_SelectedValueChanged(object sender, EventArgs e)
        {

            // A cleared selection gives null here, which leaves 医師ID unchanged and runs no new
            // search.
            if (this.cboDoctor.SelectedValue == null) return;
            // SelectedValue is cast to Int32 only after the numeric check, so a non-numeric item
            // does not reach the cast. The same pattern is used in every combo handler.
            if (NutritionService.Classes.NMService.IsNumeric(this.cboDoctor.SelectedValue.ToString()))
            {
                this.printSearchData.医師ID = (Int32)this.cboDoctor.SelectedValue;
                // Each change reruns the query at once, and the rebuild blanks every Select mark.
                this.FillGrid();

            }
        }

        /// <summary>
        /// 担当栄養士選択時の処理
        /// </summary>
        private void cboGuidancePerson_SelectedValueChanged(object sender, EventArgs e)
        {

            if (this.cboGuidancePerson.SelectedValue == null) return;
            if (NutritionService.Classes.NMService.IsNumeric(this.cboGuidancePerson.SelectedValue.ToString()))
            {
                this.printSearchData.栄養士ID = (Int32)this.cboGuidancePerson.SelectedValue;
                this.FillGrid();
            }
        }

        /// <summary>
        /// 名前選択時の処理
        /// </summary>
        private void cboName_SelectedValueChanged(object sender, EventArgs e)
        {

            if (this.cboName.SelectedValue == null) return;
            if (NutritionService.Classes.NMService.IsNumeric(this.cboName.SelectedValue.ToString()))
            {
                this.printSearchData.患者ID = (Int32)this.cboName.SelectedValue;
                this.FillGrid();
            }
        }

        /// <summary>
        /// 主病名選択時の処理
        /// </summary>
        private void cboPreDisease_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboPreDisease.SelectedValue == null) return;
            if (NutritionService.Classes.NMService.IsNumeric(this.cboPreDisease.SelectedValue.ToString()))
            {
                this.printSearchData.病名ID = (Int32)this.cboPreDisease.SelectedValue;
                this.FillGrid();
            }
        }

        /// <summary>
        /// 日付FROM選択時の処理
        /// </summary>
        private void dtDateFrom_ValueChanged(object sender, EventArgs e)
        {

            // Clearing the start date keeps the previous 日付FROM and does not refresh the grid.
            if (this.dtDateFrom.Value == null) return;
            
            this.printSearchData.日付FROM = (DateTime)this.dtDateFrom.Value;

            this.FillGrid();
        }

        /// <summary>
        /// 日付TO選択時の処理
        /// </summary>
        private void dtDateTo_ValueChanged(object sender, EventArgs e)
        {

            // Clearing the end date likewise keeps the previous 日付To.
            if ( this.dtDateTo.Value == null) return;
            
            this.printSearchData.日付To = (DateTime)this.dtDateTo.Value;
            
            this.FillGrid();
        }

        /// <summary>
        /// 年齢FROM選択時の処理
        /// </summary>
        private void txtAgeStart_ValueChanged(object sender, EventArgs e)
        {

            // An empty or non-numeric value means no lower bound (-1).
            if (this.txtAgeStart.Value == null)
            {
                this.printSearchData.年齢From = -1;
                this.FillGrid();
            }
            else if (NutritionService.Classes.NMService.IsNumeric(this.txtAgeStart.Value.ToString()))
            {
                // The designer limits this field to 0 through 999. For example, 20 here makes
                // FillGrid skip every row whose computed age is below 20.
                this.printSearchData.年齢From = System.Convert.ToInt32(this.txtAgeStart.Value.ToString());
                this.FillGrid();
            }
            else
            {
                this.printSearchData.年齢From = -1;
                this.FillGrid();

            }
        }

        /// <summary>
        /// 年齢TO選択時の処理
        /// </summary>
        private void txtAgeEnd_ValueChanged(object sender, EventArgs e)
        {
            if (this.txtAgeEnd.Value == null)
            {
                this.printSearchData.年齢To = -1;
                this.FillGrid();
            }
            else if (NutritionService.Classes.NMService.IsNumeric(this.txtAgeEnd.Value.ToString()))
            {
                // For example, 65 keeps rows aged 65 or less; rows with no birth date have age 0
                // and always pass an upper bound.
                this.printSearchData.年齢To = System.Convert.ToInt32(this.txtAgeEnd.Value.ToString());
                // A 0 in the upper age field means no upper bound. The designer starts the field
                // at 0. A 0 in the lower field stays as a real bound.
                if (System.Convert.ToInt32(this.txtAgeEnd.Value.ToString()) == 0)
                {
                    this.printSearchData.年齢To = -1;
                }
                this.FillGrid();

            }
            else
            {
                this.printSearchData.年齢To = -1;
                this.FillGrid();
            }

        }

        /// <summary>
        /// 指導回数選択時の処理
        /// </summary>
        private void cboNumberofTeaching_SelectedValueChanged(object sender, EventArgs e)
        {

            if (this.cboNumberofTeaching.SelectedValue == null) return;
            if (NutritionService.Classes.NMService.IsNumeric(this.cboNumberofTeaching.SelectedValue.ToString()))
            {
                this.printSearchData.指導回数 = (Int32)this.cboNumberofTeaching.SelectedValue;
                this.FillGrid();
            }
        }

        /// <summary>
        /// 入院外来区分選択時の処理
        /// </summary>
        private void cboDivision_SelectedValueChanged(object sender, EventArgs e)
        {

            
            if (this.cboDivision.SelectedValue == null) return;
            if (NutritionService.Classes.NMService.IsNumeric(this.cboDivision.SelectedValue.ToString()))
            {
                this.printSearchData.入院外来区分 = (Int32)this.cboDivision.SelectedValue;
                this.FillGrid();
            }
        }

        /// <summary>
        /// 加算非加算区分選択時の処理
        /// </summary>
        private void cboAddNotAdd_SelectedValueChanged(object sender, EventArgs e)
        {

            
            if (this.cboAddNotAdd.SelectedValue == null) return;
            if (NutritionService.Classes.NMService.IsNumeric(this.cboAddNotAdd.SelectedValue.ToString()))
            {
                this.printSearchData.加算非加算区分 = (Int32)this.cboAddNotAdd.SelectedValue;
                this.FillGrid();
            }
        }


        /// <summary>
        /// Double-click toggles the mark on the current row.
        /// </summary>
        private void grdPersonal_DoubleClick(object sender, EventArgs e)
        {
            if (this.grdPersonal == null) return;
            // Row is below 1 on the header row or when there is no current row, such as after
            // FillGrid sets it to -1.
            if (this.grdPersonal.Row < 1) return;

            bool blnChecked = false;
            // Any non-blank Select value counts as selected in btnOK_Click. This toggles between
            // "●" and "".
            if (this.grdPersonal.GetData(this.grdPersonal.Row, "Select") == null)
                blnChecked = true;
            else if (this.grdPersonal.GetData(this.grdPersonal.Row, "Select").ToString().Trim().Length == 0)
                blnChecked = true;

            if (blnChecked)
            {
                this.grdPersonal.SetData(this.grdPersonal.Row, "Select", "●");
                // flgSelected is set only when marking a row. Unmarking one row does not clear it.
                flgSelected = true;
            }
            else
            {
                this.grdPersonal.SetData(this.grdPersonal.Row, "Select", "");
            }
        }

        /// <summary>
        /// Attached to the Enter event of every search control, the Clear button and the two hidden
        /// combos. It only shows a notice; it neither stops the search nor keeps the marks.
        /// </summary>
        private void SearchItem_Enter(object sender, EventArgs e)
        {
            // The flag is cleared only when the message returns true. Otherwise the notice repeats
            // on the next search control entered.
            if (flgSelected)
            {
                if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3155", NutritionService.Enums.MessageType.Information))
                {
                    flgSelected = false;
                }
            }
        }

        /// <summary>
        /// Blanks the Select cell of every data row and clears flgSelected, so entering a search
        /// control no longer shows the notice.
        /// </summary>
        private void btnUnSelectMenuAll_Click(object sender, EventArgs e)
        {
            if (this.grdPersonal == null) return;
            for (int i = 1; i < this.grdPersonal.Rows.Count; i++)
            {
                this.grdPersonal.SetData(i, "Select", "");
            }
            flgSelected = false;
        }

        /// <summary>
        /// Marks every data row currently shown, including rows with no prior mark and rows already
        /// marked.
        /// </summary>
        private void btnSelectMenuAll_Click(object sender, EventArgs e)
        {
            if (this.grdPersonal == null) return;
            for (int i = 1; i < this.grdPersonal.Rows.Count; i++)
            {
                this.grdPersonal.SetData(i, "Select", "●");
                // The flag is set inside the loop, so it stays unchanged when the grid has no data
                // rows.
                flgSelected = true;
            }
        }



        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components that need disposal; the grid and input
            // controls are child controls and are disposed through the base Form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
        	System.Windows.Forms.Label lblAddNotAdd;
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalSearch));
        	this.dtDateTo = new GrapeCity.Win.Input.Interop.Date();
        	this.dtDateFrom = new GrapeCity.Win.Input.Interop.Date();
        	this.btnCancel = new System.Windows.Forms.Button();
        	this.btnOK = new System.Windows.Forms.Button();
        	this.txtAgeEnd = new GrapeCity.Win.Input.Interop.Number();
        	this.txtAgeStart = new GrapeCity.Win.Input.Interop.Number();
        	this.btnClear = new System.Windows.Forms.Button();
        	this.cboAddNotAdd = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.cboDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblDivision = new System.Windows.Forms.Label();
        	this.cboNumberofTeaching = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblNumberofTeaching = new System.Windows.Forms.Label();
        	this.cboObject2 = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.cboObject1 = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblAgeSai2 = new System.Windows.Forms.Label();
        	this.lblAgeSai1 = new System.Windows.Forms.Label();
        	this.lblAge = new System.Windows.Forms.Label();
        	this.lblDateRange = new System.Windows.Forms.Label();
        	this.cboPreDisease = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblPreDisease = new System.Windows.Forms.Label();
        	this.cboName = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblName = new System.Windows.Forms.Label();
        	this.cboGuidancePerson = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblGuidancePerson = new System.Windows.Forms.Label();
        	this.cboDoctor = new GrapeCity.Win.Input.Interop.ClassicComboBox();
        	this.lblDoctor = new System.Windows.Forms.Label();
        	this.grdPersonal = new C1.Win.C1FlexGrid.C1FlexGrid();
        	this.btnSelectMenuAll = new System.Windows.Forms.Button();
        	this.btnUnSelectMenuAll = new System.Windows.Forms.Button();
        	lblAddNotAdd = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.dtDateTo)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.dtDateFrom)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboDivision)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboObject2)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboObject1)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboName)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.grdPersonal)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// lblAddNotAdd
        	// 
        	lblAddNotAdd.AutoSize = true;
        	lblAddNotAdd.Location = new System.Drawing.Point(21, 296);
        	lblAddNotAdd.Name = "lblAddNotAdd";
        	lblAddNotAdd.Size = new System.Drawing.Size(77, 12);
        	lblAddNotAdd.TabIndex = 385;
        	lblAddNotAdd.Text = "加算非加算別";
        	// 
        	// dtDateTo
        	// 
        	this.dtDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
        	this.dtDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
        	this.dtDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
        	this.dtDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
        	this.dtDateTo.DropDownCalendar.TodayImage = null;
        	this.dtDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
        	this.dtDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
        	this.dtDateTo.Location = new System.Drawing.Point(114, 137);
        	this.dtDateTo.Name = "dtDateTo";
        	this.dtDateTo.Size = new System.Drawing.Size(92, 20);
        	this.dtDateTo.TabIndex = 364;
        	this.dtDateTo.Value = null;
        	this.dtDateTo.ValueChanged += new System.EventHandler(this.dtDateTo_ValueChanged);
        	this.dtDateTo.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// dtDateFrom
        	// 
        	this.dtDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
        	this.dtDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
        	this.dtDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
        	this.dtDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
        	this.dtDateFrom.DropDownCalendar.TodayImage = null;
        	this.dtDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
        	this.dtDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
        	this.dtDateFrom.Location = new System.Drawing.Point(114, 111);
        	this.dtDateFrom.Name = "dtDateFrom";
        	this.dtDateFrom.Size = new System.Drawing.Size(92, 20);
        	this.dtDateFrom.TabIndex = 363;
        	this.dtDateFrom.Value = null;
        	this.dtDateFrom.ValueChanged += new System.EventHandler(this.dtDateFrom_ValueChanged);
        	this.dtDateFrom.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// btnCancel
        	// 
        	this.btnCancel.BackColor = System.Drawing.Color.SpringGreen;
        	this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.btnCancel.Location = new System.Drawing.Point(817, 403);
        	this.btnCancel.Name = "btnCancel";
        	this.btnCancel.Size = new System.Drawing.Size(83, 26);
        	this.btnCancel.TabIndex = 374;
        	this.btnCancel.Text = "キャンセル";
        	this.btnCancel.UseVisualStyleBackColor = false;
        	this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        	// 
        	// btnOK
        	// 
        	this.btnOK.BackColor = System.Drawing.Color.SpringGreen;
        	this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.btnOK.Location = new System.Drawing.Point(728, 403);
        	this.btnOK.Name = "btnOK";
        	this.btnOK.Size = new System.Drawing.Size(83, 26);
        	this.btnOK.TabIndex = 373;
        	this.btnOK.Text = "ＯＫ";
        	this.btnOK.UseVisualStyleBackColor = false;
        	this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        	// 
        	// txtAgeEnd
        	// 
        	this.txtAgeEnd.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
        	this.txtAgeEnd.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.None, true, GrapeCity.Win.Input.Interop.Visibility.None);
        	this.txtAgeEnd.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
        	this.txtAgeEnd.Location = new System.Drawing.Point(189, 164);
        	this.txtAgeEnd.MaxValue = new decimal(new int[] {
        	        	        	999,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeEnd.MinValue = new decimal(new int[] {
        	        	        	0,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeEnd.Name = "txtAgeEnd";
        	this.txtAgeEnd.PopUpCalculator.Value = new decimal(new int[] {
        	        	        	0,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeEnd.Size = new System.Drawing.Size(33, 20);
        	this.txtAgeEnd.TabIndex = 366;
        	this.txtAgeEnd.Value = new decimal(new int[] {
        	        	        	0,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeEnd.ValueChanged += new System.EventHandler(this.txtAgeEnd_ValueChanged);
        	this.txtAgeEnd.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// txtAgeStart
        	// 
        	this.txtAgeStart.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
        	this.txtAgeStart.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.None, true, GrapeCity.Win.Input.Interop.Visibility.None);
        	this.txtAgeStart.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
        	this.txtAgeStart.Location = new System.Drawing.Point(114, 164);
        	this.txtAgeStart.MaxValue = new decimal(new int[] {
        	        	        	999,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeStart.MinValue = new decimal(new int[] {
        	        	        	0,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeStart.Name = "txtAgeStart";
        	this.txtAgeStart.PopUpCalculator.Value = new decimal(new int[] {
        	        	        	0,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeStart.Size = new System.Drawing.Size(33, 20);
        	this.txtAgeStart.TabIndex = 365;
        	this.txtAgeStart.Value = new decimal(new int[] {
        	        	        	0,
        	        	        	0,
        	        	        	0,
        	        	        	0});
        	this.txtAgeStart.ValueChanged += new System.EventHandler(this.txtAgeStart_ValueChanged);
        	this.txtAgeStart.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// btnClear
        	// 
        	this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
        	this.btnClear.Location = new System.Drawing.Point(188, 319);
        	this.btnClear.Name = "btnClear";
        	this.btnClear.Size = new System.Drawing.Size(61, 27);
        	this.btnClear.TabIndex = 372;
        	this.btnClear.Text = "クリア";
        	this.btnClear.UseVisualStyleBackColor = false;
        	this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        	this.btnClear.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// cboAddNotAdd
        	// 
        	this.cboAddNotAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboAddNotAdd.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboAddNotAdd.Location = new System.Drawing.Point(114, 293);
        	this.cboAddNotAdd.MaxDropDownItems = 20;
        	this.cboAddNotAdd.Name = "cboAddNotAdd";
        	this.cboAddNotAdd.Size = new System.Drawing.Size(135, 20);
        	this.cboAddNotAdd.TabIndex = 371;
        	this.cboAddNotAdd.UseCompatibleDrawing = true;
        	this.cboAddNotAdd.Value = "";
        	this.cboAddNotAdd.SelectedValueChanged += new System.EventHandler(this.cboAddNotAdd_SelectedValueChanged);
        	this.cboAddNotAdd.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// cboDivision
        	// 
        	this.cboDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboDivision.Location = new System.Drawing.Point(114, 267);
        	this.cboDivision.MaxDropDownItems = 20;
        	this.cboDivision.Name = "cboDivision";
        	this.cboDivision.Size = new System.Drawing.Size(135, 20);
        	this.cboDivision.TabIndex = 370;
        	this.cboDivision.UseCompatibleDrawing = true;
        	this.cboDivision.Value = "";
        	this.cboDivision.SelectedValueChanged += new System.EventHandler(this.cboDivision_SelectedValueChanged);
        	this.cboDivision.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblDivision
        	// 
        	this.lblDivision.AutoSize = true;
        	this.lblDivision.Location = new System.Drawing.Point(21, 270);
        	this.lblDivision.Name = "lblDivision";
        	this.lblDivision.Size = new System.Drawing.Size(89, 12);
        	this.lblDivision.TabIndex = 384;
        	this.lblDivision.Text = "入院外来区分別";
        	// 
        	// cboNumberofTeaching
        	// 
        	this.cboNumberofTeaching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboNumberofTeaching.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboNumberofTeaching.Location = new System.Drawing.Point(114, 241);
        	this.cboNumberofTeaching.MaxDropDownItems = 20;
        	this.cboNumberofTeaching.Name = "cboNumberofTeaching";
        	this.cboNumberofTeaching.Size = new System.Drawing.Size(135, 20);
        	this.cboNumberofTeaching.TabIndex = 369;
        	this.cboNumberofTeaching.UseCompatibleDrawing = true;
        	this.cboNumberofTeaching.Value = "";
        	this.cboNumberofTeaching.SelectedValueChanged += new System.EventHandler(this.cboNumberofTeaching_SelectedValueChanged);
        	this.cboNumberofTeaching.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblNumberofTeaching
        	// 
        	this.lblNumberofTeaching.AutoSize = true;
        	this.lblNumberofTeaching.Location = new System.Drawing.Point(21, 244);
        	this.lblNumberofTeaching.Name = "lblNumberofTeaching";
        	this.lblNumberofTeaching.Size = new System.Drawing.Size(65, 12);
        	this.lblNumberofTeaching.TabIndex = 383;
        	this.lblNumberofTeaching.Text = "指導回数別";
        	// 
        	// cboObject2
        	// 
        	this.cboObject2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboObject2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboObject2.Location = new System.Drawing.Point(114, 215);
        	this.cboObject2.MaxDropDownItems = 20;
        	this.cboObject2.Name = "cboObject2";
        	this.cboObject2.Size = new System.Drawing.Size(135, 20);
        	this.cboObject2.TabIndex = 368;
        	this.cboObject2.UseCompatibleDrawing = true;
        	this.cboObject2.Value = "";
        	this.cboObject2.Visible = false;
        	this.cboObject2.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// cboObject1
        	// 
        	this.cboObject1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboObject1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboObject1.Location = new System.Drawing.Point(114, 189);
        	this.cboObject1.MaxDropDownItems = 20;
        	this.cboObject1.Name = "cboObject1";
        	this.cboObject1.Size = new System.Drawing.Size(135, 20);
        	this.cboObject1.TabIndex = 367;
        	this.cboObject1.UseCompatibleDrawing = true;
        	this.cboObject1.Value = "";
        	this.cboObject1.Visible = false;
        	this.cboObject1.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblAgeSai2
        	// 
        	this.lblAgeSai2.AutoSize = true;
        	this.lblAgeSai2.Location = new System.Drawing.Point(228, 167);
        	this.lblAgeSai2.Name = "lblAgeSai2";
        	this.lblAgeSai2.Size = new System.Drawing.Size(17, 12);
        	this.lblAgeSai2.TabIndex = 382;
        	this.lblAgeSai2.Text = "才";
        	// 
        	// lblAgeSai1
        	// 
        	this.lblAgeSai1.AutoSize = true;
        	this.lblAgeSai1.Location = new System.Drawing.Point(153, 167);
        	this.lblAgeSai1.Name = "lblAgeSai1";
        	this.lblAgeSai1.Size = new System.Drawing.Size(33, 12);
        	this.lblAgeSai1.TabIndex = 381;
        	this.lblAgeSai1.Text = "才 ～";
        	// 
        	// lblAge
        	// 
        	this.lblAge.AutoSize = true;
        	this.lblAge.Location = new System.Drawing.Point(21, 166);
        	this.lblAge.Name = "lblAge";
        	this.lblAge.Size = new System.Drawing.Size(41, 12);
        	this.lblAge.TabIndex = 380;
        	this.lblAge.Text = "年齢別";
        	// 
        	// lblDateRange
        	// 
        	this.lblDateRange.AutoSize = true;
        	this.lblDateRange.Location = new System.Drawing.Point(21, 116);
        	this.lblDateRange.Name = "lblDateRange";
        	this.lblDateRange.Size = new System.Drawing.Size(53, 12);
        	this.lblDateRange.TabIndex = 379;
        	this.lblDateRange.Text = "日付範囲";
        	// 
        	// cboPreDisease
        	// 
        	this.cboPreDisease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboPreDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboPreDisease.Location = new System.Drawing.Point(114, 85);
        	this.cboPreDisease.MaxDropDownItems = 20;
        	this.cboPreDisease.Name = "cboPreDisease";
        	this.cboPreDisease.Size = new System.Drawing.Size(135, 20);
        	this.cboPreDisease.TabIndex = 362;
        	this.cboPreDisease.UseCompatibleDrawing = true;
        	this.cboPreDisease.Value = "";
        	this.cboPreDisease.SelectedValueChanged += new System.EventHandler(this.cboPreDisease_SelectedValueChanged);
        	this.cboPreDisease.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblPreDisease
        	// 
        	this.lblPreDisease.AutoSize = true;
        	this.lblPreDisease.Location = new System.Drawing.Point(21, 88);
        	this.lblPreDisease.Name = "lblPreDisease";
        	this.lblPreDisease.Size = new System.Drawing.Size(53, 12);
        	this.lblPreDisease.TabIndex = 378;
        	this.lblPreDisease.Text = "主病名別";
        	// 
        	// cboName
        	// 
        	this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboName.Location = new System.Drawing.Point(114, 59);
        	this.cboName.MaxDropDownItems = 20;
        	this.cboName.Name = "cboName";
        	this.cboName.Size = new System.Drawing.Size(135, 20);
        	this.cboName.TabIndex = 361;
        	this.cboName.UseCompatibleDrawing = true;
        	this.cboName.Value = "";
        	this.cboName.SelectedValueChanged += new System.EventHandler(this.cboName_SelectedValueChanged);
        	this.cboName.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblName
        	// 
        	this.lblName.AutoSize = true;
        	this.lblName.Location = new System.Drawing.Point(21, 62);
        	this.lblName.Name = "lblName";
        	this.lblName.Size = new System.Drawing.Size(41, 12);
        	this.lblName.TabIndex = 377;
        	this.lblName.Text = "患者別";
        	// 
        	// cboGuidancePerson
        	// 
        	this.cboGuidancePerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboGuidancePerson.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboGuidancePerson.Location = new System.Drawing.Point(114, 33);
        	this.cboGuidancePerson.MaxDropDownItems = 20;
        	this.cboGuidancePerson.Name = "cboGuidancePerson";
        	this.cboGuidancePerson.Size = new System.Drawing.Size(135, 20);
        	this.cboGuidancePerson.TabIndex = 360;
        	this.cboGuidancePerson.UseCompatibleDrawing = true;
        	this.cboGuidancePerson.Value = "";
        	this.cboGuidancePerson.SelectedValueChanged += new System.EventHandler(this.cboGuidancePerson_SelectedValueChanged);
        	this.cboGuidancePerson.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblGuidancePerson
        	// 
        	this.lblGuidancePerson.AutoSize = true;
        	this.lblGuidancePerson.Location = new System.Drawing.Point(21, 36);
        	this.lblGuidancePerson.Name = "lblGuidancePerson";
        	this.lblGuidancePerson.Size = new System.Drawing.Size(77, 12);
        	this.lblGuidancePerson.TabIndex = 376;
        	this.lblGuidancePerson.Text = "担当栄養士別";
        	// 
        	// cboDoctor
        	// 
        	this.cboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cboDoctor.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
        	this.cboDoctor.Location = new System.Drawing.Point(114, 7);
        	this.cboDoctor.MaxDropDownItems = 20;
        	this.cboDoctor.Name = "cboDoctor";
        	this.cboDoctor.Size = new System.Drawing.Size(135, 20);
        	this.cboDoctor.TabIndex = 359;
        	this.cboDoctor.UseCompatibleDrawing = true;
        	this.cboDoctor.Value = "";
        	this.cboDoctor.SelectedValueChanged += new System.EventHandler(this.cboDoctor_SelectedValueChanged);
        	this.cboDoctor.Enter += new System.EventHandler(this.SearchItem_Enter);
        	// 
        	// lblDoctor
        	// 
        	this.lblDoctor.AutoSize = true;
        	this.lblDoctor.Location = new System.Drawing.Point(21, 10);
        	this.lblDoctor.Name = "lblDoctor";
        	this.lblDoctor.Size = new System.Drawing.Size(65, 12);
        	this.lblDoctor.TabIndex = 375;
        	this.lblDoctor.Text = "担当医師別";
        	// 
        	// grdPersonal
        	// 
        	this.grdPersonal.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        	this.grdPersonal.AllowEditing = false;
        	this.grdPersonal.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        	this.grdPersonal.ColumnInfo = resources.GetString("grdPersonal.ColumnInfo");
        	this.grdPersonal.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
        	this.grdPersonal.Location = new System.Drawing.Point(268, 7);
        	this.grdPersonal.Name = "grdPersonal";
        	this.grdPersonal.Rows.Count = 1;
        	this.grdPersonal.Rows.DefaultSize = 15;
        	this.grdPersonal.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
        	this.grdPersonal.Size = new System.Drawing.Size(632, 385);
        	this.grdPersonal.StyleInfo = resources.GetString("grdPersonal.StyleInfo");
        	this.grdPersonal.TabIndex = 386;
        	this.grdPersonal.DoubleClick += new System.EventHandler(this.grdPersonal_DoubleClick);
        	// 
        	// btnSelectMenuAll
        	// 
        	this.btnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        	this.btnSelectMenuAll.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.btnSelectMenuAll.Location = new System.Drawing.Point(268, 404);
        	this.btnSelectMenuAll.Name = "btnSelectMenuAll";
        	this.btnSelectMenuAll.Size = new System.Drawing.Size(105, 25);
        	this.btnSelectMenuAll.TabIndex = 387;
        	this.btnSelectMenuAll.Text = "すべて選択";
        	this.btnSelectMenuAll.UseVisualStyleBackColor = false;
        	this.btnSelectMenuAll.Click += new System.EventHandler(this.btnSelectMenuAll_Click);
        	// 
        	// btnUnSelectMenuAll
        	// 
        	this.btnUnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        	this.btnUnSelectMenuAll.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        	this.btnUnSelectMenuAll.Location = new System.Drawing.Point(379, 404);
        	this.btnUnSelectMenuAll.Name = "btnUnSelectMenuAll";
        	this.btnUnSelectMenuAll.Size = new System.Drawing.Size(105, 25);
        	this.btnUnSelectMenuAll.TabIndex = 388;
        	this.btnUnSelectMenuAll.Text = "すべて選択解除";
        	this.btnUnSelectMenuAll.UseVisualStyleBackColor = false;
        	this.btnUnSelectMenuAll.Click += new System.EventHandler(this.btnUnSelectMenuAll_Click);
        	// 
        	// PersonalSearch
        	// 
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        	this.BackColor = System.Drawing.Color.Honeydew;
        	this.ClientSize = new System.Drawing.Size(915, 441);
        	this.Controls.Add(this.btnUnSelectMenuAll);
        	this.Controls.Add(this.btnSelectMenuAll);
        	this.Controls.Add(this.grdPersonal);
        	this.Controls.Add(this.dtDateTo);
        	this.Controls.Add(this.dtDateFrom);
        	this.Controls.Add(this.btnCancel);
        	this.Controls.Add(this.btnOK);
        	this.Controls.Add(this.txtAgeEnd);
        	this.Controls.Add(this.txtAgeStart);
        	this.Controls.Add(this.btnClear);
        	this.Controls.Add(this.cboAddNotAdd);
        	this.Controls.Add(lblAddNotAdd);
        	this.Controls.Add(this.cboDivision);
        	this.Controls.Add(this.lblDivision);
        	this.Controls.Add(this.cboNumberofTeaching);
        	this.Controls.Add(this.lblNumberofTeaching);
        	this.Controls.Add(this.cboObject2);
        	this.Controls.Add(this.cboObject1);
        	this.Controls.Add(this.lblAgeSai2);
        	this.Controls.Add(this.lblAgeSai1);
        	this.Controls.Add(this.lblAge);
        	this.Controls.Add(this.lblDateRange);
        	this.Controls.Add(this.cboPreDisease);
        	this.Controls.Add(this.lblPreDisease);
        	this.Controls.Add(this.cboName);
        	this.Controls.Add(this.lblName);
        	this.Controls.Add(this.cboGuidancePerson);
        	this.Controls.Add(this.lblGuidancePerson);
        	this.Controls.Add(this.cboDoctor);
        	this.Controls.Add(this.lblDoctor);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "PersonalSearch";
        	this.ShowIcon = false;
        	this.ShowInTaskbar = false;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	this.Text = "個人検索";
        	this.Load += new System.EventHandler(this.PersonalSearch_Load);
        	((System.ComponentModel.ISupportInitialize)(this.dtDateTo)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.dtDateFrom)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboDivision)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboObject2)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboObject1)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboName)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.grdPersonal)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();

        }

        #endregion

    }
}
