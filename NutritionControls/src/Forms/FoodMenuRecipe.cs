using System;
using System.Windows.Forms;

namespace NutritionControls.Forms
{
    /// <summary>
    /// 料理のレシピ登録。OK gives DialogResult.OK with the entered text in InputRecipe.
    /// </summary>
    public partial class FoodMenuRecipe : Form
    {
        public FoodMenuRecipe()
        {
            InitializeComponent();
        }

        /// <summary>料理名（表示だけ）</summary>
        public string MenuName
        {
            get { return lblMenuName.Text; }
            set { lblMenuName.Text = value; }
        }

        /// <summary>レシピ</summary>
        public string InputRecipe
        {
            get { return txtRecipe.Text; }
            set { txtRecipe.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
