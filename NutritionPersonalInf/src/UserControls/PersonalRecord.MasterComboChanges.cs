/*
 * Turns the personal-record screen's controls into a history record, and handles edits typed into
 * the screen's master-data combo boxes. GetPersonalHistoryData reads the input controls into a new
 * PersonalHistoryData and keeps the menu IDs from an earlier record. Each *Changed method follows
 * one flow. It resets textChangeCounter and runs only while its own registration flag is set. It
 * looks the typed text up through that master's DataManager.GetData. Then it either puts the
 * previous selection back or, after the user confirms, saves a new or updated master row, refills
 * the combo and selects the saved ID. The methods share the fields preSelectedValue, preFixedValue
 * and GroupCode, which must describe the combo's state before the edit.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Compression;
using C1.Win.C1FlexGrid;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalRecord
    {    
        /// <summary>
        /// 個人履歴データ取得
        /// </summary>
        private PersonalHistoryData GetPersonalHistoryData(PersonalHistoryData personalHistoryData)
        {
            // The record starts as a fresh object, and each numeric field is set only when its
            // text passes the check. A field with a blank or non-numeric box keeps the value the
            // new object starts with instead of causing an error.
            PersonalHistoryData data = new PersonalHistoryData();
            data.指導日付 = dtGuidanceDate.Value;
            // Every optional number follows this pattern: the trimmed text is tested with
            // NMService.IsNumeric before it is converted, so an empty box is skipped rather than
            // converted.
            if (NMService.IsNumeric(txtIptGuidanceTimes.Text.Trim()))
            {
                data.指導回数 = Convert.ToInt32(txtIptGuidanceTimes.Text.Trim());
            }
            // No is copied as trimmed text with no check, so an empty box stores an empty string.
            data.No = txtNoData.Text.Trim();
            // Gender is coded 1 when rdbMan is checked and 2 in every other case, so a form with
            // neither button checked also records 2.
            data.性別 = Convert.ToInt32(rdbMan.Checked ? 1 : 2);
            // The birth date is stored as text, joining the three combos' SelectedValue with
            // slashes. For example, values 1980, 4 and 7 give "1980/4/7". A combo with no
            // selection adds an empty part, because Convert.ToString(null) returns an empty
            // string.
            data.生年月日 = Convert.ToString(cboBYear.SelectedValue) + "/" + Convert.ToString(cboBMonth.SelectedValue) + "/" + Convert.ToString(cboBDay.SelectedValue);
            // Convert.ToInt32 turns a null SelectedValue into 0, so a master combo with nothing
            // selected records ID 0 here and in the SelectedValue conversions below.
            data.主病名ID = Convert.ToInt32(cboMainDisease.SelectedValue);
            data.既往歴ID = Convert.ToInt32(cboPreDisease.SelectedValue);
            data.喫煙 = Convert.ToInt32(cboSmoke.SelectedValue);
            // The cigarette count comes from a combo's SelectedValue, not from free text, so it
            // can only be one of the values loaded into cboCigarettes.
            data.喫煙本数 = Convert.ToInt32(cboCigarettes.SelectedValue);
            data.職業ID = Convert.ToInt32(cboOccupation.SelectedValue);
            if (NMService.IsNumeric(txtIptPersonalHeight.Text.Trim()))
            {
                // Height, weight, body fat, waist and the blood values are parsed with
                // NMService.ConvertToDouble once IsNumeric has accepted the text.
                data.身長 = NMService.ConvertToDouble(txtIptPersonalHeight.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptPersonalWeight.Text.Trim()))
            {
                data.体重 = NMService.ConvertToDouble(txtIptPersonalWeight.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptPersonalFat.Text.Trim()))
            {
                data.体脂肪 = NMService.ConvertToDouble(txtIptPersonalFat.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptPersonalPulse.Text.Trim()))
            {
                // The pulse is parsed as a whole number with Convert.ToInt32 after the numeric
                // check.
                data.脈拍 = Convert.ToInt32(txtIptPersonalPulse.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptTergetBmi.Text.Trim()))
            {
                data.BMI目標値 = Convert.ToDouble(txtIptTergetBmi.Text.Trim());
            }
            if( NMService.IsNumeric(txtIptPersonalWaist.Text.Trim()))
            {
                data.腹回り = NMService.ConvertToDouble(txtIptPersonalWaist.Text.Trim());
            }
            // 妊婦区分 holds the list position of cobPregnant, not a SelectedValue, so it depends on
            // the order of the items. SelectedIndex is -1 when nothing is chosen.
            data.妊婦区分 = cobPregnant.SelectedIndex;
            if (NMService.IsNumeric(txtIptMuscle.Text.Trim()))
            {
                data.筋肉 = NMService.ConvertToDouble(txtIptMuscle.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptAlbumin.Text.Trim()))
            {
                data.血清アルブミン = NMService.ConvertToDouble(txtIptAlbumin.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptCholesterol.Text.Trim()))
            {
                data.血清総コレステロール = NMService.ConvertToDouble(txtIptCholesterol.Text.Trim());
            }
            if (NMService.IsNumeric(txtIptHemoglobin.Text.Trim()))
            {
                data.血清ヘモグロビン = NMService.ConvertToDouble(txtIptHemoglobin.Text.Trim());
            }
            // ImageName is copied and then cleared when it contains the placeholder name from
            // PathService.NoImageName(). A record that shows the default picture therefore stores
            // an empty photo file name.
            data.写真ファイル名 = ImageName;
            if (data.写真ファイル名.IndexOf(PathService.NoImageName()) >= 0) data.写真ファイル名 = string.Empty;
            // The contact and memo text fields are stored trimmed and without checks, so blank
            // boxes become empty strings.
            data.PostNo = txtZipCode.Text.Trim();
            data.Adr = txtAddress1.Text.Trim();
            data.Tel = txtTel.Text.Trim();
            data.Fax = txtFax.Text.Trim();
            data.携帯番号 = txtCellularTel.Text.Trim();
            data.メールアドレス = txtEmail.Text.Trim();
            // The family-composition and cook codes are the combos' SelectedValue, which is the
            // same value FamilyChanged selects after it saves a new family entry.
            data.家族構成区分 = Convert.ToInt32(cboFamilyComposition.SelectedValue);
            data.料理担当区分 = Convert.ToInt32(cboCook.SelectedValue);
            data.メモ投薬 = txtMedicine.Text.Trim();
            data.メモ合併症 = txtCoexistingIllness.Text.Trim();
            data.目標体重 = txtTergetWeight.Text.Trim();
            data.運動 = txtExercise.Text.Trim();
            // Row 0 of grdFamilyDisease is never read. Grid rows 1 to 12 fill 家族歴01 to 家族歴12 in
            // order. Each value is the trimmed text of column 0 and column 1 joined by a comma, so
            // cells "A" and "B" give "A,B". Rows after 12 match no case and are dropped. With
            // fewer rows, the remaining 家族歴 properties keep their defaults.
            for (int row = 1; row < grdFamilyDisease.Rows.Count; row++)
            {
                var i = (grdFamilyDisease.Rows[row][0]).ToString();
                var s = (grdFamilyDisease.Rows[row][1]).ToString();
                switch (row)
                {
                    case 1:
                        data.家族歴01 = i.Trim() + "," + s.Trim();
                        break;
                    case 2:
                        data.家族歴02 = i.Trim() + "," + s.Trim();
                        break;
                    case 3:
                        data.家族歴03 = i.Trim() + "," + s.Trim();
                        break;
                    case 4:
                        data.家族歴04 = i.Trim() + "," + s.Trim();
                        break;
                    case 5:
                        data.家族歴05 = i.Trim() + "," + s.Trim();
                        break;
                    case 6:
                        data.家族歴06 = i.Trim() + "," + s.Trim();
                        break;
                    case 7:
                        data.家族歴07 = i.Trim() + "," + s.Trim();
                        break;
                    case 8:
                        data.家族歴08 = i.Trim() + "," + s.Trim();
                        break;
                    case 9:
                        data.家族歴09 = i.Trim() + "," + s.Trim();
                        break;
                    case 10:
                        data.家族歴10 = i.Trim() + "," + s.Trim();
                        break;
                    case 11:
                        data.家族歴11 = i.Trim() + "," + s.Trim();
                        break;
                    case 12:
                        data.家族歴12 = i.Trim() + "," + s.Trim();
                        break;
                }
            }
            // The facility, doctor, ward and room IDs are the SelectedValue of the combos that the
            // *Changed methods below keep in line with their masters.
            data.施設ID = Convert.ToInt32(cboFacilitiesName.SelectedValue);
            data.担当医師ID = Convert.ToInt32(cboDoctor.SelectedValue);
            data.担当栄養士ID = Convert.ToInt32(cboGuidancePerson.SelectedValue);
            data.病棟ID = Convert.ToInt32(cboSickBuilding.SelectedValue);
            data.病室ID = Convert.ToInt32(cboSickRoom.SelectedValue);
            data.入院外来区分 = Convert.ToInt32(cboDivision.SelectedValue);
            data.加算非加算区分 = Convert.ToInt32(cboAddNotAdd.SelectedValue);
            data.労作区分 = Convert.ToInt32(cboRousaku.SelectedValue);
            // Besides filling the record, the current 労作 and pregnancy selections are also written
            // to the fields pRousaku and pPregnant. Calling this method therefore also changes
            // that state.
            pRousaku = Convert.ToInt32(cboRousaku.SelectedValue);
            // 妊婦区分 is assigned again from the same SelectedIndex, so it ends with the same value
            // it got earlier.
            data.妊婦区分 = cobPregnant.SelectedIndex;
            pPregnant = cobPregnant.SelectedIndex;
            // The three EN values come from the fields instruction, instructionID and
            // instructionData rather than from controls, so they must be set before this runs.
            data.EN設定区分 = instruction;
            data.EN変更 = instructionID;
            data.EN指定量 = instructionData;
            data.食品アレルギー区分 = Convert.ToInt32(cboAllergy.SelectedValue);
            // Subject, Object and Bikou are the free-text notes, stored trimmed.
            data.Subject = txtSubject.Text.Trim();
            data.Object = txtObject.Text.Trim();
            data.Bikou = txtRemarks.Text.Trim();
            // The five 摂取献立 IDs have no control on this screen, so they are carried over from the
            // record passed in. When the argument is null they stay at the new object's defaults.
            if (personalHistoryData != null)
            {
                data.摂取献立１ID = personalHistoryData.摂取献立１ID;
                data.摂取献立２ID = personalHistoryData.摂取献立２ID;
                data.摂取献立３ID = personalHistoryData.摂取献立３ID;
                data.摂取献立４ID = personalHistoryData.摂取献立４ID;
                data.摂取献立５ID = personalHistoryData.摂取献立５ID;
            }
            return data;
        }
        /// <summary>
        /// 氏名コンボ変更処理
        /// </summary>
        private void NameChanged()
        {
            // textChangeCounter is reset on every call, even when the flag check below makes the
            // rest of the method do nothing.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalInfoRegFlg == true)
            {
                // Only non-blank text is checked. GetData looks up the trimmed name, and a
                // non-null result means an entry with exactly that text already exists.
                if (cboName.Text.Trim().Length != 0)
                {
                    PersonalInfoData personalNameData = PersonalInfoDataManager.GetData(cboName.Text.Trim());
                    if (personalNameData != null)
                    {
                        // If the typed name already exists and preSelectedValue is -1, the text is
                        // a duplicate. The method shows I3095, sets the combo back to -1 and gives
                        // it focus. If an entry was selected before, that selection is restored
                        // without a message.
                        if (preSelectedValue == -1)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I3095", MessageType.Information);
                            this.cboName.SelectedValue = preSelectedValue;
                            this.cboName.Focus();
                        }
                        else
                        {
                            this.cboName.SelectedValue = preSelectedValue;
                        }
                    }
                    else
                    {
                        // No entry has this text, so it can be registered. Every path below either
                        // saves the entry or puts the previous selection back.
                        PersonalInfoData personalNew;
                        if (preSelectedValue == -1)
                        {
                            // Declining the C3096 prompt restores -1 and returns, so nothing is
                            // saved.
                            if (!DisplayMessage.ShowDialogMessage(0, "C3096", MessageType.Question))
                            {
                                this.cboName.SelectedValue = preSelectedValue;
                                return;
                            }
                            // With preSelectedValue at -1, GetPersonalInfoData's object is saved
                            // without an ID being assigned here, so it is sent as a new entry.
                            personalNew = GetPersonalInfoData();
                        }
                        else
                        {
                            // When an entry was already selected, a different prompt (C3123) asks
                            // before the existing entry is changed. Declining restores that
                            // selection.
                            if (!DisplayMessage.ShowDialogMessage(0, "C3123", MessageType.Question))
                            {
                                this.cboName.SelectedValue = preSelectedValue;
                                return;
                            }
                            personalNew = GetPersonalInfoData();
                            // The previously selected ID is copied onto the object, so Save writes
                            // the typed data under that existing ID instead of adding a row.
                            personalNew.個人情報データID = preSelectedValue;
                        }
                        // A null return from Save counts as failure. The method shows I2001 and
                        // returns without refilling the list or changing the flag.
                        var result = PersonalInfoDataManager.Save(GroupCode, personalNew);
                        if (result == null)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                            return;
                        }
                        DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                        // The ID is read from the object after Save and before FillCmbName
                        // rebuilds the items, so it can be selected again once the new list is
                        // loaded.
                        int pValue = personalNew.個人情報データID;
                        FillCmbName();
                        // The flag is cleared before SelectedValue is assigned. If that assignment
                        // leads back into this method, the call is skipped by the flag check.
                        personalInfoRegFlg = false;
                        this.cboName.SelectedValue = pValue;
                    }
                }
                else if (cboName.Text.Trim().Length == 0 && preSelectedValue != -1)
                {
                    DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                    this.cboName.SelectedValue = preSelectedValue;
                }
            }
        }
        /// <summary>
        /// 職業コンボ変更処理
        /// </summary>
        private void OccupationChanged()
        {
            // Occupation uses the same flow as the name combo, with its own flag, manager and
            // message codes.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalOccupationRegFlg == true)
            {
                // A preFixedValue of 1 blocks any change: the method shows I3125 and restores the
                // previous selection before any lookup. The name combo has no such check.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboOccupation.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboOccupation.Text.Trim().Length != 0)
                    {
                        // The trimmed occupation text is looked up in
                        // PersonalOccupationDataManager. A match means the text is already in use.
                        PersonalOccupationData personalOccupationData = PersonalOccupationDataManager.GetData(cboOccupation.Text.Trim());
                        if (personalOccupationData != null)
                        {
                            // A duplicate typed with no previous selection shows I3101 and keeps
                            // focus on the combo. Otherwise the previous occupation is put back
                            // quietly.
                            if (preSelectedValue == -1)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I3101", MessageType.Information);
                                this.cboOccupation.SelectedValue = preSelectedValue;
                                this.cboOccupation.Focus();
                            }
                            else
                            {
                                this.cboOccupation.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalOccupationData personalOccupationNew;
                            if (preSelectedValue == -1)
                            {
                                // C3102 asks before a new occupation is added and C3128 before an
                                // existing one is changed. Either refusal restores
                                // preSelectedValue and stops.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3102", MessageType.Question))
                                {
                                    this.cboOccupation.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalOccupationNew = GetPersonalOccupationData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3128", MessageType.Question))
                                {
                                    this.cboOccupation.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalOccupationNew = GetPersonalOccupationData();
                                // When editing, 職業ID is set to the previous selection, so the save
                                // updates that occupation.
                                personalOccupationNew.職業ID = preSelectedValue;
                            }
                            // Save's result is only checked for null. On failure the combo keeps
                            // the typed text and the flag stays set.
                            var result = PersonalOccupationDataManager.Save(GroupCode, personalOccupationNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            int pValue = personalOccupationNew.職業ID;
                            // The list is refilled and the flag cleared before the saved 職業ID is
                            // selected, so the SelectedValue assignment is not handled as a new
                            // edit.
                            FillCmbOccupation();
                            personalOccupationRegFlg = false;
                            this.cboOccupation.SelectedValue = pValue;
                        }
                    }
                    else if (cboOccupation.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboOccupation.SelectedValue = preSelectedValue;
                    }
                }
            }
        }
        /// <summary>
        /// 家族構成コンボ変更処理
        /// </summary>
        private void FamilyChanged()
        {
            // Family composition repeats the occupation flow against
            // PersonalMainFamilyDataManager, keyed by 家族ID.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalFamilyRegFlg == true)
            {
                // When preFixedValue is 1 the family combo cannot be edited. The method shows
                // I3125 and puts the previous value back.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboFamilyComposition.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboFamilyComposition.Text.Trim().Length != 0)
                    {
                        // GetData is called with the trimmed text, so leading or trailing spaces
                        // do not hide a match.
                        PersonalMainFamilyData personalMainFamilyData = PersonalMainFamilyDataManager.GetData(cboFamilyComposition.Text.Trim());
                        if (personalMainFamilyData != null)
                        {
                            if (preSelectedValue == -1)
                            {
                                // I3601 reports a duplicate family entry when nothing was selected
                                // before. The combo is reset and focused so the text can be
                                // retyped.
                                DisplayMessage.ShowDialogMessage(0, "I3601", MessageType.Information);
                                this.cboFamilyComposition.SelectedValue = preSelectedValue;
                                this.cboFamilyComposition.Focus();
                            }
                            else
                            {
                                this.cboFamilyComposition.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalMainFamilyData personalMainFamilyNew;
                            if (preSelectedValue == -1)
                            {
                                // C3602 asks before adding and C3628 before updating. A refusal
                                // leaves the master table as it was.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3602", MessageType.Question))
                                {
                                    this.cboFamilyComposition.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalMainFamilyNew = GetPersonalFamilyData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3628", MessageType.Question))
                                {
                                    this.cboFamilyComposition.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalMainFamilyNew = GetPersonalFamilyData();
                                // 家族ID takes the previously selected ID, so the save changes that
                                // entry instead of adding another.
                                personalMainFamilyNew.家族ID = preSelectedValue;
                            }
                            // After a failed save (null result) the method shows I2001 and
                            // returns, so the combo keeps the typed text and personalFamilyRegFlg
                            // stays set.
                            var result = PersonalMainFamilyDataManager.Save(GroupCode, personalMainFamilyNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            int pValue = personalMainFamilyNew.家族ID;
                            // FillCmbFamily rebuilds the items so the new or changed entry
                            // appears, and the saved 家族ID is selected afterwards.
                            FillCmbFamily();
                            personalFamilyRegFlg = false;
                            this.cboFamilyComposition.SelectedValue = pValue;
                        }
                    }
                    else if (cboFamilyComposition.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboFamilyComposition.SelectedValue = preSelectedValue;
                    }
                }
            }
        }
        /// <summary>
        /// 主病名コンボ変更処理
        /// </summary>
        private void MainDiseaseChanged()
        {
            // The main-disease handler differs from the others only after a successful save, when
            // it refreshes both disease combos.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalMainDiseaseRegFlg == true)
            {
                // A preFixedValue of 1 shows I3125 and restores the main disease before anything
                // is looked up.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboMainDisease.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboMainDisease.Text.Trim().Length != 0)
                    {
                        // The typed main-disease text is checked with
                        // PersonalMainDiseaseDataManager.GetData. A non-null result means the name
                        // is taken.
                        PersonalMainDiseaseData personalMainDiseaseData = PersonalMainDiseaseDataManager.GetData(cboMainDisease.Text.Trim());
                        if (personalMainDiseaseData != null)
                        {
                            if (preSelectedValue == -1)
                            {
                                // I3097 marks a duplicate main disease typed with no previous
                                // selection. The combo is reset to -1 and focused.
                                DisplayMessage.ShowDialogMessage(0, "I3097", MessageType.Information);
                                this.cboMainDisease.SelectedValue = preSelectedValue;
                                this.cboMainDisease.Focus();
                            }
                            else
                            {
                                this.cboMainDisease.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalMainDiseaseData personalMainDiseaseNew;
                            if (preSelectedValue == -1)
                            {
                                // C3098 confirms adding a new main disease and C3126 confirms
                                // changing the selected one.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3098", MessageType.Question))
                                {
                                    this.cboMainDisease.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalMainDiseaseNew = GetPersonalMainDiseaseData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3126", MessageType.Question))
                                {
                                    this.cboMainDisease.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalMainDiseaseNew = GetPersonalMainDiseaseData();
                                // 病名ID is set to the previous selection when an existing main
                                // disease is edited.
                                personalMainDiseaseNew.病名ID = preSelectedValue;
                            }
                            var result = PersonalMainDiseaseDataManager.Save(GroupCode, personalMainDiseaseNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            // After a successful save, both disease combos are rebuilt. The
                            // main-disease list selects the saved 病名ID. The current 既往歴 selection
                            // is read before FillCmbPreDisease and set again after it, so the
                            // refill keeps it.
                            int mainDis = personalMainDiseaseNew.病名ID;
                            FillCmbMainDisease();
                            this.cboMainDisease.SelectedValue = mainDis;
                            int preDisease = Convert.ToInt32(this.cboPreDisease.SelectedValue);
                            FillCmbPreDisease();
                            this.cboPreDisease.SelectedValue = preDisease;
                            // Here the flag is cleared only after both combos have been given
                            // their values again, later than in most of the other handlers.
                            personalMainDiseaseRegFlg = false;
                        }
                    }
                    else if (cboMainDisease.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboMainDisease.SelectedValue = preSelectedValue;
                    }
                }
            }
        }
        /// <summary>
        /// 既往歴コンボ変更処理
        /// </summary>
        private void PreDiseaseChanged()
        {
            // The past-disease handler mirrors MainDiseaseChanged with the roles of the two
            // disease combos swapped.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalPreDiseaseRegFlg == true)
            {
                // Fixed entries (preFixedValue 1) cannot be edited: the method shows I3125 and
                // restores the past disease.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboPreDisease.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboPreDisease.Text.Trim().Length != 0)
                    {
                        // The trimmed 既往歴 text is looked up with
                        // PersonalPreDiseaseDataManager.GetData before anything is saved.
                        PersonalPreDiseaseData personalPreDiseaseData = PersonalPreDiseaseDataManager.GetData(cboPreDisease.Text.Trim());
                        if (personalPreDiseaseData != null)
                        {
                            if (preSelectedValue == -1)
                            {
                                // I3099 is the duplicate message for a past disease typed with
                                // nothing selected before.
                                DisplayMessage.ShowDialogMessage(0, "I3099", MessageType.Information);
                                this.cboPreDisease.SelectedValue = preSelectedValue;
                                this.cboPreDisease.Focus();
                            }
                            else
                            {
                                this.cboPreDisease.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalPreDiseaseData personalPreDiseaseNew;
                            if (preSelectedValue == -1)
                            {
                                // C3100 covers adding a past disease and C3127 changing the
                                // selected one. Either refusal restores preSelectedValue.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3100", MessageType.Question))
                                {
                                    this.cboPreDisease.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalPreDiseaseNew = GetPersonalPreDiseaseData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3127", MessageType.Question))
                                {
                                    this.cboPreDisease.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalPreDiseaseNew = GetPersonalPreDiseaseData();
                                // 病名ID takes the previous selection, so the selected past disease
                                // is updated rather than duplicated.
                                personalPreDiseaseNew.病名ID = preSelectedValue;
                            }
                            var result = PersonalPreDiseaseDataManager.Save(GroupCode, personalPreDiseaseNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            // Despite its name, mainDis holds the saved 既往歴 ID here, and
                            // preDisease holds the current main-disease selection. That selection
                            // is read before FillCmbMainDisease and set again after it.
                            int mainDis = personalPreDiseaseNew.病名ID;
                            FillCmbPreDisease();
                            this.cboPreDisease.SelectedValue = mainDis;
                            int preDisease = Convert.ToInt32(this.cboMainDisease.SelectedValue);
                            FillCmbMainDisease();
                            this.cboMainDisease.SelectedValue = preDisease;
                            personalPreDiseaseRegFlg = false;
                        }
                    }
                    else if (cboPreDisease.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboPreDisease.SelectedValue = preSelectedValue;
                    }
                }
            }
        }
        /// <summary>
        /// 担当医コンボ変更内容
        /// </summary>
        private void DoctorChanged()
        {
            // The doctor combo follows the shared flow against PersonalDoctorDataManager, keyed by
            // 医師ID.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalDoctorRegFlg == true)
            {
                // When preFixedValue is 1, the doctor cannot be changed. The method shows I3125
                // and restores the previous doctor.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboDoctor.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboDoctor.Text.Trim().Length != 0)
                    {
                        // The trimmed doctor text is looked up, and a non-null result means that
                        // doctor already exists.
                        PersonalDoctorData personalDoctorData = PersonalDoctorDataManager.GetData(cboDoctor.Text.Trim());
                        if (personalDoctorData != null)
                        {
                            if (preSelectedValue == -1)
                            {
                                // I3105 reports a duplicate doctor typed with no prior selection.
                                // The combo is reset and keeps focus.
                                DisplayMessage.ShowDialogMessage(0, "I3105", MessageType.Information);
                                this.cboDoctor.SelectedValue = preSelectedValue;
                                this.cboDoctor.Focus();
                            }
                            else
                            {
                                this.cboDoctor.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalDoctorData personalDoctorNew;
                            if (preSelectedValue == -1)
                            {
                                // C3106 asks before adding a doctor and C3130 before changing the
                                // selected one.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3106", MessageType.Question))
                                {
                                    this.cboDoctor.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalDoctorNew = GetPersonalDoctorData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3130", MessageType.Question))
                                {
                                    this.cboDoctor.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalDoctorNew = GetPersonalDoctorData();
                                // 医師ID is taken from the previous selection, so the save updates
                                // that doctor.
                                personalDoctorNew.医師ID = preSelectedValue;
                            }
                            var result = PersonalDoctorDataManager.Save(GroupCode, personalDoctorNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            int pValue = personalDoctorNew.医師ID;
                            // After I2000, the doctor list is refilled and the flag cleared before
                            // the saved 医師ID is selected.
                            FillCmbDoctor();
                            personalDoctorRegFlg = false;
                            this.cboDoctor.SelectedValue = pValue;
                        }
                    }
                    else if (cboDoctor.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboDoctor.SelectedValue = preSelectedValue;
                    }
                }
            }
        }
        /// <summary>
        /// 施設名コンボ変更内容
        /// </summary>
        private void FacilitiesNameChanged()
        {
            // The facility combo repeats the flow with PersonalFacilitiesNameDataManager and 施設ID.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalFacilitiesNameRegFlg == true)
            {
                // A preFixedValue of 1 stops the edit with I3125 and restores the facility.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboFacilitiesName.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboFacilitiesName.Text.Trim().Length != 0)
                    {
                        // The typed facility name is matched after trimming. Any hit is treated as
                        // an existing name.
                        PersonalFacilitiesNameData personalFacilitiesNameData = PersonalFacilitiesNameDataManager.GetData(cboFacilitiesName.Text.Trim());
                        if (personalFacilitiesNameData != null)
                        {
                            if (preSelectedValue == -1)
                            {
                                // I3103 reports a duplicate facility when nothing was selected
                                // before. The combo is reset to -1 and refocused.
                                DisplayMessage.ShowDialogMessage(0, "I3103", MessageType.Information);
                                this.cboFacilitiesName.SelectedValue = preSelectedValue;
                                this.cboFacilitiesName.Focus();
                            }
                            else
                            {
                                this.cboFacilitiesName.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalFacilitiesNameData personalFacilitiesNameNew;
                            if (preSelectedValue == -1)
                            {
                                // C3104 confirms a new facility and C3129 confirms changing the
                                // selected one.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3104", MessageType.Question))
                                {
                                    this.cboFacilitiesName.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalFacilitiesNameNew = GetPersonalFacilitiesNameData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3129", MessageType.Question))
                                {
                                    this.cboFacilitiesName.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalFacilitiesNameNew = GetPersonalFacilitiesNameData();
                                // 施設ID is set from preSelectedValue, so the existing facility is
                                // overwritten with the typed data.
                                personalFacilitiesNameNew.施設ID = preSelectedValue;
                            }
                            // A null result from Save means failure: the method shows I2001 and
                            // leaves the facility list unchanged.
                            var result = PersonalFacilitiesNameDataManager.Save(GroupCode, personalFacilitiesNameNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            int pValue = personalFacilitiesNameNew.施設ID;
                            // FillCmbFacilitiesName reloads the items before the saved 施設ID is
                            // selected with the flag already cleared.
                            FillCmbFacilitiesName();
                            personalFacilitiesNameRegFlg = false;
                            this.cboFacilitiesName.SelectedValue = pValue;
                        }
                    }
                    else if (cboFacilitiesName.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboFacilitiesName.SelectedValue = preSelectedValue;
                    }
                }
            }
        }
        /// <summary>
        /// 病棟コンボ変更内容
        /// </summary>
        private void SickBuildingChanged()
        {
            // The ward combo follows the same steps with PersonalSickBuildingDataManager and 病棟ID.
            textChangeCounter = 0;

            //戻った直後１回は無視する
            if (personalSickBuildingRegFlg == true)
            {
                // Fixed wards (preFixedValue 1) cannot be edited: the method shows I3125 and
                // restores the previous ward.
                if (preFixedValue == 1)
                {
                    DisplayMessage.ShowDialogMessage(0, "I3125", MessageType.Information);
                    this.cboSickBuilding.SelectedValue = preSelectedValue;
                }
                else
                {
                    if (cboSickBuilding.Text.Trim().Length != 0)
                    {
                        // The trimmed ward text is looked up. A match means the ward name is
                        // already registered.
                        PersonalSickBuildingData personalSickBuildingData = PersonalSickBuildingDataManager.GetData(cboSickBuilding.Text.Trim());
                        if (personalSickBuildingData != null)
                        {
                            if (preSelectedValue == -1)
                            {
                                // I3107 reports a duplicate ward typed with no earlier selection.
                                // The combo is reset and focused.
                                DisplayMessage.ShowDialogMessage(0, "I3107", MessageType.Information);
                                this.cboSickBuilding.SelectedValue = preSelectedValue;
                                this.cboSickBuilding.Focus();
                            }
                            else
                            {
                                this.cboSickBuilding.SelectedValue = preSelectedValue;
                            }
                        }
                        else
                        {
                            PersonalSickBuildingData personalSickBuildingNew;
                            if (preSelectedValue == -1)
                            {
                                // C3108 confirms adding a ward and C3132 confirms changing the
                                // selected ward.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3108", MessageType.Question))
                                {
                                    this.cboSickBuilding.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalSickBuildingNew = GetPersonalSickBuildingData();
                            }
                            else
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3132", MessageType.Question))
                                {
                                    this.cboSickBuilding.SelectedValue = preSelectedValue;
                                    return;
                                }
                                personalSickBuildingNew = GetPersonalSickBuildingData();
                                // 病棟ID is copied from the previous selection, so the save changes
                                // that ward.
                                personalSickBuildingNew.病棟ID = preSelectedValue;
                            }
                            var result = PersonalSickBuildingDataManager.Save(GroupCode, personalSickBuildingNew);
                            if (result == null)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                                return;
                            }
                            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                            int pValue = personalSickBuildingNew.病棟ID;
                            // The ward list is refilled, and the flag cleared before SelectedValue
                            // is set, as in the other single-combo handlers.
                            FillCmbSickBuilding();
                            personalSickBuildingRegFlg = false;
                            this.cboSickBuilding.SelectedValue = pValue;
                        }
                    }
                    else if (cboSickBuilding.Text.Trim().Length == 0 && preSelectedValue != -1)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3124", MessageType.Information);
                        this.cboSickBuilding.SelectedValue = preSelectedValue;
                    }
                }
            }
        }

    }
}
