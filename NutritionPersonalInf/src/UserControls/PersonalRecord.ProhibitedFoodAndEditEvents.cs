/*
 * Event handlers for the personal record user control. Most of them only raise the shared
 * blnEditFlg when a text box, combo, check box or grid cell changes, so the rest of the control
 * can tell that the record has unsaved edits. The allergy combo handler does more. Choosing value
 * 2 unlocks the prohibited-food button and the allergen check boxes. Any other value asks for
 * confirmation before discarding existing prohibited-food settings, then reloads both
 * prohibited-food lists through PersonalAllergyDataManager and locks the boxes again. The
 * family-composition handlers share textChangeCounter, preSelectedValue, preFixedValue and
 * personalFamilyRegFlg: TextChanging records the state before the first edit, and Enter or leaving
 * the combo hands off to FamilyChanged. Weight validation and the pregnancy combo trigger the BMI,
 * obesity and calorie recalculations, and the pregnancy combo also reports its index to
 * PersonalDataPregnantChanged subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionCSV;
using FarPoint.Win.Spread;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Properties;
using NutritionPersonalInf.BLogic;
using C1.Win.C1FlexGrid;
using NutritionService.Enums;
using C1.Win.C1FlexGrid.Util;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// PersonalRecordクラス
    /// </summary>
    public partial class PersonalRecord : UserControl
    {

        #region 禁止食品「食品選択」処理

        /// <summary>
        /// アレルギーのコンボボックスの変更時のイベントです。
        /// 禁止食品ボタンを有効にするかどうかを切り変えます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAllergy_SelectedValueChanged(object sender, EventArgs e)
        {
            //Combo2の値が変更になった時の処理

            if (!blnClearBtnFlg)
            {
                // 選択した値が「アレルギーの食品が数品目ある」
                if (Convert.ToInt32(this.cboAllergy.SelectedValue) == 2)
                {
                    // 「禁止食品」ボタンを押下可にします。
                    this.btnProhibitionFood.Enabled = true;

                    // チェックボックスをチェック可にします。
                    this.chkTamago.AutoCheck = true;
                    // AutoCheck true lets a click toggle each allergen box again. The same
                    // twenty-eight boxes appear three times in this handler: unlocked here, tested
                    // one by one in the else-if chain, and locked at the end of the other branch.
                    // A new allergen box therefore needs a line in all three places to behave like
                    // the others.
                    this.chkAwabi.AutoCheck = true;
                    this.chkKani.AutoCheck = true;
                    this.chkSaba.AutoCheck = true;
                    this.chkMomo.AutoCheck = true;
                    this.chkKomugi.AutoCheck = true;
                    this.chkIka.AutoCheck = true;
                    this.chkKiui.AutoCheck = true;
                    this.chkDaizu.AutoCheck = true;
                    this.chkYamaimo.AutoCheck = true;
                    this.chkNyu.AutoCheck = true;
                    this.chkIkura.AutoCheck = true;
                    this.chkGyuniku.AutoCheck = true;
                    this.chkToriniku.AutoCheck = true;
                    this.chkRingo.AutoCheck = true;
                    this.chkSoba.AutoCheck = true;
                    this.chkEbi.AutoCheck = true;
                    this.chkKurumi.AutoCheck = true;
                    this.chkButaniku.AutoCheck = true;
                    this.chkZerachin.AutoCheck = true;
                    this.chkRakkasei.AutoCheck = true;
                    this.chkOrenji.AutoCheck = true;
                    this.chkSake.AutoCheck = true;
                    this.chkMatsutake.AutoCheck = true;
                    this.chkBanana.AutoCheck = true;
                    this.chkCashew.AutoCheck = true;
                    this.chkGoma.AutoCheck = true;
                    this.chkAmondo.AutoCheck = true;
                }
                else
                {
                    // getData ends up true when leaving value 2 would discard prohibited-food
                    // data: either a flagged entry in prohibitionFoodListSub or any ticked
                    // allergen box. For example, with no entry flagged and only chkSoba ticked,
                    // the chain below stops at chkSoba, getData becomes true and the confirmation
                    // dialog is shown.
                    bool getData = false;

                    // 禁止食品マスタに副のデータ禁止フラグある場合
                    if (prohibitionFoodListSub != null)
                    {
                        // A null list is skipped and an empty list leaves getData false, so both
                        // cases fall through to the check-box test.
                        foreach (PersonalAllergyData d in prohibitionFoodListSub)
                        {
                            // Only an entry whose 禁止フラグ equals 1 counts, and the break stops at
                            // the first one, so a single flagged entry is enough whatever else the
                            // list holds.
                            if (d.禁止フラグ == 1)
                            {
                                // Setting getData here also skips the whole check-box chain below,
                                // since that chain only runs while getData is still false.
                                getData = true;
                                break;
                            }
                        }
                    }

                    // 個人禁止食品の画面に、チェックボックスをチェックする場合
                    if (!getData)
                    {
                        // The chain stops at the first checked box. Every branch sets the same
                        // value, so the order of the boxes has no effect on the result; only
                        // whether at least one is checked matters.
                        if (this.chkTamago.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkAwabi.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkKani.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkSaba.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkMomo.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkKomugi.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkIka.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkKiui.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkDaizu.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkYamaimo.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkNyu.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkIkura.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkGyuniku.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkToriniku.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkRingo.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkSoba.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkEbi.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkKurumi.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkButaniku.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkZerachin.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkRakkasei.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkOrenji.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkSake.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkMatsutake.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkBanana.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkCashew.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkGoma.Checked)
                        {
                            getData = true;
                        }
                        else if (this.chkAmondo.Checked)
                        {
                            getData = true;
                        }
                    }

                    // When there is nothing to lose, the dialog, the reload and ClearCheckBox are
                    // all skipped, and the code goes straight to disabling the button and locking
                    // the boxes.
                    if (getData)
                    {
                        // 禁止食品設定の確保
                        if (!DisplayMessage.ShowDialogMessage(0, "C3166", MessageType.Confirm))
                        {
                            // When ShowDialogMessage returns false, the combo is put back to 2.
                            // The return then leaves the button, the boxes, both lists and
                            // blnEditFlg as they were, so the earlier prohibited-food settings
                            // stay in effect.
                            this.cboAllergy.SelectedValue = 2;
                            return;
                        }

                        // 禁止食品設定の確保
                        using (PersonalAllergyDataManager dataManager = new PersonalAllergyDataManager())
                        {
                            // Both in-memory lists are replaced with what
                            // PersonalAllergyDataManager returns for these arguments. The using
                            // block disposes the manager only after both calls have returned.
                            // ClearCheckBox runs only in this confirmed case, after the reload.
                            prohibitionFoodListSub = dataManager.GetList(-1, string.Empty);
                            prohibitionFoodListMain = dataManager.GetList(GroupCode, -1);
                        }

                        //チェックボックスの状態を初期化する
                        ClearCheckBox();
                    }
                    // 「禁止食品」ボタンを「False」に変更する
                    this.btnProhibitionFood.Enabled = false;

                    // チェックボックスをチェック不可にします。
                    this.chkTamago.AutoCheck = false;
                    // Locking runs on every selection other than 2, whether or not anything was
                    // cleared. With AutoCheck false a click no longer toggles a box, so the state
                    // left in the boxes stays fixed until value 2 is chosen again. When getData
                    // was false, that state is all boxes unchecked.
                    this.chkAwabi.AutoCheck = false;
                    this.chkKani.AutoCheck = false;
                    this.chkSaba.AutoCheck = false;
                    this.chkMomo.AutoCheck = false;
                    this.chkKomugi.AutoCheck = false;
                    this.chkIka.AutoCheck = false;
                    this.chkKiui.AutoCheck = false;
                    this.chkDaizu.AutoCheck = false;
                    this.chkYamaimo.AutoCheck = false;
                    this.chkNyu.AutoCheck = false;
                    this.chkIkura.AutoCheck = false;
                    this.chkGyuniku.AutoCheck = false;
                    this.chkToriniku.AutoCheck = false;
                    this.chkRingo.AutoCheck = false;
                    this.chkSoba.AutoCheck = false;
                    this.chkEbi.AutoCheck = false;
                    this.chkKurumi.AutoCheck = false;
                    this.chkButaniku.AutoCheck = false;
                    this.chkZerachin.AutoCheck = false;
                    this.chkRakkasei.AutoCheck = false;
                    this.chkOrenji.AutoCheck = false;
                    this.chkSake.AutoCheck = false;
                    this.chkMatsutake.AutoCheck = false;
                    this.chkBanana.AutoCheck = false;
                    this.chkCashew.AutoCheck = false;
                    this.chkGoma.AutoCheck = false;
                    this.chkAmondo.AutoCheck = false;
                }
                // This line, like everything above it, runs only while blnClearBtnFlg is false.
                // While that flag is set, an allergy combo change neither reloads lists nor marks
                // the record edited. The early return after a declined confirmation also skips
                // this line.
                this.blnEditFlg = true;
            }
        }

        #endregion

        #region イベント一覧

        /// <summary>
        /// 指導回数テキスト変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptGuidanceTimes_ValueChanged(object sender, EventArgs e)
        {
            // Like most handlers in this region, this only sets blnEditFlg. No code in this file
            // sets the flag back to false, so once raised it stays raised until code elsewhere
            // resets it.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// コンボ氏名の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboName_ValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 番号テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtIptNumber_ValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// フリガナテキスト変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFurigana_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// コンボ喫煙変更時のイベント
        /// </summary>
        /// <param name="sender">コンボボックス喫煙</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void cboCigarettes_SelectedValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 身長テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtIptPersonalHeight_TextChanged(object sender, EventArgs e)
        {
            // Nothing in this handler recalculates BMI, obesity or calorie values. In this file
            // those recalculations happen only in the weight box's Validating handler and the
            // pregnancy combo handler, so a height change alone just marks the record edited.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 体重テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtIptPersonalWeight_TextChanged(object sender, EventArgs e)
        {
            // TextChanged on the weight box only raises the flag. The recalculations are tied to
            // Validating instead, so they do not run on every keystroke.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// ウエストテキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtIptPersonalWaist_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 体脂肪テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtIptPersonalFat_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 脈波テキスト変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptPersonalPulse_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 郵便番号テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtZipCode_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 住所１テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtAddress1_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 電話番号テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtTel_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// FAXテキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtFax_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 携帯番号テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtCellularTel_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// Eメールテキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// コンボ同居状況
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFamilyComposition_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new family-composition selection starts a fresh edit cycle. personalFamilyRegFlg
            // is cleared, and textChangeCounter and preFixedValue return to 0 so that the next
            // TextChanging records a new baseline.
            this.blnEditFlg = true;
            this.personalFamilyRegFlg = false;

            //テキスト・チェンジイベントの回数を初期化
            this.textChangeCounter = 0;
            // preFixedValue must be reset here because TextChanging writes 1 when NyukaFlg is true
            // but leaves it untouched when NyukaFlg is false. Without this reset, a 1 from an
            // earlier item would carry over to an item whose NyukaFlg is false.
            this.preFixedValue = 0;
            this.blnEditFlg = true;
        }
        /// <summary>
        /// コンボ同居状況のキー押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFamilyComposition_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key down sets personalFamilyRegFlg, not only Enter. Together with
            // SelectedValueChanged clearing it, the flag shows whether the latest of those two
            // events was a key press.
            this.personalFamilyRegFlg = true;

            // Enter commits the typed or chosen value through FamilyChanged at once. Leaving the
            // combo calls FamilyChanged as well, so pressing Enter and then moving focus away runs
            // it twice.
            if (e.KeyCode == Keys.Return)
            {
                FamilyChanged();
            }
        }
        /// <summary>
        /// ・「KeyPress」イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFamilyComposition_KeyPress(object sender, KeyPressEventArgs e)
        {
            //同居状況（combo3）は50文字に制限します。
            if (cboFamilyComposition.Text.Length == 50)
            {
                //BS、Deleteキー以外は受け付けない
                if (e.KeyChar != (char)127 && e.KeyChar != (char)8)
                {
                    // When the text is exactly 50 characters long, any character other than
                    // Backspace (8) or DEL (127) is swallowed by setting Handled. For example, at
                    // 49 characters "a" is accepted and makes 50, after which "b" is refused while
                    // Backspace still works. The test is for equality, so it only acts at exactly
                    // 50.
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// コンボ同居状況
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFamilyComposition_Leave(object sender, EventArgs e)
        {
            // FamilyChanged runs on every Leave, whether or not the text or selection changed
            // while the combo had focus.
            FamilyChanged();
        }

        /// <summary>
        /// EditControlのテキストが変更される前に発生
        /// </summary>
        private void cboFamilyComposition_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
        {
            // 何にも変更なし場合
            if (cboFamilyComposition.SelectedItem == null)
            {
                // With no selected item nothing is recorded and textChangeCounter stays as it is.
                // Otherwise only the first TextChanging after a reset saves the state before
                // editing: preSelectedValue takes the selected value, or -1 when SelectedValue is
                // null. preFixedValue becomes 1 if the item's NyukaFlg converts to true, and 0
                // when SelectedValue is null. The counter then becomes 1, so later keystrokes keep
                // that first baseline. The item's Description must be a DataRowView with a
                // NyukaFlg column, or the cast or column lookup throws.
                return;
            }

            // テキスト・チェンジイベントの回数が０場合
            if (textChangeCounter == 0)
            {
                // 変更がなし場合
                if (cboFamilyComposition.SelectedValue != null)
                {
                    // 変更する前の値を格納する
                    this.preSelectedValue = Convert.ToInt32(cboFamilyComposition.SelectedValue);

                    // 同居状況情報
                    DataRowView groupDataView = (DataRowView)cboFamilyComposition.SelectedItem.Description;

                    // 同居者を家族に含む場合
                    if (Convert.ToBoolean(groupDataView["NyukaFlg"].ToString()))
                    {
                        // 編集前のコンボに「1」を格納する
                        this.preFixedValue = 1;
                    }
                }
                // 変更がない場合
                else
                {
                    // 変更する前の値に「-1」に格納する
                    this.preSelectedValue = -1;
                    // 編集前のコンボに「0」を格納する
                    this.preFixedValue = 0;
                }
                // テキスト・チェンジイベントの回数をプラス「１」する
                textChangeCounter += 1;
            }
        }
        /// <summary>
        /// 調理器具コンボの独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCook_SelectedValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 服用薬剤変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtMedicine_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 合併症変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtCoexistingIllness_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 卵チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTamago_CheckedChanged(object sender, EventArgs e)
        {
            // Each allergen box handler only raises blnEditFlg. A click can toggle a box only
            // while its AutoCheck is true, which the allergy combo handler sets when value 2 is
            // chosen.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 鮑チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAwabi_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 蟹チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkKani_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 鯖チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSaba_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 桃チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMomo_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 小麦チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkKomugi_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 烏賊チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIka_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// キウイチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkKiui_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 大豆チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDaizu_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 山芋チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkYamaimo_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 乳チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNyu_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 鮭卵チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIkura_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 牛肉チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGyuniku_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 鶏肉チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkToriniku_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 林檎チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRingo_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 蕎麦チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSoba_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 海老チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkEbi_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 胡桃チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkKurumi_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 豚肉チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkButaniku_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// ゼラチンチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkZerachin_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 落花生チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRakkasei_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// オレンジチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOrenji_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 酒チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSake_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 松茸チェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMatsutake_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// バナナチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBanana_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// カシューナッツチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCashew_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// ゴマチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkGoma_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// アーモンドチェックボックスチェック変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAmondo_CheckedChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 課題テキスト変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSubject_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 特記事項テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 家族病歴変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFamilyDisease_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // AfterEdit is raised by the C1FlexGrid once a cell edit ends, so family-disease grid
            // changes count as edits per finished cell, not per keystroke.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 食事区分変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDivision_SelectedValueChanged(object sender, EventArgs e)
        {
            // Meal-division and meal-selection combo changes only mark the record edited; no
            // recalculation is tied to them in this file.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 食事選択コンボ変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAddNotAdd_SelectedValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 年設定コンボのドロップダウン表示時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBYear_DropDownOpen(object sender, EventArgs e)
        {
            // A selected value of a single space makes the list open at index 31 instead.
            // Convert.ToString turns a null SelectedValue into an empty string, which does not
            // match " ", so a null selection is left alone. The handler does not set blnEditFlg
            // itself.
            if (Convert.ToString(cboBYear.SelectedValue) == " ")
            {
                cboBYear.SelectedIndex = 31;
            }
        }
        /// <summary>
        /// 数持ち出し無/有テキスト変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNoData_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 目標消去押下時に、目標BMI欄を消去し、年齢からBMIを再計算する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTargetClear_Click(object sender, EventArgs e)
        {
            // The target BMI box is emptied and txtBmi is refilled from NMService.CalcBmiAge using
            // the age. An empty age box passes 0, and text such as "45" passes 45. Age text that
            // is not a whole number makes Convert.ToInt32 throw a FormatException.
            txtIptTergetBmi.Text = "";
            int ageCalc = 0;
            if (txtAge.Text.Length > 0)
            {
                ageCalc = Convert.ToInt32(txtAge.Text);
            }
            txtBmi.Text = NMService.CalcBmiAge(ageCalc);
        }
        /// <summary>
        /// 目標体重テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtTergetWeight_TextChanged(object sender, EventArgs e)
        {
            // Target weight edits only raise the flag; unlike the weight box, no Validating
            // recalculation is attached to this box in this file.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// 運動テキスト変更時のイベント
        /// </summary>
        /// <param name="sender">入力テキスト</param>
        /// <param name="e">イベントハンドラが使用するイベント情報を含んでいるイベント引数</param>
        private void txtExercise_TextChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }

        /// <summary>
        /// 体重が変更されたときにイベントを発生させます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptPersonalWeight_Validating(object sender, System.EventArgs e)
        {
            // The three recalculations run on Validating, when focus leaves the weight box, in the
            // order BMI, obesity, then calorie and instruction data. The handler takes plain
            // EventArgs, so it cannot cancel the focus change.
            CalcPersonalPysicalDataBmi();
            CalcPersonalPysicalDataObesity();
            CalcPersonalCalorieAndInstrucionData();
        }
        /// <summary>
        /// 筋肉量変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptMuscle_ValueChanged(object sender, EventArgs e)
        {
            // Muscle, albumin, cholesterol and hemoglobin changes, like guidance times, are caught
            // through ValueChanged and only raise the flag.
            this.blnEditFlg = true;
        }
        /// <summary>
        /// アルブミン変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptAlbumin_ValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// T-chol変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptCholesterol_ValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }
        /// <summary>
        /// ヘモグロビン変更時のデータ保護状態の独自保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIptHemoglobin_ValueChanged(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }

        /// <summary>
        /// 妊婦選択コンボの初期設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonalRecord_Load(object sender, EventArgs e)
        {
            // The list is cleared before the items are added, so repeated loads do not duplicate
            // them. The item order defines the index that the pregnancy combo handler passes on as
            // pPregnant: 0 is 妊婦設定, 妊婦 中期 is 2 and 授乳婦 is 4.
            this.cobPregnant.Items.Clear();

            this.cobPregnant.Items.Add("妊婦設定");
            this.cobPregnant.Items.Add("妊婦 初期");
            this.cobPregnant.Items.Add("妊婦 中期");
            this.cobPregnant.Items.Add("妊婦 後期");
            this.cobPregnant.Items.Add("授乳婦");

            this.cobPregnant.SelectedIndex = 0;
        }
        /// <summary>
        /// 妊婦選択コンボ変更後操作時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobPregnant_SelectedValueChanged_1(object sender, EventArgs e)
        {
            // The calorie and instruction recalculation finishes before
            // PersonalDataPregnantChanged is raised.
            CalcPersonalCalorieAndInstrucionData();
            // 個人登録の妊婦区分が変わったことをGC側に伝える
            if (PersonalDataPregnantChanged != null)
            {
                // pPregnant is only updated when the event has at least one subscriber. With none,
                // it keeps its earlier value even though the combo changed.
                pPregnant = this.cobPregnant.SelectedIndex;
                PersonalDataPregnantChanged(pPregnant);
            }
            // The record is marked edited after the recalculation and the notification, whether or
            // not anyone subscribed.
            this.blnEditFlg = true;
        }

        /// <summary>
        /// Same effect as txtIptMuscle_ValueChanged: it only raises blnEditFlg.
        /// </summary>
        private void txtIptMuscle_ValueChanged_1(object sender, EventArgs e)
        {
            this.blnEditFlg = true;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists.
            // base.Dispose runs in every case, so the UserControl always releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
