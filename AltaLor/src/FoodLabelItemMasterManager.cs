/*
 * Defines FoodLabelItem, the row shape for a food label display item: code, names, default and
 * current display order, and a show-on-label flag. Also defines a manager that reads the item
 * list, or updates one item, through FoodLabelItemDL. Each manager call wraps its data-layer call
 * in DBService.GetConnection and disposes the connection only when that call returned true.
 */
using System.Collections.Generic;
using AltaLor.Classes;
namespace AltaLor
{
  public class FoodLabelItem
  {
    public string ItemCode { get; set; }
    public string ItemName { get; set; }
    public string DispName { get; set; }
    public int DispOrderDefault { get; set; }
    public int DispOrder { get; set; }
    public bool LabelShow { get; set; }

  }

  /// <summary>
  /// 食品表示項目Manager
  /// </summary>
  public class FoodLabelItemManager
  {
    /// <summary>
    /// 食品表示項目を更新
    /// </summary>
    /// <param name="foodLaelItemData"></param>
    /// <returns></returns>
    public static int Update(FoodLabelItem foodLaelItemData)
    {
      bool wConnectionOk = DBService.GetConnection();
      int cnt = 0;

      using (var datasQuery = new FoodLabelItemDL())
      {
        // The count from FoodLabelItemDL.Update is returned as is. This method does no checking of
        // its own.
        cnt = datasQuery.Update(foodLaelItemData);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return cnt;
    }

    /// <summary>
    ///  食品表示項目を取得
    /// </summary>
    /// <returns></returns>
    public static List<FoodLabelItem> GetFoodLabelItemList()
    {
      bool wConnectionOk = DBService.GetConnection();
      List<FoodLabelItem> wFoodLabelItemList;

      using (var wData = new FoodLabelItemDL())
      {
        wFoodLabelItemList = wData.GetFoodLabelItemList();
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return wFoodLabelItemList;
    }
  }
}
