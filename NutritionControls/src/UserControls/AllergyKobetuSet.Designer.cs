namespace NutritionControls.UserControls
{
    partial class AllergyKobetuSet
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
            this.rdoDay = new System.Windows.Forms.RadioButton();
            this.rdoMeal = new System.Windows.Forms.RadioButton();
            this.rdoItem = new System.Windows.Forms.RadioButton();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.btnMenuSearch = new System.Windows.Forms.Button();
            this.grdMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblFoodNumber = new System.Windows.Forms.Label();
            this.txtFoodNumber = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegist = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.rdoDay.Location = new System.Drawing.Point(10, 8);
            this.rdoDay.Size = new System.Drawing.Size(60, 22);
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.Text = "一日";
            this.rdoDay.CheckedChanged += new System.EventHandler(this.rdoKbn_CheckedChanged);
            this.rdoMeal.Location = new System.Drawing.Point(72, 8);
            this.rdoMeal.Size = new System.Drawing.Size(60, 22);
            this.rdoMeal.Name = "rdoMeal";
            this.rdoMeal.Text = "一食";
            this.rdoMeal.CheckedChanged += new System.EventHandler(this.rdoKbn_CheckedChanged);
            this.rdoItem.Checked = true;
            this.rdoItem.Location = new System.Drawing.Point(134, 8);
            this.rdoItem.Size = new System.Drawing.Size(60, 22);
            this.rdoItem.Name = "rdoItem";
            this.rdoItem.Text = "一品";
            this.rdoItem.CheckedChanged += new System.EventHandler(this.rdoKbn_CheckedChanged);
            this.lblMenuName.Location = new System.Drawing.Point(200, 12);
            this.lblMenuName.Size = new System.Drawing.Size(50, 18);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Text = "献立名";
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(252, 9);
            this.txtMenuName.Size = new System.Drawing.Size(160, 20);
            this.txtMenuName.Name = "txtMenuName";
            this.btnMenuSearch.Location = new System.Drawing.Point(420, 6);
            this.btnMenuSearch.Size = new System.Drawing.Size(70, 26);
            this.btnMenuSearch.Name = "btnMenuSearch";
            this.btnMenuSearch.Text = "検索";
            this.btnMenuSearch.Click += new System.EventHandler(this.btnMenuSearch_Click);
            this.grdMenu.ColumnInfo = "4,0,0,0,0,80,Columns:0{Name:Check;Caption:選択;Width:40;}\t1{Name:MenuId;Visible:False;AllowEditing:False;}\t"
                + "2{Name:MenuName;Caption:献立名;Width:300;AllowEditing:False;}\t3{Name:MenuDate;Caption:献立日;Width:90;AllowEditing:False;}\t";
            this.grdMenu.Location = new System.Drawing.Point(10, 40);
            this.grdMenu.Size = new System.Drawing.Size(480, 560);
            this.grdMenu.Rows.Count = 1;
            this.grdMenu.Name = "grdMenu";
            this.lblFoodNumber.Location = new System.Drawing.Point(510, 12);
            this.lblFoodNumber.Size = new System.Drawing.Size(60, 18);
            this.lblFoodNumber.Name = "lblFoodNumber";
            this.lblFoodNumber.Text = "食品番号";
            this.txtFoodNumber.Location = new System.Drawing.Point(572, 9);
            this.txtFoodNumber.Size = new System.Drawing.Size(80, 20);
            this.txtFoodNumber.Name = "txtFoodNumber";
            this.btnShow.Location = new System.Drawing.Point(660, 6);
            this.btnShow.Size = new System.Drawing.Size(90, 26);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "食品表示";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.grdFood.AllowEditing = false;
            this.grdFood.Location = new System.Drawing.Point(510, 40);
            this.grdFood.Size = new System.Drawing.Size(480, 560);
            this.grdFood.Rows.Count = 0;
            this.grdFood.Rows.Fixed = 0;
            this.grdFood.Cols.Count = 0;
            this.grdFood.Cols.Fixed = 0;
            this.grdFood.StyleInfo = "StyleHeader{BackColor:Control;TextAlign:CenterCenter;}\tStyleRow1{BackColor:White;}\tStyleRow2{BackColor:Honeydew;}\tStyleSearchGrid{BackColor:Control;}\t";
            this.grdFood.Name = "grdFood";
            this.grdFood.Click += new System.EventHandler(this.grdFood_Click);
            this.btnRegist.Location = new System.Drawing.Point(1000, 40);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.Controls.Add(this.rdoDay);
            this.Controls.Add(this.rdoMeal);
            this.Controls.Add(this.rdoItem);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.btnMenuSearch);
            this.Controls.Add(this.grdMenu);
            this.Controls.Add(this.lblFoodNumber);
            this.Controls.Add(this.txtFoodNumber);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.grdFood);
            this.Controls.Add(this.btnRegist);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "AllergyKobetuSet";
            this.Size = new System.Drawing.Size(1100, 610);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdoDay;
        private System.Windows.Forms.RadioButton rdoMeal;
        private System.Windows.Forms.RadioButton rdoItem;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Button btnMenuSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMenu;
        private System.Windows.Forms.Label lblFoodNumber;
        private System.Windows.Forms.TextBox txtFoodNumber;
        private System.Windows.Forms.Button btnShow;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFood;
        private System.Windows.Forms.Button btnRegist;
    }
}
