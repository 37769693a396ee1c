namespace AltaLor
{
    /// <summary>
    /// 食材の区分 (ProductTypes.Genzairyo / Tenkabutsu と同じ値)
    /// </summary>
    public enum ProductList
    {
        原材料 = 8,
        食添 = 9,
    }
}
