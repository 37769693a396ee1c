namespace NutritionControls.Forms
{
    partial class FoodMenuRecipe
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
            this.txtRecipe = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblMenuName.Location = new System.Drawing.Point(12, 9);
            this.lblMenuName.Size = new System.Drawing.Size(460, 20);
            this.lblMenuName.Name = "lblMenuName";
            this.txtRecipe.Location = new System.Drawing.Point(12, 34);
            this.txtRecipe.Size = new System.Drawing.Size(460, 180);
            this.txtRecipe.MaxLength = 1000;
            this.txtRecipe.Multiline = true;
            this.txtRecipe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecipe.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRecipe.Name = "txtRecipe";
            this.btnOK.Location = new System.Drawing.Point(316, 224);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "登録";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(397, 224);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 259);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.txtRecipe);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FoodMenuRecipe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レシピ登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.TextBox txtRecipe;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
