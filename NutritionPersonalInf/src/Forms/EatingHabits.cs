/*
 * Shows a fixed list of eating-habit questions for one history record, lets the user pick one of
 * four answers per question, and saves the answers. Load fetches rows through
 * EatingHabitsDataManager.GetList into a DataTable bound to grdQuestion and paints stored answers.
 * Clicking a number or question cell marks that row in SelectQStyle. Clicking an answer cell on
 * the marked row records the answer number, repaints the row and moves the mark down one row.
 * Registration requires a history ID and an answer on every row. The close handler asks before
 * discarding unsaved picks and sets DialogResult from whether any save succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using System.Data;
using NutritionPersonalInf.BLogic;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 食習慣調査フォーム
    /// </summary>
    public partial class EatingHabits : Form
    {
        #region メンバ変数
        /// <summary>
        /// Bound to grdQuestion; every column is added without a type, so all values are held as
        /// strings.
        /// </summary>
        private DataTable m_DataTable;
        /// <summary>
        /// Set by each answer pick and cleared by a successful save; drives the discard prompt in
        /// FormClosing.
        /// </summary>
        private bool m_EditFlg = false;
        /// <summary>
        /// Stays -1 until the caller sets int履歴データID; registration refuses to run while it is
        /// negative.
        /// </summary>
        private int m_HistoryID = -1;
        /// <summary>
        /// Becomes true after any successful save and stays true, so the form reports OK even if
        /// later picks are discarded.
        /// </summary>
        private bool m_UpdateFlg = false;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// EatingHabitsクラスの初期化処理
        /// </summary>
        public EatingHabits()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Must be set before the form loads, because Load passes it to GetList.
        /// </summary>
        public int int履歴データID
        {
            get
            {
                return m_HistoryID;
            }

            set
            {
                m_HistoryID = value;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 患者情報表示用文字列を設定する
        /// </summary>
        public string str履歴情報
        {
            set
            {
                // Write-only; the caller's text replaces the designer placeholder in the header
                // label.
                lblHistoryData.Text = value;
            }
        }
        #endregion

        #region  プライベートメソッド
        /// <summary>
        /// フォーム初期化処理
        /// </summary>
        private void InitForm()
        {
            Cursor.Current = Cursors.WaitCursor;
            grdQuestion.Redraw = false;
            // Header and row-size setup runs before the data is bound, so the rows created by
            // binding pick up the 30-pixel default height.
            SetRowStyle();
            SetEatingHabitsData();
            grdQuestion.Redraw = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 食習慣データの設定をする
        /// </summary>
        private void SetEatingHabitsData()
        {
            List<NutritionPersonalInf.BObject.EatingHabitsData> r_List = new List<NutritionPersonalInf.BObject.EatingHabitsData> ();

            using (NutritionPersonalInf.BLogic.EatingHabitsDataManager mgr
                = new NutritionPersonalInf.BLogic.EatingHabitsDataManager())
            {
                // The ID is passed as it stands, including -1 when the caller never set it.
                r_List = mgr.GetList(this.m_HistoryID);
            }
            
            this.m_DataTable = new DataTable();
            m_DataTable.Columns.Add("食習慣調査ID");
            m_DataTable.Columns.Add("番号");
            m_DataTable.Columns.Add("設問");
            m_DataTable.Columns.Add("回答1");
            m_DataTable.Columns.Add("回答2");
            m_DataTable.Columns.Add("回答3");
            m_DataTable.Columns.Add("回答4");
            m_DataTable.Columns.Add("回答番号");
            foreach (NutritionPersonalInf.BObject.EatingHabitsData r_Data in r_List)
            {
                DataRow dr = m_DataTable.NewRow();
                dr["食習慣調査ID"] = r_Data.食習慣調査ID;
                dr["番号"] = r_Data.番号;
                dr["設問"] = r_Data.設問;
                dr["回答1"] = r_Data.回答1;
                dr["回答2"] = r_Data.回答2;
                dr["回答3"] = r_Data.回答3;
                dr["回答4"] = r_Data.回答4;
                dr["回答番号"] = r_Data.回答番号;
                m_DataTable.Rows.Add(dr);
            }
            this.grdQuestion.DataSource = m_DataTable;

            for (int r_iRow = 1; r_iRow < this.grdQuestion.Rows.Count; r_iRow++)
            {
                // A stored answer number n from 1 to 4 maps to grid column n + 2, so the grid must
                // hold 回答1 to 回答4 in columns 3 to 6; for example 2 paints column 4. Zero or less
                // leaves the row unpainted.
                int r_iAnsCol = NMService.ConvertToInt (this.grdQuestion.Rows[r_iRow]["回答番号"].ToString());
                if (r_iAnsCol > 0)
                {
                    // The whole answer range is reset first, so only the chosen cell keeps
                    // AnswerStyle.
                    CellRange cr = grdQuestion.GetCellRange(r_iRow, 3, r_iRow, 6);
                    cr.Style = grdQuestion.Styles["Normal"];
                    cr = grdQuestion.GetCellRange(r_iRow, r_iAnsCol + 2);
                    cr.Style = grdQuestion.Styles["AnswerStyle"];
                }
            }
            // Marks the first question on load; with no data rows SelQuestion returns without
            // doing anything.
            SelQuestion(1);
        }

        /// <summary>
        /// グリッド初期化処理
        /// </summary>
        private void SetRowStyle()
        {
            // 基本設定
            this.grdQuestion.Rows.DefaultSize = 30;

            // Spill merging lets text run over into neighbouring empty cells, which the "回答"
            // caption across header columns 3 to 6 relies on.
            this.grdQuestion.AllowMerging = AllowMergingEnum.Spill;

            this.grdQuestion.Rows[0].AllowMerging = true;
            CellRange cr = grdQuestion.GetCellRange(0, 3, 0, 6);
            cr.Data = "回答";
            this.grdQuestion.Rows[0].Height = -1;
            this.grdQuestion.Rows[0].HeightDisplay = 20;
        }

        /// <summary>
        /// 着色処理
        /// </summary>
        /// <param name="r_iRow">変更後行数</param>
        private void SelQuestion(int r_iRow)
        {
            // 設問行以外の場合は処理しない
            if (r_iRow <= 0 || r_iRow >= this.grdQuestion.Rows.Count)
                return;

            grdQuestion.Redraw = false;
            // Every data row is repainted on each call, so at most one row ever holds
            // SelectQStyle.
            for (int r_iRowRet = 1; r_iRowRet < this.grdQuestion.Rows.Count; r_iRowRet++)
            {
                // Columns 1 and 2 carry the mark; grdQuestion_BeforeSelChange reads the style of
                // column 2 to decide whether an answer click is allowed.
                CellRange cr = grdQuestion.GetCellRange(r_iRowRet, 1, r_iRowRet, 2);
                if (r_iRowRet == r_iRow) // 変更後行数と一致したら着色
                {
                    cr.Style = grdQuestion.Styles["SelectQStyle"];
                }
                else // それ以外
                {
                    cr.Style = grdQuestion.Styles["Normal"];
                }
            }
            grdQuestion.Redraw = true;
        }
        #endregion

        /// <summary>
        /// データ取得処理
        /// </summary>
        private List<NutritionPersonalInf.BObject.EatingHabitsData> GetGridData(out bool r_bError)
        {
            List<NutritionPersonalInf.BObject.EatingHabitsData> r_List = new List<NutritionPersonalInf.BObject.EatingHabitsData>();

            // True means every row is answered; despite its name, the flag does not signal an
            // error.
            r_bError = true;
            NutritionPersonalInf.BObject.EatingHabitsData r_Data;

            for (int r_iRow = 1; r_iRow < this.grdQuestion.Rows.Count; r_iRow++)
            {
                r_Data = new NutritionPersonalInf.BObject.EatingHabitsData();
                r_Data.食習慣調査ID = NMService.ConvertToInt(this.grdQuestion.Rows[r_iRow]["食習慣調査ID"].ToString());
                r_Data.番号 = NMService.ConvertToInt(this.grdQuestion.Rows[r_iRow]["番号"].ToString());
                r_Data.設問 = this.grdQuestion.Rows[r_iRow]["設問"].ToString();
                r_Data.回答1 = this.grdQuestion.Rows[r_iRow]["回答1"].ToString();
                r_Data.回答2 = this.grdQuestion.Rows[r_iRow]["回答2"].ToString();
                r_Data.回答3 = this.grdQuestion.Rows[r_iRow]["回答3"].ToString();
                r_Data.回答4 = this.grdQuestion.Rows[r_iRow]["回答4"].ToString();
                r_Data.回答番号 = NMService.ConvertToInt(this.grdQuestion.Rows[r_iRow]["回答番号"].ToString());

                // 回答未選択
                if (!(r_Data.回答番号 > 0))
                {
                    // Stops at the first row whose answer number is 0 or less and returns the rows
                    // collected so far with the flag false, for example after two answered rows a
                    // blank third row yields two items. A grid with no data rows returns an empty
                    // list with the flag true.
                    r_bError = false;
                    return r_List;
                }

                r_List.Add(r_Data);
            }

            return r_List;
        }
        
        #region イベントハンドラ
         /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EatingHabits_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// セル移動前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdQuestion_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // 変更後行数
            int r_iNewRow = e.NewRange.r1;
            int r_iColumn = e.NewRange.c1;
            int r_iAnsCol = -1;

            // 移動先がヘッダの場合は処理しない
            if (r_iNewRow < 1)
                return;

            // Columns not listed here, such as 食習慣調査ID or 回答番号, leave the selection alone and
            // record nothing.
            switch (this.grdQuestion.Cols[r_iColumn].Name)
            {
                case "番号" :
                case "設問" :
                    SelQuestion (r_iNewRow);
                    break;
                case "回答1" :
                    r_iAnsCol = 1;
                    break;
                case "回答2" :
                    r_iAnsCol = 2;
                    break;
                case "回答3" :
                    r_iAnsCol = 3;
                    break;
                case "回答4" :
                    r_iAnsCol = 4;
                    break;
            }
            // 回答列
            if (r_iAnsCol > 0)
            {
                // 設問文でない場合は処理しない
                if (this.grdQuestion.GetCellRange(r_iNewRow, 2).Style.Name != "SelectQStyle")
                {
                    // Cancelling keeps the current selection, so answers can only be given on the
                    // marked question row.
                    e.Cancel = true;
                }
                else
                {
                    this.grdQuestion.Redraw = false;
                    // Only the number is stored; the answer text columns are not changed, and
                    // GetGridData reads this value back when saving.
                    this.grdQuestion.Rows[r_iNewRow]["回答番号"] = r_iAnsCol;
                    CellRange cr = this.grdQuestion.GetCellRange(r_iNewRow, 3, r_iNewRow, 6);
                    cr.Style = this.grdQuestion.Styles["Normal"];
                    cr = this.grdQuestion.GetCellRange(r_iNewRow, r_iColumn);
                    cr.Style = this.grdQuestion.Styles["AnswerStyle"];
                    this.grdQuestion.Redraw = true;

                    m_EditFlg = true;
                    // Moves the mark down one row. After the last row SelQuestion returns early,
                    // so the mark stays there; for example, answering row 5 of 5 leaves row 5
                    // marked.
                    SelQuestion(r_iNewRow + 1);
                }
            }
        }

        /// <summary>
        /// 登録ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            // Without a history record there is nothing to save against, so the dialog warns and
            // returns before reading the grid.
            if (m_HistoryID < 0)
            {
                // データが存在しません。
                DisplayMessage.ShowDialogMessage(0, "I3142", MessageType.Warning);
                return;
            }
            bool r_bError;
            // 入力情報を取得
            List<NutritionPersonalInf.BObject.EatingHabitsData> r_List = this.GetGridData(out r_bError);
            // データが入力されていない場合
            if (!r_bError)
            {
                // データを入力してください。
                DisplayMessage.ShowDialogMessage(0, "I3143", MessageType.Warning);
                return;
            }
            // 保存確認
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.Question))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            using (NutritionPersonalInf.BLogic.EatingHabitsDataManager mgr
                = new EatingHabitsDataManager())
            {
                // Save receives the full list only when GetGridData found every row answered.
                if (!mgr.Save(this.m_HistoryID, r_List))
                {
                    DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Warning);
                }
                else
                {
                    DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Warning) ;
                    // Clearing the edit flag after a save stops FormClosing from asking about
                    // discarding data that is already stored.
                    this.m_UpdateFlg = true;
                    this.m_EditFlg = false;
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 閉じるボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// フォームクローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EatingHabits_FormClosing(object sender, FormClosingEventArgs e)
        {
            // データが変更された場合
            if (this.m_EditFlg)
            {
                // 未登録データを破棄するか確認
                if (!DisplayMessage.ShowDialogMessage(0, "C3144", MessageType.Question))
                {
                    // Reached when the user declines to discard unsaved picks.
                    DialogResult = DialogResult.None;
                }
                else
                {
                    // On agreeing to discard, the result still reports OK if an earlier
                    // registration in this session succeeded.
                    if (this.m_UpdateFlg) this.DialogResult = DialogResult.OK; else this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // With no unsaved picks, OK means at least one save succeeded while the form was
                // open and Cancel means none did.
                if (this.m_UpdateFlg) this.DialogResult = DialogResult.OK; else this.DialogResult = DialogResult.Cancel;
            }
        }

        #endregion
    }
}
