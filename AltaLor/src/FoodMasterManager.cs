/*
 * Defines FoodUsageMaster, a food usage master row. Also defines a manager that reads either the
 * whole usage list or one entry by usage id through FoodUsageMasterDL. Both reads wrap the
 * data-layer call in DBService.GetConnection and dispose the connection only when that call
 * returned true.
 */
using System.Collections.Generic;
using AltaLor.Classes;

namespace AltaLor
{
  public class FoodUsageMaster
  {
    public int UsageId { get; set; }
    public string UsageName { get; set; }
    public int DispType { get; set; }
    public string DispTypeName { get; set; }
    public int DispOrder { get; set; }

    /// <summary>
    /// The string properties start as empty strings rather than null, so a new instance can be
    /// shown or concatenated without null checks.
    /// </summary>
    public FoodUsageMaster()
    {
      this.UsageId = 0;
      this.UsageName = "";
      this.DispType = 0;
      this.DispTypeName = "";
      this.DispOrder = 0;
    }
  }

  /// <summary>
  /// 食品用途マスタManager
  /// </summary>
  public class FoodUsageMasterManager
  {
    public static List<FoodUsageMaster> GetFoodUsageMasterList()
    {
      bool wConnectionOk = DBService.GetConnection();
      List<FoodUsageMaster> wFoodUsageMasterList;

      using (var wData = new FoodUsageMasterDL())
      {
        wFoodUsageMasterList = wData.GetFoodUsageMasterList();
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return wFoodUsageMasterList;
    }

    public static FoodUsageMaster GetFoodUsageMasterData(int usageId)
    {
      bool wConnectionOk = DBService.GetConnection();
      FoodUsageMaster wFoodUsageMasterData;
      using (var wData = new FoodUsageMasterDL())
      {
        // Whatever the data layer returns for an unknown usageId is passed through unchanged.
        wFoodUsageMasterData = wData.GetFoodUsageMasterData(usageId);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return wFoodUsageMasterData;
    }
  }

}
