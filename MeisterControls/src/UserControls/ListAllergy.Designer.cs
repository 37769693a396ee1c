namespace MeisterControls.UserControls
{
    partial class ListAllergy
    {
        private System.ComponentModel.IContainer components = null;

        private C1.Win.C1FlexGrid.C1FlexGrid grdAllergy;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListAllergy));
            this.grdAllergy = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllergy)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAllergy
            // 
            this.grdAllergy.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grdAllergy.ColumnInfo = "2,0,0,0,0,80,Columns:0{Width:120;Name:\"AllergyName\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t1{Name:\"FoodName\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.grdAllergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAllergy.ExtendLastCol = true;
            this.grdAllergy.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.grdAllergy.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdAllergy.Location = new System.Drawing.Point(0, 0);
            this.grdAllergy.Name = "grdAllergy";
            this.grdAllergy.Rows.Count = 32;
            this.grdAllergy.Rows.DefaultSize = 16;
            this.grdAllergy.Rows.Fixed = 0;
            this.grdAllergy.Rows.MinSize = 20;
            this.grdAllergy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdAllergy.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.grdAllergy.Size = new System.Drawing.Size(334, 640);
            this.grdAllergy.TabIndex = 1;
            // 
            // Allergy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grdAllergy);
            this.Name = "Allergy";
            this.Size = new System.Drawing.Size(334, 640);
            this.Load += new System.EventHandler(this.Allergy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAllergy)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
