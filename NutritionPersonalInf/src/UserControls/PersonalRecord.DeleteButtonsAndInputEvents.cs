/*
 * Handles the events of the personal-record screen. Five delete buttons mark the selected
 * facility, doctor, ward, guidance person or room as deleted by saving it with its 削除フラグ set, then
 * reload that list. The TextChanging handlers take a snapshot of a combo's value before typing
 * begins, and the KeyPress handlers cap combo text at 50 characters. Birth date, height, weight,
 * sex and rousaku changes recompute age, BMI, obesity and daily energy, and the history combo
 * loads a past record. The TextChanging handlers share textChangeCounter, preSelectedValue and
 * preFixedValue, so only the first edit made while the counter is 0 is recorded, whichever combo
 * it comes from.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using NutritionService.Forms;
using C1.Win.C1FlexGrid;
using System.Resources;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using NutritionService.Enums;

namespace NutritionPersonalInf.UserControls
{
	/// <summary>
	/// 栄養指導管理画面ユーザーコントロール   
	/// 共通
	/// </summary>
	public partial class PersonalRecord : UserControl
	{
		#region イベント

		/// <summary>
		/// 施設名削除ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelFacilitiesName_Click(object sender, EventArgs e)
		{
			// The checks run in a fixed order. With no item the handler ends silently. The -1
			// entry and a row whose NyukaFlg is true both show I3122 and stop. Only after both
			// checks is the user asked to confirm.
			if (this.cboFacilitiesName.SelectedItem == null) return;

			// 何も選択されていないか？
			if (Convert.ToInt32(this.cboFacilitiesName.SelectedValue) == -1)
			{
				// -1 is the entry that is reselected after each delete, so the blank choice itself
				// can never be deleted.
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 「入荷」に保存されているかどうか
			DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboFacilitiesName.SelectedItem)).Description;
			// The list item's Description holds the bound DataRowView. The column text must read
			// True or False, because Convert.ToBoolean throws on any other text.
			if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 削除確認メッセージを表示します。よろしいですか？
			if (!DisplayMessage.ShowDialogMessage(0, "C3117", MessageType.Question)) return;

			// 施設名取得
			PersonalFacilitiesNameData pPersonalFacilitiesNameData = GetPersonalFacilitiesNameData();
			// Overwrites whatever ID the built record carries with the selected combo value, so
			// the save targets the entry the user picked.
			pPersonalFacilitiesNameData.施設ID = System.Convert.ToInt32(this.cboFacilitiesName.SelectedValue);

			// Deletion goes through Save with this flag set rather than through a separate delete
			// call.
			pPersonalFacilitiesNameData.削除フラグ = true;

			// A null return from Save is the failure signal; any other value counts as success.
			if(PersonalFacilitiesNameDataManager.Save(GroupCode, pPersonalFacilitiesNameData) == null)
			{
				// データベースの処理に失敗しました。
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.Information);
			}
			else
			{
				// 正常に削除されました。
				DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);

				// 施設名取得
				FillCmbFacilitiesName();

				// 未選択を選択状態とする
				this.cboFacilitiesName.SelectedValue = -1;
			}
		}

		/// <summary>
		/// 医師削除ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelDoctor_Click(object sender, EventArgs e)
		{
			// Same sequence as the facility delete, but it uses confirmation C3118 and the doctor
			// manager.
			if (this.cboDoctor.SelectedItem == null) return;

			// 何も選択されていないか？
			if (Convert.ToInt32(this.cboDoctor.SelectedValue) == -1)
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}
			
			// 「入荷」に保存されているかどうか
			DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboDoctor.SelectedItem)).Description;
			if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 削除確認メッセージを表示します。よろしいですか？
			if (!DisplayMessage.ShowDialogMessage(0, "C3118", MessageType.Question)) return;

			// 医師取得
			PersonalDoctorData pPersonalDoctorData = GetPersonalDoctorData();
			// The selected combo value replaces the ID on the record built by
			// GetPersonalDoctorData.
			pPersonalDoctorData.医師ID = System.Convert.ToInt32(this.cboDoctor.SelectedValue);

			pPersonalDoctorData.削除フラグ = true;

			// As with facilities, a null return from Save means failure, and only on success is
			// the list refilled and reset to -1.
			if(PersonalDoctorDataManager.Save(GroupCode, pPersonalDoctorData) == null)
			{
				// データベースの処理に失敗しました。
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.Information);
			}
			else
			{
				// 正常に削除されました。
				DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);

				// 医師取得
				FillCmbDoctor();
				
				// 未選択を選択状態とする
				this.cboDoctor.SelectedValue = -1;
			}
		}

		/// <summary>
		/// 病棟削除ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnDelSickBuilding_Click(object sender, EventArgs e)
		{
			// Same sequence as the facility delete, with confirmation C3120 and the ward manager.
			if (this.cboSickBuilding.SelectedItem == null) return;

			// 何も選択されていないか？
			if (Convert.ToInt32(this.cboSickBuilding.SelectedValue) == -1)
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 「入荷」に保存されているかどうか
			DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboSickBuilding.SelectedItem)).Description;
			if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 削除確認メッセージを表示します。よろしいですか？
			if (!DisplayMessage.ShowDialogMessage(0, "C3120", MessageType.Question)) return;

			// 病棟取得
			PersonalSickBuildingData pPersonalSickBuildingData = GetPersonalSickBuildingData();
			pPersonalSickBuildingData.病棟ID = System.Convert.ToInt32(this.cboSickBuilding.SelectedValue);

			pPersonalSickBuildingData.削除フラグ = true;

			// As in the other delete handlers, a null return from Save means failure.
			if(PersonalSickBuildingDataManager.Save(GroupCode, pPersonalSickBuildingData) == null)
			{
				// データベースの処理に失敗しました。
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.Information);
			}
			else
			{
				// 正常に削除されました。
				DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);

				// 病棟取得
				FillCmbSickBuilding();
				
				// 未選択を選択状態とする
				this.cboSickBuilding.SelectedValue = -1;
			}
		}

		/// <summary>
		/// 栄養指導担当者削除ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelGuidancePerson_Click(object sender, EventArgs e)
		{
			// Same sequence as the facility delete, with confirmation C3119. The selected value
			// goes into 栄養士ID.
			if (this.cboGuidancePerson.SelectedItem == null) return;

			// 何も選択されていないか？
			if (Convert.ToInt32(this.cboGuidancePerson.SelectedValue) == -1)
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 「入荷」に保存されているかどうか
			DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboGuidancePerson.SelectedItem)).Description;
			if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 削除確認メッセージを表示します。よろしいですか？
			if (!DisplayMessage.ShowDialogMessage(0, "C3119", MessageType.Question)) return;

			// 栄養指導担当者取得
			PersonalGuidancePersonData pPersonalGuidancePersonData = GetPersonalGuidancePersonData();
			pPersonalGuidancePersonData.栄養士ID = System.Convert.ToInt32(this.cboGuidancePerson.SelectedValue);

			pPersonalGuidancePersonData.削除フラグ = true;

			// As in the other delete handlers, a null return from Save means failure.
			if(PersonalGuidancePersonDataManager.Save(GroupCode, pPersonalGuidancePersonData) == null)
			{
				// データベースの処理に失敗しました。
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.Information);
			}
			else
			{
				// 正常に削除されました。
				DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);

				// 栄養指導担当者取得
				FillCmbGuidancePerson();
				
				// 未選択を選択状態とする
				this.cboGuidancePerson.SelectedValue = -1;
			}
		}

		/// <summary>
		/// 病室削除ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void btnDelSickRoom_Click(object sender, EventArgs e)
		{
			// Same sequence as the facility delete, with confirmation C3121 and the room manager.
			if (this.cboSickRoom.SelectedItem == null) return;

			// 何も選択されていないか？
			if (Convert.ToInt32(this.cboSickRoom.SelectedValue) == -1)
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 「入荷」に保存されているかどうか
			DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboSickRoom.SelectedItem)).Description;
			if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
			{
				DisplayMessage.ShowDialogMessage(0, "I3122", NutritionService.Enums.MessageType.Information);
				return;
			}

			// 削除確認メッセージを表示します。よろしいですか？
			if (!DisplayMessage.ShowDialogMessage(0, "C3121", MessageType.Question)) return;

			// 病室取得
			PersonalSickRoomData pPersonalSickRoomData = GetPersonalSickRoomData();
			pPersonalSickRoomData.病室ID = System.Convert.ToInt32(this.cboSickRoom.SelectedValue);

			pPersonalSickRoomData.削除フラグ = true;

			// As in the other delete handlers, a null return from Save means failure.
			if(PersonalSickRoomDataManager.Save(GroupCode, pPersonalSickRoomData) == null)
			{
				// データベースの処理に失敗しました。
				DisplayMessage.ShowDialogMessage(0, "I2004", MessageType.Information);
			}
			else
			{
				// 正常に削除されました。
				DisplayMessage.ShowDialogMessage(0, "I2003", MessageType.Information);

				// 病室取得
				FillCmbSickRoom();
				
				// 未選択を選択状態とする
				this.cboSickRoom.SelectedValue = -1;
			}
		}

		/// <summary>
		/// 利用者名入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboName_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
			// Stores the value before the first change only while textChangeCounter is 0, and the
			// increment stops later keystrokes from overwriting it. This handler has no null-item
			// check and leaves preFixedValue alone. Convert.ToInt32 turns a null value into 0.
			if (this.textChangeCounter == 0)
			{
				this.preSelectedValue = Convert.ToInt32(this.cboName.SelectedValue);
				this.textChangeCounter++;
			}
		}


		/// <summary>
		/// ※主病名入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboMainDisease_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
			// With no selected item there is nothing to record. The counter stays at 0, so a later
			// edit can still record.
			if (this.cboMainDisease.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboMainDisease.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboMainDisease.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboMainDisease.SelectedItem)).Description;
					// preFixedValue becomes 1 only when the row's flag is true. A false flag
					// leaves whatever value it held before.
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					// A selected item with a null value is recorded as the -1 blank entry with
					// preFixedValue 0.
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				// The counter is shared with every other TextChanging handler here. Once any combo
				// records, the others skip until the counter is 0 again.
				this.textChangeCounter++;
			}
		}

		/// <summary>
		///  ※既往歴入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPreDisease_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
			// Same snapshot logic as cboMainDisease_TextChanging, applied to the past-disease
			// combo.
			if (this.cboPreDisease.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboPreDisease.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboPreDisease.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboPreDisease.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// ※職業区分名入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboOccupation_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
            // Same snapshot logic as cboMainDisease_TextChanging, applied to the occupation combo.
            if (this.cboOccupation.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboOccupation.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboOccupation.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboOccupation.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// 施設名入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboFacilitiesName_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
            // Same snapshot logic as cboMainDisease_TextChanging, applied to the facility combo.
            if (this.cboFacilitiesName.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboFacilitiesName.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboFacilitiesName.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboFacilitiesName.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// 医師名入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboDoctor_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
			// Same snapshot logic as cboMainDisease_TextChanging, applied to the doctor combo.
			if (this.cboDoctor.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboDoctor.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboDoctor.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboDoctor.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// 栄養指導担当者入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboGuidancePerson_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
            // Same snapshot logic as cboMainDisease_TextChanging, applied to the guidance person
            // combo.
            if (this.cboGuidancePerson.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboGuidancePerson.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboGuidancePerson.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboGuidancePerson.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// 病棟名入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboSickBuilding_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
            // Same snapshot logic as cboMainDisease_TextChanging, applied to the ward combo.
            if (this.cboSickBuilding.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboSickBuilding.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboSickBuilding.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboSickBuilding.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// ※病室ボックス入力変換踏み台作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>

		private void cboSickRoom_TextChanging(object sender, GrapeCity.Win.Input.Interop.TextChangingEventArgs e)
		{
            // Same snapshot logic as cboMainDisease_TextChanging, applied to the room combo.
            if (this.cboSickRoom.SelectedItem == null) return;

			if (this.textChangeCounter == 0)
			{
				if (this.cboSickRoom.SelectedValue != null)
				{
					this.preSelectedValue = Convert.ToInt32(this.cboSickRoom.SelectedValue);

					DataRowView row = (DataRowView)((GrapeCity.Win.Input.Interop.ClassicListItemBase)(this.cboSickRoom.SelectedItem)).Description;
					if (System.Convert.ToBoolean(row["NyukaFlg"].ToString()))
						this.preFixedValue = 1;
				}
				else
				{
					this.preSelectedValue = -1;
					this.preFixedValue = 0;
				}

				this.textChangeCounter++;
			}
		}

		/// <summary>
		/// 画像設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picPersonal_MouseDown(object sender, MouseEventArgs e)
		{
			// Compares the MouseButtons enum name, so only a right press builds the menu. Each
			// press replaces picPersonal's previous menu with a new one.
			if (e.Button.ToString() == "Right")
			{
				if (sender != null)
				{
					ContextMenu cntmenu = new ContextMenu();
                    // 画像設定 calls personalRecord1_SelectedPictureSet, which raises PictureClicked;
                    // 画像クリア calls ImageClear.
                    cntmenu.MenuItems.Add("画像設定", new EventHandler(personalRecord1_SelectedPictureSet));
                    cntmenu.MenuItems.Add("画像クリア", new EventHandler(ImageClear));
                    picPersonal.ContextMenu = cntmenu;
				}
			}
		}

		/// <summary>
		/// 画像クリア　メニューボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImageClear(object sender, EventArgs e)
		{
			// Nothing changes unless the user answers yes to question C3046.
			if (DisplayMessage.ShowDialogMessage(0, "C3046", NutritionService.Enums.MessageType.Question))
			{
				if (imageName != null)
				{
					// The reset is skipped when the current name already contains the no-image
					// name past position 0. In that case clearing does not mark the form edited.
					if (!(imageName.IndexOf(PathService.NoImageName()) > 0))
					{
						this.ImageName = PathService.NoImagePath();
						blnEditFlg = true;
					}
				}
			}
		}


		/// <summary>
		/// 画像設定押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void personalRecord1_SelectedPictureSet(object sender, EventArgs e)
		{
			if (PictureClicked != null)
				PictureClicked();
		}


		/// <summary>
		/// フォーカス外れた後生年月日のコンボボックス値変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboBYear_SelectedValueChanged(object sender, EventArgs e)
		{
			// A single space is the blank placeholder in these combos. The day list is rebuilt
			// only when both year and month are real: year 1980 with month 2 passes 1980 and 2 to
			// FillCboBirthD. Age is then blanked, and listeners receive 0 until a day is chosen.
			if (Convert.ToString(cboBYear.SelectedValue) != " " && Convert.ToString(cboBMonth.SelectedValue) != " ")
			{
				this.FillCboBirthD(Convert.ToInt32(cboBYear.SelectedValue), Convert.ToInt32(cboBMonth.SelectedValue));
				txtAge.Text = string.Empty;
				if (PersonalDataAgeChanged != null)
					PersonalDataAgeChanged(0);
			}

			// Set even when the year or month is blank, so any change counts as an edit.
			blnEditFlg = true;
		}

		/// <summary>
		/// フォーカス外れた後生年月日のコンボボックス値変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboBMonth_SelectedValueChanged(object sender, EventArgs e)
		{
			// Same rule as the year handler, so changing either part rebuilds the days for the
			// current pair.
			if (Convert.ToString(this.cboBYear.SelectedValue) != " " && Convert.ToString(this.cboBMonth.SelectedValue) != " ")
			{
				FillCboBirthD(Convert.ToInt32(this.cboBYear.SelectedValue), Convert.ToInt32(this.cboBMonth.SelectedValue));
				txtAge.Text = string.Empty;
				if (PersonalDataAgeChanged != null)
					PersonalDataAgeChanged(0);
			}

			blnEditFlg = true;
		}

		/// <summary>
		/// フォーカス外れた後生年月日のコンボボックス値変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboBDay_SelectedValueChanged(object sender, EventArgs e)
		{
			// Age needs all three parts and is measured to dtGuidanceDate, not to today.
			if (Convert.ToString(this.cboBYear.SelectedValue) != " " && Convert.ToString(this.cboBMonth.SelectedValue) != " " && Convert.ToString(this.cboBDay.SelectedValue) != " ")
			{
				// 年齢計算（歳）
				this.txtAge.Text = CalcAge(Convert.ToString(this.cboBYear.SelectedValue), Convert.ToString(this.cboBMonth.SelectedValue), Convert.ToString(this.cboBDay.SelectedValue), this.dtGuidanceDate.Value);

				// Listeners receive the age read back from the text that CalcAge just produced.
				if (PersonalDataAgeChanged != null)
					PersonalDataAgeChanged(Convert.ToInt32(this.txtAge.Text));
			}

			blnEditFlg = true;
		}

		/// <summary>
		/// 体重入力チェックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtIptPersonalWeight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// BMI値を算出
			CalcPersonalPysicalDataBmi();

			// 肥満度を算出
			CalcPersonalPysicalDataObesity();

			// Runs after the physical-data steps because the energy formula reads
			// txtIptPersonalHeight, txtIptPersonalWeightStandard and txtIptPersonalBmi.
			CalcPersonalCalorieAndInstrucionData();
		}

		/// <summary>
		/// 身長入力チェックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtIptPersonalHeight_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//体重を算出
			CalcPersonalPysicalDataWeight();

			//BMI値を算出
			CalcPersonalPysicalDataBmi();

			//肥満度を算出
			CalcPersonalPysicalDataObesity();

			// As in the weight handler, the energy step comes after the weight, BMI and obesity
			// steps.
			CalcPersonalCalorieAndInstrucionData();
		}

		/// <summary>
		/// ※履歴番号コンボボックスの項目選択時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboHistory_SelectedValueChanged(object sender, EventArgs e)
		{
			// Values of 0 or below are ignored, including the -1 set below. Resetting the combo
			// therefore re-enters this handler without loading anything.
			if (this.cboHistory.SelectedValue == null) return;

			if (NMService.ConvertToInt(this.cboHistory.SelectedValue.ToString()) > 0)
			{
				// 履歴情報を変更した？
				if (this.blnEditFlg)
				{
					// すでに入力を開始している場合は「履歴切換」でキャンセルさせる
					if (!DisplayMessage.ShowDialogMessage(0, "C3161", NutritionService.Enums.MessageType.Question))
						{
                            // Declining restores -1, which the check above ignores, and keeps the
                            // user's unsaved input.
                            this.cboHistory.SelectedValue = -1;
                            return;
						}
				}

                // Cleared before loading. If GetData returns null, nothing else changes and the ID
                // stays -1.
                this.personalHistoryID = -1;
				// 履歴取得
				PersonalHistoryData pPersonalHistoryData = PersonalHistoryDataManager.GetData(Convert.ToInt32(this.cboHistory.SelectedValue), true);

				if (pPersonalHistoryData != null)
				{
					SetPersonalHistoryData(pPersonalHistoryData);

					// Freshly loaded data counts as unedited, so another history switch does not
					// ask for confirmation until something is changed.
					this.blnEditFlg = false;

					// 次へボタンの制御を行うため行数を設定
					if (PersonalDataChanged != null)
						PersonalDataChanged(personalInfoID, personalHistoryID, this.instruction, this.pYakusokuData, this.pEiyoTargetData, false);
				}
			}
		}

		/// <summary>
		/// 指導日変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtGuidanceDate_ValueChanged(object sender, EventArgs e)
		{
			// Only marks the form edited; the displayed age is not recalculated from the new date
			// here.
			blnEditFlg = true;
		}

		/// <summary>
		/// クリアボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClear_Click(object sender, EventArgs e)
		{
			this.Clear();
		}

		private void cboRousaku_SelectedValueChanged(object sender, EventArgs e)
		{
			// Energy is recomputed first, whether or not anyone listens for the rousaku change.
			CalcPersonalCalorieAndInstrucionData();

			if (PersonalDataRousaChanged != null)
			{
				// pRousaku and the event are updated only in auto-set mode and only for a non-null
				// value.
				if ((this.cboRousaku.SelectedValue != null && this.rdbAutoSet.Checked))
				{
					pRousaku = NMService.ConvertToInt(this.cboRousaku.SelectedValue.ToString());
					PersonalDataRousaChanged(NMService.ConvertToInt(this.cboRousaku.SelectedValue.ToString()));
				}
			}

			blnEditFlg = true;
		}

		/// <summary>
		/// 一日の摂取エネルギー計算
		/// パラメータのいずれかが未入力の場合はブランク表示
		/// 各値が入力されたつど再計算
		/// </summary>
		private void CalcPersonalCalorieAndInstrucionData()
		{

			// When CheckParam fails, every derived field is blanked. The instruction state returns
			// to the auto-set defaults: instruction and instructionID 1, instructionData 0, and no
			// pYakusokuData or pEiyoTargetData.
			if (!CheckParam())
			{
				this.txtCalorie.Text = String.Empty;
				this.txtAutoSet.Text = String.Empty;
				this.txtFoodIntake.Text = String.Empty;
				this.rdbFoodIntake.Checked = false;
				this.txtInputInstruction.Text = String.Empty;
				this.rdbAutoSet.Checked = true;
				this.rdbInputInstruction.Checked = false;
				this.pRdbAutoSet = this.rdbAutoSet.Checked;
				this.pYakusokuData = null;
				this.pEiyoTargetData = null;
				this.instruction = 1;
				this.instructionID = 1;
				this.instructionData = 0;
				return;
			}

			// Sex is passed as 1 when rdbMan is checked and 2 otherwise. Pregnancy is passed as
			// the combo's index. Height, standard weight and BMI are parsed with
			// NMService.ConvertToDouble.
			this.txtCalorie.Text = System.Convert.ToString(CalcPersonalEnergy(Convert.ToInt32(this.txtAge.Text), this.rdbMan.Checked ? 1 : 2,
					this.cobPregnant.SelectedIndex, NMService.ConvertToDouble(this.txtIptPersonalHeight.Text), NMService.ConvertToDouble(this.txtIptPersonalWeightStandard.Text), NMService.ConvertToDouble(this.txtIptPersonalBmi.Text), Convert.ToInt32(this.cboMainDisease.SelectedValue), Convert.ToInt32(this.cboRousaku.SelectedValue)));

			// Only instruction mode 1 calls SetYakusokuShokujisenData; other modes keep their
			// current values.
			if (this.instruction == 1)
				SetYakusokuShokujisenData();
		}

		/// <summary>
		/// 年齢テキストボックスが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtAge_TextChanged(object sender, EventArgs e)
		{
			// Energy depends on age, so it is recomputed on every age change, including when the
			// birth-date handlers blank the age.
			this.CalcPersonalCalorieAndInstrucionData();

			// A typed target BMI takes precedence, and txtBmi is left untouched.
			if (this.txtIptTergetBmi.Text.Length > 0) return;

			// An empty age is passed to CalcBmiAge as 0.
			int age = 0;
			if (this.txtAge.Text.Length > 0)
				age = Convert.ToInt32(this.txtAge.Text);
			this.txtBmi.Text = NMService.CalcBmiAge(age);
		}

		/// <summary>
		/// ※性別変わった時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbMan_CheckedChanged(object sender, EventArgs e)
		{
			// 一日の摂取エネルギー計算
			CalcPersonalCalorieAndInstrucionData();


			// The sex code is raised and stored in pSex only in auto-set mode.
			if (PersonalDataSexChanged != null)
			{
				if (rdbAutoSet.Checked)
				{
					PersonalDataSexChanged(Convert.ToInt32(this.rdbMan.Checked ? 1 : 2));
					this.pSex = Convert.ToInt32(this.rdbMan.Checked ? 1 : 2);
				    InfoFlail info = new InfoFlail();
				    info.GSex = pSex;					
				}
			}

			blnEditFlg = true;
		}

		/// <summary>
		/// 性別変わった時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdbWoman_CheckedChanged(object sender, EventArgs e)
		{
			// 一日の摂取エネルギー計算
			CalcPersonalCalorieAndInstrucionData();

			// Raises the change and updates pSex without checking rdbAutoSet. The code still comes
			// from rdbMan, so checking this button yields 2.
			if (PersonalDataSexChanged != null)
			{
				PersonalDataSexChanged(Convert.ToInt32(this.rdbMan.Checked ? 1 : 2));
				this.pSex = Convert.ToInt32(this.rdbMan.Checked ? 1 : 2);
			}

			blnEditFlg = true;
		}

		/// <summary>
		/// ※喫煙コンボボックスのSelectedValueChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboSmoke_SelectedValueChanged(object sender, EventArgs e)
		{
			
				// Value 2 resets the cigarette count to the -1 entry; any other value leaves it
				// unchanged.
				if (Convert.ToInt32(this.cboSmoke.SelectedValue) == 2)
					this.cboCigarettes.SelectedValue = -1;

			blnEditFlg = true;
		}

		/// <summary>
		/// ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboOccupation_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboOccupation.Text.Length == 50)
			{
				// At exactly 50 characters a printable key such as 'a' is swallowed, while
				// Backspace (8) and character 127 still go through.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		/// ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboMainDisease_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboMainDisease.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		/// ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPreDisease_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboPreDisease.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		///  ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboName.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		///  ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboFacilitiesName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboFacilitiesName.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		/// ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboDoctor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboDoctor.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		/// ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboGuidancePerson_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboGuidancePerson.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		///  ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboSickBuilding_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboSickBuilding.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		///  ※50桁以上入力できないように
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboSickRoom_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ※50桁以上入力できないように
			if (this.cboSickRoom.Text.Length == 50)
			{
				// Same 50-character limit as cboOccupation_KeyPress.
				if (e.KeyChar != (char)127 && e.KeyChar != (char)(Keys.Back))
					e.Handled = true;  // 残りのハンドラに処理を回さない
			}
		}

		/// <summary>
		/// ※対象コントロール入力値変更検知
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtObject_TextChanged(object sender, EventArgs e)
		{
			// Only flags the form as edited; no values are recomputed.
			this.blnEditFlg = true;
		}

		/// <summary>
		/// ラベルにマウスがかざされたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label1_MouseHover(object sender, EventArgs e)
		{
			// The tooltip text is reassigned from MSG_ALLERGY on every hover.
			this.toolTip1.SetToolTip(this.label1, MSG_ALLERGY);
		}
		#endregion
	}
}
