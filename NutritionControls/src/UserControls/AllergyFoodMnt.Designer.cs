namespace NutritionControls.UserControls
{
    partial class AllergyFoodMnt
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
            this.lblFoodNumber = new System.Windows.Forms.Label();
            this.txtFoodNumber = new System.Windows.Forms.TextBox();
            this.lblFoodGroup = new System.Windows.Forms.Label();
            this.cboFoodGroup = new System.Windows.Forms.ComboBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblFoodName = new System.Windows.Forms.Label();
            this.grdAllergy = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegist = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblFoodNumber.Location = new System.Drawing.Point(10, 13);
            this.lblFoodNumber.Size = new System.Drawing.Size(60, 18);
            this.lblFoodNumber.Name = "lblFoodNumber";
            this.lblFoodNumber.Text = "食品番号";
            this.txtFoodNumber.Location = new System.Drawing.Point(72, 10);
            this.txtFoodNumber.Size = new System.Drawing.Size(80, 20);
            this.txtFoodNumber.Name = "txtFoodNumber";
            this.lblFoodGroup.Location = new System.Drawing.Point(160, 13);
            this.lblFoodGroup.Size = new System.Drawing.Size(50, 18);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Text = "食品群";
            this.cboFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodGroup.Location = new System.Drawing.Point(212, 10);
            this.cboFoodGroup.Size = new System.Drawing.Size(150, 21);
            this.cboFoodGroup.Name = "cboFoodGroup";
            this.lblFurigana.Location = new System.Drawing.Point(370, 13);
            this.lblFurigana.Size = new System.Drawing.Size(50, 18);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Text = "ふりがな";
            this.txtFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFurigana.Location = new System.Drawing.Point(422, 10);
            this.txtFurigana.Size = new System.Drawing.Size(100, 20);
            this.txtFurigana.Name = "txtFurigana";
            this.btnSearch.Location = new System.Drawing.Point(530, 7);
            this.btnSearch.Size = new System.Drawing.Size(70, 26);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "検索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.grdFood.AllowEditing = false;
            this.grdFood.Location = new System.Drawing.Point(10, 40);
            this.grdFood.Size = new System.Drawing.Size(590, 560);
            this.grdFood.Rows.Count = 0;
            this.grdFood.Rows.Fixed = 0;
            this.grdFood.Cols.Count = 0;
            this.grdFood.Cols.Fixed = 0;
            this.grdFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFood.StyleInfo = "StyleHeader{BackColor:Control;TextAlign:CenterCenter;}\tStyleRow1{BackColor:White;}\tStyleRow2{BackColor:Honeydew;}\tStyleSearchGrid{BackColor:Control;}\t";
            this.grdFood.Name = "grdFood";
            this.grdFood.Click += new System.EventHandler(this.grdFood_Click);
            this.lblFoodName.Location = new System.Drawing.Point(620, 13);
            this.lblFoodName.Size = new System.Drawing.Size(400, 18);
            this.lblFoodName.Name = "lblFoodName";
            this.grdAllergy.ColumnInfo = "3,0,0,0,0,80,Columns:0{Name:Check;Caption:含む;Width:40;}\t1{Name:AllergyCategory;Visible:False;AllowEditing:False;}\t"
                + "2{Name:AllergyName;Caption:アレルギー;Width:200;AllowEditing:False;}\t";
            this.grdAllergy.Location = new System.Drawing.Point(620, 40);
            this.grdAllergy.Size = new System.Drawing.Size(280, 560);
            this.grdAllergy.Rows.Count = 1;
            this.grdAllergy.Name = "grdAllergy";
            this.btnRegist.Location = new System.Drawing.Point(910, 40);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.Controls.Add(this.lblFoodNumber);
            this.Controls.Add(this.txtFoodNumber);
            this.Controls.Add(this.lblFoodGroup);
            this.Controls.Add(this.cboFoodGroup);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.grdFood);
            this.Controls.Add(this.lblFoodName);
            this.Controls.Add(this.grdAllergy);
            this.Controls.Add(this.btnRegist);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "AllergyFoodMnt";
            this.Size = new System.Drawing.Size(1020, 610);
            this.Load += new System.EventHandler(this.AllergyFoodMnt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFoodNumber;
        private System.Windows.Forms.TextBox txtFoodNumber;
        private System.Windows.Forms.Label lblFoodGroup;
        private System.Windows.Forms.ComboBox cboFoodGroup;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Button btnSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFood;
        private System.Windows.Forms.Label lblFoodName;
        private C1.Win.C1FlexGrid.C1FlexGrid grdAllergy;
        private System.Windows.Forms.Button btnRegist;
    }
}
