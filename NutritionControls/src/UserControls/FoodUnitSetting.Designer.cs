namespace NutritionControls.UserControls
{
    partial class FoodUnitSetting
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
            this.lblBaseUnit = new System.Windows.Forms.Label();
            this.txtBaseUnit = new System.Windows.Forms.TextBox();
            this.grdFoodUnitMaster = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegistMaster = new System.Windows.Forms.Button();
            this.btnResetMaster = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblBaseUnit.Location = new System.Drawing.Point(10, 13);
            this.lblBaseUnit.Size = new System.Drawing.Size(130, 18);
            this.lblBaseUnit.Name = "lblBaseUnit";
            this.lblBaseUnit.Text = "1単位のエネルギー(kcal)";
            this.txtBaseUnit.Location = new System.Drawing.Point(142, 10);
            this.txtBaseUnit.Size = new System.Drawing.Size(60, 20);
            this.txtBaseUnit.Name = "txtBaseUnit";
            this.grdFoodUnitMaster.ColumnInfo = "2,0,0,0,0,80,Columns:0{Name:FoodUnitMasterID;Caption:番号;Width:40;AllowEditing:False;}\t1{Name:FoodUnitName;Caption:単位名;Width:200;}\t";
            this.grdFoodUnitMaster.Location = new System.Drawing.Point(10, 40);
            this.grdFoodUnitMaster.Size = new System.Drawing.Size(280, 400);
            this.grdFoodUnitMaster.Rows.Count = 1;
            this.grdFoodUnitMaster.Name = "grdFoodUnitMaster";
            this.btnRegistMaster.Location = new System.Drawing.Point(300, 40);
            this.btnRegistMaster.Size = new System.Drawing.Size(90, 28);
            this.btnRegistMaster.Name = "btnRegistMaster";
            this.btnRegistMaster.Text = "登録";
            this.btnRegistMaster.Click += new System.EventHandler(this.btnRegistMaster_Click);
            this.btnResetMaster.Location = new System.Drawing.Point(300, 74);
            this.btnResetMaster.Size = new System.Drawing.Size(90, 28);
            this.btnResetMaster.Name = "btnResetMaster";
            this.btnResetMaster.Text = "元に戻す";
            this.btnResetMaster.Click += new System.EventHandler(this.btnResetMaster_Click);
            this.Controls.Add(this.lblBaseUnit);
            this.Controls.Add(this.txtBaseUnit);
            this.Controls.Add(this.grdFoodUnitMaster);
            this.Controls.Add(this.btnRegistMaster);
            this.Controls.Add(this.btnResetMaster);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "FoodUnitSetting";
            this.Size = new System.Drawing.Size(420, 460);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBaseUnit;
        private System.Windows.Forms.TextBox txtBaseUnit;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodUnitMaster;
        private System.Windows.Forms.Button btnRegistMaster;
        private System.Windows.Forms.Button btnResetMaster;
    }
}
