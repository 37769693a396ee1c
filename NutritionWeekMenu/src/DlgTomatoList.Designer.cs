namespace NutritionWeekMenu
{
    partial class DlgTomatoList
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTomatoList));
            this.grdGoal = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdGoal)).BeginInit();
            this.SuspendLayout();
            // 
            // grdGoal
            // 
            this.grdGoal.AllowEditing = false;
            this.grdGoal.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGoal.ColumnInfo = resources.GetString("grdGoal.ColumnInfo");
            this.grdGoal.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGoal.Location = new System.Drawing.Point(0, 1);
            this.grdGoal.Name = "grdGoal";
            this.grdGoal.Rows.Count = 24;
            this.grdGoal.Rows.DefaultSize = 18;
            this.grdGoal.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdGoal.Size = new System.Drawing.Size(194, 440);
            this.grdGoal.StyleInfo = resources.GetString("grdGoal.StyleInfo");
            this.grdGoal.TabIndex = 57;
            this.grdGoal.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGoal.Click += new System.EventHandler(this.grdGoal_Click);
            // 
            // DlgTomatoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 442);
            this.ControlBox = false;
            this.Controls.Add(this.grdGoal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTomatoList";
            this.Text = "DlgTomatoList";
            this.Load += new System.EventHandler(this.DlgTomatoList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdGoal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private C1.Win.C1FlexGrid.C1FlexGrid grdGoal;
    }
}
