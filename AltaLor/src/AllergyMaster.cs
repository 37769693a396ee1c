namespace AltaLor
{
    /// <summary>
    /// アレルギーマスタ (one row of AllergyMaster, read by AllergyMasterDL).
    /// </summary>
    public class AllergyMaster
    {
        /// <summary>アレルギー分類</summary>
        public string AllergyCategory { get; set; }

        /// <summary>アレルギー区分</summary>
        public int AllergyKbn { get; set; }

        /// <summary>アレルギー原料</summary>
        public string AllergyName { get; set; }

        /// <summary>省略名</summary>
        public string ShortName { get; set; }

        /// <summary>原材料名</summary>
        public string DispIngredient { get; set; }

        /// <summary>食品添加物名</summary>
        public string DispAdditive { get; set; }

        /// <summary>表示順</summary>
        public int Sort { get; set; }
    }
}
