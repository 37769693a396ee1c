/*
 * Static wrappers around FoodIngredientTomatoDL that check, insert, update and delete one record
 * keyed by product type and food id. They also convert a record by weight and sum two records.
 * Each database method wraps its FoodIngredientTomatoDL call between DBService.GetConnection and
 * DisposeConnection. DisposeConnection is called only when GetConnection returned true.
 */
using AltaLor.Classes;

namespace AltaLor
{
  /// <summary>
  ///農協IngとNutritionテーブル
  /// </summary>
  public class FoodIngredientTomatoManager
  {
    /// <summary>
    /// 表示・編集設定が存在するか
    /// </summary>
    public static bool Exists(int productType, int foodId)
    {
      bool ret = false;
      bool wConnectionOk = DBService.GetConnection();
      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        ret = dataQuery.Exists(productType, foodId);
      }
      // Whether the connection is disposed depends only on the flag from GetConnection, not on the
      // result of the query.
      if (wConnectionOk) DBService.DisposeConnection();
      return ret;
    }

    /// <summary>
    /// Insert又はUpdateする。
    /// </summary>
    public static void InsertOrUpdate(int productType, FoodIngredientTomato foodIngredientTomato)
    {
      bool wConnectionOk = DBService.GetConnection();

      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        // Exists and the following write run on the same data object inside one connection
        // bracket. The count returned by Insert or Update is discarded, so callers get no row
        // count from this method.
        if (dataQuery.Exists(productType, foodIngredientTomato.FoodId))
        {
          dataQuery.Update(productType, foodIngredientTomato);
        }
        else
        {
          dataQuery.Insert(productType, foodIngredientTomato);
        }
      }
      if (wConnectionOk) DBService.DisposeConnection();
    }


    /// <summary>
    /// Insertする。
    /// </summary>
    public static int Insert(int productType, FoodIngredientTomato foodIngredientTomato)
    {
      int ret = 0;
      bool wConnectionOk = DBService.GetConnection();

      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        ret = dataQuery.Insert(productType, foodIngredientTomato);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return ret;
    }


    /// <summary>
    /// Updateする。
    /// </summary>
    public static int Update(int productType, FoodIngredientTomato foodIngredientTomato)
    {
      int ret = 0;
      bool wConnectionOk = DBService.GetConnection();

      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        ret = dataQuery.Update(productType, foodIngredientTomato);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return ret;
    }


    /// <summary>
    /// Deleteする。
    /// </summary>
    public static int Delete(int productType, int foodId)
    {
      int ret = 0;
      bool wConnectionOk = DBService.GetConnection();

      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        ret = dataQuery.Delete(productType, foodId);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return ret;
    }


    /// <summary>
    /// 重量換算
    /// </summary>
    public static void CalculateByWeight(FoodIngredientTomato foodIngredientTomato, double weight)
    {
      // Unlike the methods above, this method never calls GetConnection or DisposeConnection. It
      // only creates the data object and disposes it.
      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        dataQuery.CalculateByWeight(foodIngredientTomato, weight);
      }
    }

    /// <summary>
    /// 合計する
    /// </summary>
    public static void Sum(FoodIngredientTomato foodIngredientTomato, FoodIngredientTomato foodIngredientTomato2)
    {
      using (var dataQuery = new FoodIngredientTomatoDL())
      {
        // Both records go to the data layer's Sum. Because this method returns nothing, any total
        // can come back only through the objects passed in.
        dataQuery.Sum(foodIngredientTomato, foodIngredientTomato2);
      }
    }

  }
}
