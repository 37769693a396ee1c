namespace AltaLor.Enums
{
    /// <summary>
    /// Meister商品区分
    /// </summary>
    public class ProductTypes
    {
        /// <summary>
        /// 品種区分なし
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// 製品
        /// </summary>
        public const int Seihin = 1;
        /// <summary>
        /// 半製品
        /// </summary>
        public const int Hanseihin = 2;
        /// <summary>
        /// 仕込品
        /// </summary>
        public const int Shikomihin = 3;
        /// <summary>
        /// 原材料
        /// </summary>
        public const int Genzairyo = 8;
        /// <summary>
        /// 添加物
        /// </summary>
        public const int Tenkabutsu = 9;
        /// <summary>
        /// 製品
        /// </summary>
        public const int TempSeihin = 11;
        /// <summary>
        /// 半製品
        /// </summary>
        public const int TempHanseihin = 12;
        /// <summary>
        /// 仕込品
        /// </summary>
        public const int TempShikomihin = 13;
        /// <summary>
        /// 按分原料親
        /// </summary>
        public const int AnbunOya = 4;

        // The names 015 uses for the same types.
        public const int Product = Seihin;
        public const int ProductCocktail = Hanseihin;
        public const int ProductAssort = Shikomihin;
        public const int Clone = AnbunOya;
        public const int Foods = Genzairyo;
        public const int Addtive = Tenkabutsu;
    }
}
