using System;
using System.Windows.Forms;

namespace NutritionControls.Forms
{
    /// <summary>
    /// レシピ・下処理の入力。Cancel puts the texts back as they were given, so the caller can copy
    /// them back however the dialog was closed.
    /// </summary>
    public partial class Recipe : Form
    {
        string recipe = "";
        string pretreatment = "";

        public Recipe()
        {
            InitializeComponent();
        }

        /// <summary>レシピ</summary>
        public string Recipetxt
        {
            get { return txtRecipe.Text; }
            set { recipe = value ?? ""; txtRecipe.Text = recipe; }
        }

        /// <summary>下処理</summary>
        public string Pretreatmenttxt
        {
            get { return txtPretreatment.Text; }
            set { pretreatment = value ?? ""; txtPretreatment.Text = pretreatment; }
        }

        /// <summary>献立名（表示だけ）</summary>
        public string MenuNametxt
        {
            get { return lblMenuName.Text; }
            set { lblMenuName.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            txtRecipe.Text = recipe;
            txtPretreatment.Text = pretreatment;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
