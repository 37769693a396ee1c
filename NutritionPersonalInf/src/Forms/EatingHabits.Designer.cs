namespace NutritionPersonalInf.Forms
{
    partial class EatingHabits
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EatingHabits));
            this.grdQuestion = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHistoryData = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // grdQuestion
            // 
            this.grdQuestion.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdQuestion.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdQuestion.AutoGenerateColumns = false;
            this.grdQuestion.AutoResize = false;
            this.grdQuestion.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdQuestion.ColumnInfo = resources.GetString("grdQuestion.ColumnInfo");
            this.grdQuestion.ExtendLastCol = true;
            this.grdQuestion.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdQuestion.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdQuestion.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdQuestion.Location = new System.Drawing.Point(7, 36);
            this.grdQuestion.Name = "grdQuestion";
            this.grdQuestion.Rows.Count = 1;
            this.grdQuestion.Rows.DefaultSize = 17;
            this.grdQuestion.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdQuestion.Size = new System.Drawing.Size(1051, 535);
            this.grdQuestion.StyleInfo = resources.GetString("grdQuestion.StyleInfo");
            this.grdQuestion.TabIndex = 0;
            this.grdQuestion.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdQuestion_BeforeSelChange);
            // 
            // btnRegistration
            // 
            this.btnRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnRegistration.Location = new System.Drawing.Point(869, 579);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(83, 27);
            this.btnRegistration.TabIndex = 1;
            this.btnRegistration.Text = "登録";
            this.btnRegistration.UseVisualStyleBackColor = false;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(958, 579);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblHistoryData
            // 
            this.lblHistoryData.AutoSize = true;
            this.lblHistoryData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHistoryData.Location = new System.Drawing.Point(12, 9);
            this.lblHistoryData.Name = "lblHistoryData";
            this.lblHistoryData.Size = new System.Drawing.Size(335, 13);
            this.lblHistoryData.TabIndex = 295;
            this.lblHistoryData.Text = "\u3000指導日：ｙｙｙｙ年mm月dd日\u3000患者様（性別：年齢）\u3000主病名\u3000";
            // 
            // EatingHabits
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(1062, 616);
            this.Controls.Add(this.lblHistoryData);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdQuestion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EatingHabits";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "食習慣調査";
            this.Load += new System.EventHandler(this.EatingHabits_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EatingHabits_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdQuestion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnRegistration;
        private System.Windows.Forms.Button btnClose;
        private C1.Win.C1FlexGrid.C1FlexGrid grdQuestion;
        private System.Windows.Forms.Label lblHistoryData;
    }
}
