#pragma warning disable CS1591
namespace MeisterManagement.Forms
{
    partial class ProductPreview
    {
        private GrapeCity.Win.Containers.GcTableLayoutContainer gcTableLayoutContainer1;
        private GrapeCity.Win.Containers.TableColumn tableColumn1;
        private GrapeCity.Win.Containers.TableRow tableRow2;
        private C1.Win.C1FlexGrid.C1FlexGrid flexPreview;
        private GrapeCity.Win.Containers.GcContainer containerPreview;
        private GrapeCity.Win.Containers.TableColumn tableColumn2;
        private GrapeCity.Win.Containers.GcContainer gcContainer1;
        private GrapeCity.Win.Buttons.GcButton btnPrint;
        private GrapeCity.Win.Buttons.GcButton btnExcel;
        private GrapeCity.Win.Buttons.GcButton btnPreview;
        private GrapeCity.Win.Buttons.GcButton btnClose;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
        private GrapeCity.Win.Buttons.GcButton btnCsv;
        private GrapeCity.Win.Components.GcMouse gcMouse1;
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
            this.components = new System.ComponentModel.Container();
            GrapeCity.Win.Containers.Border border1 = new GrapeCity.Win.Containers.Border();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductPreview));
            this.gcTableLayoutContainer1 = new GrapeCity.Win.Containers.GcTableLayoutContainer();
            this.tableColumn1 = new GrapeCity.Win.Containers.TableColumn();
            this.tableColumn2 = new GrapeCity.Win.Containers.TableColumn();
            this.tableRow2 = new GrapeCity.Win.Containers.TableRow();
            this.gcContainer1 = new GrapeCity.Win.Containers.GcContainer();
            this.btnCsv = new GrapeCity.Win.Buttons.GcButton();
            this.btnClose = new GrapeCity.Win.Buttons.GcButton();
            this.btnExcel = new GrapeCity.Win.Buttons.GcButton();
            this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
            this.btnPrint = new GrapeCity.Win.Buttons.GcButton();
            this.containerPreview = new GrapeCity.Win.Containers.GcContainer();
            this.flexPreview = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.gcMouse1 = new GrapeCity.Win.Components.GcMouse(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcTableLayoutContainer1)).BeginInit();
            this.gcTableLayoutContainer1.SuspendLayout();
            this.gcContainer1.SuspendLayout();
            this.containerPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // gcTableLayoutContainer1
            // 
            this.gcTableLayoutContainer1.Columns.AddRange(new GrapeCity.Win.Containers.TableColumn[] {
            this.tableColumn1,
            this.tableColumn2});
            this.gcTableLayoutContainer1.Rows.AddRange(new GrapeCity.Win.Containers.TableRow[] {
            this.tableRow2});
            this.gcTableLayoutContainer1.CellInfos.AddRange(new GrapeCity.Win.Containers.CellInfo[] {
            new GrapeCity.Win.Containers.CellInfo(new GrapeCity.Win.Containers.CellPosition(0, 0), System.Drawing.Color.Empty, border1, ((GrapeCity.Win.Common.PatternEffect)(null)), ((GrapeCity.Win.Common.GradientEffect)(null)), ((System.Drawing.Image)(null)), System.Windows.Forms.ImageLayout.Tile, new GrapeCity.Win.Common.Bevel(System.Drawing.Color.Empty, 0, 0, 0))});
            this.gcTableLayoutContainer1.Controls.Add(this.gcContainer1, 1, 0);
            this.gcTableLayoutContainer1.Controls.Add(this.containerPreview, 0, 0);
            this.gcTableLayoutContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTableLayoutContainer1.Location = new System.Drawing.Point(0, 0);
            this.gcTableLayoutContainer1.Name = "gcTableLayoutContainer1";
            this.gcTableLayoutContainer1.Size = new System.Drawing.Size(1071, 556);
            this.gcTableLayoutContainer1.TabIndex = 2;
            // 
            // tableColumn1
            // 
            this.tableColumn1.Width = 100F;
            // 
            // tableColumn2
            // 
            this.tableColumn2.SizeType = System.Windows.Forms.SizeType.Absolute;
            this.tableColumn2.Width = 200F;
            // 
            // tableRow2
            // 
            this.tableRow2.Height = 100F;
            // 
            // gcContainer1
            // 
            this.gcContainer1.BackColor = System.Drawing.Color.White;
            this.gcContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gcContainer1.Controls.Add(this.btnCsv);
            this.gcContainer1.Controls.Add(this.btnClose);
            this.gcContainer1.Controls.Add(this.btnExcel);
            this.gcContainer1.Controls.Add(this.btnPreview);
            this.gcContainer1.Controls.Add(this.btnPrint);
            this.gcContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcContainer1.Location = new System.Drawing.Point(872, 5);
            this.gcContainer1.Name = "gcContainer1";
            this.gcContainer1.Size = new System.Drawing.Size(194, 546);
            this.gcContainer1.TabIndex = 5;
            // 
            // btnCsv
            // 
            this.btnCsv.Location = new System.Drawing.Point(24, 231);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(142, 27);
            this.btnCsv.TabIndex = 4;
            this.btnCsv.Text = "CSV出力";
            this.btnCsv.UseVisualStyleBackColor = true;
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(24, 485);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(142, 27);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(23, 180);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(142, 27);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "EXCEL出力";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(24, 81);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(142, 27);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "印刷プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(24, 29);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(142, 27);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // containerPreview
            // 
            this.containerPreview.AutoScroll = true;
            this.containerPreview.BackColor = System.Drawing.Color.White;
            this.containerPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.containerPreview.Controls.Add(this.flexPreview);
            this.containerPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPreview.Location = new System.Drawing.Point(5, 5);
            this.containerPreview.Name = "containerPreview";
            this.containerPreview.Size = new System.Drawing.Size(861, 546);
            this.containerPreview.TabIndex = 4;
            // 
            // flexPreview
            // 
            this.flexPreview.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.flexPreview.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.flexPreview.Location = new System.Drawing.Point(12, 12);
            this.flexPreview.Name = "flexPreview";
            this.flexPreview.Rows.DefaultSize = 18;
            this.flexPreview.Size = new System.Drawing.Size(467, 180);
            this.flexPreview.StyleInfo = resources.GetString("flexPreview.StyleInfo");
            this.flexPreview.TabIndex = 4;
            this.flexPreview.BeforePageBreak += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexPreview_BeforePageBreak);
            // 
            // gcMouse1
            // 
            this.gcMouse1.MouseWheelTarget = GrapeCity.Win.Components.MouseWheelTarget.SpecifiedControl;
            this.gcMouse1.MouseWheelTargetControl = this.containerPreview;
            this.gcMouse1.TargetForm = this;
            // 
            // ProductPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 556);
            this.Controls.Add(this.gcTableLayoutContainer1);
            this.MinimizeBox = false;
            this.Name = "ProductPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ProductPreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTableLayoutContainer1)).EndInit();
            this.gcTableLayoutContainer1.ResumeLayout(false);
            this.gcContainer1.ResumeLayout(false);
            this.containerPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore CS1591
