/*
 * Defines two field-only classes: one row of the guidance history record, and a search class that
 * pairs IDs with display text. The row class stores related master entries as int IDs starting at
 * -1. Building a row has side effects: it calls PathService.NoImagePath() for the photo name and
 * reads the clock for the guidance date.
 */
using System;
using NutritionService.Classes;

namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// 個人記録入力結果登録ﾃｰﾌﾞﾙデータ格納クラス
    /// </summary>
    public class PersonalHistoryData
    {
        public int 履歴データID = -1;
        public int 個人情報データID = -1;
        public DateTime 指導日付 = DateTime.Now;
        public string 指導開始時間 = "";
        public string 指導終了時間 = "";
        /// <summary>
        /// Starts at 1, unlike the 0 in InputOutputPersonalRecordData and PrintPersonalData.
        /// </summary>
        public int 指導回数 = 1;
        public int 予約区分 = 0;
        public string No = "";
        public string 生年月日 = "";
        /// <summary>
        /// An int code starting at -1, where the screen and print classes hold sex as text.
        /// </summary>
        public int 性別 = -1;
        public int 職業ID = -1;
        public int 担当医師ID = -1;
        public int 担当栄養士ID = -1;
        public int 病棟ID = -1;
        public int 病室ID = -1;
        public int 主病名ID = -1;
        public int 既往歴ID = -1;
        public int 入院外来区分 = 0;
        public int 加算非加算区分 = 0;
        public string PostNo = "";
        public string Adr = "";
        public string Tel = "";
        public string Fax = "";
        public string 携帯番号 = "";
        public string メールアドレス = "";
        public string 写真ファイル名 = PathService.NoImagePath();
        public int 施設ID = -1;
        public double 身長 = 0.0;
        public double 体重 = 0.0;
        public int 労作区分 = -1;
        public int 食品アレルギー区分 = -1;
        public int 家族構成区分 = -1;
        public int 料理担当区分 = -1;
        public string メモ投薬 = "";
        public string メモ合併症 = "";
        public string Bikou = "";
        public string 家族歴01 = ",";
        public string 家族歴02 = ",";
        public string 家族歴03 = ",";
        public string 家族歴04 = ",";
        public string 家族歴05 = ",";
        public string 家族歴06 = ",";
        public string 家族歴07 = ",";
        public string 家族歴08 = ",";
        public string 家族歴09 = ",";
        public string 家族歴10 = ",";
        public string 家族歴11 = ",";
        public string 家族歴12 = ",";

        public string Subject = "";
        public string Object = "";
        public string Assessment = "";
        public string Plan = "";

        /// <summary>
        /// Defaults are 1, 1 and 0, while PrintPersonalData starts all three at 0; EN指定量 is int
        /// here but double there, so copying it back needs a cast.
        /// </summary>
        public int EN設定区分 = 1;
        public int EN変更 = 1;
        public int EN指定量 = 0;

        public string 総合評価 = "";
        /// <summary>
        /// Starts at 0 rather than the -1 of every other ID field in this class.
        /// </summary>
        public int 次回予約データID = 0;

        public int 摂取献立１ID = -1;
        public int 摂取献立２ID = -1;
        public int 摂取献立３ID = -1;
        public int 摂取献立４ID = -1;
        public int 摂取献立５ID = -1;

        public string 医師コメント = "";
        public string 食事療法ポイント手入力 = "";
        public int 喫煙 = -1;
        public int 喫煙本数 = -1;
        public double 腹回り = 0.0;
        public double 体脂肪 = 0.0;
        public int 脈拍 = 0;

        public double BMI目標値 = 0;
        public string 運動 = "";
        public string 目標体重 = "";

        /// <summary>
        /// The two audit DateTimes have no initializer, so they hold DateTime.MinValue until set,
        /// unlike the master classes that take DateTime.Now.
        /// </summary>
        public string 更新者 = "";
        public DateTime 更新日時;
        public string 追加者 = "";
        public DateTime 追加日時;
        public int 妊婦区分 = 0;

        public double 筋肉 = 0.0;
        public double 血清アルブミン = 0.0;
        public double 血清総コレステロール = 0.0;
        public double 血清ヘモグロビン = 0.0;

    }
    /// <summary>
    /// 個人記録入力結果登録ﾃｰﾌﾞﾙデータ格納クラス(検索条件格納用)
    /// </summary>
    public class PersonalHistoryDataSearch
    {
        /// <summary>
        /// The IDs and 回数 start at -1, while 指導日 holds DateTime.MinValue until set.
        /// </summary>
        public int 履歴データID = -1;
        public DateTime 指導日;
        public int 担当医師ID = -1;
        public string 担当医師 = "";
        public int 担当栄養士ID = -1;
        public string 担当栄養士 = "";
        public int 患者ID = -1;
        public string 患者 = "";
        public string 主病名 = "";
        public string 生年月日 = "";
        public int 回数 = -1;
        public string 入院外来 = "";
        public string 加算非加算 = "";
    }
}
