using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NutritionOrder.BLogic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionManagement.Forms
{
    /// <summary>
    /// 原価計算：献立の材料ごとに、使用量（廃棄率の設定に従う）と仕入情報の単価（1g あたり：単価÷規格）から原価を出し、
    /// 合計する。MenuType は表示中の献立（3:一品 2:一食 1:一日）。一日献立は選んだ食事区分（TimeZoneID）の材料と、
    /// DayMenuDS の朝食～間食全体の合計を表示する。
    /// </summary>
    public class frmCost : Form
    {
        private DataGridView grdCost;
        private Label lblTotal;
        private Label lblDayTotal;
        private Button btnClose;

        public frmCost()
        {
            InitializeComponent();
        }

        /// <summary>献立の種類（3:一品 2:一食 1:一日）</summary>
        public int MenuType { get; set; }
        public string ItemMenuName { get; set; } = "";
        public List<OneItemMenuMeterialMaster> ItemMenuData { get; set; }
        public string MealMenuName { get; set; } = "";
        public List<OneItemMenuMeterialMaster> MealMenuData { get; set; }
        public string DayMenuName { get; set; } = "";
        public List<OneItemMenuMeterialMaster> DayMenuData { get; set; }
        /// <summary>一日献立の表（0:献立一覧、1～4:朝食～間食の材料）</summary>
        public DataSet DayMenuDS { get; set; }
        /// <summary>一日献立で選んでいる食事区分</summary>
        public int TimeZoneID { get; set; }

        /// <summary>表示した材料の原価合計</summary>
        public double Total { get; private set; }

        /// <summary>一日献立全体の原価合計（一日献立のとき）</summary>
        public double DayTotal { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string group = NMService.isGroupId;
            int scrapFlag = OwnCompanyDataManager.GetItem(group).ScrappageFlag;
            List<OneItemMenuMeterialMaster> materials;
            string name;
            switch (MenuType)
            {
                case 3:
                    materials = ItemMenuData;
                    name = ItemMenuName;
                    break;
                case 2:
                    materials = MealMenuData;
                    name = MealMenuName;
                    break;
                default:
                    materials = DayMenuData;
                    name = DayMenuName + " " + TimeName();
                    break;
            }
            this.Text += "：" + name;

            Total = 0;
            foreach (OneItemMenuMeterialMaster material in materials ?? new List<OneItemMenuMeterialMaster>())
            {
                if (string.IsNullOrEmpty(material.FoodNumber)) continue;
                MenuFoodData cost = Cost(group, material, scrapFlag);
                grdCost.Rows.Add(cost.食品番号, cost.食品名, cost.使用量.ToString("#,0.0"), cost.原価既存.ToString("#,0.00"),
                    (cost.使用量 * cost.原価既存).ToString("#,0.00"));
                Total += cost.使用量 * cost.原価既存;
            }
            lblTotal.Text = "合計原価：" + Total.ToString("#,0.00") + " 円";

            if (MenuType == 1 && DayMenuDS != null)
            {
                DayTotal = 0;
                for (int t = 1; t < DayMenuDS.Tables.Count && t <= 4; t++)
                {
                    foreach (DataRow row in DayMenuDS.Tables[t].Rows)
                    {
                        OneItemMenuMeterialMaster material = new OneItemMenuMeterialMaster();
                        material.FoodNumber = Convert.ToString(row["FoodNumber"]);
                        material.IngredientName = Convert.ToString(row["FoodName"]);
                        material.QuantityConsumed = NMService.ConvertToDouble(Convert.ToString(row["QuantityConsumed"]));
                        if (material.FoodNumber.Trim().Length == 0) continue;
                        MenuFoodData cost = Cost(group, material, scrapFlag);
                        DayTotal += cost.使用量 * cost.原価既存;
                    }
                }
                lblDayTotal.Text = "一日合計原価：" + DayTotal.ToString("#,0.00") + " 円";
                lblDayTotal.Visible = true;
            }
        }

        /// <summary>材料の使用量と 1g あたりの原価</summary>
        private static MenuFoodData Cost(string group, OneItemMenuMeterialMaster material, int scrapFlag)
        {
            MenuFoodData usage = MenuFoodDataManager.ConvMenuData(group, material, 1, scrapFlag);
            MenuFoodData cost = new Genka().GetGenka(group, material.FoodNumber);
            cost.食品番号 = material.FoodNumber;
            cost.食品名 = material.IngredientName;
            cost.使用量 = usage.使用量;
            return cost;
        }

        /// <summary>選んでいる食事区分の名前</summary>
        private string TimeName()
        {
            if (DayMenuDS == null || DayMenuDS.Tables.Count == 0) return "";
            foreach (DataRow row in DayMenuDS.Tables[0].Rows)
            {
                if (Convert.ToInt32(row["TimeID"]) == TimeZoneID) return Convert.ToString(row["TimeName"]);
            }
            return "";
        }

        private void InitializeComponent()
        {
            this.grdCost = new DataGridView();
            this.lblTotal = new Label();
            this.lblDayTotal = new Label();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdCost)).BeginInit();
            this.SuspendLayout();
            this.grdCost.AllowUserToAddRows = false;
            this.grdCost.AllowUserToDeleteRows = false;
            this.grdCost.ReadOnly = true;
            this.grdCost.RowHeadersVisible = false;
            this.grdCost.Location = new Point(12, 12);
            this.grdCost.Size = new Size(600, 360);
            this.grdCost.Name = "grdCost";
            this.grdCost.Columns.Add("FoodNumber", "食品番号");
            this.grdCost.Columns.Add("FoodName", "食品名");
            this.grdCost.Columns.Add("Usage", "使用量(g)");
            this.grdCost.Columns.Add("UnitCost", "単価(円/g)");
            this.grdCost.Columns.Add("Cost", "原価(円)");
            this.grdCost.Columns[1].Width = 200;
            this.lblTotal.Location = new Point(12, 382);
            this.lblTotal.Size = new Size(300, 20);
            this.lblTotal.Name = "lblTotal";
            this.lblDayTotal.Location = new Point(12, 405);
            this.lblDayTotal.Size = new Size(300, 20);
            this.lblDayTotal.Name = "lblDayTotal";
            this.lblDayTotal.Visible = false;
            this.btnClose.Location = new Point(537, 382);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "閉じる";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(624, 432);
            this.Controls.Add(this.grdCost);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblDayTotal);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCost";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "原価計算";
            ((System.ComponentModel.ISupportInitialize)(this.grdCost)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
