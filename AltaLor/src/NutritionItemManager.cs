/*
 * Defines NutritionItem, a nutrition item row. It holds the item's code, names and unit, its
 * decimal digits, its display row, column, style and order, and its editable and show-on-label
 * flags. Also defines a manager that reads the item list, or updates one item, through
 * NutritionItemDL. Both manager calls wrap the data-layer call in DBService.GetConnection and
 * dispose the connection only when that call returned true.
 */
using System.Collections.Generic;
using AltaLor.Classes;
namespace AltaLor
{
  public class NutritionItem
  {
    public int ItemId { get; set; }
    public int ItemType { get; set; }
    public string ItemCode { get; set; }
    public string ItemName { get; set; }
    public string DispName { get; set; }
    public string Unit { get; set; }
    public int DecimalDigit { get; set; }
    public int DispRow { get; set; }
    public int DispCol { get; set; }
    public int DispStyle { get; set; }
    public int DispOrderDefault { get; set; }
    public int DispOrder { get; set; }
    public bool IsEditable { get; set; }
    public bool IsShowLabel { get; set; }

  }

  /// <summary>
  /// 栄養成分項目Manager
  /// </summary>
  public class NutritionItemManager
  {
    /// <summary>
    /// 栄養成分を更新
    /// </summary>
    /// <param name="nutritionItemData"></param>
    /// <returns></returns>
    public static int Update(NutritionItem nutritionItemData)
    {
      bool wConnectionOk = DBService.GetConnection();
      int cnt = 0;

      using (var datasQuery = new NutritionItemDL())
      {
        // cnt starts at 0 but is overwritten here, so the caller receives exactly the count that
        // NutritionItemDL.Update returns.
        cnt = datasQuery.Update(nutritionItemData);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return cnt;
    }

    /// <summary>
    ///  栄養成分を取得
    /// </summary>
    /// <returns></returns>
    public static List<NutritionItem> GetNutritionItemList()
    {
      bool wConnectionOk = DBService.GetConnection();
      List<NutritionItem> wNutritionItemList;

      using (var wData = new NutritionItemDL())
      {
        wNutritionItemList = wData.GetNutritionItemList();
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return wNutritionItemList;
    }
  }
}
