/*
 * Copies one user's group data into another user's organisation schema in PostgreSQL, then removes
 * the first user's account rows, schema and role. TrialCopy drives the flow: it resolves both
 * users' codes, empties the target tables with TableDelete, and runs the copy, restamp and delete
 * statements. It then hands the old code to OrgDelete to drop its schema and role. SetSchema
 * supplies the schema prefix for every table name. SQL errors are shown in a MessageBox and
 * reported to the caller as false.
 */
using PrisaFen.Service.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PrisaFen.Service.DLayer
{
  /// <summary>
  /// Holds no database state between calls: each query method creates its own service objects, and
  /// the only other fields are a Component and the dispose flag.
  /// </summary>
  class TrialFoodCopyDL : IDisposable
  {
    /// <summary>
    /// Returns true when the user has a non-empty group code in olgroupmaster. When several rows
    /// match, the last one read decides; no row, or a row whose groupcode reads back as empty,
    /// gives false. A null userid is searched as the empty string.
    /// </summary>
    public bool TrialChk(string userid)
    {
      EiyouPosGreService ls = new EiyouPosGreService();
      Npgsql.NpgsqlDataReader dr;
      bool rt = false;
      List<string> SqlCmd = new List<string>();
      string SqlWhere = "";
      string groupcode = "";



      SqlWhere = "SELECT groupcode FROM olgroupmaster WHERE userid = @userid";
      Npgsql.NpgsqlCommand cmd = ls.GetCommand(SqlWhere);
      cmd.Parameters.AddWithValue("@userid", userid ?? "");
      using (dr = cmd.ExecuteReader())
      {

        if (dr.HasRows)
        {
          while (dr.Read())
          {
            groupcode = DBService.GetString("groupcode", "", dr);
          }
        }

        dr.Close();
      }
      if (groupcode == "")
      {
        rt = false;
      }
      else {
        rt = true;
      }
      return rt;
    }

    /// <summary>
    /// Copies 23 tables from the schema named by userid's group code into the schema named by
    /// newuserid's org code. It stamps the new group code on four of them, deletes userid's account
    /// rows and finally drops the old schema and role through OrgDelete. Returns false at the first
    /// step that fails; steps executed before the failure are not undone here.
    /// </summary>
    public bool TrialCopy( string userid,string newuserid)
    {
      EiyouPosGreService ls = new EiyouPosGreService();
      Npgsql.NpgsqlDataReader dr;
      Npgsql.NpgsqlCommand cmd;
      List<string> SqlCmd = new List<string>();
      string SqlWhere = "";
      string OldGCode = "";
      string NewOrgCode = "";
      string NewGCode = "";
      string OldUserID = "";





      // The old user's group code is used twice later: as the source schema name, and as the
      // orgcode and role name that are removed at the end.
      SqlWhere = "SELECT groupcode FROM olgroupmaster WHERE userid = @userid";
      cmd = ls.GetCommand(SqlWhere);
      cmd.Parameters.AddWithValue("@userid", userid ?? "");
      using (dr = cmd.ExecuteReader())
      {

        if (dr.HasRows)
        {
          while (dr.Read())
          {
            OldGCode = DBService.GetString("groupcode", "", dr);
          }
        }

        dr.Close();
      }
      // Reads the new user's group code and organisation code. If several rows match, the last one
      // read wins. If none match, both stay empty and the copy stops and returns false.
      SqlWhere = "SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
      SqlWhere += " WHERE userid = @newuserid";
      cmd = ls.GetCommand(SqlWhere);
      cmd.Parameters.AddWithValue("@newuserid", newuserid ?? "");
      using (dr = cmd.ExecuteReader())
      {

        if (dr.HasRows)
        {
          while (dr.Read())
          {
            // Both values come from the same joined row, so the org code kept always belongs to
            // the group code kept with it.
            NewGCode = DBService.GetString("groupcode", "", dr);
            NewOrgCode = DBService.GetString("orgcode", "", dr);
          }
        }

        dr.Close();
      }
      //３。データベースの既存を削除  
      if (NewOrgCode == "" || OldGCode == "")
      {
        // Stopping here keeps SetSchema from returning an empty prefix, which would point every
        // statement below at unqualified table names.
        return false;
      }
      // The target tables are emptied first so the INSERT ... SELECT * copies do not add to rows
      // already there. Any failed DELETE ends the copy before anything is inserted.
      if (!TableDelete( NewOrgCode, false))
      {
        return false;
      }
      // 賦形剤マスター用テーブル群

      SqlCmd.Clear();
      // Each INSERT copies a whole table by column position with SELECT *, so source and target
      // tables must have the same column order and types. With old code A and new code B the first
      // line becomes "INSERT INTO  B.AllergyMaster SELECT * FROM  A.AllergyMaster". The table list
      // matches the one TableDelete clears.
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "AllergyMaster              SELECT * FROM " + SetSchema(OldGCode) + "AllergyMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "CompanyMaster              SELECT * FROM " + SetSchema(OldGCode) + "CompanyMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveAllergy        SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveAllergy");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveChartAmino     SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveChartAmino");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveChartCar       SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveChartCar");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveChartFatty     SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveChartFatty");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveChartTomato    SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveChartTomato");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveMaster         SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodAdditiveUsage          SELECT * FROM " + SetSchema(OldGCode) + "FoodAdditiveUsage");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodGroupMaster            SELECT * FROM " + SetSchema(OldGCode) + "FoodGroupMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodIngredientAllergy      SELECT * FROM " + SetSchema(OldGCode) + "FoodIngredientAllergy");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodIngredientChartAmino   SELECT * FROM " + SetSchema(OldGCode) + "FoodIngredientChartAmino");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodIngredientChartCar     SELECT * FROM " + SetSchema(OldGCode) + "FoodIngredientChartCar");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodIngredientChartFatty   SELECT * FROM " + SetSchema(OldGCode) + "FoodIngredientChartFatty");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodIngredientChartTomato  SELECT * FROM " + SetSchema(OldGCode) + "FoodIngredientChartTomato");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodIngredientMaster       SELECT * FROM " + SetSchema(OldGCode) + "FoodIngredientMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodLabelItem              SELECT * FROM " + SetSchema(OldGCode) + "FoodLabelItem");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "FoodUsageMaster            SELECT * FROM " + SetSchema(OldGCode) + "FoodUsageMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "NutritionItem              SELECT * FROM " + SetSchema(OldGCode) + "NutritionItem");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "PhotoMaster                SELECT * FROM " + SetSchema(OldGCode) + "PhotoMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "ProductDetail              SELECT * FROM " + SetSchema(OldGCode) + "ProductDetail");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "ProductGroupMaster         SELECT * FROM " + SetSchema(OldGCode) + "ProductGroupMaster");
      SqlCmd.Add("INSERT INTO " + SetSchema(NewOrgCode) + "ProductMaster              SELECT * FROM " + SetSchema(OldGCode) + "ProductMaster");
      // These UPDATEs must follow the INSERTs: they set groupcode on every row of the four target
      // tables, so the copied rows carry the new group code instead of the old one.
      SqlCmd.Add("UPDATE " + SetSchema(NewOrgCode) + "PhotoMaster                SET groupcode = '" + NewGCode + "'");
      SqlCmd.Add("UPDATE " + SetSchema(NewOrgCode) + "ProductDetail              SET groupcode = '" + NewGCode + "'");
      SqlCmd.Add("UPDATE " + SetSchema(NewOrgCode) + "ProductGroupMaster         SET groupcode = '" + NewGCode + "'");
      SqlCmd.Add("UPDATE " + SetSchema(NewOrgCode) + "ProductMaster              SET groupcode = '" + NewGCode + "'");
      // The three statements that contain @userid get the old userid bound in the loop; the
      // olorgmaster row is matched by the old group code as orgcode.
      SqlCmd.Add("DELETE FROM olcustomerinfo WHERE userid = @userid");
      SqlCmd.Add("DELETE FROM olgroupmaster WHERE userid = @userid");
      SqlCmd.Add("DELETE FROM olorgmaster WHERE orgcode = '" + OldGCode + "'");
      SqlCmd.Add("DELETE FROM tempuser  WHERE userid = @userid");
      // Statements run strictly in list order. OrgDelete is reached only after all of them
      // succeed, which matters because the copies read from the schema it drops.
      int i = 0;
      foreach (string strCmd in SqlCmd)
      {

        try
        {
          cmd = ls.GetCommand(strCmd);
          // Only statements whose text contains @userid get the parameter; the others run without
          // parameters.
          if (strCmd.Contains("@userid"))
          {
            cmd.Parameters.AddWithValue("@userid", userid ?? "");
          }
          cmd.ExecuteNonQuery();
          i++;
        }
        catch (Exception ex)
        {
          // The first failure ends the method with false, so the remaining statements and
          // OrgDelete are skipped and the old schema and role stay in place.
          MessageBox.Show("SQL=" + strCmd + " ERROR = " + ex.Message);
          return false;
        }
      }
      //３。データベースの試験使用テーブルをすべて削除  
      return OrgDelete(OldGCode);
    }

    /// <summary>テーブルを全削除する</summary>
    /// <param name="mdb">テーブルに新しく入る時　FALSE</param>
    /// <returns>処理が最後まで行けばTRUE</returns>
    public bool TableDelete(string OrgCode,bool mdb=false)
    {
      Npgsql.NpgsqlCommand cmd;
      EiyouPosGreService ls = new EiyouPosGreService();
      MdbFoodPosGreService lp = new MdbFoodPosGreService();
      List<string> SqlCmd = new List<string>();

      //１。データベースの試験使用テーブルをすべて削除
      // 賦形剤マスター用テーブル群

      SqlCmd.Clear();
      // The 23 DELETEs cover the same tables TrialCopy fills. An empty OrgCode leaves the names
      // unqualified.
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "AllergyMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "CompanyMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveAllergy");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartAmino");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartCar");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartFatty");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartTomato");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveUsage");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodGroupMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientAllergy");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartAmino");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartCar");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartFatty");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartTomato");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodLabelItem");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "FoodUsageMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "NutritionItem");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "PhotoMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "ProductDetail");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "ProductGroupMaster");
      SqlCmd.Add("DELETE FROM " + SetSchema(OrgCode) + "ProductMaster");
      int i = 0;
      bool allCleared = true;
      foreach (string strCmd in SqlCmd)
      {

        try
        {
          // mdb picks the connection: false runs the DELETEs through EiyouPosGreService, as
          // TrialCopy does, and true runs the same DELETEs through MdbFoodPosGreService.
          if (mdb == false)
          {
            cmd = ls.GetCommand(strCmd);
          }
          else {
            cmd = lp.GetCommand(strCmd);
          }
          cmd.ExecuteNonQuery();
          i++;
        }
        catch (Exception ex)
        {
          // A failed DELETE is reported and the loop goes on with the other tables, and the
          // method then returns false.
          MessageBox.Show("SQL=" + strCmd + " ERROR = " + ex.Message);
          allCleared = false;
          // エラーの場合、他のレコードでエラーの可能性もあるかも知れないので、最後までやってみる
        }
      }
      // True only when every DELETE in the list succeeded.
      return allCleared;
    }
    /// <summary>組織IDで接続可能なスキーマを消去する</summary>
    /// <returns>処理が最後まで行けばTRUE</returns>
    public bool OrgDelete(string OrgCode)
    {

      // OrgCode serves as both schema name and role name: the schema is dropped with all its
      // objects, that role's privileges are revoked on each listed shared table, and then the role
      // itself is dropped.
      EiyouPosGreService ls = new EiyouPosGreService();

      List<string> SqlCmd = new List<string>();





      //２．　ROLLとスキーマ削除

      SqlCmd.Add("drop schema " + OrgCode + " cascade");
      // The REVOKEs come before drop role because PostgreSQL refuses to drop a role that still
      // holds privileges on objects.
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON allbasic   FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON allergymaster_def   FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON companymaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditiveallergy_def  FROM " + OrgCode);

      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditivechartamino_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditivechartcar_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditivechartfatty_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditivecharttomato_def  FROM " + OrgCode);

      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditivemaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodadditiveusage_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodgroupmaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodingredientallergy_def  FROM " + OrgCode);

      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodingredientchartamino_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodingredientchartcar_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodingredientchartfatty_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodingredientcharttomato_def  FROM " + OrgCode);

      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodingredientmaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodlabelitem_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON foodusagemaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON logtbl               FROM " + OrgCode);

      SqlCmd.Add("REVOKE ALL PRIVILEGES ON nutritionitem_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON olcustomerinfo  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON olgroupmaster  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON olorgmaster  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON photomaster  FROM " + OrgCode);

      SqlCmd.Add("REVOKE ALL PRIVILEGES ON photomaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON productdetail_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON productgroupmaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON productmaster_def  FROM " + OrgCode);
      SqlCmd.Add("REVOKE ALL PRIVILEGES ON tempuser   FROM " + OrgCode);
      SqlCmd.Add("drop role " + OrgCode);
      int i = 0;
      foreach (string strCmd in SqlCmd)
      {

        try
        {
          ls.GetCommand(strCmd).ExecuteNonQuery();
          i++;
        }
        catch (Exception ex)
        {
          // Unlike TableDelete, the first failure stops here with false; statements before it stay
          // executed and the later ones, including drop role, are not run.
          MessageBox.Show("SQL=" + strCmd + " ERROR = " + ex.Message);
          return false;
        }
      }
      return true;
    }
    //グループコードをスキーマにする
    public static string SetSchema(string OrgCode)
    {
      // An empty code yields an empty prefix, leaving table names to be resolved through the
      // connection's search path. For "abc" the result is " abc.", so "DELETE FROM " + prefix +
      // "ProductMaster" becomes "DELETE FROM  abc.ProductMaster". A null code throws at Length.
      string OrgNm = "";
      if (OrgCode.Length > 0)
      {
        OrgNm = " " + OrgCode + ".";
      }
      return OrgNm;
    }
    /// <summary>
    /// 表示用に作ったコンポーネント
    /// </summary>
    private System.ComponentModel.Component component = new System.ComponentModel.Component();
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TrialFoodCopyDL()
    {
    }
    /// <summary>
    /// Disposeメソッド
    /// 未使用のリソースを解放する
    /// </summary>
    public void Dispose()
    {
      // After the component is released here, the finalizer has nothing left to do, so it is
      // suppressed.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Set after the first cleanup, so repeated Dispose calls and a later finalizer do nothing.
    /// </summary>
    private bool disposed = false;
    private void Dispose(bool disposing)
    {
      if (!disposed)
      {
        // Only an explicit Dispose releases the component. When the finalizer runs (disposing
        // false), other managed objects may already be finalized, so they are left alone.
        if (disposing)
        {
          component.Dispose();
        }
        disposed = true;
      }
    }
    /// <summary>
    /// デストラクタ
    /// インスタンスが破棄されるときに、自動で呼ばれる
    /// </summary>
    ~TrialFoodCopyDL()
    {
      // Passes false so the finalizer skips the managed component.
      Dispose(false);
    }
  }
}
