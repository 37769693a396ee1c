namespace NutritionControls.UserControls
{
    partial class FoodSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFoodGroup = new System.Windows.Forms.Label();
            this.cboFoodGroup = new System.Windows.Forms.ComboBox();
            this.grdFoodSetting = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegist = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblFoodGroup.Location = new System.Drawing.Point(10, 13);
            this.lblFoodGroup.Size = new System.Drawing.Size(50, 18);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Text = "食品群";
            this.cboFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodGroup.Location = new System.Drawing.Point(62, 10);
            this.cboFoodGroup.Size = new System.Drawing.Size(200, 21);
            this.cboFoodGroup.Name = "cboFoodGroup";
            this.cboFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cboFoodGroup_SelectedIndexChanged);
            this.grdFoodSetting.ColumnInfo = "6,0,0,0,0,80,Columns:0{Name:FoodStandardUnitID;Visible:False;}\t1{Name:FoodID;Visible:False;}\t"
                + "2{Name:FoodNumber;Caption:食品番号;Width:80;}\t3{Name:FoodName;Caption:食品名;Width:300;AllowEditing:False;}\t"
                + "4{Name:Unit;Caption:目安単位;Width:100;}\t5{Name:StandardQuantity;Caption:重量(g);Width:80;Format:0.0#;}\t";
            this.grdFoodSetting.Location = new System.Drawing.Point(10, 40);
            this.grdFoodSetting.Size = new System.Drawing.Size(600, 560);
            this.grdFoodSetting.Rows.Count = 1;
            this.grdFoodSetting.Name = "grdFoodSetting";
            this.grdFoodSetting.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodSetting_AfterEdit);
            this.btnRegist.Location = new System.Drawing.Point(520, 6);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.Controls.Add(this.lblFoodGroup);
            this.Controls.Add(this.cboFoodGroup);
            this.Controls.Add(this.grdFoodSetting);
            this.Controls.Add(this.btnRegist);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "FoodSetting";
            this.Size = new System.Drawing.Size(730, 610);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFoodGroup;
        private System.Windows.Forms.ComboBox cboFoodGroup;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodSetting;
        private System.Windows.Forms.Button btnRegist;
    }
}
