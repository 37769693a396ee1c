/*
 * Creates and reads back scrambled copies of personal names and history contact data in two
 * per-organisation tables, prinfonameconvet and prhistrynameconvet, each holding twenty item
 * columns per groupcode and id. Save methods cut names, furigana and addresses into fixed-size
 * character slots and pass the other history fields through AngouName. Each value goes into the
 * item column given by its row's position in a control table that GetCvContlor reads, and the Get
 * methods walk the same control order to reassemble the text. OrgCode is the only shared state:
 * SetSchema turns it into the schema prefix for every per-organisation table, while the control
 * tables stay unqualified. Setup methods create the convert tables, grant rights, encrypt stored
 * passwords and null the source columns, and SetTblCleate must succeed before any save can insert
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using AngouName = NutritionPersonalInf.Classes.Angou;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 氏名・住所の代理データ作成
    /// </summary>
    /// <remarks>
    /// 作成日 2020/03/10
    /// </remarks>
    class PrNameConvertDL : IDisposable
    {
        #region Private Members

        /// <summary>
        /// Every Dispose(bool) call sets this to true, so once the component has been released, a
        /// later Dispose() or the finalizer skips the release step.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// This is the only object that Dispose(true) releases. Each method gets its database
        /// commands from a fresh PosGreService, and no command is kept in a field.
        /// </summary>
        private Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Schema prefix for every per-organisation table. An empty value leaves names unqualified,
        /// so PostgreSQL resolves them through the search path. A null value makes SetSchema throw
        /// on Length.
        /// </summary>
        private string orgCode="";

        /// <summary>
        /// Every method that builds a per-organisation table name reads OrgCode at the moment it
        /// builds the SQL. Set it before calling them, and keep it the same between a save and the
        /// matching get, or the two will address different schemas.
        /// </summary>
        public string OrgCode
        {
            get
            {
                return this.orgCode;
            }

            set
            {
                this.orgCode = value;

            }

        }
        #endregion
        #region Public Methods

        /// <summary>
        /// ロールの付与
        /// </summary>
        public Boolean SetRool(string schema)
        {
            // The value of schema is used both as a schema name and as a role name, so a role with
            // the same name must exist. Grants run one at a time without a transaction. The first
            // failure returns false, earlier grants stay in place and later ones never run.
            PosGreService xsqlDB = new PosGreService();
            // Statements run in list order: rights on functions in the public schema first, then
            // tables in the named schema, then sequences and functions for the AiAccess role.
            List<string> sqlList = new List<string>();

            sqlList.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA public TO " + schema);
            // GRANT ALL ON ALL TABLES covers only the tables that exist when it runs. Tables
            // created later, such as those from SetTblCleate, are not covered until this method
            // runs again.
            sqlList.Add("GRANT ALL ON ALL TABLES IN SCHEMA " + schema + " TO " + schema);
            // AiAccess is double-quoted because PostgreSQL folds unquoted identifiers to lower
            // case. The quotes keep the mixed-case role name intact.
            sqlList.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA " + schema + " TO " + "\"AiAccess\"");
            // Sequences and functions in the schema also go to AiAccess, but tables in the schema
            // go only to the role named by schema.
            sqlList.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA " + schema + " TO " + "\"AiAccess\"");

            foreach (String strSQLMM in sqlList)
            {
                try
                {
                    xsqlDB.GetCommand(strSQLMM).ExecuteNonQuery(); ;
                }
                catch 
                {
                    // The exception is discarded, so the caller learns only that some grant
                    // failed, not which one or why.
                    return false;
                }
            }

            return true;

        }
        /// <summary>
        /// テーブルの新規作成
        /// </summary>
        public Boolean SetTblCleate()
        {
            // A second run fails on the first CREATE TABLE, because the table already exists, and
            // returns false before any other statement is tried.
            PosGreService xsqlDB = new PosGreService();
            List<string> sqlList = new List<string>();
            
            String strSQL = "";

            // The positional INSERTs in SaveHistryConvert and SaveInfoConvert rely on this column
            // order. item1 to item20 are varchar(40), so a scrambled value longer than 40
            // characters makes that INSERT fail.
            strSQL = "" +
                "CREATE TABLE "+SetSchema(OrgCode)+"prhistrynameconvet (" +
                "groupcode varchar(10) COLLATE pg_catalog.default NOT NULL," +
                "id int4 NOT NULL," +
                "item1 varchar(40) COLLATE pg_catalog.default," +
                "item2 varchar(40) COLLATE pg_catalog.default," +
                "item3 varchar(40) COLLATE pg_catalog.default," +
                "item4 varchar(40) COLLATE pg_catalog.default," +
                "item5 varchar(40) COLLATE pg_catalog.default," +
                "item6 varchar(40) COLLATE pg_catalog.default," +
                "item7 varchar(40) COLLATE pg_catalog.default," +
                "item8 varchar(40) COLLATE pg_catalog.default," +
                "item9 varchar(40) COLLATE pg_catalog.default," +
                "item10 varchar(40) COLLATE pg_catalog.default," +
                "item11 varchar(40) COLLATE pg_catalog.default," +
                "item12 varchar(40) COLLATE pg_catalog.default," +
                "item13 varchar(40) COLLATE pg_catalog.default," +
                "item14 varchar(40) COLLATE pg_catalog.default," +
                "item15 varchar(40) COLLATE pg_catalog.default," +
                "item16 varchar(40) COLLATE pg_catalog.default," +
                "item17 varchar(40) COLLATE pg_catalog.default," +
                "item18 varchar(40) COLLATE pg_catalog.default," +
                "item19 varchar(40) COLLATE pg_catalog.default," +
                "item20 varchar(40) COLLATE pg_catalog.default," +
                "updatedate timestamp(6)," +
                "updateuser varchar(10) COLLATE pg_catalog.default," +
                "adddate timestamp(6)," +
                "adduser varchar(10) COLLATE pg_catalog.default" +
                ");";
            // The two CREATE statements come before the two ALTERs, so each ALTER finds its table.
            // Example: with OrgCode abc the first statement begins CREATE TABLE
            // abc.prhistrynameconvet, and the doubled space comes from SetSchema and does no harm.
            sqlList.Add(strSQL);
            strSQL= "" +
               "CREATE TABLE " + SetSchema(OrgCode) + "prinfonameconvet (" +
               "groupcode varchar(10) COLLATE pg_catalog.default NOT NULL," +
               "id int4 NOT NULL," +
               "item1 varchar(40) COLLATE pg_catalog.default," +
               "item2 varchar(40) COLLATE pg_catalog.default," +
               "item3 varchar(40) COLLATE pg_catalog.default," +
               "item4 varchar(40) COLLATE pg_catalog.default," +
               "item5 varchar(40) COLLATE pg_catalog.default," +
               "item6 varchar(40) COLLATE pg_catalog.default," +
               "item7 varchar(40) COLLATE pg_catalog.default," +
               "item8 varchar(40) COLLATE pg_catalog.default," +
               "item9 varchar(40) COLLATE pg_catalog.default," +
               "item10 varchar(40) COLLATE pg_catalog.default," +
               "item11 varchar(40) COLLATE pg_catalog.default," +
               "item12 varchar(40) COLLATE pg_catalog.default," +
               "item13 varchar(40) COLLATE pg_catalog.default," +
               "item14 varchar(40) COLLATE pg_catalog.default," +
               "item15 varchar(40) COLLATE pg_catalog.default," +
               "item16 varchar(40) COLLATE pg_catalog.default," +
               "item17 varchar(40) COLLATE pg_catalog.default," +
               "item18 varchar(40) COLLATE pg_catalog.default," +
               "item19 varchar(40) COLLATE pg_catalog.default," +
               "item20 varchar(40) COLLATE pg_catalog.default," +
               "updatedate timestamp(6)," +
               "updateuser varchar(10) COLLATE pg_catalog.default," +
               "adddate timestamp(6)," +
               "adduser varchar(10) COLLATE pg_catalog.default" +
               ");";
            sqlList.Add(strSQL);

            // The key (groupcode, id) allows one convert row per pair. DeleteConvert,
            // GetHistryConvert and GetInfoConvert all address rows by that same pair.
            strSQL = "ALTER TABLE " + SetSchema(OrgCode) + "prhistrynameconvet ADD CONSTRAINT prNameConv_pkey PRIMARY KEY (groupcode, id);";
            sqlList.Add(strSQL);
            // The two constraint names must differ. PostgreSQL creates an index named after each
            // primary key constraint, and index names are unique within a schema.
            strSQL= "ALTER TABLE " + SetSchema(OrgCode) + "prinfonameconvet ADD CONSTRAINT prhistrynameconvet_copy1_pkey PRIMARY KEY (groupcode, id);";
            sqlList.Add(strSQL);

            foreach (String strSQLMM in sqlList)
            {
                try
                {
                    Npgsql.NpgsqlCommand cmd = xsqlDB.GetCommand(strSQLMM);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose(); 
                }
                catch (Exception e)
                {
                    // If the second CREATE or an ALTER fails, the tables created before it stay in
                    // place. A rerun then stops at the first CREATE, so the leftover table has to
                    // be dropped before setup can complete.
                    return false;
                }


            }


            return true;
        }
        /// <summary>
        /// テーブルの初期設定
        /// </summary>
        public Boolean SetTblInit()
        {
            PosGreService xsqlDB = new PosGreService();
            Npgsql.NpgsqlCommand xcmdSelect;

            List<string> sqlList = new List<string>();


            // None of these UPDATEs has a WHERE clause, so each column is cleared on every row in
            // the schema. These are the contact columns that SetHistryDataConvert reads, so
            // running this first leaves that method only nulls to convert.
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET umare =null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET postno=null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET adr=null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET tel=null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET fax=null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET mobiletel=null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "prhistorydata SET mail=null;");

            // PrPersonalInfoData is unquoted, so PostgreSQL folds it to prpersonalinfodata. The
            // two columns cleared here are the ones SetInfoDataConvert reads.
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "PrPersonalInfoData SET name =null;");
            sqlList.Add("UPDATE " + SetSchema(OrgCode) + "PrPersonalInfoData SET furigana=null;");


            // Each column is cleared by its own statement outside a transaction. On a failure, the
            // columns cleared before it stay null and the rest keep their values.
            foreach (String strSQL in sqlList)
            {
                try
                {
                    xcmdSelect = xsqlDB.GetCommand(strSQL);
                    xcmdSelect.ExecuteNonQuery();
                    xcmdSelect.Dispose();
                }
                catch (Exception e)
                {
                    // The exception is discarded, and false is the only signal the caller gets.
                    return false;
                }


            }



            return true;
        }
        /// <summary>
        /// パスワードの暗号化設定
        /// </summary>
        public Boolean SetPassword()
        {
            // Running this twice is not harmless. Each run reads passwd and stores
            // AngouName.SetPassword of it, so a second run encrypts values that are already
            // encrypted.
            Npgsql.NpgsqlCommand xcmdSelect;
            Npgsql.NpgsqlDataReader xdtrDataReader;

            PosGreService xsqlDB = new PosGreService();
            // This list holds one groupcode and passwd pair per row, so every value is in memory
            // before the first UPDATE runs.
            List<PrPassword> prList = new List<PrPassword>();

            String strSQL = "";


            // Every row is read and the reader closed before any UPDATE runs.
            strSQL = "SELECT *";
            strSQL += " FROM " + SetSchema(OrgCode) + "PrPasswdTable ";


            try
            {
                //コマンドを作成
                using (xcmdSelect = xsqlDB.GetCommand(strSQL))
                {

                    using (xdtrDataReader = xcmdSelect.ExecuteReader())
                    {
                        // With no rows, prList stays empty, no UPDATE runs and the method returns
                        // true.
                        if (xdtrDataReader.HasRows)
                        {
                            //レコードを取得
                            while (xdtrDataReader.Read())
                            {
                                PrPassword prpasswdrd = new PrPassword();
                                prpasswdrd.GroupCode = DBService.GetString("groupcode", "", xdtrDataReader);
                                prpasswdrd.Password = DBService.GetString("passwd", "", xdtrDataReader);
                                
                                prList.Add(prpasswdrd);
                            }
                        }                       
                        xdtrDataReader.Close();
                    }

                }
            }
            catch
            {
                // A failure while reading returns false before any row has been changed.
                return false;
            }
            foreach (PrPassword prListMM in prList)
            {
                // Each new value is computed from the value read in the first pass and is not read
                // again, so every result is based on the table as it stood before this loop.
                string passwd = AngouName.SetPassword(prListMM.Password);
                // The UPDATE matches on groupcode alone. If several rows share a groupcode, each
                // pass rewrites all of them and the last row read wins. A failure part-way returns
                // false with the earlier rows already changed.
                strSQL = "UPDATE " + SetSchema(OrgCode) + "PrPasswdTable SET passwd = @passwd";
                strSQL += " WHERE groupcode = @groupcode;";
                try
                {

                    xcmdSelect = xsqlDB.GetCommand(strSQL);
                    // ?? "" turns a null result into an empty string, so this method never sets
                    // passwd to NULL.
                    xcmdSelect.Parameters.AddWithValue("@passwd", passwd ?? "");
                    xcmdSelect.Parameters.AddWithValue("@groupcode", prListMM.GroupCode ?? "");
                    xcmdSelect.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }
            // When there were no rows, xcmdSelect still refers to the SELECT command that the
            // using block already disposed. Otherwise it is the last UPDATE command.
            xcmdSelect.Dispose();

            return true;
        }
        /// <summary>
        /// 履物タグデータの代理データ作成
        /// </summary>
        public Boolean SetHistryDataConvert( )
        {
            // This reads every history row into memory with no filter, then passes the whole list
            // to SaveHistryConvert.
            Npgsql.NpgsqlCommand xcmdSelect;
            Npgsql.NpgsqlDataReader xdtrDataReader;

            PosGreService xsqlDB = new PosGreService();
            List<PrHistory> prList = new List<PrHistory>();

            String strSQL = "";


            // groupcode, PersonalInfoId and HistoryId identify the row, and the other seven
            // columns are the contact fields that SaveHistryConvert scrambles.
            strSQL = "SELECT GroupCode, HistoryId, PersonalInfoId, umare, PostNo, Adr, TEl, Fax, MobileTel, mail  FROM " + SetSchema(OrgCode) + "PrHistoryData ";

            try
            {
                //コマンドを作成
                using (xcmdSelect = xsqlDB.GetCommand(strSQL))
                {

                    using (xdtrDataReader = xcmdSelect.ExecuteReader())
                    {
                        if (xdtrDataReader.HasRows)
                        {
                            //レコードを取得
                            while (xdtrDataReader.Read())
                            {
                                PrHistory prhsrd = new PrHistory();
                                prhsrd.GroupCode = DBService.GetString("groupcode", "", xdtrDataReader);
                                prhsrd.Postno = DBService.GetString("postno", "", xdtrDataReader);
                                prhsrd.Adr = DBService.GetString("adr", "", xdtrDataReader);
                                prhsrd.Umare = DBService.GetString("umare", "", xdtrDataReader);
                                prhsrd.Tel = DBService.GetString("tel", "", xdtrDataReader);
                                prhsrd.Mobiletel = DBService.GetString("mobiletel", "", xdtrDataReader);
                                prhsrd.Fax = DBService.GetString("fax", "", xdtrDataReader);
                                prhsrd.Mail = DBService.GetString("mail", "", xdtrDataReader);
                                // HistoryId is carried on each object, but SaveHistryConvert
                                // writes only PersonalInfoId into the id column.
                                prhsrd.PersonalInfoId = DBService.GetInt("PersonalInfoId", 0, xdtrDataReader);
                                prhsrd.HistoryId = DBService.GetInt("HistoryId", 0, xdtrDataReader);
                                prList.Add(prhsrd);
                            }
                        }


                        xdtrDataReader.Close();
                    }

                }
            }
            catch
            {
                return false;
            }

            // SaveHistryConvert runs only after the reader is closed. An exception it throws, such
            // as for an address longer than 82 characters, is not caught here and reaches the
            // caller.
            if (!SaveHistryConvert(prList))
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// 患者情報データの代理データ作成
        /// </summary>
        public Boolean SetInfoDataConvert()
        {
            Npgsql.NpgsqlCommand xcmdSelect;
            Npgsql.NpgsqlDataReader xdtrDataReader;

            PosGreService xsqlDB = new PosGreService();
            List<PrInfo> prList = new List<PrInfo>();

            String strSQL = "";

            // Only the key columns and the two text columns are read, and the whole table is
            // loaded before SaveInfoConvert runs.
            strSQL = "SELECT groupcode, PersonalInfoId, name, furigana FROM " + SetSchema(OrgCode) + "PrPersonalInfoData;";

            try
            {
                //コマンドを作成
                using (xcmdSelect = xsqlDB.GetCommand(strSQL))
                {
                    using (xdtrDataReader = xcmdSelect.ExecuteReader())
                    {
                        if (xdtrDataReader.HasRows)
                        {
                            //レコードを取得
                            while (xdtrDataReader.Read())
                            {
                                PrInfo prinfotrd = new PrInfo();
                                prinfotrd.GroupCode = DBService.GetString("groupcode", "", xdtrDataReader);
                                prinfotrd.Name = DBService.GetString("name", "", xdtrDataReader);
                                prinfotrd.Furigana = DBService.GetString("furigana", "", xdtrDataReader);
                                prinfotrd.PersonalInfoId = DBService.GetInt("PersonalInfoId", 0, xdtrDataReader);
                                prList.Add(prinfotrd);
                            }
                        }
                        xdtrDataReader.Close();
                    }

                }
            }
            catch
            {
                return false;
            }


            // As on the history path, an exception from SaveInfoConvert, such as for a name longer
            // than 50 characters, is not caught here.
            if (!SaveInfoConvert(prList))
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// 履物タグデータの代理データ作成
        /// </summary>
        public Boolean SaveHistryConvert(List<PrHistory> HsList)
        {

            // All INSERT statements are built first and then run one at a time without a
            // transaction. A failure returns false with the earlier rows already inserted.
            PosGreService xsqlDB = new PosGreService();

            // Each slot holds one character. An address must be at most 82 characters, and only
            // the first 81 reach adrCv.
            string[] adr = new string[82];

            // adrCv holds the three-character slots built below, and only indexes 0 to 26 are
            // filled.
            string[] adrCv = new string[30];
            // adrPr holds one value per item column, from item1 to item20. It is allocated once
            // and reused for every record.
            string[] adrPr = new string[20];


            string strSQL = "";

            int iIndex = 0;

            List<PrConvertContlor> prList = new List<PrConvertContlor>();

            // These are the history control rows, ordered by ino. A row's position in this list is
            // the item column it fills: position 0 fills item1. There must therefore be no more
            // than 20 rows.
            prList = GetCvContlor(1);

            // sqlList and valueList grow in step: entry n of valueList holds the parameter values
            // for statement n.
            List<String> sqlList = new List<string>();
            List<List<string>> valueList = new List<List<string>>();

            foreach (PrHistory prListMM in HsList)
            {

                int iIndex2;
                int i;

                //配列の初期化
                for (i = 0; i < 82; i++)
                {
                    // All 82 slots are cleared for each record so that a short address does not
                    // keep the tail of the previous, longer one.
                    adr[i] = "";
                }

                //現在使用中の履物タグの住所の1文字を１つ目の項目にセット
                for (i = 0; i < prListMM.Adr.Length; i++)
                {
                    // Substring(i, 1) takes one UTF-16 code unit, so a character outside the Basic
                    // Multilingual Plane uses two slots and counts twice toward the 82 limit.
                    adr[i] = prListMM.Adr.Substring(i, 1);

                }

                iIndex2 = 0;
                // Each block of nine characters is split into three slots by taking every third
                // character. Example: "ABCDEFGHI" becomes "ADG", "BEH" and "CFI". Nine blocks give
                // 27 slots; adrCv[27] to adrCv[29] are never set. A short address only shortens
                // the last slots: "ABCDE" gives "AD", "BE" and "C".
                for (i = 0; i < 81; i += 9)
                {
                    adrCv[iIndex2] = adr[i];
                    adrCv[iIndex2] += adr[i + 3];
                    adrCv[iIndex2] += adr[i + 6];
                    iIndex2++;
                    adrCv[iIndex2] = adr[i + 1];
                    adrCv[iIndex2] += adr[i + 4];
                    adrCv[iIndex2] += adr[i + 7];
                    iIndex2++;
                    adrCv[iIndex2] = adr[i + 2];
                    adrCv[iIndex2] += adr[i + 5];
                    adrCv[iIndex2] += adr[i + 8];
                    iIndex2++;
                }

                // iIndex is set to 0 here and never changed afterwards, so the INSERT block below
                // runs for every record.
                iIndex = 0;
                // iIndex3 counts control rows, so it is the item column index. Example: the third
                // control row writes adrPr[2], which is stored as item3.
                int iIndex3 = 0;
                // A slot is written only when its control row names one of the cases below. A row
                // with any other name leaves its slot holding what the previous record put there,
                // or null for the first record.
                foreach (PrConvertContlor prList2 in prList)
                {

                    //アルファベット変換
                    switch (prList2.ItemName)
                    {
                        case "mobiletel":
                            // The result of AngouName.SetAlpha goes straight into a varchar(40)
                            // column, so its length limits the tel, fax, mobile, mail and post
                            // code values that can be saved.
                            adrPr[iIndex3] = AngouName.SetAlpha(prListMM.Mobiletel);
                            break;
                        case "adr":
                            // ItemNo is 1-based into adrCv, so an adr row needs an itemno from 1
                            // to 27 to pick up characters.
                            adrPr[iIndex3] = adrCv[prList2.ItemNo - 1];
                            break;
                        case "mail":
                            adrPr[iIndex3] = AngouName.SetAlpha(prListMM.Mail);
                            break;
                        case "postno":
                            adrPr[iIndex3] = AngouName.SetAlpha(prListMM.Postno);
                            break;
                        case "umare":
                            // umare is the only field that goes through SetUmase, and
                            // GetHistryConvert reverses it with GetUmase.
                            adrPr[iIndex3] = AngouName.SetUmase(prListMM.Umare);
                            break;
                        case "tel":
                            adrPr[iIndex3] = AngouName.SetAlpha(prListMM.Tel);
                            break;
                        case "fax":
                            adrPr[iIndex3] = AngouName.SetAlpha(prListMM.Fax);
                            break;

                    }

                    iIndex3++;
                }


                if (iIndex == 0)
                {
                    // Each record gets a fresh list, because each statement keeps its own values
                    // until execution.
                    List<string> values = new List<string>();

                    // VALUES has no column list, so values go in table order: groupcode, id, item1
                    // to item20. Whatever GetSqlInsertAdd appends must line up with updatedate,
                    // updateuser, adddate and adduser.
                    strSQL = "INSERT INTO " + SetSchema(OrgCode) + "prhistrynameconvet VALUES(@p0";
                    // groupcode is bound as @p0.
                    values.Add(prListMM.GroupCode ?? "");
                    // The id column receives PersonalInfoId, not HistoryId. Two history rows with
                    // the same groupcode and PersonalInfoId break the primary key, and the run
                    // stops at the second one.
                    strSQL += ", " + prListMM.PersonalInfoId;

                    // After this loop, values holds 21 entries: @p0 for groupcode and @p1 to @p20
                    // for the items.
                    for (i = 0; i < 20; i++)
                    {

                        // Parameter names follow values.Count, so item1 binds @p1 and item20 binds
                        // @p20. The execution loop below binds them by the same index.
                        strSQL += ", @p" + values.Count;
                        // A null slot is stored as an empty string, not as NULL.
                        values.Add(adrPr[i] ?? "");
                    }

                    strSQL += DBService.GetSqlInsertAdd() + ")";

                    sqlList.Add(strSQL);
                    valueList.Add(values);

                }


            }

            // Statements run only after every record is converted, so an exception during
            // conversion leaves the method before any row is inserted.
            for (int n = 0; n < sqlList.Count; n++)
            {
                try
                {
                    Npgsql.NpgsqlCommand cmd = xsqlDB.GetCommand(sqlList[n]);
                    for (int p = 0; p < valueList[n].Count; p++)
                    {
                        // Each parameter is bound with AddWithValue and a string value, so every
                        // item goes in as text. The id was already written into the SQL as a
                        // number literal.
                        cmd.Parameters.AddWithValue("@p" + p, valueList[n][p]);
                    }
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // The exception is discarded, so to the caller a duplicate key looks the same
                    // as any other database error.
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// 患者情報の代理データ作成
        /// </summary>
        public Boolean GetInfoData(string[] item, ref string name, ref string furigana)
        {


            // This rebuilds name and furigana from item values already in slot order, without
            // touching the database. item needs at least 13 entries, and the ones read must not be
            // null, because Length is called on them.
            string[] dat = new string[50];
            // dat collects name slots and reb collects furigana slots. Both hold 50 entries, but
            // only the first ten and the first nine are read.
            string[] reb = new string[50];

            //配列の初期化
            for (int i = 0; i < 50; i++)
            {
                dat[i] = "";
                reb[i] = "";

            }

            // Both outputs are reset first, so any values passed in are discarded.
            name = "";
            furigana = "";
            //漢字
            dat[0] = item[2];
            dat[1] = item[0];
            dat[2] = item[7];
            dat[3] = item[4];
            dat[4] = item[9];
            dat[5] = item[11];
            //カナ
            reb[0] = item[3];
            reb[1] = item[5];
            reb[2] = item[1];
            reb[3] = item[8];
            reb[4] = item[10];
            reb[5] = item[12];
            reb[6] = item[6];


            //漢字1・３・５・７・９
            if (dat[0].Length > 0) { name = name + dat[0].Substring(0, 1); }
            if (dat[1].Length > 0) { name = name + dat[1].Substring(0, 1); }

            //漢字２・４・６・８・１０
            if (dat[0].Length > 1) { name = name + dat[0].Substring(1, 1); }
            if (dat[1].Length > 1) { name = name + dat[1].Substring(1, 1); }

            //漢字11・13・15・17・19
            if (dat[2].Length > 0) { name = name + dat[2].Substring(0, 1); }
            if (dat[3].Length > 0) { name = name + dat[3].Substring(0, 1); }
            //漢字12・14・16・18・20
            if (dat[2].Length > 1) { name = name + dat[2].Substring(1, 1); }
            if (dat[3].Length > 1) { name = name + dat[3].Substring(1, 1); }

            //漢字21・23・25・27・29
            if (dat[4].Length > 0) { name = name + dat[4].Substring(0, 1); }
            if (dat[5].Length > 0) { name = name + dat[5].Substring(0, 1); }
            //漢字22・24・26・28・30
            if (dat[4].Length > 1) { name = name + dat[4].Substring(1, 1); }
            if (dat[5].Length > 1) { name = name + dat[5].Substring(1, 1); }

            //漢字31・33・35・37・39
            if (dat[6].Length > 0) { name = name + dat[6].Substring(0, 1); }
            if (dat[7].Length > 0) { name = name + dat[7].Substring(0, 1); }
            //漢字32・34・36・38・40
            if (dat[6].Length > 1) { name = name + dat[6].Substring(1, 1); }
            if (dat[7].Length > 1) { name = name + dat[7].Substring(1, 1); }

            //漢字41・43・45・47
            if (dat[8].Length > 0) { name = name + dat[8].Substring(0, 1); }
            if (dat[9].Length > 0) { name = name + dat[9].Substring(0, 1); }
            //漢字42・44・46・48
            if (dat[8].Length > 1) { name = name + dat[8].Substring(1, 1); }
            if (dat[9].Length > 1) { name = name + dat[9].Substring(1, 1); }

            //カナ1・２・３・４・５
            if (reb[0].Length > 0) { furigana = furigana + reb[0].Substring(0, 1); }
            if (reb[1].Length > 0) { furigana = furigana + reb[1].Substring(0, 1); }
            if (reb[2].Length > 0) { furigana = furigana + reb[2].Substring(0, 1); }
            //カナ6・7・8・9・10
            if (reb[0].Length > 1) { furigana = furigana + reb[0].Substring(1, 1); }
            if (reb[1].Length > 1) { furigana = furigana + reb[1].Substring(1, 1); }
            if (reb[2].Length > 1) { furigana = furigana + reb[2].Substring(1, 1); }
            //カナ11・12・13・14・15
            if (reb[0].Length > 2) { furigana = furigana + reb[0].Substring(2, 1); }
            if (reb[1].Length > 2) { furigana = furigana + reb[1].Substring(2, 1); }
            if (reb[2].Length > 2) { furigana = furigana + reb[2].Substring(2, 1); }

            //カナ16・17・18・19・20
            if (reb[3].Length > 0) { furigana = furigana + reb[3].Substring(0, 1); }
            if (reb[4].Length > 0) { furigana = furigana + reb[4].Substring(0, 1); }
            if (reb[5].Length > 0) { furigana = furigana + reb[5].Substring(0, 1); }
            //カナ21・22・23・24・25
            if (reb[3].Length > 1) { furigana = furigana + reb[3].Substring(1, 1); }
            if (reb[4].Length > 1) { furigana = furigana + reb[4].Substring(1, 1); }
            if (reb[5].Length > 1) { furigana = furigana + reb[5].Substring(1, 1); }
            //カナ26・27・28・29・30
            if (reb[3].Length > 2) { furigana = furigana + reb[3].Substring(2, 1); }
            if (reb[4].Length > 2) { furigana = furigana + reb[4].Substring(2, 1); }
            if (reb[5].Length > 2) { furigana = furigana + reb[5].Substring(2, 1); }

            //カナ31・32・33・34・35
            if (reb[6].Length > 0) { furigana = furigana + reb[6].Substring(0, 1); }
            if (reb[7].Length > 0) { furigana = furigana + reb[7].Substring(0, 1); }
            if (reb[8].Length > 0) { furigana = furigana + reb[8].Substring(0, 1); }
            //カナ36・37・38・39・40
            if (reb[6].Length > 1) { furigana = furigana + reb[6].Substring(1, 1); }
            if (reb[7].Length > 1) { furigana = furigana + reb[7].Substring(1, 1); }
            if (reb[8].Length > 1) { furigana = furigana + reb[8].Substring(1, 1); }
            //カナ41・42・43・44・45
            if (reb[6].Length > 2) { furigana = furigana + reb[6].Substring(2, 1); }
            if (reb[7].Length > 2) { furigana = furigana + reb[7].Substring(2, 1); }
            if (reb[8].Length > 2) { furigana = furigana + reb[8].Substring(2, 1); }
           



            // The result is always true. A short item array or a null entry shows up as an
            // exception instead.
            return true;
        }
        /// <summary>
        /// 患者履歴の代理データ作成
        /// </summary>
        public Boolean GetHistryData(string[] item, ref string postno, ref string adr, ref string umare, ref string tel, ref string mobiletel, ref string fax, ref string mail) 
        {
           

            // item needs at least 15 entries. adr is appended to, never reset, so a caller should
            // pass "" to get only the rebuilt address.
            string[] dat = new string[50];

            //住所
            dat[0] = item[4];
            // dat[0] to dat[8] are the nine address slots in rebuild order, each taken from a
            // fixed item index.
            dat[1] = item[0];
            dat[2] = item[2];
            dat[3] = item[7];
            dat[4] = item[11];
            dat[5] = item[9];
            dat[6] = item[12];
            dat[7] = item[10];
            dat[8] = item[14];
            //携帯
            mobiletel = AngouName.GetAlpha(item[3]);
            //メール
            mail = AngouName.GetAlpha(item[5]);
            //郵便番号
            postno = AngouName.GetAlpha(item[6]);
            //来院経路
            umare = AngouName.GetUmase(item[8]);
            //電話
            tel = AngouName.GetAlpha(item[1]);
            //FAX
            fax = AngouName.GetAlpha(item[13]);

            //null置き換え
            for (int i = 0; i < 20; i++)
            {
                // Nulls become "" so the Length checks below cannot throw. Only dat[0] to dat[8]
                // are ever set.
                if (dat[i] == null)
                {
                    dat[i] = "";
                }
            }




            //１つ目から３番目
            if (dat[0].Length > 0) { adr = adr + dat[0].Substring(0, 1); }
            // Each group of three slots rebuilds nine characters. Example: "ADG", "BEH" and "CFI"
            // append ABCDEFGHI to adr.
            if (dat[1].Length > 0) { adr = adr + dat[1].Substring(0, 1); }
            if (dat[2].Length > 0) { adr = adr + dat[2].Substring(0, 1); }

            if (dat[0].Length > 1) { adr = adr + dat[0].Substring(1, 1); }
            if (dat[1].Length > 1) { adr = adr + dat[1].Substring(1, 1); }
            if (dat[2].Length > 1) { adr = adr + dat[2].Substring(1, 1); }

            if (dat[0].Length > 2) { adr = adr + dat[0].Substring(2, 1); }
            if (dat[1].Length > 2) { adr = adr + dat[1].Substring(2, 1); }
            if (dat[2].Length > 2) { adr = adr + dat[2].Substring(2, 1); }

            //４つ目から６番目
            if (dat[3].Length > 0) { adr = adr + dat[3].Substring(0, 1); }
            if (dat[4].Length > 0) { adr = adr + dat[4].Substring(0, 1); }
            if (dat[5].Length > 0) { adr = adr + dat[5].Substring(0, 1); }

            if (dat[3].Length > 1) { adr = adr + dat[3].Substring(1, 1); }
            if (dat[4].Length > 1) { adr = adr + dat[4].Substring(1, 1); }
            if (dat[5].Length > 1) { adr = adr + dat[5].Substring(1, 1); }

            if (dat[3].Length > 2) { adr = adr + dat[3].Substring(2, 1); }
            if (dat[4].Length > 2) { adr = adr + dat[4].Substring(2, 1); }
            if (dat[5].Length > 2) { adr = adr + dat[5].Substring(2, 1); }

            //７つ目から９番目
            if (dat[6].Length > 0) { adr = adr + dat[6].Substring(0, 1); }
            if (dat[7].Length > 0) { adr = adr + dat[7].Substring(0, 1); }
            if (dat[8].Length > 0) { adr = adr + dat[8].Substring(0, 1); }

            if (dat[6].Length > 1) { adr = adr + dat[6].Substring(1, 1); }
            if (dat[7].Length > 1) { adr = adr + dat[7].Substring(1, 1); }
            if (dat[8].Length > 1) { adr = adr + dat[8].Substring(1, 1); }

            if (dat[6].Length > 2) { adr = adr + dat[6].Substring(2, 1); }
            if (dat[7].Length > 2) { adr = adr + dat[7].Substring(2, 1); }
            if (dat[8].Length > 2) { adr = adr + dat[8].Substring(2, 1); }

            // Always returns true, and the AngouName results above are passed back unchanged.
            return true;

        }
        /// <summary>
        /// 患者履歴の代理データ(来院経路)作成
        /// </summary>
        public String GetHistryUmare(string[] item)
        {
            // item must follow the order of the history control rows, because the position of the
            // umare row picks the entry. Returns "" when there is no umare row.
            String umare = "";

            List<PrConvertContlor> prList = new List<PrConvertContlor>();
            //症例表マスタに登録されている項目を取得
            prList = GetCvContlor(1);

            // i tracks the position of the control row, which is also the index into item.
            int i = 0;
            foreach (PrConvertContlor prListMM in prList)
            {

                //来院経路
                if (prListMM.ItemName == "umare")
                {
                    // Only the first umare row is used, because break skips any later one.
                    umare = AngouName.GetUmase(item[i]);
                    break;
                }
                i++;
            }

            return umare;

        }
        /// <summary>
        /// 履物タグデータの代理データ作成
        /// </summary>
        public Boolean GetHistryConvert(string pGroupCode, int PersonalInfoId, ref string postno, ref string adr, ref string umare, ref string tel, ref string mobiletel, ref string fax, ref string mail)
        {
            Npgsql.NpgsqlDataReader xdtrDataReader;

            PosGreService xsqlDB = new PosGreService();

            // adr3 is indexed by ItemNo - 1, and only adr3[0] to adr3[8] are read back, so adr
            // rows with an itemno above 9 add nothing to the result.
            string[] adr3 = new string[50];

            // adrPr[k] holds item k+1 as read from the table.
            string[] adrPr = new string[20];

            string strSQL = "";
            // PersonalInfoId is written into the SQL as a number literal, while groupcode is bound
            // as a parameter. The primary key means at most one row can match.
            strSQL = "SELECT * FROM " + SetSchema(OrgCode) + "prhistrynameconvet WHERE groupcode = @groupcode AND id =" + PersonalInfoId;
            
            try
            {
                //コマンドを作成
                Npgsql.NpgsqlCommand xcmdSelect = xsqlDB.GetCommand(strSQL);
                xcmdSelect.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");

                using (xdtrDataReader = xcmdSelect.ExecuteReader())
                {
                    // With no matching row, adrPr stays all null. The address then rebuilds as
                    // empty, the other fields get whatever AngouName returns for null, and the
                    // method still returns true.
                    if (xdtrDataReader.HasRows)
                    {
                        //レコードを取得
                        while (xdtrDataReader.Read())
                        {
                            //症例表マスタに登録されている項目を取得
                            adrPr[0] = DBService.GetString("item1", "", xdtrDataReader);
                            adrPr[1] = DBService.GetString("item2", "", xdtrDataReader);
                            adrPr[2] = DBService.GetString("item3", "", xdtrDataReader);
                            adrPr[3] = DBService.GetString("item4", "", xdtrDataReader);
                            adrPr[4] = DBService.GetString("item5", "", xdtrDataReader);
                            adrPr[5] = DBService.GetString("item6", "", xdtrDataReader);
                            adrPr[6] = DBService.GetString("item7", "", xdtrDataReader);
                            adrPr[7] = DBService.GetString("item8", "", xdtrDataReader);
                            adrPr[8] = DBService.GetString("item9", "", xdtrDataReader);
                            adrPr[9] = DBService.GetString("item10", "", xdtrDataReader);
                            adrPr[10] = DBService.GetString("item11", "", xdtrDataReader);
                            adrPr[11] = DBService.GetString("item12", "", xdtrDataReader);
                            adrPr[12] = DBService.GetString("item13", "", xdtrDataReader);
                            adrPr[13] = DBService.GetString("item14", "", xdtrDataReader);
                            adrPr[14] = DBService.GetString("item15", "", xdtrDataReader);
                            adrPr[15] = DBService.GetString("item16", "", xdtrDataReader);
                            adrPr[16] = DBService.GetString("item17", "", xdtrDataReader);
                            adrPr[17] = DBService.GetString("item18", "", xdtrDataReader);
                            adrPr[18] = DBService.GetString("item19", "", xdtrDataReader);
                            adrPr[19] = DBService.GetString("item20", "", xdtrDataReader);

                        }
                    }


                    xdtrDataReader.Close();
                }

             }
            catch (Exception e)
            {
                // A read failure returns false before any ref argument is changed.
                return false;
            }


            List<PrConvertContlor> prList = new List<PrConvertContlor>();

            //症例表マスタに登録されている項目を取得
            prList = GetCvContlor(1);




            int i = 0;
            int iIndex3 = 0;

            //配列の初期化
            for (i = 0; i < 50; i++)
            {
                // All 50 slots start as "" so that the += below and the Length checks never meet
                // null.
                adr3[i] = "";
             
            }
            // adr is reset here, unlike in GetHistryData.
            adr = "";

            iIndex3 = 0;
            // This walk uses the same GetCvContlor(1) order as SaveHistryConvert, so control row k
            // reads item k+1.
            foreach (PrConvertContlor prListMM in prList)
            {

                //アルファベット変換
                switch (prListMM.ItemName)
                {
                    case "mobiletel":
                        mobiletel = AngouName.GetAlpha(adrPr[iIndex3]);
                        break;
                    case "adr":
                        // Using += lets several control rows with the same itemno join in one
                        // slot. Because adr3 starts as "", a null read adds nothing.
                        adr3[prListMM.ItemNo - 1] += adrPr[iIndex3];
                        break;
                    case "mail":
                        mail = AngouName.GetAlpha(adrPr[iIndex3]);
                        break;
                    case "postno":
                        postno = AngouName.GetAlpha(adrPr[iIndex3]);
                        break;
                    case "umare":
                        umare = AngouName.GetUmase(adrPr[iIndex3]);
                        break;
                    case "tel":
                        tel = AngouName.GetAlpha(adrPr[iIndex3]);
                        break;
                    case "fax":
                        fax = AngouName.GetAlpha(adrPr[iIndex3]);
                        break;

                }

                iIndex3++;
            }


            //１つ目から３番目
            if (adr3[0].Length > 0) { adr = adr + adr3[0].Substring(0, 1); }
            if (adr3[1].Length > 0) { adr = adr + adr3[1].Substring(0, 1); }
            if (adr3[2].Length > 0) { adr = adr + adr3[2].Substring(0, 1); }

            if (adr3[0].Length > 1) { adr = adr + adr3[0].Substring(1, 1); }
            if (adr3[1].Length > 1) { adr = adr + adr3[1].Substring(1, 1); }
            if (adr3[2].Length > 1) { adr = adr + adr3[2].Substring(1, 1); }

            if (adr3[0].Length > 2) { adr = adr + adr3[0].Substring(2, 1); }
            if (adr3[1].Length > 2) { adr = adr + adr3[1].Substring(2, 1); }
            if (adr3[2].Length > 2) { adr = adr + adr3[2].Substring(2, 1); }

            //４つ目から６番目
            if (adr3[3].Length > 0) { adr = adr + adr3[3].Substring(0, 1); }
            if (adr3[4].Length > 0) { adr = adr + adr3[4].Substring(0, 1); }
            if (adr3[5].Length > 0) { adr = adr + adr3[5].Substring(0, 1); }

            if (adr3[3].Length > 1) { adr = adr + adr3[3].Substring(1, 1); }
            if (adr3[4].Length > 1) { adr = adr + adr3[4].Substring(1, 1); }
            if (adr3[5].Length > 1) { adr = adr + adr3[5].Substring(1, 1); }

            if (adr3[3].Length > 2) { adr = adr + adr3[3].Substring(2, 1); }
            if (adr3[4].Length > 2) { adr = adr + adr3[4].Substring(2, 1); }
            if (adr3[5].Length > 2) { adr = adr + adr3[5].Substring(2, 1); }

            //７つ目から９番目
            if (adr3[6].Length > 0) { adr = adr + adr3[6].Substring(0, 1); }
            if (adr3[7].Length > 0) { adr = adr + adr3[7].Substring(0, 1); }
            if (adr3[8].Length > 0) { adr = adr + adr3[8].Substring(0, 1); }

            if (adr3[6].Length > 1) { adr = adr + adr3[6].Substring(1, 1); }
            if (adr3[7].Length > 1) { adr = adr + adr3[7].Substring(1, 1); }
            if (adr3[8].Length > 1) { adr = adr + adr3[8].Substring(1, 1); }

            if (adr3[6].Length > 2) { adr = adr + adr3[6].Substring(2, 1); }
            if (adr3[7].Length > 2) { adr = adr + adr3[7].Substring(2, 1); }
            if (adr3[8].Length > 2) { adr = adr + adr3[8].Substring(2, 1); }

            // Each output other than adr is assigned only when a control row names it, so a field
            // with no control row keeps the value the caller passed in.
            return true;
        }
        /// <summary>
        /// 患者情報データの代理データ作成
        /// </summary>
        public Boolean SaveInfoConvert(List<PrInfo> PrList)
        {

            // All statements are built first and then run one at a time without a transaction. A
            // failure returns false with the earlier rows already inserted.
            PosGreService xsqlDB = new PosGreService();


            // Name and furigana are each limited to 50 characters. name2 uses only the first 48,
            // and furi2 only the first 45.
            string[] name = new string[50];
            // name and furi hold one character per slot and are cleared for each record.
            string[] furi = new string[50];

            // name2 has room for 25 entries but only 0 to 23 are filled. furi2 has room for 20 and
            // only 0 to 14 are filled.
            string[] name2 = new string[25];
            string[] furi2 = new string[20];
            // adrPr is allocated once and reused for every record, as in SaveHistryConvert.
            string[] adrPr = new string[20];

            string strSQL = "";

            int iIndex = 0;

            List<PrConvertContlor> prList = new List<PrConvertContlor>();

            // These are the info control rows. The same position rule applies: row k fills item
            // k+1, with at most 20 rows.
            prList = GetCvContlor(0);

            // Entry n of valueList holds the parameters for entry n of sqlList.
            List<String> sqlList = new List<string>();
            List<List<string>> valueList = new List<List<string>>();

            foreach (PrInfo prListMM in PrList)
            {

                int i;
                int iIndex2;

                //配列の初期化
                for (i = 0; i < 50; i++)
                {
                    name[i] = "";
                    furi[i] = "";

                }


                //氏名
                for (i = 0; i < prListMM.Name.Length; i++)
                {
                    // A name longer than 50 characters throws IndexOutOfRangeException here, and
                    // nothing in this method catches it.
                    name[i] = prListMM.Name.Substring(i, 1);
                }
                //フリガナ
                for (i = 0; i < prListMM.Furigana.Length; i++)
                {
                    // The same limit and exception apply to furigana.
                    furi[i] = prListMM.Furigana.Substring(i, 1);
                }
                iIndex2 = 0;
                // Each block of four characters is split into two slots of alternating characters:
                // "ABCD" becomes "AC" and "BD". Twelve blocks give 24 slots.
                for (i = 0; i < 48; i += 4)
                {
                    // Example: "ABCDEFGH" gives "AC", "BD", "EG" and "FH", and for this
                    // eight-character name slots 4 to 23 stay empty.
                    name2[iIndex2] = name[i];
                    name2[iIndex2] += name[i + 2];
                    // A slot holding one character gets a trailing space, so every filled slot has
                    // two characters. Example: "ABC" gives "AC" and "B ", and the rebuild then
                    // returns "ABC " with the space. Empty slots stay empty.
                    if (name2[iIndex2].Length == 1)
                    {
                        name2[iIndex2] += " ";
                    }
                    iIndex2++;
                    name2[iIndex2] = name[i + 1];
                    name2[iIndex2] += name[i + 3];
                    if (name2[iIndex2].Length == 1)
                    {
                        name2[iIndex2] += " ";
                    }
                    iIndex2++;

                }

                iIndex2 = 0;
                // This is the same nine-into-three split used for the address. Five blocks give 15
                // slots; furi2[15] to furi2[19] are never set.
                for (i = 0; i < 45; i += 9)
                {
                    // Example: "ABCDE" gives "AD", "BE" and "C", and the later slots stay empty.
                    furi2[iIndex2] = furi[i];
                    furi2[iIndex2] += furi[i + 3];
                    furi2[iIndex2] += furi[i + 6];
                    iIndex2++;
                    furi2[iIndex2] = furi[i + 1];
                    furi2[iIndex2] += furi[i + 4];
                    furi2[iIndex2] += furi[i + 7];
                    iIndex2++;
                    furi2[iIndex2] = furi[i + 2];
                    furi2[iIndex2] += furi[i + 5];
                    furi2[iIndex2] += furi[i + 8];
                    iIndex2++;
                }


                // iIndex is always 0, so every record produces an INSERT.
                iIndex = 0;
                int iIndex3 = 0;
                foreach (PrConvertContlor prList2 in prList)
                {

                    // A row named anything other than name or furigana leaves its adrPr slot
                    // holding the value from the previous record.
                    switch (prList2.ItemName)
                    {
                        case "name":
                            // ItemNo is 1-based, so name rows need an itemno from 1 to 24 and
                            // furigana rows an itemno from 1 to 15.
                            adrPr[iIndex3] = name2[prList2.ItemNo - 1];
                            break;
                        case "furigana":
                            // An itemno from 16 to 20 picks an unset furi2 slot. That slot is null
                            // and is stored as "" by the ?? below, while an itemno above 20
                            // throws.
                            adrPr[iIndex3] = furi2[prList2.ItemNo - 1];
                            break;

                    }

                    iIndex3++;
                }





                if (iIndex == 0)
                {
                    List<string> values = new List<string>();

                    // VALUES is positional, as in SaveHistryConvert, and id here also receives
                    // PersonalInfoId.
                    strSQL = "INSERT INTO " + SetSchema(OrgCode) + "prinfonameconvet VALUES(@p0";
                    values.Add(prListMM.GroupCode ?? "");
                    strSQL += "," + prListMM.PersonalInfoId;

                    // The 20 item values become @p1 to @p20, matching item1 to item20.
                    for (i = 0; i < 20; i++)
                    {

                        strSQL += ", @p" + values.Count;
                        values.Add(adrPr[i] ?? "");
                    }

                    strSQL += DBService.GetSqlInsertAdd() + ")";

                    sqlList.Add(strSQL);
                    valueList.Add(values);
                }


            }

            // Execution starts only after every record is converted, so an exception during
            // conversion leaves the table untouched.
            for (int n = 0; n < sqlList.Count; n++)
            {
                try
                {
                    Npgsql.NpgsqlCommand cmd = xsqlDB.GetCommand(sqlList[n]);
                    for (int p = 0; p < valueList[n].Count; p++)
                    {
                        // Parameters are bound as strings, in the same @p order used to build the
                        // statement.
                        cmd.Parameters.AddWithValue("@p" + p, valueList[n][p]);
                    }
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    // The exception is discarded, so false gives no hint of which record failed.
                    return false;
                }

            }



            return true;
        }
        /// <summary>
        /// 患者情報データの代理データ作成
        /// </summary>
        public Boolean GetInfoConvert(string pGroupCode, int PersonalInfoId, ref string name, ref string furigana)
        {
            Npgsql.NpgsqlDataReader xdtrDataReader;

            PosGreService xsqlDB = new PosGreService();

            //漢字
            string[] kanji = new string[50];
            //カナ
            string[] kana = new string[50];

            string[] adrPr = new string[20];
            

            string strSQL = "";
            // id is compared with PersonalInfoId, the value that SaveInfoConvert stores there.
            strSQL = "SELECT * FROM " + SetSchema(OrgCode) + "prinfonameconvet WHERE groupcode = @groupcode AND id =" + PersonalInfoId;
         
            try
            {
                //コマンドを作成
                Npgsql.NpgsqlCommand xcmdSelect = xsqlDB.GetCommand(strSQL);
                xcmdSelect.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");

                using (xdtrDataReader = xcmdSelect.ExecuteReader())
                {
                    // With no matching row, adrPr stays all null, and so do the kanji and kana
                    // slots assigned from it below.
                    if (xdtrDataReader.HasRows)
                    {
                        //レコードを取得
                        while (xdtrDataReader.Read())
                        {
                            // Columns are fetched by name, and because of the primary key this
                            // loop sees at most one row.
                            adrPr[0] = DBService.GetString("item1", "", xdtrDataReader);
                            adrPr[1] = DBService.GetString("item2", "", xdtrDataReader);
                            adrPr[2] = DBService.GetString("item3", "", xdtrDataReader);
                            adrPr[3] = DBService.GetString("item4", "", xdtrDataReader);
                            adrPr[4] = DBService.GetString("item5", "", xdtrDataReader);
                            adrPr[5] = DBService.GetString("item6", "", xdtrDataReader);
                            adrPr[6] = DBService.GetString("item7", "", xdtrDataReader);
                            adrPr[7] = DBService.GetString("item8", "", xdtrDataReader);
                            adrPr[8] = DBService.GetString("item9", "", xdtrDataReader);
                            adrPr[9] = DBService.GetString("item10", "", xdtrDataReader);
                            adrPr[10] = DBService.GetString("item11", "", xdtrDataReader);
                            adrPr[11] = DBService.GetString("item12", "", xdtrDataReader);
                            adrPr[12] = DBService.GetString("item13", "", xdtrDataReader);
                            adrPr[13] = DBService.GetString("item14", "", xdtrDataReader);
                            adrPr[14] = DBService.GetString("item15", "", xdtrDataReader);
                            adrPr[15] = DBService.GetString("item16", "", xdtrDataReader);
                            adrPr[16] = DBService.GetString("item17", "", xdtrDataReader);
                            adrPr[17] = DBService.GetString("item18", "", xdtrDataReader);
                            adrPr[18] = DBService.GetString("item19", "", xdtrDataReader);
                            adrPr[19] = DBService.GetString("item20", "", xdtrDataReader);

                        }
                    }



                    xdtrDataReader.Close();
                }


            }
            catch (Exception e)
            {
                // A read failure returns false and leaves name and furigana unchanged.
                return false;
            }
            List<PrConvertContlor> prList = new List<PrConvertContlor>();

            //症例表マスタに登録されている項目を取得
            prList = GetCvContlor(0);

            int iIndex3 = 0;

            //配列の初期化
            for (int i = 0; i < 50; i++)
            {
                // Slots start as "" so that a slot with no control row stays empty rather than
                // null.
                kanji[i] = "";
                kana[i] = "";


            }

            // Both outputs are reset only after the read has succeeded.
            name = "";
            furigana = "";


            //カナと漢字を区別して受け取る
            iIndex3 = 0;
            // GetCvContlor(0) gives the same order that SaveInfoConvert used, so row k reads item
            // k+1.
            foreach (PrConvertContlor prListMM in prList)
            {

                switch (prListMM.ItemName)
                {
                    case "name":
                        // The slot here is chosen by itemno (ItemNo), as in SaveInfoConvert, so
                        // the rebuild reverses the save.
                        kanji[prListMM.ItemNo - 1] = adrPr[iIndex3];
                        break;
                    case "furigana":
                        // This is an assignment, not an append: if two rows share an itemno, the
                        // later row's value replaces the earlier one.
                        kana[prListMM.ItemNo - 1] = adrPr[iIndex3];
                        break;

                }

                iIndex3++;
            }

            //漢字1・３・５・７・９
            if (kanji[0].Length > 0) { name = name + kanji[0].Substring(0, 1); }
            if (kanji[1].Length > 0) { name = name + kanji[1].Substring(0, 1); }

            //漢字２・４・６・８・１０
            if (kanji[0].Length > 1) { name = name + kanji[0].Substring(1, 1); }
            if (kanji[1].Length > 1) { name = name + kanji[1].Substring(1, 1); }

            //漢字11・13・15・17・19
            if (kanji[2].Length > 0) { name = name + kanji[2].Substring(0, 1); }
            if (kanji[3].Length > 0) { name = name + kanji[3].Substring(0, 1); }
            //漢字12・14・16・18・20
            if (kanji[2].Length > 1) { name = name + kanji[2].Substring(1, 1); }
            if (kanji[3].Length > 1) { name = name + kanji[3].Substring(1, 1); }

            //漢字21・23・25・27・29
            if (kanji[4].Length > 0) { name = name + kanji[4].Substring(0, 1); }
            if (kanji[5].Length > 0) { name = name + kanji[5].Substring(0, 1); }
            //漢字22・24・26・28・30
            if (kanji[4].Length > 1) { name = name + kanji[4].Substring(1, 1); }
            if (kanji[5].Length > 1) { name = name + kanji[5].Substring(1, 1); }

            //漢字31・33・35・37・39
            if (kanji[6].Length > 0) { name = name + kanji[6].Substring(0, 1); }
            if (kanji[7].Length > 0) { name = name + kanji[7].Substring(0, 1); }
            //漢字32・34・36・38・40
            if (kanji[6].Length > 1) { name = name + kanji[6].Substring(1, 1); }
            if (kanji[7].Length > 1) { name = name + kanji[7].Substring(1, 1); }

            //漢字41・43・45・47
            if (kanji[8].Length > 0) { name = name + kanji[8].Substring(0, 1); }
            if (kanji[9].Length > 0) { name = name + kanji[9].Substring(0, 1); }
            //漢字42・44・46・48
            if (kanji[8].Length > 1) { name = name + kanji[8].Substring(1, 1); }
            if (kanji[9].Length > 1) { name = name + kanji[9].Substring(1, 1); }



            //カナ1・２・３・４・５
            if (kana[0].Length > 0) { furigana = furigana + kana[0].Substring(0, 1); }
            if (kana[1].Length > 0) { furigana = furigana + kana[1].Substring(0, 1); }
            if (kana[2].Length > 0) { furigana = furigana + kana[2].Substring(0, 1); }
            //カナ6・7・8・9・10
            if (kana[0].Length > 1) { furigana = furigana + kana[0].Substring(1, 1); }
            if (kana[1].Length > 1) { furigana = furigana + kana[1].Substring(1, 1); }
            if (kana[2].Length > 1) { furigana = furigana + kana[2].Substring(1, 1); }
            //カナ11・12・13・14・15
            if (kana[0].Length > 2) { furigana = furigana + kana[0].Substring(2, 1); }
            if (kana[1].Length > 2) { furigana = furigana + kana[1].Substring(2, 1); }
            if (kana[2].Length > 2) { furigana = furigana + kana[2].Substring(2, 1); }

            //カナ16・17・18・19・20
            if (kana[3].Length > 0) { furigana = furigana + kana[3].Substring(0, 1); }
            if (kana[4].Length > 0) { furigana = furigana + kana[4].Substring(0, 1); }
            if (kana[5].Length > 0) { furigana = furigana + kana[5].Substring(0, 1); }
            //カナ21・22・23・24・25
            if (kana[3].Length > 1) { furigana = furigana + kana[3].Substring(1, 1); }
            if (kana[4].Length > 1) { furigana = furigana + kana[4].Substring(1, 1); }
            if (kana[5].Length > 1) { furigana = furigana + kana[5].Substring(1, 1); }
            //カナ26・27・28・29・30
            if (kana[3].Length > 2) { furigana = furigana + kana[3].Substring(2, 1); }
            if (kana[4].Length > 2) { furigana = furigana + kana[4].Substring(2, 1); }
            if (kana[5].Length > 2) { furigana = furigana + kana[5].Substring(2, 1); }

            //カナ31・32・33・34・35
            if (kana[6].Length > 0) { furigana = furigana + kana[6].Substring(0, 1); }
            if (kana[7].Length > 0) { furigana = furigana + kana[7].Substring(0, 1); }
            if (kana[8].Length > 0) { furigana = furigana + kana[8].Substring(0, 1); }
            //カナ36・37・38・39・40
            if (kana[6].Length > 1) { furigana = furigana + kana[6].Substring(1, 1); }
            if (kana[7].Length > 1) { furigana = furigana + kana[7].Substring(1, 1); }
            if (kana[8].Length > 1) { furigana = furigana + kana[8].Substring(1, 1); }
            //カナ41・42・43・44・45
            if (kana[6].Length > 2) { furigana = furigana + kana[6].Substring(2, 1); }
            if (kana[7].Length > 2) { furigana = furigana + kana[7].Substring(2, 1); }
            if (kana[8].Length > 2) { furigana = furigana + kana[8].Substring(2, 1); }

            return true;
        }

        /// <summary>
        /// 代理データ治例表の取り出し
        /// </summary>
        public List<PrConvertContlor> GetCvContlor(int TablKbn)
        {
            Npgsql.NpgsqlDataReader xdtrDataReader;

            PosGreService xsqlDB = new PosGreService();
            // Rows are added in ino order, and that list order is the mapping used by every save
            // and get.
            List<PrConvertContlor> prcrList = new List<PrConvertContlor>();

            String strSQL = "";

            // A TablKbn of 0 selects the info control table; any other value selects the history
            // table. These tables carry no schema prefix, so they resolve through the search path
            // for every OrgCode. ORDER BY ino fixes which item column each row maps to, so
            // inserting a row or changing an ino shifts every later column.
            if (TablKbn == 0)
            {
                // Example: the third row of prnameinfocontrol by ino maps to item3 in
                // prinfonameconvet.
                strSQL = "SELECT * FROM prnameinfocontrol ORDER BY ino";
            }
            else
            {
                strSQL = "SELECT * FROM prnamehistrycontrol ORDER BY ino";
            }


            try
            {
                //コマンドを作成

                using (xdtrDataReader = xsqlDB.GetCommand(strSQL).ExecuteReader())
                {
                    if (xdtrDataReader.HasRows)
                    {
                        //レコードを取得
                        while (xdtrDataReader.Read())
                        {
                            // Each row becomes a PrConvertContlor through FillContlorDataRecord.
                            prcrList.Add(FillContlorDataRecord(xdtrDataReader));
                        }
                    }

                    xdtrDataReader.Close();
                }

                return prcrList;
            }
            catch (Exception e)
            {
                // On error, a message box is shown and the rows read so far, possibly none, are
                // returned. Callers then map fewer item columns or none at all.
                MessageBox.Show("SQL=" + strSQL + "ERROR=" + e.Message);
                return prcrList;
            }

        }
        /// <summary>
        /// 患者情報の代理データ保存（1件）：その患者の行を作り直す
        /// </summary>
        public Boolean SaveInfoConvert(string pGroupCode, int PersonalInfoId, string name, string furigana)
        {
            // The old row is deleted first, and the insert that follows is a separate statement.
            // If the insert fails, that groupcode and id have no convert row at all.
            if (!DeleteConvert("prinfonameconvet", pGroupCode, PersonalInfoId)) return false;
            PrInfo info = new PrInfo();
            info.GroupCode = pGroupCode;
            info.PersonalInfoId = PersonalInfoId;
            // A null name or furigana becomes "", so the split loops see a zero length instead of
            // null.
            info.Name = name ?? "";
            info.Furigana = furigana ?? "";
            // The list overload does the splitting and inserting for this single record.
            return SaveInfoConvert(new List<PrInfo> { info });
        }

        /// <summary>
        /// 履歴データの代理データ保存（1件）：その履歴の行を作り直す
        /// </summary>
        public Boolean SaveHistryConvert(string pGroupCode, int PersonalInfoId, string postno, string adr, string umare, string tel, string mobiletel, string fax, string mail)
        {
            // Deletes any existing row for this pair and then inserts a fresh one, as two separate
            // statements.
            if (!DeleteConvert("prhistrynameconvet", pGroupCode, PersonalInfoId)) return false;
            PrHistory history = new PrHistory();
            history.GroupCode = pGroupCode;
            history.PersonalInfoId = PersonalInfoId;
            history.Postno = postno ?? "";
            // Null inputs become "" so that the character loops in the list overload see zero
            // length. HistoryId is left unset, because the list overload never writes it.
            history.Adr = adr ?? "";
            history.Umare = umare ?? "";
            history.Tel = tel ?? "";
            history.Mobiletel = mobiletel ?? "";
            history.Fax = fax ?? "";
            history.Mail = mail ?? "";
            return SaveHistryConvert(new List<PrHistory> { history });
        }

        /// <summary>
        /// 患者の最新の履歴（指導日の最も新しいもの）の代理データを取り出す
        /// </summary>
        public Boolean GetHistryNameConvert(string pGroupCode, int PersonalInfoId, ref string postno, ref string adr, ref string umare, ref string tel, ref string mobiletel, ref string fax, ref string mail)
        {
            object historyId;
            // The newest history row is chosen by guidancedate, and historyid breaks ties between
            // rows on the same date. In descending order PostgreSQL puts a NULL guidancedate
            // first, so a row with no date is picked ahead of any dated row.
            Npgsql.NpgsqlCommand cmd = new PosGreService().GetCommand("SELECT historyid FROM " + SetSchema(OrgCode) + "prhistorydata WHERE groupcode = @groupcode AND personalinfoid = @id ORDER BY guidancedate DESC, historyid DESC LIMIT 1");
            cmd.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");
            cmd.Parameters.AddWithValue("@id", PersonalInfoId);
            try
            {
                // ExecuteScalar returns the first column of the first row, or null when no row
                // matches.
                historyId = cmd.ExecuteScalar();
            }
            catch (Exception)
            {
                return false;
            }
            // null means there is no history row for the pair, and DBNull means that row's
            // historyid is NULL. Both return false without touching the ref arguments.
            if (historyId == null || historyId == DBNull.Value) return false;
            return GetHistryConvert(pGroupCode, Convert.ToInt32(historyId), ref postno, ref adr, ref umare, ref tel, ref mobiletel, ref fax, ref mail);
        }

        /// <summary>
        /// 代理データの行を消す
        /// </summary>
        private Boolean DeleteConvert(string table, string pGroupCode, int id)
        {
            // table is joined into the SQL as given, and the two callers pass prinfonameconvet or
            // prhistrynameconvet.
            Npgsql.NpgsqlCommand cmd = new PosGreService().GetCommand("DELETE FROM " + SetSchema(OrgCode) + table + " WHERE groupcode = @groupcode AND id = @id");
            cmd.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");
            cmd.Parameters.AddWithValue("@id", id);
            try
            {
                cmd.ExecuteNonQuery();
                // Returns true even when no row matched, so a first save for a pair is not
                // blocked.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 代理データ治例表の取り出し
        /// </summary>
        private PrConvertContlor FillContlorDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {

            PrConvertContlor prcr = new PrConvertContlor();
            // itemno becomes ItemNo, the slot in the split arrays. ino becomes SetItemNo, which is
            // the sort key.
            prcr.ItemName = DBService.GetString("ItemName", "", r_dtrRecord);
            prcr.ItemNo = DBService.GetInt("itemno", 0, r_dtrRecord);
            // Comment is copied onto the object, but no method here reads it.
            prcr.Comment = DBService.GetString("comment", "", r_dtrRecord);
            prcr.SetItemNo = DBService.GetInt("ino", 0, r_dtrRecord);

            return prcr;

        }

        /// <summary>
        /// Returns " org." with a leading space, or "" when OrgCode is empty. The name is not
        /// quoted, so PostgreSQL folds the schema name to lower case.
        /// </summary>
        public static String SetSchema(String OrgCode)
        {
            String strSQL = "";

            if (OrgCode.Length > 0)
            {
                // Example: OrgCode abc gives " abc.", so "UPDATE " + " abc." + "prhistorydata"
                // becomes UPDATE  abc.prhistorydata, and the extra space does no harm.
                strSQL = " " + OrgCode +".";
            }


            return strSQL;

        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Calling this more than once is allowed, because the disposed flag skips the release
        /// after the first call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer has nothing left to do, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The component is released only on the Dispose() path. The finalizer passes false and
            // skips managed objects, which may already have been finalized.
            if (! this.disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    this.component.Dispose();
                }
            }
            // The flag is set on every call, on both the Dispose() path and the finalizer path.
            this.disposed = true;        
        }

        #endregion

        #region Constructors & Destructors
        ~PrNameConvertDL()
        {
            // Finalizer calls Dispose(false).
            Dispose(false);
        }
        #endregion
    }

}
