namespace MeisterManagement.UserControls
{
    partial class ProductPrint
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
            this.selectProduct1 = new MeisterControls.UserControls.ProductSelect();
            this.btnPreview4 = new GrapeCity.Win.Buttons.GcButton();
            this.btnPreview3 = new GrapeCity.Win.Buttons.GcButton();
            this.btnPreview2 = new GrapeCity.Win.Buttons.GcButton();
            this.btnPreview1 = new GrapeCity.Win.Buttons.GcButton();
            this.c1XLBook1 = new C1.C1Excel.C1XLBook();
            this.SuspendLayout();
            // 
            // selectProduct1
            // 
            this.selectProduct1.BackColor = System.Drawing.Color.Transparent;
            this.selectProduct1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.selectProduct1.Location = new System.Drawing.Point(1, 1);
            this.selectProduct1.Name = "selectProduct1";
            this.selectProduct1.Size = new System.Drawing.Size(1220, 643);
            this.selectProduct1.TabIndex = 104;
            // 
            // btnPreview4
            // 
            this.btnPreview4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.btnPreview4.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnPreview4.Location = new System.Drawing.Point(188, 602);
            this.btnPreview4.Name = "btnPreview4";
            this.btnPreview4.Padding = new System.Windows.Forms.Padding(3);
            this.btnPreview4.Size = new System.Drawing.Size(154, 27);
            this.btnPreview4.TabIndex = 114;
            this.btnPreview4.TabStop = false;
            this.btnPreview4.Text = "製品栄養一覧";
            this.btnPreview4.UseVisualStyleBackColor = false;
            this.btnPreview4.Click += new System.EventHandler(this.btnPreview4_Click);
            // 
            // btnPreview3
            // 
            this.btnPreview3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.btnPreview3.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnPreview3.Location = new System.Drawing.Point(13, 602);
            this.btnPreview3.Name = "btnPreview3";
            this.btnPreview3.Padding = new System.Windows.Forms.Padding(3);
            this.btnPreview3.Size = new System.Drawing.Size(154, 27);
            this.btnPreview3.TabIndex = 113;
            this.btnPreview3.TabStop = false;
            this.btnPreview3.Text = "製品原材料一覧";
            this.btnPreview3.UseVisualStyleBackColor = false;
            this.btnPreview3.Click += new System.EventHandler(this.btnPreview3_Click);
            // 
            // btnPreview2
            // 
            this.btnPreview2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.btnPreview2.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnPreview2.Location = new System.Drawing.Point(188, 569);
            this.btnPreview2.Name = "btnPreview2";
            this.btnPreview2.Padding = new System.Windows.Forms.Padding(3);
            this.btnPreview2.Size = new System.Drawing.Size(154, 27);
            this.btnPreview2.TabIndex = 112;
            this.btnPreview2.TabStop = false;
            this.btnPreview2.Text = "製品詳細";
            this.btnPreview2.UseVisualStyleBackColor = false;
            this.btnPreview2.Click += new System.EventHandler(this.btnPreview2_Click);
            // 
            // btnPreview1
            // 
            this.btnPreview1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.btnPreview1.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnPreview1.Location = new System.Drawing.Point(13, 569);
            this.btnPreview1.Name = "btnPreview1";
            this.btnPreview1.Padding = new System.Windows.Forms.Padding(3);
            this.btnPreview1.Size = new System.Drawing.Size(154, 27);
            this.btnPreview1.TabIndex = 111;
            this.btnPreview1.TabStop = false;
            this.btnPreview1.Text = "製品一覧";
            this.btnPreview1.UseVisualStyleBackColor = false;
            this.btnPreview1.Click += new System.EventHandler(this.btnPreview1_Click);
            // 
            // ProductPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnPreview4);
            this.Controls.Add(this.btnPreview3);
            this.Controls.Add(this.btnPreview2);
            this.Controls.Add(this.btnPreview1);
            this.Controls.Add(this.selectProduct1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ProductPrint";
            this.Size = new System.Drawing.Size(1220, 649);
            this.ResumeLayout(false);

        }

        private MeisterControls.UserControls.ProductSelect selectProduct1;
        private GrapeCity.Win.Buttons.GcButton btnPreview4;
        private GrapeCity.Win.Buttons.GcButton btnPreview3;
        private GrapeCity.Win.Buttons.GcButton btnPreview2;
        private GrapeCity.Win.Buttons.GcButton btnPreview1;
        private C1.C1Excel.C1XLBook c1XLBook1;
    }
}
