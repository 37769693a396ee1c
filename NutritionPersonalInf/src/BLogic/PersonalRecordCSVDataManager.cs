/*
 * Moves nutrition guidance history records between the database and a CSV file. On export,
 * GetInputPersonalrecordData builds an InputOutputPersonalRecordData from one history, its master
 * entries and values computed on the fly, and SaveInputPersonalRecordData writes a header plus one
 * or more lines per record. On import, SetInputOutputPersonalRecordData binds cell text that the
 * caller has already split, matching each cell by its header name, and merges consecutive rows of
 * one record. RegistCSVdata then turns labels and names back into codes and IDs and saves
 * everything in a transaction. Header names and label texts are shared by both directions, so a
 * change on one side needs the matching change on the other.
 */
using System;
using System.Data;
using NutritionPersonalInf.BObject;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlTypes;
using NutritionService.Classes;
using System.Text;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionPersonalInf.UserControls;

namespace NutritionPersonalInf.BLogic
{
	/// <summary>
	/// PERSONAL RECORD 管理クラスの概要の説明です。
	/// </summary>
	public class PersonalRecordCSVDataManager : IDisposable
	{
		#region Methods

        /// <summary>
        /// 入力用データ取得処理
        /// </summary>
        /// <param name="intHistoryID">履歴データID</param>
        /// <returns>入力用データ</returns>
        public InputOutputPersonalRecordData GetInputPersonalrecordData(string pGroupCode, int intHistoryID)
        {
            // 履歴データ取得
            BObject.PersonalHistoryData objHistoryData = BLogic.PersonalHistoryDataManager.GetData(intHistoryID,true);
            // 出力用データ
            BObject.InputOutputPersonalRecordData objRecordData = new InputOutputPersonalRecordData();

            // The exported date text is read back with Convert.ToDateTime on import, both for the
            // existing-record check and for the new history. Any format change must stay parseable
            // there.
            objRecordData.str指導日付 = objHistoryData.指導日付.ToString("yyyy / MM / dd");
            // 指導回数 and No are copied as they are. On export 指導回数 is written as a bare number and
            // No as a quoted text with its quotes doubled. On import 指導回数 is read with
            // Convert.ToInt32 and No is stored unchanged.
            objRecordData.int指導回数 = objHistoryData.指導回数;
            objRecordData.strNo = objHistoryData.No;

            // The person record supplies the name. The import finds the person again only through
            // 氏名, so this name is the link between the two.
            PersonalInfoData objPersonalInfoData = BLogic.PersonalInfoDataManager.GetData(objHistoryData.個人情報データID);
            // When no person record exists for the history's 個人情報データID, 氏名 and ふりがな stay null.
            // They are then written as empty quoted values, so the exported row carries no name
            // for the import's person lookup or for its row grouping.
            if (objPersonalInfoData != null)
            {
                objRecordData.str氏名 = objPersonalInfoData.氏名;
                objRecordData.strふりがな = objPersonalInfoData.ふりがな;
            }

            // Code 1 becomes "男" and every other code "女". The import reverses this: "男" becomes
            // 1, and anything else, including an empty value, becomes 2.
            objRecordData.str性別 = ((objHistoryData.性別 == 1) ? "男" : "女");
            // 生年月日 is held as text, not as a date. It is copied unchanged and split on '/' further
            // down to work out the age. On import it is compared as plain text, both to group
            // continuation rows and to find an existing history, so its exact spelling matters.
            objRecordData.str生年月日 = objHistoryData.生年月日;

            // 写真ファイル名（画像直接）
            objRecordData.str写真ファイル名 = objHistoryData.写真ファイル名;

            // A missing master entry leaves the text empty. The same applies to every master
            // lookup below.
            BObject.PersonalMainDiseaseData objPersonalMainDiseaseData = BLogic.PersonalMainDiseaseDataManager.GetData(objHistoryData.主病名ID);
            if (objPersonalMainDiseaseData != null)
                objRecordData.str主病名 = objPersonalMainDiseaseData.病名;
            
            // 既往歴 follows the same master pattern as 主病名. RegistCSVdata turns the exported 病名 text
            // back into 既往歴ID through a lookup by that name, using -1 when the name is not found.
            BObject.PersonalPreDiseaseData objPersonalPreDiseaseData = BLogic.PersonalPreDiseaseDataManager.GetData(objHistoryData.既往歴ID);
            if (objPersonalPreDiseaseData != null)
                objRecordData.str既往歴 = objPersonalPreDiseaseData.病名;

            // Codes other than 1 and 2 leave the text null, which is exported as an empty quoted
            // value.
            switch (objHistoryData.喫煙)
            {
                case 1:
                    objRecordData.str喫煙 = "あり";
                    break;
                case 2:
                    objRecordData.str喫煙 = "なし";
                    break;
            }

            // 21 stands for twenty-one or more. The import maps these exact labels back to numbers
            // by string comparison, so the texts must match on both sides. An unknown code leaves
            // the column empty.
            switch (objHistoryData.喫煙本数)
            {
                case 1:
                    objRecordData.str喫煙本数 = "1本";
                    break;
                case 2:
                    objRecordData.str喫煙本数 = "2本";
                    break;
                case 3:
                    objRecordData.str喫煙本数 = "3本";
                    break;
                case 4:
                    objRecordData.str喫煙本数 = "4本";
                    break;
                case 5:
                    objRecordData.str喫煙本数 = "5本";
                    break;
                case 6:
                    objRecordData.str喫煙本数 = "6本";
                    break;
                case 7:
                    objRecordData.str喫煙本数 = "7本";
                    break;
                case 8:
                    objRecordData.str喫煙本数 = "8本";
                    break;
                case 9:
                    objRecordData.str喫煙本数 = "9本";
                    break;
                case 10:
                    objRecordData.str喫煙本数 = "10本";
                    break;
                case 11:
                    objRecordData.str喫煙本数 = "11本";
                    break;
                case 12:
                    objRecordData.str喫煙本数 = "12本";
                    break;
                case 13:
                    objRecordData.str喫煙本数 = "13本";
                    break;
                case 14:
                    objRecordData.str喫煙本数 = "14本";
                    break;
                case 15:
                    objRecordData.str喫煙本数 = "15本";
                    break;
                case 16:
                    objRecordData.str喫煙本数 = "16本";
                    break;
                case 17:
                    objRecordData.str喫煙本数 = "17本";
                    break;
                case 18:
                    objRecordData.str喫煙本数 = "18本";
                    break;
                case 19:
                    objRecordData.str喫煙本数 = "19本";
                    break;
                case 20:
                    objRecordData.str喫煙本数 = "20本";
                    break;
                case 21:
                    // Only code 21 carries the 以上 suffix. The import's case for 21 compares
                    // against this exact text, so both sides must use the same spelling.
                    objRecordData.str喫煙本数 = "21本以上";
                    break;
            }

            // The 職業 text goes to the file, and on import 職業ID is found again by a lookup on that
            // same text. The round trip therefore depends on the name leading back to the same
            // master entry.
            BObject.PersonalOccupationData objPersonalOccupationData = BLogic.PersonalOccupationDataManager.GetData(objHistoryData.職業ID);
            if (objPersonalOccupationData != null)
            {
                objRecordData.str職業 = objPersonalOccupationData.職業;
            }

            objRecordData.str写真ファイル名 = objHistoryData.写真ファイル名;

            objRecordData.dbl身長 = objHistoryData.身長;
            objRecordData.dbl体重 = objHistoryData.体重;
            objRecordData.dbl腹回り = objHistoryData.腹回り;
            // 標準体重, 肥満度 and BMI are derived from height and weight at export time. The import
            // ignores these columns, so they are never stored.
            objRecordData.dbl標準体重 = PersonalRecord.CalcStdWeight(objHistoryData.身長);
            // 肥満度 needs both height and weight. All three derived values are recomputed on every
            // export from the stored height and weight, so a changed height changes all three
            // columns on the next export.
            objRecordData.dbl肥満度 = PersonalRecord.CalcStdObesity(objHistoryData.身長, objHistoryData.体重);
            objRecordData.dblBMI = PersonalRecord.CalcBmi(objHistoryData.身長, objHistoryData.体重);
            objRecordData.dbl体脂肪 = objHistoryData.体脂肪;
            // 脈拍 is an int and is exported as a bare integer. The import reads it with
            // Convert.ToInt32, which throws on a decimal text such as 72.5, and that drops the
            // whole row.
            objRecordData.int脈拍 = objHistoryData.脈拍;

            // Contact fields are plain texts. Each one is quoted on export and has its embedded
            // quotes doubled by EscapeCsvText, and the import stores it back unchanged.
            objRecordData.strPostNo = objHistoryData.PostNo;
            objRecordData.strAdr = objHistoryData.Adr;
            objRecordData.strTEL = objHistoryData.Tel;
            objRecordData.strFAX = objHistoryData.Fax;
            objRecordData.str携帯 = objHistoryData.携帯番号;
            objRecordData.strEmail = objHistoryData.メールアドレス;

            // The label texts in this and the following switches are the values the import
            // compares against. Changing a label here without the matching case in RegistCSVdata
            // makes that value unreadable on import. An unknown code leaves the text null.
            switch (objHistoryData.家族構成区分)
            {
                case 1:
                    objRecordData.str家族構成 = "２人以上";
                    break;

                case 2:
                    objRecordData.str家族構成 = "高齢者同居";
                    break;

                case 3:
                    objRecordData.str家族構成 = "成長期子供有";
                    break;

                case 4:
                    objRecordData.str家族構成 = "１人暮らし";
                    break;

            }

            // 料理担当区分 codes 1 to 5 become the five labels below, and RegistCSVdata maps the same
            // texts back to 1 to 5. Any other code leaves the text null, which is exported as an
            // empty quoted value.
            switch (objHistoryData.料理担当区分)
            {
                case 1:
                    objRecordData.str料理担当者 = "自分";
                    break;

                case 2:
                    objRecordData.str料理担当者 = "配偶者";
                    break;

                case 3:
                    objRecordData.str料理担当者 = "子供";
                    break;

                case 4:
                    objRecordData.str料理担当者 = "家族";
                    break;

                case 5:
                    objRecordData.str料理担当者 = "他人";
                    break;

            }

            // 投薬 and 合併症 are free memo texts taken from the history's メモ fields without change.
            // Embedded quotes are doubled on export.
            objRecordData.str投薬 = objHistoryData.メモ投薬;

            objRecordData.str合併症 = objHistoryData.メモ合併症;
            // 家族歴01 to 家族歴12 go to the columns 家族歴1 to 家族歴12. The header drops the leading zero,
            // and the import maps each of those names back to the matching two-digit field.
            objRecordData.str家族歴01 = objHistoryData.家族歴01;
            objRecordData.str家族歴02 = objHistoryData.家族歴02;
            objRecordData.str家族歴03 = objHistoryData.家族歴03;
            objRecordData.str家族歴04 = objHistoryData.家族歴04;
            objRecordData.str家族歴05 = objHistoryData.家族歴05;
            objRecordData.str家族歴06 = objHistoryData.家族歴06;
            objRecordData.str家族歴07 = objHistoryData.家族歴07;
            objRecordData.str家族歴08 = objHistoryData.家族歴08;
            objRecordData.str家族歴09 = objHistoryData.家族歴09;
            objRecordData.str家族歴10 = objHistoryData.家族歴10;
            objRecordData.str家族歴11 = objHistoryData.家族歴11;
            objRecordData.str家族歴12 = objHistoryData.家族歴12;

            // Facility, doctor, ward, dietitian and room are exported by name from their masters.
            // RegistCSVdata turns each name back into an ID by lookup and uses -1 when nothing
            // matches.
            BObject.PersonalFacilitiesNameData objPersonalFacilitiesNameData = BLogic.PersonalFacilitiesNameDataManager.GetData(objHistoryData.施設ID);
            if (objPersonalFacilitiesNameData != null)
            {
                objRecordData.str施設名 = objPersonalFacilitiesNameData.施設名;
            }

            BObject.PersonalDoctorData objPersonalDoctorData = BLogic.PersonalDoctorDataManager.GetData(objHistoryData.担当医師ID);
            if (objPersonalDoctorData != null)
            {
                objRecordData.str担当医師 = objPersonalDoctorData.名前;
            }

            BObject.PersonalSickBuildingData objPersonalSickBuilding = BLogic.PersonalSickBuildingDataManager.GetData(objHistoryData.病棟ID);
            if (objPersonalSickBuilding != null)
            {
                objRecordData.str病棟 = objPersonalSickBuilding.病棟名;
            }

            // Only codes 1 and 2 have labels. The export writes this column and the other
            // fixed-label columns without EscapeCsvText, because their texts contain no quotes.
            switch (objHistoryData.入院外来区分)
            {
                case 1:
                    objRecordData.str入院外来区分 = "入院";
                    break;

                case 2:
                    objRecordData.str入院外来区分 = "外来";
                    break;
            }

            BObject.PersonalGuidancePersonData objPersonalGuidancePersonData = BLogic.PersonalGuidancePersonDataManager.GetData(objHistoryData.担当栄養士ID);
            if (objPersonalGuidancePersonData != null)
            {
                objRecordData.str指導担当 = objPersonalGuidancePersonData.名前;
            }

            BObject.PersonalSickRoomData objPersonalSickRoomData = BLogic.PersonalSickRoomDataManager.GetData(objHistoryData.病室ID);
            if (objPersonalSickRoomData != null)
            {
                objRecordData.str病室 = objPersonalSickRoomData.病室名;
            }

            // Codes 1 and 2 become "加算" and "非加算". RegistCSVdata turns any other text, including
            // the empty value written for an unknown code, into -1.
            switch (objHistoryData.加算非加算区分)
            {
                case 1:
                    objRecordData.str加算非加算 = "加算";
                    break;

                case 2:
                    objRecordData.str加算非加算 = "非加算";
                    break;
            }

            // 生年月日 must hold at least three '/'-separated parts, which are passed in order to
            // CalcAge. Fewer parts throw IndexOutOfRangeException.
            string[] strBirthday = objHistoryData.生年月日.Split('/');
            // Worked example: a 生年月日 of "1970/4/1" splits into "1970", "4" and "1", and these go
            // to CalcAge together with 指導日付. The result goes through Convert.ToInt32 before it is
            // used as the age.
            int intAge = Convert.ToInt32(PersonalRecord.CalcAge(strBirthday[0], strBirthday[1], strBirthday[2], objHistoryData.指導日付));
            // This uses dbl標準体重 and dblBMI set above, so those assignments must run first.
            objRecordData.strエネルギー計算値 = Convert.ToString(PersonalRecord.CalcPersonalEnergy(intAge, objHistoryData.性別, 
                objHistoryData.妊婦区分, objHistoryData.身長, objRecordData.dbl標準体重, objRecordData.dblBMI, objHistoryData.主病名ID,objHistoryData.労作区分));

            // 労作区分 is used twice: as a number in the energy calculation above and as one of three
            // labels here. Other codes leave the label null, and the import then leaves 労作区分
            // unset.
            switch (objHistoryData.労作区分)
            {
                case 1:
                    objRecordData.str労作 = "低い";
                    break;

                case 2:
                    objRecordData.str労作 = "普通";
                    break;

                case 3:
                    objRecordData.str労作 = "高い";
                    break;
            }

            // These three labels are also the texts that RegistCSVdata switches on to choose
            // between the shared diet lookup and the per-history diet records.
            switch (objHistoryData.EN設定区分)
            {
                case 1:
                    objRecordData.str栄養目標量 = "自動設定";
                    break;

                case 2:
                    objRecordData.str栄養目標量 = "設定変更";
                    break;

                case 3:
                    objRecordData.str栄養目標量 = "指示量入力";
                    break;
            }

            // The list is filled after the EN branches and is loaded for every setting.
            List<BObject.EatingHabitsData> lstEatingHabitsData = null;
            // Settings 1 (自動設定) and 2 (設定変更) read a shared diet entry by the ID held in EN変更, and
            // the nutrient targets 目標値00 to 目標値30 then stay at their defaults. Every other setting
            // reads the diet entry and the targets stored for this history. The import mirrors
            // this split. For 1 and 2 it looks the diet up by its name; otherwise it creates
            // per-history diet and target records from the file.
            if (objHistoryData.EN設定区分 == 1 || objHistoryData.EN設定区分 == 2)
            {

                using (BLogic.YakusokuSyokujiSenDataManager Manager = new YakusokuSyokujiSenDataManager())
                {
                    // The returned entry is used directly, so EN変更 must refer to an existing diet
                    // entry.
                    BObject.YakusokuSyokujiSenData objData = Manager.GetItem(objHistoryData.EN変更);
                    // For settings 1 and 2 the import finds this entry again by this 食種名. The
                    // diet's name therefore has to lead back to the same entry for the record to
                    // round-trip.
                    objRecordData.str食種 = objData.食種名;
                    objRecordData.int目標エネルギー = objData.目標エネルギー;

                    // The ratios come from the entry's 基準 grams and 目標エネルギー. List positions 0, 1
                    // and 2 hold protein, fat and carbohydrate. The ratio columns are written to
                    // the file but are not read back on import.
                    List<double> lsttmp = CalcEnergyRatio(objData.目標エネルギー, objData.基準たんぱく質g, objData.基準脂質g, objData.基準炭水化物g);
                    objRecordData.dblたんぱく質エネルギー比 = lsttmp[0];
                    objRecordData.dblたんぱく質数量g = objData.基準たんぱく質g;

                    objRecordData.dbl脂質エネルギー比 = lsttmp[1];
                    objRecordData.dbl脂質数量g = objData.基準脂質g;
                                        
                    objRecordData.dbl炭水化物エネルギー比率 = lsttmp[2];
                    objRecordData.dbl炭水化物数量g = objData.基準炭水化物g;

                    // Food groups are stored by index 00 to 12 and copied here to named fields.
                    // The header later prints them in a different order, and RegistCSVdata maps
                    // the names back to the same indices.
                    objRecordData.dbl塩分g = objData.基準塩分g;
                    objRecordData.dbl穀類g = objData.食品構成00g;
                    objRecordData.dblいも類g = objData.食品構成01g;
                    objRecordData.dbl砂糖類g = objData.食品構成02g;
                    objRecordData.dbl油脂類g = objData.食品構成03g;
                    objRecordData.dbl豆類g = objData.食品構成04g;
                    objRecordData.dbl魚介類g = objData.食品構成05g;
                    objRecordData.dbl肉類g = objData.食品構成06g;
                    objRecordData.dbl卵類g = objData.食品構成07g;
                    objRecordData.dbl乳類g = objData.食品構成08g;
                    objRecordData.dbl緑黄色野菜類g = objData.食品構成09g;
                    objRecordData.dblその他の野菜類g = objData.食品構成10g;
                    objRecordData.dbl果実類g = objData.食品構成11g;
                    objRecordData.dbl海藻類g = objData.食品構成12g;

                    // The 栄養量 values are separate from the 基準 grams above. Both sets go to the
                    // file, and for per-history diets both are restored on import.
                    objRecordData.dblたんぱく質g = objData.栄養量たんぱく質;
                    objRecordData.dbl脂質g = objData.栄養量脂質;
                    objRecordData.dbl炭水化物g = objData.栄養量炭水化物;
                }
            }
            else
            {
                using (BLogic.YakusokuSyokujiSenDataManager Manager = new YakusokuSyokujiSenDataManager())
                {
                    // Diet entry belonging to this history record, as written by the import for
                    // settings other than 1 and 2.
                    BObject.YakusokuSyokujiSenData objData = Manager.GetItem(intHistoryID, true);
                    // The field mapping is the same as in the shared branch, so both branches
                    // produce the same columns and the import does not need to know which branch
                    // wrote them.
                    objRecordData.str食種 = objData.食種名;
                    objRecordData.int目標エネルギー = objData.目標エネルギー;

                    List<double> lsttmp = CalcEnergyRatio(objData.目標エネルギー, objData.基準たんぱく質g, objData.基準脂質g, objData.基準炭水化物g);
                    objRecordData.dblたんぱく質エネルギー比 = lsttmp[0];
                    objRecordData.dblたんぱく質数量g = objData.基準たんぱく質g;

                    objRecordData.dbl脂質エネルギー比 = lsttmp[1];
                    objRecordData.dbl脂質数量g = objData.基準脂質g;
                                        
                    objRecordData.dbl炭水化物エネルギー比率 = lsttmp[2];
                    objRecordData.dbl炭水化物数量g = objData.基準炭水化物g;

                    objRecordData.dbl塩分g = objData.基準塩分g;
                    objRecordData.dbl穀類g = objData.食品構成00g;
                    objRecordData.dblいも類g = objData.食品構成01g;
                    objRecordData.dbl砂糖類g = objData.食品構成02g;
                    objRecordData.dbl油脂類g = objData.食品構成03g;
                    objRecordData.dbl豆類g = objData.食品構成04g;
                    objRecordData.dbl魚介類g = objData.食品構成05g;
                    objRecordData.dbl肉類g = objData.食品構成06g;
                    objRecordData.dbl卵類g = objData.食品構成07g;
                    objRecordData.dbl乳類g = objData.食品構成08g;
                    objRecordData.dbl緑黄色野菜類g = objData.食品構成09g;
                    objRecordData.dblその他の野菜類g = objData.食品構成10g;
                    objRecordData.dbl果実類g = objData.食品構成11g;
                    objRecordData.dbl海藻類g = objData.食品構成12g;

                    objRecordData.dblたんぱく質g = objData.栄養量たんぱく質;
                    objRecordData.dbl脂質g = objData.栄養量脂質;
                    objRecordData.dbl炭水化物g = objData.栄養量炭水化物;
                }

                // Only this branch fills the 31 nutrient targets, which are fetched with the group
                // code.
                using (BLogic.EiyoTargetDataManager Manager = new EiyoTargetDataManager())
                {
                    // GetItem is called with the group code, the history ID and true. Each 目標値nn
                    // goes to the field with the same number, and the header names these columns
                    // by nutrient, from 飽和脂肪酸 for 00 to カリウム for 30.
                    BObject.EiyoTargetData objData = Manager.GetItem(pGroupCode, intHistoryID,true);
                    objRecordData.dbl目標値00 = objData.目標値00;
                    objRecordData.dbl目標値01 = objData.目標値01;
                    objRecordData.dbl目標値02 = objData.目標値02;
                    objRecordData.dbl目標値03 = objData.目標値03;
                    objRecordData.dbl目標値04 = objData.目標値04;
                    objRecordData.dbl目標値05 = objData.目標値05;
                    objRecordData.dbl目標値06 = objData.目標値06;
                    objRecordData.dbl目標値07 = objData.目標値07;
                    objRecordData.dbl目標値08 = objData.目標値08;
                    objRecordData.dbl目標値09 = objData.目標値09;
                    objRecordData.dbl目標値10 = objData.目標値10;
                    objRecordData.dbl目標値11 = objData.目標値11;
                    objRecordData.dbl目標値12 = objData.目標値12;
                    objRecordData.dbl目標値13 = objData.目標値13;
                    objRecordData.dbl目標値14 = objData.目標値14;
                    objRecordData.dbl目標値15 = objData.目標値15;
                    objRecordData.dbl目標値16 = objData.目標値16;
                    objRecordData.dbl目標値17 = objData.目標値17;
                    objRecordData.dbl目標値18 = objData.目標値18;
                    objRecordData.dbl目標値19 = objData.目標値19;
                    objRecordData.dbl目標値20 = objData.目標値20;
                    objRecordData.dbl目標値21 = objData.目標値21;
                    objRecordData.dbl目標値22 = objData.目標値22;
                    objRecordData.dbl目標値23 = objData.目標値23;
                    objRecordData.dbl目標値24 = objData.目標値24;
                    objRecordData.dbl目標値25 = objData.目標値25;
                    objRecordData.dbl目標値26 = objData.目標値26;
                    objRecordData.dbl目標値27 = objData.目標値27;
                    objRecordData.dbl目標値28 = objData.目標値28;
                    objRecordData.dbl目標値29 = objData.目標値29;
                    objRecordData.dbl目標値30 = objData.目標値30;
                }
            }

            // SUBJECT, OBJECT and Bikou are free texts. They are quoted and escaped on export and
            // read back unchanged into Subject, Object and Bikou.
            objRecordData.strSUBJECT = objHistoryData.Subject;
            objRecordData.strOBJECT = objHistoryData.Object;
            objRecordData.strBikou = objHistoryData.Bikou;

            // The manager is disposed by the using block as soon as the list has been read.
            using (BLogic.EatingHabitsDataManager Manager = new EatingHabitsDataManager())
            {
                // Eating-habit answers are loaded for every EN setting.
                lstEatingHabitsData = Manager.GetList(intHistoryID);
            }

            // A non-null list needs at least 25 answers in question order. A shorter list throws
            // ArgumentOutOfRangeException.
            if (lstEatingHabitsData != null)
            {
                // List position n becomes question n + 1. RegistCSVdata writes the answers back
                // with 食習慣調査ID 1 to 25 in the same order, so the order of the loaded list has to
                // match the question numbers.
                objRecordData.int食習慣設問1 = lstEatingHabitsData[0].回答番号;
                objRecordData.int食習慣設問2 = lstEatingHabitsData[1].回答番号;
                objRecordData.int食習慣設問3 = lstEatingHabitsData[2].回答番号;
                objRecordData.int食習慣設問4 = lstEatingHabitsData[3].回答番号;
                objRecordData.int食習慣設問5 = lstEatingHabitsData[4].回答番号;
                objRecordData.int食習慣設問6 = lstEatingHabitsData[5].回答番号;
                objRecordData.int食習慣設問7 = lstEatingHabitsData[6].回答番号;
                objRecordData.int食習慣設問8 = lstEatingHabitsData[7].回答番号;
                objRecordData.int食習慣設問9 = lstEatingHabitsData[8].回答番号;
                objRecordData.int食習慣設問10 = lstEatingHabitsData[9].回答番号;
                objRecordData.int食習慣設問11 = lstEatingHabitsData[10].回答番号;
                objRecordData.int食習慣設問12 = lstEatingHabitsData[11].回答番号;
                objRecordData.int食習慣設問13 = lstEatingHabitsData[12].回答番号;
                objRecordData.int食習慣設問14 = lstEatingHabitsData[13].回答番号;
                objRecordData.int食習慣設問15 = lstEatingHabitsData[14].回答番号;
                objRecordData.int食習慣設問16 = lstEatingHabitsData[15].回答番号;
                objRecordData.int食習慣設問17 = lstEatingHabitsData[16].回答番号;
                objRecordData.int食習慣設問18 = lstEatingHabitsData[17].回答番号;
                objRecordData.int食習慣設問19 = lstEatingHabitsData[18].回答番号;
                objRecordData.int食習慣設問20 = lstEatingHabitsData[19].回答番号;
                objRecordData.int食習慣設問21 = lstEatingHabitsData[20].回答番号;
                objRecordData.int食習慣設問22 = lstEatingHabitsData[21].回答番号;
                objRecordData.int食習慣設問23 = lstEatingHabitsData[22].回答番号;
                objRecordData.int食習慣設問24 = lstEatingHabitsData[23].回答番号;
                objRecordData.int食習慣設問25 = lstEatingHabitsData[24].回答番号;
            }
            // Only code 2 fills the allergy list. Code 1 exports "無" with every allergy slot
            // empty. Any other code leaves the text null, which the import turns into -1.
            switch (objHistoryData.食品アレルギー区分)
            {
                case 1:
                    objRecordData.str食品アレルギー = "無";
                    break;

                case 2:
                    objRecordData.str食品アレルギー = "有";

                    // Both allergy lists are read through this one manager, inside this using
                    // block.
                    using (BLogic.PersonalAllergyDataManager Manager = new PersonalAllergyDataManager())
                    {
                        // Allergies stored under this group code. Their names are replaced from
                        // the number table below; numbers outside 1 to 25 keep the name as loaded.
                        List<BObject.PersonalAllergyData> lstTarget = Manager.GetList(pGroupCode, Convert.ToInt64(intHistoryID));

                        // Names are overwritten on the loaded objects themselves. For numbers 1 to
                        // 25 the file therefore carries the names from this table, whatever name
                        // was stored.
                        foreach (BObject.PersonalAllergyData objData in lstTarget)
                        {
                            switch (objData.食品番号)
                            {
                                case "1":
                                    objData.食品名称 = "卵";
                                    break;
                                case "2":
                                    objData.食品名称 = "あわび";
                                    break;
                                case "3":
                                    objData.食品名称 = "かに";
                                    break;
                                case "4":
                                    objData.食品名称 = "さば";
                                    break;
                                case "5":
                                    objData.食品名称 = "もも";
                                    break;
                                case "6":
                                    objData.食品名称 = "小麦";
                                    break;
                                case "7":
                                    objData.食品名称 = "いか";
                                    break;
                                case "8":
                                    objData.食品名称 = "キウイ";
                                    break;
                                case "9":
                                    objData.食品名称 = "大豆";
                                    break;
                                case "10":
                                    objData.食品名称 = "やまいも";
                                    break;
                                case "11":
                                    objData.食品名称 = "乳";
                                    break;
                                case "12":
                                    objData.食品名称 = "いくら";
                                    break;
                                case "13":
                                    objData.食品名称 = "牛肉";
                                    break;
                                case "14":
                                    objData.食品名称 = "鶏肉";
                                    break;
                                case "15":
                                    objData.食品名称 = "りんご";
                                    break;
                                case "16":
                                    objData.食品名称 = "そば";
                                    break;
                                case "17":
                                    objData.食品名称 = "えび";
                                    break;
                                case "18":
                                    objData.食品名称 = "くるみ";
                                    break;
                                case "19":
                                    objData.食品名称 = "豚肉";
                                    break;
                                case "20":
                                    objData.食品名称 = "ゼラチン";
                                    break;
                                case "21":
                                    objData.食品名称 = "落花生";
                                    break;
                                case "22":
                                    objData.食品名称 = "オレンジ";
                                    break;
                                case "23":
                                    objData.食品名称 = "さけ";
                                    break;
                                case "24":
                                    objData.食品名称 = "まつたけ";
                                    break;
                                case "25":
                                    objData.食品名称 = "バナナ";
                                    break;
                            }
                        }
                        // A second list comes from the overload taking the history ID and
                        // string.Empty. Only entries with 禁止フラグ 1 are added, and they go after the
                        // group's entries, so the group's entries fill the first export slots.
                        List<BObject.PersonalAllergyData> lstTmp = Manager.GetList(Convert.ToInt64(intHistoryID), string.Empty);

                        // Group entries are added as loaded and in list order.
                        // SaveInputPersonalRecordData places them five per row, starting at index
                        // 0.
                        objRecordData.lstPersonalAllergyData.AddRange(lstTarget);
                        foreach (BObject.PersonalAllergyData objData in lstTmp)
                        {
                            // Entries of the second list with any other 禁止フラグ value are not
                            // exported.
                            if (objData.禁止フラグ == 1)
                            {
                                objRecordData.lstPersonalAllergyData.Add(objData);
                            }
                        }
                    }

                    break;
            }

            // Fields that nothing above assigns keep the values InputOutputPersonalRecordData
            // starts with. Examples are the allergy list when 食品アレルギー区分 is not 2, and the targets
            // for settings 1 and 2.
            return objRecordData;

        }

        /// <summary>
        /// Returns three values in percent: protein, fat and carbohydrate. Protein counts 4 kcal
        /// per gram and fat 9 kcal per gram, each rounded to a whole number. Carbohydrate takes the
        /// remainder so the three always add up to 100. Example: 1800 kcal, 70 g protein and 50 g
        /// fat give 70 * 4 / 1800 * 100 = 15.6, rounded to 16; 50 * 9 / 1800 * 100 = 25;
        /// carbohydrate is 100 - 41 = 59.
        /// </summary>
        private List<double> CalcEnergyRatio(double dblTotal,double dblたんぱく質,double dbl脂質,double dbl炭水化物)
        {
            // Three slots are created up front so the indexed assignments below work in both
            // branches.
            List<double> lstRet = new List<double>();
            lstRet.Add(0);
            lstRet.Add(0);
            lstRet.Add(0);

            // A zero total leaves all three at 0 instead of producing Infinity or NaN from the
            // division.
            if (dblTotal == 0)
            {
                lstRet[0] = 0;
                lstRet[1] = 0;
                lstRet[2] = 0;
            }
            else
            {
                // Protein share: grams times 4 kcal, divided by the total and multiplied by 100,
                // then rounded to 0 decimals by MathService.Round.
                lstRet[0] = dblたんぱく質 * 4 / dblTotal * 100;
                lstRet[0] = NutritionService.Classes.MathService.Round(lstRet[0], 0);

                // Fat share: grams times 9 kcal as a percentage of the total, rounded the same way
                // as protein.
                lstRet[1] = dbl脂質 * 9 / dblTotal * 100;
                lstRet[1] = NutritionService.Classes.MathService.Round(lstRet[1], 0);

                // This value is not rounded on its own. It becomes negative when protein and fat
                // together exceed 100 percent of the total.
                lstRet[2] = 100 - (lstRet[0] + lstRet[1]);
            }

            // Callers read indices 0, 1 and 2 directly, so the list holds exactly three values on
            // both paths.
            return lstRet;
        }

        /// <summary>
        /// Doubles embedded quotes so a quoted text value stays one CSV field.
        /// </summary>
        private static string EscapeCsvText(string strValue)
        {
            // A null is returned as null. When null is appended to a string it adds nothing, so a
            // null text becomes an empty quoted field. Example: the text 5"2 becomes 5""2 and is
            // written as "5""2".
            return (strValue == null) ? strValue : strValue.Replace("\"", "\"\"");
        }
        /// <summary>
        /// 個人記録データをCSVファイルに出力する
        /// </summary>
        /// <param name="fileName">出力CSVパス</param>
        /// <param name="lstIOPersonalRecordData">出力データ</param>
        /// <returns>true(成功),false(失敗)</returns>
        public bool SaveInputPersonalRecordData(string fileName, List<InputOutputPersonalRecordData> lstIOPersonalRecordData)
        {
            // Writes the header line and then one or more lines per record. Returns false only
            // when the old file cannot be deleted; exceptions from opening or writing the file
            // propagate.
            string path = fileName;

            // 削除
            if (File.Exists(path))
            {
                // The old file is removed first. If that fails, a message is shown and false is
                // returned without anything being written.
                try
                {
                    // The old file is removed before the new one is created, so an existing file
                    // at the path is never partly overwritten.
                    File.Delete(path);
                }
                catch(Exception ex)
                {
                    // 削除失敗時はメッセージを出して処理を抜ける
                    DisplayMessage.ShowDialogMessage(0, "E0303", MessageType.Information, ex.Message + path);
                    // Message E0303 is shown with the exception text and the path joined directly.
                    // Nothing is written and the caller gets false.
                    return false;
                }
            }

            // 出力
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // Encoding.Default is the machine's ANSI code page under .NET Framework. The
                // Japanese text reads back correctly only when the same code page is used.
                using (StreamWriter sw = new StreamWriter(fs, Encoding.Default, 60000))
                {
                    // One buffer holds the current line: first the header, then each data row. It
                    // is cleared after every write.
                    string strRecord = String.Empty;

                    // ヘッダ部出力
                    strRecord = strRecord + "\"指導日付\"" + ",";
                    strRecord = strRecord + "\"指導回数\"" + ",";
                    strRecord = strRecord + "\"No\"" + ",";
                    strRecord = strRecord + "\"氏名\"" + ",";
                    strRecord = strRecord + "\"ふりがな\"" + ",";
                    // Header names are quoted here. The import matches them by exact text, so a
                    // renamed header leaves its column unread.
                    strRecord = strRecord + "\"性別\"" + ",";
                    strRecord = strRecord + "\"生年月日\"" + ",";
                    strRecord = strRecord + "\"主病名\"" + ",";
                    strRecord = strRecord + "\"既往歴\"" + ",";
                    strRecord = strRecord + "\"喫煙\"" + ",";
                    strRecord = strRecord + "\"喫煙本数\"" + ",";
                    strRecord = strRecord + "\"職業\"" + ",";
                    strRecord = strRecord + "\"写真ファイル名\"" + ",";
                    strRecord = strRecord + "\"身長\"" + ",";
                    strRecord = strRecord + "\"体重\"" + ",";
                    strRecord = strRecord + "\"腹回り\"" + ",";
                    // The three derived columns are written but ignored on import.
                    strRecord = strRecord + "\"標準体重\"" + ",";
                    strRecord = strRecord + "\"肥満度\"" + ",";
                    strRecord = strRecord + "\"BMI\"" + ",";
                    strRecord = strRecord + "\"体脂肪\"" + ",";
                    strRecord = strRecord + "\"脈拍\"" + ",";
                    strRecord = strRecord + "\"PostNo\"" + ",";
                    strRecord = strRecord + "\"Adr\"" + ",";
                    strRecord = strRecord + "\"TEL\"" + ",";
                    strRecord = strRecord + "\"FAX\"" + ",";
                    strRecord = strRecord + "\"携帯\"" + ",";
                    strRecord = strRecord + "\"Email\"" + ",";
                    // The label columns from here on hold the texts produced by the export
                    // switches. RegistCSVdata compares against those same texts.
                    strRecord = strRecord + "\"家族構成\"" + ",";
                    strRecord = strRecord + "\"料理担当者\"" + ",";
                    strRecord = strRecord + "\"投薬\"" + ",";
                    strRecord = strRecord + "\"合併症\"" + ",";
                    strRecord = strRecord + "\"家族歴1\"" + ",";
                    strRecord = strRecord + "\"家族歴2\"" + ",";
                    strRecord = strRecord + "\"家族歴3\"" + ",";
                    strRecord = strRecord + "\"家族歴4\"" + ",";
                    strRecord = strRecord + "\"家族歴5\"" + ",";
                    strRecord = strRecord + "\"家族歴6\"" + ",";
                    strRecord = strRecord + "\"家族歴7\"" + ",";
                    strRecord = strRecord + "\"家族歴8\"" + ",";
                    strRecord = strRecord + "\"家族歴9\"" + ",";
                    strRecord = strRecord + "\"家族歴10\"" + ",";
                    strRecord = strRecord + "\"家族歴11\"" + ",";
                    strRecord = strRecord + "\"家族歴12\"" + ",";
                    // The master name columns hold names, not IDs. The import looks each name up
                    // again.
                    strRecord = strRecord + "\"施設名\"" + ",";
                    strRecord = strRecord + "\"担当医師\"" + ",";
                    strRecord = strRecord + "\"病棟\"" + ",";
                    strRecord = strRecord + "\"入院外来区分\"" + ",";
                    strRecord = strRecord + "\"指導担当\"" + ",";
                    strRecord = strRecord + "\"病室\"" + ",";
                    strRecord = strRecord + "\"加算非加算区分\""  + ",";
                    strRecord = strRecord + "\"労作\"" + ",";
                    strRecord = strRecord + "\"エネルギー計算値\"" + ",";
                    strRecord = strRecord + "\"栄養目標量\"" + ",";
                    // For settings 1 and 2 this name selects an existing diet entry on import. For
                    // other settings it names the new per-history entry.
                    strRecord = strRecord + "\"食種\"" + ",";
                    strRecord = strRecord + "\"目標エネルギー\"" + ",";
                    // The three energy-ratio columns are recomputed on every export and are not
                    // read back.
                    strRecord = strRecord + "\"たんぱく質エネルギー比\"" + ",";
                    strRecord = strRecord + "\"たんぱく質数量g\"" + ",";
                    strRecord = strRecord + "\"脂質エネルギー比\"" + ",";
                    strRecord = strRecord + "\"脂質数量g\"" + ",";
                    strRecord = strRecord + "\"炭水化物エネルギー比\"" + ",";
                    strRecord = strRecord + "\"炭水化物数量g\"" + ",";
                    strRecord = strRecord + "\"塩分g\"" + ",";
                    strRecord = strRecord + "\"穀類g\"" + ",";
                    // The food-group columns follow this printed order, not the 食品構成00g to 食品構成12g
                    // storage order. The row writer follows the header, and the import binds each
                    // value by its name.
                    strRecord = strRecord + "\"魚介類g\"" + ",";
                    strRecord = strRecord + "\"肉類g\"" + ",";
                    strRecord = strRecord + "\"卵類g\"" + ",";
                    strRecord = strRecord + "\"豆類g\"" + ",";
                    strRecord = strRecord + "\"乳類g\"" + ",";
                    strRecord = strRecord + "\"いも類g\"" + ",";
                    strRecord = strRecord + "\"緑黄色野菜類g\"" + ",";
                    strRecord = strRecord + "\"その他の野菜類g\"" + ",";
                    strRecord = strRecord + "\"海藻類g\"" + ",";
                    strRecord = strRecord + "\"果実類g\"" + ",";
                    strRecord = strRecord + "\"砂糖類g\"" + ",";
                    strRecord = strRecord + "\"油脂類g\"" + ",";
                    // The 栄養量 columns, after the food groups and before the 31 nutrient targets.
                    strRecord = strRecord + "\"たんぱく質g\"" + ",";
                    strRecord = strRecord + "\"脂質g\"" + ",";
                    strRecord = strRecord + "\"炭水化物g\"" + ",";
                    // These 31 nutrient columns carry 目標値00 to 目標値30 in this order. The import
                    // maps each name back to the same index.
                    strRecord = strRecord + "\"飽和脂肪酸\"" + ",";
                    strRecord = strRecord + "\"n-6系脂肪酸\"" + ",";
                    strRecord = strRecord + "\"n-3系脂肪酸\"" + ",";
                    strRecord = strRecord + "\"コレステロール\"" + ",";
                    strRecord = strRecord + "\"食物繊維\"" + ",";
                    strRecord = strRecord + "\"ビタミンB1\"" + ",";
                    strRecord = strRecord + "\"ビタミンB2\"" + ",";
                    strRecord = strRecord + "\"ナイアシン\"" + ",";
                    strRecord = strRecord + "\"ビタミンB6\"" + ",";
                    strRecord = strRecord + "\"葉酸\"" + ",";
                    strRecord = strRecord + "\"ビタミンB12\"" + ",";
                    strRecord = strRecord + "\"ビオチン\"" + ",";
                    strRecord = strRecord + "\"パントテン酸\"" + ",";
                    strRecord = strRecord + "\"ビタミンC\"" + ",";
                    strRecord = strRecord + "\"ビタミンA\"" + ",";
                    strRecord = strRecord + "\"ビタミンE\"" + ",";
                    strRecord = strRecord + "\"ビタミンD\"" + ",";
                    strRecord = strRecord + "\"ビタミンK\"" + ",";
                    strRecord = strRecord + "\"マグネシウム\"" + ",";
                    strRecord = strRecord + "\"カルシウム\"" + ",";
                    strRecord = strRecord + "\"リン\"" + ",";
                    strRecord = strRecord + "\"クロム\"" + ",";
                    strRecord = strRecord + "\"モリブデン\"" + ",";
                    strRecord = strRecord + "\"マンガン\"" + ",";
                    strRecord = strRecord + "\"鉄\"" + ",";
                    strRecord = strRecord + "\"銅\"" + ",";
                    strRecord = strRecord + "\"亜鉛\"" + ",";
                    strRecord = strRecord + "\"セレン\"" + ",";
                    strRecord = strRecord + "\"ヨウ素\"" + ",";
                    strRecord = strRecord + "\"ナトリウム\"" + ",";
                    strRecord = strRecord + "\"カリウム\"" + ",";
                    // The three free-text columns before the first unnamed separator.
                    strRecord = strRecord + "\"SUBJECT\"" + ",";
                    strRecord = strRecord + "\"OBJECT\"" + ",";
                    strRecord = strRecord + "\"Bikou\"" + ",";
                    // Unnamed column separating the free text from the eating-habit answers. The
                    // import skips columns with an empty header.
                    strRecord = strRecord + "\"\"" + ",";
                    strRecord = strRecord + "\"食習慣設問1\"" + ",";
                    strRecord = strRecord + "\"食習慣設問2\"" + ",";
                    strRecord = strRecord + "\"食習慣設問3\"" + ",";
                    strRecord = strRecord + "\"食習慣設問4\"" + ",";
                    strRecord = strRecord + "\"食習慣設問5\"" + ",";
                    strRecord = strRecord + "\"食習慣設問6\"" + ",";
                    strRecord = strRecord + "\"食習慣設問7\"" + ",";
                    strRecord = strRecord + "\"食習慣設問8\"" + ",";
                    strRecord = strRecord + "\"食習慣設問9\"" + ",";
                    strRecord = strRecord + "\"食習慣設問10\"" + ",";
                    strRecord = strRecord + "\"食習慣設問11\"" + ",";
                    strRecord = strRecord + "\"食習慣設問12\"" + ",";
                    strRecord = strRecord + "\"食習慣設問13\"" + ",";
                    strRecord = strRecord + "\"食習慣設問14\"" + ",";
                    strRecord = strRecord + "\"食習慣設問15\"" + ",";
                    strRecord = strRecord + "\"食習慣設問16\"" + ",";
                    strRecord = strRecord + "\"食習慣設問17\"" + ",";
                    strRecord = strRecord + "\"食習慣設問18\"" + ",";
                    strRecord = strRecord + "\"食習慣設問19\"" + ",";
                    strRecord = strRecord + "\"食習慣設問20\"" + ",";
                    strRecord = strRecord + "\"食習慣設問21\"" + ",";
                    strRecord = strRecord + "\"食習慣設問22\"" + ",";
                    strRecord = strRecord + "\"食習慣設問23\"" + ",";
                    strRecord = strRecord + "\"食習慣設問24\"" + ",";
                    strRecord = strRecord + "\"食習慣設問25\"" + ",";
                    // Unnamed column separating the answers from the allergy columns.
                    strRecord = strRecord + "\"\"" + ",";
                    // The 食品アレルギー column must come before the 食品番号 columns, because the import
                    // decides from this value whether to collect the slots of the same row.
                    strRecord = strRecord + "\"食品アレルギー\"" + ",";
                    // Five number/name pairs per row. A record with more allergies continues on
                    // further rows.
                    strRecord = strRecord + "\"食品番号1\"" + ",";
                    strRecord = strRecord + "\"食品名称1\"" + ",";
                    strRecord = strRecord + "\"食品番号2\"" + ",";
                    strRecord = strRecord + "\"食品名称2\"" + ",";
                    strRecord = strRecord + "\"食品番号3\"" + ",";
                    strRecord = strRecord + "\"食品名称3\"" + ",";
                    strRecord = strRecord + "\"食品番号4\"" + ",";
                    strRecord = strRecord + "\"食品名称4\"" + ",";
                    strRecord = strRecord + "\"食品番号5\"" + ",";
                    strRecord = strRecord + "\"食品名称5\"" + ",";

                    // Every appended value ends with a comma, so exactly one trailing comma has to
                    // be cut before the line is written.
                    strRecord = strRecord.Substring(0, strRecord.Length - 1); // ケツのカンマを削除
                    // Lines end with a bare "\n", not "\r\n".
                    sw.Write(strRecord + "\n");

                    // Cleared so the first data row does not start with the header text.
                    strRecord = String.Empty;

                    // One record can produce several lines, depending on its allergy count.
                    foreach (InputOutputPersonalRecordData objIOPersonalRecordData in lstIOPersonalRecordData)
                    {
                        // Index into lstPersonalAllergyData of the first allergy placed on the
                        // current row. It advances by five per row.
                        int cnt = 0;

                        // Each record takes Count / 5 + 1 rows, using integer division. With 0 to
                        // 4 allergies that is one row, with 7 it is two, and with exactly 5 it is
                        // also two, the second having all five slots empty. Every row repeats all
                        // the other columns so the import can group rows by date, name and
                        // birthday.
                        for (int i = 0; i <= objIOPersonalRecordData.lstPersonalAllergyData.Count / 5 ; i++)
                        {
                            // Text values are wrapped in quotes. Numbers and 食品番号 are written
                            // bare.
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str指導日付 + "\"" + ",";
                            // 指導回数 is written bare, and the import reads it with Convert.ToInt32.
                            strRecord = strRecord + objIOPersonalRecordData.int指導回数 + ",";
                            // No, names and the other free texts pass through EscapeCsvText, so a
                            // quote inside them stays within one field.
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strNo) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str氏名) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strふりがな) + "\"" + ",";
                            // 性別 and 生年月日 are written without EscapeCsvText. 性別 is always one of
                            // the two fixed labels.
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str性別 + "\"" + ",";
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str生年月日 + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str主病名) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str既往歴) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str喫煙) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str喫煙本数) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str職業) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str写真ファイル名) + "\"" + ",";
                            // Numbers use default double formatting with the current culture.
                            // Under a culture with '.' as the decimal separator, 170 is written as
                            // 170 and 170.5 as 170.5.
                            strRecord = strRecord + objIOPersonalRecordData.dbl身長.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl体重.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl腹回り.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl標準体重.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl肥満度.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dblBMI.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl体脂肪.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int脈拍.ToString() + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strPostNo) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strAdr) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strTEL) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strFAX) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str携帯) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strEmail) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族構成) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str料理担当者) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str投薬) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str合併症) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴01) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴02) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴03) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴04) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴05) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴06) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴07) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴08) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴09) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴10) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴11) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str家族歴12) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str施設名) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str担当医師) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str病棟) + "\"" + ",";
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str入院外来区分 + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str指導担当) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str病室) + "\"" + ",";
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str加算非加算 + "\"" + ",";
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str労作 + "\"" + ",";
                            // エネルギー計算値 is already a string, so it is quoted even though it holds a
                            // number.
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.strエネルギー計算値 + "\"" + ",";
                            strRecord = strRecord + "\"" + objIOPersonalRecordData.str栄養目標量 + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str食種) + "\"" + ",";
                            // 目標エネルギー is an int and is written bare. The import reads it with
                            // Convert.ToInt32, so it must stay a whole number.
                            strRecord = strRecord + objIOPersonalRecordData.int目標エネルギー.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dblたんぱく質エネルギー比.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dblたんぱく質数量g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl脂質エネルギー比.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl脂質数量g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl炭水化物エネルギー比率.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl炭水化物数量g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl塩分g.ToString() + ",";

                            // From here the food groups follow the header order, not the 食品構成00g
                            // to 12g storage order. Each value must stay under its own header
                            // name, or the import binds it to the wrong field.
                            strRecord = strRecord + objIOPersonalRecordData.dbl穀類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl魚介類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl肉類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl卵類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl豆類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl乳類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dblいも類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl緑黄色野菜類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dblその他の野菜類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl海藻類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl果実類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl砂糖類g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl油脂類g.ToString() + ",";

                            strRecord = strRecord + objIOPersonalRecordData.dblたんぱく質g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl脂質g.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl炭水化物g.ToString() + ",";
                            // 目標値00 to 目標値30 follow the 31 nutrient names of the header, in the
                            // same order.
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値00.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値01.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値02.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値03.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値04.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値05.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値06.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値07.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値08.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値09.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値10.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値11.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値12.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値13.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値14.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値15.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値16.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値17.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値18.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値19.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値20.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値21.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値22.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値23.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値24.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値25.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値26.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値27.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値28.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値29.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.dbl目標値30.ToString() + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strSUBJECT) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strOBJECT) + "\"" + ",";
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.strBikou) + "\"" + ",";
                            // Empty quoted separator that matches the unnamed header column after
                            // Bikou.
                            strRecord = strRecord + "\"\""  + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問1.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問2.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問3.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問4.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問5.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問6.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問7.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問8.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問9.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問10.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問11.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問12.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問13.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問14.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問15.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問16.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問17.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問18.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問19.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問20.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問21.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問22.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問23.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問24.ToString() + ",";
                            strRecord = strRecord + objIOPersonalRecordData.int食習慣設問25.ToString() + ",";
                            // Second empty separator, matching the unnamed header column after
                            // 食習慣設問25.
                            strRecord = strRecord + "\"\""  + ",";
                            // The allergy flag is "有", "無" or empty, as set by the export switch.
                            strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.str食品アレルギー) + "\"" + ",";
                            // j counts the five slots of this row, and k walks the allergy list
                            // starting at cnt. Positions past the end of the list are written as
                            // an empty number and an empty quoted name, so every row has as many
                            // columns as the header.
                            for (int j = 0,k = cnt; j < 5; k++)
                            {
                                // Example with 7 allergies: the first row takes indices 0 to 4,
                                // and the second row takes indices 5 and 6 followed by three
                                // padded slots.
                                if (k < objIOPersonalRecordData.lstPersonalAllergyData.Count)
                                {
                                    // 食品番号 is written without quotes. The import keeps it as text,
                                    // and a non-empty value marks the slot as used.
                                    strRecord = strRecord + objIOPersonalRecordData.lstPersonalAllergyData[k].食品番号 + ",";
                                    strRecord = strRecord + "\"" + EscapeCsvText(objIOPersonalRecordData.lstPersonalAllergyData[k].食品名称) + "\"" + ",";
                                }
                                else
                                {
                                    // An empty number followed by an empty quoted name keeps the
                                    // column count equal to the header's.
                                    strRecord = strRecord + "" + ",";
                                    strRecord = strRecord + "\"" + "" + "\"" + ",";
                                }
                                // j is raised in the body, so the loop always runs exactly five
                                // times and k moves one step along with it.
                                j++;
                            }
                            // The next row starts five allergies further on.
                            cnt += 5;

                            // Each row ends with a bare "\n" once its trailing comma is cut.
                            strRecord = strRecord.Substring(0, strRecord.Length - 1); // ケツのカンマを削除
                            strRecord = strRecord + "\n";
                            sw.Write(strRecord);

                            // Flushing after each row passes the buffered text on to the
                            // FileStream. The using blocks close the writer and the stream at the
                            // end.
                            sw.Flush();

                            strRecord = String.Empty;
                        }
                    }
                }
            }
            // Reached only after every record has been written.
            return true;
        }

        /// <summary>
        /// Imports parsed CSV rows. Key holds the header names, and Value holds the cell text by
        /// row and column, in the same column order as Key. Consecutive rows that share date, name
        /// and birthday form one record, which is stored through RegistCSVdata. A row whose person
        /// already has a history with the same date and birthday is skipped, so a re-imported
        /// record is not added again.
        /// </summary>
        public void SetInputOutputPersonalRecordData(string pGroupCode, string[] Key, string[,] Value)
        {
            // Created up front so the reference is never null, even when the first rows are
            // skipped.
            InputOutputPersonalRecordData objIOPersonalRecordData = new InputOutputPersonalRecordData();

            // True while the current record continues on the next row. The object is then reused
            // instead of recreated, so allergy slots from all rows of the record accumulate in one
            // list.
            bool blnAlergyOnly = false;
            // Value.GetLength(0) is the row count. Each row is read up to Key.Length columns, so
            // Value needs at least that many columns. A narrower array throws inside the try
            // below, and the affected rows are skipped.
            for (int i = 0; i < Value.GetLength(0); i++)
            {
                // The person is looked up by the name in column 3. Without a match the
                // existing-history check is bypassed and the row is always imported.
                PersonalInfoData objPersonalInfoData = BLogic.PersonalInfoDataManager.GetData(Value[i, 3]);
                if (objPersonalInfoData != null)
                {
                    // The guidance date is converted from column 0 and compared together with the
                    // birthday in column 6.
                    BObject.PersonalHistoryData objHistory = BLogic.PersonalHistoryDataManager.GetData(objPersonalInfoData.個人情報データID, Convert.ToDateTime(Value[i, 0]), Value[i, 6]);
                    if (objHistory != null)
                    {
                        // The skip happens before the grouping check, so blnAlergyOnly keeps the
                        // value set by the previous row.
                        continue;
                    }
                }

                //履歴データセット
                if (!blnAlergyOnly)
                {
                    // A fresh object is created only when the previous row closed its record.
                    objIOPersonalRecordData = new InputOutputPersonalRecordData();
                }
                try
                {

                    // Each cell is bound by its header name, so most columns may come in any
                    // order. The exceptions are that 食品アレルギー must come before the 食品番号 columns and
                    // that each 食品名称n must directly follow its 食品番号n.
                    for (int j = 0; j < Key.Length; j++)
                    {
                        // Headers that match no case, such as an unknown extra column, are
                        // ignored, because the switch has no default.
                        switch (Key[j])
                        {
                            case "":
                                // Columns with an empty header, such as the separator columns in
                                // the export, carry no data.
                                break;

                            case "指導日付":
                                // The date stays text here. RegistCSVdata converts it with
                                // Convert.ToDateTime.
                                objIOPersonalRecordData.str指導日付 = Value[i, j];
                                break;
                            case "指導回数":
                                objIOPersonalRecordData.int指導回数 = Convert.ToInt32(Value[i, 1]);
                                break;
                            case "No":
                                objIOPersonalRecordData.strNo = Value[i, j];
                                break;
                            case "氏名":
                                objIOPersonalRecordData.str氏名 = Value[i, j];
                                break;
                            case "ふりがな":
                                objIOPersonalRecordData.strふりがな = Value[i, j];
                                break;
                            case "性別":
                                // 性別 is kept as the label. RegistCSVdata turns "男" into 1 and any
                                // other text into 2.
                                objIOPersonalRecordData.str性別 = Value[i, j];
                                break;
                            case "生年月日":
                                objIOPersonalRecordData.str生年月日 = Value[i, j];
                                break;
                            case "主病名":
                                objIOPersonalRecordData.str主病名 = Value[i, j];
                                break;
                            case "既往歴":
                                objIOPersonalRecordData.str既往歴 = Value[i, j];
                                break;
                            case "喫煙":
                                objIOPersonalRecordData.str喫煙 = Value[i, j];
                                break;
                            case "喫煙本数":
                                // Kept as the label text. RegistCSVdata maps "1本" to "21本以上" back
                                // to 1 to 21.
                                objIOPersonalRecordData.str喫煙本数 = Value[i, j];
                                break;
                            case "職業":
                                objIOPersonalRecordData.str職業 = Value[i, j];
                                break;
                            case "写真ファイル名":
                                objIOPersonalRecordData.str写真ファイル名 = Value[i, j];
                                break;
                            case "身長":
                                objIOPersonalRecordData.dbl身長 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "体重":
                                objIOPersonalRecordData.dbl体重 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "腹回り":
                                objIOPersonalRecordData.dbl腹回り = Convert.ToDouble(Value[i, j]);
                                break;
                            // 標準体重, 肥満度 and BMI are recalculated from height and weight on export,
                            // so their columns are not read.
                            case "標準体重":
                                break;
                            case "肥満度":
                                break;
                            case "BMI":
                                break;
                            case "体脂肪":
                                objIOPersonalRecordData.dbl体脂肪 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "脈拍":
                                // Convert.ToInt32 accepts only a whole number. A text such as 72.0
                                // throws, and the row is dropped.
                                objIOPersonalRecordData.int脈拍 = Convert.ToInt32(Value[i, j]);
                                break;

                            case "PostNo":
                                objIOPersonalRecordData.strPostNo = Value[i, j];
                                break;
                            case "Adr":
                                objIOPersonalRecordData.strAdr = Value[i, j];
                                break;
                            case "TEL":
                                objIOPersonalRecordData.strTEL = Value[i, j];
                                break;
                            case "FAX":
                                objIOPersonalRecordData.strFAX = Value[i, j];
                                break;
                            case "携帯":
                                objIOPersonalRecordData.str携帯 = Value[i, j];
                                break;
                            case "Email":
                                objIOPersonalRecordData.strEmail = Value[i, j];
                                break;
                            case "家族構成":
                                // Kept as the label. RegistCSVdata maps the four export texts back
                                // to 1 to 4.
                                objIOPersonalRecordData.str家族構成 = Value[i, j];
                                break;
                            case "料理担当者":
                                objIOPersonalRecordData.str料理担当者 = Value[i, j];
                                break;
                            case "投薬":
                                objIOPersonalRecordData.str投薬 = Value[i, j];
                                break;
                            case "合併症":
                                objIOPersonalRecordData.str合併症 = Value[i, j];
                                break;
                            case "家族歴1":
                                objIOPersonalRecordData.str家族歴01 = Value[i, j];
                                break;
                            case "家族歴2":
                                objIOPersonalRecordData.str家族歴02 = Value[i, j];
                                break;
                            case "家族歴3":
                                objIOPersonalRecordData.str家族歴03 = Value[i, j];
                                break;
                            case "家族歴4":
                                objIOPersonalRecordData.str家族歴04 = Value[i, j];
                                break;
                            case "家族歴5":
                                objIOPersonalRecordData.str家族歴05 = Value[i, j];
                                break;
                            case "家族歴6":
                                objIOPersonalRecordData.str家族歴06 = Value[i, j];
                                break;
                            case "家族歴7":
                                objIOPersonalRecordData.str家族歴07 = Value[i, j];
                                break;
                            case "家族歴8":
                                objIOPersonalRecordData.str家族歴08 = Value[i, j];
                                break;
                            case "家族歴9":
                                objIOPersonalRecordData.str家族歴09 = Value[i, j];
                                break;
                            case "家族歴10":
                                objIOPersonalRecordData.str家族歴10 = Value[i, j];
                                break;
                            case "家族歴11":
                                objIOPersonalRecordData.str家族歴11 = Value[i, j];
                                break;
                            case "家族歴12":
                                objIOPersonalRecordData.str家族歴12 = Value[i, j];
                                break;
                            case "施設名":
                                // Master names are kept as text. RegistCSVdata looks each one up
                                // to get its ID.
                                objIOPersonalRecordData.str施設名 = Value[i, j];
                                break;
                            case "担当医師":
                                objIOPersonalRecordData.str担当医師 = Value[i, j];
                                break;
                            case "病棟":
                                objIOPersonalRecordData.str病棟 = Value[i, j];
                                break;
                            case "入院外来区分":
                                objIOPersonalRecordData.str入院外来区分 = Value[i, j];
                                break;
                            case "指導担当":
                                objIOPersonalRecordData.str指導担当 = Value[i, j];
                                break;
                            case "病室":
                                objIOPersonalRecordData.str病室 = Value[i, j];
                                break;
                            case "加算非加算区分":
                                objIOPersonalRecordData.str加算非加算 = Value[i, j];
                                break;
                            case "労作":
                                objIOPersonalRecordData.str労作 = Value[i, j];
                                break;
                            case "エネルギー計算値":
                                objIOPersonalRecordData.strエネルギー計算値 = Value[i, j];
                                break;
                            case "栄養目標量":
                                // This label decides in RegistCSVdata whether the diet is looked
                                // up by 食種 or built from the columns that follow.
                                objIOPersonalRecordData.str栄養目標量 = Value[i, j];
                                break;
                            case "食種":
                                // For settings 1 and 2 this name selects an existing diet entry.
                                // Otherwise it becomes the 食種名 of a new per-history entry.
                                objIOPersonalRecordData.str食種 = Value[i, j];
                                break;
                            case "目標エネルギー":
                                // A decimal text such as 1800.5 fails Convert.ToInt32 and drops
                                // the row.
                                objIOPersonalRecordData.int目標エネルギー = Convert.ToInt32(Value[i, j]);
                                break;
                            // Energy ratios are recalculated on export by CalcEnergyRatio, so
                            // these columns are not read.
                            case "たんぱく質エネルギー比":
                                break;
                            case "たんぱく質数量g":
                                // The 基準 grams are only used when a per-history diet entry is
                                // built, that is for settings other than 1 and 2.
                                objIOPersonalRecordData.dblたんぱく質数量g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "脂質エネルギー比":
                                break;
                            case "脂質数量g":
                                objIOPersonalRecordData.dbl脂質数量g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "炭水化物エネルギー比":
                                break;
                            case "炭水化物数量g":
                                objIOPersonalRecordData.dbl炭水化物数量g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "塩分g":
                                objIOPersonalRecordData.dbl塩分g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "穀類g":
                                // Food-group grams are bound by name, so the printed column order
                                // does not matter here.
                                objIOPersonalRecordData.dbl穀類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "魚介類g":
                                objIOPersonalRecordData.dbl魚介類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "肉類g":
                                objIOPersonalRecordData.dbl肉類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "卵類g":
                                objIOPersonalRecordData.dbl卵類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "豆類g":
                                objIOPersonalRecordData.dbl豆類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "乳類g":
                                objIOPersonalRecordData.dbl乳類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "いも類g":
                                objIOPersonalRecordData.dblいも類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "緑黄色野菜類g":
                                objIOPersonalRecordData.dbl緑黄色野菜類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "その他の野菜類g":
                                objIOPersonalRecordData.dblその他の野菜類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "海藻類g":
                                objIOPersonalRecordData.dbl海藻類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "果実類g":
                                objIOPersonalRecordData.dbl果実類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "砂糖類g":
                                objIOPersonalRecordData.dbl砂糖類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "油脂類g":
                                objIOPersonalRecordData.dbl油脂類g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "たんぱく質g":
                                objIOPersonalRecordData.dblたんぱく質g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "脂質g":
                                objIOPersonalRecordData.dbl脂質g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "炭水化物g":
                                objIOPersonalRecordData.dbl炭水化物g = Convert.ToDouble(Value[i, j]);
                                break;
                            case "飽和脂肪酸":
                                // Each nutrient name maps back to the 目標値 index it was exported
                                // from: 飽和脂肪酸 is 00 and カリウム is 30.
                                objIOPersonalRecordData.dbl目標値00 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "n-6系脂肪酸":
                                objIOPersonalRecordData.dbl目標値01 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "n-3系脂肪酸":
                                objIOPersonalRecordData.dbl目標値02 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "コレステロール":
                                objIOPersonalRecordData.dbl目標値03 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "食物繊維":
                                objIOPersonalRecordData.dbl目標値04 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンB1":
                                objIOPersonalRecordData.dbl目標値05 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンB2":
                                objIOPersonalRecordData.dbl目標値06 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ナイアシン":
                                objIOPersonalRecordData.dbl目標値07 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンB6":
                                objIOPersonalRecordData.dbl目標値08 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "葉酸":
                                objIOPersonalRecordData.dbl目標値09 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンB12":
                                objIOPersonalRecordData.dbl目標値10 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビオチン":
                                objIOPersonalRecordData.dbl目標値11 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "パントテン酸":
                                objIOPersonalRecordData.dbl目標値12 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンC":
                                objIOPersonalRecordData.dbl目標値13 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンA":
                                objIOPersonalRecordData.dbl目標値14 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンE":
                                objIOPersonalRecordData.dbl目標値15 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンD":
                                objIOPersonalRecordData.dbl目標値16 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ビタミンK":
                                objIOPersonalRecordData.dbl目標値17 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "マグネシウム":
                                objIOPersonalRecordData.dbl目標値18 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "カルシウム":
                                objIOPersonalRecordData.dbl目標値19 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "リン":
                                objIOPersonalRecordData.dbl目標値20 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "クロム":
                                objIOPersonalRecordData.dbl目標値21 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "モリブデン":
                                objIOPersonalRecordData.dbl目標値22 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "マンガン":
                                objIOPersonalRecordData.dbl目標値23 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "鉄":
                                objIOPersonalRecordData.dbl目標値24 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "銅":
                                objIOPersonalRecordData.dbl目標値25 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "亜鉛":
                                objIOPersonalRecordData.dbl目標値26 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "セレン":
                                objIOPersonalRecordData.dbl目標値27 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ヨウ素":
                                objIOPersonalRecordData.dbl目標値28 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "ナトリウム":
                                objIOPersonalRecordData.dbl目標値29 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "カリウム":
                                objIOPersonalRecordData.dbl目標値30 = Convert.ToDouble(Value[i, j]);
                                break;
                            case "SUBJECT":
                                // Free texts are stored as read, with no conversion that could
                                // fail.
                                objIOPersonalRecordData.strSUBJECT = Value[i, j];
                                break;
                            case "OBJECT":
                                objIOPersonalRecordData.strOBJECT = Value[i, j];
                                break;
                            case "Bikou":
                                objIOPersonalRecordData.strBikou = Value[i, j];
                                break;
                            case "食習慣設問1":
                                // Answers are whole numbers. An empty cell throws and drops the
                                // row.
                                objIOPersonalRecordData.int食習慣設問1 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問2":
                                objIOPersonalRecordData.int食習慣設問2 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問3":
                                objIOPersonalRecordData.int食習慣設問3 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問4":
                                objIOPersonalRecordData.int食習慣設問4 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問5":
                                objIOPersonalRecordData.int食習慣設問5 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問6":
                                objIOPersonalRecordData.int食習慣設問6 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問7":
                                objIOPersonalRecordData.int食習慣設問7 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問8":
                                objIOPersonalRecordData.int食習慣設問8 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問9":
                                objIOPersonalRecordData.int食習慣設問9 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問10":
                                objIOPersonalRecordData.int食習慣設問10 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問11":
                                objIOPersonalRecordData.int食習慣設問11 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問12":
                                objIOPersonalRecordData.int食習慣設問12 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問13":
                                objIOPersonalRecordData.int食習慣設問13 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問14":
                                objIOPersonalRecordData.int食習慣設問14 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問15":
                                objIOPersonalRecordData.int食習慣設問15 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問16":
                                objIOPersonalRecordData.int食習慣設問16 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問17":
                                objIOPersonalRecordData.int食習慣設問17 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問18":
                                objIOPersonalRecordData.int食習慣設問18 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問19":
                                objIOPersonalRecordData.int食習慣設問19 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問20":
                                objIOPersonalRecordData.int食習慣設問20 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問21":
                                objIOPersonalRecordData.int食習慣設問21 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問22":
                                objIOPersonalRecordData.int食習慣設問22 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問23":
                                objIOPersonalRecordData.int食習慣設問23 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問24":
                                objIOPersonalRecordData.int食習慣設問24 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食習慣設問25":
                                objIOPersonalRecordData.int食習慣設問25 = Convert.ToInt32(Value[i, j]);
                                break;
                            case "食品アレルギー":
                                // On a continuation row this is set again from that row's own cell
                                // before its slots are read.
                                objIOPersonalRecordData.str食品アレルギー = Value[i, j];
                                break;
                            case "食品番号1":
                            // All five number columns share this handling. Each one picks up its
                            // name from the following column.
                            case "食品番号2":
                            case "食品番号3":
                            case "食品番号4":
                            case "食品番号5":
                                // Slots are only collected when 食品アレルギー reads "有". This depends on
                                // the 食品アレルギー column coming before the 食品番号 columns in Key order,
                                // so its value is already set when the slots are read. The export
                                // header keeps that order.
                                if (objIOPersonalRecordData.str食品アレルギー == "有")
                                {
                                    // Empty slots add nothing, including the padding written on
                                    // export and the all-empty extra row that a multiple of five
                                    // allergies produces.
                                    if (!Value[i, j].Equals(""))
                                    {
                                        PersonalAllergyData objAllergyData = new PersonalAllergyData();
                                        // The number stays text. The name comes from the file as
                                        // written, not from the export's number table.
                                        objAllergyData.食品番号 = Value[i, j];
                                        // The name is read from the column right after the number.
                                        // Each 食品名称n column must directly follow its 食品番号n in the
                                        // file.
                                        objAllergyData.食品名称 = Value[i, j + 1];
                                        // Slots from continuation rows are appended to the same
                                        // list, so a record's allergies keep their file order.
                                        objIOPersonalRecordData.lstPersonalAllergyData.Add(objAllergyData);
                                    }
                                }
                                break;
                            // Name columns are consumed together with their number column above.
                            case "食品名称1":
                            case "食品名称2":
                            case "食品名称3":
                            case "食品名称4":
                            case "食品名称5":
                                break;
                        }
                    }
                }
                catch
                {
                    // On a failure the record being built is abandoned. Clearing the flag makes
                    // the next row start a fresh object, and RegistCSVdata is not called for this
                    // row.
                    blnAlergyOnly = false;
                    continue;
                }

                // The last row always closes its group, because there is no following row to
                // compare it with.
                if (i < Value.GetLength(0) - 1)
                {
                    // Rows belong to the same record as long as 指導日付, 氏名 and 生年月日 (columns 0, 3
                    // and 6) match the next row. The export repeats these columns on every
                    // continuation row, but the grouping only works when those rows are
                    // consecutive. A change in any of the three ends the group.
                    if ((Value[i, 0] != Value[i + 1, 0]) || (Value[i, 3] != Value[i + 1, 3]) || (Value[i, 6] != Value[i + 1, 6]))
                    {
                        // The completed record is stored. A failed save inside RegistCSVdata shows
                        // a message and returns, and this loop goes on with the next row.
                        RegistCSVdata(pGroupCode, objIOPersonalRecordData);
                        // Cleared so the next row starts a new record object.
                        blnAlergyOnly = false;
                    }
                    else
                    {
                        // The next row continues this record. The object is kept so that row can
                        // add its five allergy slots. The other columns it carries overwrite
                        // fields that were already set, and in exported files they repeat the same
                        // values.
                        blnAlergyOnly = true;
                    }

                }
                else
                {
                    // Regist
                    RegistCSVdata(pGroupCode, objIOPersonalRecordData);
                }
            }
        }

        /// <summary>
        /// Stores one imported record inside a transaction. The history record is saved first
        /// because the diet, target, eating-habit and allergy records need its new 履歴データID. When
        /// any save fails, a message is shown and the method returns. CommitTrans is reached only
        /// after every save succeeded; on any other way out the transaction is rolled back.
        /// </summary>
        private void RegistCSVdata(string pGroupCode, InputOutputPersonalRecordData IOdata)
        {
            // BeginTrans is called before any lookup or save of this record, so every save below
            // runs after the transaction has been opened.
            NutritionService.Classes.DBService.BeginTrans();
            try
            {
            // 履歴データ 登録用
            BObject.PersonalHistoryData objHistoryData = new BObject.PersonalHistoryData();

            // 個人情報データ
            BObject.PersonalInfoData objPersonaInfoData = BLogic.PersonalInfoDataManager.GetData(IOdata.str氏名);
            // -1 marks a name with no personal record.
            if (objPersonaInfoData == null)
            {
                // 個人情報データが無い
                objHistoryData.個人情報データID = -1;
            }
            else
            {
                // 個人情報データがある
                objHistoryData.個人情報データID = objPersonaInfoData.個人情報データID;
            }
            // 指導日付
            objHistoryData.指導日付 = Convert.ToDateTime(IOdata.str指導日付);
            // 指導回数
            objHistoryData.指導回数 = IOdata.int指導回数;
            // No is copied as text, exactly as read from the file.
            objHistoryData.No = IOdata.strNo;
            // 性別
            objHistoryData.性別 = ((IOdata.str性別 == "男") ? 1 : 2);
            // 生年月日
            objHistoryData.生年月日 = IOdata.str生年月日;

            // 写真ファイル名
            objHistoryData.写真ファイル名 = IOdata.str写真ファイル名;


            // 主病名

            BObject.PersonalMainDiseaseData objPersonalMainDiseaseData = BLogic.PersonalMainDiseaseDataManager.GetData(IOdata.str主病名);
            // Master names are mapped back to IDs: -1 when the name has no entry, otherwise the
            // entry's ID. The same pattern follows for 既往歴, 職業, 施設名, 担当医師, 病棟, 指導担当 and 病室.
            if (objPersonalMainDiseaseData == null)
            {
                objHistoryData.主病名ID = -1;
            }
            else if (objPersonalMainDiseaseData.病名ID == 0)
            {
                objHistoryData.主病名ID = 0;
            }
            else
            {
                objHistoryData.主病名ID = objPersonalMainDiseaseData.病名ID;
            }

            // 既往歴
            BObject.PersonalPreDiseaseData objPersonalPreDiseaseData = BLogic.PersonalPreDiseaseDataManager.GetData(IOdata.str既往歴);
            if (objPersonalPreDiseaseData == null)
            {
                objHistoryData.既往歴ID = -1;
            }
            else if (objPersonalPreDiseaseData.病名ID == 0)
            {
                objHistoryData.既往歴ID = 0;
            }
            else
            {
                objHistoryData.既往歴ID = objPersonalPreDiseaseData.病名ID;
            }

            // 喫煙
            objHistoryData.喫煙 = ((IOdata.str喫煙 == "あり") ? 1 : 2);
            switch (IOdata.str喫煙)
            {
                case "あり":
                    objHistoryData.入院外来区分 = 1;
                    break;
                case "なし":
                    objHistoryData.入院外来区分 = 2;
                    break;
                default:
                    objHistoryData.入院外来区分 = -1;
                    break;
            }
            // 喫煙本数
            switch (IOdata.str喫煙本数)
            {
                // Reverses the export labels. An unmatched text, including an empty one, leaves
                // 喫煙本数 as the new object holds it.
                case "1本":
                    objHistoryData.喫煙本数 = 1;
                    break;
                case "2本":
                    objHistoryData.喫煙本数 = 2;
                    break;
                case "3本":
                    objHistoryData.喫煙本数 = 3;
                    break;
                case "4本":
                    objHistoryData.喫煙本数 = 4;
                    break;
                case "5本":
                    objHistoryData.喫煙本数 = 5;
                    break;
                case "6本":
                    objHistoryData.喫煙本数 = 6;
                    break;
                case "7本":
                    objHistoryData.喫煙本数 = 7;
                    break;
                case "8本":
                    objHistoryData.喫煙本数 = 8;
                    break;
                case "9本":
                    objHistoryData.喫煙本数 = 9;
                    break;
                case "10本":
                    objHistoryData.喫煙本数 = 10;
                    break;
                case "11本":
                    objHistoryData.喫煙本数 = 11;
                    break;
                case "12本":
                    objHistoryData.喫煙本数 = 12;
                    break;
                case "13本":
                    objHistoryData.喫煙本数 = 13;
                    break;
                case "14本":
                    objHistoryData.喫煙本数 = 14;
                    break;
                case "15本":
                    objHistoryData.喫煙本数 = 15;
                    break;
                case "16本":
                    objHistoryData.喫煙本数 = 16;
                    break;
                case "17本":
                    objHistoryData.喫煙本数 = 17;
                    break;
                case "18本":
                    objHistoryData.喫煙本数 = 18;
                    break;
                case "19本":
                    objHistoryData.喫煙本数 = 19;
                    break;
                case "20本":
                    objHistoryData.喫煙本数 = 20;
                    break;
                case "21本以上":
                    objHistoryData.喫煙本数 = 21;
                    break;

            }
            // 職業

            BObject.PersonalOccupationData objPersonalOccupationData = BLogic.PersonalOccupationDataManager.GetData(IOdata.str職業);
            if (objPersonalOccupationData == null)
            {
                objHistoryData.職業ID = -1;
            }
            else if (objPersonalOccupationData.職業ID == 0)
            {
                objHistoryData.職業ID = 0;
            }
            else
            {
                objHistoryData.職業ID = objPersonalOccupationData.職業ID;
            }
            // 身長
            objHistoryData.身長 = IOdata.dbl身長;
            // 体重
            objHistoryData.体重 = IOdata.dbl体重;
            // 腹回り
            objHistoryData.腹回り = IOdata.dbl腹回り;
            // 体脂肪
            objHistoryData.体脂肪 = IOdata.dbl体脂肪;
            // 脈拍
            objHistoryData.脈拍 = IOdata.int脈拍;
            // PostNo
            objHistoryData.PostNo = IOdata.strPostNo;
            // Adr
            objHistoryData.Adr = IOdata.strAdr;
            // TEL
            objHistoryData.Tel = IOdata.strTEL;
            // FAX
            objHistoryData.Fax = IOdata.strFAX;
            // 携帯
            objHistoryData.携帯番号 = IOdata.str携帯;
            // Email
            objHistoryData.メールアドレス = IOdata.strEmail;

            // 家族構成
            switch (IOdata.str家族構成)
            {
                // The labels must equal the texts written on export. An unmatched text leaves
                // 家族構成区分 unset.
                case "２人以上":
                    objHistoryData.家族構成区分 = 1;
                    break;
                case "高齢者同居":
                    objHistoryData.家族構成区分 = 2;
                    break;
                case "成長期子供有":
                    objHistoryData.家族構成区分 = 3;
                    break;
                case "１人暮らし":
                    objHistoryData.家族構成区分 = 4;
                    break;
            }

            // 料理担当者
            switch (IOdata.str料理担当者)
            {
                // An unmatched text leaves 料理担当区分 unset.
                case "自分":
                    objHistoryData.料理担当区分 = 1;
                    break;
                case "配偶者":
                    objHistoryData.料理担当区分 = 2;
                    break;
                case "子供":
                    objHistoryData.料理担当区分 = 3;
                    break;
                case "家族":
                    objHistoryData.料理担当区分 = 4;
                    break;
                case "他人":
                    objHistoryData.料理担当区分 = 5;
                    break;
            }

            // 投薬
            objHistoryData.メモ投薬 = IOdata.str投薬;

            // 併発症
            objHistoryData.メモ合併症 = IOdata.str合併症;
            objHistoryData.家族歴01 = IOdata.str家族歴01;
            objHistoryData.家族歴02 = IOdata.str家族歴02;
            objHistoryData.家族歴03 = IOdata.str家族歴03;
            objHistoryData.家族歴04 = IOdata.str家族歴04;
            objHistoryData.家族歴05 = IOdata.str家族歴05;
            objHistoryData.家族歴06 = IOdata.str家族歴06;
            objHistoryData.家族歴07 = IOdata.str家族歴07;
            objHistoryData.家族歴08 = IOdata.str家族歴08;
            objHistoryData.家族歴09 = IOdata.str家族歴09;
            objHistoryData.家族歴10 = IOdata.str家族歴10;
            objHistoryData.家族歴11 = IOdata.str家族歴11;
            objHistoryData.家族歴12 = IOdata.str家族歴12;

            // 施設名
            BObject.PersonalFacilitiesNameData objPersonalFacilitiesNameData = BLogic.PersonalFacilitiesNameDataManager.GetData(IOdata.str施設名);
            if (objPersonalFacilitiesNameData == null)
            {
                objHistoryData.施設ID = -1;
            }
            else if (objPersonalFacilitiesNameData.施設ID == 0)
            {
                objHistoryData.施設ID = 0;
            }
            else
            {
                objHistoryData.施設ID = objPersonalFacilitiesNameData.施設ID;
            }
            // 担当医師
            BObject.PersonalDoctorData objPersonalDoctorData = BLogic.PersonalDoctorDataManager.GetData(IOdata.str担当医師);
            if (objPersonalDoctorData == null)
            {
                objHistoryData.担当医師ID = -1;
            }
            else if (objPersonalDoctorData.医師ID == 0)
            {
                objHistoryData.担当医師ID = 0;
            }
            else
            {
                objHistoryData.担当医師ID = objPersonalDoctorData.医師ID;
            }

            // 病棟
            BObject.PersonalSickBuildingData objPersonalSickBuildingData = BLogic.PersonalSickBuildingDataManager.GetData(IOdata.str病棟);
            if (objPersonalSickBuildingData == null)
            {
                objHistoryData.病棟ID = -1;
            }
            else if (objPersonalSickBuildingData.病棟ID == 0)
            {
                objHistoryData.病棟ID = 0;
            }
            else
            {
                objHistoryData.病棟ID = objPersonalSickBuildingData.病棟ID;
            }

            // 入院/外来区分
            switch (IOdata.str入院外来区分)
            {
                // Any other text, including an empty one, becomes -1.
                case "入院":
                    objHistoryData.入院外来区分 = 1;
                    break;
                case "外来":
                    objHistoryData.入院外来区分 = 2;
                    break;
                default:
                    objHistoryData.入院外来区分 = -1;
                    break;
            }

            // 指導担当

            BObject.PersonalGuidancePersonData objPersonalGuidancePersonData = BLogic.PersonalGuidancePersonDataManager.GetData(IOdata.str指導担当);
            if (objPersonalGuidancePersonData == null)
            {
                objHistoryData.担当栄養士ID = -1;
            }
            else if (objPersonalGuidancePersonData.栄養士ID == 0)
            {
                objHistoryData.担当栄養士ID = 0;
            }
            else
            {
                objHistoryData.担当栄養士ID = objPersonalGuidancePersonData.栄養士ID;
            }

            // 病室

            BObject.PersonalSickRoomData objPersonalSickRoomData = BLogic.PersonalSickRoomDataManager.GetData(IOdata.str病室);
            if (objPersonalSickRoomData == null)
            {
                objHistoryData.病室ID = -1;
            }
            else if (objPersonalSickRoomData.病室ID == 0)
            {
                objHistoryData.病室ID = 0;
            }
            else
            {
                objHistoryData.病室ID = objPersonalSickRoomData.病室ID;
            }



            // 加算/非加算
            switch (IOdata.str加算非加算)
            {
                // Any other text, including an empty one, becomes -1.
                case "加算":
                    objHistoryData.加算非加算区分 = 1;
                    break;
                case "非加算":
                    objHistoryData.加算非加算区分 = 2;
                    break;
                default:
                    objHistoryData.加算非加算区分 = -1;
                    break;
            }

            // 労作区分
            switch (IOdata.str労作)
            {
                // An unmatched text leaves 労作区分 unset.
                case "低い":
                    objHistoryData.労作区分 = 1;
                    break;
                case "普通":
                    objHistoryData.労作区分 = 2;
                    break;
                case "高い":
                    objHistoryData.労作区分 = 3;
                    break;
            }

            // ＥＮ情報
            switch (IOdata.str栄養目標量)
            {
                // An unmatched text leaves EN設定区分 as the new object holds it. Any value other than
                // 1 or 2 takes the per-history diet branch below.
                case "自動設定":
                    objHistoryData.EN設定区分 = 1;
                    break;
                case "設定変更":
                    objHistoryData.EN設定区分 = 2;
                    break;
                case "指示量入力":
                    objHistoryData.EN設定区分 = 3;
                    break;
            }

            // 食品アレルギー
            switch (IOdata.str食品アレルギー)
            {
                // Any other text becomes -1. Only "有" leads to saving the allergy list.
                case "無":
                    objHistoryData.食品アレルギー区分 = 1;
                    break;
                case "有":
                    objHistoryData.食品アレルギー区分 = 2;
                    break;
                default:
                    objHistoryData.食品アレルギー区分 = -1;
                    break;
            }


            // 栄養目標値 情報
            BObject.YakusokuSyokujiSenData objDataYakusokuSyokujiSenData = null;
            // Both stay null for settings 1 and 2. A non-null value later means a per-history
            // record has to be saved.
            BObject.EiyoTargetData objTmpDataEiyoTargetData = null;
            // For settings 1 and 2, the shared diet entry is looked up by the 食種 name. EN変更 takes
            // its ID and EN指定量 its target energy. The result is used directly, so the name must
            // exist in the diet entries.
            if (objHistoryData.EN設定区分 == 1 || objHistoryData.EN設定区分 == 2)
            {
                using (BLogic.YakusokuSyokujiSenDataManager Manager = new YakusokuSyokujiSenDataManager())
                {
                    // GetItem is called with the 食種 name and true.
                    BObject.YakusokuSyokujiSenData objData = Manager.GetItem(IOdata.str食種, true);
                    // EN変更 holds the diet entry's ID. The export reads the diet back with
                    // GetItem(EN変更).
                    objHistoryData.EN変更 = objData.約束食事箋ID;
                    objHistoryData.EN指定量 = objData.目標エネルギー;
                }
            }
            else
            {
                // For any other setting, EN変更 is set to 1. A per-history diet entry and a target
                // set are built from the file's values, and both are saved once the history ID
                // exists.
                objHistoryData.EN変更 = 1;
                // EN指定量 takes the file's 目標エネルギー, which is also copied into the new diet entry
                // below.
                objHistoryData.EN指定量 = IOdata.int目標エネルギー;


                objDataYakusokuSyokujiSenData = new YakusokuSyokujiSenData();
                objDataYakusokuSyokujiSenData.食種名 = IOdata.str食種;
                objDataYakusokuSyokujiSenData.目標エネルギー = IOdata.int目標エネルギー;
                objDataYakusokuSyokujiSenData.基準たんぱく質g = IOdata.dblたんぱく質数量g;
                objDataYakusokuSyokujiSenData.基準脂質g = IOdata.dbl脂質数量g;
                objDataYakusokuSyokujiSenData.基準炭水化物g = IOdata.dbl炭水化物数量g;
                objDataYakusokuSyokujiSenData.基準塩分g = IOdata.dbl塩分g;
                // Food groups return to the 食品構成 indices they were exported from, from 00 for 穀類
                // to 12 for 海藻類, mirroring the assignments in GetInputPersonalrecordData.
                objDataYakusokuSyokujiSenData.食品構成00g = IOdata.dbl穀類g;
                objDataYakusokuSyokujiSenData.食品構成01g = IOdata.dblいも類g;
                objDataYakusokuSyokujiSenData.食品構成02g = IOdata.dbl砂糖類g;
                objDataYakusokuSyokujiSenData.食品構成03g = IOdata.dbl油脂類g;
                objDataYakusokuSyokujiSenData.食品構成04g = IOdata.dbl豆類g;
                objDataYakusokuSyokujiSenData.食品構成05g = IOdata.dbl魚介類g;
                objDataYakusokuSyokujiSenData.食品構成06g = IOdata.dbl肉類g;
                objDataYakusokuSyokujiSenData.食品構成07g = IOdata.dbl卵類g;
                objDataYakusokuSyokujiSenData.食品構成08g = IOdata.dbl乳類g;
                objDataYakusokuSyokujiSenData.食品構成09g = IOdata.dbl緑黄色野菜類g;
                objDataYakusokuSyokujiSenData.食品構成10g = IOdata.dblその他の野菜類g;
                objDataYakusokuSyokujiSenData.食品構成11g = IOdata.dbl果実類g;
                objDataYakusokuSyokujiSenData.食品構成12g = IOdata.dbl海藻類g;
                // The 栄養量 values are restored separately from the 基準 grams above.
                objDataYakusokuSyokujiSenData.栄養量たんぱく質 = IOdata.dblたんぱく質g;
                objDataYakusokuSyokujiSenData.栄養量脂質 = IOdata.dbl脂質g;
                objDataYakusokuSyokujiSenData.栄養量炭水化物 = IOdata.dbl炭水化物g;
                // Built from the diet name and energy. With 1800 kcal this gives the name followed
                // by " 1800kcal".
                objDataYakusokuSyokujiSenData.Bikou = objDataYakusokuSyokujiSenData.食種名 + " " + objDataYakusokuSyokujiSenData.目標エネルギー + "kcal";
                // Each 目標値nn from the file goes back to the same index of a new target record.
                objTmpDataEiyoTargetData = new EiyoTargetData();
                objTmpDataEiyoTargetData.目標値00 = IOdata.dbl目標値00;
                objTmpDataEiyoTargetData.目標値01 = IOdata.dbl目標値01;
                objTmpDataEiyoTargetData.目標値02 = IOdata.dbl目標値02;
                objTmpDataEiyoTargetData.目標値03 = IOdata.dbl目標値03;
                objTmpDataEiyoTargetData.目標値04 = IOdata.dbl目標値04;
                objTmpDataEiyoTargetData.目標値05 = IOdata.dbl目標値05;
                objTmpDataEiyoTargetData.目標値06 = IOdata.dbl目標値06;
                objTmpDataEiyoTargetData.目標値07 = IOdata.dbl目標値07;
                objTmpDataEiyoTargetData.目標値08 = IOdata.dbl目標値08;
                objTmpDataEiyoTargetData.目標値09 = IOdata.dbl目標値09;
                objTmpDataEiyoTargetData.目標値10 = IOdata.dbl目標値10;
                objTmpDataEiyoTargetData.目標値11 = IOdata.dbl目標値11;
                objTmpDataEiyoTargetData.目標値12 = IOdata.dbl目標値12;
                objTmpDataEiyoTargetData.目標値13 = IOdata.dbl目標値13;
                objTmpDataEiyoTargetData.目標値14 = IOdata.dbl目標値14;
                objTmpDataEiyoTargetData.目標値15 = IOdata.dbl目標値15;
                objTmpDataEiyoTargetData.目標値16 = IOdata.dbl目標値16;
                objTmpDataEiyoTargetData.目標値17 = IOdata.dbl目標値17;
                objTmpDataEiyoTargetData.目標値18 = IOdata.dbl目標値18;
                objTmpDataEiyoTargetData.目標値19 = IOdata.dbl目標値19;
                objTmpDataEiyoTargetData.目標値20 = IOdata.dbl目標値20;
                objTmpDataEiyoTargetData.目標値21 = IOdata.dbl目標値21;
                objTmpDataEiyoTargetData.目標値22 = IOdata.dbl目標値22;
                objTmpDataEiyoTargetData.目標値23 = IOdata.dbl目標値23;
                objTmpDataEiyoTargetData.目標値24 = IOdata.dbl目標値24;
                objTmpDataEiyoTargetData.目標値25 = IOdata.dbl目標値25;
                objTmpDataEiyoTargetData.目標値26 = IOdata.dbl目標値26;
                objTmpDataEiyoTargetData.目標値27 = IOdata.dbl目標値27;
                objTmpDataEiyoTargetData.目標値28 = IOdata.dbl目標値28;
                objTmpDataEiyoTargetData.目標値29 = IOdata.dbl目標値29;
                objTmpDataEiyoTargetData.目標値30 = IOdata.dbl目標値30;
            }

            // SUBJECT
            objHistoryData.Subject = IOdata.strSUBJECT;
            // OBJECT
            objHistoryData.Object = IOdata.strOBJECT;
            // 備考
            objHistoryData.Bikou = IOdata.strBikou;

            // 履歴データ登録
            if (BLogic.PersonalHistoryDataManager.Save(pGroupCode, objHistoryData) == null)
            {
                // A null result from Save is treated as failure and message I2001 is shown.
                // Because RegistCSVdata returns void, SetInputOutputPersonalRecordData does not
                // learn of the failure and moves on to the next record.
                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                return;
            }
            else
            {
                // Set only for settings other than 1 and 2.
                if (objDataYakusokuSyokujiSenData != null)
                {
                    // 履歴データID is read from objHistoryData after Save, which this code relies on to
                    // fill it in.
                    objDataYakusokuSyokujiSenData.履歴データID = objHistoryData.履歴データID;
                    using (BLogic.YakusokuSyokujiSenDataManager Manager = new YakusokuSyokujiSenDataManager())
                    {
                        if (!Manager.Save(pGroupCode, objDataYakusokuSyokujiSenData))
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                            return;
                        }
                    }
                }
                
                if (objTmpDataEiyoTargetData != null)
                {
                    // Linked by the same history ID as the diet entry.
                    objTmpDataEiyoTargetData.履歴データID = objHistoryData.履歴データID;
                    using (BLogic.EiyoTargetDataManager Manager = new EiyoTargetDataManager())
                    {
                        // Saved with the group code, which the export also passes to
                        // EiyoTargetDataManager.GetItem.
                        if (!Manager.Save(pGroupCode, objTmpDataEiyoTargetData))
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                            return;
                        }
                    }
                
                }
                // 食習慣データ登録
                if (IOdata.int食習慣設問1 != -1)
                {
                    // This list is built only when question 1 is not -1. That one answer decides
                    // for all 25, and answers 2 to 25 are saved as they are.
                    List<BObject.EatingHabitsData> lstEatingHabitsData = new List<BObject.EatingHabitsData>();

                    // Builds 25 answers with 食習慣調査ID 1 to 25 in question order. The export maps
                    // list positions 0 to 24 back to questions 1 to 25.
                    for (int cnt = 0; cnt < 25; cnt++)
                    {
                        BObject.EatingHabitsData objData = new BObject.EatingHabitsData();

                        // 食習慣調査ID runs from 1 to 25 in list order.
                        objData.食習慣調査ID = (cnt + 1);
                        switch (cnt + 1)
                        {
                            case 1:
                                objData.回答番号 = IOdata.int食習慣設問1;
                                break;
                            case 2:
                                objData.回答番号 = IOdata.int食習慣設問2;
                                break;
                            case 3:
                                objData.回答番号 = IOdata.int食習慣設問3;
                                break;
                            case 4:
                                objData.回答番号 = IOdata.int食習慣設問4;
                                break;
                            case 5:
                                objData.回答番号 = IOdata.int食習慣設問5;
                                break;
                            case 6:
                                objData.回答番号 = IOdata.int食習慣設問6;
                                break;
                            case 7:
                                objData.回答番号 = IOdata.int食習慣設問7;
                                break;
                            case 8:
                                objData.回答番号 = IOdata.int食習慣設問8;
                                break;
                            case 9:
                                objData.回答番号 = IOdata.int食習慣設問9;
                                break;
                            case 10:
                                objData.回答番号 = IOdata.int食習慣設問10;
                                break;
                            case 11:
                                objData.回答番号 = IOdata.int食習慣設問11;
                                break;
                            case 12:
                                objData.回答番号 = IOdata.int食習慣設問12;
                                break;
                            case 13:
                                objData.回答番号 = IOdata.int食習慣設問13;
                                break;
                            case 14:
                                objData.回答番号 = IOdata.int食習慣設問14;
                                break;
                            case 15:
                                objData.回答番号 = IOdata.int食習慣設問15;
                                break;
                            case 16:
                                objData.回答番号 = IOdata.int食習慣設問16;
                                break;
                            case 17:
                                objData.回答番号 = IOdata.int食習慣設問17;
                                break;
                            case 18:
                                objData.回答番号 = IOdata.int食習慣設問18;
                                break;
                            case 19:
                                objData.回答番号 = IOdata.int食習慣設問19;
                                break;
                            case 20:
                                objData.回答番号 = IOdata.int食習慣設問20;
                                break;
                            case 21:
                                objData.回答番号 = IOdata.int食習慣設問21;
                                break;
                            case 22:
                                objData.回答番号 = IOdata.int食習慣設問22;
                                break;
                            case 23:
                                objData.回答番号 = IOdata.int食習慣設問23;
                                break;
                            case 24:
                                objData.回答番号 = IOdata.int食習慣設問24;
                                break;
                            case 25:
                                objData.回答番号 = IOdata.int食習慣設問25;
                                break;
                        }

                        lstEatingHabitsData.Add(objData);
                    }

                    using (BLogic.EatingHabitsDataManager Manager = new EatingHabitsDataManager())
                    {
                        // Saved by history ID alone, without the group code.
                        if (!Manager.Save(objHistoryData.履歴データID, lstEatingHabitsData))
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                            return;
                        }
                    }
                }

                // アレルギーデータ登録
                if (IOdata.str食品アレルギー == "有")
                {
                    using (BLogic.PersonalAllergyDataManager Manager = new PersonalAllergyDataManager())
                    {
                        // The list holds the slots collected from all rows of the record. For a
                        // record with exactly five allergies, the all-empty extra row added
                        // nothing to it.
                        if (!Manager.Save(pGroupCode, objHistoryData.履歴データID, IOdata.lstPersonalAllergyData))
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Information);
                            return;
                        }
                    }
                }
                // CommitTrans is the last step and is reached only when every save above has
                // succeeded.
                NutritionService.Classes.DBService.CommitTrans();

            }
            }
            finally
            {
                NutritionService.Classes.DBService.RollbackTrans();
            }
        }

		#region IDisposable Support
		/// <summary>
		/// Held only so that Dispose has something to release.
		/// </summary>
		private System.ComponentModel.Component component = new System.ComponentModel.Component();
		/// <summary>
		/// Set on the first Dispose call.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Explicit disposal releases the component and suppresses the finalizer.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// After SuppressFinalize the destructor below no longer runs for this instance.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposed flag ensures the component is disposed at most once. From the finalizer,
		/// disposing is false, so the component is not touched there.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Without braces the inner if belongs to the outer one, and disposed is set to true on
			// every call, whichever branch ran.
			if( !this.disposed )
				if(disposing)
					component.Dispose();
			this.disposed=true;
		}
		/// <summary>
		/// Runs only when Dispose was never called.
		/// </summary>
		~PersonalRecordCSVDataManager()
		{
			// Passes false so the component is not touched during finalization.
			Dispose( false );
		}
		#endregion

		#endregion
	}
}
