namespace NutritionPersonalInf.UserControls
{
    partial class InfoBodyData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoBodyData));
            this.grdPersonalBodyHistory = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label11 = new System.Windows.Forms.Label();
            this.dayDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.dayDateTo = new GrapeCity.Win.Input.Interop.Date();
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonalBodyHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPersonalBodyHistory
            // 
            this.grdPersonalBodyHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdPersonalBodyHistory.AllowEditing = false;
            this.grdPersonalBodyHistory.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdPersonalBodyHistory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdPersonalBodyHistory.AutoGenerateColumns = false;
            this.grdPersonalBodyHistory.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdPersonalBodyHistory.ColumnInfo = resources.GetString("grdPersonalBodyHistory.ColumnInfo");
            this.grdPersonalBodyHistory.ExtendLastCol = true;
            this.grdPersonalBodyHistory.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdPersonalBodyHistory.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdPersonalBodyHistory.Location = new System.Drawing.Point(2, 33);
            this.grdPersonalBodyHistory.Name = "grdPersonalBodyHistory";
            this.grdPersonalBodyHistory.Rows.Count = 1;
            this.grdPersonalBodyHistory.Rows.DefaultSize = 16;
            this.grdPersonalBodyHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdPersonalBodyHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPersonalBodyHistory.Size = new System.Drawing.Size(377, 560);
            this.grdPersonalBodyHistory.StyleInfo = resources.GetString("grdPersonalBodyHistory.StyleInfo");
            this.grdPersonalBodyHistory.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(185, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "～";
            // 
            // dayDateFrom
            // 
            this.dayDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dayDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dayDateFrom.DropDownCalendar.TodayImage = null;
            this.dayDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dayDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateFrom.Location = new System.Drawing.Point(64, 3);
            this.dayDateFrom.Name = "dayDateFrom";
            this.dayDateFrom.Size = new System.Drawing.Size(112, 20);
            this.dayDateFrom.TabIndex = 0;
            this.dayDateFrom.Value = null;
            this.dayDateFrom.ValueChanged += new System.EventHandler(this.dayDateFrom_ValueChanged);
            // 
            // dayDateTo
            // 
            this.dayDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dayDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dayDateTo.DropDownCalendar.TodayImage = null;
            this.dayDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dayDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateTo.Location = new System.Drawing.Point(208, 3);
            this.dayDateTo.Name = "dayDateTo";
            this.dayDateTo.Size = new System.Drawing.Size(112, 20);
            this.dayDateTo.TabIndex = 1;
            this.dayDateTo.Value = null;
            this.dayDateTo.ValueChanged += new System.EventHandler(this.dayDateTo_ValueChanged);
            // 
            // InfoBodyData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.dayDateTo);
            this.Controls.Add(this.dayDateFrom);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.grdPersonalBodyHistory);
            this.Location = new System.Drawing.Point(0, 1);
            this.Name = "InfoBodyData";
            this.Size = new System.Drawing.Size(406, 603);
            ((System.ComponentModel.ISupportInitialize)(this.grdPersonalBodyHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public C1.Win.C1FlexGrid.C1FlexGrid grdPersonalBodyHistory;
        private System.Windows.Forms.Label label11;
        private GrapeCity.Win.Input.Interop.Date dayDateFrom;
        private GrapeCity.Win.Input.Interop.Date dayDateTo;
    }
}
