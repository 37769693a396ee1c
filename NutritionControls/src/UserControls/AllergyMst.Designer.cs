namespace NutritionControls.UserControls
{
    partial class AllergyMst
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.grdAllergyMst = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Size = new System.Drawing.Size(500, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "施設で登録するアレルギーの名称と略称";
            this.grdAllergyMst.ColumnInfo = "6,0,0,0,0,80,Columns:0{Name:AllergyCategory;}\t1{Name:AllergyName;}\t2{Name:ShortName;}\t3{Name:Check;}\t4{Name:Sort;}\t5{Name:SortFG;Visible:False;}\t";
            this.grdAllergyMst.Location = new System.Drawing.Point(10, 32);
            this.grdAllergyMst.Size = new System.Drawing.Size(518, 560);
            this.grdAllergyMst.Rows.Count = 1;
            this.grdAllergyMst.Name = "grdAllergyMst";
            this.grdAllergyMst.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdAllergyMst_AfterEdit);
            this.btnRegist.Location = new System.Drawing.Point(540, 32);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.btnDelete.Location = new System.Drawing.Point(540, 66);
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "行削除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCancel.Location = new System.Drawing.Point(540, 100);
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "元に戻す";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grdAllergyMst);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "AllergyMst";
            this.Size = new System.Drawing.Size(650, 600);
            this.Load += new System.EventHandler(this.AllergyMst_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private C1.Win.C1FlexGrid.C1FlexGrid grdAllergyMst;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
    }
}
