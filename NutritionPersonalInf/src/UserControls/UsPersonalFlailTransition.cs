/*
 * Lists one person's guidance dates in a grid and lets the user mark up to ten of them, then hands
 * the marked history IDs to whoever subscribes to OnOk. Setting 個人情報ID to a positive value,
 * calling InitForm, or pressing the clear button reloads the rows from PersonalHistoryDataManager
 * and drops every mark. Marks live only in the grid's Select column as "●" or an empty string.
 * GetRecordList, GetRecordDate and UnSelectRecord all read that column back starting at row 1,
 * which skips the header row. The OK button copies the marked IDs into 履歴一覧 before raising the
 * event, so a subscriber reads that property from inside its handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.Classes;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// パーソナル情報：フレイルの推移画面
    /// </summary>
    public partial class UsPersonalFlailTransition : UserControl
    {
        #region イベント

        /// <summary>
        /// OKイベント
        /// </summary>
        public event EventHandler OnOk;

        #endregion

        #region 内部変数
        /// <summary>
        /// パーソナル情報ID
        /// </summary>
        private int m_PersonalID = 0;
        /// <summary>
        /// 履歴一覧
        /// </summary>
        private List<int> m_RecordList = new List<int>();
        #endregion

        #region プロパティ宣言

        /// <summary>
        /// パーソナル情報ID
        /// </summary>
        public int 個人情報ID
        {
            get { return this.m_PersonalID; }
            set
            {
                this.m_PersonalID = value;
                // Zero or a negative ID only stores the value, and the grid keeps whatever rows it
                // already shows.
                if (this.m_PersonalID > 0)
                {
                    InitRecord();
                }
            }
        }

        /// <summary>
        /// 履歴一覧
        /// </summary>
        public List<int> 履歴一覧
        {
            // Holds the list chosen at the last accepted OK. Until then it is the empty list
            // created with the field, and each accepted OK replaces it rather than appending to
            // it.
            get { return this.m_RecordList; }
        }
        #endregion

        #region プロパティ格納

        /// <summary>
        /// 患者情報
        /// </summary>
        public string 患者情報
        {
            set { this.lblPersonalData.Text = value; }
        }
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsPersonalFlailTransition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 指導指導一覧ｸﾘｯｸｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdRecordList_Click(object sender, EventArgs e)
        {
            // Row is below zero when no row is current, for example right after InitRecord sets it
            // to -1.
            if (this.grdRecordList.Row < 0)
            {
                return;
            }

            // An empty Select cell means the clicked row is unmarked, so the click marks it.
            // Otherwise the click clears its mark.
            if (this.grdRecordList[this.grdRecordList.Row, "Select"].ToString().Length == 0)
            {
                List<int> hisIDList = GetRecordList();
                // More than nine marks means ten are already set. hisIDList is in grid row order,
                // so index 9 is the tenth marked row from the top, and that row is offered for
                // replacement. Example: with rows 1 to 10 marked, clicking row 12 asks whether to
                // drop row 10's date.
                if (hisIDList.Count > 9)
                {
                    // Answering no leaves all ten marks as they were and the clicked row unmarked.
                    if (!DisplayMessage.ShowDialogMessage(0, "C3173", MessageType.QUESTION, "\n" + "「" + GetRecordDate(hisIDList[9]) + "」" + "\nを置き換えますか？"))
                    {
                        return;
                    }
                    // Clearing the old mark first keeps the count at ten once the clicked row is
                    // marked below.
                    UnSelectRecord(hisIDList[9]);
                }
                this.grdRecordList[this.grdRecordList.Row, "Select"] = "●";
            }
            else
            {
                this.grdRecordList[this.grdRecordList.Row, "Select"] = "";
            }
        }


        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        public void InitForm()
        {
            //指導日一覧の表示
            InitRecord();
        }
        #region ボタンコントロール - クリック処理

        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearRecord_Click(object sender, EventArgs e)
        {
            //指導日一覧の表示
            InitRecord();
        }
        #endregion

        /// <summary>
        /// 履歴データ一覧初期化
        /// </summary>
        private void InitRecord()
        {
            List<PersonalHistoryData> list = PersonalHistoryDataManager.GetList(this.m_PersonalID);
            if (list.Count == 0)
            {
                // Only the fixed header row remains, so no rows or marks are carried over.
                this.grdRecordList.Rows.Count = 1;
                return;
            }

            // Adds one row for the fixed header at row 0. Data goes into rows 1 through list.Count
            // in the order GetList returns them.
            this.grdRecordList.Rows.Count = list.Count + 1;

            int iRow = 0;
            foreach (PersonalHistoryData model in list)
            {
                iRow += 1;
                this.grdRecordList[iRow, "履歴番号"] = model.履歴データID;
                // The date is stored as formatted text, and GetRecordDate later returns this text
                // unchanged for the replace prompt.
                this.grdRecordList[iRow, "指導日"] = model.指導日付.ToString("yyyy年M月d日");
                // Every reloaded row starts unmarked, so marks made before the reload are lost.
                this.grdRecordList[iRow, "Select"] = "";
            }
            // Setting -1 leaves no current row, so the click handler returns early until the user
            // picks a row.
            this.grdRecordList.Row = -1;
        }

        /// <summary>
        /// 選択した指導日一覧を取得
        /// </summary>
        /// <returns></returns>
        private List<int> GetRecordList()
        {
            List<int> picList = new List<int>();
            for (int i = 1; i < this.grdRecordList.Rows.Count; i++)
            {
                // Only marked rows count. The result keeps grid row order, which the click handler
                // relies on when it picks index 9.
                if (this.grdRecordList[i, "Select"].ToString().Length != 0)
                {
                    int hisID = 0;
                    if (this.grdRecordList[i, "履歴番号"] != null)
                    {
                        // A missing or non-numeric ID leaves hisID at 0. The hisID > 0 test then
                        // drops that row from the result even though it is marked.
                        if (NMService.IsNumeric(this.grdRecordList[i, "履歴番号"].ToString()))
                        {
                            hisID = NMService.ConvertToInt(this.grdRecordList[i, "履歴番号"].ToString());
                        }
                    }
                    if (hisID > 0)
                    {
                        picList.Add(hisID);
                    }
                }
            }
            return picList;
        }

        /// <summary>
        /// 指導日を名称を取得
        /// </summary>
        /// <param name="r_HistoryID"></param>
        /// <returns></returns>
        private string GetRecordDate(int r_HistoryID)
        {
            // Returns the empty string when no marked row has this ID. The caller only passes an
            // ID that GetRecordList has just found among the marked rows.
            string recordDate = "";
            for (int i = 1; i < this.grdRecordList.Rows.Count; i++)
            {
                if (this.grdRecordList[i, "Select"].ToString().Length != 0)
                {
                    int hisID = -1;
                    if (this.grdRecordList[i, "履歴番号"] != null)
                    {
                        hisID = NMService.ConvertToInt(this.grdRecordList[i, "履歴番号"].ToString());
                    }
                    // A missing ID stays -1 here, which never equals the positive IDs that
                    // GetRecordList returns.
                    if (hisID == r_HistoryID)
                    {
                        try
                        {
                            recordDate = this.grdRecordList[i, "指導日"].ToString();
                        }
                        catch
                        {
                        }
                        // Stops at the first match, so a duplicated ID only reports its topmost
                        // marked row.
                        break;
                    }
                }
            }
            return recordDate;
        }

        /// <summary>
        /// 選択解除
        /// </summary>
        /// <param name="r_HistoryID"></param>
        private void UnSelectRecord(int r_HistoryID)
        {
            for (int i = 1; i < this.grdRecordList.Rows.Count; i++)
            {
                if (this.grdRecordList[i, "Select"].ToString().Length != 0)
                {
                    int hisID = -1;
                    if (this.grdRecordList[i, "履歴番号"] != null)
                    {
                        hisID = NMService.ConvertToInt(this.grdRecordList[i, "履歴番号"].ToString());
                    }
                    // Clears only the first marked row with this ID. The scan follows the same
                    // order as GetRecordDate, so both reach the same row.
                    if (hisID == r_HistoryID)
                    {
                        this.grdRecordList[i, "Select"] = "";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OKボタンｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> recordList = GetRecordList();
            // With zero marks it warns and returns, leaving 履歴一覧 and the event untouched.
            if (recordList.Count == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "", MessageType.WARNING, "指導日を選択してください。");
                return;
            }
            // The click handler caps marks at ten, and this check repeats that limit before the
            // list is handed out.
            if (recordList.Count > 10)
            {
                DisplayMessage.ShowDialogMessage(0, "", MessageType.WARNING, "選択できる指導日は10日までです。");
                return;
            }
            // The property is reassigned only after both checks pass, so a rejected OK keeps the
            // previous list.
            this.m_RecordList = recordList;
            this.OnSchOk();
        }

        /// <summary>
        /// Okイベント発生
        /// </summary>
        public void OnSchOk()
        {
            // With no subscriber nothing is raised, but the selection is still stored in 履歴一覧 when
            // the call comes from the OK button.
            if (OnOk != null)
            {
                OnOk(this, System.EventArgs.Empty);
            }
        }
    }
}
