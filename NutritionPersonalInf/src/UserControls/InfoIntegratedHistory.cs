/*
 * Draws a six-week, Monday-first month calendar in a FlexGrid and marks each day on which the
 * selected person has history records, showing under that date whether a meal record, eating-habit
 * data or inspection values exist. The displayed year and month sit in two fields shared by every
 * handler: the year buttons, month buttons, month labels and year box change them, move the
 * month-label highlight through SetMonthLbl and call FillCalendarGrid to rebuild the grid.
 * FillCalendarGrid also fills HistoryID, which maps each date cell to its record ID, so a
 * double-click on a date raises personalIntegratedHistoryDoubleClick with the person ID and that
 * record ID. Setting IsLoad to true performs the first draw, and setting the person ID redraws for
 * that person.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject; 

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人情報カレンダーグリッド用コントロール
    /// </summary>
    public partial class InfoIntegratedHistory : UserControl
    {
        #region ローカル変数・定数
        //カレンダーグリッドレイアウト用
        private const int HIGHT_DATE_AREA = 20;
        /// <summary>
        /// Heights of the three data rows under each date row; FillCalendarGrid uses
        /// HIGHT_DATA_AREA1 for rows 2 and 3 and the literal 18 for the other data rows.
        /// </summary>
        private const int HIGHT_DATA_AREA1 = 18;
        private const int HIGHT_DATA_AREA2 = 18;
        private const int HIGHT_DATA_AREA3 = 18;
        /// <summary>
        /// Changed only through IsLoad; assigning true triggers the first fill of the grid.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Year and month start at today's date when the control is built and are changed
        /// afterwards only by this control's buttons, labels and year box.
        /// </summary>
        private int year = Convert.ToInt32(DateTime.Today.Year);
        private int month = Convert.ToInt32(DateTime.Today.Month);
        /// <summary>
        /// -1 means no person selected; FillCalendarGrid queries history only when this is above 0,
        /// so 0 or a negative ID shows a calendar with dates only.
        /// </summary>
        private int PersonalID = -1;
        /// <summary>
        /// Indexed as [grid row, grid column]; FillCalendarGrid resets and writes only the date
        /// rows 1, 5, 9, 13, 17 and 21 in columns 0 to 6, and grdCalender_DoubleClick reads the
        /// same cells.
        /// </summary>
        private int[,] HistoryID = new int[175, 7];//履歴データIDを格納する配列

        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InfoIntegratedHistory()
        {
            InitializeComponent();
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// 初回起動時の設定処理
        /// </summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                // Assigning false only stores the flag; nothing is cleared or redrawn.
                isLoad = value;
                if (isLoad)
                {
                    this.txtYear.Text = Convert.ToString(year);//年初期設定
                    // Highlights the label of the month field; the other labels keep the
                    // unselected color they got in the designer.
                    this.SetMonthLbl(month, true);//月初期設定
                    this.FillCalendarGrid();//グリッド初回更新処理
                }
            }
        }

        /// <summary>
        /// 選択されている個人情報IDの取得・設定
        /// </summary>
        public int int個人情報データID
        { 
            get { return PersonalID; }
            set 
            {
                // The grid is rebuilt on every assignment, whether or not IsLoad has been set, so
                // assigning the ID alone also draws the calendar.
                PersonalID = value;
                this.FillCalendarGrid();
            }
        }
        #endregion

        #region 月ラベル動的処理
        /// <summary>
        /// 月ラベルの背景色変更処理
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="mode">選択時・未選択時判断変数(true：選択時、false：未選択時)</param>
        private void SetMonthLbl(int month, bool mode)
        {
            // Only one label is touched per call and months outside 1 to 12 match no case, so
            // callers reset the old month and highlight the new one with two calls.
            switch (month)
            {
                case 1:
                    if (mode) //選択時
                    {
                        // The selected color; the unselected color below equals the designer's
                        // initial label color.
                        lblMonth01.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth01.BackColor = Color.FromArgb(255, 230, 97);
                    }
                        break;
                case 2:
                    if (mode) //選択時
                    {
                        lblMonth02.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth02.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 3:
                    if (mode) //選択時
                    {
                        lblMonth03.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth03.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 4:
                    if (mode) //選択時
                    {
                        lblMonth04.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth04.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 5:
                    if (mode) //選択時
                    {
                        lblMonth05.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth05.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 6:
                    if (mode) //選択時
                    {
                        lblMonth06.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth06.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 7:
                    if (mode) //選択時
                    {
                        lblMonth07.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth07.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 8:
                    if (mode) //選択時
                    {
                        lblMonth08.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth08.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 9:
                    if (mode) //選択時
                    {
                        lblMonth09.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth09.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 10:
                    if (mode) //選択時
                    {
                        lblMonth10.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth10.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 11:
                    if (mode) //選択時
                    {
                        lblMonth11.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth11.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
                case 12:
                    if (mode) //選択時
                    {
                        lblMonth12.BackColor = Color.FromArgb(179, 247, 98);
                    }
                    else //未選択時
                    {
                        lblMonth12.BackColor = Color.FromArgb(255, 230, 97);
                    }
                    break;
            }
        }
        #endregion
  
        #region カレンダーグリッド設定関連処理
        /// <summary>
        /// カレンダーグリッド情報設定処理
        /// </summary>
        private void FillCalendarGrid()
        {
            // DateTime.DaysInMonth throws ArgumentOutOfRangeException when the year is outside 1
            // to 9999 or the month outside 1 to 12.
            int intDays = DateTime.DaysInMonth(year, month);  // 現在の年月の日数を取得
            DateTime dtFisrt = new DateTime(year, month, 1);      // 現在の年月の最初の日を作成
            // DayOfWeek numbers Sunday as 0, so remapping it to 7 gives Monday 1 to Sunday 7, the
            // column order of the grid. Example: a month starting on Wednesday gives 3, so cells 1
            // and 2 stay blank and day 1 lands in grid column 2.
            int intFirstWeek = (int)dtFisrt.DayOfWeek;        // 現在の年月の最初の日の曜日を取得
            if (intFirstWeek == 0)
            {
                intFirstWeek = 7;                             // 日曜日の場合は7にセットします。
            }

            // 現在の月の最初の日と末日を求め、その期間の履歴データを取得する
            DateTime MonthFirstD = dtFisrt;                                           // 現在の年月の最初の日
            // For a 30-day month the range runs from day 1 to day 30, and both bounds go to
            // GetBodyData.
            DateTime MonthLastD = dtFisrt.AddDays(intDays - 1);                       // 現在の年月の末日
            var HB = new List<PersonalHistoryData>();
            if (PersonalID > 0)
            {
                // The loop below matches records by day of month only, so the list is expected to
                // hold records of this month alone.
                HB = PersonalHistoryDataManager.GetBodyData(PersonalID, MonthFirstD, MonthLastD);
            }

            // i is the date row of the current week (1, 5, 9 and so on) and j the 1-based weekday;
            // grid columns are j - 1.
            int i = 1;                                                       // 行番号
            int j = 1;                                                       // 列番号

            int iDay = 1;                                                    // 現在の年月のカレンダーに表示される日付

            // 42 cells are six weeks of seven days; each week takes four grid rows, a date row and
            // three data rows, covering rows 1 to 24 of the 25-row grid while row 0 is left as is.
            for (int intCell = 1; intCell <= 42; intCell++)                   // 行の数 * 列の数 分ループ
            {
                string style = "";
                //初期化
                grdCalender[i + 1, j - 1] = string.Empty;
                grdCalender[i + 2, j - 1] = string.Empty;
                grdCalender[i + 3, j - 1] = string.Empty;
                //背景色・文字色のスタイルを設定
                grdCalender.SetCellStyle(i + 1, j - 1, this.grdCalender.Styles["TopStyle"]);
                grdCalender.SetCellStyle(i + 2, j - 1, this.grdCalender.Styles["MiddleStyle"]);
                grdCalender.SetCellStyle(i + 3, j - 1, this.grdCalender.Styles["BottomStyle"]);
             
                // Every cell is reset to -1 before matching, so a record of the previously shown
                // month or person cannot be opened by double-click.
                this.HistoryID[i, j-1] = -1;

                // 現在の年月で空白の曜日にあたる場所は日付を空にし、背景を白くする。また"健診あり"を解除する。
                if (intCell < intFirstWeek || intCell >= intFirstWeek + intDays)
                {
                    // Cells before the first or after the last day get no date and the Normal
                    // style. Example: a 31-day month starting Wednesday fills cells 3 to 33 and
                    // leaves 1, 2 and 34 to 42 blank.
                    grdCalender[i, j - 1] = string.Empty;
                    this.grdCalender.SetCellStyle(i, j - 1, this.grdCalender.Styles["Normal"]);
                }
                // それ以外であれば現在の年月に存在する日付であるので
                else
                {
                    // iDay advances only on filled cells, so it runs from 1 to intDays.
                    grdCalender[i, j - 1] = iDay;
                    // Columns 1 to 5 are weekdays, 6 is Saturday and 7 Sunday; the chosen name is
                    // looked up in grdCalender.Styles, which comes from the grid's resource style
                    // info.
                    switch (j)
                    {
                        case 1:
                            style = "WeekdayStyle"; //月
                            break;
                        case 2:
                            style = "WeekdayStyle"; //火
                            break;
                        case 3:
                            style = "WeekdayStyle"; //水
                            break;
                        case 4:
                            style = "WeekdayStyle"; //木
                            break;
                        case 5:
                            style = "WeekdayStyle"; //金
                            break;
                        case 6:
                            style = "SutStyle"; //土
                            break;
                        case 7:
                            style = "SunStyle"; //日
                            break;
                    }


                    // HB is empty when no person is selected, leaving the plain weekday style and
                    // blank data rows.
                    foreach (PersonalHistoryData p in HB)
                    {

                        if (iDay == p.指導日付.Day)//指導日の存在判定
                        {
                            // Prefixing Exist switches to a second named style, so the grid's
                            // styles also need ExistWeekdayStyle, ExistSutStyle and ExistSunStyle.
                            style = "Exist" + style; //存在したら"健診あり"へ変更
                            string 食記録 = string.Empty;
                            string 食習慣 = string.Empty;
                            string 検査値 = string.Empty;

                            // An ID of -1 is treated as no meal record.
                            if(p.摂取献立１ID != -1)  食記録 = "食記録";//食記録の存在判定

                            bool EB;
                            // A manager is created and disposed for every matching record, so a
                            // month with many records makes many calls.
                            using (EatingHabitsDataManager EH = new EatingHabitsDataManager())
                            {
                                EB = EH.GetStatus(p.履歴データID);
                            }

                            if (EB == true) 食習慣 = "食習慣";//食習慣の存在判定


                            List<PersonalInspectionHistory> PIH;
                            using (PersonalInspectionDataManager PID = new PersonalInspectionDataManager())
                            {
                                PIH = PID.GetHistory(p.履歴データID);
                            }
                            // Any inspection history for the record, whatever its content, shows
                            // the marker.
                            if (PIH.Count != 0) 検査値 = "検査値";//検査値の存在判定


                            // Stored at the date row, where the double-click handler looks it up;
                            // when several records share a day, the last one in list order keeps
                            // its ID and markers.
                            this.HistoryID[i, j-1] = p.履歴データID;

                            // The three data rows always hold meal record, eating habits and
                            // inspection values in that order; an empty string leaves a row blank.
                            grdCalender[i+1, j-1] = 食記録;
                            grdCalender[i+2, j-1] = 食習慣;
                            grdCalender[i+3, j-1] = 検査値;
                        }
                    }
                    // Applied after the loop so the style reflects whether a record matched this
                    // day.
                    this.grdCalender.SetCellStyle(i, j - 1, this.grdCalender.Styles[style]);
                    iDay++;
               }

                // 次の日の処理へ
                // 7列目の場合は次の行目の最初の列へ移動
                j++;
                // After column 7 the next week starts four rows lower. Example: cell 7 ends the
                // week at i = 1, and cell 8 starts at i = 5, j = 1.
                if (j == 8)
                {
                    i += 4;
                    j = 1;
                }
            }

            //グリッドレイアウト調整
            this.grdCalender.Rows[0].Height = 20;
            // Date rows 1, 5, 9, 13, 17 and 21 get HIGHT_DATE_AREA, the data rows 18 and row 0 20;
            // the heights are set again on every fill.
            this.grdCalender.Rows[1].Height = HIGHT_DATE_AREA;
            this.grdCalender.Rows[2].Height = HIGHT_DATA_AREA1;
            this.grdCalender.Rows[3].Height = HIGHT_DATA_AREA1;
            this.grdCalender.Rows[4].Height = 18;
            this.grdCalender.Rows[5].Height = HIGHT_DATE_AREA;
            this.grdCalender.Rows[6].Height = 18;
            this.grdCalender.Rows[7].Height = 18;
            this.grdCalender.Rows[8].Height = 18;
            this.grdCalender.Rows[9].Height = HIGHT_DATE_AREA;
            this.grdCalender.Rows[10].Height = 18;
            this.grdCalender.Rows[11].Height = 18;
            this.grdCalender.Rows[12].Height = 18;
            this.grdCalender.Rows[13].Height = HIGHT_DATE_AREA;
            this.grdCalender.Rows[14].Height = 18;
            this.grdCalender.Rows[15].Height = 18;
            this.grdCalender.Rows[16].Height = 18;
            this.grdCalender.Rows[17].Height = HIGHT_DATE_AREA;
            this.grdCalender.Rows[18].Height = 18;
            this.grdCalender.Rows[19].Height = 18;
            this.grdCalender.Rows[20].Height = 18;
            this.grdCalender.Rows[21].Height = HIGHT_DATE_AREA;
            this.grdCalender.Rows[22].Height = 18;
            this.grdCalender.Rows[23].Height = 18;
            this.grdCalender.Rows[24].Height = 18;
        }
        #endregion

        #region 年入力欄プラスボタン
        /// <summary>
        /// 年入力欄プラスボタン押下時処理
        /// </summary>
        private void btnYearAdd_Click(object sender, EventArgs e)
        {
            //最大値確認
            if (year < Convert.ToInt32(DateTime.MaxValue.ToString("yyyy")))
            {
                // The limit is the year of DateTime.MaxValue, 9999, which also matches txtYear's
                // MaxValue; the month and its label highlight stay as they are.
                year++;
                this.txtYear.Text = Convert.ToString(year);
                FillCalendarGrid();
            }
        }
        #endregion

        #region 年入力欄マイナスボタン
        /// <summary>
        /// 年入力欄マイナスボタン押下時処理
        /// </summary>
        private void btnYearDec_Click(object sender, EventArgs e)
        {
            //最小値確認
            if (year > Convert.ToInt32(DateTime.MinValue.ToString("yyyy")))
            {
                // The limit is the year of DateTime.MinValue, 1, which matches txtYear's MinValue.
                year--;
                this.txtYear.Text = Convert.ToString(year);
                FillCalendarGrid();
            }
        }
        #endregion

        #region 年入力欄
        /// <summary>
        /// 年入力欄 入力値変更時
        /// </summary>
        private void txtYear_ValueChanged(object sender, EventArgs e)
        {
            // An empty box becomes "1" so Convert.ToInt32 below never gets an empty string, which
            // would throw FormatException.
            if (this.txtYear.Text == string.Empty)
            {
                this.txtYear.Text = "1";
            }
            // Only the field is updated here; the grid is redrawn on leaving the box or by the
            // buttons.
            year = Convert.ToInt32(this.txtYear.Text);
        }

        /// <summary>
        /// 月ボタンマイナスボタン
        /// </summary>
        private void btnMonthDec_Click(object sender, EventArgs e)
        {
            // Reset before the month changes, since SetMonthLbl only recolors the label of the
            // month it is given.
            this.SetMonthLbl(month, false);
            // In January of year 1 nothing changes: the same label is highlighted again and the
            // same month redrawn.
            if (month == 1)
            {
                //最小値確認
                if (year != Convert.ToInt32(DateTime.MinValue.ToString("yyyy")))
                {
                    // Wraps from January to December of the previous year and shows the new year
                    // in the box.
                    month = 12;
                    year--;
                    this.txtYear.Text = Convert.ToString(year);
                }
            }
            else
            {
                month--;
            }
            this.SetMonthLbl(month, true);
            FillCalendarGrid();
        }

        /// <summary>
        /// 月ボタンプラスボタン
        /// </summary>
        private void btnMonthAdd_Click(object sender, EventArgs e)
        {
            this.SetMonthLbl(month, false);
            // In December of year 9999 nothing changes; otherwise December wraps to January of the
            // next year.
            if (month == 12)
            {
                //最大値確認
                if (year != Convert.ToInt32(DateTime.MaxValue.ToString("yyyy")))
                {
                    month = 1;
                    year++;
                    this.txtYear.Text = Convert.ToString(year);
                }
            }
            else
            {
                month++;
            }
            this.SetMonthLbl(month, true);
            FillCalendarGrid();
        }

        /// <summary>
        /// 年を入力した場合、０の場合１に変換して下さい。
        /// </summary>
        private void txtYear_Leave(object sender, EventArgs e)
        {
            // A year of 0 is turned into 1 before the redraw.
            if (this.txtYear.Text == "0")
            {
                this.txtYear.Text = "1";
            }
            // The grid is redrawn on every leave, even when the year did not change.
            FillCalendarGrid();
        }

        #endregion 

        #region 月クリック時処理

        /// <summary>
        /// 月クリック時処理
        /// </summary>
        private void lblMonth_Click(object sender, EventArgs e)
        {
            Label W_Lbl = (Label)sender;
            int bef_month = month;
            // The case is chosen by the label's caption, so the captions must stay 1月 to 12月;
            // clicking the month already shown returns early without any redraw.
            switch(W_Lbl.Text)
            {
                case "1月":
                    if (month == 1)return;
                    month = 1;
                    break;
                case "2月":
                    if (month == 2) return;
                    month = 2;
                    break;
                case "3月":
                    if (month == 3) return;
                    month = 3;
                    break;
                case "4月":
                    if (month == 4) return;
                    month = 4;
                    break;
                case "5月":
                    if (month == 5) return;
                    month = 5;
                    break;
                case "6月":
                    if (month == 6) return;
                    month = 6;
                    break;
                case "7月":
                    if (month == 7) return;
                    month = 7;
                    break;
                case "8月":
                    if (month == 8) return;
                    month = 8;
                    break;
                case "9月":
                    if (month == 9) return;
                    month = 9;
                    break;
                case "10月":
                    if (month == 10) return;
                    month = 10;
                    break;
                case "11月":
                    if (month == 11) return;
                    month = 11;
                    break;
                case "12月":
                    if (month == 12) return;
                    month = 12;
                    break;
              
            }
            // bef_month was saved before the switch so the old label can be reset to the
            // unselected color.
            SetMonthLbl(bef_month, false);
            SetMonthLbl(month, true);
            FillCalendarGrid();
        }

        #endregion

        #region 履歴表示から検索する
        /// <summary>
        ///カレンダビューのダブルクリック時
        /// </summary>
        /// <remarks>
        /// 各行の部分のみとする
        /// </remarks>
        private void grdCalender_DoubleClick(object sender, EventArgs e)
        {
            //行
            if (grdCalender.MouseRow != 1 && grdCalender.MouseRow != 5 && grdCalender.MouseRow != 9 && grdCalender.MouseRow != 13 && grdCalender.MouseRow != 17 && grdCalender.MouseRow != 21)
            {
                // Only the date rows respond; double-clicks on data rows or the header row do
                // nothing.
                return;
            }

            // -1 marks a blank cell or a day without a record.
            if (this.HistoryID[grdCalender.MouseRow, grdCalender.MouseCol] == -1)
            {
                return;
            }

            //履歴データのIDをイベントハンドラで送る
            int historyID = this.HistoryID[grdCalender.MouseRow, grdCalender.MouseCol];
            // The event is raised only when at least one handler is attached, and it carries the
            // person ID the grid was drawn for.
            if (this.personalIntegratedHistoryDoubleClick != null)
            {
                this.personalIntegratedHistoryDoubleClick(this.PersonalID, historyID);
            }
        }
        /// <summary>
        /// 個人情報と履歴情報を特定するイベントハンドラ
        /// </summary>
        public delegate void PersonalIntegratedHistoryDoubleClickHandler(int PersonalID ,int HistoryID);

        /// <summary>
        /// 履歴データのダブルクリック時のイベント
        /// </summary>
        public event PersonalIntegratedHistoryDoubleClickHandler personalIntegratedHistoryDoubleClick;
        #endregion
    }
}
