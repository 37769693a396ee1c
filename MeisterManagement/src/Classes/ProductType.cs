namespace MasterCommon
{
    /// <summary>
    /// 調合一覧の子区分 (ChildProductType の値: AltaLor.Enums.ProductTypes と同じ)
    /// </summary>
    public enum ProductType
    {
        MaterialListProduct = 1,      // 製品
        MaterialListHalfProduct = 2,  // 半製品
        MaterialListReceipe = 3,      // 仕込品
        MaterialListWorkgroup = 4,    // 按分原料親
        FoodIngredient = 8,           // 原材料
        FoodAdditive = 9,             // 添加物
        FOODINGREDIENT = FoodIngredient,
        ADDITIVE = FoodAdditive,
    }
}
