namespace NutritionControls.Forms
{
    partial class OneMealName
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
            this.lblDateTitle = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblMealName = new System.Windows.Forms.Label();
            this.txtMealName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblDateTitle.Location = new System.Drawing.Point(12, 12);
            this.lblDateTitle.Size = new System.Drawing.Size(70, 20);
            this.lblDateTitle.Name = "lblDateTitle";
            this.lblDateTitle.Text = "献立日";
            this.lblDate.Location = new System.Drawing.Point(88, 12);
            this.lblDate.Size = new System.Drawing.Size(200, 20);
            this.lblDate.Name = "lblDate";
            this.lblMealName.Location = new System.Drawing.Point(12, 40);
            this.lblMealName.Size = new System.Drawing.Size(70, 20);
            this.lblMealName.Name = "lblMealName";
            this.lblMealName.Text = "献立名";
            this.txtMealName.Location = new System.Drawing.Point(88, 37);
            this.txtMealName.Size = new System.Drawing.Size(280, 20);
            this.txtMealName.MaxLength = 100;
            this.txtMealName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMealName.Name = "txtMealName";
            this.btnOK.Location = new System.Drawing.Point(212, 70);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "登録";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(293, 70);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 105);
            this.Controls.Add(this.lblDateTitle);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblMealName);
            this.Controls.Add(this.txtMealName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OneMealName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "一食献立登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDateTitle;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblMealName;
        private System.Windows.Forms.TextBox txtMealName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
