namespace NutritionPersonalInf.UserControls
{
    partial class infoFoodEnough
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(infoFoodEnough));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdSnack = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.c1Chart = new C1.Win.C1Chart.C1Chart();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSnack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.grdSnack);
            this.panel1.Controls.Add(this.c1Chart);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 537);
            this.panel1.TabIndex = 20;
            // 
            // grdSnack
            // 
            this.grdSnack.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdSnack.AllowEditing = false;
            this.grdSnack.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdSnack.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdSnack.AutoGenerateColumns = false;
            this.grdSnack.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdSnack.ColumnInfo = resources.GetString("grdSnack.ColumnInfo");
            this.grdSnack.ExtendLastCol = true;
            this.grdSnack.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdSnack.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdSnack.Location = new System.Drawing.Point(95, 351);
            this.grdSnack.Name = "grdSnack";
            this.grdSnack.Rows.Count = 5;
            this.grdSnack.Rows.DefaultSize = 16;
            this.grdSnack.Rows.Fixed = 0;
            this.grdSnack.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdSnack.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdSnack.Size = new System.Drawing.Size(201, 127);
            this.grdSnack.StyleInfo = resources.GetString("grdSnack.StyleInfo");
            this.grdSnack.TabIndex = 22;
            // 
            // c1Chart
            // 
            this.c1Chart.BackColor = System.Drawing.Color.PaleTurquoise;
            this.c1Chart.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.c1Chart.ForeColor = System.Drawing.Color.Black;
            this.c1Chart.Location = new System.Drawing.Point(13, 19);
            this.c1Chart.Name = "c1Chart";
            this.c1Chart.PropBag = resources.GetString("c1Chart.PropBag");
            this.c1Chart.Size = new System.Drawing.Size(374, 311);
            this.c1Chart.TabIndex = 20;
            // 
            // infoFoodEnough
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.panel1);
            this.Location = new System.Drawing.Point(0, 1);
            this.Name = "infoFoodEnough";
            this.Size = new System.Drawing.Size(406, 543);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSnack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Chart.C1Chart c1Chart;
        public C1.Win.C1FlexGrid.C1FlexGrid grdSnack;
    }
}
