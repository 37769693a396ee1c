/*
 * Shows a modal custom message box in place of the standard one. The static Show builds a new
 * form, puts the text in the label and picks an icon image from the project resources. It then
 * shows only the buttons the requested MessageBoxButtons set needs, centres them, gives each a
 * DialogResult and a caption, and selects the default button before calling ShowDialog. All three
 * buttons share one click handler, which copies the clicked button's DialogResult to the form and
 * closes it, so ShowDialog returns that value to the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AltaLor.Forms
{
    public partial class MessageBoxEx : Form
    {
        public MessageBoxEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer wires this Load handler, and it does nothing.
        /// </summary>
        private void MessageBoxEx_Load(object sender, EventArgs e)
        {
        }

        #region "メッセージ表示"

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="text"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <returns></returns>
        public static new DialogResult Show(string text,
                MessageBoxButtons buttons = MessageBoxButtons.OK,
                MessageBoxIcon icon = MessageBoxIcon.None,
                MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // Each call builds its own form, so no state carries over from one message to the
            // next.
            MessageBoxEx p = new MessageBoxEx();

            //メッセージ
            p.lblMessage.Text = text;

            //メッセージアイコン
            switch (icon)
            {
                // The enum aliases Error and Stop have the same value as Hand, so they also land
                // here. Likewise Warning equals Exclamation and Information equals Asterisk.
                case MessageBoxIcon.Hand:
                    //エラー
                    p.picMsgImage.Image = Properties.Resources.MsgError;
                    break;
                case MessageBoxIcon.Question:
                    //確認
                    p.picMsgImage.Image = Properties.Resources.MsgQuestion;
                    break;
                case MessageBoxIcon.Exclamation:
                    //警告
                    p.picMsgImage.Image = Properties.Resources.MsgExclamation;
                    break;
                case MessageBoxIcon.Asterisk:
                    //情報
                    p.picMsgImage.Image = Properties.Resources.MsgInformation;
                    break;
                // None, or any other value, leaves the picture box empty, but it keeps its place
                // beside the label.
                default:
                    p.picMsgImage.Image = null;
                    break;
            }

            //全てのボタンを非表示にしておく
            p.btnButton1.Visible = false;
            p.btnButton2.Visible = false;
            p.btnButton3.Visible = false;

            //メッセージボタン
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    // Width is the outer form width, not ClientSize. With a width of 369 and the
                    // designer's 80-pixel button, Left becomes 184 - 40 = 144.
                    p.btnButton1.Left = p.Width / 2 - p.btnButton1.Width / 2;

                    p.btnButton1.Visible = true;

                    p.btnButton1.DialogResult = DialogResult.OK;

                    p.btnButton1.Text = "OK";
                    break;
                case MessageBoxButtons.OKCancel:
                    // Two buttons sit 20 pixels apart around the midpoint. The first ends 10
                    // pixels left of centre and the second starts 10 pixels right of it.
                    p.btnButton1.Left = p.Width / 2 - 10 - p.btnButton1.Width;
                    p.btnButton2.Left = p.Width / 2 + 10;

                    p.btnButton1.Visible = true;
                    p.btnButton2.Visible = true;

                    p.btnButton1.DialogResult = DialogResult.OK;
                    p.btnButton2.DialogResult = DialogResult.Cancel;

                    p.btnButton1.Text = "OK";
                    p.btnButton2.Text = "キャンセル";
                    // With CancelButton set, Esc clicks this button, and the dialog returns
                    // Cancel.
                    p.CancelButton = p.btnButton2;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    // The middle button is centred, and each outer button is placed 10 pixels
                    // beyond it. With 80-pixel buttons, the lefts fall at mid-130, mid-40 and
                    // mid+50.
                    p.btnButton1.Left = p.Width / 2 - p.btnButton2.Width / 2 - 10 - p.btnButton1.Width;
                    p.btnButton2.Left = p.Width / 2 - p.btnButton2.Width / 2;
                    p.btnButton3.Left = p.Width / 2 + p.btnButton2.Width / 2 + 10;

                    p.btnButton1.Visible = true;
                    p.btnButton2.Visible = true;
                    p.btnButton3.Visible = true;

                    p.btnButton1.DialogResult = DialogResult.Abort;
                    p.btnButton2.DialogResult = DialogResult.Retry;
                    p.btnButton3.DialogResult = DialogResult.Ignore;

                    p.btnButton1.Text = "中止(&A)";
                    p.btnButton2.Text = "再試行(&R)";
                    p.btnButton3.Text = "無視(&I)";
                    break;

                case MessageBoxButtons.YesNoCancel:
                    p.btnButton1.Left = p.Width / 2 - p.btnButton2.Width / 2 - 10 - p.btnButton1.Width;
                    p.btnButton2.Left = p.Width / 2 - p.btnButton2.Width / 2;
                    p.btnButton3.Left = p.Width / 2 + p.btnButton2.Width / 2 + 10;

                    p.btnButton1.Visible = true;
                    p.btnButton2.Visible = true;
                    p.btnButton3.Visible = true;

                    p.btnButton1.DialogResult = DialogResult.Yes;
                    p.btnButton2.DialogResult = DialogResult.No;
                    p.btnButton3.DialogResult = DialogResult.Cancel;

                    p.btnButton1.Text = "はい(&Y)";
                    p.btnButton2.Text = "いいえ(&N)";
                    p.btnButton3.Text = "キャンセル";
                    p.CancelButton = p.btnButton3;
                    break;

                case MessageBoxButtons.YesNo:
                    p.btnButton1.Left = p.Width / 2 - 10 - p.btnButton1.Width;
                    p.btnButton2.Left = p.Width / 2 + 10;

                    p.btnButton1.Visible = true;
                    p.btnButton2.Visible = true;

                    p.btnButton1.DialogResult = DialogResult.Yes;
                    p.btnButton2.DialogResult = DialogResult.No;

                    p.btnButton1.Text = "はい(&Y)";
                    p.btnButton2.Text = "いいえ(&N)";
                    break;

                case MessageBoxButtons.RetryCancel:
                    p.btnButton1.Left = p.Width / 2 - 10 - p.btnButton1.Width;
                    p.btnButton2.Left = p.Width / 2 + 10;

                    p.btnButton1.Visible = true;
                    p.btnButton2.Visible = true;

                    p.btnButton1.DialogResult = DialogResult.Retry;
                    p.btnButton2.DialogResult = DialogResult.Cancel;

                    p.btnButton1.Text = "再試行(&R)";
                    p.btnButton2.Text = "キャンセル";
                    p.CancelButton = p.btnButton2;
                    break;
            }

            //デォルトボタン
            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    // Select decides which of the three buttons has focus when the dialog opens.
                    p.btnButton1.Select();
                    break;
                case MessageBoxDefaultButton.Button2:
                    p.btnButton2.Select();
                    break;
                case MessageBoxDefaultButton.Button3:
                    p.btnButton3.Select();
                    break;
            }
            // This blocks until btnButton_Click closes the form, then returns the DialogResult
            // that the click handler set.
            return p.ShowDialog();
        }

        //button処理
        private void btnButton_Click(object sender, EventArgs e)
        {
            // The designer attaches this handler only to the three GcButtons, so the cast relies
            // on that wiring.
            var btn = (GrapeCity.Win.Buttons.GcButton)sender;

            this.DialogResult = btn.DialogResult;
            this.Close();
        }

        #endregion
    }
}
