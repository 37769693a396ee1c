/*
 * Gathers one patient's record for printing as a flat field set. Numbers start at zero, but most
 * text fields have no initializer and are null until set, so string building over an unfilled
 * object meets null rather than empty text; only 写真ファイル名, 目標体重 and 運動 start empty.
 */
using System;

namespace NutritionPersonalInf.BObject
{
    public class PrintPersonalData
    {
        public long 個人情報データID = -1;
        public string No;
        public string 患者名;
        public string 性別;
        public string 生年月日;
        /// <summary>
        /// Text here, while PersonalSearchData keeps age as an int.
        /// </summary>
        public string 年齢;
        /// <summary>
        /// No initializer, so DateTime.MinValue until assigned.
        /// </summary>
        public DateTime 指導日付;
        public string 担当医師;
        public string 担当管理栄養士;
        public long 指導回数;
        public string ふりがな;
        public string 職業;
        public double 身長 = 0.0;
        public double 体重 = 0.0;
        public double 標準体重 = 0.0;
        public double BMI値 = 0.0;
        public double 肥満度 = 0.0;
        /// <summary>
        /// double here but int in InputOutputPersonalRecordData and YakusokuSyokujiSenData;
        /// assigning those ints here converts implicitly.
        /// </summary>
        public double 目標エネルギー = 0.0;
        public string 主病名;
        public string 入院外来;
        public string 既往歴;
        public string 加算非加算;
        public double たんぱく質量 = 0.0;
        public double たんぱく質比 = 0.0;
        public double 脂質量 = 0.0;
        public double 脂質比 = 0.0;
        public double 炭水化物量 = 0.0;
        public double 炭水化物比 = 0.0;
        public double 塩分 = 0.0;
        public string PostNo;
        public string Adr;
        public string Tel;
        public string Fax;
        public string 携帯番号;
        public string メールアドレス;
        public string 労作;
        public string 食品アレルギー;
        public string 家族構成;
        public string 料理担当;
        public string 投薬;
        public string 合併症;
        public string 家族歴01;
        public string 家族歴02;
        public string 家族歴03;
        public string 家族歴04;
        public string 家族歴05;
        public string 家族歴06;
        public string 家族歴07;
        public string 家族歴08;
        public string 家族歴09;
        public string 家族歴10;
        public string 家族歴11;
        public string 家族歴12;
        public string SUBJECT;
        public string OBJECT;
        public string Bikou;
        public string エネルギー設定;
        /// <summary>
        /// These start at 0, where PersonalHistoryData starts EN設定区分 and EN変更 at 1 and 労作区分 at -1.
        /// </summary>
        public int 性別区分 = 0;
        public int 労作区分 = 0;
        public int EN設定区分 = 0;
        public int EN変更 = 0;
        public double EN指定量 = 0.0;
        public string 写真ファイル名 = "";

        public double BMI目標値 = 0;
        public string 目標体重 = "";
        public string 運動 = "";
        public int 妊婦区分 = 0;
        public double 筋肉 = 0.0;
        public double 血清アルブミン = 0.0;
        public double 血清総コレステロール = 0.0;
        public double 血清ヘモグロビン = 0.0;
    }
}
