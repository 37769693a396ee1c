namespace NutritionControls.UserControls
{
    partial class ItemKindSet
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
            this.lblSFoodKind = new System.Windows.Forms.Label();
            this.cboSFoodKind = new System.Windows.Forms.ComboBox();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grdItem = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblFoodKind = new System.Windows.Forms.Label();
            this.cboFoodKind = new System.Windows.Forms.ComboBox();
            this.btnRegist = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblSFoodKind.Location = new System.Drawing.Point(10, 13);
            this.lblSFoodKind.Size = new System.Drawing.Size(40, 18);
            this.lblSFoodKind.Name = "lblSFoodKind";
            this.lblSFoodKind.Text = "食種";
            this.cboSFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSFoodKind.Location = new System.Drawing.Point(52, 10);
            this.cboSFoodKind.Size = new System.Drawing.Size(140, 21);
            this.cboSFoodKind.Name = "cboSFoodKind";
            this.lblMenuName.Location = new System.Drawing.Point(200, 13);
            this.lblMenuName.Size = new System.Drawing.Size(50, 18);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Text = "献立名";
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(252, 10);
            this.txtMenuName.Size = new System.Drawing.Size(160, 20);
            this.txtMenuName.Name = "txtMenuName";
            this.btnSearch.Location = new System.Drawing.Point(420, 7);
            this.btnSearch.Size = new System.Drawing.Size(70, 26);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "検索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.grdItem.ColumnInfo = "4,0,0,0,0,80,Columns:0{Name:Check;Caption:選択;Width:40;}\t1{Name:MenuId;Visible:False;AllowEditing:False;}\t"
                + "2{Name:MenuName;Caption:献立名;Width:320;AllowEditing:False;}\t3{Name:FoodKindName;Caption:食種;Width:120;AllowEditing:False;}\t";
            this.grdItem.Location = new System.Drawing.Point(10, 40);
            this.grdItem.Size = new System.Drawing.Size(520, 560);
            this.grdItem.Rows.Count = 1;
            this.grdItem.Name = "grdItem";
            this.lblFoodKind.Location = new System.Drawing.Point(540, 44);
            this.lblFoodKind.Size = new System.Drawing.Size(120, 18);
            this.lblFoodKind.Name = "lblFoodKind";
            this.lblFoodKind.Text = "変更後の食種";
            this.cboFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind.Location = new System.Drawing.Point(540, 64);
            this.cboFoodKind.Size = new System.Drawing.Size(140, 21);
            this.cboFoodKind.Name = "cboFoodKind";
            this.btnRegist.Location = new System.Drawing.Point(540, 94);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.Controls.Add(this.lblSFoodKind);
            this.Controls.Add(this.cboSFoodKind);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.grdItem);
            this.Controls.Add(this.lblFoodKind);
            this.Controls.Add(this.cboFoodKind);
            this.Controls.Add(this.btnRegist);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "ItemKindSet";
            this.Size = new System.Drawing.Size(700, 610);
            this.Load += new System.EventHandler(this.ItemKindSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSFoodKind;
        private System.Windows.Forms.ComboBox cboSFoodKind;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Button btnSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid grdItem;
        private System.Windows.Forms.Label lblFoodKind;
        private System.Windows.Forms.ComboBox cboFoodKind;
        private System.Windows.Forms.Button btnRegist;
    }
}
