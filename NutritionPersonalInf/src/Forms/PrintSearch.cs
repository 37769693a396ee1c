/*
 * Shows a fixed dialog where the user picks filter conditions for a printed list, and hands them
 * back through the 一覧印刷条件 property. On load and on Clear, InitForm fills the combo boxes through
 * the data-manager helpers and resets the date and age fields. OK copies each usable selection
 * into the held PrintSearchData object and then closes. Cancel only closes. Both buttons carry a
 * DialogResult from the designer, so the caller can tell which one was pressed.
 */
using System;
using System.Windows.Forms;

using NutritionService.Classes;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;

namespace NutritionPersonalInf.Forms
{
    public partial class PrintSearch : Form
    {
        //フォーム間でやりとりする値
        private PrintSearchData m_PrintSearch = new PrintSearchData();   // 一覧印刷条件

        //コンストラクタ
        public PrintSearch()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// A caller can supply its own criteria object here. OK writes into whatever object is
        /// held, so any field that OK skips keeps its earlier value.
        /// </summary>
        public PrintSearchData 一覧印刷条件
        {
            get { return m_PrintSearch; }
            set { m_PrintSearch = value; }
        }

        #endregion

        #region ユーザーメソッド

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitForm()
        {
            // These four lists have no filled-check, so each helper call fills the box again and
            // then selects the first entry.
            FillCmbDoctor();
            FillCmbGuidancePerson();
            FillCmbName();
            FillCmbPreDisease();
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();
            // The start date defaults to one week back, for example the 10th gives the 3rd. The
            // end date is left empty.
            dtDateFrom.Value = System.DateTime.Today.AddDays(-7);
            dtDateTo.Value = null;
            txtAgeStart.Text = "";
            txtAgeEnd.Text = "";
            // The second round of calls is what clears these three boxes. On the first load the
            // earlier calls fill them and select index 0. These calls then find items present and
            // set the index to -1. On Clear, both rounds find items, so the boxes also end with no
            // selection.
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();
        }
        /// <summary>
        /// 検索条件：主治医CBO設定
        /// </summary>
        private void FillCmbDoctor()
        {
            PersonalDoctorDataManager.SetDoctorDataToCbo(cboDoctor);
            cboDoctor.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索条件：担当者栄養士CBO設定
        /// </summary>
        private void FillCmbGuidancePerson()
        {
            PersonalGuidancePersonDataManager.SetGuidancePersonDataToCbo(cboGuidancePerson);
            cboGuidancePerson.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索条件：患者CBO設定
        /// </summary>
        private void FillCmbName()
        {
            PersonalInfoDataManager.SetPersonalInfoDataToCbo(cboName);
            cboName.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索条件：主病名CBO設定
        /// </summary>
        private void FillCmbPreDisease()
        {
            PersonalPreDiseaseDataManager.SetPreDiseaseDataToCbo(cboPreDisease);
            cboPreDisease.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索条件：指導回数別CBO設定
        /// </summary>
        private void FillcboNumberofTeaching()
        {
            // Once the list has items, it is not filled again, which avoids duplicate entries. The
            // selection is cleared instead.
            if (cboNumberofTeaching.Items.Count != 0)
            {
                cboNumberofTeaching.SelectedIndex = -1;
                return;
            }
            PersonalNumberofTeachingDataManager.SetNumberofTeachingDataToCbo(cboNumberofTeaching, true);
            cboNumberofTeaching.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索条件：入外区分CBO設定
        /// </summary>  
        private void FillCmbDivision()
        {
            if (cboDivision.Items.Count != 0)
            {
                cboDivision.SelectedIndex = -1;
                return;
            }
            PersonalDivisionDataManager.SetDivisionDataToCbo(cboDivision, true);
            cboDivision.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索条件：加算非加算CBO設定
        /// </summary>
        private void FillCmbAddNotAdd()
        {
            if (cboAddNotAdd.Items.Count != 0)
            {
                cboAddNotAdd.SelectedIndex = -1;
                return;
            }
            PersonalAddNotAddDataManager.SetAddNotAddDataToCbo(cboAddNotAdd, true);
            cboAddNotAdd.SelectedIndex = 0;
        }
        #endregion

        #region ユーザーイベント

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintSearch_Load(object sender, EventArgs e)
        {
            InitForm();
        }
        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 一覧印刷条件
            一覧印刷条件.年齢From = -1;
            // Both ages are set to -1 on every OK, so a blank age box gives -1 rather than a value
            // left from an earlier run.
            一覧印刷条件.年齢To = -1;

            // Each combo uses the same pattern. A null check comes before ToString, and IsNumeric
            // guards Convert.ToInt32. When there is no selection or the value is not numeric, the
            // matching field is left unchanged.
            if (cboDoctor.SelectedValue != null)
                if (NMService.IsNumeric(cboDoctor.SelectedValue.ToString()))
                    一覧印刷条件.医師ID = Convert.ToInt32(cboDoctor.SelectedValue);

            if (cboGuidancePerson.SelectedValue != null)
                if (NMService.IsNumeric(cboGuidancePerson.SelectedValue.ToString()))
                    一覧印刷条件.栄養士ID = Convert.ToInt32(cboGuidancePerson.SelectedValue);

            if (cboName.SelectedValue != null)
                if (NMService.IsNumeric(cboName.SelectedValue.ToString()))
                    一覧印刷条件.患者ID = Convert.ToInt32(cboName.SelectedValue);

            if (cboPreDisease.SelectedValue != null)
                if (NMService.IsNumeric(cboPreDisease.SelectedValue.ToString()))
                    一覧印刷条件.病名ID = Convert.ToInt32(cboPreDisease.SelectedValue);

            if (dtDateFrom.Value != null)
                一覧印刷条件.日付FROM = (DateTime)dtDateFrom.Value;
            // InitForm leaves dtDateTo null, so unless the user picks a date, 日付To keeps whatever
            // the held object already had.
            if (dtDateTo.Value != null)
                一覧印刷条件.日付To = (DateTime)dtDateTo.Value;

            // An empty Text fails IsNumeric, so -1 stays. An entry of 25 gives 25.
            if (NMService.IsNumeric(txtAgeStart.Text))
                一覧印刷条件.年齢From = Convert.ToInt32(txtAgeStart.Text);

            if (NMService.IsNumeric(txtAgeEnd.Text))
                一覧印刷条件.年齢To = Convert.ToInt32(txtAgeEnd.Text);

            if (cboNumberofTeaching.SelectedValue != null)
                if (NMService.IsNumeric(cboNumberofTeaching.SelectedValue.ToString()))
                    一覧印刷条件.指導回数 = Convert.ToInt32(cboNumberofTeaching.SelectedValue);

            if (cboDivision.SelectedValue != null)
                if (NMService.IsNumeric(cboDivision.SelectedValue.ToString()))
                    一覧印刷条件.入院外来区分 = Convert.ToInt32(cboDivision.SelectedValue);

            if (cboAddNotAdd.SelectedValue != null)
                if (NMService.IsNumeric(cboAddNotAdd.SelectedValue.ToString()))
                    一覧印刷条件.加算非加算区分 = Convert.ToInt32(cboAddNotAdd.SelectedValue);

            // The DialogResult set on btnOK in the designer is what the caller sees after this
            // Close.
            Close();
        }
        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel returns without writing any field of the criteria object.
            Close();
        }

        #endregion
    }
}
