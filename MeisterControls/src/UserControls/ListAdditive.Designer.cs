namespace MeisterControls.UserControls
{
    partial class ListAdditive
    {
        private System.ComponentModel.IContainer components = null;

        private C1.Win.C1FlexGrid.C1FlexGrid grdAdditive;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListAdditive));
            this.grdAdditive = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdditive)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAdditive
            // 
            this.grdAdditive.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grdAdditive.ColumnInfo = "2,0,0,0,0,80,Columns:0{Width:180;Name:\"FoodName\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t1{Name:\"FoodDisp\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.grdAdditive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAdditive.ExtendLastCol = true;
            this.grdAdditive.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.grdAdditive.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdAdditive.Location = new System.Drawing.Point(0, 0);
            this.grdAdditive.Name = "grdAdditive";
            this.grdAdditive.Rows.Count = 32;
            this.grdAdditive.Rows.DefaultSize = 16;
            this.grdAdditive.Rows.Fixed = 0;
            this.grdAdditive.Rows.MinSize = 20;
            this.grdAdditive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdAdditive.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.grdAdditive.Size = new System.Drawing.Size(334, 640);
            this.grdAdditive.TabIndex = 2;
            // 
            // ListAdditive
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grdAdditive);
            this.Name = "ListAdditive";
            this.Size = new System.Drawing.Size(334, 640);
            this.Load += new System.EventHandler(this.ListAdditive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdditive)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
