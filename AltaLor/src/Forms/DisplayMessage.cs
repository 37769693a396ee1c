/*
 * Shows a modal message dialog whose text comes from XMLService.GetXmlMessage by code, with an
 * icon and button set chosen by MessageType. The static ShowDialogMessage overloads store the text
 * and type in static fields, create a new form, block on ShowDialog, and then read the static
 * result that the Load and button handlers wrote. Because this state is static and shared, one
 * dialog must close before the next call sets it. ShowDialogMessageErr also ends the application
 * after its dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

using System.Globalization;

using AltaLor.Enums;
using AltaLor.Classes;

namespace AltaLor.Forms
{
    public class DisplayMessage : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ImageList imgMessageList;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.PictureBox picMsgImage;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        /// Shared between the static entry points and the instance handlers. message and type are
        /// set before the form is built, and result is read after ShowDialog returns.
        /// </summary>
        private static string message;
        private static MessageType type;
        private static bool result;

        /// <summary>
        /// Set only when OK is clicked, copied from the checkbox. It is read only by the int
        /// overload, and only when result is true.
        /// </summary>
        private static bool showChk = false;

        private System.Windows.Forms.CheckBox chkShow;

        public DisplayMessage()
        {
            // Sets the calling thread's UI culture to Japanese before the controls are built, so
            // it applies to this form and to anything shown later on that thread.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja");

            InitializeComponent();
        }

        private void DisplayMessage_Load(object sender, EventArgs e)
        {
            // result starts false on every showing, so any close other than through btnOk reports
            // false.
            result = false;
            this.lblMessage.Text = message;

            Point okButtonLocation1 = new Point(140, 130);
            Point okButtonLocation2 = new Point(105, 130);
            Point cancelButtonLocation2 = new Point(190, 130);
            Point okButtonLocation3 = new Point(290, 160);

            // Information, Exclamation and Error show a single OK. Confirmation shows はい and いいえ
            // side by side. Longlen moves OK further right and lower with a longer caption. A type
            // matched by no case keeps the designer layout, with both buttons visible.
            switch (type)
            {
                case MessageType.Information:
                    btnOk.Location = okButtonLocation1;
                    btnOk.Text = "OK";
                    btnCancel.Visible = false;
                    this.picMsgImage.Image = imgMessageList.Images["imgInformation"];
                    break;

                case MessageType.Exclamation:
                    btnOk.Location = okButtonLocation1;
                    btnOk.Text = "OK";
                    btnCancel.Visible = false;
                    this.picMsgImage.Image = imgMessageList.Images["imgExclamation"];
                    break;

                case MessageType.Error:
                    btnOk.Location = okButtonLocation1;
                    btnOk.Text = "OK ";
                    btnCancel.Visible = false;
                    this.picMsgImage.Image = imgMessageList.Images["imgError"];
                    break;

                case MessageType.Confirmation:
                    btnOk.Location = okButtonLocation2;
                    btnCancel.Location = cancelButtonLocation2;
                    btnOk.Text = "はい";
                    btnCancel.Text = "いいえ";
                    this.picMsgImage.Image = imgMessageList.Images["imgConfirmation"];
                    break;

                case MessageType.Longlen:
                    btnOk.Location = okButtonLocation3;
                    btnOk.Text = "承認して使用する";
                    btnCancel.Visible = false;
                    // Longlen reuses the information icon, because the image list has only four
                    // keys.
                    this.picMsgImage.Image = imgMessageList.Images["imgInformation"];
                    break;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checkbox state is kept only on OK; Cancel leaves showChk unchanged.
            showChk = chkShow.Checked;

            result = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            result = false;
            this.Close();
        }

        /// <summary>
        /// Returns 1 for OK with the checkbox ticked, 0 for OK without it, and -1 for Cancel or any
        /// other close. This is the only overload that shows the checkbox.
        /// </summary>
        public static int ShowDialogMessage(string msgCode, MessageType msgType,int ShowChk)
        {
            int ret = -1;

            type = msgType;
            message = XMLService.GetXmlMessage(msgCode);

            DisplayMessage frmMessage = new DisplayMessage();
            // Texts longer than 20 characters switch from centred to left-aligned with 15 px left
            // and 10 px right padding. For example, a 21-character text is left-aligned, while
            // exactly 20 stays centred.
            if (message.Length > 20)
            {
                frmMessage.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                frmMessage.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }
            frmMessage.chkShow.Visible = true;
            frmMessage.chkShow.Enabled = true;
            frmMessage.ShowDialog();

            if (result)
            {
                if (showChk)
                {
                    ret = 1;
                }
                else
                {
                    ret = 0;
                }
            }
            else
            {
                ret = -1;
            }
            return ret;
        }

        public static bool ShowDialogMessage(string msgCode, MessageType msgType)
        {
            type = msgType;
            message = XMLService.GetXmlMessage(msgCode);

            DisplayMessage frmMessage = new DisplayMessage();
            if (message.Length > 20)
            {
                frmMessage.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                frmMessage.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }
            frmMessage.chkShow.Visible = false;
            frmMessage.chkShow.Enabled = false;
            frmMessage.ShowDialog();

            return result;
        }

        public static bool ShowDialogMessage(string addMessge, string msgCode, MessageType msgType)
        {
            type = msgType;
            // The caller's text goes before the looked-up message, separated by a line break; the
            // overload below puts it after.
            message = addMessge + "\r\n" + XMLService.GetXmlMessage(msgCode);

            DisplayMessage frmMessage = new DisplayMessage();
            if (message.Length > 20)
            {
                frmMessage.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                frmMessage.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }
            frmMessage.chkShow.Visible = false;
            frmMessage.chkShow.Enabled = false;
            frmMessage.ShowDialog();

            return result;
        }

        /// <summary>
        /// Returns nothing. The form, panel and label auto-size so the dialog can grow beyond its
        /// designer size for longer texts.
        /// </summary>
        public static void ShowDialogMessage2(string msgCode, MessageType msgType)
        {
            type = msgType;
            message = XMLService.GetXmlMessage(msgCode);

            DisplayMessage frmMessage = new DisplayMessage();

            frmMessage.AutoSize = true;
            frmMessage.pnlMessage.AutoSize = true; 
            frmMessage.lblMessage.AutoSize = true;

            if (message.Length > 20)
            {
                frmMessage.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                frmMessage.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }
            frmMessage.chkShow.Visible = false;
            frmMessage.chkShow.Enabled = false;
            frmMessage.ShowDialog();
        }

        public static bool ShowDialogMessage(string msgCode, MessageType msgType, string addMessage)
        {
            type = msgType;
            message = XMLService.GetXmlMessage(msgCode);
            message = message + "\r\n" + addMessage;

            DisplayMessage frmMessage = new DisplayMessage();
            if (message.Length > 20)
            {
                frmMessage.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                frmMessage.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }
            frmMessage.chkShow.Visible = false;
            frmMessage.chkShow.Enabled = false;
            frmMessage.ShowDialog();

            return result;
        }

        public static bool ShowDialogMessageErr(string msgCode, MessageType msgType, string addMessage)
        {
            type = msgType;
            message = XMLService.GetXmlMessage(msgCode);
            // Appends a fixed notice asking the user to check the network connection and restart.
            message = message + "\r\n" + addMessage + "\r\n\r\n栄養マイスターを終了します。ネットワーク接続を確認後、再起動してください。";

            DisplayMessage frmMessage = new DisplayMessage();
            if (message.Length > 20)
            {
                frmMessage.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                frmMessage.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }
            frmMessage.chkShow.Visible = false;
            frmMessage.chkShow.Enabled = false;
            frmMessage.ShowDialog();
            // After the dialog closes, the error flag is set and DBService.EndSyori gets a fixed
            // prefix joined with this method's name plus a network error label. Application.Exit
            // then asks all message loops to close, but the return still runs and hands back the
            // dialog's result.
            NMService.isErrorEnd = true;
            DBService.EndSyori("NutritionService.Forms.DisplayMessage" + System.Reflection.MethodBase.GetCurrentMethod().Name, "ネットワーク接続エラー");
            Application.Exit();

            return result;
        }


        /// <summary>
        /// Designer layout. The four image keys set here are the names DisplayMessage_Load looks
        /// up, and the button locations and captions here are the defaults that Load's switch
        /// overrides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayMessage));
            this.imgMessageList = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picMsgImage = new System.Windows.Forms.PictureBox();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMsgImage)).BeginInit();
            this.SuspendLayout();

            this.imgMessageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMessageList.ImageStream")));
            this.imgMessageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgMessageList.Images.SetKeyName(0, "imgInformation");
            this.imgMessageList.Images.SetKeyName(1, "imgConfirmation");
            this.imgMessageList.Images.SetKeyName(2, "imgError");
            this.imgMessageList.Images.SetKeyName(3, "imgExclamation");

            this.btnOk.AutoSize = true;
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(160)))), ((int)(((byte)(25)))));
            this.btnOk.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnOk.Location = new System.Drawing.Point(105, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(160)))), ((int)(((byte)(25)))));
            this.btnCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCancel.Location = new System.Drawing.Point(190, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // pnlMessage
            //
            this.pnlMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.pnlMessage.Controls.Add(this.chkShow);
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Controls.Add(this.picMsgImage);
            this.pnlMessage.Controls.Add(this.btnCancel);
            this.pnlMessage.Controls.Add(this.btnOk);
            this.pnlMessage.Location = new System.Drawing.Point(7, 7);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(350, 165);
            this.pnlMessage.TabIndex = 0;
            //
            // lblMessage
            //
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.lblMessage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(70, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(270, 110);
            this.lblMessage.TabIndex = 4;

            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;

            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(15, 106);
            this.chkShow.Name = "chkShow";
            this.chkShow.Size = new System.Drawing.Size(195, 16);
            this.chkShow.TabIndex = 5;
            this.chkShow.Text = "次回からメッセージを表示しない。";
            this.chkShow.UseVisualStyleBackColor = true;

            this.picMsgImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.picMsgImage.Location = new System.Drawing.Point(2, 5);
            this.picMsgImage.Margin = new System.Windows.Forms.Padding(0);
            this.picMsgImage.Name = "picMsgImage";
            this.picMsgImage.Size = new System.Drawing.Size(61, 61);
            this.picMsgImage.TabIndex = 3;
            this.picMsgImage.TabStop = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(218)))), ((int)(((byte)(62)))));
            this.ClientSize = new System.Drawing.Size(359, 175);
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

        }

        /// <summary>
        /// Releases the designer container, which holds the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
