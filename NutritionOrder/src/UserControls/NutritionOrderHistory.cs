/*
 * A filter-and-view panel over past food orders. The constructor fills the order-type, supplier
 * and food-group combos. Each change to one of them, or to the order-date picker, reruns DispData.
 * DispData reads the four selections, fetches rows through OrderedFoodsDataManager.GetListHistory
 * and redraws the grid. Rows are deleted either for the picked date or for a range chosen in a
 * dialog, after a confirmation message, and a successful delete redraws the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GrapeCity.Win.Input;

namespace NutritionOrder.UserControls
{
    public class NutritionOrderHistory : UserControl
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFood;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbFoodGroup;
        private Label lblFoodGroup;
        private Label label18;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbCompany;
        private DateTimePicker dtDate;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbOrder;
        private Label label1;
        private Label label2;
        private Button btnDelete;
        private Button btnAllDelete;

        /// <summary>
        /// 一食品献立名（☆で始まる１食の献立）
        /// </summary>
        private string oneItemMenuNameStar = NutritionControls.UserControlClasses.FoodMenuPlannerMealService.oneItemMenuNameStar;

        /// <summary>
        /// グリッド食品の最低行数
        /// </summary>
        private int grdFoodMinRowsCount = 27;

        public NutritionOrderHistory()
        {
            // InitializeComponent must run first because it creates the controls that the Fill
            // methods and DispData read.
            InitializeComponent();
            FillCmbOrder();
            FillCmbCompany();
            FillCmbFoodGroup();
            DispData();
        }

        /// <summary>
        /// 最新の発注情報で再表示
        /// </summary>
        public int Call_DispData()
        {
            DispData();
            // Always returns 0, so the result carries no status.
            return 0;
        }

        /// <summary>
        /// グリッド食品指定
        /// </summary>
        private void GrdFoodSetting()
        {
            // 最少行数未満の場合に設定
            if (grdFood.Rows.Count < grdFoodMinRowsCount)
            {
                // Pads short grids so the table area stays filled; row 0 is the header, so 27 rows
                // leave 26 data lines.
                grdFood.Rows.Count = grdFoodMinRowsCount;
            }
            // 行の色設定
            for (var i = 1; i < grdFood.Rows.Count; i++)
            {
                // Row 1 gets Alternate, row 2 Normal, and so on; the header row 0 is never
                // restyled.
                if (i % 2 > 0)
                {
                    grdFood.Rows[i].Style = grdFood.Styles["Alternate"];
                }
                else
                {
                    grdFood.Rows[i].Style = grdFood.Styles["Normal"];
                }
            }
        }

        private void FillCmbOrder()
        {
            // Fills only once, so later calls keep the user's current choice.
            if (cmbOrder.Items.Count != 0)
            {
                return;
            }
            
            cmbOrder.Items.Add("即日発注食品");
            cmbOrder.Items.Add("在庫食品");
            // Index 1, 在庫食品, is the default; DispData passes this index straight through as the
            // order type.
            cmbOrder.SelectedIndex = 1;
        }

        private void FillCmbCompany()
        {
            // Reloads when the list is still empty or the shared isOrderHistoryChanged flag is
            // set; the flag is cleared before the query, so one change causes one reload.
            if (cmbCompany.Items.Count != 0 && !NutritionService.Classes.NMService.isOrderHistoryChanged)
            {
                return;
            }
            NutritionService.Classes.NMService.isOrderHistoryChanged = false;
            var strSQL = "SELECT ShireId,ShireName FROM OrShireMst order by ShireId";
            NutritionService.Classes.DBService.FillCombo(cmbCompany, strSQL);
        }

        private void FillCmbFoodGroup()
        {
            if (cmbFoodGroup.Items.Count != 0)
            {
                return;
            }
            var data = NutritionService.BLogic.FoodGroupManager.GetList();
            var init = new NutritionService.BObject.FoodGroup {FoodGroupID = -1, FoodGroupName = ""};
            // The blank entry with ID -1 sits at index 0 and is selected, which yields the same -1
            // that DispData uses when nothing is selected.
            data.Insert(0, init);
            cmbFoodGroup.DataSource = data;
            cmbFoodGroup.DisplayMember = "FoodGroupName";
            cmbFoodGroup.ValueMember = "FoodGroupID";
            cmbFoodGroup.SelectedValue = -1;
        }

        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            DispData();
        }

        private void cmbFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            DispData();
        }

        private void cmbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            DispData();
        }

        private void dtDate_ValueChanged(object sender, EventArgs e)
        {
            DispData();
        }

        public void DispData()
        {
            System.Collections.Generic.List<BObject.OrderedFoodsData> rData = null;
            if (NutritionService.Classes.NMService.isOrderHistoryChanged)
            {
                // Reloading suppliers before reading cmbCompany makes the filter use the refreshed
                // list.
                FillCmbCompany();
                NutritionService.Classes.NMService.isOrderHistoryChanged = false;
            }
            // The combo index is the order type: 0 for 即日発注食品, 1 for 在庫食品, -1 when nothing is
            // selected.
            var nOrderKbn = NutritionService.Classes.NMService.ConvertToInt(cmbOrder.SelectedIndex.ToString());

            var orderDate = DateTime.MinValue;
            // orderDate stays DateTime.MinValue when the picker's text form contains an
            // underscore; otherwise the picked date is used.
            if (dtDate.ToString().IndexOf("_") < 0)
            {
                orderDate = dtDate.Value;
            }
            // Each filter left without a selection is passed as -1.
            var nShireId = -1;
            if ((cmbCompany.SelectedValue != null))
            {
                nShireId = NutritionService.Classes.NMService.ConvertToInt(cmbCompany.SelectedValue.ToString());
            }
            var nFoodGroupId = -1;
            if ((cmbFoodGroup.SelectedValue != null))
            {
                nFoodGroupId = NutritionService.Classes.NMService.ConvertToInt(cmbFoodGroup.SelectedValue.ToString());
            }
            rData = BLogic.OrderedFoodsDataManager.GetListHistory(nOrderKbn, orderDate, nShireId, nFoodGroupId);
            FillGrid(rData);
            GrdFoodSetting();
        }

        /// <summary>
        /// グリッド設定
        /// </summary>
        /// <param name="rData">発注食品データ一覧</param>
        private void FillGrid(System.Collections.Generic.List<BObject.OrderedFoodsData> rData)
        {
            // Shrinking to the header row first drops the old data rows, so the rows added back
            // start empty. For example, 10 results give 27 rows (10 filled, 16 blank), and 30
            // results give 31.
            grdFood.Rows.Count = 1;
            if (rData.Count >= grdFoodMinRowsCount)
            {
                grdFood.Rows.Count = rData.Count + 1;
            }
            else
            {
                grdFood.Rows.Count = grdFoodMinRowsCount;
            }
            var rNo = 1;
            // rData must not be null, since Count is read above; data rows start at 1, below the
            // header.
            foreach (var item in rData)
            {
                grdFood.Rows[rNo]["ID"] = item.食品発注情報ID;
                grdFood.Rows[rNo]["発注日"] = item.発注日;
                grdFood.Rows[rNo]["食品群"] = item.食品群名;
                grdFood.Rows[rNo]["仕入れ食品名"] = item.仕入食品名;
                grdFood.Rows[rNo]["業者"] = item.ShireName;
                grdFood.Rows[rNo]["食品群"] = item.食品群名;
                grdFood.Rows[rNo]["単位当り"] = item.仕入食品規格g;
                grdFood.Rows[rNo]["単価"] = item.単価;
                grdFood.Rows[rNo]["発注量"] = item.発注量単位当;
                grdFood.Rows[rNo]["単位"] = item.仕入単位;
                // Derived columns: with 3 units of 500 g at 200 each, 発注g数 is 1500 and 発注額 is 600.
                grdFood.Rows[rNo]["発注g数"] = item.発注量単位当 * item.仕入食品規格g;
                grdFood.Rows[rNo]["発注額"] = item.単価 * item.発注量単位当;
                grdFood.Rows[rNo]["メーカー名"] = item.メーカー名;
                rNo++;
            }
        }

        private void btnAllDelete_Click(object sender, EventArgs e)
        {
            // The range dialog opens with today as both start and end.
            var sDate = System.DateTime.Today;
            var eDate = System.DateTime.Today;
            var delDate = new Forms.OrderDeleteDate();
            delDate.StartDate = sDate;
            delDate.EndDate = eDate;
            // Cancelling disposes the dialog and deletes nothing.
            if (delDate.ShowDialog() != DialogResult.OK)
            {
                delDate.Dispose();
                return;
            }
            sDate = delDate.StartDate;
            eDate = delDate.EndDate;
            delDate.Dispose();
            var parameter = "削除対象：" + sDate.ToString("yyyy/MM/dd") + "～" + eDate.ToString("yyyy/MM/dd");
            // Shows the range as yyyy/MM/dd in confirmation C3078, and deletion runs only when the
            // user confirms.
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3078", NutritionService.Enums.MessageType.情報, parameter))
            {
                // On success I2003 is shown and the grid is redrawn; on failure I2004 is shown and
                // the grid keeps its rows.
                if (BLogic.OrderedFoodsDataManager.DeleteHistory(sDate, eDate))
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2003", NutritionService.Enums.MessageType.警告);
                    DispData();
                }
                else
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2004", NutritionService.Enums.MessageType.警告);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same confirm, delete and redraw flow as the range delete, but for the single date in
            // the picker.
            var parameter = "削除対象：" + dtDate.Value.ToString("yyyy/MM/dd");
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3078", NutritionService.Enums.MessageType.情報, parameter))
            {
                if (BLogic.OrderedFoodsDataManager.DeleteHistory(dtDate.Value))
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2003", NutritionService.Enums.MessageType.警告);
                    DispData();
                }
                else
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2004", NutritionService.Enums.MessageType.警告);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid's columns and styles come from the resource file, and it
        /// starts with 27 rows, matching grdFoodMinRowsCount. The change and click handlers are
        /// attached here, which is why the constructor runs this before anything else.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionOrderHistory));
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cmbFoodGroup = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblFoodGroup = new Label();
            this.label18 = new Label();
            this.cmbCompany = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.dtDate = new DateTimePicker();
            this.cmbOrder = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnDelete = new Button();
            this.btnAllDelete = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // grdFood
            // 
            this.grdFood.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFood.AllowEditing = false;
            this.grdFood.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFood.ColumnInfo = resources.GetString("grdFood.ColumnInfo");
            this.grdFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFood.Location = new System.Drawing.Point(23, 37);
            this.grdFood.Name = "grdFood";
            this.grdFood.Rows.Count = 27;
            this.grdFood.Rows.DefaultSize = 18;
            this.grdFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFood.Size = new System.Drawing.Size(1062, 506);
            this.grdFood.StyleInfo = resources.GetString("grdFood.StyleInfo");
            this.grdFood.TabIndex = 10;
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.ImeMode = ImeMode.Hiragana;
            this.cmbFoodGroup.Location = new System.Drawing.Point(745, 11);
            this.cmbFoodGroup.MaxDropDownItems = 20;
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Size = new System.Drawing.Size(201, 20);
            this.cmbFoodGroup.TabIndex = 9;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.Value = "";
            this.cmbFoodGroup.SelectedIndexChanged += new EventHandler(this.cmbFoodGroup_SelectedIndexChanged);
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Location = new System.Drawing.Point(664, 14);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Size = new System.Drawing.Size(75, 12);
            this.lblFoodGroup.TabIndex = 13;
            this.lblFoodGroup.Text = "食品群で整理";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(401, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 12);
            this.label18.TabIndex = 15;
            this.label18.Text = "業者で整理";
            // 
            // cmbCompany
            // 
            this.cmbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCompany.ImeMode = ImeMode.Hiragana;
            this.cmbCompany.Location = new System.Drawing.Point(470, 11);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(170, 20);
            this.cmbCompany.TabIndex = 14;
            this.cmbCompany.UseCompatibleDrawing = true;
            this.cmbCompany.Value = "";
            this.cmbCompany.SelectedIndexChanged += new EventHandler(this.cmbCompany_SelectedIndexChanged);
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "yyyy/MM/dd";
            this.dtDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.dtDate.Format = DateTimePickerFormat.Custom;
            this.dtDate.ImeMode = ImeMode.Off;
            this.dtDate.Location = new System.Drawing.Point(261, 11);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(100, 20);
            this.dtDate.TabIndex = 16;
            this.dtDate.ValueChanged += new EventHandler(this.dtDate_ValueChanged);
            // 
            // cmbOrder
            // 
            this.cmbOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOrder.ImeMode = ImeMode.Hiragana;
            this.cmbOrder.Location = new System.Drawing.Point(81, 11);
            this.cmbOrder.MaxDropDownItems = 20;
            this.cmbOrder.Name = "cmbOrder";
            this.cmbOrder.Size = new System.Drawing.Size(115, 20);
            this.cmbOrder.TabIndex = 17;
            this.cmbOrder.UseCompatibleDrawing = true;
            this.cmbOrder.Value = "";
            this.cmbOrder.SelectedIndexChanged += new EventHandler(this.cmbOrder_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "発注対象";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "発注日";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnDelete.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete.Location = new System.Drawing.Point(909, 549);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 27);
            this.btnDelete.TabIndex = 94;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnAllDelete
            // 
            this.btnAllDelete.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnAllDelete.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllDelete.Location = new System.Drawing.Point(790, 549);
            this.btnAllDelete.Name = "btnAllDelete";
            this.btnAllDelete.Size = new System.Drawing.Size(96, 27);
            this.btnAllDelete.TabIndex = 95;
            this.btnAllDelete.Text = "期間指定削除";
            this.btnAllDelete.UseVisualStyleBackColor = false;
            this.btnAllDelete.Click += new EventHandler(this.btnAllDelete_Click);
            // 
            // NutritionOrderHistory
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(144, 248, 187);
            this.Controls.Add(this.btnAllDelete);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbOrder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbCompany);
            this.Controls.Add(this.grdFood);
            this.Controls.Add(this.cmbFoodGroup);
            this.Controls.Add(this.lblFoodGroup);
            this.Name = "NutritionOrderHistory";
            this.Size = new System.Drawing.Size(1095, 578);
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
