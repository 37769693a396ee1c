namespace NutritionControls.UserControls
{
    partial class IngradientGrids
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
            this.lblBalans = new System.Windows.Forms.Label();
            this.cboBalans = new System.Windows.Forms.ComboBox();
            this.lblMokuhyo = new System.Windows.Forms.Label();
            this.cboMokuhyo = new System.Windows.Forms.ComboBox();
            this.lblMealMessage = new System.Windows.Forms.Label();
            this.tabIngredient = new GrapeCity.Win.Containers.GcTabControl();
            this.tbpNutrient = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpMaterial = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpFoodKbn = new GrapeCity.Win.Containers.GcTabPage();
            this.tbpAllergy = new GrapeCity.Win.Containers.GcTabPage();
            this.lblSelected = new System.Windows.Forms.Label();
            this.ctrlTomato = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdMaterial = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodKbn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdAllergy = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabIngredient.SuspendLayout();
            this.SuspendLayout();
            this.lblBalans.Location = new System.Drawing.Point(2, 6);
            this.lblBalans.Size = new System.Drawing.Size(50, 18);
            this.lblBalans.Name = "lblBalans";
            this.lblBalans.Text = "基準値";
            this.cboBalans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBalans.Location = new System.Drawing.Point(54, 2);
            this.cboBalans.Size = new System.Drawing.Size(150, 21);
            this.cboBalans.Name = "cboBalans";
            this.cboBalans.SelectedIndexChanged += new System.EventHandler(this.cboBalans_SelectedIndexChanged);
            this.lblMokuhyo.Location = new System.Drawing.Point(212, 6);
            this.lblMokuhyo.Size = new System.Drawing.Size(76, 18);
            this.lblMokuhyo.Name = "lblMokuhyo";
            this.lblMokuhyo.Text = "食品群目標";
            this.cboMokuhyo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMokuhyo.Location = new System.Drawing.Point(290, 2);
            this.cboMokuhyo.Size = new System.Drawing.Size(130, 21);
            this.cboMokuhyo.Name = "cboMokuhyo";
            this.cboMokuhyo.SelectedIndexChanged += new System.EventHandler(this.cboMokuhyo_SelectedIndexChanged);
            this.lblMealMessage.Location = new System.Drawing.Point(2, 28);
            this.lblMealMessage.Size = new System.Drawing.Size(418, 18);
            this.lblMealMessage.Name = "lblMealMessage";
            this.lblMealMessage.ForeColor = System.Drawing.Color.Red;
            this.tabIngredient.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabIngredient.Location = new System.Drawing.Point(0, 48);
            this.tabIngredient.Size = new System.Drawing.Size(424, 600);
            this.tabIngredient.Name = "tabIngredient";
            this.tabIngredient.TabPages.Add(this.tbpNutrient);
            this.tabIngredient.TabPages.Add(this.tbpMaterial);
            this.tabIngredient.TabPages.Add(this.tbpFoodKbn);
            this.tabIngredient.TabPages.Add(this.tbpAllergy);
            this.tbpNutrient.Controls.Add(this.ctrlTomato);
            this.tbpNutrient.Controls.Add(this.lblSelected);
            this.tbpNutrient.Name = "tbpNutrient";
            this.tbpNutrient.Text = "栄養素";
            this.tbpMaterial.Controls.Add(this.grdMaterial);
            this.tbpMaterial.Name = "tbpMaterial";
            this.tbpMaterial.Text = "材料";
            this.tbpFoodKbn.Controls.Add(this.grdFoodKbn);
            this.tbpFoodKbn.Name = "tbpFoodKbn";
            this.tbpFoodKbn.Text = "食品群";
            this.tbpAllergy.Controls.Add(this.grdAllergy);
            this.tbpAllergy.Name = "tbpAllergy";
            this.tbpAllergy.Text = "アレルギー";
            this.lblSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelected.Size = new System.Drawing.Size(416, 18);
            this.lblSelected.Name = "lblSelected";
            this.ctrlTomato.ColumnInfo = "4,0,0,0,0,80,Columns:0{Name:Name;Caption:栄養素;Width:150;}\t1{Name:Total;Caption:合計;Style:\"TextAlign:RightCenter;\";}\t"
                + "2{Name:Target;Caption:基準値;Style:\"TextAlign:RightCenter;\";}\t3{Name:Selected;Caption:選択;Style:\"TextAlign:RightCenter;\";}\t";
            this.ctrlTomato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTomato.Rows.Count = 1;
            this.ctrlTomato.Name = "ctrlTomato";
            this.grdMaterial.ColumnInfo = "4,0,0,0,0,80,Columns:0{Name:FoodNumber;Caption:食品番号;Width:70;}\t1{Name:FoodName;Caption:材料名;Width:170;}\t"
                + "2{Name:QuantityConsumed;Caption:使用量;Width:60;Format:0.0#;}\t3{Name:StandardUnit;Caption:目安量;Width:80;}\t";
            this.grdMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaterial.Rows.Count = 1;
            this.grdMaterial.Name = "grdMaterial";
            this.grdFoodKbn.ColumnInfo = "3,0,0,0,0,80,Columns:0{Name:FoodKbnName;Caption:食品区分;Width:180;}\t1{Name:Mokuhyo;Caption:目標量;Format:0.0#;}\t"
                + "2{Name:Used;Caption:使用量;Format:0.0#;}\t";
            this.grdFoodKbn.AllowEditing = false;
            this.grdFoodKbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFoodKbn.Rows.Count = 1;
            this.grdFoodKbn.Name = "grdFoodKbn";
            this.grdAllergy.ColumnInfo = "2,0,0,0,0,80,Columns:0{Name:FoodName;Caption:食品名;Width:220;}\t1{Name:AllergyName;Caption:アレルギー;Width:160;}\t";
            this.grdAllergy.AllowEditing = false;
            this.grdAllergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAllergy.Rows.Count = 1;
            this.grdAllergy.Name = "grdAllergy";
            this.Controls.Add(this.lblBalans);
            this.Controls.Add(this.cboBalans);
            this.Controls.Add(this.lblMokuhyo);
            this.Controls.Add(this.cboMokuhyo);
            this.Controls.Add(this.lblMealMessage);
            this.Controls.Add(this.tabIngredient);
            this.Name = "IngradientGrids";
            this.Size = new System.Drawing.Size(424, 649);
            this.tabIngredient.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblBalans;
        private System.Windows.Forms.ComboBox cboBalans;
        private System.Windows.Forms.Label lblMokuhyo;
        private System.Windows.Forms.ComboBox cboMokuhyo;
        private System.Windows.Forms.Label lblMealMessage;
        private GrapeCity.Win.Containers.GcTabControl tabIngredient;
        private GrapeCity.Win.Containers.GcTabPage tbpNutrient;
        private GrapeCity.Win.Containers.GcTabPage tbpMaterial;
        private GrapeCity.Win.Containers.GcTabPage tbpFoodKbn;
        private GrapeCity.Win.Containers.GcTabPage tbpAllergy;
        private System.Windows.Forms.Label lblSelected;
        private C1.Win.C1FlexGrid.C1FlexGrid ctrlTomato;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMaterial;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKbn;
        private C1.Win.C1FlexGrid.C1FlexGrid grdAllergy;
    }
}
