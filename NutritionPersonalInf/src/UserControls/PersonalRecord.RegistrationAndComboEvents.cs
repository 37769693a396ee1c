/*
 * Handles the input events of the nutrition guidance record control. These cover lookup combo
 * boxes whose typed text can be registered as a new master entry, buttons that choose how the
 * energy instruction is set, the allergy dialog, and soft deletion of master entries. The register
 * button saves the person, the history row, the instruction data and the allergy list in one
 * database transaction, then reloads them. Each lookup combo shares a pattern: KeyDown raises its
 * registration flag and SelectedValueChanged lowers it, so the Enter or Leave check acts only on
 * typed text. The instruction mode (instruction, instructionID, pYakusokuData, pEiyoTargetData,
 * pRdbAutoSet) is built up by the instruction buttons and consumed at registration. blnEditFlg
 * records unsaved edits and is cleared after a save or a fresh person selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 栄養指導記録コントロール
    /// </summary>
    public partial class PersonalRecord : UserControl
    {

        // 表示文言------------------------------------------------------------------------------------------
        // 以下のデータは、このプログラムで固定して使用している。
        private const string MSG_INPUT = "入力指図";
        /// <summary>
        /// Written into txtFoodIntake by the food-intake button, which also clears the other two
        /// instruction text boxes.
        /// </summary>
        private const string MSG_FOODINTAKE = "食事摂取量";

        
        // 変更フラグ
        bool blnEditFlg = false;


        /// <summary>
        /// 指導者コード変更
        /// </summary>
        private void GuidancePersonChanged()
        {
            // The counter is reset on every call. All further work happens only while
            // personalGuidancePersonRegFlg is set, which is when KeyDown saw typing and no list
            // selection has cleared the flag since.
            textChangeCounter = 0;

            if (personalGuidancePersonRegFlg)
            {
                //１桁の確定コードから、－１の追加選択入力はできないダイアログをだす。
                if (preFixedValue == 1)
                {
                    // When preFixedValue is 1, no lookup or registration is tried: message I3125
                    // is shown and the combo returns to the value held before typing.
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3125",
                                    NutritionService.Enums.MessageType.INFOMATION);
                    cboGuidancePerson.SelectedValue = preSelectedValue;
                    return;
                }

                // Non-empty typed text is either an existing entry or a candidate for
                // registration. Empty text is handled in the else-if branch at the end.
                if (cboGuidancePerson.Text.Trim().Length != 0)
                {
                    // GetData matches on the trimmed text. A non-null result means the typed name
                    // already exists, so nothing is registered.
                    PersonalGuidancePersonData data = PersonalGuidancePersonDataManager.GetData(cboGuidancePerson.Text.Trim());
                    if (data != null)
                    {
                        // With no previous selection (-1), the user was trying to add a name that
                        // already exists. I3109 is shown and focus returns so the text can be
                        // corrected. With a previous selection, the combo simply reverts to it.
                        if (preSelectedValue == -1)
                        {
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3109",
                                NutritionService.Enums.MessageType.INFOMATION);
                            cboGuidancePerson.SelectedValue = preSelectedValue;
                            cboGuidancePerson.Focus();
                        }
                        else
                        {
                            cboGuidancePerson.SelectedValue = preSelectedValue;
                        }
                    }
                    else
                    {
                        // The name is new. A Yes answer is needed before saving: C3110 when
                        // nothing was selected before typing, C3131 when an entry was. No restores
                        // the previous value and returns.
                        if (preSelectedValue == -1)
                        {
                            if (!NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3110",
                                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
                            {
                                cboGuidancePerson.SelectedValue = preSelectedValue;
                                return;
                            }
                            data = GetPersonalGuidancePersonData();
                        }
                        else
                        {
                            if (!NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3131",
                                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
                            {
                                cboGuidancePerson.SelectedValue = preSelectedValue;
                                return;
                            }
                            // In this branch the record built from the form carries the ID of the
                            // entry selected before typing. The -1 branch above keeps whatever ID
                            // GetPersonalGuidancePersonData sets.
                            data = GetPersonalGuidancePersonData();
                            data.栄養士ID = preSelectedValue;
                        }


                        //-----------------------
                        if (PersonalGuidancePersonDataManager.Save(GroupCode, data) == null)
                        {
                            // A null result from Save counts as failure. I2001 is shown and the
                            // method returns with the flag still set, so the next Enter or Leave
                            // will try again.
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                                NutritionService.Enums.MessageType.INFOMATION);
                            return;
                        }
                        // On success, I2000 is shown. The ID is then read back from data after
                        // Save and kept before the list is refilled, because refilling replaces
                        // the combo's items.
                        NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2000",
                                        NutritionService.Enums.MessageType.INFOMATION);
                        //通し番号の保持
                        int svNewID = data.栄養士ID;
                        //コンボボックスへの設定
                        FillCmbGuidancePerson();
                        // The flag is lowered before the new ID is selected. A later Leave on this
                        // combo then does nothing until the user types again.
                        personalGuidancePersonRegFlg = false;
                        cboGuidancePerson.SelectedValue = svNewID;
                        
                    }
                }
                else if (cboGuidancePerson.Text.Trim().Length == 0 && preSelectedValue != -1)
                {
                    // Empty text while an entry was selected before typing gives E3124 and
                    // restores that entry. Empty text with no previous selection (-1) is left as
                    // is.
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E3124", 
                                    NutritionService.Enums.MessageType.INFOMATION);
                    cboGuidancePerson.SelectedValue = preSelectedValue;
                }
            }
        }

        /// <summary>
        /// 病室コード変更
        /// </summary>
        private void personalSickRoom()
        {
            // Works the same way as GuidancePersonChanged, for the sick-room combo. It uses I3111
            // for an existing name, C3112 and C3133 for the two registration confirmations, and
            // writes 病室ID instead of 栄養士ID.
            textChangeCounter = 0;
            if (personalSickRoomRegFlg)
            {
                //１桁の確定コードから、－１の追加選択入力はできないダイアログをだす。
                if (preFixedValue == 1)
                {
                    // A preFixedValue of 1 blocks registration. I3125 is shown and the previous
                    // selection is restored.
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3125",
                                    NutritionService.Enums.MessageType.INFOMATION);
                    cboSickRoom.SelectedValue = preSelectedValue;
                    return;
                }

                if (cboSickRoom.Text.Trim().Length != 0)
                {
                    PersonalSickRoomData data =
                        PersonalSickRoomDataManager.GetData(cboSickRoom.Text.Trim());
                    if (data != null)
                    {
                        // The typed room name already exists. With no previous selection the user
                        // is told (I3111) and focus returns; otherwise the combo just reverts.
                        if (preSelectedValue == -1)
                        {
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3111",
                                NutritionService.Enums.MessageType.INFOMATION);
                            cboSickRoom.SelectedValue = preSelectedValue;
                            cboSickRoom.Focus();
                        }
                        else
                        {
                            cboSickRoom.SelectedValue = preSelectedValue;
                        }
                    }
                    else
                    {
                        if (preSelectedValue == -1)
                        {
                            if (!NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3112",
                                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
                            {
                                cboSickRoom.SelectedValue = preSelectedValue;
                                return;
                            }
                            // After a Yes, the data comes from the form. In the branch below it
                            // also carries the previously selected 病室ID.
                            data = GetPersonalSickRoomData();
                        }
                        else
                        {
                            if (!NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3133",
                                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
                            {
                                cboSickRoom.SelectedValue = preSelectedValue;
                                return;
                            }
                            data = GetPersonalSickRoomData();
                            data.病室ID = preSelectedValue;

                        }
                        //-----------------------
                        if (PersonalSickRoomDataManager.Save(GroupCode, data) == null)
                        {
                            // Save returned null, so I2001 is shown and the method returns with
                            // personalSickRoomRegFlg still set.
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                                NutritionService.Enums.MessageType.INFOMATION);
                            return;
                        }
                        NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2000",
                                        NutritionService.Enums.MessageType.INFOMATION);
                        //通し番号の保持
                        int svNewID = data.病室ID;
                        //コンボボックスへの設定
                        FillCmbSickRoom();
                        // The flag is lowered before reselecting by the saved 病室ID, so leaving the
                        // combo does not run the check again.
                        personalSickRoomRegFlg = false;
                        cboSickRoom.SelectedValue = svNewID;

                    }
                }
                else if( cboSickRoom.Text.Trim().Length == 0 && preSelectedValue != -1)
                {
                    // The text was emptied while a room had been selected, so E3124 is shown and
                    // that room is restored.
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "E3124",
                                    NutritionService.Enums.MessageType.INFOMATION);
                    cboSickRoom.SelectedValue = preSelectedValue;
                }
            }
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            // PersonalInfCheck must pass before anything is read or saved.
            if (!PersonalInfCheck())
            {
                return;
            }
            
            // The allergy list holds only the prohibition-list entries whose 禁止フラグ is 1. The count
            // tested next is taken after GetCheckBoxData has been given the same list.
            List<PersonalAllergyData> itemList = new List<PersonalAllergyData>();
            foreach (PersonalAllergyData tmp in prohibitionFoodListSub)
            {
                if (tmp.禁止フラグ == 1)
                {
                    itemList.Add(tmp);
                }
            }
                        
            GetCheckBoxData(itemList);

            // cboAllergy value 2 and a non-empty allergy list must go together. For example, one
            // flagged item with combo value 1 gives I3148, and zero items with combo value 2 gives
            // I3149. Either mismatch stops registration before any database work.
            if (itemList.Count != 0 && Convert.ToInt32(cboAllergy.SelectedValue) != 2)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3148",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }

            if (itemList.Count == 0 && Convert.ToInt32(cboAllergy.SelectedValue) == 2)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3149",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            // The person is looked up by the trimmed name text. The history row is looked up by
            // person ID and the guidance date, so one history row exists per person per date.
            PersonalInfoData perInfData = PersonalInfoDataManager.GetData(cboName.Text.Trim());
            PersonalHistoryData perHisData =
                    PersonalHistoryDataManager.GetData(perInfData.個人情報データID, Convert.ToDateTime(dtGuidanceDate.Text));
            //同一履歴データが存在するか
            int historyDataID;
            if (perHisData == null)
            {
                // -1 marks a new history row, and confirmation C3093 must be answered Yes to
                // continue.
                historyDataID = -1;
                if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3093",
                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
                {
                    //OKが押された場合は処理続行
                }
                else
                {
                    //CANCELの場合は、何もしない
                    return;
                }
            }
            else
            {
                // A row already exists for this date, so its ID is kept and the save below writes
                // into it after confirmation C3167.
                historyDataID = perHisData.履歴データID;
                if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3167",
                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
                {
                    //OKが押された場合は処理続行
                }
                else
                {
                    //CANCELの場合は、何もしない
                    return;
                }
            }

            //Transactionの開始
            NutritionService.Classes.DBService.BeginTrans();

            //個人情報データの取得・設定
            perInfData.ふりがな = txtFurigana.Text.Trim();
            // From here every save runs inside the transaction opened just above. A failure rolls
            // the transaction back, shows I2001 and returns.
            if (PersonalInfoDataManager.Save(GroupCode, perInfData) == null)
            {
                // Each failure below follows the same order: roll back first, then show I2001,
                // then return. Nothing from this click stays in the database.
                NutritionService.Classes.DBService.RollbackTrans();
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }


            //履歴データの取得・設定
            perHisData = GetPersonalHistoryData(perHisData);
            //指示設定ラジオボタン判別用
            if (rdbAutoSet.Checked)
            {
                // The three radio buttons map to EN設定区分 values 1, 2 and 3 in that order. If none
                // is checked, the value from GetPersonalHistoryData is kept.
                perHisData.EN設定区分 = 1;
            }
            if (rdbFoodIntake.Checked)
            {
                perHisData.EN設定区分 = 2;
            }
            if (rdbInputInstruction.Checked)
            {
                perHisData.EN設定区分 = 3;
            }

            // These IDs are set after GetPersonalHistoryData, so the new-or-existing decision made
            // above and the person's ID take precedence over whatever it filled in.
            perHisData.履歴データID = historyDataID;
            perHisData.個人情報データID = perInfData.個人情報データID;

            if (PersonalHistoryDataManager.Save(GroupCode, perHisData) == null)
            {
                NutritionService.Classes.DBService.RollbackTrans();
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }

            //約束食事箋・栄養ターゲットの判別・・・入力指示の場合に必要
            if (pYakusokuData != null)
            {
                // pRdbAutoSet decides the fate of the held promise-diet data. When it is false
                // (set by the input-instruction dialog), the data is saved. When it is true (set
                // by auto setting), the stored record is deleted.
                if (pRdbAutoSet == false)
                {
                    // The promise-diet record is tied to perHisData.履歴データID as it stands after the
                    // history save above.
                    pYakusokuData.履歴データID = perHisData.履歴データID;
                    using (YakusokuSyokujiSenDataManager mgr = new YakusokuSyokujiSenDataManager())
                    {
                        if (mgr.Save(GroupCode, pYakusokuData) == false)
                        {
                            NutritionService.Classes.DBService.RollbackTrans();
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                                NutritionService.Enums.MessageType.INFOMATION);
                            return;
                        }
                    }
                }
                else
                {
                    pYakusokuData.履歴データID = perHisData.履歴データID;
                    using (YakusokuSyokujiSenDataManager mgr = new YakusokuSyokujiSenDataManager())
                    {
                        if (mgr.Delete(pYakusokuData) == false)
                        {
                            NutritionService.Classes.DBService.RollbackTrans();
                            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                                NutritionService.Enums.MessageType.INFOMATION);
                            return;
                        }
                    }

                }
            }
            // The nutrition target is saved whenever one is held, whatever the current instruction
            // mode.
            if (pEiyoTargetData != null)
            {
                pEiyoTargetData.履歴データID = perHisData.履歴データID;
                using (EiyoTargetDataManager mgr = new EiyoTargetDataManager())
                {
                    if (mgr.Save(GroupCode, pEiyoTargetData) == false)
                    {
                        NutritionService.Classes.DBService.RollbackTrans();
                        NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                            NutritionService.Enums.MessageType.INFOMATION);
                        return;
                    }
                }
            }

            using (PersonalAllergyDataManager mgr = new PersonalAllergyDataManager())
            {
                // The allergy list is saved against the history ID. An empty list still goes
                // through Save.
                if (mgr.Save(GroupCode, perHisData.履歴データID, itemList) == false)
                {
                    NutritionService.Classes.DBService.RollbackTrans();
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2001",
                                        NutritionService.Enums.MessageType.INFOMATION);
                    return;
                }
            }

            // I2000 is shown, and then the transaction is committed.
            NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2000",
                            NutritionService.Enums.MessageType.INFOMATION);


            //Transactionの確定
            NutritionService.Classes.DBService.CommitTrans();

            //登録したデータをDataBaseから再取得
            perInfData = PersonalInfoDataManager.GetData(cboName.Text);
            // Person and history are read again from the database so the displayed values match
            // what was stored.
            perHisData =
                    PersonalHistoryDataManager.GetData(perInfData.個人情報データID, Convert.ToDateTime(dtGuidanceDate.Text));

            //表示の情報を更新する
            //値がDBとズレないように、設定しなおし、再表示
            SetPersonalInfoData(perInfData);
            SetPersonalHistoryData(perHisData);
            FillCmbHistory();
            // The form now matches the database, so the unsaved-edit flag is cleared.
            blnEditFlg = false;

            // Listeners receive the control's current IDs, instruction mode and held instruction
            // data. The final argument is false here.
            if (PersonalDataRegisted != null)
            {
                PersonalDataRegisted(personalInfoID, personalHistoryID, instruction, pYakusokuData, pEiyoTargetData, false);
            }
            
        }
        
        /// <summary>
        /// コンボボックスSelectChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboName_Leave(object sender, EventArgs e)
        {
            // Leaving the name combo runs the same name check as pressing Enter.
            NameChanged();
        }
        private void cboName_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key marks the name as typed, so NameChanged treats the text as a possible new
            // entry. Enter runs the check at once.
            personalInfoRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                NameChanged();
            }
        }

        private void cboName_SelectedValueChanged(object sender, EventArgs e)
        {
            // No list item is selected, for example while free text is being typed, so nothing is
            // loaded.
            if (cboName.SelectedItem == null)
            {
                return;
            }
            // A list pick, not typing, caused this event, so the typed-text state is reset.
            personalInfoRegFlg = false;
            textChangeCounter = 0;
            // The DataRowView is held in the GrapeCity list item's Description. Column 0 is the
            // person ID, where -1 and -9 mark special rows.
            DataRowView drv = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)cboName.SelectedItem).Description;

            //----------------
            //組み合わせを判別した値で表示
            //未選択
            if (Convert.ToInt32(drv[0].ToString()) == -1)
            {
                // The -1 row clears the form. blnSelectClearNameFlg is raised only while Clear
                // runs.
                txtFurigana.Text = string.Empty;
                blnSelectClearNameFlg = true;
                Clear();
                blnSelectClearNameFlg = false;
            }
            //対象者検索
            else if (Convert.ToInt32(drv[0].ToString()) == -9)
            {
                // The -9 row opens the search dialog. The combo is then set to the ID picked
                // there, or back to -1 when the dialog returns -1.
                Forms.PersonalInfoSearch frm = new Forms.PersonalInfoSearch();
                frm.ShowDialog();
                //「対象者選択」が押下されて、選択済みのとき
                if (frm.int個人情報データID != -1)
                {
                    cboName.SelectedValue = frm.int個人情報データID;
                }
                else
                {
                    cboName.SelectedValue = -1;
                }
                frm.Dispose();
            }
            //対象者
            else
            {
                PersonalHistoryData perHisData =
                        PersonalHistoryDataManager.GetData(
                        Convert.ToInt32(drv[0].ToString()),
                        false);

                // For an existing person the latest history is shown as a template for a new
                // visit. The guidance count is the stored 指導回数 plus one (3 becomes 4), and the
                // date is today.
                if (perHisData != null)
                {
                    SetPersonalHistoryData(perHisData);
                    txtIptGuidanceTimes.Text = Convert.ToString(Convert.ToInt32(perHisData.指導回数) + 1);
                    dtGuidanceDate.Value = DateTime.Now;
                }
                PersonalInfoData perInfData =
                                PersonalInfoDataManager.GetData(
                                Convert.ToInt32(drv[0].ToString()));

                txtFurigana.Text = perInfData.ふりがな;

            }
            // personalInfoID is taken from column 0 in every branch. Listeners are told about it
            // while personalHistoryID still holds its previous value; it is reset to -1 only
            // afterwards.
            personalInfoID = Convert.ToInt32(drv[0].ToString());

            if (PersonalDataChanged != null)
            {
                PersonalDataChanged(personalInfoID, personalHistoryID, instruction, pYakusokuData, pEiyoTargetData, false);
            }
            personalHistoryID = -1;
            // The history combo is refilled for the newly selected person, and the fresh selection
            // counts as unedited.
            FillCmbHistory();
            blnEditFlg = false;
        }
        /// <summary>
        /// 主栄養管理病名コード変更
        /// </summary>
        private void cboMainDisease_Leave(object sender, EventArgs e)
        {
            // Leaving the main-disease combo runs the same check as pressing Enter in it.
            MainDiseaseChanged();
        }
        /// <summary>
        /// 確認ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirmation_Click(object sender, EventArgs e)
        {
            // In input-instruction mode (3), instructionID is forced to 1 before being passed to
            // the dialog. The dialog therefore starts from 1 instead of the ID of the input
            // instruction.
            Forms.TargetAutoSetting frm = new Forms.TargetAutoSetting();
            //入力指示で読んでだときは、ここの値がない。
            //入力指示の段階で、もともとの状態をコールして保持する
            if (instruction == 3)
            {
                instructionID = 1;
            }

            frm.int約束食事箋ID = instructionID;
            // Changes are applied only after OK, and only when the chosen ID differs or the mode
            // was 3. For example, mode 3 with OK on ID 1 still applies; mode 1 with the same ID
            // unchanged does nothing.
            if ( frm.ShowDialog() == DialogResult.OK)
            {
                //指示ボタンは、常にここで前のデータがあるないに関わりなく排他的に選択され、約束食事箋と栄養ターゲットが生成される。
                //先にあった約束食事箋と栄養ターゲットは、この段階では削除していない
                if (frm.int約束食事箋ID != instructionID || instruction == 3)
                {
                    // Choosing auto setting sets instruction to 1, the auto-setting mode, while
                    // the history's EN設定区分 is taken from the radio buttons
                    // instead.
                    instruction = 1;
                    // From here on the auto-setting choice replaces any food-intake or
                    // input-instruction choice in the text boxes and radio buttons.
                    instructionID = frm.int約束食事箋ID;

                    using (YakusokuSyokujiSenDataManager mgr = new YakusokuSyokujiSenDataManager())
                    {
                        // The same ID is read twice into two objects. yakData fills the display,
                        // and hakData is the one handed to listeners.
                        YakusokuSyokujiSenData yakData = mgr.GetItem(instructionID);
                        //約束食事箋を取得し、もととなったデータへの参照もつけておく。
                        YakusokuSyokujiSenData hakData = mgr.GetItem(instructionID);

                        instructionData = yakData.目標エネルギー;
                        txtAutoSet.Text = yakData.食種名;
                        txtFoodIntake.Text = "";
                        txtInputInstruction.Text = "";

                        rdbAutoSet.Checked = true;
                        rdbInputInstruction.Checked = false;
                        rdbFoodIntake.Checked = false;

                        // Setting pRdbAutoSet to true makes registration delete the held
                        // promise-diet record instead of saving it.
                        pRdbAutoSet = rdbAutoSet.Checked;

                        if (PersonalDataChanged != null)
                        {
                            // Listeners get the promise-diet data but a null nutrition target,
                            // with the final argument true.
                            PersonalDataChanged(personalInfoID, personalHistoryID, instruction, hakData, null, true);

                        }

                        //事務登録の労作係数で初期化
                        if (cboRousaku.SelectedValue != null && rdbAutoSet.Checked)
                        {
                            // The current 労作 value is passed to PersonalDataRousaChanged, after
                            // conversion by NMService.ConvertToInt, when a handler is attached.
                            PersonalDataRousaChanged?.Invoke(NutritionService.Classes.NMService.ConvertToInt(cboRousaku.SelectedValue.ToString()));

                        }
                    }
                    // The edit flag is raised only when the choice was applied. Cancel, or OK with
                    // the same ID outside mode 3, leaves it unchanged.
                    blnEditFlg = true;
                }
            }
            frm.Dispose();
        }
        /// <summary>
        /// 食事摂取量ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFoodIntakeInput_Click(object sender, EventArgs e)
        {
            //食事摂取量ボタンをクリックした時は、もとの指示ボタンの選択をすべて解除する。
            instruction = 2;
            // Food-intake mode (2) shows its fixed text and clears the other two instruction text
            // boxes. It opens no dialog and leaves pYakusokuData and pEiyoTargetData as they are.
            txtFoodIntake.Text = MSG_FOODINTAKE;
            txtInputInstruction.Text = "";
            txtAutoSet.Text = "";

            rdbFoodIntake.Checked = true;
            rdbInputInstruction.Checked = false;
            rdbAutoSet.Checked = false;



            // The calorie and instruction values are recalculated for the new mode.
            CalcPersonalCalorieAndInstrucionData();

            PersonalDataAgeChanged?.Invoke(20);
            blnEditFlg = true;
        }
        /// <summary>
        /// 入力指示ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // The dialog is seeded from data already held in memory when present. Otherwise it is
            // loaded by personalHistoryID.
            Forms.TargetSetting frm = new Forms.TargetSetting();
            if (pYakusokuData == null)
            {
                using (YakusokuSyokujiSenDataManager yaku = new YakusokuSyokujiSenDataManager())
                {
                    frm.ItemYakusokuSyokujiSen = yaku.GetItem(personalHistoryID, true);
                }
            }
            else
            {
                frm.ItemYakusokuSyokujiSen = pYakusokuData;
            }
            // A held nutrition target whose 履歴データID is below zero is replaced by one loaded for
            // the current history.
            if (pEiyoTargetData == null || pEiyoTargetData.履歴データID < 0)
            {
                using (EiyoTargetDataManager eiyo = new EiyoTargetDataManager())
                {
                    frm.ItemEiyoTarget = eiyo.GetItem(GroupCode, personalHistoryID, true);
                }
            }
            else
            {
                frm.ItemEiyoTarget = pEiyoTargetData;
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The dialog's results are kept in fields only. They are written to the database
                // when the register button is clicked.
                pYakusokuData = frm.ItemYakusokuSyokujiSen;
                pEiyoTargetData = frm.ItemEiyoTarget;

                //入力指示に変更
                instruction = 3;
                // instructionID 1 matches the value that btnConfirmation_Click forces while the
                // mode is 3.
                instructionID = 1;

                //設定したデータを表示
                //Textボックスに食種および目標エネルギーを表示する
                instructionData = pYakusokuData.目標エネルギー;
                // The text shows the diet name, two spaces, then the energy with "kcal". For
                // example, 目標エネルギー 1800 gives "<食種名>  1800kcal".
                txtInputInstruction.Text = pYakusokuData.食種名 + "  "
                                         + pYakusokuData.目標エネルギー + "kcal";
                txtAutoSet.Text = "";
                txtFoodIntake.Text = "";

                rdbFoodIntake.Checked = false;
                rdbInputInstruction.Checked = true;
                rdbAutoSet.Checked = false;

                // Setting pRdbAutoSet to false makes registration save pYakusokuData rather than
                // delete it.
                pRdbAutoSet = rdbAutoSet.Checked;
                //入力指示ボタンがクリックされたとき、このユーザーコントロールを参照している事務登録などの変更を依頼
                if (PersonalDataChanged != null)
                {
                    
                    // The history ID passed to listeners comes from pYakusokuData, not from
                    // personalHistoryID.
                    PersonalDataChanged(personalInfoID, pYakusokuData.履歴データID, instruction, pYakusokuData, pEiyoTargetData, true);
                }
                blnEditFlg = true;
            }
            frm.Dispose();
        }
        /// <summary>
        /// アレルギー設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProhibitionFood_Click(object sender, EventArgs e)
        {
            Forms.AllergySetting frm = new Forms.AllergySetting();

            // The dialog is given the current prohibition list. Flagged entries are counted before
            // and after it runs.
            frm.ItemList = prohibitionFoodListSub;

                        int befChecked = 0;
            int aftChecked = 0;
            foreach (PersonalAllergyData tmp in prohibitionFoodListSub)
            {
                if (tmp.禁止フラグ == 1)
                {
                    befChecked += 1;
                }
            }
            
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only OK replaces the list. Cancel keeps the previous one.
                prohibitionFoodListSub = frm.ItemList;
            }
                        
            foreach (PersonalAllergyData tmp in prohibitionFoodListSub)
            {
                if (tmp.禁止フラグ == 1)
                {
                    aftChecked += 1;
                }
            }

            // Only a change in the number of flagged items raises the edit flag. Swapping one
            // flagged item for another (2 before, 2 after) leaves it unchanged.
            if (befChecked != aftChecked)
            {
                blnEditFlg = true;
            }
            frm.Dispose();
        }
        /// <summary>
        /// 登録前病名変更
        /// </summary>
        private void cboPreDisease_Leave(object sender, EventArgs e)
        {
            PreDiseaseChanged();
        }
        private void cboPreDisease_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing marks the pre-disease text for registration, and Enter runs the check
            // immediately.
            personalPreDiseaseRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                PreDiseaseChanged();
            }
        }

        private void cboMainDisease_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing marks the main-disease text for registration, and Enter runs the check
            // immediately.
            personalMainDiseaseRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                MainDiseaseChanged();
            }
        }

        private void cboMainDisease_SelectedValueChanged(object sender, EventArgs e)
        {
            // A list pick ends typed-text handling. A change of main disease also recalculates
            // calories and instruction data, which a pre-disease change does not do.
            personalMainDiseaseRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            CalcPersonalCalorieAndInstrucionData();
            blnEditFlg = true;
        }

        private void cboPreDisease_SelectedValueChanged(object sender, EventArgs e)
        {
            personalPreDiseaseRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }

        /// <summary>
        /// 詳細ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetailRousaku_Click(object sender, EventArgs e)
        {
            // The 労作 dialog opens on the current value. Its value is written back to the combo and
            // to pRousaku whether or not it was cancelled.
            Forms.Rosaku frm = new Forms.Rosaku();
            frm.int労作 = Convert.ToInt32(cboRousaku.SelectedValue);
            frm.ShowDialog();
            cboRousaku.SelectedValue = Convert.ToInt32(frm.int労作);
            pRousaku = pRousaku = NutritionService.Classes.NMService.ConvertToInt(cboRousaku.SelectedValue.ToString());
            frm.Dispose();

        }

        /// <summary>
        /// Leaving occupation, doctor, guidance-person or facility runs the same check as Enter in
        /// that combo.
        /// </summary>
        private void cboOccupation_Leave(object sender, EventArgs e)
        {
            //入力値をチェック
            OccupationChanged();
        }

        private void cboDoctor_Leave(object sender, EventArgs e)
        {
            //入力値をチェック
            DoctorChanged();
        }
        private void cboGuidancePerson_Leave(object sender, EventArgs e)
        {
            //入力値をチェック
            GuidancePersonChanged();
        }
       
        private void cboFacilitiesName_Leave(object sender, EventArgs e)
        {
            //入力値をチェック
            FacilitiesNameChanged();
        }

        /// <summary>
        /// 職種ComboBox更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOccupation_SelectedValueChanged(object sender, EventArgs e)
        {
            // Like every lookup combo below, a list pick lowers its registration flag, resets
            // textChangeCounter and preFixedValue, and marks the form as edited.
            personalOccupationRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }
        /// <summary>
        /// 施設名ComboBox更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFacilitiesName_SelectedValueChanged(object sender, EventArgs e)
        {
            personalFacilitiesNameRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }
        /// <summary>
        /// 医師ComboBox更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDoctor_SelectedValueChanged(object sender, EventArgs e)
        {
            personalDoctorRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }

        /// <summary>
        /// 指導者ComboBox更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboGuidancePerson_SelectedValueChanged(object sender, EventArgs e)
        {
            personalGuidancePersonRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }

        /// <summary>
        /// 病棟ComboBox更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSickBuilding_SelectedValueChanged(object sender, EventArgs e)
        {
            personalSickBuildingRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }

        /// <summary>
        /// 病室ComboBox更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSickRoom_SelectedValueChanged(object sender, EventArgs e)
        {
            personalSickRoomRegFlg = false;
            textChangeCounter = 0;
            preFixedValue = 0;
            blnEditFlg = true;
        }




        private void cboOccupation_KeyDown(object sender, KeyEventArgs e)
        {
            // Like the other KeyDown handlers below, any key raises the combo's registration flag
            // and Enter runs its check.
            personalOccupationRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                OccupationChanged();
            }
        }
        private void cboFacilitiesName_KeyDown(object sender, KeyEventArgs e)
        {
            personalFacilitiesNameRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                FacilitiesNameChanged();
            }
        }
        private void cboDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            personalDoctorRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                DoctorChanged();
            }
        }

        private void cboGuidancePerson_KeyDown(object sender, KeyEventArgs e)
        {
            personalGuidancePersonRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                GuidancePersonChanged();
            }
        }
        private void cboSickBuilding_KeyDown(object sender, KeyEventArgs e)
        {
            personalSickBuildingRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                SickBuildingChanged();
            }
        }
        private void cboSickRoom_KeyDown(object sender, KeyEventArgs e)
        {
            personalSickRoomRegFlg = true;
            if (e.KeyCode == Keys.Return)
            {
                // The sick-room combo's check is personalSickRoom, called here and on Leave.
                personalSickRoom();
            }
        }

        private void cboSickBuilding_Leave(object sender, EventArgs e)
        {
            //入力値をチェック
            SickBuildingChanged();
        }

        private void cboSickRoom_Leave(object sender, EventArgs e)
        {
            //入力値をチェック
            personalSickRoom();
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelName_Click(object sender, EventArgs e)
        {
            //対象者が未選択の場合
            if (Convert.ToInt32(cboName.SelectedValue) == -1)
            {
                // With no person selected (-1), I3122 is shown and nothing is deleted.
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            //「この対象者を削除してもよろしいですか？」
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3113",
                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
            {
                //OKが押された場合
                PersonalInfoData data = GetPersonalInfoData();
                // Deletion is done by saving the form's person data with the selected ID and 削除フラグ
                // set to true. Save returning null gives I2004.
                data.個人情報データID = Convert.ToInt32(cboName.SelectedValue);
                //個人情報データを消す
                data.削除フラグ = true;
                if (PersonalInfoDataManager.Save(GroupCode, data) == null)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2004",
                            NutritionService.Enums.MessageType.INFOMATION);
                    return;
                }
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2003",
                                NutritionService.Enums.MessageType.INFOMATION);

                //コンボボックスへの設定
                FillCmbName();
                // The name list is refilled and the selection reset to -1.
                cboName.SelectedValue = -1;
            }
            else
            {
                //CANCEL押下の場合
                //何もしません。
            }
        }
        /// <summary>
        /// 病名削除ボタン Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelMainDisease_Click(object sender, EventArgs e)
        {
            //存在しないとき最後まで、処理を飛ばす
            if (cboMainDisease.SelectedItem == null)
            {
                // With no selected item there is nothing to delete and no message.
                return;
            }
            //意味のないデータが選択された時
            if (Convert.ToInt32(cboMainDisease.SelectedValue) == -1)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            // A row whose NyukaFlg is true cannot be deleted. It gets the same I3122 message as
            // the -1 row.
            DataRowView drv = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)cboMainDisease.SelectedItem).Description;
            //NyukaFlgがtrueの時
            if (Convert.ToBoolean(drv["NyukaFlg"].ToString()))
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                    NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            //「この病名を削除してもよろしいですか？」
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3114",
                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
            {
                // The main disease is deleted by saving it with 削除フラグ set to true.
                PersonalMainDiseaseData data = GetPersonalMainDiseaseData();
                data.病名ID = Convert.ToInt32(cboMainDisease.SelectedValue);
                //主栄養管理病名データを消す
                data.削除フラグ = true;
                if (PersonalMainDiseaseDataManager.Save(GroupCode, data) == null)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2004",
                            NutritionService.Enums.MessageType.INFOMATION);
                    return;
                }
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2003",
                                NutritionService.Enums.MessageType.INFOMATION);

                //CMBへの値を再取得
                int comboMinValue = Convert.ToInt32(cboMainDisease.SelectedValue);
                int comboMaxValue = Convert.ToInt32(cboPreDisease.SelectedValue);

                //コンボボックスへの設定
                FillCmbMainDisease();
                FillCmbPreDisease();

                cboMainDisease.SelectedValue = -1;
                // If the pre-disease combo held the same ID, it is cleared too; otherwise it is
                // reselected. For example, deleting 12 with pre-disease 12 sets it to -1, while
                // pre-disease 7 is restored to 7.
                if (comboMinValue == comboMaxValue)
                {
                    cboPreDisease.SelectedValue = -1;
                }
                else
                {
                    cboPreDisease.SelectedValue = comboMaxValue;
                }
            }
            else
            {
                //CANCEL押下の場合
                //何もしません。
            }
        }

        private void btnDelPreDisease_Click(object sender, EventArgs e)
        {
            //存在しないとき最後まで、処理を飛ばす
            if (cboPreDisease.SelectedItem == null)
            {
                // With no selected item there is nothing to delete and no message.
                return;
            }
            //意味のないデータが選択された時
            if (Convert.ToInt32(cboPreDisease.SelectedValue) == -1)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            // A pre-disease row whose NyukaFlg is true is refused with I3122.
            DataRowView drv = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)cboPreDisease.SelectedItem).Description;
            //NyukaFlgがtrueの時
            if (Convert.ToBoolean(drv["NyukaFlg"].ToString()))
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                    NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            //「この病名を削除してもよろしいですか？」
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3115",
                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
            {
                // The pre-disease is deleted by saving it with 削除フラグ set to true. Save returning
                // null gives I2004.
                PersonalPreDiseaseData data = GetPersonalPreDiseaseData();
                data.病名ID = Convert.ToInt32(cboPreDisease.SelectedValue);
                //登録前病名データを消す
                data.削除フラグ = true;
                if (PersonalPreDiseaseDataManager.Save(GroupCode, data) == null)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2004",
                            NutritionService.Enums.MessageType.INFOMATION);
                    return;
                }
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2003",
                                NutritionService.Enums.MessageType.INFOMATION);

                //CMBへの値を再取得
                int comboMinValue = Convert.ToInt32(cboMainDisease.SelectedValue);
                int comboMaxValue = Convert.ToInt32(cboPreDisease.SelectedValue);

                //コンボボックスへの設定
                FillCmbMainDisease();
                FillCmbPreDisease();

                cboPreDisease.SelectedValue = -1;
                // Mirrors the main-disease delete. The main-disease combo is cleared if it held
                // the deleted ID, and reselected otherwise.
                if (comboMinValue == comboMaxValue)
                {
                    cboMainDisease.SelectedValue = -1;
                }
                else
                {
                    cboMainDisease.SelectedValue = comboMinValue;
                }
            }
            else
            {
                //CANCELの場合は、何もしない
                return;
            }
        }
        /// <summary>
        /// 職業削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelOccupation_Click(object sender, EventArgs e)
        {
            //存在しないとき最後まで、処理を飛ばす
            if (cboOccupation.SelectedItem == null)
            {
                // With no selected item there is nothing to delete and no message.
                return;
            }
            //意味のないデータが選択された時
            if (Convert.ToInt32(cboOccupation.SelectedValue) == -1)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            // An occupation row whose NyukaFlg is true is refused with I3122.
            DataRowView drv = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)cboOccupation.SelectedItem).Description;
            //NyukaFlgがtrueの時
            if (Convert.ToBoolean(drv["NyukaFlg"].ToString()))
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I3122",
                                    NutritionService.Enums.MessageType.INFOMATION);
                return;
            }
            //「この職業を削除してもよろしいですか？」
            if (NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "C3116",
                                NutritionService.Enums.MessageType.CONFIRM_YESNO))
            {
                // The occupation is deleted by saving it with 削除フラグ set to true. Save returning
                // null gives I2004.
                PersonalOccupationData data = GetPersonalOccupationData();
                data.職業ID = Convert.ToInt32(cboOccupation.SelectedValue);
                //職業データを消す
                data.削除フラグ = true;
                if (PersonalOccupationDataManager.Save(GroupCode, data) == null)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2004",
                            NutritionService.Enums.MessageType.INFOMATION);
                    return;
                }
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2003",
                                NutritionService.Enums.MessageType.INFOMATION);

                //コンボボックスへの設定
                FillCmbOccupation();
                // After refilling, the occupation combo returns to the -1 row.
                cboOccupation.SelectedValue = -1;
            }
            else
            {
                //CANCEL押下の場合
                //何もしません。
            }
        }



        
    }
}
