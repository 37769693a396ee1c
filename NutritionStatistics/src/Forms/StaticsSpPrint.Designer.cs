namespace NutritionStatistics.Forms
{
    partial class StaticsSpPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticsSpPrint));
            this.Spread1 = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpread1_Sheet1 = this.Spread1.GetSheet(0);
            this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).BeginInit();
            this.SuspendLayout();
            // 
            // Spread1
            // 
            this.Spread1.AccessibleDescription = "Spread1, Sheet1, Row 0, Column 0";
            this.Spread1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.Spread1.Location = new System.Drawing.Point(4, 10);
            this.Spread1.Name = "Spread1";
            this.Spread1.Size = new System.Drawing.Size(853, 690);
            this.Spread1.TabIndex = 0;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(866, 91);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(129, 27);
            this.btnPreview.TabIndex = 19;
            this.btnPreview.Text = "印刷プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(863, 639);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 27);
            this.button1.TabIndex = 18;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(866, 349);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 27);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "EXCEL出力";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(866, 19);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(129, 27);
            this.btnPrint.TabIndex = 16;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // StaticsSpPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 721);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.Spread1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StaticsSpPrint";
            this.Text = "StaticsSpPrint";
            this.Load += new System.EventHandler(this.StaticsSpPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).EndInit();
            this.ResumeLayout(false);

        }

        private FarPoint.Win.Spread.FpSpread Spread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private GrapeCity.Win.Buttons.GcButton btnPreview;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
    }
}
