/*
 * Shows a fixed, topmost wait window with a marquee progress bar under a public title label that
 * callers may change; it has no logic beyond layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionService.Forms
{
	public class PrintMessages : Form
	{
		private IContainer components;
		private ProgressBar progressBar1;
		public Label lblTitle;
		public PrintMessages()
		{
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.progressBar1 = new ProgressBar();
			this.lblTitle = new Label();
			base.SuspendLayout();
			this.progressBar1.BackColor = Color.FromArgb(192, 255, 255);
			this.progressBar1.Location = new Point(12, 54);
			this.progressBar1.Maximum = 10;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(372, 23);
			this.progressBar1.Style = ProgressBarStyle.Marquee;
			this.progressBar1.TabIndex = 2;
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = Color.Transparent;
			this.lblTitle.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
			this.lblTitle.ForeColor = Color.FromArgb(0, 50, 0);
			this.lblTitle.Location = new Point(28, 24);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(140, 15);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "印刷中です．．．．．";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Honeydew;
			base.ClientSize = new Size(397, 84);
			base.ControlBox = false;
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.progressBar1);
			this.Cursor = Cursors.WaitCursor;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Location = new Point(230, 150);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "PrintMessages";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			base.TopMost = true;
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
