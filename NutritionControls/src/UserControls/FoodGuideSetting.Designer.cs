namespace NutritionControls.UserControls
{
    partial class FoodGuideSetting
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
            this.grdFoodGuide = new C1.Win.C1FlexGrid.C1FlexGrid();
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
            this.grdFoodGuide.ColumnInfo = "8,0,0,0,0,70,Columns:0{Name:FoodID;Visible:False;}\t1{Name:FoodNumber;Caption:食品番号;Width:80;AllowEditing:False;}\t"
                + "2{Name:FoodName;Caption:食品名;Width:300;AllowEditing:False;}\t3{Name:SV1;Caption:SV1;Format:0.0#;}\t4{Name:SV2;Caption:SV2;Format:0.0#;}\t"
                + "5{Name:SV3;Caption:SV3;Format:0.0#;}\t6{Name:SV4;Caption:SV4;Format:0.0#;}\t7{Name:SV5;Caption:SV5;Format:0.0#;}\t";
            this.grdFoodGuide.Location = new System.Drawing.Point(10, 40);
            this.grdFoodGuide.Size = new System.Drawing.Size(706, 494);
            this.grdFoodGuide.Rows.Count = 1;
            this.grdFoodGuide.Name = "grdFoodGuide";
            this.btnRegist.Location = new System.Drawing.Point(626, 6);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.Controls.Add(this.lblFoodGroup);
            this.Controls.Add(this.cboFoodGroup);
            this.Controls.Add(this.grdFoodGuide);
            this.Controls.Add(this.btnRegist);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "FoodGuideSetting";
            this.Size = new System.Drawing.Size(890, 610);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFoodGroup;
        private System.Windows.Forms.ComboBox cboFoodGroup;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodGuide;
        private System.Windows.Forms.Button btnRegist;
    }
}
