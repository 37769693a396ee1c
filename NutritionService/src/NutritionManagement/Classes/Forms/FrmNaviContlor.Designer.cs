namespace NutritionManagement.Classes.Forms
{
    partial class FrmNaviContlor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNaviContlor));
            this.chkNext = new System.Windows.Forms.CheckBox();
            this.grdNaviCtl = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.cobItemKbn = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdNaviCtl)).BeginInit();
            this.SuspendLayout();
            // 
            // chkNext
            // 
            this.chkNext.AutoSize = true;
            this.chkNext.Location = new System.Drawing.Point(8, 7);
            this.chkNext.Name = "chkNext";
            this.chkNext.Size = new System.Drawing.Size(184, 16);
            this.chkNext.TabIndex = 4;
            this.chkNext.Text = "次回起動時に画面を表示しない";
            this.chkNext.UseVisualStyleBackColor = true;
            this.chkNext.CheckedChanged += new System.EventHandler(this.chkNext_CheckedChanged);
            // 
            // grdNaviCtl
            // 
            this.grdNaviCtl.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdNaviCtl.AllowEditing = false;
            this.grdNaviCtl.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdNaviCtl.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdNaviCtl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.grdNaviCtl.AutoResize = false;
            this.grdNaviCtl.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdNaviCtl.ColumnInfo = "2,2,0,0,0,75,Columns:0{Width:30;AllowDragging:False;AllowEditing:False;Style:\"Bac" +
                "kColor:MenuHighlight;TextAlign:CenterCenter;\";StyleFixed:\"TextAlign:CenterCente" +
                "r;\";}\t1{Width:240;}\t";
            this.grdNaviCtl.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.grdNaviCtl.Location = new System.Drawing.Point(7, 109);
            this.grdNaviCtl.Name = "grdNaviCtl";
            this.grdNaviCtl.Rows.DefaultSize = 15;
            this.grdNaviCtl.Rows.Fixed = 0;
            this.grdNaviCtl.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdNaviCtl.Size = new System.Drawing.Size(272, 564);
            this.grdNaviCtl.StyleInfo = resources.GetString("grdNaviCtl.StyleInfo");
            this.grdNaviCtl.TabIndex = 102;
            this.grdNaviCtl.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdNaviCtl_MouseEnterCell);
            this.grdNaviCtl.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdNaviCtl_MouseLeaveCell);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(4, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 36);
            this.label1.TabIndex = 103;
            this.label1.Text = "この画面の基本操作を説明します。\r\nプルダウンから項目を選択し、下に表示される番号に\r\nマウスをもってくると、画" +
    "面上に説明が表示されます。\r\n";
            // 
            // cobItemKbn
            // 
            this.cobItemKbn.FormattingEnabled = true;
            this.cobItemKbn.Location = new System.Drawing.Point(6, 77);
            this.cobItemKbn.Name = "cobItemKbn";
            this.cobItemKbn.Size = new System.Drawing.Size(275, 20);
            this.cobItemKbn.TabIndex = 104;
            this.cobItemKbn.SelectedIndexChanged += new System.EventHandler(this.cobItemKbn_SelectedIndexChanged);
            // 
            // FrmNaviContlor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 679);
            this.Controls.Add(this.cobItemKbn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdNaviCtl);
            this.Controls.Add(this.chkNext);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNaviContlor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "NAVI SYSTEM";
            this.Load += new System.EventHandler(this.FrmNaviContlor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdNaviCtl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.CheckBox chkNext;
        private C1.Win.C1FlexGrid.C1FlexGrid grdNaviCtl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cobItemKbn;
    }
}
