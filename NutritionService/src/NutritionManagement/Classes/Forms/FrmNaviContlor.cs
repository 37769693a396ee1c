/*
 * Runs a help window that lists the controls of one parent menu in a two-column grid and, while
 * the mouse rests on a matching row, shows a FrmNaviMsg popup built from an image in the Navi data
 * folder. NaviListSet fills the combo box with the menu's processing categories from NaviSyori.xml
 * and, when the menu name changes, loads the rows from that menu's XML file. Picking another
 * category in the combo reloads the rows through NaviMsgListSet. The NaviMsgList field mirrors the
 * grid rows by index and is read by both mouse handlers, so it has to be filled before the mouse
 * reaches the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionManagement.Classes.Forms
{
    public partial class FrmNaviContlor : System.Windows.Forms.Form
    {
        #region private変数の定義
        private string naviName;        // ナビゲーション名
        /// <summary>
        /// Position handed to every popup; stays 0 until NaviListSet loads a new menu or MainMove
        /// is called.
        /// </summary>
        private int NaviTop = 0;        // ナビゲーション画面ｔｏｐ
        private int NaviLeft = 0;       // ナビゲーション画面ｌｅｆｔ
        /// <summary>
        /// Read only in Load, to place this window.
        /// </summary>
        private int ControlTop;         // ナビゲーション親画面ｔｏｐ
        private int ControlLeft;        // ナビゲーション親画面ｌｅｆｔ
        private FrmNaviMsg frmMsg = null;
        /// <summary>
        /// Only grid rows whose NaviMsgData.Level equals this value react to the mouse.
        /// </summary>
        public int Level;               // 選択したコントローラのレベル
        private int syoriKbn = 1;       // 処理区分
        private List<NaviMsgData> NaviMsgList;
        private List<NaviSyoriData> NaviSyoriList;
        #endregion

        #region コンストラクタ
        public FrmNaviContlor(string NaviNm, int top, int left, int level)
        {
            InitializeComponent();
            // NaviName starts empty rather than taking NaviNm, so the first NaviListSet with a
            // non-empty menu name sees a change and loads the rows.
            this.NaviName    = "";
            this.ControlTop  = top;
            this.ControlLeft = left;
            this.Level       = level;
        }
        #endregion

        #region publicメソッドの定義

        // 処理区分
        public int SyoriKbn
        {
            get { return this.syoriKbn; }
            set { this.syoriKbn = value; }
        }

        // ナビゲーション名
        public string NaviName
        {
            get { return this.naviName; }
            set { this.naviName = value; }
        }

        // 親画面移動時ナビゲーションを追従
        public void MainMove(int top, int left)
        {
            this.NaviTop = top;
            this.NaviLeft = left;
        }

        #endregion

        #region privateメソッド定義

        #region 画面のロード処理
        private void FrmNaviContlor_Load(object sender, EventArgs e)
        {
            // The gold track style is what MouseEnterCell puts on column 1 of the hovered row.
            this.grdNaviCtl.Styles.Add("track");
            this.grdNaviCtl.Styles["track"].BackColor = System.Drawing.Color.Gold;

            int screenWidth = Screen.PrimaryScreen.Bounds.Width;   // プライマリスクリーンの幅
            int screenHeight = this.Width;                         // 画面の幅

            // The window itself is placed from the constructor values; NaviTop and NaviLeft only
            // place the popups.
            this.Top = this.ControlTop;
            this.Left = this.ControlLeft;
        }
        #endregion

        #region ナビゲーションリスト設定
        public void NaviListSet(string NaviNm, int top, int left, int level, int syorikbn)
        {
            // 処理区分
            this.NaviSyoriList = new List<NaviSyoriData>();

            // The categories are loaded before the combo items are added, so the selection handler
            // can search them; combo index i maps to NaviSyoriList[i].
            this.NaviSyoriList = XMLService.GetXMLNaviSyori("NaviSyori.xml", NaviNm);
            this.cobItemKbn.Items.Clear();
            foreach (NaviSyoriData sdata in NaviSyoriList)
            {
                this.cobItemKbn.Items.Add(sdata.KbnName);
            }
            if (NaviSyoriList.Count > 0)
            {
                // Assigning SelectedIndex raises cobItemKbn_SelectedIndexChanged. When the chosen
                // entry's SyoriKbn differs from the current one, that handler reloads the rows
                // through NaviMsgListSet, using the NaviName held at that moment, before the name
                // check below.
                int i = GetSyoriId(syorikbn);
                this.cobItemKbn.SelectedIndex = i;
                this.SyoriKbn = NaviSyoriList[i].SyoriKbn;
            }
            else
            {
                this.cobItemKbn.SelectedIndex = -1;
            }

            List<NaviMsgData> NaviMsgList = new List<NaviMsgData>();
            NaviMsgList.Clear();

            // Rows, position and Level are refreshed only when the menu name changes; a repeat
            // call with the same name keeps the old top, left and Level.
            if (NaviName != NaviNm)
            {
                this.NaviName = NaviNm;

                // A name other than these three leaves the list empty, so the grid is cut to zero
                // rows.
                if (this.NaviName == "ItemMenu")
                {
                    NaviMsgList = XMLService.GetXMLNavi("NaviItem.xml", SyoriKbn);
                }
                else if (this.NaviName == "MealMenu")
                {
                    NaviMsgList = XMLService.GetXMLNavi("NaviMeal.xml", SyoriKbn);
                }
                else if (this.NaviName == "DayMenu")
                {
                    NaviMsgList = XMLService.GetXMLNavi("NaviDay.xml", SyoriKbn);
                }

                RowColCollection rows = this.grdNaviCtl.Rows;
                // Setting the count to 0 first discards the old rows and their cell data before
                // sizing for the new list.
                rows.Count = 0;
                rows.Count = NaviMsgList.Count;

                this.NaviTop = top;
                this.NaviLeft = left;
                this.Level = level;

                int i = 0;
                int j = 0;
                this.NaviMsgList = new List<NaviMsgData>();
                foreach (NaviMsgData ndata in NaviMsgList)
                {
                    this.NaviMsgList.Add(ndata);
                    this.grdNaviCtl.Rows[i].Height = 20;

                    // Column 0 shows the 1-based row number and column 1 the control name; the
                    // third entry shows "3".
                    j = i + 1;
                    this.grdNaviCtl.SetData(i, 0, j.ToString());
                    this.grdNaviCtl.SetData(i, 1, ndata.ContlorName);
                    i++;
                }
                this.grdNaviCtl.Cols[0].Selected = false;
            }
        }

        /// <summary>
        /// Reloads the rows for the current NaviName and SyoriKbn and leaves position and Level
        /// untouched; the combo handler calls it when the category changes.
        /// </summary>
        public void NaviMsgListSet()
        {
            List<NaviMsgData> NaviMsgList = new List<NaviMsgData>();
            NaviMsgList.Clear();

            if (this.NaviName == "ItemMenu")
            {
                NaviMsgList = XMLService.GetXMLNavi("NaviItem.xml", SyoriKbn);
            }
            else if (this.NaviName == "MealMenu")
            {
                NaviMsgList = XMLService.GetXMLNavi("NaviMeal.xml", SyoriKbn);
            }
            else if (this.NaviName == "DayMenu")
            {
                NaviMsgList = XMLService.GetXMLNavi("NaviDay.xml", SyoriKbn);
            }

            RowColCollection rows = this.grdNaviCtl.Rows;
            rows.Count = 0;
            rows.Count = NaviMsgList.Count;

            int i = 0;
            int j = 0;
            this.NaviMsgList = new List<NaviMsgData>();
            foreach (NaviMsgData ndata in NaviMsgList)
            {
                this.NaviMsgList.Add(ndata);
                this.grdNaviCtl.Rows[i].Height = 20;

                j = i + 1;
                this.grdNaviCtl.SetData(i, 0, j.ToString());
                this.grdNaviCtl.SetData(i, 1, ndata.ContlorName);
                i++;
            }
            this.grdNaviCtl.Cols[0].Selected = false;
        }
        #endregion

        #region MouseEnter, MouseLeaveイベント駆動
        private void grdNaviCtl_MouseEnterCell(object sender, RowColEventArgs e)
        {
            if (e.Row >= NaviMsgList.Count)
            {
                return;
            }

            // Rows at another level get neither highlight nor popup.
            if (NaviMsgList[e.Row].Level != this.Level)
            {
                return;
            }

            this.grdNaviCtl.SetCellStyle(e.Row, 1, grdNaviCtl.Styles["track"]);

            string NaviFile = PathService.DataRoot() + "Navi\\" + NaviMsgList[e.Row].FileName;
            // The popup opens only when its image file exists; frmMsg holds the newest popup so
            // MouseLeaveCell can close it.
            if (System.IO.File.Exists(NaviFile))
            {
                frmMsg = new FrmNaviMsg(NaviMsgList[e.Row].Width, NaviMsgList[e.Row].Hight, NaviMsgList[e.Row].Msg, this.NaviTop, this.NaviLeft, NaviFile);
                frmMsg.Show();
            }
        }

        private void grdNaviCtl_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            if (e.Row >= NaviMsgList.Count)
            {
                return;
            }

            if (NaviMsgList[e.Row].Level != this.Level)
            {
                return;
            }

            // Passing null takes the track style off the row.
            this.grdNaviCtl.SetCellStyle(e.Row, 1, null);
            if (frmMsg != null)
            {
                this.frmMsg.Close();
            }
        }
        #endregion

        #endregion

        #region クリックイベント
        private void chkNext_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on any change of the check box, whether checked or cleared: it passes false to
            // BasicManager.UpdateNaviDsp, sets NMService.isNaviDsp to false and closes the window.
            BasicManager.UpdateNaviDsp(false);
            NMService.isNaviDsp = false;
            this.Close();
        }
        #endregion

        #region コンボボックス選択イベント
        private void cobItemKbn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The category is found by the combo's displayed text; the first entry with that
            // KbnName wins, and no match leaves kbn at 0. With entries ("A", 3) and ("B", 5) and
            // SyoriKbn 3, choosing "B" sets SyoriKbn to 5 and reloads the rows.
            int kbn = 0;
            string sitem = this.cobItemKbn.Text;

            foreach (NaviSyoriData ndata in NaviSyoriList)
            {
                if (sitem == ndata.KbnName)
                {
                    kbn = ndata.SyoriKbn;
                    break;
                }
            }

            if (kbn != this.SyoriKbn)
            {
                this.SyoriKbn = kbn;
                NaviMsgListSet();
            }
        }

        /// <summary>
        /// 登録したグリッドのレベルを取得する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetLevel(string item)
        {
            // Returns the Level of the first row whose SecondGamenKbn equals item, or -1 when none
            // match or the list is empty.
            int retlevel = -1;

            foreach (NaviMsgData ndata in NaviMsgList)
            {
                if (ndata.SecondGamenKbn == item)
                {
                    retlevel = ndata.Level;
                    break;
                }
            }

            return retlevel;
        }

        /// <summary>
        /// コンボボックスの配列番号を処理区分から取得する
        /// </summary>
        /// <param name="kbn"></param>
        /// <returns></returns>
        public int GetSyoriId(int kbn)
        {
            // Returns the position of the first entry with this SyoriKbn. For entries 3, 5, 7 and
            // kbn 5 it returns 1. When none match, 0 (the first entry) is returned.
            int ret = 0;
            int id = 0;
            foreach (NaviSyoriData ndata in NaviSyoriList)
            {
                if (ndata.SyoriKbn == kbn)
                {
                    id = ret;
                    break;
                }
                ret++;
            }

            return id;
        }
        #endregion
    }
}
