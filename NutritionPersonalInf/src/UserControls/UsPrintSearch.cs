/*
 * Search panel for a list printout. InitForm fills the combo boxes from the data managers and
 * resets the date and age fields, and the Clear button runs it again. OK copies the selections
 * into the PrintSearchData object held by 一覧印刷条件 and then raises OnOk, so a subscriber reads the
 * conditions back from that property. dtDateFrom must hold a date when OK is pressed, because OK
 * casts its value to DateTime; InitForm sets it.
 */
using System;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionService.Classes;

namespace NutritionPersonalInf.UserControls
{
    public partial class UsPrintSearch : UserControl
    {
        
        /// <summary>
        /// btnOK_Click writes into whichever object this field holds, so an instance passed in
        /// through the setter is filled in place.
        /// </summary>
        private PrintSearchData m_PrintSearch = new PrintSearchData();
        public PrintSearchData 一覧印刷条件
        {
            get { return m_PrintSearch; }
            set { m_PrintSearch = value; }
        }

        public UsPrintSearch()
        {
            InitializeComponent();
        }

        //マスタデータ初期化
        public void InitForm()
        {
            FillCmbDoctor();
            FillCmbGuidancePerson();
            FillCmbName();
            FillCmbPreDisease();
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();

            // The start date defaults to one week back, for example 2024-05-10 when today is
            // 2024-05-17, and the end date is left empty.
            dtDateFrom.Value = DateTime.Today.AddDays(-7);
            dtDateTo.Value = null;
            txtAgeStart.Text = "";
            txtAgeEnd.Text = "";
            // These second calls find the lists already filled and set SelectedIndex to -1, so
            // after InitForm these three combos have no selection.
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();
        }
        /// <summary>
        /// The doctor, dietitian, patient and disease lists are reloaded on every InitForm, and the
        /// first item is selected.
        /// </summary>
        private void FillCmbDoctor()
        {
            PersonalDoctorDataManager.SetDoctorDataToCbo(cboDoctor);
            cboDoctor.SelectedIndex = 0;
        }

        private void FillCmbGuidancePerson()
        {
            PersonalGuidancePersonDataManager.SetGuidancePersonDataToCbo(cboGuidancePerson);
            cboGuidancePerson.SelectedIndex = 0;
        }

        private void FillCmbName()
        {
            PersonalInfoDataManager.SetPersonalInfoDataToCbo(cboName);
            cboName.SelectedIndex = 0;
        }

        private void FillCmbPreDisease()
        {
            PersonalPreDiseaseDataManager.SetPreDiseaseDataToCbo(cboPreDisease);
            cboPreDisease.SelectedIndex=0;
        }

        private void FillcboNumberofTeaching()
        {
            // Only the first call loads the items; later calls just clear the selection.
            if (cboNumberofTeaching.Items.Count != 0)
                cboNumberofTeaching.SelectedIndex = -1;
            else
            {
                PersonalNumberofTeachingDataManager.SetNumberofTeachingDataToCbo(cboNumberofTeaching, true);
                cboNumberofTeaching.SelectedIndex = 0;
            }
        }

        private void FillCmbDivision()
        {
            if (cboDivision.Items.Count != 0)
                cboDivision.SelectedIndex = -1;
            else
            {
                PersonalDivisionDataManager.SetDivisionDataToCbo(cboDivision, true);
                cboDivision.SelectedIndex = 0;
            }
        }

        private void FillCmbAddNotAdd()
        {
            if (cboAddNotAdd.Items.Count != 0)
                cboAddNotAdd.SelectedIndex = -1;
            else
            {
                PersonalAddNotAddDataManager.SetAddNotAddDataToCbo(cboAddNotAdd, true);
                cboAddNotAdd.SelectedIndex = 0;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            InitForm();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // -1 marks an age bound as not entered, or a count or division as not selected. They
            // are reset on every OK so that a box or combo cleared since the last OK keeps no old value.
            一覧印刷条件.年齢From = -1;
            一覧印刷条件.年齢To = -1;
            一覧印刷条件.指導回数 = -1;
            一覧印刷条件.入院外来区分 = -1;
            一覧印刷条件.加算非加算区分 = -1;

            // An ID is written only when the selected value is numeric; otherwise 一覧印刷条件 keeps the
            // ID from the previous OK.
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

            一覧印刷条件.日付FROM = (DateTime)dtDateFrom.Value;
            // With no end date entered, the default 日付To of a new PrintSearchData is used.
            一覧印刷条件.日付To = dtDateTo.Value != null ? (DateTime)dtDateTo.Value : new PrintSearchData().日付To;

            // The age boxes accept 0 to 999 with the "###" format; an empty box fails IsNumeric,
            // so its bound stays at -1.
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

            OnSchOk();
        }

        public event EventHandler OnOk;
        public void OnSchOk()
        {
            // The null check skips raising the event when nothing has subscribed to OnOk.
            if (OnOk != null)
            {
                OnOk(this, EventArgs.Empty);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

    }
}
