/*
 * Reads and writes two PostgreSQL tables through Npgsql. kanrininsyou holds one account row per
 * UserId with password, feature flags, key and Maxuser; kanriuserninsyou holds numbered rows per
 * UserId, each with a key, device id, PC name and user name. Every public method creates its own
 * PosGreService, builds SQL text, gets a command from GetCommand, binds string values by name
 * through AddParameter and executes it. Write methods return affected row counts or -1 after
 * catching an exception. Read methods return whatever they collected before any failure, with rows
 * mapped by FillDataRecord and UserFillDataRecord. Inserting and deleting kanriuserninsyou rows
 * also maintains the AddNum counter on the account row.
 */
using System.Collections.Generic;
using System.Data;
using PrisaFen.Service.Classes;
using PrisaFen.Service.Data;
using Npgsql;
using NpgsqlTypes;
using System.Data.OleDb;
using System.Data.Common;
using System;


namespace PrisaFen.Service.DLayer
{
    /// <summary>
    /// Keeps no database state between calls, because each method builds its own service and
    /// commands. The instance's only owned resource is the Component released through the
    /// IDisposable members at the end.
    /// </summary>
    class NinsyouDL : System.IDisposable
    {

        /// <summary>
        /// A null value is sent as an empty string, so a null string in the model is stored as ''
        /// rather than SQL NULL. Parameters are matched by name, so the order of AddParameter calls
        /// never has to follow their order in the SQL text.
        /// </summary>
        private static void AddParameter(NpgsqlCommand objDbCommand, string name, string value)
        {
            objDbCommand.Parameters.AddWithValue(name, value ?? "");
        }

        /// <summary>
        /// Creates the account row from the model. String fields are bound as parameters, while
        /// numeric flags, counters and Maxuser are concatenated into the SQL text as their ToString
        /// output. Returns the affected row count (1 when the row is added) or -1 if building or
        /// executing the statement throws.
        /// </summary>
        public int InsertNinsyou(Data.Ninsyou Data)
        {
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";
            // The 31 listed columns pair by position with the values appended below, so a new
            // column needs its value inserted at the same position in the VALUES list.
            strSQLCommand = "INSERT INTO kanrininsyou(userid, password, trial, nutritionalguidanceflg, statisticsflg, orderflg, costflg, mealbalanceflg, cookingflg, weekmenuflg, traceabilityflg, allergy, metabolicflg, calendarmenuflg, foodbillsflg, reportflg, specifichealthflg, caremanagementflg, displaybulkflg, opt, mail, adddate, upddate, mver, syskbn, netkbn, onlinekbn, key, maxuser, groupid, schema) ";
            strSQLCommand += " VALUES(";
            strSQLCommand += "@UserId";
            strSQLCommand += ",@Password";
            strSQLCommand += "," + Data.Trial;
            strSQLCommand += "," + Data.NutritionalGuidanceFlg;
            strSQLCommand += "," + Data.StatisticsFlg;
            strSQLCommand += "," + Data.OrderFlg;
            strSQLCommand += "," + Data.CostFlg;
            strSQLCommand += "," + Data.MealBalanceFlg;
            strSQLCommand += "," + Data.CookingFlg;
            strSQLCommand += "," + Data.WeekMenuFlg;
            strSQLCommand += "," + Data.TraceabilityFlg;
            strSQLCommand += "," + Data.Allergy;
            strSQLCommand += "," + Data.MetabolicFlg;
            strSQLCommand += "," + Data.CalendarMenuFlg;
            strSQLCommand += "," + Data.FoodBillsFlg;
            strSQLCommand += "," + Data.ReportFlg;
            strSQLCommand += "," + Data.SpecificHealthFlg;
            strSQLCommand += "," + Data.CareManagementFlg;
            strSQLCommand += "," + Data.DisplayBulkFlg;
            strSQLCommand += ",@Opt";
            strSQLCommand += ",@Mail";
            // This fragment sits where adddate and upddate are listed, 22nd and 23rd of the 31
            // columns, so it has to supply both values for @MVer to land on mver.
            strSQLCommand += "," + DBService.GetSqlInsertAdd();
            strSQLCommand += ",@MVer";
            strSQLCommand += "," + Data.Syskbn;
            strSQLCommand += "," + Data.Netkbn;
            strSQLCommand += "," + Data.Onlinekbn;
            strSQLCommand += ",@Key";
            strSQLCommand += "," + Data.Maxuser;
            strSQLCommand += ",@GroupId";
            strSQLCommand += ",@Schema)";

            try
            {
                // GetCommand receives the finished text, so every @name used in it must be bound
                // below before ExecuteNonQuery runs.
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", Data.UserId);
                AddParameter(objDbCommand, "@Password", Data.Password);
                AddParameter(objDbCommand, "@Opt", Data.Opt);
                AddParameter(objDbCommand, "@Mail", Data.Mail);
                AddParameter(objDbCommand, "@MVer", Data.MVer);
                AddParameter(objDbCommand, "@Key", Data.Key);
                AddParameter(objDbCommand, "@GroupId", Data.GroupId);
                AddParameter(objDbCommand, "@Schema", Data.Schema);
                return objDbCommand.ExecuteNonQuery();
            }
            catch
            {
                // Every exception becomes -1, so callers cannot distinguish a connection failure
                // from a rejected row.
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }

        /// <summary>
        /// Rewrites the settable columns of the account row whose UserId equals Data.UserId.
        /// Returns the matched row count, which is 0 when the UserId does not exist, or -1 on
        /// error. AddDate, Activekey, InUse, AddNum, Pcname, DeviceId and Username are left
        /// untouched and are changed only by the other methods.
        /// </summary>
        public int UpdateNinsyou(Data.Ninsyou Data)
        {
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";
            strSQLCommand = "UPDATE kanrininsyou SET ";
            strSQLCommand += " Password = @Password";
            strSQLCommand += ",Trial =" + Data.Trial;
            strSQLCommand += ", NutritionalGuidanceFlg = " + Data.NutritionalGuidanceFlg;
            strSQLCommand += ", StatisticsFlg = " + Data.StatisticsFlg;
            strSQLCommand += ", OrderFlg = " + Data.OrderFlg;
            strSQLCommand += ", CostFlg =" + Data.CostFlg;
            strSQLCommand += ", MealBalanceFlg =" + Data.MealBalanceFlg;
            strSQLCommand += ", CookingFlg = " + Data.CookingFlg;
            strSQLCommand += ", WeekMenuFlg = " + Data.WeekMenuFlg;
            strSQLCommand += ", TraceabilityFlg= " + Data.TraceabilityFlg;
            strSQLCommand += ", Allergy = " + Data.Allergy;
            strSQLCommand += ", MetabolicFlg = " + Data.MetabolicFlg;
            strSQLCommand += ", CalendarMenuFlg = " + Data.CalendarMenuFlg;
            strSQLCommand += ", FoodBillsFlg = " + Data.FoodBillsFlg;
            strSQLCommand += ", ReportFlg = " + Data.ReportFlg;
            strSQLCommand += ", SpecificHealthFlg = " + Data.SpecificHealthFlg;
            strSQLCommand += ", CareManagementFlg = " + Data.CareManagementFlg;
            strSQLCommand += ", DisplayBulkFlg = " + Data.DisplayBulkFlg;
            strSQLCommand += ", Opt = @Opt";
            strSQLCommand += ", Mail = @Mail";
            
            // The timestamp comes from the application machine's local clock as quoted text in
            // 24-hour form, so a time of 2:05:07 pm is sent as 14:05:07 after the date part.
            // PostgreSQL must parse it into upddate.
            strSQLCommand += ", upddate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
            strSQLCommand += ", MVer = @MVer";
            strSQLCommand += ", Syskbn = " + Data.Syskbn;
            strSQLCommand += ", netkbn = " + Data.Netkbn;
            strSQLCommand += ", Onlinekbn = " + Data.Onlinekbn;
            strSQLCommand += ", Key = @Key";
            strSQLCommand += ", MaxUser = " + Data.Maxuser;
            strSQLCommand += ", groupid = @GroupId";
            strSQLCommand += ", schema = @Schema";
            // UserId identifies the row and is also in the SET-free WHERE only, so this method
            // cannot rename an account.
            strSQLCommand += " WHERE UserId = @UserId";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@Password", Data.Password);
                AddParameter(objDbCommand, "@Opt", Data.Opt);
                AddParameter(objDbCommand, "@Mail", Data.Mail);
                AddParameter(objDbCommand, "@MVer", Data.MVer);
                AddParameter(objDbCommand, "@Key", Data.Key);
                AddParameter(objDbCommand, "@GroupId", Data.GroupId);
                AddParameter(objDbCommand, "@Schema", Data.Schema);
                AddParameter(objDbCommand, "@UserId", Data.UserId);

                return objDbCommand.ExecuteNonQuery();
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Stores the active key and the PC, device and user name on the account row. GetNinsyou00
        /// later reads Activekey back to pick which kanriuserninsyou rows belong to the current
        /// key.
        /// </summary>
        public int SetActiveNinsyou(Data.UserNinsyou Data)
        {
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";
            strSQLCommand = "UPDATE kanrininsyou SET ";

            strSQLCommand += " upddate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
            strSQLCommand += ", Activekey = @Key";
            strSQLCommand += ", Pcname = @Pcname";
            strSQLCommand += ", DeviceId = @DeviceId";
            strSQLCommand += ", Username = @Username";
            strSQLCommand += " WHERE UserId = @UserId";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@Key", Data.Key);
                AddParameter(objDbCommand, "@Pcname", Data.Pcname);
                AddParameter(objDbCommand, "@DeviceId", Data.DeviceId);
                AddParameter(objDbCommand, "@Username", Data.Username);
                AddParameter(objDbCommand, "@UserId", Data.UserId);

                return objDbCommand.ExecuteNonQuery();
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Clears the four columns set by SetActiveNinsyou back to empty strings, but only while
        /// InUse is 0. If the account is marked in use, the WHERE matches nothing and 0 is returned
        /// with nothing changed.
        /// </summary>
        public int SetResNinsyou(string UserId)
        {
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";
            strSQLCommand = "UPDATE kanrininsyou SET ";

            strSQLCommand += " upddate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
            strSQLCommand += ", Activekey = ''";
            strSQLCommand += ", Pcname = ''";
            strSQLCommand += ", DeviceId = ''";
            strSQLCommand += ", Username = ''";
            // The inUse = 0 guard ties this method to SetUseNinsyou: after SetUseNinsyou(id, 1), a
            // reset for that id has no effect until SetUseNinsyou(id, 0) runs.
            strSQLCommand += " WHERE UserId = @UserId AND inUse = 0";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);

                return objDbCommand.ExecuteNonQuery();
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Sets InUse to the given integer and refreshes upddate. Any non-zero value blocks
        /// SetResNinsyou for that account. Returns the matched row count or -1.
        /// </summary>
        public int SetUseNinsyou(string UserId, int Use)
        {
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";
            strSQLCommand = "UPDATE kanrininsyou SET ";

            strSQLCommand += " upddate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
            // The integer goes straight into the text, so Use = 1 produces ", InUse = 1".
            strSQLCommand += ", InUse = " + Use;
            strSQLCommand += " WHERE UserId = @UserId";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);

                return objDbCommand.ExecuteNonQuery();
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Performs a two-step read. It loads the account row into Data.Head and, if one exists,
        /// loads that user's kanriuserninsyou rows whose Key equals Head.Activekey into Data.User,
        /// ordered by No. Errors are swallowed and the partly filled Data is returned, so an empty
        /// result can mean either no account or a failed query.
        /// </summary>
        public NinsyouData GetNinsyou00(String UserId)
        {
            NpgsqlDataReader objDbReader;
            NpgsqlCommand objDbCommand;
            PosGreService objDbService = new PosGreService();
            bool HH = false;
            NinsyouData Data = new NinsyouData();

            string strSQLCommand;
            strSQLCommand = "SELECT * FROM kanrininsyou WHERE  Userid = @UserId";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        // If more than one row matched, Head holds the last one read, and HH
                        // records that at least one was found.
                        while (objDbReader.Read())
                        {
                            Data.Head = FillDataRecord(objDbReader);
                            // HH is the only signal that Head came from the database rather than
                            // from the NinsyouData constructor.
                            HH = true;
                        }
                    }
                    objDbReader.Close();
                }

                // Without an account row there is no Activekey to filter on, so the second query
                // is skipped and Data is returned with only what the constructor set.
                if (Data == null || HH == false) return Data;

                strSQLCommand = "SELECT * FROM kanriuserninsyou WHERE  Userid = @UserId AND Key = @Key  ORDER BY No";

                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                // Filtering on the active key means devices registered under an older key are left
                // out of Data.User.
                AddParameter(objDbCommand, "@Key", Data.Head.Activekey);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            Data.User.Add(UserFillDataRecord(objDbReader));
                        }
                    }
                    objDbReader.Close();
                }
                return Data;
            }
            catch (Exception ex)
            {
                return Data;

            }
        }

        /// <summary>
        /// Returns the key of the kanriuserninsyou row matching user, device id and PC name
        /// together. The result is an empty string when no row matches or an exception occurs, and
        /// the last row's key when several match.
        /// </summary>
        public String ChkNinsyouUser(string UserId, string DeviceId, string PcName)
        {
            NpgsqlDataReader objDbReader;
            NpgsqlCommand objDbCommand;
            PosGreService objDbService = new PosGreService();
            string strSQLCommand = "";
            string key = "";

            strSQLCommand = "SELECT key FROM kanriuserninsyou WHERE UserId = @UserId  AND deviceid = @DeviceId AND PcName = @PcName";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                AddParameter(objDbCommand, "@DeviceId", DeviceId);
                AddParameter(objDbCommand, "@PcName", PcName);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            key = DBService.GetString("key", "", objDbReader);
                        }
                    }
                    objDbReader.Close();
                }
                return key;
            }
            catch (Exception ex)
            {
                return key;

            }
        }

        /// <summary>
        /// 認証ユーザーの更新
        /// </summary>

        public int UpdateNinsyouUser(UserNinsyou Data, string pKey)
        {
            Int32 recod = 0;
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";

            objDbCommand = null;
            try
            {
                // Replaces Key on the single row identified by UserId, No, DeviceId and Pcname
                // together, and stamps upddate. A mismatch in any one of the four gives a return
                // of 0, while an exception gives -1.
                strSQLCommand = "UPDATE kanriuserninsyou SET ";
                strSQLCommand += "  Key = @Key";
                strSQLCommand += ", upddate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                // Data.No is concatenated as an integer, while the three string conditions are
                // bound parameters.
                strSQLCommand += " WHERE UserId = @UserId AND no = " + Data.No + " AND deviceid = @DeviceId AND  PcName = @Pcname";

                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@Key", Data.Key);
                AddParameter(objDbCommand, "@UserId", Data.UserId);
                AddParameter(objDbCommand, "@DeviceId", Data.DeviceId);
                AddParameter(objDbCommand, "@Pcname", Data.Pcname);
                recod += objDbCommand.ExecuteNonQuery();
                return recod;
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }

        /// <summary>
        /// Returns true when at least one account row has exactly this UserId and Password,
        /// compared in SQL against the stored value. Returns false when none matches or when the
        /// query throws.
        /// </summary>
        public bool ChkNinsyou(string UserId, string Password)
        {
            NpgsqlDataReader objDbReader;
            NpgsqlCommand objDbCommand;
            PosGreService objDbService = new PosGreService();
            bool HH = false;

            String strSQLCommand = "";
            strSQLCommand = "SELECT * FROM kanrininsyou WHERE UserId = @UserId AND Password = @Password";
            try { 
            objDbCommand = objDbService.GetCommand(strSQLCommand);
            AddParameter(objDbCommand, "@UserId", UserId);
            AddParameter(objDbCommand, "@Password", Password);
            using (objDbReader = objDbCommand.ExecuteReader())
            {
                if (objDbReader.HasRows)
                {
                    while (objDbReader.Read())
                    {
                        HH = true;
                    }
                }
                objDbReader.Close();
            }
            return HH;
            }
            catch (Exception ex)
            {
                return false;

            }
        }
        /// <summary>
        /// Checks connectivity by reading at most one account row. Returns an empty string when the
        /// query runs, even on an empty table, or the exception message when it fails.
        /// </summary>
        public string LoginChk()
        {
            NpgsqlDataReader objDbReader;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";
            strSQLCommand = "SELECT * FROM kanrininsyou limit 1 ";
            try
            {
                using (objDbReader = objDbService.GetCommand(strSQLCommand).ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                        }
                    }
                    objDbReader.Close();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Logs in by matching UserId, Password and version on the account row. On a match it fills
        /// Ninsyou.Head and appends every kanriuserninsyou row of the user to Ninsyou.User. It
        /// returns -1 when nothing matches or on error, otherwise the registered row count, negated
        /// when the count equals Maxuser.
        /// </summary>
        public int GetLoginNinsyou(string UserId, string Password,ref NinsyouData Ninsyou,string ver)
        {
            NpgsqlDataReader objDbReader;
            NpgsqlCommand objDbCommand;
            PosGreService objDbService = new PosGreService();
            Int32 recod = 0;
            bool HH = false;

            string strSQLCommand;
            strSQLCommand = "SELECT * FROM kanrininsyou WHERE  Userid = @UserId AND Password = @Password AND mver = @MVer";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                AddParameter(objDbCommand, "@Password", Password);
                AddParameter(objDbCommand, "@MVer", ver);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            Ninsyou.Head =  FillDataRecord(objDbReader);
                            HH = true;
                        }
                    }
                    objDbReader.Close();
                }

                // A false HH means UserId, Password or version did not match, which the caller
                // sees as -1, the same value as an error.
                if (Ninsyou == null || HH == false) return -1;

                // Counts every registered row for the user regardless of key, unlike GetNinsyou00,
                // which filters by Activekey.
                strSQLCommand = "SELECT COUNT(*) AS NUM FROM kanriuserninsyou WHERE  Userid = @UserId";

                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                using (objDbReader = objDbCommand.ExecuteReader())
                { 
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            recod = DBService.GetInt("Num", 0, objDbReader);
                        }
                    }
                    objDbReader.Close();
                }

                // A full account is reported as a negative count. With Maxuser 3 and 3 rows the
                // method returns -3, with 2 rows it returns 2. With Maxuser 0 and no rows the
                // result stays 0, because 0 * -1 is 0.
                if (Ninsyou.Head.Maxuser == recod)
                {
                    recod = Ninsyou.Head.Maxuser * -1;
                }
                // A third query loads the rows themselves, without a key filter or ORDER BY, so
                // Ninsyou.User follows whatever order the database returns.
                strSQLCommand = "SELECT *   FROM kanriuserninsyou WHERE  Userid = @UserId";

                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            Ninsyou.User.Add(UserFillDataRecord(objDbReader));
                        }
                    }
                    objDbReader.Close();
                }

                return recod;
            }
            catch (Exception ex)
            {
                // Unlike the other readers, a failure here is reported through
                // DBService.MessageShow before -1 is returned.
                DBService.MessageShow(ex.Message, false);
                return -1;

            }
        }
        /// <summary>
        /// Builds a Ninsyou from the reader's current row. Each DBService getter is given the
        /// column name and a fallback: "" for strings, 0 for integers, today's date for dates and 2
        /// for maxuser.
        /// </summary>
        private Ninsyou FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new Ninsyou()
            {
                UserId = DBService.GetString("UserId", "", r_dtrRecord),
                Password = DBService.GetString("Password", "", r_dtrRecord),
                Trial = DBService.GetInt("Trial", 0, r_dtrRecord),
                NutritionalGuidanceFlg = DBService.GetInt("NutritionalGuidanceFlg", 0, r_dtrRecord),
                StatisticsFlg = DBService.GetInt("StatisticsFlg", 0, r_dtrRecord),
                OrderFlg = DBService.GetInt("OrderFlg", 0, r_dtrRecord),
                CostFlg = DBService.GetInt("CostFlg", 0, r_dtrRecord),
                MealBalanceFlg = DBService.GetInt("MealBalanceFlg", 0, r_dtrRecord),
                CookingFlg = DBService.GetInt("CookingFlg", 0, r_dtrRecord),
                WeekMenuFlg = DBService.GetInt("WeekMenuFlg", 0, r_dtrRecord),
                TraceabilityFlg = DBService.GetInt("TraceabilityFlg", 0, r_dtrRecord),
                Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord),
                MetabolicFlg = DBService.GetInt("CalendarMenuFlg", 0, r_dtrRecord),
                CalendarMenuFlg = DBService.GetInt("CalendarMenuFlg", 0, r_dtrRecord),
                FoodBillsFlg = DBService.GetInt("FoodBillsFlg", 0, r_dtrRecord),
                ReportFlg = DBService.GetInt("ReportFlg", 0, r_dtrRecord),
                SpecificHealthFlg = DBService.GetInt("SpecificHealthFlg", 0, r_dtrRecord),
                CareManagementFlg = DBService.GetInt("CareManagementFlg", 0, r_dtrRecord),
                DisplayBulkFlg = DBService.GetInt("DisplayBulkFlg", 0, r_dtrRecord),
                Pcid = DBService.GetString("Pcid", "", r_dtrRecord),
                SerialNumber = DBService.GetString("SerialNumber", "", r_dtrRecord),
                Opt = DBService.GetString("Opt", "", r_dtrRecord),
                Mail = DBService.GetString("Mail", "", r_dtrRecord),
                AddDate = DBService.GetDateTime("AddDate", DateTime.Today, r_dtrRecord),
                UpdDate = DBService.GetDateTime("UpdDate", DateTime.Today, r_dtrRecord),
                MVer = DBService.GetString("MVer", "", r_dtrRecord),
                Syskbn = DBService.GetInt("Syskbn", 0, r_dtrRecord),
                Activekey = DBService.GetString("Activekey", "", r_dtrRecord),
                InUse = DBService.GetInt("InUse", 0, r_dtrRecord),
                AddNum = DBService.GetInt("AddNum", 0, r_dtrRecord),
                Pcname = DBService.GetString("Pcname", "", r_dtrRecord),
                Username = DBService.GetString("Username", "", r_dtrRecord),
                DeviceId = DBService.GetString("DeviceId", "", r_dtrRecord),
                Onlinekbn = DBService.GetInt("Onlinekbn", 0, r_dtrRecord),
                Netkbn = DBService.GetInt("Netkbn", 0, r_dtrRecord),
                Maxuser = DBService.GetInt("maxuser", 2, r_dtrRecord),
                GroupId = DBService.GetString("GroupId", "", r_dtrRecord),
                Schema = DBService.GetString("Schema", "", r_dtrRecord),
                Key = DBService.GetString("Key", "", r_dtrRecord)
            };
        }

        /// <summary>
        /// Adds a kanriuserninsyou row and then increments AddNum on the account row. The sum of
        /// both affected counts is returned: 2 when both apply, or 1 when no account row matches.
        /// The two statements are issued separately, so an exception in the second returns -1 after
        /// the first has already executed.
        /// </summary>
        public int InsertUserNinsyou(UserNinsyou Data)
        {
            Int32 recod = 0;
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";

            objDbCommand = null;
            try
            {
                // With no column list, the values are positional: UserId, No, Key, DeviceId,
                // Pcname, Username, then the GetSqlInsertAdd fragment must line up with the
                // table's column order.
                strSQLCommand = "INSERT INTO kanriuserninsyou VALUES(";
                strSQLCommand += "@UserId";
                strSQLCommand += "," + Data.No;
                strSQLCommand += ",@Key";
                strSQLCommand += ",@DeviceId";
                strSQLCommand += ",@Pcname";
                strSQLCommand += ",@Username";
                strSQLCommand += "," + DBService.GetSqlInsertAdd();
                strSQLCommand += ")";


                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", Data.UserId);
                AddParameter(objDbCommand, "@Key", Data.Key);
                AddParameter(objDbCommand, "@DeviceId", Data.DeviceId);
                AddParameter(objDbCommand, "@Pcname", Data.Pcname);
                AddParameter(objDbCommand, "@Username", Data.Username);

                recod += objDbCommand.ExecuteNonQuery();

                strSQLCommand = "UPDATE kanrininsyou SET ";
                // The increment is done in SQL from the stored value, so an AddNum of 2 becomes 3
                // without reading it first.
                strSQLCommand += " AddNum = AddNum + 1";
                strSQLCommand += " WHERE UserId = @UserId";


                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", Data.UserId);

                recod += objDbCommand.ExecuteNonQuery();
                return recod;
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }

        }
        /// <summary>
        /// Sets device id, PC name, user name and upddate on every kanriuserninsyou row whose Key
        /// equals pKey. UserId and No are not part of the condition, so rows of any user sharing
        /// that key are changed. Returns the affected count or -1.
        /// </summary>
        public int UpdateUserNinsyou(UserNinsyou Data,string pKey)
        {
            Int32 recod = 0;
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            String strSQLCommand = "";

            objDbCommand = null;
            try
            {
                strSQLCommand = "UPDATE kanriuserninsyou SET ";
                strSQLCommand += " DeviceId = @DeviceId";
                strSQLCommand += ", Pcname = @Pcname";
                strSQLCommand += ", Username = @Username";
                strSQLCommand += ", upddate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
                strSQLCommand += " WHERE Key = @Key";


                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@DeviceId", Data.DeviceId);
                AddParameter(objDbCommand, "@Pcname", Data.Pcname);
                AddParameter(objDbCommand, "@Username", Data.Username);
                AddParameter(objDbCommand, "@Key", pKey);
                recod += objDbCommand.ExecuteNonQuery();
                return recod;
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Deletes one registered row by UserId and No, then recounts the remaining rows and stores
        /// that count in AddNum. For rows No 1, 2 and 3, deleting No 2 leaves 2 rows and sets
        /// addnum to 2. Only the DELETE's affected count is returned: deleting a missing No returns
        /// 0, but AddNum is still resynchronised.
        /// </summary>
        public int DeleteUserNinsyou(string UserId,int No)
        {
            Int32 recod = 0;
            NpgsqlCommand objDbCommand = null;
            PosGreService objDbService = new PosGreService();
            NpgsqlDataReader objDbReader;
            int RecCount = 0;

            String strSQLCommand = "";

            objDbCommand = null;
            try
            {
                strSQLCommand = "DELETE FROM kanriuserninsyou ";
                strSQLCommand += " WHERE UserId = @UserId AND No =" + No;


                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                recod = objDbCommand.ExecuteNonQuery();

                strSQLCommand = "SELECT COUNT(*) AS RECNUM FROM kanriuserninsyou  WHERE UserId = @UserId";

                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            // RecCount stays 0 if the count query yields no row, which then sets
                            // addnum to 0.
                            RecCount = DBService.GetInt("RECNUM", 0, objDbReader);
                        }
                    }
                    objDbReader.Close();
                }


                // The count replaces AddNum outright instead of decrementing it, so AddNum again
                // equals the actual number of rows even if it had drifted.
                strSQLCommand = "UPDATE kanrininsyou SET addnum = " + (RecCount);
                strSQLCommand += " WHERE UserId = @UserId";

                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                objDbCommand.ExecuteNonQuery();

                return recod;
            }
            catch
            {
                return -1;
            }
            finally
            {
                objDbCommand.Dispose();
            }
        }
        /// <summary>
        /// Returns all registered rows of the user ordered by No, or an empty list when there are
        /// none. On an exception the message is shown through DBService.MessageShow and the rows
        /// read so far are returned.
        /// </summary>
        public List<UserNinsyou> GetUserNinsyou(String UserId)
        {
            NpgsqlDataReader objDbReader;
            NpgsqlCommand objDbCommand;
            PosGreService objDbService = new PosGreService();
            List<UserNinsyou> dd = new List<UserNinsyou>();

            String strSQLCommand = "";
            strSQLCommand = "SELECT * FROM kanriuserninsyou WHERE  Userid = @UserId ORDER BY No";
            try
            {
                objDbCommand = objDbService.GetCommand(strSQLCommand);
                AddParameter(objDbCommand, "@UserId", UserId);
                using (objDbReader = objDbCommand.ExecuteReader())
                {
                    if (objDbReader.HasRows)
                    {
                        while (objDbReader.Read())
                        {
                            dd.Add(UserFillDataRecord(objDbReader));
                        }
                    }
                    objDbReader.Close();
                }
                return dd;
            }
            catch (Exception ex)
            {
                DBService.MessageShow(ex.Message, false);
                return dd;

            }
        }
        /// <summary>
        /// Maps the current kanriuserninsyou reader row, using "" for strings, 0 for No and today's
        /// date for the two dates as the DBService fallbacks. GetNinsyou00, GetLoginNinsyou and
        /// GetUserNinsyou all build their lists with it.
        /// </summary>
        private UserNinsyou UserFillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new UserNinsyou()
            {
                UserId = DBService.GetString("UserId", "", r_dtrRecord),
                Key = DBService.GetString("Key", "", r_dtrRecord),
                No = DBService.GetInt("No", 0, r_dtrRecord),
                AddDate = DBService.GetDateTime("AddDate", DateTime.Today, r_dtrRecord),
                UpdDate = DBService.GetDateTime("UpdDate", DateTime.Today, r_dtrRecord),
                Pcname = DBService.GetString("Pcname", "", r_dtrRecord),
                Username = DBService.GetString("Username", "", r_dtrRecord),
                DeviceId = DBService.GetString("DeviceId", "", r_dtrRecord)
            };
        }

        #region IDisposable Support
        /// <summary>
        /// Set once Dispose(bool) has run, so the Component is disposed only on the first call.
        /// </summary>
        private bool disposed = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// SuppressFinalize stops the finalizer from running again after an explicit Dispose has
        /// already released the Component.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The only object this instance owns. Commands and services live only inside each method
        /// call.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// disposing is true from Dispose and false from the finalizer, so the Component is
        /// released only on the explicit path, where touching other managed objects is still valid.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }
        /// <summary>
        /// Runs only if Dispose was never called, and passes false so no managed object is touched
        /// during finalization.
        /// </summary>
        ~NinsyouDL()
        {
            this.Dispose(false);
        }
    }
    #endregion
}
