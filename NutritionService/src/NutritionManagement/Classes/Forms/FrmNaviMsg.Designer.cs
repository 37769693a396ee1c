namespace NutritionManagement.Classes.Forms
{
    partial class FrmNaviMsg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmNaviMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(953, 427);
            this.ControlBox = false;
            this.Name = "FrmNaviMsg";
            this.Load += new System.EventHandler(this.FrmNaviMsg_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
