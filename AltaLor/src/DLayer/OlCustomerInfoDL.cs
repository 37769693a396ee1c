/*
 * Loads a user's profile, with group and organisation codes, from OlCustomerInfo, OlGroupMaster
 * and olorgmaster over OleDb, and writes the dbset flags of the group and organisation tables.
 * GetUserDataInfo runs the joined query and hands each row to FillDataRecord, which maps columns
 * onto a UserData through DBService getters. On any exception each method shows the message in a
 * MessageBoxEx error box, logs code 990 with the class and method name through LogTblManager, and
 * returns its fallback value instead of throwing. One owned Component is released by the dispose
 * pattern.
 */
using AltaLor.Classes;
using AltaLor.BObject;

using System.Data.OleDb;
using System.ComponentModel;
using AltaLor.Forms;

using System.Windows.Forms;
namespace AltaLor.DLayer
{
    class OlCustomerInfoDL : System.IDisposable
    {
        Component component = new Component();

        //コンストラクタ
        public OlCustomerInfoDL()
        {
        }
        #region Dispose
        bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The owned component is released only when called from Dispose(), not from the finalizer.
        /// disposed is set on every call, so repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }

        ~OlCustomerInfoDL()
        {
            Dispose(false);
        }
        #endregion

        /// <summary>
        ///     ユーザー情報の取得
        /// </summary>
        /// <param name="UserId">ユーザーID</param>
        /// <returns>
        ///     UserData
        /// </returns>
        public UserData GetUserDataInfo( string UserId)
        {
            OleDbCommand cmd;
            OleDbDataReader dtrRecord;

            MdbService mdb = new MdbService();
            string strSql = "";
            UserData sngRet = new UserData();
            // The fresh instance is replaced by null straight away, so the caller gets null when
            // no row matches or the query fails before any row is read.
            sngRet = null;
            // Only group rows whose ImmediateFlg is 1 take part. The two dbset columns are aliased
            // groupdbset and orgdbset so FillDataRecord can tell them apart.
            strSql = "SELECT OlCustomerInfo.userid AS userid, OlCustomerInfo.LastName, OlCustomerInfo.GivenName, olgroupmaster.GroupCode AS GroupCode, olorgmaster.orgcode AS OrgCode, olgroupmaster.immediateflg , OlGroupMaster.dbset AS groupdbset, olorgmaster.dbset AS orgdbset";
            strSql += " FROM (OlCustomerInfo INNER JOIN OlGroupMaster ON OlCustomerInfo.UserId = OlGroupMaster.UserId) INNER JOIN olorgmaster ON olgroupmaster.GroupCode = olorgmaster.GroupCode";
            strSql = strSql + " WHERE (((OlGroupMaster.ImmediateFlg)=1) AND OlCustomerInfo.UserId = ?)";

            try
            {
                using (cmd = mdb.GetCommand(strSql))
                {
                    // A null UserId is sent as "".
                    cmd.Parameters.AddWithValue("@UserId", UserId ?? "");
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows) //レコード有）
                        {
                            // Every row is mapped, but each one overwrites the last, so with
                            // several matching group rows the last row read is returned.
                            while (dtrRecord.Read())
                            {
                                sngRet = FillDataRecord(dtrRecord);
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return sngRet;
            }
            catch (System.Exception ex)
            {
                // The error text is shown and then logged. sngRet keeps whatever was assigned
                // before the failure, or null if nothing was.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(
                                        990,
                                        GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        ex.Message
                                                 );
                return sngRet;
            }
        }

        /// <summary>
        ///     レコードからインスタンスを作成
        /// </summary>
        /// <param name="r_dtrRecord">レコード</param>
        /// <returns>
        ///     UserData
        /// </returns>
        private UserData FillDataRecord(OleDbDataReader r_dtrRecord)
        {
            UserData objWork = new UserData();

            try
            {
                //インスタンスへのセット
                objWork.UserId = DBService.GetInt("userid", 0, r_dtrRecord);
                // Each DBService getter is given a default: 0 for userid, "" for the text columns,
                // false for the two dbset flags.
                objWork.GroupCode = DBService.GetString("GroupCode", "", r_dtrRecord);
                objWork.OrgCode = DBService.GetString("OrgCode", "", r_dtrRecord);
                objWork.LastName = DBService.GetString("LastName", "", r_dtrRecord);
                objWork.GivenName = DBService.GetString("GivenName", "", r_dtrRecord);
                objWork.GroupDbSet = DBService.GetBool("groupdbset", false, r_dtrRecord);
                objWork.OrgDbSet = DBService.GetBool("orgdbset", false, r_dtrRecord);
            

                return objWork;
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(
                                        990,
                                        GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        ex.Message
                                                 );
                // A failure part-way returns the object with only the fields set before it; the
                // rest keep UserData's initial values.
                return objWork;
            }

        }

        /// <summary>
        ///     グループのアップデート
        /// </summary>
        /// <param name="dbset"></param>
        /// <returns>
        /// Boolen
        /// </returns>
        public bool SetGroupDbSet(bool dbset)
        {
            OleDbCommand cmd;
            MdbService mdb = new MdbService();
            bool bRet = false;
            int iCnt;
            string strSql = "";

            // dbset is embedded as the text "True" or "False". The statement has no WHERE clause,
            // so every row of OlGroupMaster gets the same value.
            strSql = "UPDATE OlGroupMaster SET dbset = " + dbset.ToString() ;

            try
            {
                using (cmd = mdb.GetCommand(strSql))
                {
                    // The affected-row count is not checked. Reaching this line without an
                    // exception is what makes the result true.
                    iCnt = cmd.ExecuteNonQuery();
                    bRet = true;
                    cmd.Dispose();
                    return bRet;
                }
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(
                                        990,
                                        GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        ex.Message
                                                 );
                return bRet;
            }
        }

        /// <summary>
        ///     組織のアップデート
        /// </summary>
        /// <param name="OrgCode"></param>       
        /// <param name="dbset"></param>
        /// <returns>
        /// Boolen
        /// </returns>
        public bool SetOrgDbSet(string OrgCode, bool dbset)
        {
            OleDbCommand cmd;
            MdbService mdb = new MdbService();
            bool bRet = false;
            int iCnt;
            string strSql = "";

            // Unlike SetGroupDbSet, this update is limited to one organisation code, bound through
            // the ? placeholder; a null OrgCode is sent as "".
            strSql = "UPDATE OlOrgMaster SET dbset = " + dbset.ToString();
            strSql = strSql + " WHERE orgcode = ?";

            try
            {
                using (cmd = mdb.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@orgcode", OrgCode ?? "");
                    iCnt = cmd.ExecuteNonQuery();
                    bRet = true;
                    cmd.Dispose();
                    return bRet;
                }
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(
                                        990,
                                        GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        ex.Message
                                                 );
                return bRet;
            }
        }

    }
}
