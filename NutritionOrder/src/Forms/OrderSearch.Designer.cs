using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;

namespace NutritionOrder.Forms
{
    partial class OrderSearch
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlMain, pnlDaySearch, pnlMealSearch, pnlItemSearch;
        private Button btnDayMenu, btnMealMenu, btnItemMenu, btnSelectMenuAll, btnDeleteList, btnDeleteListAll, btnOK, btnCancel;
        private C1FlexGrid grdDayMenu, grdMealMenu, grdItemMenu, listDayMenu, listMealMenu, listItemMenu;
        private Date dayDateFrom, dayDateTo, mealDateFrom, mealDateTo, itemDateFrom, itemDateTo, datDayOrder, datMealOrder, datItemOrder;
        private ClassicComboBox cmbDayFoodKind, cmbDayFoodKindDev, cmbDayNoOfFood, cmbDayNoOfPersons, cmbMealFoodKind, cmbMealNoOfPersons;
        private ClassicComboBox cmbItemFoodKind, cmbCal, cmbMajorDiv, cmbMinorDiv, cmbCompany, cmbSeason, cmbKind, cmbCook, cmbMaterial, cmbNoOfPersons;
        private TextBox txtDayMenuName, txtMealMenuName;
        private Edit edName, edMajorKW, edMinorKW, edCompanyKW;

        /// <summary>
        /// 発注設定の画面: the menu kind buttons, one search panel per kind (conditions, result grid, and on the right the
        /// order date, head counts and the list of menus chosen), and the list and OK/Cancel buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            pnlMain = new Panel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(253, 218, 62) };
            btnDayMenu = Btn("一日献立", 8, 8, 110);
            btnMealMenu = Btn("一食献立", 122, 8, 110);
            btnItemMenu = Btn("一品献立", 236, 8, 110);
            btnSelectMenuAll = Btn("一致した献立をすべて選択", 8, 594, 200);
            btnDeleteList = Btn("選択した献立を削除", 632, 594, 150);
            btnDeleteListAll = Btn("すべて削除", 786, 594, 100);
            btnOK = Btn("OK", 800, 8, 90);
            btnCancel = Btn("ｷｬﾝｾﾙ", 894, 8, 90);

            pnlDaySearch = Pnl();
            dayDateFrom = Dt(44, 8);
            dayDateTo = Dt(168, 8);
            cmbDayFoodKind = Cmb(310, 8, 130);
            cmbDayFoodKindDev = Cmb(510, 8, 100);
            txtDayMenuName = new TextBox { Location = new Point(44, 36), Width = 330 };
            grdDayMenu = Grd(8, 64, 604, 472);
            datDayOrder = Dt(700, 8);
            cmbDayNoOfFood = Cmb(700, 36, 150);
            cmbDayNoOfPersons = Cmb(700, 64, 80);
            listDayMenu = Lst();
            pnlDaySearch.Controls.AddRange(new Control[] { Lbl("期間", 8, 8), dayDateFrom, Lbl("～", 148, 8), dayDateTo, Lbl("食種", 276, 8), cmbDayFoodKind,
                Lbl("食種区分", 450, 8), cmbDayFoodKindDev, Lbl("献立名", 8, 36), txtDayMenuName, grdDayMenu, Lbl("発注日", 622, 8), datDayOrder,
                Lbl("食数伝票", 622, 36), cmbDayNoOfFood, Lbl("人数", 622, 64), cmbDayNoOfPersons, listDayMenu });

            pnlMealSearch = Pnl();
            mealDateFrom = Dt(44, 8);
            mealDateTo = Dt(168, 8);
            cmbMealFoodKind = Cmb(310, 8, 130);
            txtMealMenuName = new TextBox { Location = new Point(44, 36), Width = 330 };
            grdMealMenu = Grd(8, 64, 604, 472);
            datMealOrder = Dt(700, 8);
            cmbMealNoOfPersons = Cmb(700, 64, 80);
            listMealMenu = Lst();
            pnlMealSearch.Controls.AddRange(new Control[] { Lbl("期間", 8, 8), mealDateFrom, Lbl("～", 148, 8), mealDateTo, Lbl("食種", 276, 8), cmbMealFoodKind,
                Lbl("献立名", 8, 36), txtMealMenuName, grdMealMenu, Lbl("発注日", 622, 8), datMealOrder, Lbl("人数", 622, 64), cmbMealNoOfPersons, listMealMenu });

            pnlItemSearch = Pnl();
            edName = new Edit { Location = new Point(52, 8), Width = 160 };
            cmbItemFoodKind = Cmb(258, 8, 110);
            cmbCal = Cmb(414, 8, 120);
            cmbCal.Items.Add("");
            itemDateFrom = Dt(52, 92);
            itemDateTo = Dt(176, 92);
            cmbMajorDiv = Cmb(52, 36, 110);
            edMajorKW = new Edit { Location = new Point(166, 36), Width = 80 };
            cmbMinorDiv = Cmb(300, 36, 110);
            edMinorKW = new Edit { Location = new Point(414, 36), Width = 80 };
            cmbCompany = Cmb(52, 64, 110);
            edCompanyKW = new Edit { Location = new Point(166, 64), Width = 80 };
            cmbSeason = Cmb(300, 64, 80);
            cmbKind = Cmb(424, 64, 80);
            cmbCook = Cmb(300, 92, 80);
            cmbMaterial = Cmb(424, 92, 80);
            grdItemMenu = Grd(8, 120, 604, 416);
            datItemOrder = Dt(700, 8);
            cmbNoOfPersons = Cmb(700, 64, 80);
            listItemMenu = Lst();
            pnlItemSearch.Controls.AddRange(new Control[] { Lbl("料理名", 8, 8), edName, Lbl("食種", 220, 8), cmbItemFoodKind, Lbl("熱量", 376, 8), cmbCal,
                Lbl("大分類", 8, 36), cmbMajorDiv, edMajorKW, Lbl("小分類", 256, 36), cmbMinorDiv, edMinorKW, Lbl("会社", 8, 64), cmbCompany, edCompanyKW,
                Lbl("季節", 256, 64), cmbSeason, Lbl("種類", 384, 64), cmbKind, Lbl("調理", 256, 92), cmbCook, Lbl("材料", 384, 92), cmbMaterial,
                Lbl("作成日", 8, 92), itemDateFrom, Lbl("～", 156, 92), itemDateTo, grdItemMenu, Lbl("発注日", 622, 8), datItemOrder,
                Lbl("人数", 622, 64), cmbNoOfPersons, listItemMenu });

            pnlMain.Controls.AddRange(new Control[] { btnDayMenu, btnMealMenu, btnItemMenu, btnOK, btnCancel, pnlDaySearch, pnlMealSearch, pnlItemSearch,
                btnSelectMenuAll, btnDeleteList, btnDeleteListAll });

            btnDayMenu.Click += new System.EventHandler(this.btnDayMenu_Click);
            btnMealMenu.Click += new System.EventHandler(this.btnMealMenu_Click);
            btnItemMenu.Click += new System.EventHandler(this.btnItemMenu_Click);
            btnSelectMenuAll.Click += new System.EventHandler(this.btnSelectMenuAll_Click);
            btnDeleteList.Click += new System.EventHandler(this.btnDeleteList_Click);
            btnDeleteListAll.Click += new System.EventHandler(this.btnDeleteListAll_Click);
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            grdDayMenu.DoubleClick += new System.EventHandler(this.grdDayMenu_DoubleClick);
            grdMealMenu.DoubleClick += new System.EventHandler(this.grdMealMenu_DoubleClick);
            grdItemMenu.DoubleClick += new System.EventHandler(this.grdItemMenu_DoubleClick);
            listDayMenu.Click += new System.EventHandler(this.listDayMenu_Click);
            listMealMenu.Click += new System.EventHandler(this.listMealMenu_Click);
            listItemMenu.Click += new System.EventHandler(this.listItemMenu_Click);
            cmbDayNoOfFood.SelectedIndexChanged += new System.EventHandler(this.cmbDayNoOfFood_SelectedIndexChanged);
            cmbDayNoOfPersons.SelectedIndexChanged += new System.EventHandler(this.cmbDayNoOfPersons_SelectedIndexChanged);
            cmbMealNoOfPersons.SelectedIndexChanged += new System.EventHandler(this.cmbMealNoOfPersons_SelectedIndexChanged);
            cmbNoOfPersons.SelectedIndexChanged += new System.EventHandler(this.cmbNoOfPersons_SelectedIndexChanged);
            dayDateFrom.ValueChanged += new System.EventHandler(this.DayCondition_Changed);
            dayDateTo.ValueChanged += new System.EventHandler(this.DayCondition_Changed);
            cmbDayFoodKind.SelectedIndexChanged += new System.EventHandler(this.DayCondition_Changed);
            cmbDayFoodKindDev.SelectedIndexChanged += new System.EventHandler(this.DayCondition_Changed);
            txtDayMenuName.Enter += new System.EventHandler(this.txtDayMenuName_Enter);
            txtDayMenuName.KeyUp += new KeyEventHandler(this.txtDayMenuName_KeyUp);
            txtDayMenuName.Leave += new System.EventHandler(this.txtDayMenuName_Leave);
            mealDateFrom.ValueChanged += new System.EventHandler(this.MealCondition_Changed);
            mealDateTo.ValueChanged += new System.EventHandler(this.MealCondition_Changed);
            cmbMealFoodKind.SelectedIndexChanged += new System.EventHandler(this.MealCondition_Changed);
            txtMealMenuName.Enter += new System.EventHandler(this.txtMealMenuName_Enter);
            txtMealMenuName.KeyUp += new KeyEventHandler(this.txtMealMenuName_KeyUp);
            txtMealMenuName.Leave += new System.EventHandler(this.txtMealMenuName_Leave);
            itemDateFrom.ValueChanged += new System.EventHandler(this.itemDateFrom_ValueChanged);
            itemDateTo.ValueChanged += new System.EventHandler(this.itemDateTo_ValueChanged);
            cmbItemFoodKind.SelectedIndexChanged += new System.EventHandler(this.cmbItemFoodKind_SelectedIndexChanged);
            cmbMajorDiv.SelectedIndexChanged += new System.EventHandler(this.cmbMajorDiv_SelectedIndexChanged);
            foreach (ClassicComboBox cmb in new[] { cmbCal, cmbMinorDiv, cmbCompany, cmbSeason, cmbKind, cmbCook, cmbMaterial })
            {
                cmb.SelectedIndexChanged += new System.EventHandler(this.ItemCondition_Changed);
            }
            edName.Enter += new System.EventHandler(this.edName_Enter);
            edName.KeyUp += new KeyEventHandler(this.edName_KeyUp);
            edName.Leave += new System.EventHandler(this.edName_Leave);

            AutoScaleMode = AutoScaleMode.None;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(1000, 630);
            ControlBox = false;
            Controls.Add(pnlMain);
            Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            Name = "OrderSearch";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "発注設定";
        }

        private static Button Btn(string text, int x, int y, int width)
        {
            return new Button { Text = text, Location = new Point(x, y), Size = new Size(width, 27), BackColor = Color.FromArgb(214, 160, 25) };
        }

        private static Label Lbl(string text, int x, int y)
        {
            return new Label { Text = text, Location = new Point(x, y + 3), AutoSize = true };
        }

        private static Panel Pnl()
        {
            return new Panel { Location = new Point(8, 44), Size = new Size(984, 544), Visible = false };
        }

        private static Date Dt(int x, int y)
        {
            return new Date { Location = new Point(x, y), Width = 100, Format = new DateFormat("yyyy/MM/dd", "", ""), DisplayFormat = new DateDisplayFormat("yyyy/MM/dd", "", "") };
        }

        private static ClassicComboBox Cmb(int x, int y, int width)
        {
            return new ClassicComboBox { Location = new Point(x, y), Width = width, DropDownStyle = ComboBoxStyle.DropDownList };
        }

        /// <summary>A search result grid: read only, bound with its header row and no fixed column.</summary>
        private static C1FlexGrid Grd(int x, int y, int width, int height)
        {
            C1FlexGrid grd = new C1FlexGrid { Location = new Point(x, y), Size = new Size(width, height), AllowEditing = false, SelectionMode = SelectionModeEnum.Row };
            grd.Cols.Fixed = 0;
            grd.Rows.Count = 1;
            grd.StyleInfo = "StyleOneDay{BackColor:Control;TextAlign:CenterCenter;}\tAlignCentreItem{BackColor:Control;TextAlign:CenterCenter;}\t";
            return grd;
        }

        /// <summary>The list of menus chosen: a head count and a tick per menu may be edited.</summary>
        private static C1FlexGrid Lst()
        {
            C1FlexGrid grd = new C1FlexGrid { Location = new Point(622, 92), Size = new Size(354, 444) };
            grd.Cols.Fixed = 0;
            grd.Rows.Count = 1;
            return grd;
        }
    }
}
