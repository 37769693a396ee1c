/*
 * Computes per-menu ingredient cost totals for item menus created between two dates, plus a list
 * of the dates such menus exist on. GetList first collects the food IDs used by those menus and
 * fetches one cost record per food from Genka. It then reads every menu material row in date and
 * menu order, multiplying each quantity by the food's existing, average, low and high costs. Rows
 * are accumulated per creation date and menu ID, and one result is emitted whenever that pair
 * changes, plus one more after the last row.
 */
using Npgsql;
using NutritionOrder;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace NutritionOrder.DLayer
{
  public class OrderTotalCostForOldItemMenuDataDL : IDisposable
  {
    private bool disposed;
    private Component component = new Component();

    /// <summary>
    /// Both dates bound the creation date inclusively through BETWEEN, each formatted as yyyy/MM/dd
    /// before conversion. The first query applies no DisplayFlag filter, so its food IDs cover
    /// every food the second query can return.
    /// </summary>
    public List<OrderTotalCostForOldItemMenu> GetList(string pGroupCode, bool rFlg, DateTime sDate, DateTime eDate)
    {
      PosGreService posGreService = new PosGreService();
      List<OrderTotalCostForOldItemMenu> totalCostForOldItemMenuList = new List<OrderTotalCostForOldItemMenu>();
      List<string> foodIdList = new List<string>();
      string strSql1 = "SELECT OrFoodShireInfo.FoodId ";
      strSql1 += " FROM OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID";
      strSql1 = strSql1 + " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND  ((OrFoodShireInfo.Kikaku)>0) AND OneItemMenuMaster.itemcreationdate BETWEEN " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd"));
      strSql1 += " GROUP BY OrFoodShireInfo.FoodId";
      using (NpgsqlCommand nCmd1 = posGreService.GetCommand(strSql1))
      {
        using (NpgsqlDataReader nDr1 = nCmd1.ExecuteReader())
        {
          if (nDr1.HasRows)
          {
            while (nDr1.Read())
              foodIdList.Add(DBService.GetString("FoodId", "", nDr1));
          }
          nDr1.Close();
        }
      }
      List<MenuFoodData> menuFoodDataList = new List<MenuFoodData>();
      // A new Genka is created for each distinct food ID, and each GetGenka result is appended in
      // foodIdList order.
      foreach (string foodId in foodIdList)
      {
        Genka genka = new Genka();
        menuFoodDataList.Add(genka.GetGenka(pGroupCode, foodId));
      }
      // QuantityConsumedTotal is the average quantity over rows sharing all the grouped columns,
      // one value per material row of a menu. HAVING keeps only menus whose DisplayFlag is true.
      string strSql2 = "SELECT OneItemMenuMaster.ItemCreationDate, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OrFoodShireInfo.FoodId, OneItemMenuMaster.NoOfPersons, Avg(OneItemMenuMaterialMaster.QuantityConsumed) AS QuantityConsumedTotal, OneItemMenuMaster.DisplayFlag";
      strSql2 += " FROM OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID";
      strSql2 = strSql2 + " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND (((OrFoodShireInfo.Kikaku)>0) AND (OneItemMenuMaster.ItemCreationDate) Between " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd")) + ")";
      strSql2 += " GROUP BY OneItemMenuMaster.ItemCreationDate, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OrFoodShireInfo.FoodId, OneItemMenuMaster.NoOfPersons, OneItemMenuMaster.DisplayFlag";
      strSql2 += " HAVING (((OneItemMenuMaster.DisplayFlag)=True))";
      // The ORDER BY places each menu's material rows next to each other, which the
      // flush-on-change loop below depends on.
      strSql2 += " ORDER BY OneItemMenuMaster.ItemCreationDate, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";
      using (NpgsqlCommand nCmd2 = posGreService.GetCommand(strSql2))
      {
        using (NpgsqlDataReader nDr2 = nCmd2.ExecuteReader())
        {
          // These hold the current group's key (creation date and menu ID), its name and person
          // count, and its four running cost sums.
          int rowCount = 0;
          DateTime menuDate = DateTime.MinValue;
          string menuName = "";
          int menuId = 0;
          int noOfPersons = 0;
          string foodId = "";
          double costTotal = 0.0;
          double avgTotal = 0.0;
          double minTotal = 0.0;
          double maxTotal = 0.0;
          if (nDr2.HasRows)
          {
            while (nDr2.Read())
            {
              // On the first row nothing is flushed, since rowCount is still 0.
              if (DBService.GetDateTime("ItemCreationDate", DateTime.MinValue, nDr2) != menuDate || DBService.GetInt("OneItemMenuMasterID", 0, nDr2) != menuId)
              {
                // Flushes the finished group before the current row starts the next one, then
                // zeroes the sums so they do not carry over.
                if (rowCount > 0)
                {
                  OrderTotalCostForOldItemMenu totalCostForOldItemMenu = new OrderTotalCostForOldItemMenu();
                  totalCostForOldItemMenu.MenuDate = menuDate;
                  totalCostForOldItemMenu.一食献立ID = menuId;
                  totalCostForOldItemMenu.一品献立名 = menuName;
                  totalCostForOldItemMenu.人数 = noOfPersons;
                  totalCostForOldItemMenu.GenkaChk = costTotal;
                  totalCostForOldItemMenu.Avg = avgTotal;
                  totalCostForOldItemMenu.Min = minTotal;
                  totalCostForOldItemMenu.Max = maxTotal;
                  totalCostForOldItemMenuList.Add(totalCostForOldItemMenu);
                  costTotal = 0.0;
                  avgTotal = 0.0;
                  minTotal = 0.0;
                  maxTotal = 0.0;
                }
              }
              // The group fields are overwritten on every row, so the flushed name and person
              // count come from the group's last row; these are constant within a group because
              // the query groups by them.
              menuDate = DBService.GetDateTime("ItemCreationDate", DateTime.MinValue, nDr2);
              menuId = DBService.GetInt("OneItemMenuMasterID", 0, nDr2);
              menuName = DBService.GetString("MenuName", "", nDr2);
              noOfPersons = DBService.GetInt("NoOfPersons", 0, nDr2);
              foodId = DBService.GetString("FoodId", "", nDr2);
              // The first MenuFoodData with an equal 食品番号 contributes; a food with no cost record
              // adds nothing. For example, if food F1 uses 2 units at an existing cost of 10 and
              // food F2 uses 0.5 at 40, GenkaChk for the menu becomes 20 + 20 = 40.
              foreach (MenuFoodData menuFoodData in menuFoodDataList)
              {
                if (menuFoodData.食品番号 == foodId)
                {
                  costTotal += menuFoodData.原価既存 * DBService.GetDouble("QuantityConsumedTotal", 0.0, nDr2);
                  avgTotal += menuFoodData.原価平均 * DBService.GetDouble("QuantityConsumedTotal", 0.0, nDr2);
                  minTotal += menuFoodData.原価安い * DBService.GetDouble("QuantityConsumedTotal", 0.0, nDr2);
                  maxTotal += menuFoodData.原価高い * DBService.GetDouble("QuantityConsumedTotal", 0.0, nDr2);
                  break;
                }
              }
              ++rowCount;
            }
            // This emits the last group, which no key change follows; with no rows, nothing is
            // added and an empty list is returned.
            if (rowCount > 0)
            {
              OrderTotalCostForOldItemMenu totalCostForOldItemMenu = new OrderTotalCostForOldItemMenu();
              totalCostForOldItemMenu.MenuDate = menuDate;
              totalCostForOldItemMenu.一食献立ID = menuId;
              totalCostForOldItemMenu.一品献立名 = menuName;
              totalCostForOldItemMenu.人数 = noOfPersons;
              totalCostForOldItemMenu.GenkaChk = costTotal;
              totalCostForOldItemMenu.Avg = avgTotal;
              totalCostForOldItemMenu.Min = minTotal;
              totalCostForOldItemMenu.Max = maxTotal;
              totalCostForOldItemMenuList.Add(totalCostForOldItemMenu);
            }
          }
          nDr2.Close();
        }
      }
      return totalCostForOldItemMenuList;
    }

    /// <summary>
    /// Returns each distinct creation date of display-flagged menus that have at least one material
    /// with Kikaku above 0, newest first. The list is empty when nothing matches.
    /// </summary>
    public List<DateTime> GetDateList(string pGroupCode, bool rFlg)
    {
      PosGreService posGreService = new PosGreService();
      List<DateTime> dateTimeList = new List<DateTime>();
      string strSql = "SELECT OneItemMenuMaster.ItemCreationDate";
      strSql += " FROM (OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) ";
      strSql = strSql + " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND ((OneItemMenuMaster.DisplayFlag)=True) AND ((OrFoodShireInfo.Kikaku)>0)";
      strSql += " GROUP BY OneItemMenuMaster.ItemCreationDate";
      strSql += " ORDER BY OneItemMenuMaster.ItemCreationDate DESC";
      using (NpgsqlCommand nCmd = posGreService.GetCommand(strSql))
      {
        using (NpgsqlDataReader nDr = nCmd.ExecuteReader())
        {
          if (nDr.HasRows)
          {
            while (nDr.Read())
              dateTimeList.Add(this.FillDate(nDr));
          }
          nDr.Close();
        }
      }
      return dateTimeList;
    }

    private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
    {
      // Reads ItemCreationDate through DBService.GetDateTime, passing DateTime.Today as the second
      // argument.
      return DBService.GetDateTime("ItemCreationDate", DateTime.Today, r_dtrRecord);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposed flag turns repeat calls into no-ops. The Component is released only when called
    /// from Dispose(), not from the finalizer.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (this.disposed)
        return;
      if (disposing)
        this.component.Dispose();
      this.disposed = true;
    }

    ~OrderTotalCostForOldItemMenuDataDL()
    {
      this.Dispose(false);
    }
  }
}
