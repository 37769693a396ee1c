/*
 * Lists guidance history records in a grid and lets the user filter them by doctor, dietitian,
 * patient, main disease, date range, age range, guidance count, inpatient/outpatient and
 * add/non-add, and bulk-delete the listed records. Setting IsLoad to true runs Clear, which fills
 * the filter combos and resets the inputs while FlgisLoad is false, so the controls' change events
 * do not start queries. It then loads the grid using the date range alone. After that, every
 * filter change calls SearchHistory, which reads the filter values and queries
 * PersonalHistoryDataManager. FncCreateDataTableHistory builds the table, FncInsDataGridHistory
 * applies the age range in memory and binds the rows, and GrdFoodSetting colours them. A
 * double-click or a bulk delete notifies the host through the two public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NutritionSearchForm;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalAllHistory : UserControl
    {
        #region "変数"

        /// <summary>
        /// Gate for every event-driven search: Clear sets it false while it resets the controls and
        /// true when it finishes, so value changes made during the reset do not each fire a query.
        /// </summary>
        private bool FlgisLoad = false;

        /// <summary>
        /// Backing field for IsLoad; separate from FlgisLoad, which only guards the event handlers.
        /// </summary>
        private bool loadNutritionPersonalInf = false;

        /// <summary>
        /// Upper bound used for the age range when the end field is blank; it matches the MaxValue
        /// of both age inputs.
        /// </summary>
        private const int AGE_MAX = 999;

        /// <summary>
        /// Lower bound used for the age range when the start field is blank; it matches the
        /// MinValue of both age inputs.
        /// </summary>
        private const int AGE_MIN = 0;

        /// <summary>
        /// When true, the grid gets a leading 選択 column, which FncCreateDataTableHistory,
        /// FncInsDataGridHistory and the column layout all check.
        /// </summary>
        private bool blnDisplayIO = false;

        #endregion

        #region "プロパティ"

        /// <summary>
        /// Setting this to true resets every filter and reloads the grid; setting it to false only
        /// stores the flag.
        /// </summary>
        public bool IsLoad
        {
            get
            {
                return loadNutritionPersonalInf;
            }
            set
            {
                loadNutritionPersonalInf = value;
                if (loadNutritionPersonalInf)
                {
                    this.Clear();
                    // The initial load passes only the dates just set by Clear, so it goes through
                    // FillAllPersonalHistory without the other filters.
                    this.FillAllPersonalHistory((DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);

                }
            }
        }

        #endregion

        #region "デリゲート定義"

        /// <summary>
        /// Signature of the double-click notification: the patient ID and history ID read from the
        /// hidden grid columns of the clicked row.
        /// </summary>
        public delegate void PersonalAllHistoryDoubleClickHandler(int PersonalID, int HistoryID);
        /// <summary>
        /// Signature of the bulk-delete notification; btnDelete_Click raises it with -1 for both
        /// arguments.
        /// </summary>
        public delegate void PersonalAllHistoryDeleteHandler(int PersonalID, int HistoryID);

        #endregion

        #region "インスタンス"

        /// <summary>
        /// Only builds the controls; the combos stay empty and no query runs until Clear is called
        /// through IsLoad or the clear button.
        /// </summary>
        public PersonalAllHistory()
        {
            this.InitializeComponent();
        }
        #endregion
        #region "イベント"

        //ダブルクリックイベント
        public event PersonalAllHistoryDoubleClickHandler PersonalAllHistoryDoubleClick;
        //更新イベント
        public event PersonalAllHistoryDeleteHandler PersonalAllHistoryDelete;

        #endregion
        #region "内部メソッド"

        #region コンボボックスコントロールメソッド

        /// <summary>
        /// 医師コンボ設定
        /// </summary>
        private void FillCmbDoctor()
        {
            // Filling the combo is delegated to the data manager; this class only supplies the
            // control.
            PersonalDoctorDataManager.SetDoctorDataToCbo(cboDoctor);
        }

        /// <summary>
        /// 担当栄養士コンボ設定
        /// </summary>
        private void FillCmbGuidancePerson()
        {
            PersonalGuidancePersonDataManager.SetGuidancePersonDataToCbo(cboGuidancePerson);
        }

        /// <summary>
        /// 患者コンボ設定
        /// </summary>
        private void FillCmbName()
        {
            PersonalInfoDataManager.SetPersonalInfoDataToCbo(cboName);
        }

        /// <summary>
        /// 主病名コンボ設定
        /// </summary>
        private void FillCmbPreDisease()
        {
            PersonalPreDiseaseDataManager.SetPreDiseaseDataToCbo(cboPreDisease);
        }

        /// <summary>
        /// 指導回数分類リスト
        /// </summary>
        private void FillcboNumberofTeaching()
        {
            //ListItem初期表示されている？
            if (cboNumberofTeaching.Items.Count != 0)
            {
                // An already filled list is kept as it is, so repeated calls to Clear do not
                // rebuild or rebind it.
                return;
            }

            //回数クラス情報追加
            DataTable dt = new DataTable();
            dt.Columns.Add("NUMID", typeof(System.Int32));
            dt.Columns.Add("NUMOFTEACH", typeof(System.String));

            // Row 0 is a blank entry with value -1, which SearchHistory passes on unchanged as "no
            // guidance-count filter".
            DataRow dr = dt.NewRow();
            dr["NUMID"] = -1;
            dr["NUMOFTEACH"] = string.Empty;
            dt.Rows.InsertAt(dr, 0);

            // Adds counts 1 to 100; InsertAt with index ii always equals the current row count
            // here, so each row is appended, and ii = 3 gives value 3 labelled 3回目.
            for (int ii = 1; ii < 101; ii++)
            {
                dr = dt.NewRow();
                dr["NUMID"] = ii;
                dr["NUMOFTEACH"] = ii.ToString() + "回目";
                dt.Rows.InsertAt(dr, ii);
            }

            this.cboNumberofTeaching.ValueMember = dt.Columns[0].ColumnName;
            this.cboNumberofTeaching.DisplayMember = dt.Columns[1].ColumnName;
            // DataSource is assigned after ValueMember and DisplayMember, so the binding uses
            // NUMID as the value and NUMOFTEACH as the text.
            this.cboNumberofTeaching.DataSource = dt;
        }

        /// <summary>
        /// 入外分類リスト
        /// </summary>
        private void FillCmbDivision()
        {
            //ListItem初期表示されている？
            if (cboDivision.Items.Count != 0)
            {
                // Same guard as the other fixed lists: a bound list is left untouched.
                return;
            }

            //向け先クラス情報追加
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(System.Int32));
            dt.Columns.Add("DIVISION", typeof(System.String));

            // Each pair is a value and its label: 1 is inpatient and 2 is outpatient; the value is
            // converted to int when the row is added.
            string[,] arrDivision = { {"1","入院"},{"2","外来"} };
            // The leading row with value -1 and a single space stands for "no division filter" and
            // is the entry Clear selects.
            DataRow dr = dt.NewRow();
            dr["ID"] = -1;
            dr["DIVISION"] = " ";
            dt.Rows.InsertAt(dr, 0);

            for (int i = 0; i < arrDivision.GetLength(0); i++)
            {
                dr = dt.NewRow();
                dr["ID"] = Convert.ToInt32(arrDivision[i, 0]);
                dr["DIVISION"] = arrDivision[i, 1];
                dt.Rows.Add(dr);
            }

            this.cboDivision.ValueMember = dt.Columns[0].ColumnName;
            this.cboDivision.DisplayMember = dt.Columns[1].ColumnName;
            this.cboDivision.DataSource = dt;
        }

        /// <summary>
        /// 加算分類リスト
        /// </summary>
        private void FillCmbAddNotAdd()
        {
            //ListItem初期表示されている？
            if (cboAddNotAdd.Items.Count != 0)
            {
                // Same guard as the other fixed lists: a bound list is left untouched.
                return;
            }

            //加算クラス情報追加
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(System.Int32));
            dt.Columns.Add("ADD", typeof(System.String));

            // Value/label pairs: 1 for add and 2 for non-add, placed after a leading -1 row that
            // means no filter.
            string[,] arrAdd = { { "1", "加算" }, { "2", "非加算" } };
            DataRow dr = dt.NewRow();
            dr["ID"] = -1;
            dr["ADD"] = " ";
            dt.Rows.InsertAt(dr, 0);

            for (int i = 0; i < arrAdd.GetLength(0); i++)
            {
                dr = dt.NewRow();
                dr["ID"] = Convert.ToInt32(arrAdd[i, 0]);
                dr["ADD"] = arrAdd[i, 1];
                dt.Rows.Add(dr);
            }

            this.cboAddNotAdd.ValueMember = dt.Columns[0].ColumnName;
            this.cboAddNotAdd.DisplayMember = dt.Columns[1].ColumnName;
            this.cboAddNotAdd.DataSource = dt;
        }

        /// <summary>
        /// Resets the filters to their defaults. FlgisLoad is false for the whole method, so the
        /// ValueChanged and SelectedValueChanged handlers raised by these assignments skip
        /// SearchHistory.
        /// </summary>
        private void Clear()
        {
            FlgisLoad = false;
            this.FillCmbDoctor();
            this.FillCmbGuidancePerson();
            this.FillCmbName();
            this.FillCmbPreDisease();
            this.FillcboNumberofTeaching();
            this.FillCmbDivision();
            this.FillCmbAddNotAdd();

            //初期設定　指導日は当日から7日前
            dayDateFrom.Value = DateTime.Today.AddDays(-7);
            // The end date is left empty; later, FillAllPersonalHistory and
            // FillSearchPersonalHistory turn DateTime.MinValue into a null upper bound.
            dayDateTo.Value = null;
            this.txtAgeStart.Text = string.Empty;
            this.txtAgeEnd.Text = string.Empty;
            // Index 0 is the -1 blank entry in the three fixed lists; the four data-manager combos
            // are refilled above but get no explicit selection here.
            this.cboNumberofTeaching.SelectedIndex = 0;
            this.cboDivision.SelectedIndex = 0;
            this.cboAddNotAdd.SelectedIndex = 0;
            // From here on, each filter change runs SearchHistory; btnClear_Click relies on this
            // to search right after Clear.
            FlgisLoad = true;
        }
        #endregion

        #region グリッド検索

        /// <summary>
        /// 履歴グリッド設定
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        private void FillAllPersonalHistory(DateTime dateFrom, DateTime dateTo)
        {
            // Turns each date into a yyyy/MM/dd string, or leaves it null when the date is
            // DateTime.MinValue, which serves as "no bound".
            List<PersonalHistoryDataSearch> hisList = new List<PersonalHistoryDataSearch>();
            string strDateFrom = null;
            string strDateTo = null;
            if (dateFrom != DateTime.MinValue)
            {
                strDateFrom = dateFrom.ToString("yyyy/MM/dd");
            }
            if (dateTo != DateTime.MinValue)
            {
                strDateTo = dateTo.ToString("yyyy/MM/dd");
            }

            // Queries by date only; the age range is not sent and is applied later in
            // FncInsDataGridHistory.
            hisList = PersonalHistoryDataManager.GetDataSearch(strDateFrom, strDateTo);

            DataTable Dtable = new DataTable();
            //カラム名セット

            Dtable = this.FncCreateDataTableHistory();

            //データセット
            this.FncInsDataGridHistory(Dtable, hisList);
        }

        /// <summary>
        /// 検索条件設定
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="DoctorID"></param>
        /// <param name="GuidanceID"></param>
        /// <param name="NameID"></param>
        /// <param name="PreDiseaseID"></param>
        /// <param name="NumberofTeaching"></param>
        /// <param name="DivisionID"></param>
        /// <param name="AddNotAddID"></param>
        private void FillSearchPersonalHistory(DateTime dateFrom, DateTime dateTo,int DoctorID, int GuidanceID, int NameID, int PreDiseaseID,
            int NumberofTeaching, int DivisionID, int AddNotAddID)
        {
            List<PersonalHistoryDataSearch> hisList = new List<PersonalHistoryDataSearch>();
            string strDateFrom = null;
            string strDateTo = null;
            // Same date-to-string rule as FillAllPersonalHistory: MinValue becomes null and adds
            // no bound.
            if (dateFrom != DateTime.MinValue)
            {
                strDateFrom = dateFrom.ToString("yyyy/MM/dd");
            }
            if (dateTo != DateTime.MinValue)
            {
                strDateTo = dateTo.ToString("yyyy/MM/dd");
            }
            // Each ID argument is -1 when its filter is unset, as prepared by SearchHistory; the
            // age range is still left to FncInsDataGridHistory.
            hisList = PersonalHistoryDataManager.GetDataSearch(strDateFrom, strDateTo, DoctorID, GuidanceID, NameID, PreDiseaseID,
                NumberofTeaching, DivisionID, AddNotAddID);
                        
            DataTable Dtable = new DataTable();
            //カラム名セット

            Dtable = this.FncCreateDataTableHistory();

            //データセット
            this.FncInsDataGridHistory(Dtable, hisList);
        }

        /// <summary>
        /// Builds the empty table whose column names FncInsDataGridHistory fills and then uses to
        /// look up grid columns, so a name changed here must be changed in both places.
        /// </summary>
        private DataTable FncCreateDataTableHistory()
        {
            DataTable Dtable = new DataTable();
            System.Data.DataColumn DtblCol;

            // The optional selection column comes first, which shifts every other column one place
            // to the right.
            if (blnDisplayIO)
            {
                //選択
                DataColumn DtblColSelect = new DataColumn("選択", System.Type.GetType("System.String"));
                DtblColSelect.Caption = "選択";
                Dtable.Columns.Add(DtblColSelect);
            }

            //No
            DtblCol = new DataColumn("No", System.Type.GetType("System.Int32"));
            // No is a display sequence number, assigned only to rows that pass the age filter.
            DtblCol.Caption = "No";
            Dtable.Columns.Add(DtblCol);
            //履歴データID
            DtblCol = new DataColumn("履歴データID", System.Type.GetType("System.Int32"));
            DtblCol.Caption = "履歴データID";
            Dtable.Columns.Add(DtblCol);
            //担当医師ID
            DtblCol = new DataColumn("担当医師ID", System.Type.GetType("System.Int32"));
            DtblCol.Caption = "担当医師ID";
            Dtable.Columns.Add(DtblCol);
            //担当医師
            DtblCol = new DataColumn("担当医師", System.Type.GetType("System.String"));
            DtblCol.Caption = "担当医師";
            Dtable.Columns.Add(DtblCol);
            //担当栄養士ID
            DtblCol = new DataColumn("担当栄養士ID", System.Type.GetType("System.Int32"));
            DtblCol.Caption = "担当栄養士ID";
            Dtable.Columns.Add(DtblCol);
            //担当栄養士
            DtblCol = new DataColumn("担当栄養士", System.Type.GetType("System.String"));
            DtblCol.Caption = "担当栄養士";
            Dtable.Columns.Add(DtblCol);
            //患者ID
            DtblCol = new DataColumn("患者ID", System.Type.GetType("System.Int32"));
            DtblCol.Caption = "患者ID";
            Dtable.Columns.Add(DtblCol);
            //患者
            DtblCol = new DataColumn("患者", System.Type.GetType("System.String"));
            DtblCol.Caption = "患者";
            Dtable.Columns.Add(DtblCol);
            //主病名
            DtblCol = new DataColumn("主病名", System.Type.GetType("System.String"));
            DtblCol.Caption = "主病名";
            Dtable.Columns.Add(DtblCol);
            //指導日
            DtblCol = new DataColumn("指導日", System.Type.GetType("System.DateTime"));
            DtblCol.Caption = "指導日";
            Dtable.Columns.Add(DtblCol);
            //年齢
            DtblCol = new DataColumn("年齢", System.Type.GetType("System.String"));
            DtblCol.Caption = "年齢";
            Dtable.Columns.Add(DtblCol);
            //回数
            DtblCol = new DataColumn("回数", System.Type.GetType("System.Int32"));
            DtblCol.Caption = "回数";
            Dtable.Columns.Add(DtblCol);
            //入院外来
            DtblCol = new DataColumn("入院外来", System.Type.GetType("System.String"));
            DtblCol.Caption = "入院外来";
            Dtable.Columns.Add(DtblCol);
            //加算非加算
            DtblCol = new DataColumn("加算非加算", System.Type.GetType("System.String"));
            DtblCol.Caption = "加算非加算";
            Dtable.Columns.Add(DtblCol);

            // The ID columns are kept in the table so that double-click and bulk delete can read
            // them after they are hidden in the grid.
            return Dtable;
        }

        /// <summary>
        /// Copies the search results into the table, filters by age, binds the table to the grid,
        /// then sets column visibility, widths and format. A null list still binds the empty table,
        /// so the grid always ends up with the expected columns.
        /// </summary>
        private void FncInsDataGridHistory(DataTable Dtable, List<PersonalHistoryDataSearch> DataList)
        {
            if (DataList != null)
            {
                int intNo = 1;

                for (int i = 0; i < DataList.Count; i++)
                {


                    System.Data.DataRow Drow = Dtable.NewRow();

                    char[] delimiter = { '/' };
                    // The birth date string is split on '/'; its first three parts go to CalcAge,
                    // which measures the age against today's date.
                    string[] str生年月日 = DataList[i].生年月日.Split(delimiter);

                    string strAge = PersonalRecord.CalcAge(str生年月日[0], str生年月日[1], str生年月日[2], DateTime.Today);

                    // With both age fields blank, every row is kept and only its age is shown.
                    if ((this.txtAgeStart.Text == string.Empty) && (this.txtAgeEnd.Text == string.Empty))
                    {
                        //年齢設定
                        Drow["年齢"] = strAge;
                    }
                    else
                    {
                        //年齢設定と検索条件を比べる
                        int AgeInt = Convert.ToInt32(strAge);
                        // A blank end of the range falls back to AGE_MAX and a blank start to
                        // AGE_MIN, so start 20 with an empty end keeps ages 20 to 999.
                        int SearchStartInt = AGE_MIN;
                        int SearchEndInt = AGE_MAX;

                        if (this.txtAgeStart.Text != string.Empty)
                        {
                            SearchStartInt = Convert.ToInt32(this.txtAgeStart.Text);
                        }
                        if (this.txtAgeEnd.Text != string.Empty)
                        {
                            SearchEndInt = Convert.ToInt32(this.txtAgeEnd.Text);
                        }

                        // Both ends are inclusive: with the range 20 to 30, age 20 is kept and age
                        // 31 is skipped.
                        if ((AgeInt < SearchStartInt) || (AgeInt > SearchEndInt))
                        {
                            // A skipped row is never added and does not advance intNo, so No stays
                            // continuous over the rows that are shown.
                            continue;
                        }
                        else
                        {
                            Drow["年齢"] = strAge;
                        }

                    }
                    if (blnDisplayIO)
                    {
                        Drow["選択"] = string.Empty;
                    }

                    // intNo starts at 1 and rises only for kept rows, so the three rows that pass
                    // the filter are numbered 1, 2 and 3 whatever their index in DataList.
                    Drow["No"] = intNo;
                    intNo = intNo + 1;

                    // -1 in an ID field of the result becomes DBNull, so the cell is empty instead
                    // of showing -1.
                    if (DataList[i].履歴データID == -1)
                    {
                        Drow["履歴データID"] = DBNull.Value;
                    }
                    else
                    {
                        Drow["履歴データID"] = DataList[i].履歴データID;
                    }

                    if (DataList[i].担当医師ID == -1)
                    {
                        Drow["担当医師ID"] = DBNull.Value;
                    }
                    else
                    {
                        Drow["担当医師ID"] = DataList[i].担当医師ID;
                    }
                    Drow["担当医師"] = DataList[i].担当医師;

                    if (DataList[i].担当栄養士ID == -1)
                    {
                        Drow["担当栄養士ID"] = DBNull.Value;
                    }
                    else
                    {
                        Drow["担当栄養士ID"] = DataList[i].担当栄養士ID;
                    }
                    Drow["担当栄養士"] = DataList[i].担当栄養士;
                    
                    if (DataList[i].患者ID == -1)
                    {
                        Drow["患者ID"] = DBNull.Value;
                    }
                    else
                    {
                        Drow["患者ID"] = DataList[i].患者ID;
                    }
                    
                    Drow["患者"] = DataList[i].患者;

                    Drow["主病名"] = DataList[i].主病名;

                    // DateTime.MinValue marks a missing guidance date and is stored as DBNull so
                    // the cell is blank.
                    if (DataList[i].指導日 == DateTime.MinValue)
                    {
                        Drow["指導日"] = DBNull.Value;
                    }
                    else
                    {
                        Drow["指導日"] = DataList[i].指導日;
                    }

                    if (DataList[i].回数 == -1)
                    {
                        Drow["回数"] = DBNull.Value;
                    }
                    else
                    {
                        Drow["回数"] = DataList[i].回数;
                    }

                    Drow["入院外来"] = DataList[i].入院外来;

                    Drow["加算非加算"] = DataList[i].加算非加算;
                    
                    Dtable.Rows.Add(Drow);
                }
            }

            // Binding replaces the grid's rows with the table's rows; the column settings below
            // must follow the binding, because the columns come from the bound table.
            this.grdHistory.DataSource = Dtable;
            
            if (blnDisplayIO)
            {
                this.grdHistory.Cols["選択"].Width = 40;
                this.grdHistory.Cols["選択"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            }

            // The four ID columns stay in the data but are hidden; grdHistory_DoubleClick and
            // btnDelete_Click read them by name.
            this.grdHistory.Cols["履歴データID"].Visible = false;
            this.grdHistory.Cols["担当医師ID"].Visible = false;
            this.grdHistory.Cols["担当栄養士ID"].Visible = false;
            this.grdHistory.Cols["患者ID"].Visible = false;
            this.grdHistory.Cols["No"].Width = 40;
            this.grdHistory.Cols["担当医師"].Width = 100;
            this.grdHistory.Cols["担当栄養士"].Width = 100;
            this.grdHistory.Cols["患者"].Width = 100;
            this.grdHistory.Cols["主病名"].Width = 100;
            this.grdHistory.Cols["指導日"].Width = 100;
            // "D" shows the guidance date in the long date pattern.
            this.grdHistory.Cols["指導日"].Format = "D";
            this.grdHistory.Cols["年齢"].Width = 40;
            this.grdHistory.Cols["回数"].Width = 40;
            this.grdHistory.Cols["入院外来"].Width = 60;
            this.grdHistory.Cols["加算非加算"].Width = 80;

            //グリッド書式設定
            this.GrdFoodSetting();
        }



        /// <summary>
        /// グリッド書式設定
        /// </summary>
        private void GrdFoodSetting()
        {
            //交互にカラーリングする
            for (int i = 1; i < this.grdHistory.Rows.Count; i++)
            {
                // Starting at 1 skips the header row; odd data rows get the Alternate style and
                // even rows get Normal, so row 1 is Alternate and row 2 is Normal.
                if (i % 2 > 0)
                {
                    this.grdHistory.Rows[i].Style = this.grdHistory.Styles["Alternate"];
                }
                else
                {
                    this.grdHistory.Rows[i].Style = this.grdHistory.Styles["Normal"];
                }
            }
        }
        #endregion
        #region 検索処理

        /// <summary>
        /// 入力条件でデータベースに問い合わせ
        /// </summary>
        public void SearchHistory()
        {
            // Each combo gives -1 when nothing is selected, and the blank entries also carry -1,
            // so an empty selection and a blank selection query the same way.
            int DoctorID = -1;
            if (cboDoctor.SelectedValue != null)
                DoctorID = NMService.ConvertToInt(cboDoctor.SelectedValue.ToString());

            int GuidanceID = -1;
            if (cboGuidancePerson.SelectedValue != null)
                GuidanceID = NMService.ConvertToInt(cboGuidancePerson.SelectedValue.ToString());

            int NameID = -1;
            if (cboName.SelectedValue != null)
                NameID = NMService.ConvertToInt(cboName.SelectedValue.ToString());

            int PreDiseaseID = -1;
            if (cboPreDisease.SelectedValue != null)
                PreDiseaseID = NMService.ConvertToInt(cboPreDisease.SelectedValue.ToString());

            int NumberofTeaching = -1;
            if (cboNumberofTeaching.SelectedValue != null)
                NumberofTeaching = NMService.ConvertToInt(cboNumberofTeaching.SelectedValue.ToString());

            int DivisionID = -1;
            if (cboDivision.SelectedValue != null)
                DivisionID = NMService.ConvertToInt(cboDivision.SelectedValue.ToString());

            int AddNotAddID = -1;
            if (cboAddNotAdd.SelectedValue != null)
                AddNotAddID = NMService.ConvertToInt(cboAddNotAdd.SelectedValue.ToString());

            //履歴グリッド検索

            this.FillSearchPersonalHistory((DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value, DoctorID, GuidanceID, NameID, PreDiseaseID,
                NumberofTeaching, DivisionID, AddNotAddID);
        }
        #endregion
        #endregion
        #region イベント

        #region 検索条件コントロールイベント

        /// <summary>
        /// クリアボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clear ends with FlgisLoad set to true, so this check passes and the grid is reloaded
            // under the reset filters through the full search path.
            this.Clear();
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }

        private void cboDoctor_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null SelectedItem, as can happen while the list is being rebound, is ignored so
            // that no search runs for it.
            if (this.cboDoctor.SelectedItem == null)
            {
                return;
            }
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }
        private void cboGuidancePerson_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboGuidancePerson.SelectedItem == null)
            {
                return;
            }

            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }
        private void cboName_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboName.SelectedItem == null)
            {
                return;
            }
            // The patient entry with value -9 opens the patient search dialog instead of acting as
            // a filter value.
            if (Convert.ToInt32(cboName.SelectedValue) == -9)
            {
                PersonalInfoSearch frmPersonalSub = new PersonalInfoSearch();
                frmPersonalSub.ShowDialog();

                // The dialog returns -1 when nothing was chosen; the combo is then set to -1,
                // otherwise to the returned personal info ID.
                if (frmPersonalSub.int個人情報データID != -1)
                {
                    this.cboName.SelectedValue = frmPersonalSub.int個人情報データID;
                }
                else
                {
                    this.cboName.SelectedValue = -1;
                }
                // The dialog is disposed here after its result has been read, because ShowDialog
                // does not dispose the form itself.
                frmPersonalSub.Dispose();
            }

            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }
        private void cboPreDisease_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboPreDisease.SelectedItem == null)
            {
                return;
            }
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }

        private void cboNumberofTeaching_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboNumberofTeaching.SelectedItem == null)
            {
                return;
            }
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }

        private void cboDivision_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboDivision.SelectedItem == null)
            {
                return;
            }
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }


        private void cboAddNotAdd_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboAddNotAdd.SelectedItem == null)
            {
                return;
            }
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }

        /// <summary>
        /// The age range is checked only in FncInsDataGridHistory, so a full search runs again when
        /// the user leaves either age field.
        /// </summary>
        private void txtAgeStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }

        private void txtAgeEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }

        /// <summary>
        /// Changing either date repeats the full search, also while the user is still setting the
        /// range.
        /// </summary>
        private void dayDateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (FlgisLoad == true)
            {
                SearchHistory();
            }            
        }

        private void dayDateTo_ValueChanged(object sender, EventArgs e)
        {
            if (FlgisLoad == true)
            {
                SearchHistory();
            }
        }
        #endregion

        #region 履歴グリッドイベント

        /// <summary>
        /// 一括削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //履歴一括削除
            if (this.grdHistory.Rows.Count == 1)
            {
                // A row count of 1 means the grid holds only its header, so there is nothing to
                // delete and an information message is shown.
                DisplayMessage.ShowDialogMessage(0, "I3157", MessageType.I);
                return;
            }

            // Two confirmation dialogs must both be accepted; cancelling either one ends the
            // method before anything is deleted.
            if (DisplayMessage.ShowDialogMessage(0, "C3156", MessageType.Q) == false)
            {
                return;
            }
            if (DisplayMessage.ShowDialogMessage(0, "C3174", MessageType.Q) == false)
            {
                return;
            }

            List<int> lstID = new List<int>();

            // Collects the history ID of every row shown in the grid, which is the current
            // filtered result, not the selected row; the loop starts at 1 to skip the header.
            for (int i = 1; i < this.grdHistory.Rows.Count; i++)
            {
                lstID.Add(Convert.ToInt32(this.grdHistory.Rows[i]["履歴データID"]));
            }
            // When the data manager reports failure, the method returns without refreshing,
            // without the completion message and without raising the event.
            if (PersonalHistoryDataManager.DelHistoryData(lstID) == false)
            {
                return;
            }
            //一覧更新
            if (FlgisLoad == true)
            {
                // The grid is requeried with the unchanged filters so the deleted rows disappear.
                SearchHistory();
            }
            DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.I);

            // The deletion spans many records, so the host is notified with -1 for both IDs rather
            // than with one patient and one history entry.
            int Updated患者ID = -1;
            int Updated履歴ID = -1;

            //親画面を探して一覧の更新メソッドを呼び出す（SearchPerson）
            //他に更新があるので、処理は別イベントにした
            if (PersonalAllHistoryDelete != null)
            {
                // The event is raised only when a handler is attached.
                PersonalAllHistoryDelete(Updated患者ID, Updated履歴ID);
            }
        }
        
        /// <summary>
        /// 履歴グリッドダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdHistory_DoubleClick(object sender, EventArgs e)
        {
            //選択している行が 0 以下(ヘッダーも含む)であれば何もしない
            if (this.grdHistory.MouseRow < 1)
            {
                // MouseRow is the row under the pointer; any value below 1 is the header or
                // outside the data, and is ignored.
                return;
            }

            // Both IDs come from the hidden columns of the row under the pointer, not from the row
            // selection.
            int updatingPersonalID = Convert.ToInt32(this.grdHistory.Rows[this.grdHistory.MouseRow]["患者ID"]);
            int updatingHistoryID = Convert.ToInt32(this.grdHistory.Rows[this.grdHistory.MouseRow]["履歴データID"]);
            
            //親画面を探して一覧の更新メソッドを呼び出す（SearchPerson）
            //状態の更新も行いたいため、この処理は更新を行う
            if (PersonalAllHistoryDoubleClick != null)
            {
                PersonalAllHistoryDoubleClick(updatingPersonalID, updatingHistoryID);
            }
        }
        #endregion

        #endregion
    }
}
