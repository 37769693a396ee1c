namespace NutritionControls.Forms
{
    partial class FoodMenuItem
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
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.lblFoodKind = new System.Windows.Forms.Label();
            this.cboFoodKind = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblMenuName.Location = new System.Drawing.Point(12, 15);
            this.lblMenuName.Size = new System.Drawing.Size(70, 20);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Text = "献立名";
            this.txtMenuName.Location = new System.Drawing.Point(88, 12);
            this.txtMenuName.Size = new System.Drawing.Size(280, 20);
            this.txtMenuName.MaxLength = 100;
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Name = "txtMenuName";
            this.lblFurigana.Location = new System.Drawing.Point(12, 43);
            this.lblFurigana.Size = new System.Drawing.Size(70, 20);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Text = "ふりがな";
            this.txtFurigana.Location = new System.Drawing.Point(88, 40);
            this.txtFurigana.Size = new System.Drawing.Size(280, 20);
            this.txtFurigana.MaxLength = 100;
            this.txtFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFurigana.Name = "txtFurigana";
            this.lblFoodKind.Location = new System.Drawing.Point(12, 71);
            this.lblFoodKind.Size = new System.Drawing.Size(70, 20);
            this.lblFoodKind.Name = "lblFoodKind";
            this.lblFoodKind.Text = "食種";
            this.cboFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind.Location = new System.Drawing.Point(88, 68);
            this.cboFoodKind.Size = new System.Drawing.Size(160, 21);
            this.cboFoodKind.Name = "cboFoodKind";
            this.btnOK.Location = new System.Drawing.Point(212, 102);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "登録";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(293, 102);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 137);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblFoodKind);
            this.Controls.Add(this.cboFoodKind);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FoodMenuItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "一品献立登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Label lblFoodKind;
        private System.Windows.Forms.ComboBox cboFoodKind;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
