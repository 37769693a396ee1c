/*
 * Shows the inspection results stored under one history ID: a drop-down lists that history's
 * inspection dates, and a read-only grid lists the items of the chosen date. Setting the history
 * ID, or setting IsLoad to true, reruns InitForm while the control is marked loaded; InitForm
 * refills the drop-down and empties the grid. Choosing a date loads its items through
 * PersonalInspectionDataManager into the grid and styles each row. Clicking the button column
 * opens that row's comment in a read-only popup. m_bLoading is shared between InitForm and the
 * selection handler so that refilling the drop-down never triggers a grid load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NutritionService.Classes;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Forms;

namespace NutritionPersonalInf.UserControls
{
    public partial class InfoInspection : UserControl
    {
        #region //--- メンバ ---

        /// <summary>
        /// Set through IsLoad. Until it is true, changing the history ID only stores it and nothing
        /// is queried.
        /// </summary>
        private bool m_bIsLoad;
        /// <summary>
        /// -1 marks that no history is set. FillCboHistory leaves the drop-down untouched while
        /// this is negative.
        /// </summary>
        private int m_HistoryID = -1;
        /// <summary>
        /// True only while InitForm runs, so the SelectedIndexChanged events raised by filling and
        /// clearing the drop-down are ignored.
        /// </summary>
        private bool m_bLoading = false;
        #endregion //--- メンバ ---


        #region //--- プロパティ ---

        public int int履歴データID
        {
            get
            {
                return m_HistoryID;
            }
            set
            {
                m_HistoryID = value;
                if (m_bIsLoad)
                {
                    InitForm();
                }
            }
        }



        /// <summary>
        /// 読み込み済みフラグ
        /// </summary>
        public bool IsLoad
        {
            get
            {
                return m_bIsLoad;
            }
            set
            {
                m_bIsLoad = value;
                // Every assignment of true reloads, even when the flag was already true.
                if (m_bIsLoad)
                {
                    InitForm();
                }
            }
        }
        #endregion //--- プロパティ ---

        #region //--- コンストラクタ ---
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InfoInspection()
        {
            InitializeComponent();
        }
        #endregion //--- コンストラクタ ---

        #region //--- 各種初期化処理 ---
        private void InitForm()
        {
            m_bLoading = true;
            FillCboHistory();
            // Keeps only row 0, which SetInspectionData never writes to, so the items of the
            // previous date disappear until a new date is chosen.
            grdInspection.Rows.Count = 1;

            m_bLoading = false;
        }


        /// <summary>
        /// 履歴データIDに基づいて栄養評価履歴（コンボボックス）を検索・格納します
        /// </summary>
        private void FillCboHistory()
        {
            // With no history set, the drop-down keeps whatever items it already had.
            if (m_HistoryID < 0)
                return;
            string strSQL = "SELECT InspectionDateId, to_char(InspectionDate, 'yyyy/mm/dd'), HistoryId";
            strSQL = strSQL + " FROM  PrInspectionDateData";
            strSQL = strSQL + " WHERE HistoryId = " + m_HistoryID; ;
            strSQL = strSQL + " ORDER BY InspectionDate";

            DBService.FillCombo(cboInspectionHistory, strSQL);
            // No date starts selected, so the grid stays empty until the user picks one.
            cboInspectionHistory.SelectedIndex = -1;
        }
      

        /// <summary>
        /// 栄養評価履歴に基づいて検査データを取得・格納します
        /// </summary>
        /// <param name="r_ID">検索対象ID</param>
        private void SetInspectionData(long r_ID)
        {
            List<PersonalInspectionData> li = new List<PersonalInspectionData>();

            using (PersonalInspectionDataManager Manager = new PersonalInspectionDataManager())
            {
                li = Manager.GetList(r_ID);
            }

            C1.Win.C1FlexGrid.C1FlexGrid ctrl = grdInspection;
           
            {
                // Rows are rebuilt from scratch: the count drops back to row 0, then grows by one
                // per shown record, so WKCnt is always the next free row.
                ctrl.Rows.Count = 1;
                int WKCnt = 1;
                foreach (PersonalInspectionData PersonalInspection in li)
                {
                    // Records whose flag is false are skipped and take no row; e.g. five records
                    // with the second one unflagged fill rows 1 to 4.
                    if (PersonalInspection.反映フラグ)
                    {
                        ctrl.Rows.Count = WKCnt + 1;
                        ctrl.Rows[WKCnt]["項目番号"] = PersonalInspection.項目番号;
                        ctrl.Rows[WKCnt]["検査項目名"] = PersonalInspection.項目名;
                        ctrl.Rows[WKCnt]["単位"] = PersonalInspection.単位;
                        ctrl.Rows[WKCnt]["基準値下"] = PersonalInspection.基準値下限;
                        ctrl.Rows[WKCnt]["基準値上"] = PersonalInspection.基準値上限;
                        ctrl.Rows[WKCnt]["検査値"] = PersonalInspection.検査値;
                        ctrl.Rows[WKCnt]["コメント"] = PersonalInspection.コメント;

                        ChangeGridStyle(ctrl, WKCnt);

                        WKCnt++;
                    }
                }
            }


        }

        #endregion //--- 各種初期化処理 ---

     

        /// <summary>
        /// A row with an item name but an empty unit gets GroupStyle; a row with no name, or with
        /// both name and unit, gets Normal.
        /// </summary>
        private void ChangeGridStyle(C1.Win.C1FlexGrid.C1FlexGrid r_GrdTarget, int r_iRow)
        {
            if (string.IsNullOrEmpty(r_GrdTarget.Rows[r_iRow]["検査項目名"].ToString()))
            {
                r_GrdTarget.Rows[r_iRow].Style = r_GrdTarget.Styles["Normal"];
            }
            else
            {
                if (string.IsNullOrEmpty(r_GrdTarget.Rows[r_iRow]["単位"].ToString()))
                {
                    r_GrdTarget.Rows[r_iRow].Style = r_GrdTarget.Styles["GroupStyle"];
                }
                else
                {
                    r_GrdTarget.Rows[r_iRow].Style = r_GrdTarget.Styles["Normal"];
                }
            }
        }

        #region //--- C1FlexGrid用のイベント定義

        /// <summary>
        /// 検査データグリッドイベント
        /// </summary>
        private void grdInspection_Click(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid Grid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);
            int row = Grid.RowSel;
            int col = Grid.ColSel;

            switch (Grid.Cols[col].Name)
            {
                case "ボタン":
                    // Rows with an empty item name open nothing.
                    if (!string.IsNullOrEmpty(Grid.Rows[row]["検査項目名"].ToString()))
                    {
                        CommentPopup PopupScreen = new CommentPopup();
                        PopupScreen.ALLOWEDIT = false;
                        PopupScreen.COMMENT = Grid.Rows[row]["コメント"].ToString();
                        // The popup is modal and read-only (ALLOWEDIT false), and it is disposed
                        // once it closes.
                        PopupScreen.ShowDialog();
                        PopupScreen.Dispose();
                    }
                    break;
            }
        }



        #endregion //--- C1FlexGrid用のイベント定義

        private void cboInspectionHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoading)
                return;

            // A null SelectedValue converts to 0, and together with empty selected text that
            // clears the grid instead of querying.
            long iKey = Convert.ToInt32(cboInspectionHistory.SelectedValue);
            if (StringService.NullToString(cboInspectionHistory.SelectedText).Equals("") && iKey <= 0)
            {
                grdInspection.Rows.Count = 1;
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            SetInspectionData(iKey);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
    }
}
