/*
 * Searches a group's day menus within a date range, optionally narrowed by food kind and by a
 * substring of the menu name, and returns one OrderSearchData per menu and meal time zone. Before
 * querying, it loads the category display names and the food kind settings for the group. Each
 * returned row is matched to its food kind by code and expanded into one copy per food kind
 * category (IDs 1 to 5) whose setting is non-blank and whose name is known. When a category ID is
 * passed, only that one copy is kept. The method returns null, not an empty list, when the query
 * finds no rows.
 */
using Npgsql;
using NutritionOrder;
using NutritionOrder.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;

namespace NutritionOrder.DLayer
{
  public class OrderSearchDataDL : IDisposable
  {
    private bool disposed;
    private Component component = new Component();

    /// <summary>
    /// FoodKindDevID of -1 means all categories; 1 to 5 keep only that category; any other value
    /// yields no rows. FoodKindId of -1 skips the food kind filter, and an empty MenuName skips the
    /// name filter.
    /// </summary>
    public List<OrderSearchData> GetOrderList(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int FoodKindDevID)
    {
      // These five holders are overwritten with a fresh record from FillDataOrderSearchRecord
      // before each use, so their initial objects are never added to the result.
      OrderSearchData r_dtrRecord2 = new OrderSearchData();
      OrderSearchData r_dtrRecord3 = new OrderSearchData();
      OrderSearchData r_dtrRecord4 = new OrderSearchData();
      OrderSearchData r_dtrRecord5 = new OrderSearchData();
      OrderSearchData r_dtrRecord6 = new OrderSearchData();
      PosGreService posGreService = new PosGreService();
      List<OrderSearchData> categoryNameList = new List<OrderSearchData>();
      // categoryNameList supplies the display name (食種区分) for each category ID; a copy whose ID
      // has no name here is dropped.
      using (FoodKindDevDataDL kindDevDataDl = new FoodKindDevDataDL())
        categoryNameList = kindDevDataDl.GetDispNameAll(pGroupCode);
      List<FoodKindInfData> foodKindInfDataList = new List<FoodKindInfData>();
      List<FoodKindDevData> foodKindDevDataList = new List<FoodKindDevData>();
      using (FoodKindInfDataDL kindInfDataDl = new FoodKindInfDataDL())
        foodKindInfDataList = kindInfDataDl.GetItemAll(pGroupCode);
      using (FoodKindDevDataDL kindDevDataDl2 = new FoodKindDevDataDL())
        foodKindDevDataList = kindDevDataDl2.GetList(pGroupCode);
      List<OrderSearchData> resultList = null;
      // The RIGHT JOIN keeps day menus whose food kind code has no FoodKindMaster row, so
      // FoodKindName may be missing. The INNER JOIN with OneMealMenuData yields one row per meal,
      // and the GROUP BY over every selected column collapses repeats to one row per day menu and
      // time zone.
      string sql = "SELECT" + " OneDayMenuData.OneDayMenuID," + " OneDayMenuData.MenuDate," + " OneDayMenuData.FoodKindCode," + " FoodKindMaster.FoodKindName," + " OneDayMenuData.MenuName," + " OneMealMenuData.TimeZoneID" + " FROM" + " FoodKindMaster" + " RIGHT JOIN" + " (OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID)" + " ON FoodKindMaster.FoodKindCode = OneDayMenuData.FoodKindCode" + " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneMealMenuData", pGroupCode) + "";
      // Convert.ToString of a DateTime yields non-empty text, so both bounds are added, each
      // inclusive.
      if (Convert.ToString(rDate1) != "")
        sql += " And OneDayMenuData.MenuDate >=" + DBService.GetSqlDate(rDate1);
      if (Convert.ToString(rDate2) != "")
        sql += " And OneDayMenuData.MenuDate <=" + DBService.GetSqlDate(rDate2);
      // FoodKindId is an int, so concatenating it only ever adds digits to the SQL text.
      if (FoodKindId != -1)
        sql = sql + " And OneDayMenuData.FoodKindCode IN(SELECT FoodKindCode FROM FoodKindMaster Where FoodKindId=" + FoodKindId + ") ";
      // The name is bound as a parameter later, wrapped in % on both sides, so "soup" matches any
      // MenuName containing "soup". A null MenuName also passes this test and binds "%%".
      if (MenuName != "")
        sql = sql + " And OneDayMenuData.MenuName LIKE @MenuName ";
      string commandText = sql + " GROUP BY" + " OneDayMenuData.OneDayMenuID," + " OneDayMenuData.MenuDate," + " OneDayMenuData.FoodKindCode," + " FoodKindMaster.FoodKindName," + " OneDayMenuData.MenuName," + " OneMealMenuData.TimeZoneID" + " ORDER BY OneDayMenuData.MenuDate, OneDayMenuData.MenuName, OneDayMenuData.OneDayMenuID, OneMealMenuData.TimeZoneID;";
      NpgsqlCommand cmd;
      using (cmd = posGreService.GetCommand(commandText))
      {
        if (MenuName != "")
          cmd.Parameters.AddWithValue("@MenuName", "%" + MenuName + "%");
        using (NpgsqlDataReader reader = cmd.ExecuteReader())
        {
          // resultList stays null when no rows come back, and callers receive null rather than an
          // empty list.
          if (reader.HasRows)
          {
            resultList = new List<OrderSearchData>();
            while (reader.Read())
            {
              // The reader stays on the current row, so later calls to FillDataOrderSearchRecord
              // for the copies read the same values into separate objects. Each copy can then
              // carry its own 食種区分ID.
              OrderSearchData record = this.FillDataOrderSearchRecord(reader);
              FoodKindInfData foodKind = null;
              // This is a linear search that takes the first food kind whose 食種ID equals the row's
              // 食種コード; foodKind stays null if none match.
              foreach (FoodKindInfData candidate in foodKindInfDataList)
              {
                if (record.食種コード == candidate.食種ID)
                {
                  foodKind = candidate;
                  break;
                }
              }
              using (new FoodKindDevDataDL())
              {
                // In the all-categories mode, a row with no matching food kind is kept once,
                // without a category.
                if (FoodKindDevID == -1)
                {
                  if (foodKind == null)
                  {
                    resultList.Add(record);
                    continue;
                  }
                  // copyAdded records whether any category copy was emitted. For example, if a
                  // food kind has only 一般食区分設定 set but category ID 1 has no name in
                  // categoryNameList, no copy is added and the plain record is added instead.
                  bool copyAdded = false;
                  // A category counts as set when its setting text is non-blank after Trim. Each
                  // of the five settings maps to a fixed category ID: 一般食 1, 特別食 2, 他食１ 3, 他食２ 4,
                  // 他食３ 5.
                  if (foodKind.一般食区分設定.Trim().Length > 0)
                  {
                    r_dtrRecord2 = this.FillDataOrderSearchRecord(reader);
                    r_dtrRecord2.食種区分ID = 1;
                    foreach (OrderSearchData orderSearchData in categoryNameList)
                    {
                      if (r_dtrRecord2.食種区分ID == orderSearchData.食種区分ID)
                      {
                        r_dtrRecord2.食種区分 = orderSearchData.食種区分;
                        break;
                      }
                    }
                    if (!string.IsNullOrEmpty(r_dtrRecord2.食種区分))
                    {
                      resultList.Add(r_dtrRecord2);
                      copyAdded = true;
                    }
                  }
                  if (foodKind.特別食区分設定.Trim().Length > 0)
                  {
                    r_dtrRecord3 = this.FillDataOrderSearchRecord(reader);
                    r_dtrRecord3.食種区分ID = 2;
                    foreach (OrderSearchData orderSearchData in categoryNameList)
                    {
                      if (r_dtrRecord3.食種区分ID == orderSearchData.食種区分ID)
                      {
                        r_dtrRecord3.食種区分 = orderSearchData.食種区分;
                        break;
                      }
                    }
                    if (!string.IsNullOrEmpty(r_dtrRecord3.食種区分))
                    {
                      resultList.Add(r_dtrRecord3);
                      copyAdded = true;
                    }
                  }
                  if (foodKind.他食１区分設定.Trim().Length > 0)
                  {
                    r_dtrRecord4 = this.FillDataOrderSearchRecord(reader);
                    r_dtrRecord4.食種区分ID = 3;
                    foreach (OrderSearchData orderSearchData in categoryNameList)
                    {
                      if (r_dtrRecord4.食種区分ID == orderSearchData.食種区分ID)
                      {
                        r_dtrRecord4.食種区分 = orderSearchData.食種区分;
                        break;
                      }
                    }
                    if (!string.IsNullOrEmpty(r_dtrRecord4.食種区分))
                    {
                      resultList.Add(r_dtrRecord4);
                      copyAdded = true;
                    }
                  }
                  if (foodKind.他食２区分設定.Trim().Length > 0)
                  {
                    r_dtrRecord5 = this.FillDataOrderSearchRecord(reader);
                    r_dtrRecord5.食種区分ID = 4;
                    foreach (OrderSearchData orderSearchData in categoryNameList)
                    {
                      if (r_dtrRecord5.食種区分ID == orderSearchData.食種区分ID)
                      {
                        r_dtrRecord5.食種区分 = orderSearchData.食種区分;
                        break;
                      }
                    }
                    if (!string.IsNullOrEmpty(r_dtrRecord5.食種区分))
                    {
                      resultList.Add(r_dtrRecord5);
                      copyAdded = true;
                    }
                  }
                  if (foodKind.他食３区分設定.Trim().Length > 0)
                  {
                    r_dtrRecord6 = this.FillDataOrderSearchRecord(reader);
                    r_dtrRecord6.食種区分ID = 5;
                    foreach (OrderSearchData orderSearchData in categoryNameList)
                    {
                      if (r_dtrRecord6.食種区分ID == orderSearchData.食種区分ID)
                      {
                        r_dtrRecord6.食種区分 = orderSearchData.食種区分;
                        break;
                      }
                    }
                    if (!string.IsNullOrEmpty(r_dtrRecord6.食種区分))
                    {
                      resultList.Add(r_dtrRecord6);
                      copyAdded = true;
                    }
                  }
                  // This keeps the menu row in the list even when none of its categories produced
                  // a named copy.
                  if (!copyAdded)
                    resultList.Add(record);
                }
                else if (foodKind != null && (foodKind.一般食区分設定.Trim().Length > 0 && FoodKindDevID == 1))
                {
                  r_dtrRecord2 = this.FillDataOrderSearchRecord(reader);
                  r_dtrRecord2.食種区分ID = 1;
                  foreach (OrderSearchData orderSearchData in categoryNameList)
                  {
                    if (r_dtrRecord2.食種区分ID == orderSearchData.食種区分ID)
                    {
                      r_dtrRecord2.食種区分 = orderSearchData.食種区分;
                      break;
                    }
                  }
                  if (!string.IsNullOrEmpty(r_dtrRecord2.食種区分))
                    resultList.Add(r_dtrRecord2);
                }
                else if (foodKind != null && (foodKind.特別食区分設定.Trim().Length > 0 && FoodKindDevID == 2))
                {
                  r_dtrRecord3 = this.FillDataOrderSearchRecord(reader);
                  r_dtrRecord3.食種区分ID = 2;
                  foreach (OrderSearchData orderSearchData in categoryNameList)
                  {
                    if (r_dtrRecord3.食種区分ID == orderSearchData.食種区分ID)
                    {
                      r_dtrRecord3.食種区分 = orderSearchData.食種区分;
                      break;
                    }
                  }
                  if (!string.IsNullOrEmpty(r_dtrRecord3.食種区分))
                    resultList.Add(r_dtrRecord3);
                }
                else if (foodKind != null && (foodKind.他食１区分設定.Trim().Length > 0 && FoodKindDevID == 3))
                {
                  r_dtrRecord4 = this.FillDataOrderSearchRecord(reader);
                  r_dtrRecord4.食種区分ID = 3;
                  foreach (OrderSearchData orderSearchData in categoryNameList)
                  {
                    if (r_dtrRecord4.食種区分ID == orderSearchData.食種区分ID)
                    {
                      r_dtrRecord4.食種区分 = orderSearchData.食種区分;
                      break;
                    }
                  }
                  if (!string.IsNullOrEmpty(r_dtrRecord4.食種区分))
                    resultList.Add(r_dtrRecord4);
                }
                else if (foodKind != null && (foodKind.他食２区分設定.Trim().Length > 0 && FoodKindDevID == 4))
                {
                  r_dtrRecord5 = this.FillDataOrderSearchRecord(reader);
                  r_dtrRecord5.食種区分ID = 4;
                  foreach (OrderSearchData orderSearchData in categoryNameList)
                  {
                    if (r_dtrRecord5.食種区分ID == orderSearchData.食種区分ID)
                    {
                      r_dtrRecord5.食種区分 = orderSearchData.食種区分;
                      break;
                    }
                  }
                  if (!string.IsNullOrEmpty(r_dtrRecord5.食種区分))
                    resultList.Add(r_dtrRecord5);
                }
                else if (foodKind != null && (foodKind.他食３区分設定.Trim().Length > 0 && FoodKindDevID == 5))
                {
                  r_dtrRecord6 = this.FillDataOrderSearchRecord(reader);
                  r_dtrRecord6.食種区分ID = 5;
                  foreach (OrderSearchData orderSearchData in categoryNameList)
                  {
                    if (r_dtrRecord6.食種区分ID == orderSearchData.食種区分ID)
                    {
                      r_dtrRecord6.食種区分 = orderSearchData.食種区分;
                      break;
                    }
                  }
                  if (!string.IsNullOrEmpty(r_dtrRecord6.食種区分))
                    resultList.Add(r_dtrRecord6);
                }
              }
            }
          }
          reader.Close();
        }
      }
      return resultList;
    }

    /// <summary>
    /// Builds a record from the reader's current row without advancing it. Column values come from
    /// DBService helpers with the given second arguments, such as 0, "" and DateTime.Today.
    /// </summary>
    private OrderSearchData FillDataOrderSearchRecord(NpgsqlDataReader r_dtrRecord)
    {
      OrderSearchData orderSearchData = new OrderSearchData();
      orderSearchData.一日献立ID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);
      // TimeZoneID is narrowed to a byte before the switch below compares it.
      orderSearchData.時間帯ID = (byte) DBService.GetInt("TimeZoneID", 0, r_dtrRecord);
      orderSearchData.年月日 = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
      orderSearchData.食種コード = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
      orderSearchData.食種 = DBService.GetString("FoodKindName", "", r_dtrRecord);
      orderSearchData.献立名 = DBService.GetString("MenuName", "", r_dtrRecord);
      // Time zone IDs 1 to 4 map to NMService.isTimeZone[ID - 1], so ID 3 takes the name at index
      // 2. Any other ID leaves 時間帯 as "".
      switch (orderSearchData.時間帯ID)
      {
        case 1:
          orderSearchData.時間帯 = NMService.isTimeZone[0].TimeName;
          break;
        case 2:
          orderSearchData.時間帯 = NMService.isTimeZone[1].TimeName;
          break;
        case 3:
          orderSearchData.時間帯 = NMService.isTimeZone[2].TimeName;
          break;
        case 4:
          orderSearchData.時間帯 = NMService.isTimeZone[3].TimeName;
          break;
        default:
          orderSearchData.時間帯 = "";
          break;
      }
      return orderSearchData;
    }

    public void Dispose()
    {
      // SuppressFinalize follows the full dispose, so the finalizer does not run again for this
      // object.
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag makes repeated calls do nothing. The owned Component is released only on
    /// the explicit path (disposing true), not from the finalizer.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (this.disposed)
        return;
      if (disposing)
        this.component.Dispose();
      this.disposed = true;
    }

    ~OrderSearchDataDL()
    {
      this.Dispose(false);
    }
  }
}
