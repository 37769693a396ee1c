namespace MeisterManagement.UserControls
{
    /// <summary>
    /// 調合一覧の行区分 (ChildProductType の値)
    /// </summary>
    public enum FOODLIST_CHILD_TYPE
    {
        S = 1,  // 製品
        H = 2,  // 半製品
        Z = 3,  // 仕込品
        M = 8,  // 原材料
        C = 9,  // 添加物
    }
}
