using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人記録用コントロール（コントロール宣言、状態、イベント、公開プロパティ、計算）
    /// </summary>
    public partial class PersonalRecord : UserControl
    {
        #region コントロール

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.RadioButton rdbWoman;
        private System.Windows.Forms.RadioButton rdbMan;
        private System.Windows.Forms.Label ｌblGuidanceDate;
        private System.Windows.Forms.Label lblGuidanceTimes;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboHistory;
        private System.Windows.Forms.Label lblHistory;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboBYear;
        private System.Windows.Forms.Label lblBirthDay;
        private System.Windows.Forms.Label lblBYear;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboBMonth;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboBDay;
        private System.Windows.Forms.Label lblBMonth;
        private System.Windows.Forms.Label lblBDay;
        private System.Windows.Forms.DateTimePicker dtGuidanceDate;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.Label lblAge;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboMainDisease;
        private System.Windows.Forms.Label lblMainDisease;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboPreDisease;
        private System.Windows.Forms.Label lblPreDisease;
        private System.Windows.Forms.Button btnDelMainDisease;
        private System.Windows.Forms.Button btnDelPreDisease;
        private System.Windows.Forms.Label lblPersonalHeight;
        private System.Windows.Forms.Label lblPersonalHeightCm;
        private System.Windows.Forms.Label lblPersonalWeightKg;
        private System.Windows.Forms.Label lblPersonalWeight;
        private System.Windows.Forms.Label lblPersonalWeightStandardKg;
        private System.Windows.Forms.Label lblPersonalWeightStandard;
        private System.Windows.Forms.Label lblPersonalWaistCm;
        private System.Windows.Forms.Label lblPersonalWaist;
        private System.Windows.Forms.Label lblPersonalPulseCm;
        private System.Windows.Forms.Label lblPersonalPulse;
        private System.Windows.Forms.Label lblPersonalFatPercent;
        private System.Windows.Forms.Label lblPersonalFat;
        private System.Windows.Forms.Label lblPersonalBmi;
        private System.Windows.Forms.Label lblPersonalObesityPercent;
        private System.Windows.Forms.Label lblPersonalObesity;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblCellularTel;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboFamilyComposition;
        private System.Windows.Forms.Label lblFamilyComposition;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboCook;
        private System.Windows.Forms.Label lblCook;
        private System.Windows.Forms.Label lblMedicine;
        private System.Windows.Forms.TextBox txtMedicine;
        private System.Windows.Forms.Label lblCoexistingIllness;
        private System.Windows.Forms.TextBox txtCoexistingIllness;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.TextBox txtObject;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFamilyDisease;
        private System.Windows.Forms.Label lblFacilitiesName;
        private System.Windows.Forms.Button btnDelFacilitiesName;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboFacilitiesName;
        private System.Windows.Forms.Button btnDelDoctor;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboSickBuilding;
        private System.Windows.Forms.Label lblSickBuilding;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDivision;
        private System.Windows.Forms.Label lblDivision;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboAddNotAdd;
        private System.Windows.Forms.Label lblAddNotAdd;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboSickRoom;
        private System.Windows.Forms.Label lblSickRoom;
        private System.Windows.Forms.Button btnDelGuidancePerson;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboGuidancePerson;
        private System.Windows.Forms.Label lblGuidancePerson;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboRousaku;
        private System.Windows.Forms.Label lblRousaku;
        private System.Windows.Forms.Button btnDetailRousaku;
        private System.Windows.Forms.Label lblCalorieKcal;
        private System.Windows.Forms.Label lblCalorie;
        private System.Windows.Forms.TextBox txtCalorie;
        private System.Windows.Forms.RadioButton rdbInputInstruction;
        private System.Windows.Forms.RadioButton rdbAutoSet;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboAllergy;
        private System.Windows.Forms.Label lblAllergy;
        private System.Windows.Forms.Button btnProhibitionFood;
        private System.Windows.Forms.CheckBox chkTamago;
        private System.Windows.Forms.CheckBox chkKomugi;
        private System.Windows.Forms.CheckBox chkNyu;
        private System.Windows.Forms.CheckBox chkSoba;
        private System.Windows.Forms.CheckBox chkRakkasei;
        private System.Windows.Forms.CheckBox chkOrenji;
        private System.Windows.Forms.CheckBox chkEbi;
        private System.Windows.Forms.CheckBox chkIkura;
        private System.Windows.Forms.CheckBox chkIka;
        private System.Windows.Forms.CheckBox chkAwabi;
        private System.Windows.Forms.CheckBox chkSake;
        private System.Windows.Forms.CheckBox chkKurumi;
        private System.Windows.Forms.CheckBox chkGyuniku;
        private System.Windows.Forms.CheckBox chkKiui;
        private System.Windows.Forms.CheckBox chkKani;
        private System.Windows.Forms.CheckBox chkMatsutake;
        private System.Windows.Forms.CheckBox chkButaniku;
        private System.Windows.Forms.CheckBox chkToriniku;
        private System.Windows.Forms.CheckBox chkDaizu;
        private System.Windows.Forms.CheckBox chkSaba;
        private System.Windows.Forms.CheckBox chkBanana;
        private System.Windows.Forms.CheckBox chkZerachin;
        private System.Windows.Forms.CheckBox chkRingo;
        private System.Windows.Forms.CheckBox chkYamaimo;
        private System.Windows.Forms.CheckBox chkMomo;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboSmoke;
        private System.Windows.Forms.Label lblSmoke;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboOccupation;
        private System.Windows.Forms.Label lblOccupation;
        private System.Windows.Forms.Button btnDelOccupation;
        private System.Windows.Forms.Button btnRegistration;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboCigarettes;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboName;
        private System.Windows.Forms.Button btnDelName;
        private System.Windows.Forms.Button btnDelSickRoom;
        private System.Windows.Forms.Button btnDelSickBuilding;
        private System.Windows.Forms.Button btnClear;
        private GrapeCity.Win.Input.Interop.Number txtIptGuidanceTimes;
        private System.Windows.Forms.TextBox txtIptPersonalObesity;
        private System.Windows.Forms.TextBox txtIptPersonalBmi;
        private System.Windows.Forms.TextBox txtIptPersonalWeightStandard;
        private System.Windows.Forms.GroupBox grpTargetCal;
        private System.Windows.Forms.Button btnFoodIntakeInput;
        private System.Windows.Forms.TextBox txtFoodIntake;
        private System.Windows.Forms.RadioButton rdbFoodIntake;
        private GrapeCity.Win.Editors.GcNumber txtIptTergetBmi;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton6;
        private System.Windows.Forms.TextBox txtBmi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTargetClear;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.Button btnConfirmation;
        private System.Windows.Forms.TextBox txtInputInstruction;
        private System.Windows.Forms.TextBox txtAutoSet;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtCellularTel;
        private System.Windows.Forms.TextBox txtZipCode;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.PictureBox picPersonal;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNoData;
        private System.Windows.Forms.CheckBox chkGoma;
        private System.Windows.Forms.CheckBox chkCashew;
        private System.Windows.Forms.Label lblBmi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTergetWeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtExercise;
        private GrapeCity.Win.Editors.GcNumber txtIptPersonalHeight;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton1;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
        private GrapeCity.Win.Editors.GcNumber txtIptPersonalWeight;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton2;
        private GrapeCity.Win.Editors.GcNumber txtIptPersonalWaist;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton3;
        private GrapeCity.Win.Editors.GcNumber txtIptPersonalFat;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton4;
        private GrapeCity.Win.Editors.GcNumber txtIptPersonalPulse;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton5;
        private GrapeCity.Win.Editors.GcNumber txtIptCholesterol;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton7;
        private GrapeCity.Win.Editors.GcNumber txtIptAlbumin;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton9;
        private GrapeCity.Win.Editors.GcNumber txtIptHemoglobin;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton10;
        private GrapeCity.Win.Editors.GcNumber txtIptMuscle;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton11;
        private System.Windows.Forms.CheckBox chkAmondo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cobPregnant;

        #endregion

        #region メンバ変数

        /// <summary>ツールチップ（メーカー市販食品および外食データについて）</summary>
        private const string MSG_ALLERGY = "メーカー市販食品および外食データのアレルギー情報は、各社の公開情報に基づくものです。\n最新の情報は各メーカー・店舗にご確認ください。";

        /// <summary>グループコード</summary>
        string GroupCode = NMService.isGroupId;

        /// <summary>マスタコンボの編集前の値（-1：未選択）と、その行が固定（NyukaFlg）なら1</summary>
        private int preSelectedValue = -1;
        private int preFixedValue = 0;
        /// <summary>TextChangingの回数（最初の1回だけ編集前の値を覚える）</summary>
        private int textChangeCounter = 0;

        /// <summary>キー入力で立ち、リストから選ぶと落ちる（マスタへの追加・変更の判定）</summary>
        private bool personalInfoRegFlg = false;
        private bool personalMainDiseaseRegFlg = false;
        private bool personalPreDiseaseRegFlg = false;
        private bool personalOccupationRegFlg = false;
        private bool personalFamilyRegFlg = false;
        private bool personalFacilitiesNameRegFlg = false;
        private bool personalDoctorRegFlg = false;
        private bool personalGuidancePersonRegFlg = false;
        private bool personalSickBuildingRegFlg = false;
        private bool personalSickRoomRegFlg = false;

        /// <summary>クリア中</summary>
        private bool blnClearBtnFlg = false;
        /// <summary>氏名の未選択によるクリア中</summary>
        private bool blnSelectClearNameFlg = false;

        private YakusokuSyokujiSenData pYakusokuData = null;
        private EiyoTargetData pEiyoTargetData = null;
        private int pSex = 1;
        private int pRousaku = -1;
        private int pPregnant = 0;
        private bool pRdbAutoSet = true;

        /// <summary>栄養目標の設定区分（1：自動設定、2：食事摂取量、3：入力指示）、約束食事箋ID、指定エネルギー</summary>
        private int instruction = 1;
        private int instructionID = 1;
        private int instructionData = 0;

        private int personalInfoID = -1;
        private int personalHistoryID = -1;
        private string imageName = PathService.NoImagePath();
        private bool isLoad = false;

        /// <summary>禁止食品（主：チェックボックスの品目、副：食品選択の食品）</summary>
        private List<PersonalAllergyData> prohibitionFoodListMain = new List<PersonalAllergyData>();
        private List<PersonalAllergyData> prohibitionFoodListSub = new List<PersonalAllergyData>();

        #endregion

        #region イベント

        public event PersonalDataAgeChangedHandler PersonalDataAgeChanged;
        public event PersonalDataSexChangedHandler PersonalDataSexChanged;
        public event PersonalDataRousaChangedHandler PersonalDataRousaChanged;
        public event PersonalDataPregnantChangedHandler PersonalDataPregnantChanged;
        public event PersonalDataChangedHandler PersonalDataChanged;
        public event PersonalDataRegistedHandler PersonalDataRegisted;
        public event PictureClickedHandler PictureClicked;

        #endregion

        #region コンストラクタ

        public PersonalRecord()
        {
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>初期化したか。trueにすると各コンボを読み込み、入力をクリアする。</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (isLoad)
                {
                    FillCombos();
                    Clear();
                }
            }
        }

        public int int個人情報データID
        {
            get { return personalInfoID; }
            set { personalInfoID = value; }
        }

        public int int履歴データID
        {
            get { return personalHistoryID; }
            set { personalHistoryID = value; }
        }

        /// <summary>履歴情報（指導日　患者様（性別、年齢）　主病名）</summary>
        public string str履歴情報
        {
            get
            {
                return dtGuidanceDate.Value.ToString("yyyy/MM/dd") + "　" + cboName.Text.Trim() + "様（"
                    + (rdbMan.Checked ? "男性" : "女性") + "、" + txtAge.Text + "歳）　" + cboMainDisease.Text.Trim();
            }
        }

        /// <summary>患者名</summary>
        public string 患者情報
        {
            get { return cboName.Text.Trim(); }
        }

        /// <summary>禁止食品（食品選択で禁止にした食品とチェックした品目）</summary>
        public List<PersonalAllergyData> 食品アレルギー
        {
            get
            {
                List<PersonalAllergyData> list = new List<PersonalAllergyData>();
                foreach (PersonalAllergyData d in prohibitionFoodListSub)
                {
                    if (d.禁止フラグ == 1) list.Add(d);
                }
                GetCheckBoxData(list);
                return list;
            }
        }

        public DateTime dt指導日付
        {
            get { return dtGuidanceDate.Value; }
        }

        public YakusokuSyokujiSenData YakusokuData
        {
            get { return pYakusokuData; }
            set { pYakusokuData = value; }
        }

        public EiyoTargetData EiyoTargetData
        {
            get { return pEiyoTargetData; }
            set { pEiyoTargetData = value; }
        }

        public int Sex
        {
            get { return pSex; }
            set { pSex = value; }
        }

        public int Rousaku
        {
            get { return pRousaku; }
            set { pRousaku = value; }
        }

        public int Pregnant
        {
            get { return pPregnant; }
            set { pPregnant = value; }
        }

        public bool RdbAutoSet
        {
            get { return pRdbAutoSet; }
            set { pRdbAutoSet = value; }
        }

        public bool EditFlg
        {
            get { return blnEditFlg; }
            set { blnEditFlg = value; }
        }

        /// <summary>写真のファイル名。設定すると写真を表示する（無いファイルは何も表示しない）。</summary>
        public string ImageName
        {
            get { return imageName; }
            set
            {
                imageName = value ?? "";
                Image old = picPersonal.Image;
                picPersonal.Image = null;
                if (old != null) old.Dispose();
                if (File.Exists(imageName))
                {
                    using (FileStream fs = File.OpenRead(imageName))
                    using (Image img = Image.FromStream(fs))
                    {
                        picPersonal.Image = new Bitmap(img);
                    }
                }
            }
        }

        #endregion

        #region 計算

        /// <summary>年齢（文字列）</summary>
        public static string CalcAge(string year, string month, string day, DateTime date)
        {
            return IntCalcAge(year, month, day, date).ToString();
        }

        /// <summary>年齢</summary>
        public static int IntCalcAge(string year, string month, string day, DateTime date)
        {
            return Forms.PersonalSearch.IntCalcAge(year, month, day, date);
        }

        /// <summary>四捨五入</summary>
        public static double ToHalfAdjust(double value, int digits)
        {
            return MathService.Round(value, digits);
        }

        /// <summary>BMI</summary>
        public static double CalcBmi(double height, double weight)
        {
            return NMService.CalcBmi(height, weight);
        }

        /// <summary>標準体重（BMI 22 の体重）</summary>
        public static double CalcStdWeight(double height)
        {
            return 22 * (height / 100) * (height / 100);
        }

        /// <summary>肥満度（％）：標準体重との差の割合</summary>
        public static double CalcStdObesity(double height, double weight)
        {
            double std = CalcStdWeight(height);
            if (std == 0 || weight == 0) return 0;
            return (weight - std) / std * 100;
        }

        /// <summary>
        /// 一日のエネルギー（kcal）：標準体重 × 労作の係数（低い 25、普通 30、高い 35）に、妊婦・授乳婦の付加量
        /// （初期 50、中期 250、後期 450、授乳婦 350）を加える。
        /// </summary>
        public static int CalcPersonalEnergy(int age, int sex, int pregnant, double height, double stdWeight, double bmi, int mainDiseaseID, int rousaku)
        {
            int[] factor = { 0, 25, 30, 35 };
            int[] addition = { 0, 50, 250, 450, 350 };
            if (rousaku < 1 || rousaku > 3 || stdWeight <= 0) return 0;
            double energy = stdWeight * factor[rousaku];
            if (sex == 2 && pregnant > 0 && pregnant < addition.Length) energy += addition[pregnant];
            return (int)MathService.Round(energy, 0);
        }

        /// <summary>標準体重を表示する</summary>
        private void CalcPersonalPysicalDataWeight()
        {
            double height = NMService.ConvertToDouble(txtIptPersonalHeight.Text);
            txtIptPersonalWeightStandard.Text = height > 0 ? ToHalfAdjust(CalcStdWeight(height), 1).ToString() : string.Empty;
        }

        /// <summary>BMIを表示する</summary>
        private void CalcPersonalPysicalDataBmi()
        {
            double height = NMService.ConvertToDouble(txtIptPersonalHeight.Text);
            double weight = NMService.ConvertToDouble(txtIptPersonalWeight.Text);
            txtIptPersonalBmi.Text = height > 0 && weight > 0 ? ToHalfAdjust(CalcBmi(height, weight), 1).ToString() : string.Empty;
        }

        /// <summary>肥満度を表示する</summary>
        private void CalcPersonalPysicalDataObesity()
        {
            double height = NMService.ConvertToDouble(txtIptPersonalHeight.Text);
            double weight = NMService.ConvertToDouble(txtIptPersonalWeight.Text);
            txtIptPersonalObesity.Text = height > 0 && weight > 0 ? ToHalfAdjust(CalcStdObesity(height, weight), 1).ToString() : string.Empty;
        }

        /// <summary>エネルギー計算に要る値（年齢、性別、身長、標準体重、労作）がそろっているか</summary>
        private bool CheckParam()
        {
            int age;
            if (!int.TryParse(txtAge.Text, out age)) return false;
            if (!rdbMan.Checked && !rdbWoman.Checked) return false;
            if (NMService.ConvertToDouble(txtIptPersonalHeight.Text) <= 0) return false;
            if (NMService.ConvertToDouble(txtIptPersonalWeightStandard.Text) <= 0) return false;
            return Convert.ToInt32(cboRousaku.SelectedValue) > 0;
        }

        /// <summary>自動設定：計算エネルギーに最も近い約束食事箋を選ぶ</summary>
        private void SetYakusokuShokujisenData()
        {
            int calorie = NMService.ConvertToInt(txtCalorie.Text);
            YakusokuSyokujiSenData nearest = null;
            using (YakusokuSyokujiSenDataManager mgr = new YakusokuSyokujiSenDataManager())
            {
                foreach (YakusokuSyokujiSenData d in mgr.GetList())
                {
                    if (nearest == null || Math.Abs(d.目標エネルギー - calorie) < Math.Abs(nearest.目標エネルギー - calorie))
                        nearest = d;
                }
            }
            if (nearest == null) return;
            txtAutoSet.Text = nearest.食種名;
            instructionID = nearest.約束食事箋ID;
            instructionData = nearest.目標エネルギー;
            pYakusokuData = nearest;
        }

        #endregion

        #region クリア・コンボ・チェックボックス

        /// <summary>
        /// コンボ（マスタ、区分、生年月日）を読み込む。
        /// </summary>
        private void FillCombos()
        {
            blnClearBtnFlg = true;
            FillCmbName();
            FillCmbMainDisease();
            FillCmbPreDisease();
            FillCmbOccupation();
            FillCmbFamily();
            FillCmbCook();
            FillCmbFacilitiesName();
            FillCmbDoctor();
            FillCmbGuidancePerson();
            FillCmbSickBuilding();
            FillCmbSickRoom();
            FillCmbDivision();
            FillCmbAddNotAdd();
            FillCmbRousaku();
            FillCmbAllergy();
            FillCmbSmoke();
            FillCboBirthY();
            blnClearBtnFlg = false;
        }

        /// <summary>
        /// 入力をクリアする：氏名（氏名の未選択によるクリアでなければ）、履歴、各項目を未選択・空に戻す。
        /// </summary>
        private void Clear()
        {
            blnClearBtnFlg = true;

            if (!blnSelectClearNameFlg) cboName.SelectedValue = -1;
            txtFurigana.Text = string.Empty;
            cboHistory.DataSource = null;
            cboHistory.Items.Clear();
            dtGuidanceDate.Value = DateTime.Today;
            txtIptGuidanceTimes.Value = 1;
            txtNoData.Text = string.Empty;
            rdbMan.Checked = false;
            rdbWoman.Checked = false;
            cboBYear.SelectedIndex = 0;
            cboBMonth.SelectedIndex = 0;
            FillCboBirthD(0, 0);
            txtAge.Text = string.Empty;
            foreach (GrapeCity.Win.Input.Interop.ClassicComboBox c in new GrapeCity.Win.Input.Interop.ClassicComboBox[] { cboMainDisease, cboPreDisease, cboOccupation, cboFamilyComposition, cboCook,
                cboFacilitiesName, cboDoctor, cboGuidancePerson, cboSickBuilding, cboSickRoom, cboDivision, cboAddNotAdd, cboRousaku,
                cboAllergy, cboSmoke, cboCigarettes })
            {
                c.SelectedValue = -1;
            }
            if (cobPregnant.Items.Count > 0) cobPregnant.SelectedIndex = 0;
            foreach (TextBox t in new TextBox[] { txtIptPersonalHeight, txtIptPersonalWeight, txtIptPersonalWaist, txtIptPersonalFat,
                txtIptPersonalPulse, txtIptTergetBmi, txtIptMuscle, txtIptAlbumin, txtIptCholesterol, txtIptHemoglobin,
                txtIptPersonalWeightStandard, txtIptPersonalBmi, txtIptPersonalObesity, txtCalorie, txtBmi, txtZipCode, txtAddress1,
                txtTel, txtFax, txtCellularTel, txtEmail, txtMedicine, txtCoexistingIllness, txtExercise, txtTergetWeight, txtSubject,
                txtObject, txtRemarks, txtAutoSet, txtFoodIntake, txtInputInstruction })
            {
                t.Text = string.Empty;
            }
            FillGridFamilyDisease(-1);
            ImageName = PathService.NoImagePath();

            rdbAutoSet.Checked = true;
            rdbFoodIntake.Checked = false;
            rdbInputInstruction.Checked = false;
            pRdbAutoSet = true;
            pYakusokuData = null;
            pEiyoTargetData = null;
            instruction = 1;
            instructionID = 1;
            instructionData = 0;

            using (PersonalAllergyDataManager mgr = new PersonalAllergyDataManager())
            {
                prohibitionFoodListSub = mgr.GetList(-1, string.Empty);
                prohibitionFoodListMain = mgr.GetList(GroupCode, -1);
            }
            ClearCheckBox();
            btnProhibitionFood.Enabled = false;
            foreach (CheckBox chk in AllergyCheckBoxes()) chk.AutoCheck = false;

            personalHistoryID = -1;
            if (!blnSelectClearNameFlg) personalInfoID = -1;
            textChangeCounter = 0;
            preSelectedValue = -1;
            preFixedValue = 0;
            blnClearBtnFlg = false;
            blnEditFlg = false;
        }

        /// <summary>喫煙（1：あり、2：なし）と喫煙本数（1～20本、21：21本以上）</summary>
        private void FillCmbSmoke()
        {
            if (cboSmoke.Items.Count == 0)
            {
                DataTable smoke = new DataTable();
                smoke.Columns.Add("ID", typeof(int));
                smoke.Columns.Add("SMOKE", typeof(string));
                smoke.Rows.Add(-1, " ");
                smoke.Rows.Add(1, "あり");
                smoke.Rows.Add(2, "なし");
                cboSmoke.ValueMember = "ID";
                cboSmoke.DisplayMember = "SMOKE";
                cboSmoke.DataSource = smoke;
            }
            if (cboCigarettes.Items.Count == 0)
            {
                DataTable count = new DataTable();
                count.Columns.Add("ID", typeof(int));
                count.Columns.Add("COUNT", typeof(string));
                count.Rows.Add(-1, " ");
                for (int i = 1; i <= 20; i++) count.Rows.Add(i, i + "本");
                count.Rows.Add(21, "21本以上");
                cboCigarettes.ValueMember = "ID";
                cboCigarettes.DisplayMember = "COUNT";
                cboCigarettes.DataSource = count;
            }
        }

        /// <summary>生年月日の年（今年から120年前まで、新しい順）と月。先頭は空白（" "）。</summary>
        private void FillCboBirthY()
        {
            if (cboBYear.Items.Count == 0)
            {
                DataTable years = new DataTable();
                years.Columns.Add("ID", typeof(string));
                years.Columns.Add("YEAR", typeof(string));
                years.Rows.Add(" ", " ");
                for (int y = DateTime.Today.Year; y > DateTime.Today.Year - 120; y--) years.Rows.Add(y.ToString(), y.ToString());
                cboBYear.ValueMember = "ID";
                cboBYear.DisplayMember = "YEAR";
                cboBYear.DataSource = years;
            }
            if (cboBMonth.Items.Count == 0)
            {
                DataTable months = new DataTable();
                months.Columns.Add("ID", typeof(string));
                months.Columns.Add("MONTH", typeof(string));
                months.Rows.Add(" ", " ");
                for (int m = 1; m <= 12; m++) months.Rows.Add(m.ToString(), m.ToString());
                cboBMonth.ValueMember = "ID";
                cboBMonth.DisplayMember = "MONTH";
                cboBMonth.DataSource = months;
            }
        }

        /// <summary>生年月日の日：その年月の日数だけ（年月が未選択なら31日まで）。選んでいた日はなるべく残す。</summary>
        private void FillCboBirthD(int year, int month)
        {
            string selected = Convert.ToString(cboBDay.SelectedValue);
            int days = year > 0 && month >= 1 && month <= 12 ? DateTime.DaysInMonth(year, month) : 31;
            DataTable dayTable = new DataTable();
            dayTable.Columns.Add("ID", typeof(string));
            dayTable.Columns.Add("DAY", typeof(string));
            dayTable.Rows.Add(" ", " ");
            for (int d = 1; d <= days; d++) dayTable.Rows.Add(d.ToString(), d.ToString());
            cboBDay.ValueMember = "ID";
            cboBDay.DisplayMember = "DAY";
            cboBDay.DataSource = dayTable;
            if (NMService.ConvertToInt(selected) >= 1 && NMService.ConvertToInt(selected) <= days) cboBDay.SelectedValue = selected;
            else cboBDay.SelectedIndex = 0;
        }

        /// <summary>禁止食品の28品目のチェックボックス（食品番号にはその品目名を使う）</summary>
        private CheckBox[] AllergyCheckBoxes()
        {
            return new CheckBox[] { chkTamago, chkAwabi, chkKani, chkSaba, chkMomo, chkKomugi, chkIka, chkKiui, chkDaizu, chkYamaimo,
                chkNyu, chkIkura, chkGyuniku, chkToriniku, chkRingo, chkSoba, chkEbi, chkKurumi, chkButaniku, chkZerachin, chkRakkasei,
                chkOrenji, chkSake, chkMatsutake, chkBanana, chkCashew, chkGoma, chkAmondo };
        }

        /// <summary>チェックされた品目を禁止食品として加える</summary>
        private void GetCheckBoxData(List<PersonalAllergyData> list)
        {
            foreach (CheckBox chk in AllergyCheckBoxes())
            {
                if (chk.Checked)
                    list.Add(new PersonalAllergyData { 食品ID = 0, 食品番号 = chk.Text, 食品名称 = chk.Text, 禁止フラグ = 1 });
            }
        }

        /// <summary>禁止食品の品目をチェックボックスに表示する</summary>
        private void FillCheckBox(List<PersonalAllergyData> list)
        {
            foreach (CheckBox chk in AllergyCheckBoxes())
            {
                chk.Checked = list != null && list.Exists(d => d.禁止フラグ == 1 && d.食品番号 == chk.Text);
            }
        }

        /// <summary>品目のチェックを外す</summary>
        private void ClearCheckBox()
        {
            foreach (CheckBox chk in AllergyCheckBoxes()) chk.Checked = false;
        }

        #endregion
    }
}
