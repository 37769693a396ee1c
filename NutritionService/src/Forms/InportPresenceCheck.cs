/*
 * Shows a fixed dialog with no close box that reports an item already exists. The caller can
 * change the text through MsgFormat and read InportKbn after the dialog closes. Each button stores
 * its code and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionService.Forms
{
	public class InportPresenceCheck : Form
	{
		private IContainer components;
		private Button btnAllPass;
		private Button btnPass;
		private Button btnAllOverwrite;
		private Button btnOverwrite;
		private Label lblMsg;
		/// <summary>
		/// Choice code: 1 from btnOverwrite, 2 from btnAllOverwrite, 0 from btnPass, -1 from
		/// btnAllPass.
		/// </summary>
		private int inportKbn = 1;
		public string MsgFormat
		{
			get
			{
				return this.lblMsg.Text;
			}
			set
			{
				this.lblMsg.Text = value;
			}
		}
		public int InportKbn
		{
			get
			{
				return this.inportKbn;
			}
		}
		public InportPresenceCheck()
		{
			this.InitializeComponent();
		}
		private void btnOverwrite_Click(object sender, EventArgs e)
		{
			this.inportKbn = 1;
			base.Close();
		}
		private void btnAllOverwrite_Click(object sender, EventArgs e)
		{
			this.inportKbn = 2;
			base.Close();
		}
		private void btnPass_Click(object sender, EventArgs e)
		{
			this.inportKbn = 0;
			base.Close();
		}
		private void btnAllPass_Click(object sender, EventArgs e)
		{
			this.inportKbn = -1;
			base.Close();
		}
		private void InportPresenceCheck_Load(object sender, EventArgs e)
		{
			// Reset on every load so a reused instance starts at 1 instead of the previous answer.
			this.inportKbn = 1;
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
			this.btnAllPass = new Button();
			this.btnPass = new Button();
			this.btnAllOverwrite = new Button();
			this.btnOverwrite = new Button();
			this.lblMsg = new Label();
			base.SuspendLayout();
			this.btnAllPass.BackColor = Color.FromArgb(214, 160, 25);
			this.btnAllPass.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.btnAllPass.Location = new Point(341, 144);
			this.btnAllPass.Name = "btnAllPass";
			this.btnAllPass.Size = new Size(111, 25);
			this.btnAllPass.TabIndex = 23;
			this.btnAllPass.Text = "全て上書きしない";
			this.btnAllPass.UseVisualStyleBackColor = false;
			this.btnAllPass.Click += new EventHandler(this.btnAllPass_Click);
			this.btnPass.BackColor = Color.FromArgb(214, 160, 25);
			this.btnPass.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.btnPass.Location = new Point(248, 144);
			this.btnPass.Name = "btnPass";
			this.btnPass.Size = new Size(93, 25);
			this.btnPass.TabIndex = 22;
			this.btnPass.Text = "上書きしない";
			this.btnPass.UseVisualStyleBackColor = false;
			this.btnPass.Click += new EventHandler(this.btnPass_Click);
			this.btnAllOverwrite.BackColor = Color.FromArgb(214, 160, 25);
			this.btnAllOverwrite.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.btnAllOverwrite.Location = new Point(151, 144);
			this.btnAllOverwrite.Name = "btnAllOverwrite";
			this.btnAllOverwrite.Size = new Size(81, 25);
			this.btnAllOverwrite.TabIndex = 21;
			this.btnAllOverwrite.Text = "全て上書き";
			this.btnAllOverwrite.UseVisualStyleBackColor = false;
			this.btnAllOverwrite.Click += new EventHandler(this.btnAllOverwrite_Click);
			this.btnOverwrite.BackColor = Color.FromArgb(214, 160, 25);
			this.btnOverwrite.Font = new Font("ＭＳ Ｐゴシック", 9.75f);
			this.btnOverwrite.Location = new Point(70, 144);
			this.btnOverwrite.Name = "btnOverwrite";
			this.btnOverwrite.Size = new Size(81, 25);
			this.btnOverwrite.TabIndex = 20;
			this.btnOverwrite.Text = "上書き";
			this.btnOverwrite.UseVisualStyleBackColor = false;
			this.btnOverwrite.Click += new EventHandler(this.btnOverwrite_Click);
			this.lblMsg.Font = new Font("ＭＳ Ｐゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.lblMsg.Location = new Point(8, 26);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new Size(506, 79);
			this.lblMsg.TabIndex = 24;
			this.lblMsg.Text = "既に存在します。";
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(253, 218, 62);
			base.ClientSize = new Size(533, 176);
			base.ControlBox = false;
			base.Controls.Add(this.btnAllPass);
			base.Controls.Add(this.btnPass);
			base.Controls.Add(this.btnAllOverwrite);
			base.Controls.Add(this.btnOverwrite);
			base.Controls.Add(this.lblMsg);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "InportPresenceCheck";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += new EventHandler(this.InportPresenceCheck_Load);
			base.ResumeLayout(false);
		}
	}
}
