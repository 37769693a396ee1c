namespace NutritionWeekMenu.Forms
{
    partial class WeekProdactPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekProdactPrint));
            this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.flexPreview = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.flexPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(869, 109);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(129, 27);
            this.btnPreview.TabIndex = 25;
            this.btnPreview.Text = "印刷プレビュー";
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(866, 657);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(129, 27);
            this.button1.TabIndex = 24;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(869, 367);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(129, 27);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "EXCEL出力";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(869, 37);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(129, 27);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // flexPreview
            // 
            this.flexPreview.AllowDelete = true;
            this.flexPreview.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.flexPreview.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.flexPreview.Location = new System.Drawing.Point(11, 0);
            this.flexPreview.Name = "flexPreview";
            this.flexPreview.Rows.DefaultSize = 18;
            this.flexPreview.Size = new System.Drawing.Size(843, 692);
            this.flexPreview.StyleInfo = resources.GetString("flexPreview.StyleInfo");
            this.flexPreview.TabIndex = 21;
            // 
            // WeekProdactPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 711);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.flexPreview);
            this.Name = "WeekProdactPrint";
            this.Text = "WeekProdactPrint";
            this.Load += new System.EventHandler(this.WeekProdactPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexPreview)).EndInit();
            this.ResumeLayout(false);
        }

        private GrapeCity.Win.Buttons.GcButton btnPreview;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private C1.Win.C1FlexGrid.C1FlexGrid flexPreview;
    }
}
