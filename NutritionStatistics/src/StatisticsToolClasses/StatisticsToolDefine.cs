namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>
    /// 統計ツールの Excel 出力の列位置（1 から）。栄養成分詳細表は 1〜256 列を行ごと扱い、
    /// 食品名などの文字列を 2〜4 列、数値を 5 列目から書く。
    /// </summary>
    public static class StatisticsToolDefine
    {
        public const int EXCEL_GRAPH_FSTCOL = 1;
        public const int EXCEL_NAME_COL = 2;
        public const int EXCEL_DT2_NAMECOL = 4;
        public const int EXCEL_DT2_CODECOL = 5;
        public const int EXCEL_DT2_MAXCOL = 256;
        public const int EXCEL_LASTCOL = 256;
    }
}
