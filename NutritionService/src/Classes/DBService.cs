using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Npgsql;
using NutritionService.BLogic;
using NutritionService.Forms;
using GrapeCity.Win.Input.Interop;

namespace NutritionService.Classes
{
  public class DBService
  {
    public static NpgsqlConnection conPosGre;
    public static NpgsqlTransaction trnPosGre;
    readonly public static string PASSWORD = "YOUR_PASSWORD";
    private static string connString = String.Format(
        "Server=db.example;" +
        "Port=5432;" +
        "User Id=YOUR_USER_ID;" +
        "Password=YOUR_DB_PASSWORD; " +
        "Database=YOUR_DATABASE; " +
        "SSL Mode=Require; " +
        "Timeout=300"
        );

    private static string MaskedConnString()
    {
      return Regex.Replace(connString, "Password=[^;]*", "Password=***");
    }

    public static void ConnStringSet(string Adr, string Port, string UserId, string Password, string Db)
    {
      connString = String.Format(
          "Server=" + Adr + ";" +
          "Port=" + Port + ";" +
          "User Id=" + UserId + ";" +
          "Password=" + Password + "; " +
          "Database=" + Db + "; " +
          "SSL Mode =Require; " +
          "Timeout=300");
      LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, "ConnStringSet=" + MaskedConnString());
    }


    public static bool GetConnection()
    {
      bool blnRet = false;

      try
      {
        NMService.isOpenCount ++;
        if (conPosGre == null)
        {
          conPosGre = new NpgsqlConnection(connString);
          conPosGre.Open();
          blnRet = true;
          NMService.isOpen = true;

          //ログイン状況検査
          if (NMService.isPcIdChk == true && LoginDataManager.LoginChk() == false)
          {
            DisplayMessage.ShowDialogMessage(0, "I3310", Enums.MessageType.Information);
            NMService.isErrorEnd = true;
            Environment.Exit(0);
            LogTblManager.Save(990, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, "ConnStringSet=" + MaskedConnString());
            return blnRet;
          }
        }
        else
        {
          if (conPosGre.State != ConnectionState.Open)
          {
            conPosGre = new NpgsqlConnection(connString);
            conPosGre.Open();
            blnRet = true;
            NMService.isOpen = true;

            //ログイン状況検査
            if (NMService.isPcIdChk == true && LoginDataManager.LoginChk() == false)
            {
              DisplayMessage.ShowDialogMessage(0, "I3310", Enums.MessageType.Information);
              NMService.isErrorEnd = true;
              Environment.Exit(0);
              LogTblManager.Save(990, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, "ConnStringSet=" + MaskedConnString());
              return blnRet;
            }
          }
        }

        return blnRet;
      }
      catch (Exception ex)
      {
        DisplayMessage.ShowDialogMessageErr("I0001", Enums.MessageType.Information, ex.Message);
        return blnRet;
      }
    }

    public static bool GetConnectionNonCheck()
    {
      bool blnRet = false;

      try
      {
        NMService.isOpenCount++;
        if (conPosGre == null)
        {
          conPosGre = new NpgsqlConnection(connString);
          conPosGre.Open();
          blnRet = true;
          NMService.isOpen = true;
        }

        return blnRet;
      }
      catch (Exception ex)
      {
        DisplayMessage.ShowDialogMessageErr("I0001", Enums.MessageType.Information, ex.Message);
        return blnRet;
      }
    }

    public static void DisposeConnection()
    {
      try
      {
        if (conPosGre != null)
        {
          conPosGre.Close();
          conPosGre.Dispose();
        }
      }
      catch { }
      finally
      {
        conPosGre = null;
      }
    }


    /// <summary>
    /// データベース圧縮（PostgreSQL の VACUUM）。トランザクション外で、専用の接続で行う。
    /// </summary>
    /// <param name="blnMessage">失敗したときにメッセージを表示するか</param>
    public static bool CompactDatabase(bool blnMessage)
    {
      try
      {
        using (NpgsqlConnection con = new NpgsqlConnection(connString))
        {
          con.Open();
          using (NpgsqlCommand cmd = new NpgsqlCommand("VACUUM", con))
          {
            cmd.CommandTimeout = 0;
            cmd.ExecuteNonQuery();
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
        if (blnMessage)
        {
          DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
        }
        return false;
      }
    }

    public static void EndSyori(String Pgname, String msg)
    {
      NMService.isPcIdChk = false;
      LoginDataManager.LogOutSet();
    }



    public static bool BeginTrans()
    {
      try
      {
        if (trnPosGre == null)
        {
          GetConnection();
          trnPosGre = conPosGre.BeginTransaction();
          return true;
        }
        return false;
      }
      catch (Exception ex)
      {
        DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
        return false;
      }
    }

    public static bool CommitTrans()
    {
      try
      {
        if (trnPosGre != null)
        {
          trnPosGre.Commit();
          trnPosGre = null;
        }

        return true;
      }
      catch (Exception ex)
      {
        DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
        return false;
      }
    }


    public static bool RollbackTrans()
    {
      try
      {
        if (trnPosGre != null)
        {
          trnPosGre.Rollback();
          trnPosGre = null;
        }
        return true;
      }
      catch (Exception ex)
      {
        DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
        return false;
      }
    }

    public static int GetMaxID(string r_strTableName, string r_strColumnName)
    {
      return GetMaxID(r_strTableName, r_strColumnName, "");
    }

    public static int GetMaxID(string r_strTableName, string r_strColumnName, string r_strWhereCondition)
    {
      PosGreService dbService = new PosGreService();
      NpgsqlCommand dbcCommand;
      int maxID = 0;
      string strSQL = "SELECT MAX(" + r_strColumnName + ") AS ID FROM " + r_strTableName + r_strWhereCondition;

      using (dbcCommand = dbService.GetCommand(strSQL))
      {
        try
        {
          Object o = dbcCommand.ExecuteScalar();
          if (o == DBNull.Value)
          {
            maxID = 0;
          }
          else if (o.GetType().ToString() == "System.Int16")
          {
            maxID = Convert.ToInt32((Int16)o);
          }
          else if (o.GetType().ToString() == "System.Int32")
          {
            maxID = Convert.ToInt32(o);
          }
        }
        catch (Exception ex)
        {
          DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
          LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
        }
      }
      maxID++;
      return maxID;
    }

    public static DataTable getTable(string r_strTableName)
    {
      return SelectSQL("SELECT * FROM " + r_strTableName);
    }

    public static DataTable SelectSQL(string r_strSQL)
    {
      PosGreService dbService = new PosGreService();
      NpgsqlCommand dbcCommand;
      NpgsqlDataAdapter dbAdpAdapter = new NpgsqlDataAdapter();
      DataTable dtb = new DataTable();
      bool sEnable = false;

      try
      {
        sEnable = GetConnection();

        using (dbcCommand = new NpgsqlCommand(r_strSQL, conPosGre, trnPosGre))
        {
          using (dbAdpAdapter = new NpgsqlDataAdapter(dbcCommand))
          {
            dbAdpAdapter.Fill(dtb);
          }
        }

        if (sEnable == true)
        {
          DisposeConnection();
        }
      }
      catch (Exception ex)
      {
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "NutritionService.DBService SelectSQL", ex.Message);
      }

      return dtb;
    }

    public static void FillCombo(ClassicComboBox r_cboCombo, string r_strSQL, string def)
    {
      bool bChkConn = GetConnection();
      FillCombo2(r_cboCombo, r_strSQL, def);

      if (bChkConn == true)
      {
        DisposeConnection();
      }
    }

    public static void FillCombo2(ClassicComboBox r_cboCombo, string r_strSQL, string Def)
    {
      var dtbCombo = SelectSQL(r_strSQL);
      try
      {
        r_cboCombo.ValueMember = dtbCombo.Columns[0].ColumnName;
        r_cboCombo.DisplayMember = dtbCombo.Columns[1].ColumnName;
        r_cboCombo.DataSource = dtbCombo;
      }
      catch (Exception ex)
      {
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
      }
    }

    public static void FillCombo(ClassicComboBox r_cboCombo, string r_strSQL)
    {
      FillCombo(r_cboCombo, r_strSQL, true);
    }
    public static void FillComboOff(ClassicComboBox r_cboCombo, string r_strSQL)
    {
      FillCombo(r_cboCombo, r_strSQL, false);
    }

    public static string FillCombo(string r_strSQL)
    {
      string strVal = "";

      if (OptionService.blOption[(int)Enums.OptionType.Order] == false && OptionService.blOption[(int)Enums.OptionType.Cost] == false && OptionService.blOption[(int)Enums.OptionType.CookingExecution] == false) return strVal;

      var dtbCombo = SelectSQL(r_strSQL);

      foreach (DataRow Row in dtbCombo.Rows)
      {
        strVal += Row[0].ToString() + "|";
      }

      return strVal;
    }
    public static void FillComboNoBlank(ClassicComboBox r_cboCombo, string r_strSQL)
    {
      FillCombo(r_cboCombo, r_strSQL, false);
    }

    public static void FillCombo(ClassicComboBox r_cboCombo, string r_strSQL, bool r_blnAddBlank)
    {
      var dtbCombo = SelectSQL(r_strSQL);
      try
      {
        r_cboCombo.ValueMember = dtbCombo.Columns[0].ColumnName;
        r_cboCombo.DisplayMember = dtbCombo.Columns[1].ColumnName;
        if (r_blnAddBlank == true)
        {
          DataRow dtrRow = dtbCombo.NewRow();
          dtrRow[0] = -1;
          dtrRow[1] = "";
          if (dtbCombo.Columns.Count > 2)
          {
            dtrRow[2] = 0;
          }

          dtbCombo.Rows.InsertAt(dtrRow, 0);
        }
        r_cboCombo.DataSource = dtbCombo;
      }
      catch (Exception ex)
      {
        LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message + r_strSQL);
      }
    }

    public static string ChangeString(string r_strOriginal)
    {
      return r_strOriginal.Replace("'", "`");
    }

    public static int GetInt(string r_strFieldName, int r_intDefValue, NpgsqlDataReader r_dtrRecord)
    {
      int intVal = r_intDefValue;
      if (r_dtrRecord == null)
      {
        return intVal;
      }
      if (r_strFieldName.Trim().Length == 0)
      {
        return intVal;
      }

      try
      {
        if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)) == true)
        {
          return intVal;
        }

        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
        switch (r_dtrRecord.GetFieldType(intOrdinal).Name)
        {
          case "Byte":
            intVal = Convert.ToInt32(r_dtrRecord.GetByte(intOrdinal));
            break;

          case "Int16":
            intVal = Convert.ToInt32(r_dtrRecord.GetInt16(intOrdinal));
            break;

          case "Int32":
            intVal = r_dtrRecord.GetInt32(intOrdinal);
            break;

          case "Int64":
            intVal = (int)r_dtrRecord.GetInt64(intOrdinal);
            break;
        }

        return intVal;
      }
      catch (Exception)
      {
        return intVal;
      }
    }

    public static byte GetByte(string r_strFieldName, int r_intDefValue, NpgsqlDataReader r_dtrRecord)
    {
      byte bytVal = (byte)r_intDefValue;
      if (r_dtrRecord == null)
      {
        return bytVal;
      }
      if (r_strFieldName.Trim().Length == 0)
      {
        return bytVal;
      }

      try
      {
        if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)) == true)
        {
          return bytVal;
        }

        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
        if (r_dtrRecord.IsDBNull(intOrdinal) == false)
        {
          switch (r_dtrRecord.GetFieldType(intOrdinal).Name)
          {
            case "Byte":
              bytVal = r_dtrRecord.GetByte(intOrdinal);
              break;
            case "Int16":
              bytVal = Convert.ToByte(r_dtrRecord.GetInt16(intOrdinal));
              break;
            case "Int32":
              bytVal = Convert.ToByte(r_dtrRecord.GetInt32(intOrdinal));
              break;
          }
        }

        return bytVal;
      }
      catch
      {
        return bytVal;
      }
    }

    public static double GetDouble(string r_strFieldName, double r_dblDefValue, NpgsqlDataReader r_dtrRecord)
    {
      Double dblVal = r_dblDefValue;
      if (r_dtrRecord == null)
      {
        return dblVal;
      }
      if (r_strFieldName.Trim().Length == 0)
      {
        return dblVal;
      }

      try
      {
        if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)) == true)
        {
          return dblVal;
        }

        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
        if (r_dtrRecord.IsDBNull(intOrdinal) == false)
        {
          switch (r_dtrRecord.GetFieldType(intOrdinal).Name)
          {
            case "Byte":
              dblVal = Convert.ToDouble(r_dtrRecord.GetByte(intOrdinal));
              break;

            case "Int16":
              dblVal = Convert.ToDouble(r_dtrRecord.GetInt16(intOrdinal));
              break;

            case "Int32":
              dblVal = Convert.ToDouble(r_dtrRecord.GetInt32(intOrdinal));
              break;

            case "Int64":
              dblVal = Convert.ToDouble(r_dtrRecord.GetInt64(intOrdinal));
              break;

            case "Double":
              dblVal = r_dtrRecord.GetDouble(intOrdinal);
              break;
          }
        }
        return dblVal;
      }
      catch
      {
        return dblVal;
      }
    }

    public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, NpgsqlDataReader r_dtrRecord)
    {
      bool bnlVal = r_bnlDefValue;
      if (r_dtrRecord == null)
      {
        return bnlVal;
      }
      if (r_strFieldName.Trim().Length == 0)
      {
        return bnlVal;
      }

      try
      {
        if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)) == true)
        {
          return bnlVal;
        }

        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);

        if (r_dtrRecord.IsDBNull(intOrdinal) == false)
        {
          switch (r_dtrRecord.GetFieldType(intOrdinal).Name)
          {
            case "Boolean":
              bnlVal = r_dtrRecord.GetBoolean(intOrdinal);
              break;
          }
        }

        return bnlVal;
      }
      catch
      {
        return bnlVal;
      }
    }

    public static string GetString(string r_strFieldName, string r_strDefValue, NpgsqlDataReader r_dtrRecord)
    {
      string strReturn = r_strDefValue;
      if (r_dtrRecord == null)
      {
        return strReturn;
      }
      if (r_strFieldName.Trim().Length == 0)
      {
        return strReturn;
      }

      try
      {
        if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)) == true)
        {
          return strReturn;
        }
        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
        switch (r_dtrRecord.GetFieldType(intOrdinal).Name)
        {
          case "String":
            strReturn = r_dtrRecord.GetString(intOrdinal);
            break;
        }

        return strReturn;
      }
      catch
      {
        return strReturn;
      }
    }

    public static DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, NpgsqlDataReader r_dtrRecord)
    {
      DateTime dtm = r_datDefValue;
      if (r_dtrRecord == null)
      {
        return dtm;
      }
      if (r_strFieldName.Trim().Length == 0)
      {
        return dtm;
      }

      try
      {
        if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)) == true)
        {
          return dtm;
        }

        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);

        if (r_dtrRecord.IsDBNull(intOrdinal) == false)
        {
          switch (r_dtrRecord.GetFieldType(intOrdinal).Name)
          {
            case "DateTime":
              dtm = r_dtrRecord.GetDateTime(intOrdinal);
              break;
          }
        }

        return dtm;
      }
      catch
      {
        return dtm;
      }
    }

    public static bool GetNullChk(string r_strFieldName, NpgsqlDataReader r_dtrRecord)
    {
      bool dtm = true;
      try
      {
        int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
        dtm = r_dtrRecord.IsDBNull(intOrdinal);
        return dtm;
      }
      catch
      {
        return dtm;
      }
    }

    public static string GetGroupId()
    {
      return NMService.isGroupId;
    }
    public static string GetUserId()
    {
      return NMService.isUserId;
    }
    public static string GetPcId()
    {
      return NMService.isPcId;
    }

    public static string GetSqlUserId()
    {
      return "'" + NMService.isUserId + "'";
    }

    public static string GetSqlTimestanp()
    {
      return "'" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ";
    }

    public static string GetSqlUpdateAdd(string TableName)
    {
      return ", " + TableName + ".UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'," +
                  TableName + ".UpdateUser = '" + NMService.isUserId + "' ";
    }

    public static string GetSqlUpdateAdd()
    {
      return ", UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'," +
                  " UpdateUser = '" + NMService.isUserId + "' ";
    }

    public static string GetSqlUpdateAddS()
    {
      return " UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'," +
                  " UpdateUser = '" + NMService.isUserId + "' ";
    }

    public static string GetSqlInsertName()
    {
      return ", UpdateDate, UpdateUser, AddDate, AddUser";
    }

    public static string GetSqlOrgCode()
    {
      return "'" + NMService.isGroupId + "',";
    }

    public static string GetSqlGroupCode()
    {
      return "'" + NMService.isGroupId + "',";
    }
    public static string GetSqlGroupCode(string GroupCode)
    {
      return "'" + GroupCode + "',";
    }

    public static string GetSqlGroupCodeS()
    {
      return "'" + NMService.isGroupId + "'";
    }

    public static string GetSqlOrgCodeName()
    {
      return "GroupCode,";
    }

    public static string GetSqlGroupCodeName()
    {
      return "GroupCode,";
    }

    public static string GetSqlGroupCodeNameS()
    {
      return "GroupCode";
    }

    public static string GetSqlInsertAdd()
    {
      return ", '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', '" + NMService.isUserId + "', '" +
                     System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', '" + NMService.isUserId + "'";
    }

    public static string GetSqlDate(string pDate)
    {
      return "'" + pDate + "'";
    }

    public static string GetSqlDate(DateTime pDate)
    {
      return "'" + pDate.ToString("yyyy/MM/dd") + "'";
    }

    public static string GetWhereOrgCode00(string TblName)
    {
      return TblName + ".groupcode = '" + NMService.OrgCode + "'";
    }

    public static string GetWhereOrgCode00()
    {
      return "groupcode = '" + NMService.OrgCode + "'";
    }


    public static string GetSqlOrgCodeName00()
    {
      return "groupcode,";
    }

    public static string GetSqlOrgCode00()
    {
      return "'" + NMService.OrgCode + "',";
    }

    public static string GetSqlOrgCodeS00()
    {
      return "'" + NMService.OrgCode + "'";
    }

    public static string GetOrgCode00()
    {
      return NMService.OrgCode;
    }

    public static string GetWhereGroupCode(string TblName)
    {
      return TblName + ".groupcode = '" + NMService.isGroupId + "'";
    }

    public static string GetWhereGroupCode()
    {
      return "groupcode = '" + NMService.isGroupId + "'";
    }

    public static string SetWhereGroupCode(string TblName, string pGroupCode)
    {
      return TblName + ".groupcode = '" + NMService.isGroupId + "'";
    }

    public static string SetWhereGroupCode(string pGroupCode)
    {
      return "groupcode = '" + NMService.isGroupId + "'";
    }

    public static string SetWhereOrgCode(string TblName, string pOrgCode)
    {
      return TblName + ".groupcode = '" + pOrgCode + "'";
    }

    public static string SetWhereOrgCode(string pOrgCode)
    {
      return "groupcode = '" + pOrgCode + "'";
    }

    public static string setExcel(int row, int columnNo)
    {

      string x = string.Empty;
      string y = string.Empty;
      int max = 26;//①



      y = ToAlphabet(columnNo);
      y = y + row.ToString(); //⑨ 列名と行番号を繋げます。すなわち → A1

      return y; //アルファベット + 数値を返します。
    }

    public static string ToAlphabet(int n)
    {
      string alphabet = "";

      int offset;
      n--;
      offset = n / 26;
      if (offset > 0)
      {
        alphabet += ((char)('A' + offset - 1));//+(字略)
      }
      alphabet += ((char)('A' + (n % 26)));

      return alphabet;
    }








  }



}
