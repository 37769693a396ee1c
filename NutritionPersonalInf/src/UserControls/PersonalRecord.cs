/*
 * Fills the control's combo boxes and family-disease grid, loads one stored history record into
 * the input controls, checks the entries, and builds small data objects from combo text. The fixed
 * lists (Cook, Division, AddNotAdd, Rousaku, Allergy) are built here as a DataTable whose first
 * row is a blank with ID -1; the other lists are filled by manager classes. SetPersonalHistoryData
 * assigns SelectedValue to those combos, so the fill methods have to run first or the selections
 * find nothing to match. Loading a record sets the shared fields pYakusokuData, pEiyoTargetData,
 * the allergy lists and personalHistoryID, and validation sets pRousaku and pPregnant as side
 * effects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人記録用コントロール
    /// </summary>
    public partial class PersonalRecord : UserControl
    {
        /// <summary>
        /// 家族構成のコンボボックス設定処理
        /// </summary>
        private void FillCmbFamilyComposition()
        {
            // The manager fills cboFamilyComposition directly; this method adds no guard of its
            // own, so a repeat call behaves however that manager does.
            PersonalMainFamilyDataManager.SetMainFamilyDataToCbo(this.cboFamilyComposition);
        }

        /// <summary>
        /// 料理担当の家族構成（暫定値）のコンボボックス設定処理
        /// </summary>
        private void FillCmbCook()
        {
            // Returning once items exist lets the method be called on every load without
            // rebuilding or re-binding the list; the DataTable from the first call stays bound.
            if (this.cboCook.Items.Count != 0)
                return;

            // ID becomes the value behind each item and COOK the text shown in the box.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(System.Int32));
            dataTable.Columns.Add("COOK", typeof(System.String));
            // Each row is {ID text, label}; the ID text is converted to Int32 below, so every
            // first entry must be a numeric string or Convert.ToInt32 throws FormatException.
            string[,] cook = new string[6, 2] { { "1", "自分" }, { "2", "配偶者" }, { "3", "子供" }, { "4", "家族" }, { "5", "他人" }, { "6", "母" } };

            // The blank row gets ID -1 and a single-space label so the list can show that nothing
            // is chosen; the checks in this control compare SelectedValue with -1 to detect that
            // state.
            DataRow row = dataTable.NewRow();
            row["ID"] = -1;
            row["COOK"] = " ";
            // InsertAt position 0 keeps the blank first. With the six rows added after it, the
            // table holds seven rows: index 0 is ID -1, index 1 is ID 1 "自分", and so on up to
            // index 6, which is ID 6 "母".
            dataTable.Rows.InsertAt(row, 0);

            // GetLength(0) is the row count of the 2-D array (6 here), so adding an entry to the
            // array adds a combo item without changing the loop.
            for (int i = 0; i < cook.GetLength(0); i++)
            {
                DataRow months = dataTable.NewRow();

                months["ID"] = Convert.ToInt32(cook[i, 0]);
                months["COOK"] = cook[i, 1];
                dataTable.Rows.Add(months);
            }

            // ValueMember and DisplayMember are set before DataSource, so the list is built with
            // both column names in place; SelectedValue then returns the Int32 ID while the box
            // shows the label.
            this.cboCook.ValueMember = dataTable.Columns[0].ColumnName;
            this.cboCook.DisplayMember = dataTable.Columns[1].ColumnName;
            // Once bound, the blank first row is what the box shows until SetPersonalHistoryData
            // assigns a value through SelectedValue.
            this.cboCook.DataSource = dataTable;
        }

        /// <summary>
        /// 入院外来のコンボボックス設定処理
        /// </summary>
        private void FillCmbDivision()
        {
            // Same guard and blank-first layout as FillCmbCook; the finished table is -1 " ", 1
            // "入院", 2 "外来".
            if (this.cboDivision.Items.Count != 0)
                return;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(System.Int32));
            dataTable.Columns.Add("DIVISION", typeof(System.String));
            string[,] division = new string[2, 2] { { "1", "入院" }, { "2", "外来" } };

            DataRow row = dataTable.NewRow();
            row["ID"] = -1;
            row["DIVISION"] = " ";
            dataTable.Rows.InsertAt(row, 0);

            for (int i = 0; i < division.GetLength(0); i++)
            {
                DataRow months = dataTable.NewRow();

                months["ID"] = Convert.ToInt32(division[i, 0]);
                months["DIVISION"] = division[i, 1];
                dataTable.Rows.Add(months);
            }

            this.cboDivision.ValueMember = dataTable.Columns[0].ColumnName;
            this.cboDivision.DisplayMember = dataTable.Columns[1].ColumnName;
            this.cboDivision.DataSource = dataTable;
        }

        /// <summary>
        /// 加算非加算区分のコンボボックス設定処理
        /// </summary>
        private void FillCmbAddNotAdd()
        {
            // Same pattern; the resulting values are -1 (blank), 1 "加算" and 2 "非加算".
            if (this.cboAddNotAdd.Items.Count != 0)
                return;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(System.Int32));
            dataTable.Columns.Add("ADD", typeof(System.String));
            string[,] add = new string[2, 2] { { "1", "加算" }, { "2", "非加算" } };

            DataRow row = dataTable.NewRow();
            row["ID"] = -1;
            row["ADD"] = " ";
            dataTable.Rows.InsertAt(row, 0);

            for (int i = 0; i < add.GetLength(0); i++)
            {
                DataRow months = dataTable.NewRow();

                months["ID"] = Convert.ToInt32(add[i, 0]);
                months["ADD"] = add[i, 1];
                dataTable.Rows.Add(months);
            }

            this.cboAddNotAdd.ValueMember = dataTable.Columns[0].ColumnName;
            this.cboAddNotAdd.DisplayMember = dataTable.Columns[1].ColumnName;
            this.cboAddNotAdd.DataSource = dataTable;
        }

        /// <summary>
        /// 労作のコンボボックス設定処理
        /// </summary>
        private void FillCmbRousaku()
        {
            // Same pattern; PersonalInfRequiredItemCheck treats a cboRousaku value of -1, which is
            // the blank row added here, as a missing entry.
            if (this.cboRousaku.Items.Count != 0)
                return;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(System.Int32));
            dataTable.Columns.Add("ROUSAKU", typeof(System.String));
            // Three levels with IDs 1 to 3; the label text, including its full-width space, is
            // exactly what the box displays.
            string[,] rousaku = new string[3, 2] { { "1", "Ⅰ　低い" }, { "2", "Ⅱ　普通" }, { "3", "Ⅲ　高い" } };

            DataRow row = dataTable.NewRow();
            row["ID"] = -1;
            row["ROUSAKU"] = " ";
            dataTable.Rows.InsertAt(row, 0);

            for (int i = 0; i < rousaku.GetLength(0); i++)
            {
                DataRow months = dataTable.NewRow();

                months["ID"] = Convert.ToInt32(rousaku[i, 0]);
                months["ROUSAKU"] = rousaku[i, 1];
                dataTable.Rows.Add(months);
            }

            this.cboRousaku.ValueMember = dataTable.Columns[0].ColumnName;
            this.cboRousaku.DisplayMember = dataTable.Columns[1].ColumnName;
            this.cboRousaku.DataSource = dataTable;
        }

        /// <summary>
        /// アレルギー有無のコンボボックス設定処理
        /// </summary>
        private void FillCmbAllergy()
        {
            // Same pattern, yielding -1 (blank), 1 "無" and 2 "有"; SetPersonalHistoryData selects
            // among them by 食品アレルギー区分.
            if (this.cboAllergy.Items.Count != 0)
                return;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(System.Int32));
            dataTable.Columns.Add("ALLERGY", typeof(System.String));
            string[,] allergy = new string[2, 2] { { "1", "無" }, { "2", "有" } };

            DataRow row = dataTable.NewRow();
            row["ID"] = -1;
            row["ALLERGY"] = " ";
            dataTable.Rows.InsertAt(row, 0);

            for (int i = 0; i < allergy.GetLength(0); i++)
            {
                DataRow months = dataTable.NewRow();

                months["ID"] = Convert.ToInt32(allergy[i, 0]);
                months["ALLERGY"] = allergy[i, 1];
                dataTable.Rows.Add(months);
            }

            this.cboAllergy.ValueMember = dataTable.Columns[0].ColumnName;
            this.cboAllergy.DisplayMember = dataTable.Columns[1].ColumnName;
            this.cboAllergy.DataSource = dataTable;
        }

        /// <summary>
        /// 家族病歴のグリッド設定処理
        /// </summary>
        /// <param name="HistoryID">履歴データID</param>
        private void FillGridFamilyDisease(int HistoryID)
        {
            // The record is fetched by its ID. A null result resets the grid to default row labels
            // instead of leaving the previous person's entries in place.
            PersonalHistoryData personalHistoryData = PersonalHistoryDataManager.GetData(HistoryID, true);

            if (personalHistoryData == null)
            {
                // Row 0 is never written in either branch. Rows 1 to 5 get a fixed name in column
                // 0 and an empty column 1, and rows from 6 on have both columns emptied.
                for (int i = 1; i < this.grdFamilyDisease.Rows.Count; i++)
                {
                    switch (i)
                    {
                        case 1:
                            this.grdFamilyDisease.Rows[i][0] = "父";
                            this.grdFamilyDisease.Rows[i][1] = string.Empty;
                            break;
                        case 2:
                            this.grdFamilyDisease.Rows[i][0] = "母";
                            this.grdFamilyDisease.Rows[i][1] = string.Empty;
                            break;
                        case 3:
                            this.grdFamilyDisease.Rows[i][0] = "祖父";
                            this.grdFamilyDisease.Rows[i][1] = string.Empty;
                            break;
                        case 4:
                            this.grdFamilyDisease.Rows[i][0] = "祖母";
                            this.grdFamilyDisease.Rows[i][1] = string.Empty;
                            break;
                        case 5:
                            this.grdFamilyDisease.Rows[i][0] = "兄弟";
                            this.grdFamilyDisease.Rows[i][1] = string.Empty;
                            break;
                        default:
                            this.grdFamilyDisease.Rows[i][0] = string.Empty;
                            this.grdFamilyDisease.Rows[i][1] = string.Empty;
                            break;
                    }
                }
            }
            else
            {
                // Row i reads the matching 家族歴 field, from row 1 with 家族歴01 up to row 12 with
                // 家族歴12; rows past 12 keep str empty.
                for (int i = 1; i < this.grdFamilyDisease.Rows.Count; i++)
                {
                    string str = string.Empty;
                    switch (i)
                    {
                        case 1:
                            str = personalHistoryData.家族歴01;
                            break;
                        case 2:
                            str = personalHistoryData.家族歴02;
                            break;
                        case 3:
                            str = personalHistoryData.家族歴03;
                            break;
                        case 4:
                            str = personalHistoryData.家族歴04;
                            break;
                        case 5:
                            str = personalHistoryData.家族歴05;
                            break;
                        case 6:
                            str = personalHistoryData.家族歴06;
                            break;
                        case 7:
                            str = personalHistoryData.家族歴07;
                            break;
                        case 8:
                            str = personalHistoryData.家族歴08;
                            break;
                        case 9:
                            str = personalHistoryData.家族歴09;
                            break;
                        case 10:
                            str = personalHistoryData.家族歴10;
                            break;
                        case 11:
                            str = personalHistoryData.家族歴11;
                            break;
                        case 12:
                            str = personalHistoryData.家族歴12;
                            break;
                        default:
                            break;
                    }

                    // Splitting on commas spreads one stored string across the row from column 0.
                    // For example, "父,高血圧" puts "父" in column 0 and "高血圧" in column 1. An empty
                    // str splits into one empty piece, so only column 0 is cleared and the other
                    // columns keep their contents.
                    char[] separator = new char[1] { ',' };
                    string[] splitParam = str.Split(separator);
                    for (int j = 0; j < splitParam.Length; j++)
                    {
                        // The column index equals the piece index, so the number of commas in the
                        // stored text decides how many columns of row i are written.
                        this.grdFamilyDisease.Rows[i][j] = splitParam[j];
                    }
                }
            }
        }

        /// <summary>
        /// 履歴コンボボックスの設定処理
        /// </summary>
        private void FillCmbHistory()
        {
            // The history list belongs to the person selected in cboName, so cboName must be
            // filled and set before this runs; Convert.ToInt32 turns the bound ID into the key
            // passed to the manager.
            int personalInfoDataID = Convert.ToInt32(this.cboName.SelectedValue);

            PersonalHistoryDataManager.SetHistoryDataToCbo(this.cboHistory, personalInfoDataID);
        }
        /// <summary>
        /// 氏名コンボボックスの設定処理
        /// </summary>
        private void FillCmbName()
        {
            PersonalInfoDataManager.SetPersonalInfoDataToCbo(this.cboName);
        }

        /// <summary>
        /// 主病コンボボックスの設定処理
        /// </summary>
        private void FillCmbMainDisease()
        {
            PersonalMainDiseaseDataManager.SetMainDiseaseDataToCbo(this.cboMainDisease);
        }

        /// <summary>
        /// 家族構成コンボボックスの設定処理
        /// </summary>
        private void FillCmbFamily()
        {
            // Makes the same call as FillCmbFamilyComposition, so either method fills
            // cboFamilyComposition.
            PersonalMainFamilyDataManager.SetMainFamilyDataToCbo(this.cboFamilyComposition);
        }

        /// <summary>
        /// 既往歴コンボボックスの設定処理
        /// </summary>
        private void FillCmbPreDisease()
        {
            PersonalPreDiseaseDataManager.SetPreDiseaseDataToCbo(this.cboPreDisease);
        }

        /// <summary>
        /// 職業コンボボックスの設定処理
        /// </summary>
        private void FillCmbOccupation()
        {
            PersonalOccupationDataManager.SetOccupationDataToCbo(this.cboOccupation);
        }

        /// <summary>
        /// 施設名コンボボックスの設定処理
        /// </summary>
        private void FillCmbFacilitiesName()
        {
            PersonalFacilitiesNameDataManager.SetFacilitiesNameDataToCbo(this.cboFacilitiesName);
        }

        /// <summary>
        /// 担当医師コンボボックスの設定処理
        /// </summary>
        private void FillCmbDoctor()
        {
            PersonalDoctorDataManager.SetDoctorDataToCbo(this.cboDoctor);
        }

        /// <summary>
        /// 担当栄養士コンボボックスの設定処理
        /// </summary>
        private void FillCmbGuidancePerson()
        {
            PersonalGuidancePersonDataManager.SetGuidancePersonDataToCbo(this.cboGuidancePerson);
        }

        /// <summary>
        /// 病棟コンボボックスの設定処理
        /// </summary>
        private void FillCmbSickBuilding()
        {
            PersonalSickBuildingDataManager.SetSickBuildingDataToCbo(this.cboSickBuilding);
        }

        /// <summary>
        /// 病室コンボボックスの設定処理
        /// </summary>
        private void FillCmbSickRoom()
        {
            PersonalSickRoomDataManager.SetSickRoomDataToCbo(this.cboSickRoom);
        }

        /// <summary>
        /// 氏名のデータ設定処理
        /// </summary>
        /// <param name="personalInfoData">個人情報データオブジェクト</param>
        private void SetPersonalInfoData(PersonalInfoData personalInfoData)
        {
            // Selecting by ID picks the cboName item whose bound value equals 個人情報データID, so
            // FillCmbName must already have run for the selection to land.
            this.cboName.SelectedValue = personalInfoData.個人情報データID;
            this.txtFurigana.Text = personalInfoData.ふりがな;
        }

        /// <summary>
        /// 個人記録のデータ設定処理
        /// </summary>
        /// <param name="personalHistoryData">個人履歴データオブジェクト</param>
        private void SetPersonalHistoryData(PersonalHistoryData personalHistoryData)
        {
            // The guidance date is set before the age block because CalcAge is passed
            // dtGuidanceDate.Value, which must already belong to the loaded record when the age is
            // computed.
            this.dtGuidanceDate.Value = personalHistoryData.指導日付;
            this.txtIptGuidanceTimes.Text = Convert.ToString(personalHistoryData.指導回数);
            this.txtNoData.Text = personalHistoryData.No;

            // 性別
            this.rdbMan.Checked = (personalHistoryData.性別 == 1) ? true : false;
            // Only the values 1 and 2 check a button. Any other 性別 value leaves both unchecked,
            // and the required-item check then reports 性別 as missing.
            this.rdbWoman.Checked = (personalHistoryData.性別 == 2) ? true : false;

            // 生年月日
            if (personalHistoryData.生年月日 != string.Empty)
            {
                // The birth date is stored as text split on '/', and parts 0, 1 and 2 are used as
                // year, month and day; for example, "1970/4/15" gives "1970", "4" and "15".
                char[] separetor = { '/' };
                string[] splitParam = personalHistoryData.生年月日.Split(separetor);

                // The age is written to txtAge and then parsed back with Convert.ToInt32 for
                // PersonalDataAgeChanged, so listeners receive the same number the box shows.
                this.txtAge.Text = CalcAge(splitParam[0], splitParam[1], splitParam[2], this.dtGuidanceDate.Value);

                // 計算された年齢を共有オブジェクトに反映
                if (PersonalDataAgeChanged != null)
                    PersonalDataAgeChanged(Convert.ToInt32(this.txtAge.Text));

                // FindString selects the first item whose text starts with the given part. When
                // nothing matches, it returns -1, and SelectedIndex -1 leaves the box with no
                // selection.
                this.cboBYear.SelectedIndex = this.cboBYear.FindString(splitParam[0]);

                this.cboBMonth.SelectedIndex = this.cboBMonth.FindString(splitParam[1]);

                this.cboBDay.SelectedIndex = this.cboBDay.FindString(splitParam[2]);
            }
            else
            {
                // With no birth date, the age box is cleared, listeners get 0, and the three date
                // combos return to index 0, which the required-item check counts as missing.
                this.txtAge.Text = string.Empty;

                if (PersonalDataAgeChanged != null)
                    PersonalDataAgeChanged(0);

                this.cboBDay.SelectedIndex = 0;
                this.cboBMonth.SelectedIndex = 0;
                this.cboBYear.SelectedIndex = 0;
            }

            this.instruction = personalHistoryData.EN設定区分;
            this.instructionID = personalHistoryData.EN変更;
            this.instructionData = personalHistoryData.EN指定量;

            // 職業
            this.cboOccupation.SelectedValue = personalHistoryData.職業ID;
            // 主病名
            this.cboMainDisease.SelectedValue = personalHistoryData.主病名ID;
            // 既往歴
            this.cboPreDisease.SelectedValue = personalHistoryData.既往歴ID;
            // 身長
            this.txtIptPersonalHeight.Text = (personalHistoryData.身長 == 0) ? string.Empty : Convert.ToString(personalHistoryData.身長);
            // 体重
            this.txtIptPersonalWeight.Text = (personalHistoryData.体重 == 0) ? string.Empty : Convert.ToString(personalHistoryData.体重);
            // 理想体重・肥満度を再計算
            this.CalcPersonalPysicalDataWeight();
            // BMIを再計算
            this.CalcPersonalPysicalDataBmi();
            // 肥満度を再計算
            this.CalcPersonalPysicalDataObesity();
            // 妊婦区分
            this.cobPregnant.SelectedIndex = personalHistoryData.妊婦区分;

            // 腹回り
            this.txtIptPersonalWaist.Text = (personalHistoryData.腹回り == 0.0) ? string.Empty : Convert.ToString(personalHistoryData.腹回り);
            // 脈拍
            this.txtIptPersonalPulse.Text = (personalHistoryData.脈拍 == 0) ? string.Empty : Convert.ToString(personalHistoryData.脈拍);
            // 体脂肪
            this.txtIptPersonalFat.Text = (personalHistoryData.体脂肪 == 0) ? string.Empty : Convert.ToString(personalHistoryData.体脂肪);

            // 郵便番号
            this.txtZipCode.Text = personalHistoryData.PostNo;
            // 住所
            this.txtAddress1.Text = personalHistoryData.Adr;
            // 電話番号
            this.txtTel.Text = personalHistoryData.Tel;
            // FAX番号
            this.txtFax.Text = personalHistoryData.Fax;
            // 携帯番号
            this.txtCellularTel.Text = personalHistoryData.携帯番号;
            // メールアドレス
            this.txtEmail.Text = personalHistoryData.メールアドレス;

            // 家族構成
            this.cboFamilyComposition.SelectedValue = personalHistoryData.家族構成区分;
            // 料理担当
            this.cboCook.SelectedValue = personalHistoryData.料理担当区分;

            // 投薬
            this.txtMedicine.Text = personalHistoryData.メモ投薬;
            // 合併症
            this.txtCoexistingIllness.Text = personalHistoryData.メモ合併症;

            // 施設名
            this.cboFacilitiesName.SelectedValue = personalHistoryData.施設ID;
            // 担当医師
            this.cboDoctor.SelectedValue = personalHistoryData.担当医師ID;
            // 担当栄養士
            this.cboGuidancePerson.SelectedValue = personalHistoryData.担当栄養士ID;

            // 入院外来区分
            this.cboDivision.SelectedValue = personalHistoryData.入院外来区分;
            // 加算非加算区分
            this.cboAddNotAdd.SelectedValue = personalHistoryData.加算非加算区分;
            // 労作区分
            this.cboRousaku.SelectedValue = personalHistoryData.労作区分;

            // 喫煙
            this.cboSmoke.SelectedValue = personalHistoryData.喫煙;
            // 喫煙本数
            this.cboCigarettes.SelectedValue = personalHistoryData.喫煙本数;

            // 病棟
            this.cboSickBuilding.SelectedValue = personalHistoryData.病棟ID;
            // 病室
            this.cboSickRoom.SelectedValue = personalHistoryData.病室ID;

            // BMI目標値
            if (personalHistoryData.BMI目標値 == 0)
            {
                // With no BMI target stored (0), the target box is cleared and txtBmi gets
                // NMService.CalcBmiAge for the current age; age stays 0 when txtAge is empty, as
                // with a record that has no birth date.
                int age = 0;
                this.txtIptTergetBmi.Text = string.Empty;
                if (this.txtAge.Text.Length > 0)
                    age = Convert.ToInt32(this.txtAge.Text);

                this.txtBmi.Text = NMService.CalcBmiAge(age);
            }
            else
            {
                // When a target is stored, txtBmi is blanked and only the stored target is shown.
                this.txtBmi.Text = "";
                this.txtIptTergetBmi.Text = Convert.ToString(personalHistoryData.BMI目標値);
            }
            // 運動
            this.txtExercise.Text = personalHistoryData.運動;
            // 目標体重
            this.txtTergetWeight.Text = personalHistoryData.目標体重;

            // 筋肉
            this.txtIptMuscle.Text = (personalHistoryData.筋肉 == 0.0) ? string.Empty : Convert.ToString(personalHistoryData.筋肉);
            // アルブミン
            this.txtIptAlbumin.Text = Convert.ToString(personalHistoryData.血清アルブミン);
            // コレステロール
            this.txtIptCholesterol.Text = Convert.ToString(personalHistoryData.血清総コレステロール);
            // ヘモグロビン
            this.txtIptHemoglobin.Text = Convert.ToString(personalHistoryData.血清ヘモグロビン);

            // 写真ファイル名
            if (personalHistoryData.写真ファイル名 == "")
            {
                // An empty 写真ファイル名 is replaced with PathService.NoImagePath() rather than being
                // copied into ImageName.
                this.ImageName = PathService.NoImagePath();
            }
            else
            {
                this.ImageName = personalHistoryData.写真ファイル名;
            }

            // 設定区分が「栄養目標量を指定する」「食事摂取量」でない場合は約束食事箋での処理
            if (personalHistoryData.EN設定区分 != 3 && personalHistoryData.EN設定区分 != 2)
            {
                // This branch handles any EN設定区分 other than 2 or 3. The stored EN変更 is matched
                // against each entry's 約束食事箋ID, five fields of the match are copied into a fresh
                // pYakusokuData, and pEiyoTargetData is set to null.
                using (YakusokuSyokujiSenDataManager bLogic = new YakusokuSyokujiSenDataManager())
                {
                    bool yakusokuFlg = false;

                    this.pYakusokuData = new YakusokuSyokujiSenData();
                    this.pEiyoTargetData = null;

                    // The whole list is scanned with no break, so if several entries share the ID,
                    // the last one's values end up in pYakusokuData and txtAutoSet.
                    List<YakusokuSyokujiSenData> yakusokuList = bLogic.GetList();
                    foreach (YakusokuSyokujiSenData yakusokuData in yakusokuList)
                    {
                        if (yakusokuData.約束食事箋ID == personalHistoryData.EN変更)
                        {
                            this.txtAutoSet.Text = yakusokuData.食種名;
                            this.txtInputInstruction.Text = "";
                            this.txtFoodIntake.Text = "";

                            this.pYakusokuData.食種名 = yakusokuData.食種名;
                            this.pYakusokuData.目標エネルギー = yakusokuData.目標エネルギー;
                            this.pYakusokuData.基準たんぱく質g = yakusokuData.基準たんぱく質g;
                            this.pYakusokuData.基準脂質g = yakusokuData.基準脂質g;
                            this.pYakusokuData.基準炭水化物g = yakusokuData.基準炭水化物g;

                            yakusokuFlg = true;
                        }
                    }

                    // 該当が無かったときはnull
                    if (!yakusokuFlg)
                    {
                        // With no match, pYakusokuData goes back to null instead of staying an
                        // empty object. All three target boxes are cleared, so the required-item
                        // check will report 栄養目標量 as missing.
                        this.pYakusokuData = null;
                        this.txtAutoSet.Text = "";
                        this.txtInputInstruction.Text = "";
                        this.txtFoodIntake.Text = "";
                    }
                }
            }
            else
            {
                using (YakusokuSyokujiSenDataManager bLogic = new YakusokuSyokujiSenDataManager())
                {
                    // In modes 2 and 3, both objects are loaded by this record's 履歴データID instead
                    // of by EN変更, and the nutrition-target lookup also takes GroupCode.
                    this.pYakusokuData = bLogic.GetItem(personalHistoryData.履歴データID, true);
                }
                using (EiyoTargetDataManager bLogic = new EiyoTargetDataManager())
                {
                    this.pEiyoTargetData = bLogic.GetItem(this.GroupCode, personalHistoryData.履歴データID, true);
                }

                this.txtAutoSet.Text = "";
                this.txtFoodIntake.Text = "";

                if (this.pYakusokuData != null)
                {
                    // Shows the name, two spaces, the energy and "kcal"; for example, 食種名 "常食"
                    // with 目標エネルギー 1800 gives "常食  1800kcal".
                    this.txtInputInstruction.Text = this.pYakusokuData.食種名 + "  " + this.pYakusokuData.目標エネルギー + "kcal";
                }
                else
                    this.txtInputInstruction.Text = "";
            }

            this.instruction = personalHistoryData.EN設定区分;
            this.instructionID = personalHistoryData.EN変更;
            this.instructionData = personalHistoryData.EN指定量;

            // The radio buttons follow EN設定区分: 3 checks rdbInputInstruction, 2 checks
            // rdbFoodIntake and 1 checks rdbAutoSet. Any other value leaves all three as they
            // were.
            switch (personalHistoryData.EN設定区分)
            {
                case 3:
                    this.rdbAutoSet.Checked = false;
                    this.rdbFoodIntake.Checked = false;
                    this.rdbInputInstruction.Checked = true;
                    // pRdbAutoSet mirrors rdbAutoSet in this case and in case 1 (false for 3, true
                    // for 1); case 2 leaves it unchanged.
                    this.pRdbAutoSet = this.rdbAutoSet.Checked;
                    break;

                case 2:
                    this.rdbAutoSet.Checked = false;
                    this.rdbFoodIntake.Checked = true;
                    this.rdbInputInstruction.Checked = false;

                    // Mode 2 shows the fixed label in txtFoodIntake and empties the other two
                    // boxes, overriding what the earlier branch wrote; this non-empty text is what
                    // satisfies the 栄養目標量 required check.
                    this.txtFoodIntake.Text = "食事摂取量";
                    this.txtAutoSet.Text = "";
                    this.txtInputInstruction.Text = "";
                    break;

                case 1:
                    this.rdbAutoSet.Checked = true;
                    this.rdbFoodIntake.Checked = false;
                    this.rdbInputInstruction.Checked = false;
                    this.pRdbAutoSet = this.rdbAutoSet.Checked;
                    break;
            }

            // 主観的情報
            this.txtSubject.Text = personalHistoryData.Subject;
            // 客観的情報
            this.txtObject.Text = personalHistoryData.Object;
            // 備考
            this.txtRemarks.Text = personalHistoryData.Bikou;

            // 家族病歴
            this.FillGridFamilyDisease(personalHistoryData.履歴データID);

            // 食品アレルギー
            using (PersonalAllergyDataManager bLogic = new PersonalAllergyDataManager())
            {
                // Two lists are loaded for the same record: the sub list is keyed by history ID
                // with an empty string, and the main list by GroupCode and history ID. Only the
                // main list drives the check boxes.
                this.prohibitionFoodListSub = bLogic.GetList(personalHistoryData.履歴データID, string.Empty);
                this.prohibitionFoodListMain = bLogic.GetList(this.GroupCode, personalHistoryData.履歴データID);
            }
            this.FillCheckBox(this.prohibitionFoodListMain);

            this.cboAllergy.SelectedValue = personalHistoryData.食品アレルギー区分;

            // personalHistoryID is set last, after the controls are populated, so it names the
            // record now on screen.
            personalHistoryID = personalHistoryData.履歴データID;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力OK（＝True）</returns>
        private bool PersonalInfCheck()
        {
            // The required items are checked before the smoking pair, and each check shows its own
            // dialog. A failure in the first check returns here, so at most one message appears
            // per call.
            if (!this.PersonalInfRequiredItemCheck())
                return false;
            if (!this.PersonalInfSmokeCheck())
                return false;

            return true;
        }

        /// <summary>
        /// 入力チェック（喫煙）
        /// </summary>
        /// <returns>入力OK（＝True）</returns>
        private bool PersonalInfSmokeCheck()
        {
            // A cboSmoke value of -1 or 2 requires cboCigarettes to stay at -1, or message I3134
            // is shown. Any other smoking value requires a count, or I3135 is shown; for example,
            // smoke 1 with cigarettes -1 fails with I3135.
            if (Convert.ToInt32(this.cboSmoke.SelectedValue) == -1 || Convert.ToInt32(this.cboSmoke.SelectedValue) == 2)
            {
                if (Convert.ToInt32(this.cboCigarettes.SelectedValue) != -1)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3134", MessageType.Error);

                    return false;
                }
            }
            else
            {
                if (Convert.ToInt32(this.cboCigarettes.SelectedValue) == -1)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3135", MessageType.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 入力チェック（必須項目）
        /// </summary>
        /// <returns>入力OK（＝True）</returns>
        private bool PersonalInfRequiredItemCheck()
        {
            // Each row pairs a display label with a flag, "0" for present and "1" for missing; the
            // row order fixes the order in which labels appear in the error message.
            string[,] checkItem = new string[,] {
                { "氏名", "0"},
                { "ふりがな", "0"},
                { "性別", "0"},
                { "生年月日", "0"},
                { "主病名", "0"},
                { "身長", "0"},
                { "体重", "0"},
                { "労作", "0"},
                { "栄養目標量", "0"},
                { "妊婦区分", "0"}
            };

            // 氏名
            if (Convert.ToInt32(this.cboName.SelectedValue) == -1)
            {
                checkItem[0, 1] = "1";
            }

            // ふりがな
            if (this.txtFurigana.Text.Trim().Length == 0)
            {
                checkItem[1, 1] = "1";
            }
            // 性
            if (!this.rdbMan.Checked && !this.rdbWoman.Checked)
            {
                checkItem[2, 1] = "1";
            }
            // 生年月日
            if (Convert.ToInt32(this.cboBYear.SelectedIndex) == 0 ||
                Convert.ToInt32(this.cboBMonth.SelectedIndex) == 0 ||
                Convert.ToInt32(this.cboBDay.SelectedIndex) == 0)
            {
                // The birth date counts as missing if any of year, month or day is at index 0, the
                // position SetPersonalHistoryData uses when no birth date is stored; a date with
                // only the year chosen still fails.
                checkItem[3, 1] = "1";
            }
            // 主病名
            if (Convert.ToInt32(this.cboMainDisease.SelectedValue) == -1)
            {
                checkItem[4, 1] = "1";
            }
            // 身長
            if (this.txtIptPersonalHeight.Text.Trim().Length == 0 || this.txtIptPersonalHeight.Text == "0")
            {
                // The height must be non-blank after trimming and not exactly "0"; text such as
                // "0.0" passes this test.
                checkItem[5, 1] = "1";
            }
            // 体重
            if (this.txtIptPersonalWeight.Text.Trim().Length == 0 || this.txtIptPersonalWeight.Text == "0")
            {
                checkItem[6, 1] = "1";
            }
            // 労作
            if (Convert.ToInt32(this.cboRousaku.SelectedValue) == -1)
            {
                checkItem[7, 1] = "1";

                // pRousaku is set to 1 when cboRousaku is on the blank -1 row; this method never
                // sets it back to 0.
                pRousaku = 1;
            }

            // 栄養目標量
            if (this.txtAutoSet.Text == string.Empty && this.txtInputInstruction.Text == string.Empty
                && this.txtFoodIntake.Text == string.Empty)
            {
                // The nutrition target counts as present when any of the three text boxes holds
                // text, which matches the three modes SetPersonalHistoryData fills.
                checkItem[8, 1] = "1";
            }

            // 妊婦
            if (Convert.ToInt32(this.cobPregnant.SelectedIndex) < 0)
            {
                // SelectedIndex below 0 means nothing is selected in cobPregnant; unlike the
                // birth-date combos, index 0 is an accepted choice here.
                checkItem[9, 1] = "1";

                // As with pRousaku, pPregnant is only ever raised to 1 here and never cleared by
                // this method.
                pPregnant = 1;
            }

            // Every flagged label is appended with a trailing "、".
            string errorItem = string.Empty;
            for (int i = 0; i < checkItem.GetLength(0); i++)
            {
                if (checkItem[i, 1] == "1")
                {
                    errorItem = errorItem + checkItem[i, 0] + "、";
                }
            }
            if (errorItem != string.Empty)
            {
                // Remove drops the final "、" and a newline is prefixed. With 氏名 and 身長 missing,
                // the text is "\n氏名、身長", which is passed as the extra argument for message I3094.
                string message = "\n" + errorItem.Remove((errorItem.Length - 1), 1);
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3094", MessageType.Error, message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 氏名のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalInfoData GetPersonalInfoData()
        {
            // Only 氏名 and ふりがな are set, from trimmed control text, and other members keep what the
            // constructor gives them. The name comes from cboName.Text, so a typed name that is
            // not in the list is carried as it is.
            PersonalInfoData bObject = new PersonalInfoData();

            // 氏名
            bObject.氏名 = this.cboName.Text.Trim();
            // ふりがな
            bObject.ふりがな = this.txtFurigana.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 主病のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalMainDiseaseData GetPersonalMainDiseaseData()
        {
            // Like the builders below it, this sets a single member from the combo's trimmed
            // display text, not from its selected ID.
            PersonalMainDiseaseData bObject = new PersonalMainDiseaseData();

            // 主病
            bObject.病名 = this.cboMainDisease.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 既往歴のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalPreDiseaseData GetPersonalPreDiseaseData()
        {
            PersonalPreDiseaseData bObject = new PersonalPreDiseaseData();

            // 既往歴
            bObject.病名 = this.cboPreDisease.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 職業のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalOccupationData GetPersonalOccupationData()
        {
            PersonalOccupationData bObject = new PersonalOccupationData();

            // 職業
            bObject.職業 = this.cboOccupation.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 家族構成のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalMainFamilyData GetPersonalFamilyData()
        {
            // The family composition is taken from the box's visible text, so whatever the user
            // typed or selected becomes 家族名.
            PersonalMainFamilyData bObject = new PersonalMainFamilyData();

            // 家族構成
            bObject.家族名 = this.cboFamilyComposition.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 施設名のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalFacilitiesNameData GetPersonalFacilitiesNameData()
        {
            PersonalFacilitiesNameData bObject = new PersonalFacilitiesNameData();

            // 施設名
            bObject.施設名 = this.cboFacilitiesName.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 担当医師のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalDoctorData GetPersonalDoctorData()
        {
            PersonalDoctorData bObject = new PersonalDoctorData();

            // 担当医師
            bObject.名前 = this.cboDoctor.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 担当栄養士のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalGuidancePersonData GetPersonalGuidancePersonData()
        {
            PersonalGuidancePersonData bObject = new PersonalGuidancePersonData();

            // 担当栄養士
            bObject.名前 = this.cboGuidancePerson.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 病棟のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalSickBuildingData GetPersonalSickBuildingData()
        {
            PersonalSickBuildingData bObject = new PersonalSickBuildingData();

            // 病棟
            bObject.病棟名 = this.cboSickBuilding.Text.Trim();

            return bObject;
        }
        /// <summary>
        /// 病室のクラスを取得する
        /// </summary>
        /// <returns></returns>
        private PersonalSickRoomData GetPersonalSickRoomData()
        {
            // Trim removes leading and trailing spaces, so the blank single-space label of an
            // unset list becomes an empty 病室名.
            PersonalSickRoomData bObject = new PersonalSickRoomData();

            // 病室
            bObject.病室名 = this.cboSickRoom.Text.Trim();

            return bObject;
        }


    }

}
