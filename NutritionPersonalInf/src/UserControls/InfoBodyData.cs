/*
 * Shows one person's body measurement history for a date range in a read-only grid.
 * SetPersonalBodyData rebuilds the grid when the person ID is assigned after loading, when IsLoad
 * is set to true, or when either date box changes. Until IsLoad is true, assigning the ID only
 * stores it. Setting IsLoad to true first moves the start date to one month before today and then
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;

namespace NutritionPersonalInf.UserControls
{
    public partial class InfoBodyData : UserControl
    {
        /// <summary>
        /// Starts at -1 until a caller assigns an ID, and that -1 is what gets passed to the lookup
        /// if IsLoad is set before the ID.
        /// </summary>
        private int m_PersonalID = -1;
        private bool m_bIsLoad = false;

        public InfoBodyData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 栄養個人情報データＩＤの取得、設定
        /// </summary>
        /// <value>個人情報データＩＤ</value>
        /// <remarks>
        /// 任意の栄養個人情報データＩＤを設定しコントロールデータを更新する
        /// <see>NutritionPersonalInf.UserControls.InfoBodyData.int個人情報データID</see>
        /// </remarks>
        public int int個人情報データID
        {
            get { return m_PersonalID; }
            set
            {
                m_PersonalID = value;
                // Before loading, the ID is only stored, so callers can assign it first and let
                // IsLoad trigger the load.
                if (m_bIsLoad == true)
                {
                    // Both date boxes must hold a value here, since each Value is cast straight to
                    // DateTime.
                    SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
                }
            }
        }
        /// <summary>
        /// コントロールフォームを初期化したか(初期化したか否か true ＝ 初期化済み)
        /// </summary>
        /// <value>初期化したか</value>
        public bool IsLoad
        {
            get { return m_bIsLoad; }
            set
            {
                m_bIsLoad = value;
                if (m_bIsLoad == true)
                {
                    // １か月前の日付を
                    dayDateFrom.Value = DateTime.Today.AddMonths(-1);
                    // 表示
                    SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
                }
            }
        }
        /// <summary>
        /// 個人情報の身体計測グリッドに計測データを設定
        /// </summary>
        /// <param name="rID">個人情報データＩＤ</param>
        /// <param name="DateFrom">期間FROM</param>
        /// <param name="DateTo">期間TO</param>
        private void SetPersonalBodyData(int rID, DateTime DateFrom, DateTime DateTo)
        {
            List<PersonalHistoryData> lstData = PersonalHistoryDataManager.GetBodyData(rID, DateFrom, DateTo);

            int i = 1;
            // Cutting the grid back to one row keeps only the header and drops the previous
            // result; an empty list leaves the grid that way.
            grdPersonalBodyHistory.Rows.Count = i;
            foreach (PersonalHistoryData o in lstData)
            {
                grdPersonalBodyHistory.Rows.Count = i + 1;
                // Column 0 holds a 1-based sequence number that matches the row index, because row
                // 0 is the header.
                grdPersonalBodyHistory.Rows[i][0] = i;
                grdPersonalBodyHistory.Rows[i]["登録日"] = o.指導日付.ToString("yyyy/MM/dd");
                grdPersonalBodyHistory.Rows[i]["体重"] = o.体重;
                grdPersonalBodyHistory.Rows[i]["腹回り"] = o.腹回り;
                // BMI is half-adjusted to one decimal and shown like 22.5, while the obesity value
                // below is rounded to a whole number.
                double dBMI = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcBmi(o.身長, o.体重), 1);
                grdPersonalBodyHistory.Rows[i]["BMI"] = dBMI.ToString("0.0");
                double d基準肥満度 = PersonalRecord.ToHalfAdjust(PersonalRecord.CalcStdObesity(o.身長, o.体重), 0);
                grdPersonalBodyHistory.Rows[i]["肥満度"] = d基準肥満度.ToString("0");
                i += 1;
            }
        }
        /// <summary>
        /// 入力日ＦＲＯＭ変更
        /// </summary>
        private void dayDateFrom_ValueChanged(object sender, EventArgs e)
        {
            SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
        }
        /// <summary>
        /// 入力日ＴＯ変更
        /// </summary>
        private void dayDateTo_ValueChanged(object sender, EventArgs e)
        {
            SetPersonalBodyData(m_PersonalID, (DateTime)dayDateFrom.Value, (DateTime)dayDateTo.Value);
        }
    }
}
