/*
 * Holds one authentication header record made of credentials, a trial counter, a set of
 * per-feature int switches, machine identification, option and serial strings, Kbn codes, the
 * counts maxuser, inUse and addNum, and group and schema names. Every property is a direct get/set
 * over a private field, so the object enforces no relation between values; InUse may exceed
 * Maxuser, for example. NinsyouData keeps one instance as its Head next to a list of UserNinsyou
 * rows. Key, DeviceId, Pcname, Username, AddDate and UpdDate have the same names and types in
 * UserNinsyou.
 */
using System;

namespace PrisaFen.Service.Data
{
    class Ninsyou
    {
        /// <summary>
        /// Strings default to "" and ints to 0, so an unpopulated instance reads as empty text with
        /// zero counts and zero switches.
        /// </summary>
        private string userId = "";
        private string password = "";
        private int trial = 0;
        /// <summary>
        /// The feature switches are ints, not bools; the class gives no meaning to any value,
        /// limits none of them, and starts each at 0.
        /// </summary>
        private int nutritionalGuidanceFlg = 0; // 栄養指導
        private int statisticsFlg = 0;// 栄養指導分析
        private int orderFlg = 0;  //発注
        private int costFlg = 0;   //原価
        private int mealBalanceFlg = 0; // 栄養計算
        private int cookingFlg = 0; // 調理指示
        private int weekMenuFlg = 0; // 週間献立
        private int traceabilityFlg = 0;// トレーサビリティ
        /// <summary>
        /// Allergy follows the same int switch pattern as the Flg fields, even though its name
        /// lacks the suffix.
        /// </summary>
        private int allergy = 0; //アレルギー
        private int metabolicFlg = 0; //メタボリック
        private int calendarMenuFlg = 0; // カレンダ
        private int foodBillsFlg = 0; // 食品ビルダ
        private int reportFlg = 0; // 病院給食
        private int specificHealthFlg = 0; // 特定保健給食
        private int careManagementFlg = 0; // 介護栄養ケア・マネジメント
        private int displayBulkFlg = 0; // 日報表示す
        private string pcid = "";
        private string serialNumber = "";
        private string opt = "";
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, the same value an uninitialized DateTime field
        /// would hold, so writing it out gives no different default.
        /// </summary>
        private DateTime addDate = new DateTime();
        private DateTime updDate = new DateTime();
        private string mail = "";
        private string mVer = "";
        /// <summary>
        /// These codes match AngouKey's SystemKbn, OnlineKbn and NetKbn in type but are exposed
        /// here under the lower-case names Syskbn, Onlinekbn and Netkbn.
        /// </summary>
        private int syskbn = 0;
        private int onlinekbn = 0;
        private int netkbn = 0;
        /// <summary>
        /// Key is stored and returned exactly as given, and the object does no encryption or
        /// encoding of it or of Password.
        /// </summary>
        private string key = "";
        private string groupId = "";
        private string schema = "";
        private string activekey = "";
        /// <summary>
        /// maxuser, inUse and addNum are independent ints with no range checks, so zero, negative
        /// values, or InUse larger than Maxuser are all accepted.
        /// </summary>
        private int maxuser = 0;
        private int inUse = 0;
        private int addNum = 0;
        private string pcname = "";
        private string username = "";
        /// <summary>
        /// deviceId alone among the string fields has no initializer, so DeviceId returns null, not
        /// "", until it is assigned, and calling string methods on it before then throws
        /// NullReferenceException.
        /// </summary>
        private string deviceId;

        /// <summary>
        /// ユーザID。
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// パスワード。
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// 利用回数。
        /// </summary>
        public int Trial
        {
            // Trial is a plain counter; the setter does not increment, bound or check it, so a
            // caller changing the count has to read it, adjust it and write it back.
            get { return trial; }
            set { trial = value; }
        }

        /// <summary>
        /// 栄養指導有無。
        /// </summary>
        public int NutritionalGuidanceFlg
        {
            get { return nutritionalGuidanceFlg; }
            set { nutritionalGuidanceFlg = value; }
        }
        /// <summary>
        /// 栄養指導分析有無。
        /// </summary>
        public int StatisticsFlg
        {
            get { return statisticsFlg; }
            set { statisticsFlg = value; }
        }
        /// <summary>
        /// 発注有無。
        /// </summary>
        public int OrderFlg
        {
            get { return orderFlg; }
            set { orderFlg = value; }
        }
        /// <summary>
        /// 原価有無。
        /// </summary>
        public int CostFlg
        {
            get { return costFlg; }
            set { costFlg = value; }
        }
        /// <summary>
        /// 献立栄養有無。
        /// </summary>
        public int MealBalanceFlg
        {
            get { return mealBalanceFlg; }
            set { mealBalanceFlg = value; }
        }
        /// <summary>
        /// 調理指示有無。
        /// </summary>
        public int CookingFlg
        {
            get { return cookingFlg; }
            set { cookingFlg = value; }
        }
        /// <summary>
        ///　週間献立
        /// </summary>
        public int WeekMenuFlg
        {
            get { return weekMenuFlg; }
            set { weekMenuFlg = value; }
        }
        /// <summary>
        ///　トレーサビリティ
        /// </summary>
        public int TraceabilityFlg
        {
            get { return traceabilityFlg; }
            set { traceabilityFlg = value; }
        }
        /// <summary>
        /// アレルギー有無。
        /// </summary>
        public int Allergy
        {
            get { return allergy; }
            set { allergy = value; }
        }
        /// <summary>
        /// メタボリック有無。
        /// </summary>
        public int MetabolicFlg
        {
            get { return metabolicFlg; }
            set { metabolicFlg = value; }
        }
        /// <summary>
        /// カレンダー献立有無。
        /// </summary>
        public int CalendarMenuFlg
        {
            get { return calendarMenuFlg; }
            set { calendarMenuFlg = value; }
        }
        /// <summary>
        /// 食品ビルダ連動。
        /// </summary>
        public int FoodBillsFlg
        {
            get { return foodBillsFlg; }
            set { foodBillsFlg = value; }
        }
        /// <summary>
        /// 報告書システム。
        /// </summary>
        public int ReportFlg
        {
            get { return reportFlg; }
            set { reportFlg = value; }
        }
        /// <summary>
        /// 特定保健給食。
        /// </summary>
        public int SpecificHealthFlg
        {
            get { return specificHealthFlg; }
            set { specificHealthFlg = value; }
        }
        /// <summary>
        /// 介護栄養ケアマネジメント。
        /// </summary>
        public int CareManagementFlg
        {
            get { return careManagementFlg; }
            set { careManagementFlg = value; }
        }
        /// <summary>
        /// 日報表示。
        /// </summary>
        public int DisplayBulkFlg
        {
            get { return displayBulkFlg; }
            set { displayBulkFlg = value; }
        }

        /// <summary>
        /// PC固有番号。
        /// </summary>
        public string Pcid
        {
            // Pcid and SerialNumber are free-form strings; no format, length or uniqueness is
            // checked here.
            get { return pcid; }
            set { pcid = value; }
        }

        /// <summary>
        /// シリアル番号。
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// 製品オプション。
        /// </summary>
        public string Opt
        {
            get { return opt; }
            set { opt = value; }
        }

        /// <summary>
        /// メールアドレス。
        /// </summary>
        public string Mail
        {
            get { return mail; }
            set { mail = value; }
        }

        /// <summary>
        /// 最初登録日。
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// 更新日。
        /// </summary>
        public DateTime UpdDate
        {
            // UpdDate does not change when other properties change; it moves only when a caller
            // assigns it.
            get { return updDate; }
            set { updDate = value; }
        }

        /// <summary>
        /// Mister統合シリアルNo。
        /// </summary>
        public string MVer
        {
            get { return mVer; }
            set { mVer = value; }
        }

        /// <summary>
        /// システム区分。
        /// </summary>
        public int Syskbn
        {
            get { return syskbn; }
            set { syskbn = value; }
        }

        /// <summary>
        /// オンライン区分。
        /// </summary>
        public int Onlinekbn
        {
            get { return onlinekbn; }
            set { onlinekbn = value; }
        }

        /// <summary>
        /// ネット区分。
        /// </summary>
        public int Netkbn
        {
            get { return netkbn; }
            set { netkbn = value; }
        }

        /// <summary>
        /// アクティブ認証キー。
        /// </summary>
        public string Activekey
        {
            // Activekey is a separate field from Key, and setting one leaves the other untouched.
            get { return activekey; }
            set { activekey = value; }
        }

        /// <summary>
        /// 使用台数。
        /// </summary>
        public int InUse
        {
            get { return inUse; }
            set { inUse = value; }
        }

        /// <summary>
        /// 追加事用台数。
        /// </summary>
        public int AddNum
        {
            get { return addNum; }
            set { addNum = value; }
        }

        /// <summary>
        /// ＰＣ名称。
        /// </summary>
        public string Pcname
        {
            get { return pcname; }
            set { pcname = value; }
        }

        /// <summary>
        /// 使用者名称。
        /// </summary>
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        /// <summary>
        /// マックス使用者数。
        /// </summary>
        public int Maxuser
        {
            get { return maxuser; }
            set { maxuser = value; }
        }
        /// <summary>
        /// パスワード等の暗号キー。
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// デバイスID。
        /// </summary>
        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
        /// <summary>
        /// グループID。
        /// </summary>
        public string GroupId { get => groupId; set => groupId = value; }
        /// <summary>
        /// スキーマ。
        /// </summary>
        public string Schema { get => schema; set => schema = value; }
    }
}
