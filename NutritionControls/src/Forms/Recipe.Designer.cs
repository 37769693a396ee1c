namespace NutritionControls.Forms
{
    partial class Recipe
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
            this.lblMenuName = new System.Windows.Forms.Label();
            this.lblRecipe = new System.Windows.Forms.Label();
            this.txtRecipe = new System.Windows.Forms.TextBox();
            this.lblPretreatment = new System.Windows.Forms.Label();
            this.txtPretreatment = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblMenuName.Location = new System.Drawing.Point(12, 9);
            this.lblMenuName.Size = new System.Drawing.Size(460, 20);
            this.lblMenuName.Name = "lblMenuName";
            this.lblRecipe.Location = new System.Drawing.Point(12, 34);
            this.lblRecipe.Size = new System.Drawing.Size(100, 16);
            this.lblRecipe.Name = "lblRecipe";
            this.lblRecipe.Text = "レシピ";
            this.txtRecipe.Location = new System.Drawing.Point(12, 52);
            this.txtRecipe.Size = new System.Drawing.Size(460, 120);
            this.txtRecipe.MaxLength = 1000;
            this.txtRecipe.Multiline = true;
            this.txtRecipe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecipe.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRecipe.Name = "txtRecipe";
            this.lblPretreatment.Location = new System.Drawing.Point(12, 180);
            this.lblPretreatment.Size = new System.Drawing.Size(100, 16);
            this.lblPretreatment.Name = "lblPretreatment";
            this.lblPretreatment.Text = "下処理";
            this.txtPretreatment.Location = new System.Drawing.Point(12, 198);
            this.txtPretreatment.Size = new System.Drawing.Size(460, 120);
            this.txtPretreatment.MaxLength = 1000;
            this.txtPretreatment.Multiline = true;
            this.txtPretreatment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPretreatment.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtPretreatment.Name = "txtPretreatment";
            this.btnOK.Location = new System.Drawing.Point(316, 328);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(397, 328);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 363);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.lblRecipe);
            this.Controls.Add(this.txtRecipe);
            this.Controls.Add(this.lblPretreatment);
            this.Controls.Add(this.txtPretreatment);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Recipe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レシピ・下処理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.Label lblRecipe;
        private System.Windows.Forms.TextBox txtRecipe;
        private System.Windows.Forms.Label lblPretreatment;
        private System.Windows.Forms.TextBox txtPretreatment;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
