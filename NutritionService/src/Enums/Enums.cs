/*
 * Enumerations shared across screens: message-box kinds, search modes, option switches, list-edit
 * categories, menu categories, meal times and calculation flags. Most of these enums add alias
 * members that reuse an existing member's value, so names written differently compare equal; for
 * example, MessageType.Warning equals MessageType.Exclamation. Because several names share one
 * value, Enum.ToString and Enum.GetName may return any of those names for that value, so code
 * should compare values, not names. Some enums give explicit numbers that continue straight after
 * the implicit sequence, so inserting a member among the implicit ones would shift values onto the
 * explicit ones.
 */
namespace NutritionService.Enums
{
    /// <summary>
    /// MessageBox表示文言タイプ
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Information is 1, so the implicit members run Exclamation 2, Error 3, Confirmation 4 and
        /// Longlen 5; the aliases below point only at the first four.
        /// </summary>
        Information = 1,
        Exclamation ,
        Error   ,
        Confirmation,
        Longlen,

        // 他の画面が使う別名（同じ種別は同じ値）
        // 情報：OKボタンのみ
        INFORMATION = Information,
        /// <summary>
        /// All names in this group equal 1, so a switch can use only one of them as a case label.
        /// </summary>
        INFOMATION = Information,
        Infomation = Information,
        info = Information,
        Info = Information,
        INFO = Information,
        INF = Information,
        I = Information,
        OK = Information,
        OKOnly = Information,
        OKONLY = Information,
        MsgOK = Information,
        ShowMessage = Information,
        Message = Information,
        none = Information,
        なし = Information,
        参照 = Information,
        Guidance = Information,
        INFO_DIALOG = Information,
        補足 = Information,
        // 警告
        Warning = Exclamation,
        /// <summary>
        /// These names all equal 2 (Exclamation).
        /// </summary>
        warning = Exclamation,
        WARNING = Exclamation,
        WARN = Exclamation,
        警告 = Exclamation,
        ExclamationMessage = Exclamation,
        InvalidData = Exclamation,
        // エラー
        ERROR = Error,
        /// <summary>
        /// These names all equal 3 (Error).
        /// </summary>
        error = Error,
        ERR = Error,
        エラー = Error,
        ERROR_DIALOG = Error,
        DLG_Error = Error,
        Stop = Error,
        // 確認：はい／いいえ（戻り値で判定する）
        Question = Confirmation,
        /// <summary>
        /// These names all equal 4 (Confirmation).
        /// </summary>
        question = Confirmation,
        QUESTION = Confirmation,
        QST = Confirmation,
        Q = Confirmation,
        YesNo = Confirmation,
        NoYes = Confirmation,
        CONFIRM_YESNO = Confirmation,
        Confirm = Confirmation,
        確認 = Confirmation,
        OKCancel = Confirmation,
        OkCancel = Confirmation,
        OkCn = Confirmation,
        Require = Confirmation,
        DLG_Confirm = Confirmation,
        情報 = Confirmation,
    }

    /// <summary>
    /// 検索条件
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// Food is 1 and each following member counts up by one, so WeekMenu ends at 11 and the
        /// explicit DayKondate = 12 follows without overlap. None takes 0, which is also the
        /// default value of an unassigned SearchType field.
        /// </summary>
        Food=1,
        ItemMenu,
        MealMenu,
        DayMenu,
        FoodGroup,
        DayMenuOnly,
        MealMenuOnly,
        ItemMenuOnly,
        DayMenuOnlyDateSelect,
        CookingData,
        /// <summary>
        /// 週献立検索条件
        /// </summary>
        WeekMenu,

        /// <summary>
        /// 未検索
        /// </summary>
        None = 0,

        /// <summary>
        /// 一日献立（一日・一食・一品を切り替えて検索）
        /// </summary>
        DayKondate = 12,
        /// <summary>
        /// Values 13 to 23 are set explicitly. Adding a member among the implicit ones above would
        /// move WeekMenu to 12, where it would share a value with DayKondate.
        /// </summary>
        All = 13,
        Supplies = 14,
        StatisticsMenu = 15,
        KONDATE = 16,
        MenuSearch = 17,
        カレンダー検索 = 18,
        CommonMenu = 19,
        DayWeeklyMenu = 20,
        MealWeeklyMenu = 21,
        ItemWeeklyMenu = 22,
        DayKondateList = 23,

        // 他の画面が使う別名（同じ献立区分は同じ値）
        OneItemMenu = ItemMenu,
        /// <summary>
        /// These item aliases all equal ItemMenu (2), not ItemMenuOnly (8).
        /// </summary>
        ONEITEMMENU = ItemMenu,
        OneitemMenu = ItemMenu,
        Item = ItemMenu,
        OneItem = ItemMenu,
        OneITEM = ItemMenu,
        OneDish = ItemMenu,
        OneItemMenuSingleSearch = ItemMenu,
        食品献立Search = ItemMenu,
        献立I = ItemMenu,
        ItemAll = ItemMenu,
        一品単位 = ItemMenu,
        週間献立一品検索 = ItemMenu,
        ONE_ITEM_MENU_SEARCH = ItemMenu,
        OneMealMenu = MealMenu,
        /// <summary>
        /// These meal aliases all equal MealMenu (3), not MealMenuOnly (7).
        /// </summary>
        MEALMENU = MealMenu,
        MEAL_MENU = MealMenu,
        Meal = MealMenu,
        OneMeal = MealMenu,
        OneMEAL = MealMenu,
        Individual = MealMenu,
        OneMealMenuSingleSearch = MealMenu,
        食事献立Search = MealMenu,
        献立M = MealMenu,
        MealAll = MealMenu,
        一食単位 = MealMenu,
        週間献立一食検索 = MealMenu,
        MEAL_SEARCH_FOR_MEAL = MealMenu,
        Day = DayMenu,
        OneDay = DayMenu,
        OneDAY = DayMenu,
        OneDayMenuSingleSearch = DayMenu,
        献立D = DayMenu,
        /// <summary>
        /// OneDayMenu and the names below map to DayKondate (12), while Day, OneDay and the others
        /// above map to DayMenu (4), so these two groups of day names are not interchangeable.
        /// </summary>
        OneDayMenu = DayKondate,
        ONEDAYMENU = DayKondate,
        DayAll = DayKondate,
        日献立Search = DayKondate,
        週単位 = DayKondate,
        週間献立一日検索 = DayKondate,
    }

    /// <summary>
    /// リスト一覧のスクラップ率選択肢区分
    /// </summary>
    /// <remarks>
    /// 料理検索で使用
    /// </remarks>
    public enum ScrapageRateType
    {
        /// <summary>
        /// On is 1 and Off is 2; ScrapageFlag below takes its values from these two.
        /// </summary>
        On = 1,
        Off
    }

    /// <summary>
    /// オプション設定区分
    /// </summary>
    public enum OptionType
    {
        /// <summary>
        /// デモ
        /// </summary>
        Demo=0,

        /// <summary>
        /// 統計ツール
        /// </summary>
        StatisticsTool,

        /// <summary>
        /// 調理実行 
        /// </summary>
        CookingExecution,

        /// <summary>
        /// 購買オーダ
        /// </summary>
        Order,

        /// <summary>
        /// 個人情報
        /// </summary>
        PersonalInfo,

        /// <summary>
        /// メタボ
        /// </summary>
        Metabolic,

        /// <summary>
        /// 献立作成予定
        /// </summary>
        MenuSchedule,

        /// <summary>
        /// 調達表
        /// </summary>
        Shocsats,

        /// <summary>
        /// 品群別予定作成
        /// </summary>
        MenuDev,

        /// <summary>
        /// バランスガイド
        /// </summary>
        BalanceGuide,

        /// <summary>
        /// バッチ表示
        /// </summary>
        BatchDisplay,

        /// <summary>
        /// アレルギー指示
        /// </summary>
        AllergyOpt,

        /// <summary>
        /// ケアマネジメント
        /// </summary>
        CareManagement,

        /// <summary>
        /// 十食品群
        /// </summary>
        Toresabiriti,

        /// <summary>
        /// 各種帳票
        /// </summary>
        Report,

        /// <summary>
        /// コスト
        /// </summary>
        Cost,

        /// <summary>
        /// 栄養指導
        /// </summary>
        HealthGuidance,

        // OptionService.blOption（30件）の添え字なので 30 未満
        IsSetFoodKbn = 17,
        /// <summary>
        /// With Demo = 0, the implicit members end at HealthGuidance = 16, so IsSetFoodKbn takes 17
        /// and this run of explicit numbers reaches 25. Adding a member among the implicit ones
        /// would make HealthGuidance 17, sharing a value with IsSetFoodKbn.
        /// </summary>
        SetGroupCare = 18,
        FoodGroupManagement = 19,
        JallarixShokuzai = 20,
        OP047IkoShokuhinChaneHyoji = 21,
        OPT_51異常値 = 22,
        SyoriPastHienHuyou = 23,
        Callatec規格 = 24,
        過去献立入力機能強化1 = 25,

        // 他の画面が使う別名（同じオプションは同じ値）
        // デモ版でない：印刷・出力・取込み
        EXCEL = Demo,
        /// <summary>
        /// EXCEL and the names down to BackupRecovery all equal Demo (0), which is also the default
        /// value of an OptionType, so testing any of them is the same test as testing Demo.
        /// </summary>
        Excel = Demo,
        BE1 = Demo,
        Print = Demo,
        帳票管理 = Demo,
        UsePrinter = Demo,
        Office利用 = Demo,
        データ取り込み区分 = Demo,
        OP_NUTRIENT_MANAGEMENT_PART_TIME = Demo,
        BackupRecovery = Demo,
        /// <summary>
        /// These names equal PersonalInfo (4); LUNCHCARD below equals Shocsats (7), and the next
        /// two equal BalanceGuide (9).
        /// </summary>
        personalInf = PersonalInfo,
        Privacy = PersonalInfo,
        IsSetPersonalManage = PersonalInfo,
        個人認証 = PersonalInfo,
        OP_INDIVISUALRECORD = PersonalInfo,
        LUNCHCARD = Shocsats,
        IsSetFoodGuide = BalanceGuide,
        PbService157 = BalanceGuide,
        /// <summary>
        /// Every allergy-related name from here to the Report alias resolves to AllergyOpt (11).
        /// </summary>
        Allergy = AllergyOpt,
        ALLERGY = AllergyOpt,
        Alergy = AllergyOpt,
        Allergens = AllergyOpt,
        AllergyOn = AllergyOpt,
        Allergy4 = AllergyOpt,
        AllergySearch = AllergyOpt,
        AllergyType = AllergyOpt,
        ALLERGY_COLUMN = AllergyOpt,
        IsAllergyDisplay = AllergyOpt,
        AllergyPmarkPrint = AllergyOpt,
        FoodAllergy = AllergyOpt,
        FIVE_COLORS_SELECT = AllergyOpt,
        アレルギー警告機能 = AllergyOpt,
        /// <summary>
        /// NOURYHOUKOKUSYO equals Report (14), and CostCalc equals Cost (15).
        /// </summary>
        NOURYHOUKOKUSYO = Report,
        CostCalc = Cost,
    }

    /// <summary>
    /// 一覧編集の項目選択区分
    /// </summary>
    public enum ClassificationType
    {
        /// <summary>
        /// 料理種
        /// </summary>
        FoodKind = 1,

        /// <summary>
        /// 食材種
        /// </summary>
        Material,

        /// <summary>
        /// 調理法
        /// </summary>
        Cooking,

        /// <summary>
        /// 旬
        /// </summary>
        Season,

        /// <summary>
        /// 単位
        /// </summary>
        Unit,
        /// <summary>
        /// 経過記録
        /// </summary>
        Record,

        // 別名
        Type = FoodKind,
        /// <summary>
        /// Ingredients equals Material (2), and Type equals FoodKind (1); the implicit members run
        /// from FoodKind 1 to Record 6.
        /// </summary>
        Ingredients = Material
    }

    /// <summary>
    /// 献立採用処理の献立区分
    /// </summary>
    public enum ItemCategory
    {
        /// <summary>
        /// Day is 1, Meal 2 and Item 3; the FOOD_PLANNER_ names and Dish reuse these values.
        /// </summary>
        Day = 1,
        Meal,
        Item,

        // 別名
        FOOD_PLANNER_DAY = Day,
        FOOD_PLANNER_MEAL = Meal,
        FOOD_PLANNER_ITEM = Item,
        Dish = Item
    }

    /// <summary>
    /// 献立の時間帯（TimeZoneMaster.TimeId）
    /// </summary>
    public enum TimeType
    {
        /// <summary>
        /// BREAKFAST is 1, LUNCH 2, DINNER 3 and SNACK 4. A cast such as (TimeType)5 still compiles
        /// and runs, but matches no named member.
        /// </summary>
        BREAKFAST = 1,
        LUNCH,
        DINNER,
        SNACK
    }

    /// <summary>
    /// 廃棄率を計算に使うか（献立の ScrappageFlag、ScrapageRateType と同じ値）
    /// </summary>
    public enum ScrapageFlag
    {
        /// <summary>
        /// CURRENT is 1 and OLD is 2 because they are cast from ScrapageRateType.On and Off, so
        /// changing that enum changes these values too.
        /// </summary>
        CURRENT = (int)ScrapageRateType.On,
        OLD = (int)ScrapageRateType.Off
    }

    /// <summary>
    /// 重量変化率を計算に使うか（献立の WeightchangeFlag：1 で使う）
    /// </summary>
    public enum CalcWeightDifflag
    {
        /// <summary>
        /// OLD is 0, the default of an unassigned CalcWeightDifflag, so a flag never set reads as
        /// OLD.
        /// </summary>
        OLD = 0,
        NEW = 1
    }

}
