namespace NutritionPersonalInf.UserControls
{
    partial class InfoInspection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoInspection));
            this.grdInspection = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cboInspectionHistory = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdInspection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInspectionHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // grdInspection
            // 
            this.grdInspection.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdInspection.AllowEditing = false;
            this.grdInspection.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdInspection.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdInspection.AutoGenerateColumns = false;
            this.grdInspection.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdInspection.ColumnInfo = resources.GetString("grdInspection.ColumnInfo");
            this.grdInspection.ExtendLastCol = true;
            this.grdInspection.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdInspection.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdInspection.Location = new System.Drawing.Point(2, 33);
            this.grdInspection.Name = "grdInspection";
            this.grdInspection.Rows.Count = 1;
            this.grdInspection.Rows.DefaultSize = 16;
            this.grdInspection.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdInspection.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdInspection.Size = new System.Drawing.Size(397, 565);
            this.grdInspection.StyleInfo = resources.GetString("grdInspection.StyleInfo");
            this.grdInspection.TabIndex = 1;
            this.grdInspection.Click += new System.EventHandler(this.grdInspection_Click);
            // 
            // cboInspectionHistory
            // 
            this.cboInspectionHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInspectionHistory.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboInspectionHistory.Location = new System.Drawing.Point(2, 6);
            this.cboInspectionHistory.MaxDropDownItems = 20;
            this.cboInspectionHistory.Name = "cboInspectionHistory";
            this.cboInspectionHistory.Size = new System.Drawing.Size(105, 20);
            this.cboInspectionHistory.TabIndex = 0;
            this.cboInspectionHistory.UseCompatibleDrawing = true;
            this.cboInspectionHistory.Value = "";
            this.cboInspectionHistory.SelectedIndexChanged += new System.EventHandler(this.cboInspectionHistory_SelectedIndexChanged);
            // 
            // InfoInspection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.cboInspectionHistory);
            this.Controls.Add(this.grdInspection);
            this.Location = new System.Drawing.Point(0, 1);
            this.Name = "InfoInspection";
            this.Size = new System.Drawing.Size(406, 603);
            ((System.ComponentModel.ISupportInitialize)(this.grdInspection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInspectionHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GrapeCity.Win.Input.Interop.ClassicComboBox cboInspectionHistory;
        private C1.Win.C1FlexGrid.C1FlexGrid grdInspection;
    }
}
