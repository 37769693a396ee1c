namespace NutritionControls.UserControls
{
    partial class FlailSet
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
            this.grdFlail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegist = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.grdFlail.ColumnInfo = "15,0,0,0,0,72,Columns:0{Name:Index;Visible:False;}\t1{Name:Name;Caption:名称;Width:120;AllowEditing:False;}\t"
                + "2{Name:Sex;Caption:性別;Width:40;AllowEditing:False;}\t3{Name:Age;Caption:年齢;Width:70;AllowEditing:False;}\t"
                + "4{Name:ElaborationKbn;Caption:労作;Width:40;AllowEditing:False;}\t5{Name:Albumin;Caption:アルブミン;}\t"
                + "6{Name:ACholesterol;Caption:総コレステロール;}\t7{Name:AHemoglobin;Caption:ヘモグロビン;}\t8{Name:Calorie;Caption:エネルギー;}\t"
                + "9{Name:Protein;Caption:たんぱく質;}\t10{Name:Valine;Caption:バリン;}\t11{Name:Leucine;Caption:ロイシン;}\t"
                + "12{Name:Isoleucin;Caption:イソロイシン;}\t13{Name:Calcium;Caption:カルシウム;}\t14{Name:VitaminD;Caption:ビタミンD;}\t";
            this.grdFlail.Location = new System.Drawing.Point(10, 10);
            this.grdFlail.Size = new System.Drawing.Size(1020, 400);
            this.grdFlail.Rows.Count = 1;
            this.grdFlail.Name = "grdFlail";
            this.btnRegist.Location = new System.Drawing.Point(1040, 10);
            this.btnRegist.Size = new System.Drawing.Size(90, 28);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            this.Controls.Add(this.grdFlail);
            this.Controls.Add(this.btnRegist);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "FlailSet";
            this.Size = new System.Drawing.Size(1140, 420);
            this.Load += new System.EventHandler(this.FlailSet_Load);
            this.ResumeLayout(false);
        }

        private C1.Win.C1FlexGrid.C1FlexGrid grdFlail;
        private System.Windows.Forms.Button btnRegist;
    }
}
