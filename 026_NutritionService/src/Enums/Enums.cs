namespace NutritionService.Enums
{
    /// <summary>
    /// MessageBox表示文言タイプ
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Numbering starts at 1, so the values run from Information = 1 to Longlen = 5.
        /// </summary>
        Information = 1,
        Exclamation ,
        Error   ,
        Confirmation,
        Longlen
        
    }

    /// <summary>
    /// 検索条件
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// Starts at 1; every later member counts up from here, so adding a member before WeekMenu
        /// changes WeekMenu's value.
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
        WeekMenu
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
        /// On is 1 and Off is 2; zero is not a defined member.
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
        HealthGuidance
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
        Record
    }

    /// <summary>
    /// 献立採用処理の献立区分
    /// </summary>
    public enum ItemCategory
    {
        /// <summary>
        /// Day, Meal and Item are 1, 2 and 3; the default value 0 is not a defined category.
        /// </summary>
        Day = 1,
        Meal,
        Item
    }

}
