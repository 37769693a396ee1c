namespace NutritionPrint.Forms
{
    partial class FrmSpPrint
    {
        private void InitializeComponent()
        {
            this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.Spread1 = new FarPoint.Win.Spread.FpSpread();
            this.Spread1_Sheet1 = this.Spread1.GetSheet(0);
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(867, 94);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(129, 27);
            this.btnPreview.TabIndex = 23;
            this.btnPreview.Text = "印刷プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(864, 642);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 27);
            this.button1.TabIndex = 22;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(867, 352);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 27);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "EXCEL出力";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(867, 22);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(129, 27);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // Spread1
            // 
            this.Spread1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.Spread1.Location = new System.Drawing.Point(4, 10);
            this.Spread1.Name = "Spread1";
            this.Spread1.Size = new System.Drawing.Size(853, 690);
            this.Spread1.TabIndex = 24;
            // 
            // FrmSpPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 721);
            this.Controls.Add(this.Spread1);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpPrint";
            this.Text = "FrmSpPrint";
            ((System.ComponentModel.ISupportInitialize)(this.Spread1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
