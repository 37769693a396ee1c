namespace NutritionControls.UserControls
{
    partial class ItemAllDelete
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
            this.btnSearch = new System.Windows.Forms.Button();
            this.grdMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnUnSelectAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.rdoDay.Location = new System.Drawing.Point(10, 8);
            this.rdoDay.Size = new System.Drawing.Size(60, 22);
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.Text = "一日";
            this.rdoMeal.Location = new System.Drawing.Point(72, 8);
            this.rdoMeal.Size = new System.Drawing.Size(60, 22);
            this.rdoMeal.Name = "rdoMeal";
            this.rdoMeal.Text = "一食";
            this.rdoItem.Checked = true;
            this.rdoItem.Location = new System.Drawing.Point(134, 8);
            this.rdoItem.Size = new System.Drawing.Size(60, 22);
            this.rdoItem.Name = "rdoItem";
            this.rdoItem.Text = "一品";
            this.lblMenuName.Location = new System.Drawing.Point(200, 12);
            this.lblMenuName.Size = new System.Drawing.Size(50, 18);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Text = "献立名";
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(252, 9);
            this.txtMenuName.Size = new System.Drawing.Size(160, 20);
            this.txtMenuName.Name = "txtMenuName";
            this.btnSearch.Location = new System.Drawing.Point(420, 6);
            this.btnSearch.Size = new System.Drawing.Size(70, 26);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "検索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.grdMenu.ColumnInfo = "4,0,0,0,0,80,Columns:0{Name:Check;Caption:削除;Width:40;}\t1{Name:MenuId;Visible:False;AllowEditing:False;}\t"
                + "2{Name:MenuName;Caption:献立名;Width:340;AllowEditing:False;}\t3{Name:MenuDate;Caption:献立日;Width:90;AllowEditing:False;}\t";
            this.grdMenu.Location = new System.Drawing.Point(10, 40);
            this.grdMenu.Size = new System.Drawing.Size(520, 560);
            this.grdMenu.Rows.Count = 1;
            this.grdMenu.Name = "grdMenu";
            this.btnSelectAll.Location = new System.Drawing.Point(540, 40);
            this.btnSelectAll.Size = new System.Drawing.Size(90, 28);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Text = "全選択";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            this.btnUnSelectAll.Location = new System.Drawing.Point(540, 74);
            this.btnUnSelectAll.Size = new System.Drawing.Size(90, 28);
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.Text = "全解除";
            this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            this.btnDelete.Location = new System.Drawing.Point(540, 120);
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.Controls.Add(this.rdoDay);
            this.Controls.Add(this.rdoMeal);
            this.Controls.Add(this.rdoItem);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.grdMenu);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnUnSelectAll);
            this.Controls.Add(this.btnDelete);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "ItemAllDelete";
            this.Size = new System.Drawing.Size(650, 610);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdoDay;
        private System.Windows.Forms.RadioButton rdoMeal;
        private System.Windows.Forms.RadioButton rdoItem;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Button btnSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMenu;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnUnSelectAll;
        private System.Windows.Forms.Button btnDelete;
    }
}
