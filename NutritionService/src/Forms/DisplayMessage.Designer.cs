namespace NutritionService.Forms
{
    partial class DisplayMessage
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ImageList imgMessageList;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.PictureBox picMsgImage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.CheckBox chkShow;
        private System.Windows.Forms.Label lblPrSelect;
        private System.Windows.Forms.ComboBox cobPrSelect;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayMessage));
            this.imgMessageList = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblPrSelect = new System.Windows.Forms.Label();
            this.cobPrSelect = new System.Windows.Forms.ComboBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picMsgImage = new System.Windows.Forms.PictureBox();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMsgImage)).BeginInit();
            this.SuspendLayout();
            // 
            // imgMessageList
            // 
            this.imgMessageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMessageList.ImageStream")));
            this.imgMessageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgMessageList.Images.SetKeyName(0, "imgInformation");
            this.imgMessageList.Images.SetKeyName(1, "imgConfirmation");
            this.imgMessageList.Images.SetKeyName(2, "imgError");
            this.imgMessageList.Images.SetKeyName(3, "imgExclamation");
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(214, 160, 25);
            this.btnOk.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnOk.Location = new System.Drawing.Point(105, 171);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(214, 160, 25);
            this.btnCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancel.Location = new System.Drawing.Point(190, 171);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlMessage
            // 
            this.pnlMessage.AutoSize = true;
            this.pnlMessage.BackColor = System.Drawing.Color.FromArgb(253, 218, 62);
            this.pnlMessage.Controls.Add(this.lblPrSelect);
            this.pnlMessage.Controls.Add(this.cobPrSelect);
            this.pnlMessage.Controls.Add(this.chkShow);
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Controls.Add(this.picMsgImage);
            this.pnlMessage.Controls.Add(this.btnCancel);
            this.pnlMessage.Controls.Add(this.btnOk);
            this.pnlMessage.Location = new System.Drawing.Point(7, 7);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(350, 199);
            this.pnlMessage.TabIndex = 0;
            // 
            // lblPrSelect
            // 
            this.lblPrSelect.AutoSize = true;
            this.lblPrSelect.Location = new System.Drawing.Point(83, 104);
            this.lblPrSelect.Name = "lblPrSelect";
            this.lblPrSelect.Size = new System.Drawing.Size(199, 12);
            this.lblPrSelect.TabIndex = 7;
            this.lblPrSelect.Text = "印刷内容を以下から選択してください。";
            this.lblPrSelect.Click += new System.EventHandler(this.lblPrSelect_Click);
            // 
            // cobPrSelect
            // 
            this.cobPrSelect.FormattingEnabled = true;
            this.cobPrSelect.Location = new System.Drawing.Point(73, 121);
            this.cobPrSelect.Name = "cobPrSelect";
            this.cobPrSelect.Size = new System.Drawing.Size(211, 20);
            this.cobPrSelect.TabIndex = 6;
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(14, 143);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(195, 16);
            this.chkShow.TabIndex = 5;
            this.chkShow.Text = "次回からメッセージを表示しない。";
            this.chkShow.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(253, 218, 62);
            this.lblMessage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(70, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(270, 110);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picMsgImage
            // 
            this.picMsgImage.BackColor = System.Drawing.Color.FromArgb(253, 218, 62);
            this.picMsgImage.Location = new System.Drawing.Point(2, 5);
            this.picMsgImage.Margin = new System.Windows.Forms.Padding(0);
            this.picMsgImage.Name = "picMsgImage";
            this.picMsgImage.Size = new System.Drawing.Size(61, 61);
            this.picMsgImage.TabIndex = 3;
            this.picMsgImage.TabStop = false;
            // 
            // DisplayMessage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(253, 218, 62);
            this.ClientSize = new System.Drawing.Size(359, 205);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMessage);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.DisplayMessage_Load);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMsgImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
