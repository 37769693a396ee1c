namespace NutritionService.BObject
{
    /// <summary>
    /// アレルギーマスタ（AllergyMaster）の一件
    /// </summary>
    public class AllergyMasterData
    {
        /// <summary>アレルギー分類コード</summary>
        public string AllergyCategory { get; set; } = "";

        /// <summary>アレルギー区分（1:特定原材料、2:準ずるもの、4:個別）</summary>
        public int AllergyKbn { get; set; }

        /// <summary>アレルギー名称</summary>
        public string AllergyName { get; set; } = "";

        /// <summary>略称</summary>
        public string ShortName { get; set; } = "";

        /// <summary>並び順</summary>
        public int Sort { get; set; }
    }
}
