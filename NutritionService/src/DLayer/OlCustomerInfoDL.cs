/*
 * Looks up a customer together with its immediate group and that group's organisation, and updates
 * the dbset flags on the group and organisation master tables. GetUserDataInfo joins
 * OlCustomerInfo, OlGroupMaster and OlOrgMaster, keeps only rows whose group ImmediateFlg is 1,
 * and maps a row into UserData through FillDataRecord. Each method builds its own PosGreService
 * command and logs exceptions through LogTblManager with code 990. Failures give null or false
 * rather than an exception.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using Npgsql;

namespace NutritionService.DLayer
{
    public class OlCustomerInfoDL : IDisposable
    {
        private bool disposed = false;
        public UserData GetUserDataInfo(string UserId)
        {
            NpgsqlCommand r_cmdCommand;
            NpgsqlDataReader r_dtrRecord;
            PosGreService objPos = new PosGreService();       //インスタンス
            string strSql = "";

            // The new UserData is replaced by null at once, so the method returns null when no row
            // matches or when the query fails before any row is mapped.
            UserData userData = new UserData();

            userData = null;

            strSql = "SELECT OlCustomerInfo.userid AS userid, OlCustomerInfo.LastName, OlCustomerInfo.GivenName, olgroupmaster.GroupCode AS GroupCode, olorgmaster.orgcode AS OrgCode, olgroupmaster.immediateflg , OlGroupMaster.dbset AS groupdbset, olorgmaster.dbset AS orgdbset";
            strSql += " FROM (OlCustomerInfo INNER JOIN OlGroupMaster ON OlCustomerInfo.UserId = OlGroupMaster.UserId) INNER JOIN olorgmaster ON olgroupmaster.GroupCode = olorgmaster.GroupCode";
            // UserId is quoted as text here, with null treated as empty, while FillDataRecord
            // reads userid back as an int.
            strSql += " WHERE (((OlGroupMaster.ImmediateFlg)=1) AND OlCustomerInfo.UserId = '" + StringService.SQLInjection(UserId ?? "") + "')";

            try
            {
                using (r_cmdCommand = objPos.GetCommand(strSql))
                {
                    using (r_dtrRecord = r_cmdCommand.ExecuteReader())
                    {
                       if (r_dtrRecord.HasRows)
                        {
                            // Each row overwrites userData, so when the join yields several rows,
                            // the last one read is returned. Which row comes last is not fixed,
                            // because the query has no ORDER BY.
                            while (r_dtrRecord.Read())
                                {
                                    userData = FillDataRecord(r_dtrRecord);
                                }
                        }
                        r_dtrRecord.Close();
                    }
                }
                return userData;
            }
            catch (Exception ex)
            {
                LogTblManager.Save(990, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return userData;
            }
        }

        private UserData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            UserData userData = new UserData();
            try
            {
                // immediateflg is selected but not copied. If any of these reads throws, the error
                // is logged and the partly filled object is returned, with the fields after the
                // failing one left unset by this method.
                userData.UserId = DBService.GetInt("userid", 0, r_dtrRecord);
                userData.GroupCode = DBService.GetString("GroupCode", "", r_dtrRecord);
                userData.OrgCode = DBService.GetString("OrgCode", "", r_dtrRecord);
                userData.LastName = DBService.GetString("LastName", "", r_dtrRecord);
                userData.GivenName = DBService.GetString("GivenName", "", r_dtrRecord);
                userData.GroupDbSet = DBService.GetBool("groupdbset", false, r_dtrRecord);
                userData.OrgDbSet = DBService.GetBool("orgdbset", false, r_dtrRecord);

                return userData;
            }
            catch (Exception ex)
            {
                LogTblManager.Save(990, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return userData;
            }

        }

        public bool SetGroupDbSet(bool dbset)
        {
            NpgsqlCommand r_cmdCommand;
            PosGreService objPos = new PosGreService();       //インスタンス
            bool flg = false;
            string strSql = "";

            // There is no WHERE clause, so this sets dbset on every row of OlGroupMaster.
            // bool.ToString gives "True" or "False", which the SQL text uses as a boolean literal.
            strSql = "UPDATE OlGroupMaster SET dbset = " + dbset.ToString();
            try
            {
                using (r_cmdCommand = objPos.GetCommand(strSql))
                {
                    r_cmdCommand.ExecuteNonQuery();
                    // flg becomes true once ExecuteNonQuery returns, whatever the affected row
                    // count, including zero.
                    flg = true;
                    r_cmdCommand.Dispose();

                    return flg;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save(990, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return flg;
            }
        }

        public bool SetOrgDbSet(string OrgCode, bool dbset)
        {
            NpgsqlCommand r_cmdCommand;
            PosGreService objPos = new PosGreService();       //インスタンス
            bool flg = false;
            string strSql = "";

            strSql = "UPDATE OlOrgMaster SET dbset = " + dbset.ToString();
            // Only rows with this organisation code are changed. A null OrgCode becomes an empty
            // string, and a code that matches no row still returns true.
            strSql += " WHERE orgcode = '" + StringService.SQLInjection(OrgCode ?? "") + "'";
            try
            {
                using (r_cmdCommand = objPos.GetCommand(strSql))
                {
                    r_cmdCommand.ExecuteNonQuery();
                    flg = true;
                    r_cmdCommand.Dispose();

                    return flg;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save(990, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return flg;
            }
        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region コンストラクタ

        public OlCustomerInfoDL() { }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {    // デストラクタによって確定化が行われないようにする。
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {    // 一度だけ処理を実行する。
            if (!disposed)
            {
                if (disposing)
                {    // マネージリソースを開放する。
                    this.component.Dispose();
                }
                disposed = true;
            }
        }
        ~OlCustomerInfoDL()
        {    // ファイナライザによって確定化が行われる場合、アンマネージリソースだけを開放する。
            Dispose(false);
        }
        #endregion //IDisposable メンバ
    }
}
