/*
 * Lets the user edit a comment string in a multiline box, or only read it, and returns the edited
 * text through COMMENT. The caller sets COMMENT and ALLOWEDIT before showing the dialog. Load
 * turns bare "\n" breaks into Environment.NewLine for display, and OK turns them back before
 * storing the text.
 */
using System;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Forms;
using NutritionService.Enums;

namespace NutritionPersonalInf.Forms
{
    public partial class CommentPopup : Form
    {
        private string m_strComment = "";
        private bool m_bEdit = true;

        public CommentPopup()
        {
            InitializeComponent();
        }

        public string COMMENT
        {
            get
            {
                return m_strComment;
            }
            set
            {
                m_strComment = value;
            }
        }

        /// <summary>
        /// When false, Load hides OK and relabels the cancel button as a close button, so the text
        /// is shown but never written back to COMMENT.
        /// </summary>
        public bool ALLOWEDIT
        {
            get
            {
                return m_bEdit;
            }
            set
            {
                m_bEdit = value;
            }
        }

        private void CommentPopup_Load(object sender, EventArgs e)
        {
            if (m_bEdit)
            {
                this.btnOK.Visible = true;
                this.btnCancel.Text = "キャンセル";
            }
            else
            {
                this.btnOK.Visible = false;
                this.btnCancel.Text = "閉じる";
            }

            // COMMENT must not be null here, because Replace is called on it directly.
            this.txtComment.Text = this.COMMENT.Replace("\n",Environment.NewLine);
            this.txtComment.SelectionStart = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.txtComment.Text.Length > 65535)
            {
                DisplayMessage.ShowDialogMessage(0, "I3140", MessageType.Warning);
                // btnOK carries DialogResult.OK, so resetting it to None keeps the dialog open
                // when the text is longer than 65535 characters.
                DialogResult = DialogResult.None;
            }
            else
            {
                COMMENT = this.txtComment.Text.Replace(Environment.NewLine, "\n");
                this.Close();
            }            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
