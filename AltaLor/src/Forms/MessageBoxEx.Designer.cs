namespace AltaLor.Forms
{
    partial class MessageBoxEx
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxEx));
            this.imgMessageList = new System.Windows.Forms.ImageList(this.components);
            this.gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.btnButton1 = new GrapeCity.Win.Buttons.GcButton();
            this.btnButton2 = new GrapeCity.Win.Buttons.GcButton();
            this.btnButton3 = new GrapeCity.Win.Buttons.GcButton();
            this.txtMessage = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.lblMessage = new GrapeCity.Win.Buttons.GcLabel();
            this.picMsgImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).BeginInit();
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
            // btnButton1
            // 
            this.btnButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(160)))), ((int)(((byte)(25)))));
            this.btnButton1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnButton1.Location = new System.Drawing.Point(56, 141);
            this.btnButton1.Name = "btnButton1";
            this.btnButton1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnButton1.Size = new System.Drawing.Size(80, 28);
            this.btnButton1.TabIndex = 0;
            this.btnButton1.Text = "1";
            this.btnButton1.UseVisualStyleBackColor = false;
            this.btnButton1.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // btnButton2
            // 
            this.btnButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(160)))), ((int)(((byte)(25)))));
            this.btnButton2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnButton2.Location = new System.Drawing.Point(142, 141);
            this.btnButton2.Name = "btnButton2";
            this.btnButton2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnButton2.Size = new System.Drawing.Size(80, 28);
            this.btnButton2.TabIndex = 1;
            this.btnButton2.Text = "2";
            this.btnButton2.UseVisualStyleBackColor = false;
            this.btnButton2.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // btnButton3
            // 
            this.btnButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(160)))), ((int)(((byte)(25)))));
            this.btnButton3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnButton3.Location = new System.Drawing.Point(228, 141);
            this.btnButton3.Name = "btnButton3";
            this.btnButton3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnButton3.Size = new System.Drawing.Size(80, 28);
            this.btnButton3.TabIndex = 4;
            this.btnButton3.Text = "3";
            this.btnButton3.UseVisualStyleBackColor = false;
            this.btnButton3.Click += new System.EventHandler(this.btnButton_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMessage.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.txtMessage.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMessage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMessage.HighlightText = true;
            this.txtMessage.LineSpace = 2;
            this.txtMessage.Location = new System.Drawing.Point(87, 12);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnlyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.txtMessage.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMessage.Size = new System.Drawing.Size(264, 122);
            this.txtMessage.TabIndex = 29;
            this.txtMessage.Text = "AAAA";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(87, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(264, 122);
            this.lblMessage.TabIndex = 31;
            this.lblMessage.Text = "メッセージ－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－メッセージ";
            this.lblMessage.TextVAlign = GrapeCity.Win.Common.TextVAlign.Center;
            this.lblMessage.WrapMode = GrapeCity.Win.Common.TextWrapMode.Character;
            // 
            // picMsgImage
            // 
            this.picMsgImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.picMsgImage.Location = new System.Drawing.Point(9, 12);
            this.picMsgImage.Margin = new System.Windows.Forms.Padding(0);
            this.picMsgImage.Name = "picMsgImage";
            this.picMsgImage.Size = new System.Drawing.Size(64, 64);
            this.picMsgImage.TabIndex = 30;
            this.picMsgImage.TabStop = false;
            // 
            // MessageBoxEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.ClientSize = new System.Drawing.Size(363, 179);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picMsgImage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnButton3);
            this.Controls.Add(this.btnButton2);
            this.Controls.Add(this.btnButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MessageBoxEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMsgImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgMessageList;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
        private GrapeCity.Win.Buttons.GcButton btnButton1;
        private GrapeCity.Win.Buttons.GcButton btnButton2;
        private GrapeCity.Win.Buttons.GcButton btnButton3;
        private GrapeCity.Win.Editors.GcTextBox txtMessage;
        private System.Windows.Forms.PictureBox picMsgImage;
        private GrapeCity.Win.Buttons.GcLabel lblMessage;
    }
}
