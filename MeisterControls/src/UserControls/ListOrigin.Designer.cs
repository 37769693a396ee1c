namespace MeisterControls.UserControls
{
    partial class ListOrigin
    {
        private System.ComponentModel.IContainer components = null;

        private C1.Win.C1FlexGrid.C1FlexGrid grdOrigin;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOrigin));
            this.grdOrigin = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrigin)).BeginInit();
            this.SuspendLayout();
            // 
            // grdOrigin
            // 
            this.grdOrigin.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.grdOrigin.ColumnInfo = "2,0,0,0,0,80,Columns:0{Width:120;Name:\"OriginName\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t1{Name:\"FoodName\";Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.grdOrigin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrigin.ExtendLastCol = true;
            this.grdOrigin.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.grdOrigin.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdOrigin.Location = new System.Drawing.Point(0, 0);
            this.grdOrigin.Name = "grdOrigin";
            this.grdOrigin.Rows.Count = 32;
            this.grdOrigin.Rows.DefaultSize = 16;
            this.grdOrigin.Rows.Fixed = 0;
            this.grdOrigin.Rows.MinSize = 20;
            this.grdOrigin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdOrigin.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.grdOrigin.Size = new System.Drawing.Size(334, 640);
            this.grdOrigin.TabIndex = 1;
            // 
            // ListOrigin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grdOrigin);
            this.Name = "ListOrigin";
            this.Size = new System.Drawing.Size(334, 640);
            this.Load += new System.EventHandler(this.ListOrigin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrigin)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
