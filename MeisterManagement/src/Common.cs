namespace MeisterManagement
{
    /// <summary>
    /// マスタ画面の区分
    /// </summary>
    public static class Common
    {
        /// <summary>食品マスタの区分 (AltaLor.Enums.ProductTypes と同じ値)</summary>
        public enum ProductType
        {
            GenzairyoMaster = 8,
            TenkabutsuMaster = 9,
        }

        /// <summary>アレルギー区分 (AllergyMaster.AllergyKbn)</summary>
        public enum AllergyKbn
        {
            Allergy = 1,  // 特定原材料
            Trace = 2,    // 特定原材料に準ずるもの
            Kontei = 3,
        }
    }
}
