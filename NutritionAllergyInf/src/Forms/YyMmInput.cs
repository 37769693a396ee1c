using System;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionAllergyInf.Forms
{
    /// <summary>
    /// 対象年月入力画面: asks for the year and month of the weekly menu print. OK closes it with
    /// DialogResult.OK; Date holds the chosen month (its year and month are what the callers use).
    /// </summary>
    public class YyMmInput : Form
    {
        private NumericUpDown numYear;
        private NumericUpDown numMonth;
        private Label lblDate;
        private Label lblYear;
        private Label lblMonth;
        private Button btnOk;
        private Button btnCancel;

        public YyMmInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 対象年月
        /// </summary>
        public DateTime Date
        {
            get { return new DateTime((int)numYear.Value, (int)numMonth.Value, 1); }
            set
            {
                numYear.Value = value.Year;
                numMonth.Value = value.Month;
            }
        }

        private void InitializeComponent()
        {
            this.lblDate = new Label();
            this.numYear = new NumericUpDown();
            this.numMonth = new NumericUpDown();
            this.lblYear = new Label();
            this.lblMonth = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.Location = new Point(16, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(70, 20);
            this.lblDate.Text = "対象年月";
            this.lblDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numYear
            // 
            this.numYear.Location = new Point(92, 22);
            this.numYear.Maximum = 9998;
            this.numYear.Minimum = 1901;
            this.numYear.Name = "numYear";
            this.numYear.Size = new Size(60, 19);
            this.numYear.TabIndex = 0;
            this.numYear.Value = 2000;
            // 
            // lblYear
            // 
            this.lblYear.Location = new Point(154, 22);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new Size(16, 20);
            this.lblYear.Text = "年";
            this.lblYear.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numMonth
            // 
            this.numMonth.Location = new Point(172, 22);
            this.numMonth.Maximum = 12;
            this.numMonth.Minimum = 1;
            this.numMonth.Name = "numMonth";
            this.numMonth.Size = new Size(40, 19);
            this.numMonth.TabIndex = 1;
            this.numMonth.Value = 1;
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new Point(214, 22);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new Size(20, 20);
            this.lblMonth.Text = "月";
            this.lblMonth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(40, 60);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(130, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            // 
            // YyMmInput
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.Honeydew;
            this.ClientSize = new Size(250, 100);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.numYear);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.numMonth);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YyMmInput";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "対象年月";
            this.ResumeLayout(false);
        }
    }
}
