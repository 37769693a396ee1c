/*
 * Provisions a PostgreSQL area for one customer id and reports how far the work got. Insert checks
 * the id and confirms the tempuser row with a parameterised update. It then passes that same
 * string on as the role, the schema and the group code. The instance SetSchema runs the role and
 * schema statements, CreateTbl builds and runs a list of 223 statements, and SetUser inserts three
 * registration rows. Each step reports failure in its own way: Insert returns -1 or the update
 * count, SetSchema a bool, and CreateTbl and SetUser the text of the failing statement or an empty
 * string. The static SetSchema overload only turns a code into the schema prefix that CreateTbl
 * puts in front of every table name.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using PrisaFen.Service.Classes;

namespace PrisaFen.Service.DLayer
{
    /// <summary>
    /// Completes a sign-up on the PostgreSQL side. Insert confirms the pending tempuser row.
    /// SetSchema then creates a login role and a schema, CreateTbl builds, fills, stamps and grants
    /// the customer's tables, and SetUser registers the organisation, group and customer rows. The
    /// role name, schema name and group code are all the same string, the validated user id. The
    /// grant statements in both SetSchema and CreateTbl use the schema name as a role name, so
    /// these three must stay equal. Each method creates its own V90EiyouPosGreService instance.
    /// </summary>
    class V90EiyouDL : IDisposable
    {
        #region IDisposable 実装
        /// <summary>
        /// Guards the component against being released twice when Dispose is called more than once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// The only managed resource this class owns; it is released only on the Dispose(true)
        /// path.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Takes no arguments and does no work. The only instance state, the disposed flag and the
        /// component, is set up by the field initializers.
        /// </summary>
        public V90EiyouDL()
        {
        }

        /// <summary>
        /// Public entry of the dispose pattern, so the class can sit in a using block. A second
        /// call goes through Dispose(true) again, but the disposed flag stops the component from
        /// being released twice.
        /// </summary>
        public void Dispose()
        {
            // If component.Dispose throws here, the exception leaves before disposed is set and
            // before SuppressFinalize runs. The finalizer may then still run later, and on that
            // path it releases nothing and only sets the flag.
            Dispose(true);
            // Called after cleanup so the finalizer does not run Dispose(false) again for an
            // already released object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer. On the finalizer path the
        /// component is left alone, because other managed objects may already have been finalized.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // このインスタンスが既に破棄されていないかを確認する
            if (!this.disposed)
            {
                // マネージ リソースとアンマネージ リソースの両方を解放する
                if (disposing)
                {
                    // 他のクラスから参照されているコンポーネントも含め、すべてのコンポーネントを明示的に破棄する
                    this.component.Dispose();
                }
            }
            // Set on every call, so once the first call has run, later calls do nothing.
            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        /// The garbage collector decides when it runs, on its own thread.
        /// </summary>
        ~V90EiyouDL()
        {
            // The finalizer path releases no managed objects, only marks the instance as disposed.
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// 新規ユーザー登録
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="maile"></param>
        /// <returns></returns>
        public int Insert(string userid, string maile)
        {
            // ロール名・スキーマ名として使用できるIDのみ受け付ける
            if (userid == null || userid.Length > 10 || !Regex.IsMatch(userid, @"^[\p{L}_][\p{L}\p{N}_$]*$"))
            {
                // Null, empty and ill-formed ids stop here, before any row, role or schema is
                // touched. The pattern needs a letter or underscore first, then letters, digits,
                // underscores or dollar signs. "abc_01" passes, while "01abc", "a-b" and an empty
                // string fail. The id is later spliced unquoted into CREATE ROLE, CREATE SCHEMA
                // and GRANT statements, so PostgreSQL folds it to lower case there. "AbC" becomes
                // role and schema abc, while tempuser and the groupcode columns keep "AbC" as
                // typed.
                return -1;
            }

            // Used only for the tempuser update; SetSchema, CreateTbl and SetUser each create
            // their own instance.
            V90EiyouPosGreService pg = new V90EiyouPosGreService();

            // Both start empty and are overwritten before use. sqlStr is built up by the appends
            // below, and groupid is given userid's value.
            string sqlStr = "";
            // groupid always holds the same string as userid. It is what goes to SetSchema as the
            // schema name, to CreateTbl for both of its arguments, and to SetUser as the group
            // code.
            string groupid = "";

            //グループコード生成
            groupid = userid;
            //ユーザ情報確定
            sqlStr = "UPDATE tempuser SET ";
            // Only groupid, mail and userid go in as parameters. status and newdate are written
            // into the command text itself.
            sqlStr += " groupid = @groupid";
            // The mail address is bound as a parameter, so quotes or other special characters in
            // it need no escaping, and the command text is the same for every address.
            sqlStr += ", mail = @mail";
            // Setting status to 1 is part of confirming the pending row.
            sqlStr += ", status = 1";
            // newdate comes from the server's local clock with a custom format. In that format "/"
            // is the current culture's date separator and HH is a 24-hour clock, so the literal's
            // shape follows the running thread's culture.
            sqlStr += ", newdate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
            // Only rows whose userid matches are changed. With no match, ExecuteNonQuery returns
            // 0, and that 0 becomes Insert's return value.
            sqlStr += " WHERE userid = @userid";
            


            // Declared outside the try so the finally block can dispose it. It stays null if
            // GetCommand throws, hence the null check there.
            Npgsql.NpgsqlCommand cmd = null;
            // One try covers the tempuser update and all three follow-up steps. The finally block
            // below therefore disposes the update command however the method leaves, whether by
            // return inside the try or through the catch.
            try
            {

                //ユーザ情報確定
                cmd = pg.GetCommand(sqlStr);
                // groupid equals userid here, so the tempuser row records the same code that
                // becomes the schema and role name.
                cmd.Parameters.AddWithValue("@groupid", groupid);
                // A null mail address is stored as an empty string rather than NULL.
                cmd.Parameters.AddWithValue("@mail", maile ?? "");
                // The WHERE clause compares against the id exactly as given. Under PostgreSQL's
                // default case-sensitive text comparison, a tempuser row stored as "abc" is not
                // confirmed by "ABC", even though both fold to the same role name later.
                cmd.Parameters.AddWithValue("@userid", userid);
                // ret is the number of tempuser rows changed by the update above.
                int ret = cmd.ExecuteNonQuery();
                // Stops before any role or schema exists when no row matched. Example: an id with
                // no tempuser row gives ret 0, so Insert returns 0, which the caller can tell
                // apart from the -1 of a bad id or an exception. If two rows share the id, ret is
                // 2, the check passes, and the setup below runs once for that id.
                if (ret < 1) return ret;
                
                // テーブルスキーマ作成
                // The login role gets a random password, not its guessable name: no start connects
                // as this role (the products and the launcher use App.config's DbUser).
                byte[] pas = new byte[24];
                // 24 random bytes encode to exactly 32 Base64 characters with no '=' padding,
                // since 24 is a multiple of 3 (24 / 3 × 4 = 32). The Base64 alphabet is letters,
                // digits, '+' and '/', so the quote doubling in SetSchema leaves this value
                // unchanged.
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(pas);
                // The password exists only in the local array and the string built from it, and
                // this class keeps neither after the call. SetSchema catches failures of its own
                // statements and returns false for them, so those failures do not reach the catch
                // below.
                SetSchema("AiAccess", groupid, userid, Convert.ToBase64String(pas));

                //DBテーブル作成
                CreateTbl(groupid, groupid);

                // The step order is fixed. SetSchema must run before CreateTbl, because CreateTbl
                // creates tables inside the schema and grants to the role that SetSchema makes.
                // SetUser runs last and passes the same string as both group code and user code.
                SetUser(groupid, userid);

                // Success returns the tempuser row count from the first update.
                return ret;
            }
            catch
            {
                // Any exception from the update or a later step ends here as -1, the same value
                // the id check returns. Work that SetSchema or CreateTbl already completed is not
                // undone in this method.
                return -1;
            }
            finally
            {
                // Only the update command is disposed here; the later steps build their own
                // commands.
                if (cmd != null) cmd.Dispose();
            }
        }

        /// <summary>
        /// 新規ユーザースキーマ作成処理
        /// </summary>
        /// <param name="alluser"></param>
        /// <param name="schema"></param>
        /// <param name="user"></param>
        /// <param name="pas"></param>
        /// <returns></returns>
        public bool SetSchema(string alluser, string schema, string user, string pas)
        {
            // 新規ユーザーのスキーマ構成・動作権限を設定する
            V90EiyouPosGreService pg = new V90EiyouPosGreService();
            bool ret = false;

            // スキーマ作成用クエリ作成
            List<string> sqlstr = new List<string>();
            // This is the first statement, so a second sign-up with an existing role name fails
            // here and none of the later statements run. pas goes inside a quoted literal: single
            // quotes are doubled so the value stays one SQL string, and null is treated as an
            // empty string. user is unquoted, so it must already be a plain identifier; Insert's
            // pattern check keeps it to letters, digits, underscores and $.
            sqlstr.Add("CREATE ROLE " + user + " WITH LOGIN PASSWORD '" + (pas ?? "").Replace("'", "''") + "'");
            // Makes the shared "AiAccess" role a member of the new role, so it can use whatever
            // the new role is later granted. That includes the tables granted at the end of
            // CreateTbl. The double quotes keep the mixed-case name as written; unquoted,
            // PostgreSQL would look for aiaccess.
            sqlstr.Add("GRANT " + user + " TO \"AiAccess\"");
            // Third statement in the list. If it fails, for example because a schema with this
            // name already exists, the loop returns false, but the role and its AiAccess
            // membership from the first two statements remain. A repeat call for the same id then
            // stops at CREATE ROLE.
            sqlstr.Add("CREATE SCHEMA " + schema);
            // In the new login's sessions, bare table names resolve to its own schema first and
            // then fall back to public.
            sqlstr.Add("ALTER USER " + user + " SET search_path TO " + schema +",public");
            // The grantee is the schema name used as a role name. This works only because Insert
            // passes the same string as schema and user. ALL ... IN SCHEMA covers only the public
            // objects that exist when this runs; objects added to public later are not included.
            sqlstr.Add("GRANT ALL ON ALL TABLES IN SCHEMA public TO " + schema );
            // On sequences, ALL grants USAGE, SELECT and UPDATE, which covers nextval and setval
            // on each sequence that public holds at this moment.
            sqlstr.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO " + schema);
            // On functions, ALL means EXECUTE. Like the two grants above, it reaches only into
            // public, not into the customer's own schema, which gets its rights at the end of
            // CreateTbl.
            sqlstr.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA public TO " + schema);

            // The new schema is still empty here, so these three grants match no objects yet.
            // Rights on the customer's tables come from the grants at the end of CreateTbl. Those
            // grants target the new role, and "AiAccess" was made a member of that role above.
            sqlstr.Add("GRANT ALL ON ALL TABLES IN SCHEMA " + schema + " TO \"AiAccess\"" );
            // CreateTbl declares no serial or identity columns and no functions, so it creates no
            // sequences or functions in the new schema. This grant and the one after it have
            // nothing to match when they run.
            sqlstr.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA " + schema + " TO \"AiAccess\"");
            // Each GRANT is its own command, so a failure in this last statement still leaves
            // every earlier statement in effect.
            sqlstr.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA " + schema + " TO \"AiAccess\"");

            // Statements run one at a time in list order. The first failure returns false and the
            // remaining statements are skipped. Statements that already ran stay in effect as far
            // as this method is concerned.
            foreach (string sql in sqlstr)
            {
                // Building the command and running it are both inside the try, so an error from
                // GetCommand is handled the same way as an error from the database.
                try
                {
                    // Each statement goes through its own command from the one service object
                    // created above. The returned count is discarded, since none of these DDL or
                    // GRANT statements report rows that the method uses.
                    pg.GetCommand(sql).ExecuteNonQuery();
                }
                catch
                {
                    // Leaving from inside the loop skips the remaining statements. The exception
                    // itself is discarded, so the caller learns only that some statement failed,
                    // not which one or why.
                    return false;
                }
            }

            // Reached only when every statement in the list ran without an exception.
            return ret;
        }

        /// <summary>
        /// テーブルスキーマ作成
        /// </summary>
        /// <param name="OrgCode">新規ユーザーグループコード（スキーマ）</param>
        /// <returns>スキーマ設定結果</returns>
        public static string SetSchema(string OrgCode)
        {
            // Stays empty when OrgCode is empty, which makes the caller's statements use bare
            // table names.
            string sqlSchemaStr = "";

            // A null OrgCode throws NullReferenceException here. An empty code yields an empty
            // prefix, so the statements in CreateTbl then name bare tables that resolve through
            // the connection's search path.
            if (OrgCode.Length > 0)
            {
                // Example: "abc" gives " abc.", so "CREATE TABLE " + prefix + "basic (" becomes
                // "CREATE TABLE  abc.basic (". The doubled space is harmless. The code is not
                // quoted, so it folds to lower case just like the role and schema names.
                sqlSchemaStr = " " + OrgCode + ".";
            }

            // CreateTbl calls this once for every CREATE, INSERT and UPDATE it builds, 219 times
            // in all, and gets the same prefix each time. With OrgCode "abc", "INSERT INTO " +
            // prefix + "basic" gives "INSERT INTO  abc.basic".
            return sqlSchemaStr;
        }

        /// <summary>
        /// テーブル作成
        /// </summary>
        /// <param name="OrgCode"></param>
        /// <param name="groupcode"></param>
        /// <returns></returns>
        public string CreateTbl(string OrgCode, string groupcode)
        {
            // Builds every statement text first, then runs the whole list in one pass, in four
            // phases: create tables, copy template rows, stamp groupcode, grant. Each phase
            // depends on the one before it. Returns the text of the first statement that failed,
            // or an empty string when all of them ran.
            string sqlStr = "";
            // Statements are appended in the order they will run. The finished list holds 80
            // CREATE TABLE, 80 INSERT, 59 UPDATE and 4 GRANT texts, 223 in all.
            List<string> rets = new List<string>();
            // Goes up by one for each statement that succeeds. A full run ends at 223, and a run
            // that stops at the first CREATE TABLE ends at 0.
            int cnt = 0;

            // groupcode is spliced into the string literals of the stamping UPDATEs below, so
            // quotes are doubled and null becomes empty. Example: O'Brien becomes O''Brien, which
            // PostgreSQL reads back as O'Brien. OrgCode gets no such treatment because it is used
            // as a bare identifier; for the call from Insert it is limited to letters, digits,
            // underscores and $.
            groupcode = (groupcode ?? "").Replace("'", "''");
            /////////////////////////////////////////////////////////////
            // スキーマ作成クエリ記述
            /////////////////////////////////////////////////////////////

            // オリジナルクエリの作成
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "allergymaster (";
            // allergymaster has no groupcode column, so it is filled from allergymaster_def but
            // not stamped.
            sqlStr += " allergycategory varchar (10) NOT NULL,";
            // allergykbn and sort are bigint, so values copied from allergymaster_def at these
            // positions must be whole numbers.
            sqlStr += " allergykbn bigint,";
            sqlStr += " allergyname varchar (50),";
            sqlStr += " shortname varchar (6),";
            sqlStr += " sort bigint,";
            // timestamp (6) is PostgreSQL's timestamp without time zone at microsecond precision,
            // the highest it allows. Every table here ends with the same audit columns,
            // updatedate, updateuser, adddate and adduser, except controlbalancedata, which adds
            // one column after them.
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            // updateuser and adduser hold at most 10 characters. PostgreSQL rejects a longer
            // string in a varchar column, so an oversized audit value in a template row makes that
            // table's fill fail.
            sqlStr += " adduser varchar (10))";
            rets.Add(sqlStr);

            // 76 columns in all: groupcode first, then balancetargetcode and name, then 69 double
            // precision nutrient values, then the audit columns. Only groupcode and
            // balancetargetcode are NOT NULL. balancetargetdata_def must supply the same 76
            // positions.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "balancetargetdata (";
            // groupcode is NOT NULL and is checked when the template rows are inserted.
            // balancetargetdata_def rows therefore need a non-null groupcode, even though the
            // stamping step overwrites it. varchar(10) also caps the customer code: a code longer
            // than 10 characters makes the stamping UPDATE on this table fail.
            sqlStr += "     groupcode varchar (10) NOT NULL,";
            // balancetargetcode has no uniqueness rule, so two template rows with the same code
            // both arrive in the new table.
            sqlStr += "     balancetargetcode bigint NOT NULL,";
            sqlStr += "     name varchar (40),";
            sqlStr += "     calorie double precision,";
            sqlStr += "     caloriekj double precision,";
            sqlStr += "     moisture double precision,";
            sqlStr += "     protein double precision,";
            sqlStr += "     fat double precision,";
            sqlStr += "     carbohydrate double precision,";
            sqlStr += "     ash double precision,";
            sqlStr += "     sodium double precision,";
            sqlStr += "     potassium double precision,";
            sqlStr += "     calcium double precision,";
            sqlStr += "     magnesium double precision,";
            sqlStr += "     phosphorus double precision,";
            sqlStr += "     iron double precision,";
            sqlStr += "     zinc double precision,";
            sqlStr += "     copper double precision,";
            sqlStr += "     retinol double precision,";
            sqlStr += "     carotin double precision,";
            sqlStr += "     retinolequivalance double precision,";
            sqlStr += "     vitamind double precision,";
            sqlStr += "     vitamine double precision,";
            sqlStr += "     vitamink double precision,";
            sqlStr += "     vitaminb1 double precision,";
            sqlStr += "     vitaminb2 double precision,";
            sqlStr += "     niacin double precision,";
            sqlStr += "     niacinequivalent double precision,";
            sqlStr += "     vitaminb6 double precision,";
            sqlStr += "     vitaminb12 double precision,";
            sqlStr += "     folicacid double precision,";
            sqlStr += "     pantothenicacid double precision,";
            sqlStr += "     vitaminc double precision,";
            sqlStr += "     fattyacidsaturation double precision,";
            sqlStr += "     fattyacidmonobalency double precision,";
            sqlStr += "     fattyacidpolyvalence double precision,";
            sqlStr += "     cholestrol double precision,";
            sqlStr += "     dietaryfibergross double precision,";
            sqlStr += "     highdietaryfiberwatersolubility double precision,";
            sqlStr += "     lowdietaryfiberwatersolubility double precision,";
            sqlStr += "     dietaryfiberinsolubility double precision,";
            sqlStr += "     saltsuitablequantity double precision,";
            sqlStr += "     manganese double precision,";
            sqlStr += "     carotinalpha double precision,";
            sqlStr += "     carotinbeta double precision,";
            sqlStr += "     criptokisantin double precision,";
            sqlStr += "     betacarotinequivalence double precision,";
            sqlStr += "     tocopherolalpha double precision,";
            sqlStr += "     tocopherolbeta double precision,";
            sqlStr += "     tocopherolgamma double precision,";
            sqlStr += "     tocopheroldelta double precision,";
            sqlStr += "     aminoacidprotein double precision,";
            sqlStr += "     triacylglycerol double precision,";
            sqlStr += "     iodine double precision,";
            sqlStr += "     selenium double precision,";
            sqlStr += "     chromium double precision,";
            sqlStr += "     moriputen double precision,";
            sqlStr += "     piochin double precision,";
            sqlStr += "     choavlm double precision,";
            sqlStr += "     alc double precision,";
            sqlStr += "     nitra double precision,";
            sqlStr += "     thebrn double precision,";
            sqlStr += "     caffn double precision,";
            sqlStr += "     tan double precision,";
            sqlStr += "     polyphent double precision,";
            sqlStr += "     aceac double precision,";
            sqlStr += "     cookingoil double precision,";
            sqlStr += "     oa double precision,";
            sqlStr += "     sugariness double precision,";
            sqlStr += "     situryoutansui double precision,";
            sqlStr += "     sasihikitansui double precision,";
            sqlStr += "     toualc double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 17 columns, and groupcode and id are NOT NULL. The nine flags from messageshow1 to
            // keisudsp are boolean and schmax is the only integer, so basic_def must hold
            // assignable values at those same positions.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "basic (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " id bigint NOT NULL,";
            sqlStr += " name varchar (50),";
            sqlStr += " messageshow1 boolean,";
            sqlStr += " messageshow2 boolean,";
            sqlStr += " messageshow3 boolean,";
            sqlStr += " messageshow4 boolean,";
            sqlStr += " messageshow5 boolean,";
            sqlStr += " sunitdsp boolean,";
            sqlStr += " navidsp boolean,";
            sqlStr += " pretreatmentdsp boolean,";
            sqlStr += " keisudsp boolean,";
            // schmax is integer while most counters elsewhere are bigint. A template value above
            // 2147483647 fails here.
            sqlStr += " schmax integer,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += " adduser varchar (10))";
            rets.Add(sqlStr);

            // 53 columns: groupcode, six person fields from sex to elaborationkbn, 41 slots
            // target0 to target40, the audit columns, then the pregnancy column. Only groupcode is
            // NOT NULL. (7 + 41 + 4 + 1 = 53.)
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "controlbalancedata (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " sex smallint,";
            // tergetbmi is double precision here and in controlbalanceflaildata, while
            // prhistorydata declares a column of the same name as integer.
            sqlStr += " tergetbmi double precision,";
            sqlStr += " age integer,";
            sqlStr += " height double precision,";
            sqlStr += " weight double precision,";
            sqlStr += " elaborationkbn smallint,";
            sqlStr += " target0 double precision,";
            sqlStr += " target1 double precision,";
            sqlStr += " target2 double precision,";
            sqlStr += " target3 double precision,";
            sqlStr += " target4 double precision,";
            sqlStr += " target5 double precision,";
            sqlStr += " target6 double precision,";
            sqlStr += " target7 double precision,";
            sqlStr += " target8 double precision,";
            sqlStr += " target9 double precision,";
            sqlStr += " target10 double precision,";
            sqlStr += " target11 double precision,";
            sqlStr += " target12 double precision,";
            sqlStr += " target13 double precision,";
            sqlStr += " target14 double precision,";
            sqlStr += " target15 double precision,";
            sqlStr += " target16 double precision,";
            sqlStr += " target17 double precision,";
            sqlStr += " target18 double precision,";
            sqlStr += " target19 double precision,";
            sqlStr += " target20 double precision,";
            sqlStr += " target21 double precision,";
            sqlStr += " target22 double precision,";
            sqlStr += " target23 double precision,";
            sqlStr += " target24 double precision,";
            sqlStr += " target25 double precision,";
            sqlStr += " target26 double precision,";
            sqlStr += " target27 double precision,";
            sqlStr += " target28 double precision,";
            sqlStr += " target29 double precision,";
            sqlStr += " target30 double precision,";
            sqlStr += " target31 double precision,";
            sqlStr += " target32 double precision,";
            sqlStr += " target33 double precision,";
            sqlStr += " target34 double precision,";
            sqlStr += " target35 double precision,";
            sqlStr += " target36 double precision,";
            sqlStr += " target37 double precision,";
            sqlStr += " target38 double precision,";
            sqlStr += " target39 double precision,";
            sqlStr += " target40 double precision,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += " adduser varchar (10),";
            // Unquoted, so PostgreSQL stores this column as pregnantkbn. It sits last, after
            // adduser, so controlbalancedata_def needs its matching column in the last position as
            // well.
            sqlStr += " PregnantKbn integer)";
            rets.Add(sqlStr);

            // 55 columns, two more than controlbalancedata: three lab columns come in at the front
            // and the trailing pregnancy column is absent (53 + 3 − 1 = 55). Only groupcode is NOT
            // NULL.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "controlbalanceflaildata (";
            // Has the same target0 to target40 slots as controlbalancedata, but with albumin,
            // cholesterol and hemoglobin ahead of sex and no trailing pregnancy column. Because
            // the fill copies by position, the two templates are not interchangeable.
            sqlStr += "     groupcode varchar (10) NOT NULL,";
            sqlStr += "     albumin double precision,";
            sqlStr += "     cholesterol double precision,";
            sqlStr += "     hemoglobin double precision,";
            sqlStr += "     sex smallint,";
            sqlStr += "     tergetbmi double precision,";
            sqlStr += "     age integer,";
            sqlStr += "     height double precision,";
            sqlStr += "     weight double precision,";
            sqlStr += "     elaborationkbn smallint,";
            sqlStr += "     target0 double precision,";
            sqlStr += "     target1 double precision,";
            sqlStr += "     target2 double precision,";
            sqlStr += "     target3 double precision,";
            sqlStr += "     target4 double precision,";
            sqlStr += "     target5 double precision,";
            sqlStr += "     target6 double precision,";
            sqlStr += "     target7 double precision,";
            sqlStr += "     target8 double precision,";
            sqlStr += "     target9 double precision,";
            sqlStr += "     target10 double precision,";
            sqlStr += "     target11 double precision,";
            sqlStr += "     target12 double precision,";
            sqlStr += "     target13 double precision,";
            sqlStr += "     target14 double precision,";
            sqlStr += "     target15 double precision,";
            sqlStr += "     target16 double precision,";
            sqlStr += "     target17 double precision,";
            sqlStr += "     target18 double precision,";
            sqlStr += "     target19 double precision,";
            sqlStr += "     target20 double precision,";
            sqlStr += "     target21 double precision,";
            sqlStr += "     target22 double precision,";
            sqlStr += "     target23 double precision,";
            sqlStr += "     target24 double precision,";
            sqlStr += "     target25 double precision,";
            sqlStr += "     target26 double precision,";
            sqlStr += "     target27 double precision,";
            sqlStr += "     target28 double precision,";
            sqlStr += "     target29 double precision,";
            sqlStr += "     target30 double precision,";
            sqlStr += "     target31 double precision,";
            sqlStr += "     target32 double precision,";
            sqlStr += "     target33 double precision,";
            sqlStr += "     target34 double precision,";
            sqlStr += "     target35 double precision,";
            sqlStr += "     target36 double precision,";
            sqlStr += "     target37 double precision,";
            sqlStr += "     target38 double precision,";
            sqlStr += "     target39 double precision,";
            sqlStr += "     target40 double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 27 columns: groupcode, which is NOT NULL, then 22 nullable bigint id columns from
            // doctorid to balancetargetid, then the audit columns. The template values are copied
            // as they are, except groupcode, which the stamping step rewrites.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "controlpersonalid (";
            sqlStr += "    groupcode varchar (10) NOT NULL,";
            sqlStr += "    doctorid bigint,";
            sqlStr += "    diseaseid bigint,";
            sqlStr += "    familyid bigint,";
            sqlStr += "    nutritionistid bigint,";
            sqlStr += "    targetid bigint,";
            sqlStr += "    laboratoryid bigint,";
            sqlStr += "    inspectionstatisticsid bigint,";
            sqlStr += "    inspectionstatisticsdetailid bigint,";
            sqlStr += "    inspectiondateid bigint,";
            sqlStr += "    personalinfoid bigint,";
            sqlStr += "    commentselectid bigint,";
            sqlStr += "    facilityid bigint,";
            sqlStr += "    occupationid bigint,";
            sqlStr += "    hospitalroomid bigint,";
            sqlStr += "    wardid bigint,";
            sqlStr += "    promisemealid bigint,";
            sqlStr += "    historyid bigint,";
            sqlStr += "    notfoodid bigint,";
            sqlStr += "    commentid bigint,";
            sqlStr += "    commentgroupid bigint,";
            sqlStr += "    balanceselectid bigint,";
            sqlStr += "    balancetargetid bigint,";
            sqlStr += "    updatedate timestamp (6),";
            sqlStr += "    updateuser varchar (10),";
            sqlStr += "    adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 11 columns, and only correspondencechartmasterid is NOT NULL. The fifth… and fourth…
            // columns come in matching sets of number, default number and name, with varchar (10)
            // numbers and varchar (100) names.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "correspondencechartmaster (";
            // No groupcode column, so this table is filled from its template and then left as
            // copied.
            sqlStr += " correspondencechartmasterid bigint NOT NULL,";
            sqlStr += " fifthfoodnumber varchar (10),";
            sqlStr += " fifthfoodnumberdefault varchar (10),";
            sqlStr += " fifthfoodname varchar (100),";
            sqlStr += " fourthfoodnumber varchar (10),";
            sqlStr += " fourthfoodnumberdefault varchar (10),";
            sqlStr += " fourthfoodname varchar (100),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns with groupcode first and NOT NULL. prno is bigint, prkbn boolean, and
            // ename and unitname take up to 64 characters each.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "eiyouchange (";
            sqlStr += "groupcode varchar (10) NOT NULL,";
            sqlStr += "prno bigint,";
            sqlStr += "prkbn boolean,";
            sqlStr += "ename varchar (64),";
            sqlStr += "unitname varchar (64),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += " adduser varchar (10)";
            // The trailing semicolon ends the single statement in this command text, and
            // PostgreSQL accepts it.
            sqlStr += ");";
            rets.Add(sqlStr);

            // Eleven columns. Besides prno it has prno2 and prno3 as bigint, eiyoukbn as integer
            // and delkbn as boolean. Only groupcode is NOT NULL.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "eiyoudelete (";
            sqlStr += "groupcode varchar (10) NOT NULL,";
            sqlStr += "prno bigint,";
            sqlStr += "eiyoukbn integer,";
            sqlStr += "delkbn boolean,";
            sqlStr += "ename varchar (64),";
            sqlStr += "prno2 bigint,";
            sqlStr += "prno3 bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += " adduser varchar (10)";
            sqlStr += ");";
            rets.Add(sqlStr);

            // The same nine columns as eiyouchange, in the same order and with the same types, so
            // each of the two template tables would fit the other's target by position.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "eiyoulistchange (";
            sqlStr += "groupcode varchar (10) NOT NULL,";
            sqlStr += "prno bigint,";
            sqlStr += "prkbn boolean,";
            sqlStr += "ename varchar (64),";
            sqlStr += "unitname varchar (64),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += " adduser varchar (10)";
            sqlStr += ");";
            rets.Add(sqlStr);

            // 52 columns, and only groupcode is NOT NULL. Its nutrient set is shorter than
            // balancetargetdata's and in a different order, with albumin and two lab values near
            // the start, so those two templates are not interchangeable.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "flailtargetdata (";
            sqlStr += "     groupcode varchar (10) NOT NULL,";
            sqlStr += "     flailtargetcode bigint,";
            sqlStr += "     sex smallint,";
            sqlStr += "     age integer,";
            sqlStr += "     elaborationkbn integer,";
            sqlStr += "     name varchar (100),";
            sqlStr += "     albumin double precision,";
            // acholesterol and ahemoglobin here correspond by position to the cholesterol and
            // hemoglobin columns of controlbalanceflaildata, but the names differ, so queries must
            // use each table's own spelling.
            sqlStr += "     acholesterol double precision,";
            sqlStr += "     ahemoglobin double precision,";
            sqlStr += "     calorie double precision,";
            sqlStr += "     protein double precision,";
            sqlStr += "     valine double precision,";
            sqlStr += "     leucine double precision,";
            sqlStr += "     isoleucin double precision,";
            sqlStr += "     calcium double precision,";
            sqlStr += "     vitamind double precision,";
            sqlStr += "     fat double precision,";
            sqlStr += "     carbohydrate double precision,";
            sqlStr += "     fattyacidsaturation double precision,";
            sqlStr += "     docosapentaenoicacidn6 double precision,";
            sqlStr += "     docosapentaenoicacidn3 double precision,";
            sqlStr += "     cholestrol double precision,";
            sqlStr += "     dietaryfibergross double precision,";
            sqlStr += "     vitaminb1 double precision,";
            sqlStr += "     vitaminb2 double precision,";
            sqlStr += "     niacin double precision,";
            sqlStr += "     niacinequivalent double precision,";
            sqlStr += "     vitaminb6 double precision,";
            sqlStr += "     folicacid double precision,";
            sqlStr += "     vitaminb12 double precision,";
            sqlStr += "     piochin double precision,";
            sqlStr += "     pantothenicacid double precision,";
            sqlStr += "     vitaminc double precision,";
            sqlStr += "     retinolequivalance double precision,";
            sqlStr += "     vitamine double precision,";
            sqlStr += "     vitamink double precision,";
            sqlStr += "     magnesium double precision,";
            sqlStr += "     phosphorus double precision,";
            sqlStr += "     chromium double precision,";
            sqlStr += "     moriputen double precision,";
            sqlStr += "     manganese double precision,";
            sqlStr += "     iron double precision,";
            sqlStr += "     copper double precision,";
            sqlStr += "     zinc double precision,";
            sqlStr += "     selenium double precision,";
            sqlStr += "     iodine double precision,";
            sqlStr += "     sodium double precision,";
            sqlStr += "     potassium double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Six columns, and foodid and allergycategory are both NOT NULL. allergycategory is
            // varchar (10) as in allergymaster, but no foreign key links the two tables.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodallergydata (";
            // No groupcode column, so this table keeps the template rows exactly as copied.
            sqlStr += "   foodid bigint NOT NULL,";
            sqlStr += "   allergycategory varchar (10) NOT NULL,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 12 columns: groupcode and foodid, both NOT NULL, six double precision columns sv1 to
            // sv6, and the audit columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodguidedata (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   foodid bigint NOT NULL,";
            sqlStr += "   sv1 double precision,";
            sqlStr += "   sv2 double precision,";
            sqlStr += "   sv3 double precision,";
            sqlStr += "   sv4 double precision,";
            sqlStr += "   sv5 double precision,";
            sqlStr += "   sv6 double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 40 columns, and only foodid is NOT NULL. fourthfoodnumber allows 50 characters here,
            // while correspondencechartmaster declares a column of the same name as varchar (10).
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchart (";
            // No groupcode column. foodkbnid1 to foodkbnid20 are twenty fixed slots, and the
            // template must supply all of them in this order.
            sqlStr += " foodid bigint NOT NULL,";
            sqlStr += " indxno bigint,";
            sqlStr += " fourthfoodnumber varchar (50),";
            sqlStr += " foodnumber varchar (10),";
            sqlStr += " foodgroupid bigint,";
            sqlStr += " groupname varchar (50),";
            sqlStr += " foodname varchar (100),";
            sqlStr += " ingredientname varchar (100),";
            sqlStr += " furigana varchar (100),";
            sqlStr += " scrappagerate double precision,";
            sqlStr += " weightchangerate double precision,";
            sqlStr += " allergy bigint,";
            sqlStr += " classificationid bigint,";
            sqlStr += " weight double precision,";
            sqlStr += " standardunitid bigint,";
            sqlStr += " bikou varchar (255),";
            sqlStr += " foodkbnid1 bigint,";
            sqlStr += " foodkbnid2 bigint,";
            sqlStr += " foodkbnid3 bigint,";
            sqlStr += " foodkbnid4 bigint,";
            sqlStr += " foodkbnid5 bigint,";
            sqlStr += " foodkbnid6 bigint,";
            sqlStr += " foodkbnid7 bigint,";
            sqlStr += " foodkbnid8 bigint,";
            sqlStr += " foodkbnid9 bigint,";
            sqlStr += " foodkbnid10 bigint,";
            sqlStr += " foodkbnid11 bigint,";
            sqlStr += " foodkbnid12 bigint,";
            sqlStr += " foodkbnid13 bigint,";
            sqlStr += " foodkbnid14 bigint,";
            sqlStr += " foodkbnid15 bigint,";
            sqlStr += " foodkbnid16 bigint,";
            sqlStr += " foodkbnid17 bigint,";
            sqlStr += " foodkbnid18 bigint,";
            sqlStr += " foodkbnid19 bigint,";
            sqlStr += " foodkbnid20 bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 34 columns keyed by id, the only NOT NULL column. foodid is a plain nullable bigint,
            // and every amino acid value is double precision.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartaminoacid (";
            sqlStr += " id bigint NOT NULL,";
            sqlStr += " oldfoodnumber varchar (10),";
            sqlStr += " foodid bigint,";
            sqlStr += " protein double precision,";
            sqlStr += " isoleucine double precision,";
            sqlStr += " leucine double precision,";
            sqlStr += " lysine double precision,";
            sqlStr += " methionine double precision,";
            sqlStr += " cysteine double precision,";
            sqlStr += " sulfuraminoacidtotal double precision,";
            sqlStr += " phenylalanine double precision,";
            sqlStr += " thyrosin double precision,";
            sqlStr += " aromaticaminoacidtotal double precision,";
            sqlStr += " threonine double precision,";
            sqlStr += " triptophan double precision,";
            sqlStr += " valine double precision,";
            sqlStr += " histidine double precision,";
            sqlStr += " arginine double precision,";
            sqlStr += " alanine double precision,";
            sqlStr += " asparticacid double precision,";
            sqlStr += " glutamicacid double precision,";
            sqlStr += " glycine double precision,";
            sqlStr += " proline double precision,";
            sqlStr += " ceric double precision,";
            sqlStr += " moisture double precision,";
            sqlStr += " aminoacidprotein double precision,";
            sqlStr += " aminoacidtotal double precision,";
            sqlStr += " ammonia double precision,";
            sqlStr += " surplusammonia double precision,";
            sqlStr += " hydroxyproline double precision,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 49 columns, and only id is NOT NULL. Like the amino acid and fatty acid tables, it
            // carries oldfoodnumber varchar (10) and foodid bigint right after id.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartcar (";
            sqlStr += "    id bigint NOT NULL,";
            sqlStr += "    oldfoodnumber varchar (10),";
            sqlStr += "    foodid bigint,";
            sqlStr += "    water double precision,";
            sqlStr += "    choavlm double precision,";
            sqlStr += "    starch double precision,";
            sqlStr += "    glus double precision,";
            sqlStr += "    frus double precision,";
            sqlStr += "    gals double precision,";
            sqlStr += "    sucs double precision,";
            sqlStr += "    mals double precision,";
            sqlStr += "    lacs double precision,";
            sqlStr += "    tres double precision,";
            sqlStr += "    choavltotal double precision,";
            sqlStr += "    sortl double precision,";
            sqlStr += "    mantl double precision,";
            sqlStr += "    forac double precision,";
            sqlStr += "    aceac double precision,";
            sqlStr += "    glyclac double precision,";
            sqlStr += "    lacac double precision,";
            sqlStr += "    glucac double precision,";
            sqlStr += "    oxalac double precision,";
            sqlStr += "    malonicac double precision,";
            sqlStr += "    sucac double precision,";
            sqlStr += "    fumac double precision,";
            sqlStr += "    malac double precision,";
            sqlStr += "    tarac double precision,";
            sqlStr += "    gluakac double precision,";
            sqlStr += "    citac double precision,";
            sqlStr += "    salac double precision,";
            sqlStr += "    pchouac double precision,";
            sqlStr += "    caffac double precision,";
            sqlStr += "    ferac double precision,";
            sqlStr += "    chlrac double precision,";
            sqlStr += "    quinac double precision,";
            sqlStr += "    orotic double precision,";
            sqlStr += "    oatotal double precision,";
            sqlStr += "    pirogurutamin double precision,";
            sqlStr += "    puropion double precision,";
            sqlStr += "    suiyousei double precision,";
            sqlStr += "    dietaryfiberinsolubility double precision,";
            sqlStr += "    highdietaryfiberwatersolubility double precision,";
            sqlStr += "    lowdietaryfiberwatersolubility double precision,";
            sqlStr += "    nansyoukasei double precision,";
            sqlStr += "    dietaryfibergross double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 66 columns, and only id is NOT NULL. Every value column is double precision except
            // one bigint, noted below.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartfattyacid (";
            sqlStr += "    id bigint NOT NULL,";
            sqlStr += "    oldfoodnumber varchar (10),";
            sqlStr += "    foodid bigint,";
            sqlStr += "    butyricacid double precision,";
            sqlStr += "    hexanoicacid double precision,";
            sqlStr += "    octanoicacid double precision,";
            sqlStr += "    decanoicacid double precision,";
            sqlStr += "    decenoicacid double precision,";
            sqlStr += "    lauricacid double precision,";
            sqlStr += "    myristicacid double precision,";
            sqlStr += "    myristoleicacid double precision,";
            sqlStr += "    pentadecanoicacid double precision,";
            sqlStr += "    o15_0ant double precision,";
            sqlStr += "    pentadecenoicacid double precision,";
            sqlStr += "    palmiticacid double precision,";
            sqlStr += "    o16_0iso double precision,";
            sqlStr += "    palmetoleicacid double precision,";
            sqlStr += "    hexadecatrienoicacid double precision,";
            sqlStr += "    heptadecanoicacid double precision,";
            sqlStr += "    o17_0ant double precision,";
            sqlStr += "    heptadecenoicacid double precision,";
            sqlStr += "    stearicacid double precision,";
            sqlStr += "    oleicacid double precision,";
            sqlStr += "    linoleicacid double precision,";
            sqlStr += "    linolenicacid double precision,";
            sqlStr += "    gammalinolenicacid double precision,";
            sqlStr += "    octadecatetraenoicacid double precision,";
            sqlStr += "    arachicacid double precision,";
            sqlStr += "    icosenoicacid double precision,";
            sqlStr += "    icosadienoicacid double precision,";
            sqlStr += "    icosatrienoicacid double precision,";
            sqlStr += "    icosatrienoicacidn3 double precision,";
            sqlStr += "    icosatetraenoicacid double precision,";
            sqlStr += "    arachidonicacid double precision,";
            sqlStr += "    icosapentaenoicacid double precision,";
            sqlStr += "    behenicacid double precision,";
            sqlStr += "    docosenoicacid double precision,";
            sqlStr += "    docosadienoicacid double precision,";
            sqlStr += "    docosapentaenoicacidn3 double precision,";
            sqlStr += "    docosapentaenoicacidn6 double precision,";
            sqlStr += "    docosahexaenoicacid double precision,";
            sqlStr += "    lignocericacid double precision,";
            sqlStr += "    tetracosenoicacid double precision,";
            sqlStr += "    heptanoicacid double precision,";
            sqlStr += "    tridecanoicacid double precision,";
            sqlStr += "    hexadecadienoicacid double precision,";
            sqlStr += "    hexadecatetraenoicacid double precision,";
            sqlStr += "    henicosapentaenoicacidn3 double precision,";
            sqlStr += "    docosatetraenoicacid double precision,";
            sqlStr += "    n3polyvalent double precision,";
            sqlStr += "    n6polyvalent double precision,";
            sqlStr += "    triacylglycerol double precision,";
            // f18d1total is bigint among double precision neighbours, so the template must hold a
            // whole number at this position. A fractional double would be rounded by PostgreSQL's
            // assignment cast.
            sqlStr += "    f18d1total bigint,";
            sqlStr += "    sysvaccenicacid double precision,";
            sqlStr += "    octadecatrienoate double precision,";
            sqlStr += "    heputadekajien double precision,";
            sqlStr += "    octadecadienoic double precision,";
            sqlStr += "    unidentifiedfatty double precision,";
            sqlStr += "    fattytotal double precision,";
            sqlStr += "    fattyacidsaturation double precision,";
            sqlStr += "    fattyacidmonobalency double precision,";
            sqlStr += "    fattyacidpolyvalence double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 80 columns, and only id is NOT NULL. Unlike the amino acid, carbohydrate and fatty
            // acid tables, there is no oldfoodnumber column, so foodid comes second.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientcharttomato (";
            sqlStr += "    id bigint NOT NULL,";
            sqlStr += "    foodid bigint,";
            sqlStr += "    calorie double precision,";
            sqlStr += "    caloriekj double precision,";
            sqlStr += "    moisture double precision,";
            sqlStr += "    protein double precision,";
            sqlStr += "    fat double precision,";
            sqlStr += "    carbohydrate double precision,";
            sqlStr += "    ash double precision,";
            sqlStr += "    sodium double precision,";
            sqlStr += "    potassium double precision,";
            sqlStr += "    calcium double precision,";
            sqlStr += "    magnesium double precision,";
            sqlStr += "    phosphorus double precision,";
            sqlStr += "    iron double precision,";
            sqlStr += "    zinc double precision,";
            sqlStr += "    copper double precision,";
            sqlStr += "    retinol double precision,";
            sqlStr += "    carotin double precision,";
            sqlStr += "    retinolequivalance double precision,";
            sqlStr += "    vitamind double precision,";
            sqlStr += "    vitamine double precision,";
            sqlStr += "    vitamink double precision,";
            sqlStr += "    vitaminb1 double precision,";
            sqlStr += "    vitaminb2 double precision,";
            sqlStr += "    niacin double precision,";
            sqlStr += "    niacinequivalent double precision,";
            sqlStr += "    vitaminb6 double precision,";
            sqlStr += "    vitaminb12 double precision,";
            sqlStr += "    folicacid double precision,";
            sqlStr += "    pantothenicacid double precision,";
            sqlStr += "    vitaminc double precision,";
            // The saturated, mono and poly fatty acid columns carry a zz prefix in this table.
            // Only position and type matter to the template copy, but queries must use these
            // names.
            sqlStr += "    zzfattyacidsaturation double precision,";
            sqlStr += "    zzfattyacidmonobalency double precision,";
            sqlStr += "    zzfattyacidpolyvalence double precision,";
            sqlStr += "    cholestrol double precision,";
            sqlStr += "    saltsuitablequantity double precision,";
            sqlStr += "    manganese double precision,";
            // The flag columns are bigint, not boolean, so template values at these six positions
            // must be whole numbers.
            sqlStr += "    greenandyellowvegetableflag bigint,";
            sqlStr += "    flag1 bigint,";
            sqlStr += "    flag2 bigint,";
            sqlStr += "    flag3 bigint,";
            sqlStr += "    flag4 bigint,";
            sqlStr += "    flag5 bigint,";
            sqlStr += "    comment1 text,";
            sqlStr += "    comment2 text,";
            sqlStr += "    carotinalpha double precision,";
            // carotinbeta, criptokisantin and betacarotinequivalence are bigint here, while the
            // same names are double precision in balancetargetdata. Values in
            // foodingredientcharttomato_def must be assignable to bigint.
            sqlStr += "    carotinbeta bigint,";
            sqlStr += "    criptokisantin bigint,";
            sqlStr += "    betacarotinequivalence bigint,";
            sqlStr += "    tocopherolalpha double precision,";
            sqlStr += "    tocopherolbeta double precision,";
            sqlStr += "    tocopherolgamma double precision,";
            sqlStr += "    tocopheroldelta double precision,";
            sqlStr += "    aminoacidprotein double precision,";
            sqlStr += "    triacylglycerol double precision,";
            sqlStr += "    iodine double precision,";
            sqlStr += "    selenium double precision,";
            sqlStr += "    chromium double precision,";
            sqlStr += "    moriputen double precision,";
            sqlStr += "    piochin double precision,";
            sqlStr += "    choavlm double precision,";
            sqlStr += "    alc double precision,";
            sqlStr += "    nitra double precision,";
            sqlStr += "    thebrn double precision,";
            sqlStr += "    caffn double precision,";
            sqlStr += "    tan double precision,";
            sqlStr += "    polyphent double precision,";
            sqlStr += "    aceac double precision,";
            sqlStr += "    cookingoil double precision,";
            sqlStr += "    oa double precision,";
            // weightchange sits where balancetargetdata has sugariness. This table also adds
            // tousitu after toualc, which is one reason its layout differs from balancetargetdata
            // beyond the first columns.
            sqlStr += "    weightchange double precision,";
            sqlStr += "    situryoutansui double precision,";
            sqlStr += "    sasihikitansui double precision,";
            sqlStr += "    toualc double precision,";
            sqlStr += "    tousitu double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Seven columns. groupcode and foodid are NOT NULL, and foodkbnmasterid may be null.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodkbndata (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   foodkbnmasterid bigint,";
            sqlStr += "   foodid bigint NOT NULL,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Seven columns, and groupcode and foodkbngroupid are NOT NULL. foodkbngroupid is
            // integer here but bigint in foodkbnmokuhyo, onedaymenudata, oneitemmenumaster and
            // onemealmenumaster.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodkbngroupmaster (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   foodkbngroupid integer NOT NULL,";
            sqlStr += "   foodkbngroupname varchar (50),";
            sqlStr += "     updatedate timestamp (6),";
            // updateuser is text here, while every other table uses varchar (10).
            // foodkbngroupmaster_def must line up with that type at this position.
            sqlStr += "     updateuser text,";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns. groupcode and foodkbnmasterid are NOT NULL, while sortid and
            // foodkbnname may be null.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodkbnmaster (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   foodkbnmasterid bigint NOT NULL,";
            sqlStr += "   sortid bigint,";
            sqlStr += "   foodkbnname varchar (40),";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns with three NOT NULL keys: groupcode, foodkbngroupid and foodkbnid.
            // mokuhyo is the only double precision value.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodkbnmokuhyo (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   foodkbngroupid bigint NOT NULL,";
            sqlStr += "   foodkbnid bigint NOT NULL,";
            sqlStr += "   mokuhyo double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns. foodkindid is an integer and NOT NULL, and foodkindcode is a nullable
            // integer.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodkindmaster (";
            // No groupcode column, so foodkindmaster is copied from its template and not stamped.
            sqlStr += " foodkindid integer NOT NULL,";
            sqlStr += " foodkindcode integer,";
            sqlStr += " foodkindname varchar (100),";
            sqlStr += " explanation varchar (100),";
            sqlStr += " sortid bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns with no groupcode, and only foodstandardunitid is NOT NULL.
            // standardquantity is the only double precision column.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodstandardunit (";
            sqlStr += "   foodstandardunitid bigint NOT NULL,";
            sqlStr += "   foodid bigint,";
            sqlStr += "   standardunitid bigint,";
            sqlStr += "   standardquantity double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Six columns with no groupcode. foodid is NOT NULL, while foodunitmasterid may be
            // null.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodunitdata (";
            sqlStr += "   foodunitmasterid bigint,";
            sqlStr += "   foodid bigint NOT NULL,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Six columns. foodunitmasterid is NOT NULL, and foodunitname allows 50 characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "foodunitmaster (";
            sqlStr += "     foodunitmasterid bigint NOT NULL,";
            sqlStr += "     foodunitname varchar (50),";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Seven columns. menukbn, menuid and foodid are all NOT NULL bigint, so every
            // kobetuallergydata_def row needs all three.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "kobetuallergydata (";
            sqlStr += "     menukbn bigint NOT NULL,";
            sqlStr += "     menuid bigint NOT NULL,";
            sqlStr += "     foodid bigint NOT NULL,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Seven columns with no groupcode. id is NOT NULL, and name and strvalue each allow 50
            // characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "namemaster (";
            sqlStr += "     id bigint NOT NULL,";
            sqlStr += "     name varchar (50),";
            sqlStr += "     strvalue varchar (50),";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 17 columns, and groupcode and onedaymenuid are NOT NULL. remarks is unbounded text,
            // while menuname and furigana stop at 100 characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "onedaymenudata (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   onedaymenuid bigint NOT NULL,";
            sqlStr += "   menudate timestamp (6),";
            sqlStr += "   foodkindcode bigint,";
            sqlStr += "   menuname varchar (100),";
            sqlStr += "   furigana varchar (100),";
            sqlStr += "   scrappageflag integer,";
            sqlStr += "   remarks text,";
            sqlStr += "   aminolebanen integer,";
            sqlStr += "   noofpersons bigint,";
            sqlStr += "   weightchangeflag integer,";
            sqlStr += "   foodkbngroupid bigint,";
            sqlStr += "   balancetargetcode bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns. groupcode and itemmenuid are NOT NULL, and mealmenumasterid, orderno
            // and oneitemmenumasterid are nullable.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "oneitemmenudata (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   itemmenuid bigint NOT NULL,";
            sqlStr += "   mealmenumasterid bigint,";
            sqlStr += "   orderno integer,";
            sqlStr += "   oneitemmenumasterid bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 43 columns, and groupcode and oneitemmenumasterid are NOT NULL. remarks, recipe,
            // keyword and pretreatment are unbounded text, so only the varchar columns, such as
            // imagefilename (255) or displayunit and perunit (10), limit template values.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "oneitemmenumaster (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   oneitemmenumasterid bigint NOT NULL,";
            sqlStr += "   menuname varchar (100),";
            sqlStr += "   furigana varchar (100),";
            sqlStr += "   scrappageflag integer,";
            sqlStr += "   remarks text,";
            sqlStr += "   itemclassificationid1 bigint,";
            sqlStr += "   itemclassificationid2 bigint,";
            sqlStr += "   itemclassificationid3 bigint,";
            sqlStr += "   itemclassificationid4 bigint,";
            sqlStr += "   recipe text,";
            sqlStr += "   imagefilename varchar (255),";
            sqlStr += "   photoid integer,";
            sqlStr += "   displayflag boolean,";
            sqlStr += "   calorie double precision,";
            sqlStr += "   protein double precision,";
            sqlStr += "   fat double precision,";
            sqlStr += "   sugar double precision,";
            sqlStr += "   salt double precision,";
            sqlStr += "   majordivisionid bigint,";
            sqlStr += "   minordivisionid bigint,";
            sqlStr += "   companyid bigint,";
            sqlStr += "   keyword text,";
            sqlStr += "   displayunit varchar (10),";
            sqlStr += "   perunit varchar (10),";
            sqlStr += "   perquantity double precision,";
            sqlStr += "   calorietargetrate double precision,";
            sqlStr += "   proteintargetrate double precision,";
            sqlStr += "   fattargetrate double precision,";
            sqlStr += "   sugartargetrate double precision,";
            sqlStr += "   salttargetrate double precision,";
            sqlStr += "   itemcreationdate timestamp (6),";
            sqlStr += "   noofpersons bigint,";
            sqlStr += "   foodkind bigint,";
            sqlStr += "   weightchangeflag integer,";
            sqlStr += "   foodkindcode bigint,";
            sqlStr += "   pretreatment text,";
            sqlStr += "   foodkbngroupid bigint,";
            sqlStr += "   balancetargetcode bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 14 columns, and groupcode and oneitemmenumaterialmasterid are NOT NULL. parenthesis
            // allows only 2 characters and groupname 20, tighter than most text columns here.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "oneitemmenumaterialmaster (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   oneitemmenumaterialmasterid bigint NOT NULL,";
            sqlStr += "   oneitemmenumasterid bigint,";
            sqlStr += "   orderno integer,";
            sqlStr += "   foodnumber varchar (10),";
            sqlStr += "   ingredientname varchar (100),";
            sqlStr += "   quantityconsumed double precision,";
            sqlStr += "   parenthesis varchar (2),";
            sqlStr += "   groupname varchar (20),";
            sqlStr += "   standardunitid bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns. groupcode and mealmenudataid are NOT NULL, and timezoneid is the only
            // integer.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "onemealmenudata (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   mealmenudataid bigint NOT NULL,";
            sqlStr += "   onedaymenuid bigint,";
            sqlStr += "   timezoneid integer,";
            sqlStr += "   mealmenumasterid bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 24 columns, and groupcode and mealmenumasterid are NOT NULL. It shares the five
            // target rate columns and imagefilename, photoid and displayflag with
            // oneitemmenumaster, but has none of that table's nutrient or recipe columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "onemealmenumaster (";
            sqlStr += "   groupcode varchar (10) NOT NULL,";
            sqlStr += "   mealmenumasterid bigint NOT NULL,";
            sqlStr += "   menudate timestamp (6),";
            sqlStr += "   foodkindcode bigint,";
            sqlStr += "   menuname varchar (100),";
            sqlStr += "   furigana varchar (100),";
            sqlStr += "   scrappageflag integer,";
            sqlStr += "   remarks text,";
            sqlStr += "   imagefilename varchar (255),";
            sqlStr += "   photoid integer,";
            sqlStr += "   displayflag boolean,";
            sqlStr += "   calorietargetrate double precision,";
            sqlStr += "   proteintargetrate double precision,";
            sqlStr += "   fattargetrate double precision,";
            sqlStr += "   sugartargetrate double precision,";
            sqlStr += "   salttargetrate double precision,";
            sqlStr += "   noofpersons bigint,";
            sqlStr += "   weightchangeflag integer,";
            sqlStr += "   foodkbngroupid bigint,";
            sqlStr += "   balancetargetcode bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 23 columns, and groupcode and userid are NOT NULL. userid is bigint here, unlike the
            // string id that Insert works with.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orbasicinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " userid bigint NOT NULL,";
            sqlStr += " companyname varchar (50),";
            sqlStr += " buname varchar (50),";
            sqlStr += " tanname varchar (50),";
            sqlStr += " postno varchar (20),";
            sqlStr += " kenname varchar (20),";
            sqlStr += " adr varchar (255),";
            sqlStr += " builname varchar (50),";
            sqlStr += " tel varchar (30),";
            sqlStr += " fax varchar (30),";
            sqlStr += " mail varchar (50),";
            sqlStr += " bikou text,";
            sqlStr += " tax double precision,";
            sqlStr += " taxcalc bigint,";
            sqlStr += " scrappageflag bigint,";
            sqlStr += " phtsname varchar (255),";
            sqlStr += " costcalc bigint,";
            sqlStr += " decimalpoint bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 17 columns, and groupcode and daymenuid are NOT NULL. scrappageflag is varchar (50)
            // here, while orfoodbasicinfo and orfoodshireinfo declare it as double precision and
            // onedaymenudata as integer.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "ordaymenuinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " daymenuid bigint NOT NULL,";
            sqlStr += " daydate timestamp (6),";
            sqlStr += " kind varchar (255),";
            sqlStr += " daymenuname varchar (255),";
            sqlStr += " scrappageflag varchar (50),";
            sqlStr += " deletekbn boolean,";
            sqlStr += " inportfile varchar (255),";
            sqlStr += " exportfile varchar (255),";
            sqlStr += " dentaiou bigint,";
            sqlStr += " inportkbn boolean,";
            sqlStr += " num bigint,";
            sqlStr += " hatudate timestamp (6),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 20 columns, and groupcode and daynumdenid are NOT NULL. Each of the four meal counts
            // has a matching yobi column after it.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "ordaynumden (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " daynumdenid bigint NOT NULL,";
            sqlStr += " daymenuid bigint ,";
            sqlStr += " daydate timestamp (6),";
            sqlStr += " kindname varchar (255),";
            sqlStr += " numname varchar (255),";
            // Written without the space, but the same type as timestamp (6) elsewhere.
            sqlStr += " hatudate timestamp(6),";
            sqlStr += " hatusumi boolean,";
            sqlStr += " breakfastnum bigint,";
            sqlStr += " breakfastnumyobi bigint,";
            sqlStr += " lanchinum bigint,";
            sqlStr += " lanchinumyobi bigint,";
            sqlStr += " dinnernum bigint,";
            sqlStr += " dinnernumyobi bigint,";
            sqlStr += " snackingnum bigint,";
            sqlStr += " snackingnumyobi bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 16 columns, and groupcode and foodid are NOT NULL. zaikokbn and deletekbn are
            // boolean, while tekizaiko and zaiko are double precision.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orfoodbasicinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            // foodid is varchar (50) and NOT NULL in this table. Template rows must therefore
            // carry a non-null text food id.
            sqlStr += " foodid varchar (50) NOT NULL,";
            sqlStr += " foodname varchar (50),";
            sqlStr += " furigana varchar (50),";
            sqlStr += " ingredientname varchar (50),";
            sqlStr += " foodgroupid bigint,";
            sqlStr += " foodgroupname varchar (50),";
            // scrappageflag is double precision in this table. Template values must be numeric
            // here even where another table stores text under the same name.
            sqlStr += " scrappageflag double precision,";
            sqlStr += " zaikokbn boolean,";
            sqlStr += " tekizaiko double precision,";
            sqlStr += " zaiko double precision,";
            sqlStr += " deletekbn boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 34 columns, and groupcode and foodhatuid are NOT NULL. The DEFAULT false on hatukbn,
            // deletekbn and syori never comes into play in the template copy, because every
            // position is supplied.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orfoodhatuinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " foodhatuid bigint NOT NULL,";
            sqlStr += " shireid bigint,";
            sqlStr += " shirename varchar (50),";
            sqlStr += " shirefoodname varchar (50),";
            sqlStr += " shiretani varchar (50),";
            sqlStr += " kikaku double precision,";
            // tanka is bigint, so a fractional price in the template is rounded when copied.
            // kikaku, hatunum and hatutani are double precision.
            sqlStr += " tanka bigint,";
            sqlStr += " tax double precision,";
            sqlStr += " hatunum double precision,";
            sqlStr += " hatutani double precision,";
            // A DEFAULT applies only when an insert leaves the column out. The template copy
            // supplies every column through SELECT *, so a NULL in orfoodhatuinfo_def stays NULL
            // here rather than becoming false.
            sqlStr += " hatukbn boolean DEFAULT false,";
            sqlStr += " yoteidate timestamp (6),";
            sqlStr += " hatudate timestamp (6),";
            sqlStr += " nouhindate timestamp (6),";
            sqlStr += " foodname varchar (50),";
            sqlStr += " makername varchar (50),";
            sqlStr += " foodcode varchar (50),";
            sqlStr += " makerkikaku varchar (50),";
            sqlStr += " kindid bigint,";
            sqlStr += " kindsort bigint,";
            sqlStr += " kindname varchar (50),";
            sqlStr += " zaikokbn boolean,";
            sqlStr += " tekizaiko double precision,";
            sqlStr += " zaiko double precision,";
            sqlStr += " foodid varchar (50),";
            sqlStr += " deletekbn boolean DEFAULT false,";
            sqlStr += " shirekbn varchar (50),";
            sqlStr += " syori boolean DEFAULT false,";
            sqlStr += " calckbn bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 29 columns, and groupcode and shireinfoid are NOT NULL. hatukbn and deletekbn have
            // no DEFAULT here, unlike orfoodhatuinfo.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orfoodshirehistory (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " shireinfoid bigint NOT NULL,";
            sqlStr += " foodid varchar (50),";
            sqlStr += " shireid bigint,";
            sqlStr += " shirefoodname varchar (50),";
            // shiretani allows only 4 characters, against 50 in orfoodhatuinfo, so a longer unit
            // in orfoodshirehistory_def makes this table's fill fail.
            sqlStr += " shiretani varchar (4),";
            sqlStr += " kikaku double precision,";
            sqlStr += " tanka bigint,";
            sqlStr += " hatukbn boolean,";
            sqlStr += " yoteidate timestamp (6),";
            sqlStr += " hatudate timestamp (6),";
            sqlStr += " nouhindate timestamp (6),";
            sqlStr += " hatunum double precision,";
            sqlStr += " hatutaisyoukbn boolean,";
            sqlStr += " shirekbn bigint,";
            sqlStr += " makername varchar (50),";
            sqlStr += " foodcode varchar (50),";
            sqlStr += " makerkikaku varchar (50),";
            sqlStr += " startdate timestamp (6),";
            sqlStr += " enddate timestamp (6),";
            sqlStr += " kindid bigint,";
            sqlStr += " hatutani double precision,";
            sqlStr += " tax double precision,";
            sqlStr += " zaikokbn boolean,";
            sqlStr += " deletekbn boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 29 columns, the same count as orfoodshirehistory but not the same layout. After
            // enddate this table has scrappageflag, zaikokbn, tekizaiko, zaiko and deletekbn,
            // where the history table has kindid, hatutani, tax, zaikokbn and deletekbn.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orfoodshireinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " shireinfoid bigint NOT NULL,";
            sqlStr += " foodid varchar (50),";
            sqlStr += " shireid bigint,";
            sqlStr += " shirefoodname varchar (50),";
            sqlStr += " shiretani varchar (4),";
            sqlStr += " kikaku double precision,";
            sqlStr += " tanka bigint,";
            sqlStr += " hatukbn boolean,";
            sqlStr += " yoteidate timestamp (6),";
            sqlStr += " hatudate timestamp (6),";
            sqlStr += " nouhindate timestamp (6),";
            sqlStr += " hatunum double precision,";
            sqlStr += " hatutaisyoukbn boolean,";
            sqlStr += " shirekbn bigint,";
            // This table spells the column meakername, while orfoodshirehistory uses makername.
            // The template copy goes by position, but queries against each table have to use that
            // table's own spelling.
            sqlStr += " meakername varchar (50),";
            sqlStr += " foodcode varchar (50),";
            sqlStr += " makerkikaku varchar (50),";
            sqlStr += " startdate timestamp (6),";
            sqlStr += " enddate timestamp (6),";
            sqlStr += " scrappageflag double precision,";
            sqlStr += " zaikokbn boolean,";
            sqlStr += " tekizaiko double precision,";
            sqlStr += " zaiko double precision,";
            sqlStr += " deletekbn boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 18 columns, and groupcode and itemmenuid are NOT NULL. mealmenuid is a plain
            // nullable bigint with no declared reference.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "oritemmenuinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " itemmenuid bigint NOT NULL,";
            sqlStr += " itemdate timestamp (6),";
            sqlStr += " itemmenuname varchar (255),";
            sqlStr += " furigana varchar (255),";
            sqlStr += " scrappageflag varchar (50),";
            sqlStr += " menukbn boolean,";
            sqlStr += " hatukbn boolean,";
            sqlStr += " deletekbn boolean,";
            sqlStr += " num bigint,";
            sqlStr += " numyobi bigint,";
            sqlStr += " hatudate timestamp (6),";
            sqlStr += " mealmenuid bigint,";
            sqlStr += " inportkbn boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 14 columns, and groupcode and foodkindid are NOT NULL. foodkindid is bigint here but
            // integer in foodkindmaster, and the five kbn columns allow 10 characters each.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orkindinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " foodkindid bigint NOT NULL,";
            sqlStr += " foodkindname varchar (255),";
            sqlStr += " explanation varchar (255),";
            sqlStr += " sortid bigint,";
            sqlStr += " kbn1 varchar (10),";
            sqlStr += " kbn2 varchar (10),";
            sqlStr += " kbn3 varchar (10),";
            sqlStr += " kbn4 varchar (10),";
            sqlStr += " kbn5 varchar (10),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Ten columns. groupcode and kindkbnid are NOT NULL, and zanteikindkbn is the only
            // boolean.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orkindkbninfo (";
            sqlStr += "    groupcode varchar (10) NOT NULL,";
            sqlStr += "    kindkbnid bigint NOT NULL,";
            sqlStr += "    sortid bigint,";
            sqlStr += "    kindkbnname varchar (255),";
            sqlStr += "    zanteikindkbn boolean,";
            sqlStr += "    kindno bigint,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 20 columns, and groupcode and mealmenuid are NOT NULL. kind is varchar (50) here but
            // varchar (255) in ordaymenuinfo.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "ormealmenuinfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " mealmenuid bigint NOT NULL,";
            sqlStr += " mealdate timestamp (6),";
            sqlStr += " kind varchar (50),";
            sqlStr += " mealmenuname varchar (255),";
            sqlStr += " scrappageflag varchar (50),";
            sqlStr += " menukbn boolean,";
            sqlStr += " hatukbn boolean,";
            sqlStr += " deletekbn boolean,";
            sqlStr += " num bigint,";
            sqlStr += " numyobi bigint,";
            sqlStr += " hatudate timestamp (6),";
            sqlStr += " daymenuid bigint,";
            sqlStr += " timezone bigint,";
            sqlStr += " inportkbn boolean,";
            sqlStr += " kindkbnname varchar (50),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 18 columns, and groupcode and menufoodid are NOT NULL. foodid is varchar (50) as in
            // the other or… tables, not the bigint used by the food chart tables.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "ormenufoodinfo (";
            sqlStr += "  groupcode varchar (10) NOT NULL,";
            sqlStr += "     menufoodid bigint NOT NULL,";
            sqlStr += "     menukbn bigint,";
            sqlStr += "     itemmenuid bigint,";
            sqlStr += "     foodid varchar (50),";
            sqlStr += "     foodname varchar (50),";
            sqlStr += "     sortid bigint,";
            sqlStr += "     usa double precision,";
            sqlStr += "     scrappageyesusage double precision,";
            sqlStr += "     scrappagenousage double precision,";
            sqlStr += "     genkachk double precision,";
            sqlStr += "     genkaaverage double precision,";
            sqlStr += "     genkalow double precision,";
            sqlStr += "     genkahigh double precision,";
            sqlStr += "     updatedate timestamp (6),";
            sqlStr += "     updateuser varchar (10),";
            sqlStr += "     adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 12 columns with four NOT NULL keys: groupcode, numdendataid, kindkbnid and kindid.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "ornumdendata (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " numdendataid bigint NOT NULL,";
            sqlStr += " kindkbnid bigint NOT NULL,";
            sqlStr += " kindid bigint NOT NULL,";
            sqlStr += " breakfast bigint,";
            sqlStr += " lunch bigint,";
            sqlStr += " dinner bigint,";
            sqlStr += " snacks bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Ten columns. groupcode and numdenid are NOT NULL, and zannumden is the only boolean.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "ornumdeninfo (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " numdenid bigint NOT NULL,";
            sqlStr += " sortid bigint,";
            sqlStr += " numdenname varchar (255),";
            sqlStr += " zannumden boolean,";
            sqlStr += " daymenuid bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns. groupcode and listkbn are NOT NULL, and the remaining three settings
            // are nullable bigint.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orsettings (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " listkbn bigint NOT NULL,";
            sqlStr += " hatukbn bigint,";
            sqlStr += " dspkbn bigint,";
            sqlStr += " besidemenunum bigint,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 17 columns, and groupcode and shireid are NOT NULL. Its contact columns from buname
            // to bikou have the same names and sizes as in orbasicinfo.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "orshiremst (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " shireid bigint NOT NULL,";
            sqlStr += " shirename varchar (50),";
            sqlStr += " buname varchar (50),";
            sqlStr += " tanname varchar (50),";
            sqlStr += " postno varchar (20),";
            sqlStr += " kenname varchar (20),";
            sqlStr += " adr varchar (255),";
            sqlStr += " builname varchar (50),";
            sqlStr += " tel varchar (30),";
            sqlStr += " fax varchar (30),";
            sqlStr += " mail varchar (50),";
            sqlStr += " bikou text,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, and none is declared NOT NULL.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "outputcsvmaster (";
            // groupcode has no NOT NULL here, unlike most data tables, so template rows may leave
            // it null until the stamping UPDATE fills it.
            sqlStr += " groupcode varchar (10),";
            sqlStr += " menukind bigint,";
            sqlStr += " masterid bigint,";
            sqlStr += " outputflag boolean,";
            sqlStr += " initialflag boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 49 columns with no NOT NULL column at all: groupcode, three ids, 41 boolean slots
            // select0 to select40, and the audit columns (4 + 41 + 4 = 49).
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prbalanceselectdata (";
            sqlStr += " groupcode varchar (10),";
            // BalanceSelectId, HistoryId and HistoryDateId are unquoted, so they are stored as
            // balanceselectid, historyid and historydateid. Queries that quote the mixed-case
            // names will not find them.
            sqlStr += " BalanceSelectId integer,";
            // HistoryId folds to historyid, the same stored name used by the lower-case historyid
            // columns in the other pr… tables.
            sqlStr += " HistoryId integer,";
            sqlStr += " HistoryDateId integer,";
            sqlStr += " select0 boolean,";
            sqlStr += " select1 boolean,";
            sqlStr += " select2 boolean,";
            sqlStr += " select3 boolean,";
            sqlStr += " select4 boolean,";
            sqlStr += " select5 boolean,";
            sqlStr += " select6 boolean,";
            sqlStr += " select7 boolean,";
            sqlStr += " select8 boolean,";
            sqlStr += " select9 boolean,";
            sqlStr += " select10 boolean,";
            sqlStr += " select11 boolean,";
            sqlStr += " select12 boolean,";
            sqlStr += " select13 boolean,";
            sqlStr += " select14 boolean,";
            sqlStr += " select15 boolean,";
            sqlStr += " select16 boolean,";
            sqlStr += " select17 boolean,";
            sqlStr += " select18 boolean,";
            sqlStr += " select19 boolean,";
            sqlStr += " select20 boolean,";
            sqlStr += " select21 boolean,";
            sqlStr += " select22 boolean,";
            sqlStr += " select23 boolean,";
            sqlStr += " select24 boolean,";
            sqlStr += " select25 boolean,";
            sqlStr += " select26 boolean,";
            sqlStr += " select27 boolean,";
            sqlStr += " select28 boolean,";
            sqlStr += " select29 boolean,";
            sqlStr += " select30 boolean,";
            sqlStr += " select31 boolean,";
            sqlStr += " select32 boolean,";
            sqlStr += " select33 boolean,";
            sqlStr += " select34 boolean,";
            sqlStr += " select35 boolean,";
            sqlStr += " select36 boolean,";
            sqlStr += " select37 boolean,";
            sqlStr += " select38 boolean,";
            sqlStr += " select39 boolean,";
            sqlStr += " select40 boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 49 columns, the same count as prbalanceselectdata, with double precision target0 to
            // target40 in place of the boolean slots. groupcode is NOT NULL here, and
            // BalanceTargetId is stored as balancetargetid because it is not quoted.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prbalancetargetdata (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " BalanceTargetId integer,";
            sqlStr += " HistoryId integer,";
            sqlStr += " HistoryDateId integer,";
            sqlStr += " target0 double precision,";
            sqlStr += " target1 double precision,";
            sqlStr += " target2 double precision,";
            sqlStr += " target3 double precision,";
            sqlStr += " target4 double precision,";
            sqlStr += " target5 double precision,";
            sqlStr += " target6 double precision,";
            sqlStr += " target7 double precision,";
            sqlStr += " target8 double precision,";
            sqlStr += " target9 double precision,";
            sqlStr += " target10 double precision,";
            sqlStr += " target11 double precision,";
            sqlStr += " target12 double precision,";
            sqlStr += " target13 double precision,";
            sqlStr += " target14 double precision,";
            sqlStr += " target15 double precision,";
            sqlStr += " target16 double precision,";
            sqlStr += " target17 double precision,";
            sqlStr += " target18 double precision,";
            sqlStr += " target19 double precision,";
            sqlStr += " target20 double precision,";
            sqlStr += " target21 double precision,";
            sqlStr += " target22 double precision,";
            sqlStr += " target23 double precision,";
            sqlStr += " target24 double precision,";
            sqlStr += " target25 double precision,";
            sqlStr += " target26 double precision,";
            sqlStr += " target27 double precision,";
            sqlStr += " target28 double precision,";
            sqlStr += " target29 double precision,";
            sqlStr += " target30 double precision,";
            sqlStr += " target31 double precision,";
            sqlStr += " target32 double precision,";
            sqlStr += " target33 double precision,";
            sqlStr += " target34 double precision,";
            sqlStr += " target35 double precision,";
            sqlStr += " target36 double precision,";
            sqlStr += " target37 double precision,";
            sqlStr += " target38 double precision,";
            sqlStr += " target39 double precision,";
            sqlStr += " target40 double precision,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Ten columns, and none is NOT NULL. doctorname and bu allow 127 characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prdoctormaster (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " doctorid integer,";
            sqlStr += " doctorname varchar (127),";
            sqlStr += " bu varchar (127),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, all nullable, with the same deleteflg and nyukaflg pair as
            // prdoctormaster.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prfacilitymaster (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " facilityid integer,";
            sqlStr += " facilityname varchar (127),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns, all nullable: groupcode, three integer fields and the audit columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prfoodhabitanswernodata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " historyid integer,";
            sqlStr += " foodhabitid integer,";
            sqlStr += " answerno integer,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Six columns. foodid is integer here, while the food chart tables use bigint and the
            // or… tables varchar (50).
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prfoodshortagemaster (";
            // No groupcode column, so prfoodshortagemaster keeps the template rows as copied.
            sqlStr += " foodid integer,";
            sqlStr += " foodclassificationid integer,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Ten columns, all nullable. comment allows up to 511 characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prguidancecommentselectdata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " commentselectid integer,";
            sqlStr += " commentid integer,";
            sqlStr += " largekbn integer,";
            sqlStr += " historyid integer,";
            // varchar (511) is the longest bounded text column in this schema. Longer comments
            // from the template fail the fill.
            sqlStr += " comment varchar (511),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 82 columns, all nullable, the widest table after prlaboratorydata.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prhistorydata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " historyid integer,";
            sqlStr += " personalinfoid integer,";
            sqlStr += " guidancedate timestamp (6),";
            sqlStr += " guidancestarttime varchar (50),";
            sqlStr += " guidanceendtime varchar (50),";
            sqlStr += " guidancenum integer,";
            sqlStr += " yoyakukbn integer,";
            sqlStr += " yoyakuno varchar (50),";
            sqlStr += " sex integer,";
            sqlStr += " umare varchar (50),";
            sqlStr += " occupationid integer,";
            sqlStr += " nutritionistid integer,";
            sqlStr += " doctorid integer,";
            sqlStr += " diseaseid integer,";
            sqlStr += " anamnesisid integer,";
            sqlStr += " inpatient integer,";
            sqlStr += " adding integer,";
            sqlStr += " postno varchar (10),";
            sqlStr += " adr varchar (255),";
            sqlStr += " tel varchar (55),";
            sqlStr += " fax varchar (55),";
            sqlStr += " mobiletel varchar (55),";
            sqlStr += " mail varchar (55),";
            sqlStr += " photophts varchar (55),";
            sqlStr += " facilityid integer,";
            // height, weight and most other measurements are integer in this table. A double
            // precision template value at these positions is rounded to a whole number when
            // copied.
            sqlStr += " height integer,";
            sqlStr += " weight integer,";
            sqlStr += " elaborationkbn integer,";
            sqlStr += " foodallgerkbn integer,";
            sqlStr += " familykbn integer,";
            sqlStr += " cookingkbn integer,";
            sqlStr += " memodosing varchar (255),";
            sqlStr += " memocomplications varchar (255),";
            sqlStr += " bikou varchar (255),";
            sqlStr += " familyhistory1 varchar (255),";
            sqlStr += " familyhistory2 varchar (255),";
            sqlStr += " familyhistory3 varchar (255),";
            sqlStr += " familyhistory4 varchar (255),";
            sqlStr += " familyhistory5 varchar (255),";
            sqlStr += " familyhistory6 varchar (255),";
            sqlStr += " familyhistory7 varchar (255),";
            sqlStr += " familyhistory8 varchar (255),";
            sqlStr += " familyhistory9 varchar (255),";
            sqlStr += " familyhistory10 varchar (255),";
            sqlStr += " familyhistory11 varchar (255),";
            sqlStr += " familyhistory12 varchar (255),";
            sqlStr += " subjectinfo varchar (255),";
            sqlStr += " objectinfo varchar (255),";
            sqlStr += " assessment varchar (255),";
            sqlStr += " plan varchar (255),";
            sqlStr += " ensetkbn integer,";
            sqlStr += " enchange integer,";
            sqlStr += " enmount integer,";
            sqlStr += " coordination varchar (255),";
            sqlStr += " nextyoyakuid integer,";
            sqlStr += " ingestionmenuid1 integer,";
            sqlStr += " ingestionmenuid2 integer,";
            sqlStr += " ingestionmenuid3 integer,";
            sqlStr += " ingestionmenuid4 integer,";
            sqlStr += " ingestionmenuid5 integer,";
            sqlStr += " doctorcomment varchar (255),";
            sqlStr += " dietpoint varchar (255),";
            sqlStr += " smoking integer,";
            sqlStr += " smokingnum integer,";
            sqlStr += " wardid integer,";
            sqlStr += " hospitalroomid integer,";
            sqlStr += " pulse integer,";
            sqlStr += " bodyfat integer,";
            sqlStr += " bellyaround integer,";
            sqlStr += " tergetbmi integer,";
            sqlStr += " tergetweight varchar (255),";
            sqlStr += " exercise varchar (255),";
            sqlStr += " pregnant integer,";
            sqlStr += " muscle integer,";
            sqlStr += " albumin integer,";
            sqlStr += " cholesterol integer,";
            sqlStr += " hemoglobin integer,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, all nullable. hospitalroomname allows 255 characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prhospitalroommaster (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " hospitalroomid integer,";
            sqlStr += " hospitalroomname varchar (255),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns, all nullable. inspectiondate is timestamp (6).
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prinspectiondatedata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " inspectiondateid integer,";
            sqlStr += " historyid integer,";
            sqlStr += " inspectiondate timestamp (6),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns, all nullable. bikou is unbounded text.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prinspectionstatisticsdata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " inspectionstatisticsid integer,";
            sqlStr += " historyid integer,";
            sqlStr += " bikou text,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Ten columns, all nullable: three integer ids plus datakbn and itemno.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prinspectionstatisticsdetaildata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " inspectionstatisticsdetailid integer,";
            sqlStr += " inspectionstatisticsid integer,";
            sqlStr += " inspectiondateid integer,";
            sqlStr += " datakbn integer,";
            sqlStr += " itemno integer,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 208 columns: groupcode, laboratoryid and laboratorydateid, then 25 repeated groups
            // of eight columns (itemno, itemname, tani, lowlimit, upperlimit, laborator, comment,
            // reflectflg) numbered 1 to 25, then nyukaflg and the audit columns. 3 + 25 × 8 + 1 +
            // 4 = 208, the count prlaboratorydata_def must match.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prlaboratorydata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " laboratoryid integer,";
            sqlStr += " laboratorydateid integer,";
            sqlStr += " itemno1 integer,";
            sqlStr += " itemname1 text,";
            sqlStr += " tani1 varchar (100),";
            sqlStr += " lowlimit1 varchar (100),";
            sqlStr += " upperlimit1 varchar (100),";
            sqlStr += " laborator1 varchar (100),";
            sqlStr += " comment1 text,";
            sqlStr += " reflectflg1 boolean,";
            sqlStr += " itemno2 integer,";
            sqlStr += " itemname2 text,";
            sqlStr += " tani2 varchar (100),";
            sqlStr += " lowlimit2 varchar (100),";
            sqlStr += " upperlimit2 varchar (100),";
            sqlStr += " laborator2 varchar (100),";
            sqlStr += " comment2 text,";
            sqlStr += " reflectflg2 boolean,";
            sqlStr += " itemno3 integer,";
            sqlStr += " itemname3 text,";
            sqlStr += " tani3 varchar (100),";
            sqlStr += " lowlimit3 varchar (100),";
            sqlStr += " upperlimit3 varchar (100),";
            sqlStr += " laborator3 varchar (100),";
            sqlStr += " comment3 text,";
            sqlStr += " reflectflg3 boolean,";
            sqlStr += " itemno4 integer,";
            sqlStr += " itemname4 text,";
            sqlStr += " tani4 varchar (100),";
            sqlStr += " lowlimit4 varchar (100),";
            sqlStr += " upperlimit4 varchar (100),";
            sqlStr += " laborator4 varchar (100),";
            sqlStr += " comment4 text,";
            sqlStr += " reflectflg4 boolean,";
            sqlStr += " itemno5 integer,";
            sqlStr += " itemname5 text,";
            sqlStr += " tani5 varchar (100),";
            sqlStr += " lowlimit5 varchar (100),";
            sqlStr += " upperlimit5 varchar (100),";
            sqlStr += " laborator5 varchar (100),";
            sqlStr += " comment5 text,";
            sqlStr += " reflectflg5 boolean,";
            sqlStr += " itemno6 integer,";
            sqlStr += " itemname6 text,";
            sqlStr += " tani6 varchar (100),";
            sqlStr += " lowlimit6 varchar (100),";
            sqlStr += " upperlimit6 varchar (100),";
            sqlStr += " laborator6 varchar (100),";
            sqlStr += " comment6 text,";
            sqlStr += " reflectflg6 boolean,";
            sqlStr += " itemno7 integer,";
            sqlStr += " itemname7 text,";
            sqlStr += " tani7 varchar (100),";
            sqlStr += " lowlimit7 varchar (100),";
            sqlStr += " upperlimit7 varchar (100),";
            sqlStr += " laborator7 varchar (100),";
            sqlStr += " comment7 text,";
            sqlStr += " reflectflg7 boolean,";
            sqlStr += " itemno8 integer,";
            sqlStr += " itemname8 text,";
            sqlStr += " tani8 varchar (100),";
            sqlStr += " lowlimit8 varchar (100),";
            sqlStr += " upperlimit8 varchar (100),";
            sqlStr += " laborator8 varchar (100),";
            sqlStr += " comment8 text,";
            sqlStr += " reflectflg8 boolean,";
            sqlStr += " itemno9 integer,";
            sqlStr += " itemname9 text,";
            sqlStr += " tani9 varchar (100),";
            sqlStr += " lowlimit9 varchar (100),";
            sqlStr += " upperlimit9 varchar (100),";
            sqlStr += " laborator9 varchar (100),";
            sqlStr += " comment9 text,";
            sqlStr += " reflectflg9 boolean,";
            sqlStr += " itemno10 integer,";
            sqlStr += " itemname10 text,";
            sqlStr += " tani10 varchar (100),";
            sqlStr += " lowlimit10 varchar (100),";
            sqlStr += " upperlimit10 varchar (100),";
            sqlStr += " laborator10 varchar (100),";
            sqlStr += " comment10 text,";
            sqlStr += " reflectflg10 boolean,";
            sqlStr += " itemno11 integer,";
            sqlStr += " itemname11 text,";
            sqlStr += " tani11 varchar (100),";
            sqlStr += " lowlimit11 varchar (100),";
            sqlStr += " upperlimit11 varchar (100),";
            sqlStr += " laborator11 varchar (100),";
            sqlStr += " comment11 text,";
            sqlStr += " reflectflg11 boolean,";
            sqlStr += " itemno12 integer,";
            sqlStr += " itemname12 text,";
            sqlStr += " tani12 varchar (100),";
            sqlStr += " lowlimit12 varchar (100),";
            sqlStr += " upperlimit12 varchar (100),";
            sqlStr += " laborator12 varchar (100),";
            sqlStr += " comment12 text,";
            sqlStr += " reflectflg12 boolean,";
            sqlStr += " itemno13 integer,";
            sqlStr += " itemname13 text,";
            sqlStr += " tani13 varchar (100),";
            sqlStr += " lowlimit13 varchar (100),";
            sqlStr += " upperlimit13 varchar (100),";
            sqlStr += " laborator13 varchar (100),";
            sqlStr += " comment13 text,";
            sqlStr += " reflectflg13 boolean,";
            sqlStr += " itemno14 integer,";
            sqlStr += " itemname14 text,";
            sqlStr += " tani14 varchar (100),";
            sqlStr += " lowlimit14 varchar (100),";
            sqlStr += " upperlimit14 varchar (100),";
            sqlStr += " laborator14 varchar (100),";
            sqlStr += " comment14 text,";
            sqlStr += " reflectflg14 boolean,";
            sqlStr += " itemno15 integer,";
            sqlStr += " itemname15 text,";
            sqlStr += " tani15 varchar (100),";
            sqlStr += " lowlimit15 varchar (100),";
            sqlStr += " upperlimit15 varchar (100),";
            sqlStr += " laborator15 varchar (100),";
            sqlStr += " comment15 text,";
            sqlStr += " reflectflg15 boolean,";
            sqlStr += " itemno16 integer,";
            sqlStr += " itemname16 text,";
            sqlStr += " tani16 varchar (100),";
            sqlStr += " lowlimit16 varchar (100),";
            sqlStr += " upperlimit16 varchar (100),";
            sqlStr += " laborator16 varchar (100),";
            sqlStr += " comment16 text,";
            sqlStr += " reflectflg16 boolean,";
            sqlStr += " itemno17 integer,";
            sqlStr += " itemname17 text,";
            sqlStr += " tani17 varchar (100),";
            sqlStr += " lowlimit17 varchar (100),";
            sqlStr += " upperlimit17 varchar (100),";
            sqlStr += " laborator17 varchar (100),";
            sqlStr += " comment17 text,";
            sqlStr += " reflectflg17 boolean,";
            sqlStr += " itemno18 integer,";
            sqlStr += " itemname18 text,";
            sqlStr += " tani18 varchar (100),";
            sqlStr += " lowlimit18 varchar (100),";
            sqlStr += " upperlimit18 varchar (100),";
            sqlStr += " laborator18 varchar (100),";
            sqlStr += " comment18 text,";
            sqlStr += " reflectflg18 boolean,";
            sqlStr += " itemno19 integer,";
            sqlStr += " itemname19 text,";
            sqlStr += " tani19 varchar (100),";
            sqlStr += " lowlimit19 varchar (100),";
            sqlStr += " upperlimit19 varchar (100),";
            sqlStr += " laborator19 varchar (100),";
            sqlStr += " comment19 text,";
            sqlStr += " reflectflg19 boolean,";
            sqlStr += " itemno20 integer,";
            sqlStr += " itemname20 text,";
            sqlStr += " tani20 varchar (100),";
            sqlStr += " lowlimit20 varchar (100),";
            sqlStr += " upperlimit20 varchar (100),";
            sqlStr += " laborator20 varchar (100),";
            sqlStr += " comment20 text,";
            sqlStr += " reflectflg20 boolean,";
            sqlStr += " itemno21 integer,";
            sqlStr += " itemname21 text,";
            sqlStr += " tani21 varchar (100),";
            sqlStr += " lowlimit21 varchar (100),";
            sqlStr += " upperlimit21 varchar (100),";
            sqlStr += " laborator21 varchar (100),";
            sqlStr += " comment21 text,";
            sqlStr += " reflectflg21 boolean,";
            sqlStr += " itemno22 integer,";
            sqlStr += " itemname22 text,";
            sqlStr += " tani22 varchar (100),";
            sqlStr += " lowlimit22 varchar (100),";
            sqlStr += " upperlimit22 varchar (100),";
            sqlStr += " laborator22 varchar (100),";
            sqlStr += " comment22 text,";
            sqlStr += " reflectflg22 boolean,";
            sqlStr += " itemno23 integer,";
            sqlStr += " itemname23 text,";
            sqlStr += " tani23 varchar (100),";
            sqlStr += " lowlimit23 varchar (100),";
            sqlStr += " upperlimit23 varchar (100),";
            sqlStr += " laborator23 varchar (100),";
            sqlStr += " comment23 text,";
            sqlStr += " reflectflg23 boolean,";
            sqlStr += " itemno24 integer,";
            sqlStr += " itemname24 text,";
            sqlStr += " tani24 varchar (100),";
            sqlStr += " lowlimit24 varchar (100),";
            sqlStr += " upperlimit24 varchar (100),";
            sqlStr += " laborator24 varchar (100),";
            sqlStr += " comment24 text,";
            sqlStr += " reflectflg24 boolean,";
            sqlStr += " itemno25 integer,";
            sqlStr += " itemname25 text,";
            sqlStr += " tani25 varchar (100),";
            sqlStr += " lowlimit25 varchar (100),";
            sqlStr += " upperlimit25 varchar (100),";
            sqlStr += " laborator25 varchar (100),";
            sqlStr += " comment25 text,";
            sqlStr += " reflectflg25 boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 17 columns. The nutrient values are integer here, unlike the double precision
            // columns of the same names in balancetargetdata.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prloadaveragemaster (";
            // No groupcode column, so prloadaveragemaster keeps the template rows as copied.
            sqlStr += " laboratoryid integer,";
            sqlStr += " bunkbn integer,";
            sqlStr += " calorie integer,";
            sqlStr += " protein integer,";
            sqlStr += " fat integer,";
            sqlStr += " carbohydrate integer,";
            sqlStr += " potassium integer,";
            sqlStr += " iron integer,";
            sqlStr += " retinolequivalance integer,";
            sqlStr += " vitaminb1 integer,";
            sqlStr += " vitaminb2 integer,";
            sqlStr += " vitaminc integer,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns, all nullable. foodid is varchar (10).
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prnotfooddata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " notfoodid integer,";
            sqlStr += " historyid integer,";
            sqlStr += " foodid varchar (10),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Ten columns, all nullable, with the same pattern as prdoctormaster but 50-character
            // name and bu columns instead of 127.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prnutritionistmaster (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " nutritionistid integer,";
            sqlStr += " nutritionistname varchar (50),";
            sqlStr += " bu varchar (50),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, all nullable, following the same id, name, deleteflg, nyukaflg pattern
            // as prfacilitymaster.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "proccupationmaster (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " occupationid integer,";
            sqlStr += " occupationname varchar (50),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Six columns, none NOT NULL: groupcode, passwd and the audit columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prpasswdtable (";
            sqlStr += " groupcode varchar (10),";
            // passwd holds at most 20 characters, so any template value longer than that fails the
            // fill.
            sqlStr += " passwd varchar (20),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, all nullable: groupcode, personalinfoid, name, furigana, deleteflg and
            // the audit columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prpersonalinfodata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " personalinfoid integer,";
            sqlStr += " name varchar (50),";
            sqlStr += " furigana varchar (50),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 30 columns, all nullable. The thirteen foodconfiguration slots run from 0 to 12.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prpromisemealdata (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " promisemealid integer,";
            sqlStr += " historyid integer,";
            sqlStr += " kindname varchar (100),";
            sqlStr += " tagetcalorie integer,";
            sqlStr += " proteing integer,";
            sqlStr += " fatg integer,";
            sqlStr += " carbohydrateg integer,";
            sqlStr += " saltg integer,";
            sqlStr += " foodconfiguration0 integer,";
            sqlStr += " foodconfiguration1 integer,";
            sqlStr += " foodconfiguration2 integer,";
            sqlStr += " foodconfiguration3 integer,";
            sqlStr += " foodconfiguration4 integer,";
            sqlStr += " foodconfiguration5 integer,";
            sqlStr += " foodconfiguration6 integer,";
            sqlStr += " foodconfiguration7 integer,";
            sqlStr += " foodconfiguration8 integer,";
            sqlStr += " foodconfiguration9 integer,";
            sqlStr += " foodconfiguration10 integer,";
            sqlStr += " foodconfiguration11 integer,";
            sqlStr += " foodconfiguration12 integer,";
            sqlStr += " amountprotein integer,";
            sqlStr += " amountfat integer,";
            sqlStr += " amountcarbohydrate integer,";
            sqlStr += " bikou varchar (100),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 48 columns, and groupcode is NOT NULL. Like prbalancetargetdata it holds target0 to
            // target40 as double precision, but with two ids instead of three, hence 48 rather
            // than 49.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prtagetdata (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " targetid integer,";
            sqlStr += " historyid integer,";
            sqlStr += " target0 double precision,";
            sqlStr += " target1 double precision,";
            sqlStr += " target2 double precision,";
            sqlStr += " target3 double precision,";
            sqlStr += " target4 double precision,";
            sqlStr += " target5 double precision,";
            sqlStr += " target6 double precision,";
            sqlStr += " target7 double precision,";
            sqlStr += " target8 double precision,";
            sqlStr += " target9 double precision,";
            sqlStr += " target10 double precision,";
            sqlStr += " target11 double precision,";
            sqlStr += " target12 double precision,";
            sqlStr += " target13 double precision,";
            sqlStr += " target14 double precision,";
            sqlStr += " target15 double precision,";
            sqlStr += " target16 double precision,";
            sqlStr += " target17 double precision,";
            sqlStr += " target18 double precision,";
            sqlStr += " target19 double precision,";
            sqlStr += " target20 double precision,";
            sqlStr += " target21 double precision,";
            sqlStr += " target22 double precision,";
            sqlStr += " target23 double precision,";
            sqlStr += " target24 double precision,";
            sqlStr += " target25 double precision,";
            sqlStr += " target26 double precision,";
            sqlStr += " target27 double precision,";
            sqlStr += " target28 double precision,";
            sqlStr += " target29 double precision,";
            sqlStr += " target30 double precision,";
            sqlStr += " target31 double precision,";
            sqlStr += " target32 double precision,";
            sqlStr += " target33 double precision,";
            sqlStr += " target34 double precision,";
            sqlStr += " target35 double precision,";
            sqlStr += " target36 double precision,";
            sqlStr += " target37 double precision,";
            sqlStr += " target38 double precision,";
            sqlStr += " target39 double precision,";
            sqlStr += " target40 double precision,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, all nullable, following the same id, name, deleteflg, nyukaflg pattern
            // as prfacilitymaster.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prwardmaster (";
            sqlStr += " groupcode varchar (10),";
            sqlStr += " wardid integer,";
            sqlStr += " wardname varchar (50),";
            sqlStr += " deleteflg boolean,";
            sqlStr += " nyukaflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Nine columns, and standardunitid is NOT NULL. displayunit and perunit have the same
            // varchar (10) size as the columns of those names in oneitemmenumaster.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "standardunit (";
            // No groupcode column, so standardunit keeps the template rows as copied.
            sqlStr += " standardunitid bigint NOT NULL,";
            sqlStr += " displayunit varchar (10),";
            sqlStr += " perunit varchar (10),";
            sqlStr += " sortid bigint,";
            sqlStr += " deleteflg boolean,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Seven columns, with all three keys NOT NULL: groupcode, weekmenumastergroupid and
            // daymenuid.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "weekmenudata (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " weekmenumastergroupid bigint NOT NULL,";
            sqlStr += " daymenuid bigint NOT NULL,";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Eight columns. groupcode and weekmenumastergroupid are NOT NULL.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "weekmenumaster (";
            sqlStr += " groupcode varchar (10) NOT NULL,";
            sqlStr += " weekmenumastergroupid bigint NOT NULL,";
            sqlStr += " menuadddate timestamp (6),";
            sqlStr += " weekname varchar (50),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // 26 columns: groupcode, id, twenty 40-character item columns and the audit columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prhistrynameconvet (";
            // id is NOT NULL while groupcode may be null, so prhistrynameconvet_def rows need an
            // id, and their groupcode is set later by stamping.
            sqlStr += "groupcode varchar (10),";
            sqlStr += "id integer NOT NULL,";
            sqlStr += "item1 varchar (40),";
            sqlStr += "item2 varchar (40),";
            sqlStr += "item3 varchar (40),";
            sqlStr += "item4 varchar (40),";
            sqlStr += "item5 varchar (40),";
            sqlStr += "item6 varchar (40),";
            sqlStr += "item7 varchar (40),";
            sqlStr += "item8 varchar (40),";
            sqlStr += "item9 varchar (40),";
            sqlStr += "item10 varchar (40),";
            sqlStr += "item11 varchar (40),";
            sqlStr += "item12 varchar (40),";
            sqlStr += "item13 varchar (40),";
            sqlStr += "item14 varchar (40),";
            sqlStr += "item15 varchar (40),";
            sqlStr += "item16 varchar (40),";
            sqlStr += "item17 varchar (40),";
            sqlStr += "item18 varchar (40),";
            sqlStr += "item19 varchar (40),";
            sqlStr += "item20 varchar (40),";
            sqlStr += "updatedate timestamp (6),";
            sqlStr += "updateuser varchar (10),";
            sqlStr += "adddate timestamp (6),";
            sqlStr += "    adduser varchar (10)";
            sqlStr += ");";
            rets.Add(sqlStr);

            // 26 columns with the same layout as prhistrynameconvet: nullable groupcode, NOT NULL
            // integer id, item1 to item20 at 40 characters each, and the audit columns.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "prinfonameconvet (";
            sqlStr += "groupcode varchar (10),";
            sqlStr += "id integer NOT NULL,";
            sqlStr += "item1 varchar (40),";
            sqlStr += "item2 varchar (40),";
            sqlStr += "item3 varchar (40),";
            sqlStr += "item4 varchar (40),";
            sqlStr += "item5 varchar (40),";
            sqlStr += "item6 varchar (40),";
            sqlStr += "item7 varchar (40),";
            sqlStr += "item8 varchar (40),";
            sqlStr += "item9 varchar (40),";
            sqlStr += "item10 varchar (40),";
            sqlStr += "item11 varchar (40),";
            sqlStr += "item12 varchar (40),";
            sqlStr += "item13 varchar (40),";
            sqlStr += "item14 varchar (40),";
            sqlStr += "item15 varchar (40),";
            sqlStr += "item16 varchar (40),";
            sqlStr += "item17 varchar (40),";
            sqlStr += "item18 varchar (40),";
            sqlStr += "item19 varchar (40),";
            sqlStr += "item20 varchar (40),";
            sqlStr += "updatedate timestamp (6),";
            sqlStr += "updateuser varchar (10),";
            sqlStr += "adddate timestamp (6),";
            sqlStr += "adduser varchar (10)";
            sqlStr += ");";
            rets.Add(sqlStr);

            // Six columns, all nullable. timeid is bigint and timename allows 20 characters.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "timezonemaster (";
            // No groupcode column, so timezonemaster keeps the template rows as copied.
            sqlStr += " timeid bigint,";
            sqlStr += " timename varchar (20),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += "    adduser varchar (10))";
            rets.Add(sqlStr);

            // Seven columns, all nullable. This is the last CREATE TABLE, and the fill statements
            // follow it in the list.
            sqlStr = "CREATE TABLE " + SetSchema(OrgCode) + "vermnt (";
            // No groupcode column, so vermnt keeps the template rows as copied.
            sqlStr += " dt timestamp (6),";
            sqlStr += " rev varchar (10),";
            sqlStr += " bikou varchar (255),";
            sqlStr += " updatedate timestamp (6),";
            sqlStr += " updateuser varchar (10),";
            sqlStr += " adddate timestamp (6),";
            sqlStr += " adduser varchar (10)";
            sqlStr += ");";
            rets.Add(sqlStr);


            // 初期データ作成
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "allergymaster SELECT * FROM allergymaster_def";
            // Every table created above is filled from a table of the same name with a _def
            // suffix. SELECT * copies by column position, not by name. Each CREATE TABLE above and
            // its _def table must therefore have the same number of columns, in the same order,
            // with assignable types and values that fit the declared lengths. A column added on
            // one side only makes this INSERT fail, which stops the run at this statement. The
            // _def names are unqualified, so they resolve through the search path of the service's
            // own connection, not through the new login's search path.
            rets.Add(sqlStr);
            // Each INSERT copies every row of its template, so the new table starts with as many
            // rows as the _def table holds at that moment. An empty template gives an empty table
            // and no error.
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "balancetargetdata SELECT * FROM balancetargetdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "basic SELECT * FROM basic_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "controlbalancedata SELECT * FROM controlbalancedata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "controlbalanceflaildata SELECT * FROM controlbalanceflaildata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "controlpersonalid SELECT * FROM controlpersonalid_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "correspondencechartmaster SELECT * FROM correspondencechartmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "eiyouchange SELECT * FROM eiyouchange_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "eiyoudelete SELECT * FROM eiyoudelete_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "eiyoulistchange SELECT * FROM eiyoulistchange_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "flailtargetdata SELECT * FROM flailtargetdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodallergydata SELECT * FROM foodallergydata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodguidedata SELECT * FROM foodguidedata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodingredientchart SELECT * FROM foodingredientchart_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodingredientchartaminoacid SELECT * FROM foodingredientchartaminoacid_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodingredientchartcar SELECT * FROM foodingredientchartcar_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodingredientchartfattyacid SELECT * FROM foodingredientchartfattyacid_def";
            rets.Add(sqlStr);
            // foodingredientcharttomato_def must supply 80 columns. A mismatch here stops the run
            // and returns this text, after the earlier tables have already been filled.
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodingredientcharttomato SELECT * FROM foodingredientcharttomato_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodkbndata SELECT * FROM foodkbndata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodkbngroupmaster SELECT * FROM foodkbngroupmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodkbnmaster SELECT * FROM foodkbnmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodkbnmokuhyo SELECT * FROM foodkbnmokuhyo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodkindmaster SELECT * FROM foodkindmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodstandardunit SELECT * FROM foodstandardunit_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodunitdata SELECT * FROM foodunitdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "foodunitmaster SELECT * FROM foodunitmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "kobetuallergydata SELECT * FROM kobetuallergydata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "namemaster SELECT * FROM namemaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "onedaymenudata SELECT * FROM onedaymenudata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "oneitemmenudata SELECT * FROM oneitemmenudata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "oneitemmenumaster SELECT * FROM oneitemmenumaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "oneitemmenumaterialmaster SELECT * FROM oneitemmenumaterialmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "onemealmenudata SELECT * FROM onemealmenudata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "onemealmenumaster SELECT * FROM onemealmenumaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orbasicinfo SELECT * FROM orbasicinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "ordaymenuinfo SELECT * FROM ordaymenuinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "ordaynumden SELECT * FROM ordaynumden_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orfoodbasicinfo SELECT * FROM orfoodbasicinfo_def";
            rets.Add(sqlStr);
            // orfoodhatuinfo_def must supply all 34 positions, including the three with defaults,
            // since SELECT * leaves none of them out.
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orfoodhatuinfo SELECT * FROM orfoodhatuinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orfoodshirehistory SELECT * FROM orfoodshirehistory_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orfoodshireinfo SELECT * FROM orfoodshireinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "oritemmenuinfo SELECT * FROM oritemmenuinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orkindinfo SELECT * FROM orkindinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orkindkbninfo SELECT * FROM orkindkbninfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "ormealmenuinfo SELECT * FROM ormealmenuinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "ormenufoodinfo SELECT * FROM ormenufoodinfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "ornumdendata SELECT * FROM ornumdendata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "ornumdeninfo SELECT * FROM ornumdeninfo_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orsettings SELECT * FROM orsettings_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "orshiremst SELECT * FROM orshiremst_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "outputcsvmaster SELECT * FROM outputcsvmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prbalanceselectdata SELECT * FROM prbalanceselectdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prbalancetargetdata SELECT * FROM prbalancetargetdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prdoctormaster SELECT * FROM prdoctormaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prfacilitymaster SELECT * FROM prfacilitymaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prfoodhabitanswernodata SELECT * FROM prfoodhabitanswernodata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prfoodshortagemaster SELECT * FROM prfoodshortagemaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prguidancecommentselectdata SELECT * FROM prguidancecommentselectdata_def";
            rets.Add(sqlStr);
            // prhistorydata_def must supply 82 positions.
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prhistorydata SELECT * FROM prhistorydata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prhospitalroommaster SELECT * FROM prhospitalroommaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prinspectiondatedata SELECT * FROM prinspectiondatedata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prinspectionstatisticsdata SELECT * FROM prinspectionstatisticsdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prinspectionstatisticsdetaildata SELECT * FROM prinspectionstatisticsdetaildata_def";
            rets.Add(sqlStr);
            // The widest copy: all 208 positions must match prlaboratorydata_def.
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prlaboratorydata SELECT * FROM prlaboratorydata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prloadaveragemaster SELECT * FROM prloadaveragemaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prnotfooddata SELECT * FROM prnotfooddata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prnutritionistmaster SELECT * FROM prnutritionistmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "proccupationmaster SELECT * FROM proccupationmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prpasswdtable SELECT * FROM prpasswdtable_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prpersonalinfodata SELECT * FROM prpersonalinfodata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prpromisemealdata SELECT * FROM prpromisemealdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prtagetdata SELECT * FROM prtagetdata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prwardmaster SELECT * FROM prwardmaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "standardunit SELECT * FROM standardunit_def";
            rets.Add(sqlStr);
            // The fill order differs from the CREATE order: timezonemaster and vermnt come here
            // before weekmenudata and the two nameconvet tables. All tables exist before the first
            // INSERT and none references another, so the order of the fills does not matter.
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "timezonemaster SELECT * FROM timezonemaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "vermnt SELECT * FROM vermnt_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "weekmenudata SELECT * FROM weekmenudata_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "weekmenumaster SELECT * FROM weekmenumaster_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prhistrynameconvet SELECT * FROM prhistrynameconvet_def";
            rets.Add(sqlStr);
            sqlStr = "INSERT INTO " + SetSchema(OrgCode) + "prinfonameconvet SELECT * FROM prinfonameconvet_def";
            rets.Add(sqlStr);


            // グループコード修正
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "balancetargetdata";
            // The stamping UPDATEs must follow the fills. An UPDATE without WHERE rewrites only
            // the rows present when it runs, so run before the INSERTs it would change nothing.
            // Example: with groupcode "abc", every copied row of balancetargetdata ends with
            // groupcode 'abc', whatever code the template row carried. Tables that have no
            // groupcode column, such as allergymaster or standardunit, are left out of this list.
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            // The number of rows changed is discarded. A table with zero copied rows is stamped
            // without error.
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "basic";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "controlbalancedata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "controlbalanceflaildata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "controlpersonalid";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            // The trailing spaces inside the table name string are outside any identifier and have
            // no effect.
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "eiyouchange   ";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "eiyoudelete   ";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "eiyoulistchange";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "flailtargetdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "foodguidedata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "foodkbndata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "foodkbngroupmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "foodkbnmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "foodkbnmokuhyo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);


            // Order within this phase does not matter. Each UPDATE touches only its own table, and
            // no table declares a foreign key to another.
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "onedaymenudata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "oneitemmenudata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "oneitemmenumaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "oneitemmenumaterialmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "onemealmenudata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "onemealmenumaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            // orbasicinfo gets the same group code as every other stamped table. Its bigint userid
            // column is not touched by this step.
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orbasicinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "ordaymenuinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "ordaynumden";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orfoodbasicinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orfoodhatuinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orfoodshirehistory";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orfoodshireinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "oritemmenuinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orkindinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orkindkbninfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "ormealmenuinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "ormenufoodinfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "ornumdendata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "ornumdeninfo";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orsettings";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "orshiremst";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            // outputcsvmaster allows a null groupcode, and this UPDATE has no WHERE, so rows that
            // arrived with a null code also end up with the new code.
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "outputcsvmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prbalanceselectdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prbalancetargetdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prdoctormaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prfacilitymaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prfoodhabitanswernodata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
           
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prguidancecommentselectdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prhistorydata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prhospitalroommaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prinspectiondatedata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prinspectionstatisticsdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prinspectionstatisticsdetaildata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);

            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prnotfooddata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prnutritionistmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "proccupationmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prpasswdtable";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prpromisemealdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prtagetdata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prwardmaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "weekmenudata";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "weekmenumaster";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            // prhistrynameconvet and prinfonameconvet are the last two stamped tables. Their NOT
            // NULL id values come unchanged from the templates.
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prhistrynameconvet";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);
            sqlStr = "UPDATE " + SetSchema(OrgCode) + "prinfonameconvet";
            sqlStr += "	SET groupcode = '" + groupcode + "'";
            rets.Add(sqlStr);

            // 権限設定
            sqlStr = "GRANT ALL ON ALL TABLES IN SCHEMA " + OrgCode + " TO " + OrgCode;
            // The grants must come after the tables exist. ALL TABLES, SEQUENCES and FUNCTIONS IN
            // SCHEMA covers only objects present when the GRANT runs, so a table created after
            // this point would give the new role no rights. OrgCode serves both as the schema and
            // as the role name. That holds because Insert passes the same id for both, and
            // SetSchema created a role with that name.
            rets.Add(sqlStr);
            // These grants are the last statements in the list, so any earlier failure leaves the
            // new role without rights on its own tables.
            sqlStr = "GRANT ALL ON ALL SEQUENCES IN SCHEMA " + OrgCode + " TO " + OrgCode;
            rets.Add(sqlStr);
            sqlStr = "GRANT ALL ON ALL FUNCTIONS IN SCHEMA " + OrgCode + " TO " + OrgCode;
            rets.Add(sqlStr);
            // OrgCode appears twice without quotes, so with OrgCode "AbC" the text grants on
            // schema abc to role abc, matching the folded names SetSchema created.
            sqlStr = "GRANT USAGE ON SCHEMA " + OrgCode + " TO " + OrgCode;
            // USAGE lets the role look up objects in the schema at all. The schema belongs to
            // whichever role ran CREATE SCHEMA in SetSchema, so without this grant the table
            // rights above could not be reached through the schema.
            rets.Add(sqlStr);

            // Created only after all statement texts are built, so nothing reaches the database
            // until the whole list exists.
            V90EiyouPosGreService pg = new V90EiyouPosGreService();
            //DBﾃｰﾌﾞﾙ作成
            foreach (string sqls in rets)
            {
                // One try per statement, so the catch below knows exactly which text failed.
                try
                {
                    // The row counts returned for the INSERT and UPDATE statements are discarded.
                    // Only success or an exception matters here.
                    pg.GetCommand(sqls).ExecuteNonQuery();
                    // Counts the statements that ran before the loop finished or stopped.
                    cnt++;
                }
                catch
                {
                    // The text of the first failing statement goes back to the caller, and nothing
                    // after it runs. Tables created or rows copied before the failure are left as
                    // they are by this method. A repeat call for the same OrgCode therefore stops
                    // at the first CREATE TABLE, since that table already exists.
                    return sqls;
                }
            }

            // An empty string means every statement ran.
            return "";
        }

        /// <summary>
        /// 必要データ入力
        /// </summary>
        /// <param name="groupcode"></param>
        /// <param name="usercode"></param>
        /// <returns></returns>
        private string SetUser(string groupcode, string usercode)
        {
            // This service object is separate from the ones used by Insert, SetSchema and
            // CreateTbl.
            V90EiyouPosGreService pg = new V90EiyouPosGreService();

            // Starts empty and is replaced by the first INSERT text before anything runs.
            string sqlStr = "";

            // groupcode fills both the groupcode and orgcode columns. The values sit inside quoted
            // literals with no quote doubling. When called from Insert, both arguments are the
            // validated id, whose pattern allows no quote character. GetSqlInsertAdd must expand
            // to exactly two value expressions, for adddate and updatedate, to match the column
            // list.
            sqlStr = "INSERT INTO olorgmaster(groupcode, orgcode, dbset,  adddate, updatedate) VALUES('" + groupcode + "', '" + groupcode + "', true, " + EiyouDBService.GetSqlInsertAdd() + ")";
            // sqlStr is reassigned before each execution, so on failure it holds the statement
            // that failed.
            try
            {
                // If this first insert throws, sqlStr still holds the olorgmaster statement, so
                // that is the text returned.
                pg.GetCommand(sqlStr).ExecuteNonQuery();

                // immediateflg 1 and dbset true are written as fixed values for every new group.
                // usercode goes into userid.
                sqlStr = "INSERT INTO olgroupmaster(groupcode, userid,immediateflg, dbset,  adddate, updatedate)  VALUES('" + groupcode + "', '" + usercode + "', 1, true, " + EiyouDBService.GetSqlInsertAdd() + ")";
                // Reached only after the olorgmaster row went in. usercode sits inside quotes just
                // like groupcode, so keeping it free of quotes again depends on Insert's pattern
                // check.
                pg.GetCommand(sqlStr).ExecuteNonQuery();

                // The lastname column also takes the user code.
                sqlStr = "INSERT INTO olcustomerinfo(userid,lastname, adddate, updatedate)  VALUES('" + usercode + "', '" + usercode + "'," + EiyouDBService.GetSqlInsertAdd() + ")";
                // Third and last insert. When it succeeds, all three registration rows exist and
                // the method falls through to the empty-string result.
                pg.GetCommand(sqlStr).ExecuteNonQuery();
            }
            catch
            {
                // The text of the first failing insert is returned. Inserts that already succeeded
                // stay in place as far as this method goes. The order is organisation, then group,
                // then customer.
                return sqlStr;
            }

            // An empty string means all three rows were inserted.
            return "";
        }

    }
}
