using System;
using System.Windows.Forms;

namespace NutritionControls.Forms
{
    /// <summary>
    /// 一食献立登録の献立名の入力。OK sets OKCANCEL and strOneMealName; Cancel leaves OKCANCEL false.
    /// </summary>
    public partial class OneMealName : Form
    {
        /// <summary>OK で閉じたか</summary>
        public bool OKCANCEL;

        public OneMealName()
        {
            InitializeComponent();
        }

        /// <summary>献立名</summary>
        public string strOneMealName
        {
            get { return txtMealName.Text; }
            set { txtMealName.Text = value; }
        }

        /// <summary>献立日（表示だけ）</summary>
        public string strOneMealDate
        {
            get { return lblDate.Text; }
            set { lblDate.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtMealName.Text.Trim().Length == 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2023", NutritionService.Enums.MessageType.Warning);
                return;
            }
            OKCANCEL = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OKCANCEL = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
