using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionAllergyInf.UserControlsClass;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// アレルギー情報登録：施設で登録するアレルギー（AllergyMaster の区分 9）の一覧。名称と略称を入力・変更し、
    /// 削除する行を選んで「登録」で保存する。一覧の読み書きは AllergyService が行い、この画面は各行の編集区分
    /// （列 3：1 追加、2 変更、3 削除）を付ける。
    /// </summary>
    public partial class AllergyMst : UserControl
    {
        private readonly AllergyService service = new AllergyService();

        public AllergyMst()
        {
            InitializeComponent();
        }

        /// <summary>食種フラグ</summary>
        public bool SyokusyuFlg { get; set; }

        private void AllergyMst_Load(object sender, EventArgs e)
        {
            service.LoadAllergyMst(grdAllergyMst);
        }

        /// <summary>名称か略称を編集した行に、コードのない行は追加（1）、ある行は変更（2）の区分を付ける</summary>
        private void grdAllergyMst_AfterEdit(object sender, RowColEventArgs e)
        {
            if (Convert.ToString(grdAllergyMst[e.Row, 3]) == "3") return;
            grdAllergyMst[e.Row, 3] = grdAllergyMst[e.Row, 0] == null ? "1" : "2";
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            service.SaveAllergyMst(grdAllergyMst);
        }

        /// <summary>選んだ行に削除（3）の区分を付けて隠す。登録で削除される</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int row = grdAllergyMst.Row;
            if (row < 1) return;
            grdAllergyMst[row, 3] = "3";
            grdAllergyMst.Rows[row].Visible = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            service.LoadAllergyMst(grdAllergyMst);
        }
    }
}
