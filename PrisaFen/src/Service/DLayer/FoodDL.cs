/*
 * Provisions a trial account in PostgreSQL. Insert updates the matching tempuser row and, if one
 * matched, passes the same id to SetSchema, CreateTbl and SetUser in that order. SetSchema creates
 * a login role and a schema; CreateTbl fills that schema with tables whose rows are copied from
 * the unqualified *_def tables; SetUser writes the organisation, group and customer rows. The
 * order matters because CreateTbl writes into the schema and grants to the role that SetSchema
 * made. Each step runs its statements one at a time and stops at the first one that throws, and no
 * step undoes what an earlier step has already done.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using PrisaFen.Service.Classes;
using Npgsql;

namespace PrisaFen.Service.DLayer
{
    /// <summary>
    /// This class sets up a trial account's database objects and registration rows. It implements
    /// IDisposable only to release the Component field.
    /// </summary>
    class FoodDL : IDisposable
    {
        //IDispose実装用
        private System.ComponentModel.Component component =
            new System.ComponentModel.Component();

        #region 体験版使用開始
        /// <summary>
        /// This marks the tempuser row as registered, then creates the role and schema, copies the
        /// master tables and registers the administrator. userid serves as group id, schema name
        /// and role name; the role gets a random password. The method returns the number of tempuser
        /// rows updated, or -1 after showing an error if anything throws.
        /// </summary>
        public int Insert( string userid, string maile, string ver)
        {
            //コマンド
            NpgsqlCommand cmd = null;

            //サービス
            EiyouPosGreService service = new EiyouPosGreService();

            // The UPDATE text is built in pieces. groupid, mail and userid are bound as Npgsql
            // parameters further down, while status and newdate are written straight into the SQL
            // text, so those two need no parameter.
            string myquery = "";
            // Starts empty and takes the value of userid once the length check has passed, so the
            // schema name, the role name and the groupcode later stamped into the product tables
            // all come from this one value.
            string group = "";

            // Ids longer than 10 characters are refused before any database work; the groupcode
            // columns that CreateTbl later stamps with this id are varchar(10). For example, a
            // 10-character id goes on and an 11-character one returns -1 here. A null userid
            // passes this check, reaches the UPDATE as an empty string and, if that matches a row,
            // makes CreateTbl throw later.
            if (userid != null && userid.Length > 10)
            {
                // This -1 is the same value the catch block returns. A caller can tell the two
                // apart only because the error message is shown on the exception path and not
                // here.
                return -1;
            }

            // The user id doubles as the group id, so it also becomes the schema and role name
            // below.
            group = userid;

            //ユーザ情報をUpdate
            myquery = "UPDATE tempuser SET ";

            // The three @ placeholders in this statement are filled inside the try block below;
            // until then the text holds no user-supplied values.
            myquery += " groupid = @groupid";
            // A null maile is stored as an empty string, not as SQL NULL, because the parameter
            // below substitutes "" for null.
            myquery += ", mail = @mail";
            //状態は 本登録させるため、１
            myquery += ", status = 1";
            //最終時刻
            myquery += ", newdate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";

            // The newdate literal above is local time. In the format string, "/" is replaced by
            // the current culture's date separator, so the stored text follows the machine's
            // culture. HH gives a 24-hour clock.
            myquery += " WHERE userid = @userid";
            // Everything that talks to the database sits inside this try. Any exception that
            // escapes the UPDATE, the random generator or the three provisioning calls therefore
            // ends in the message box and a return of -1.
            try
            {
                //コマンドに、クエリを設定
                cmd = service.GetCommand(myquery);
                // A null argument is sent as an empty string.
                cmd.Parameters.AddWithValue("@groupid", group ?? "");
                // The mail value travels as a parameter, so quotes or other special characters in
                // it need no escaping in the SQL text.
                cmd.Parameters.AddWithValue("@mail", maile ?? "");
                // The WHERE clause compares against this value. With a null userid it matches only
                // rows whose userid is the empty string, not rows where userid is NULL.
                cmd.Parameters.AddWithValue("@userid", userid ?? "");
                // IntEff is 0 when no tempuser row has this userid, and nothing is provisioned
                // then.
                int IntEff = cmd.ExecuteNonQuery();
                // Any count below 1 is handed back unchanged. An unknown userid therefore gives
                // the caller 0, which differs from the -1 that the length check and the error path
                // produce, and no role, schema or table is created.
                if (IntEff < 1)
                {
                    return IntEff;
                }

                //スキーマ作成
                // The login role gets a random password, not its guessable name: no start connects
                // as this role (the products and the launcher use App.config's DbUser).
                byte[] pas = new byte[24];
                // RandomNumberGenerator fills all 24 bytes with cryptographic randomness and is
                // disposed by the using statement. Because 24 is a multiple of 3, the Base64 text
                // is exactly 32 characters with no '=' padding, made only of letters, digits, '+'
                // and '/'. It holds no single quote, so the quote doubling in SetSchema leaves it
                // unchanged.
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(pas);
                // SetSchema receives the literal AiAccess, group as the schema name, userid as the
                // role name and the 32-character password. CreateTbl runs next whatever SetSchema
                // returns. CreateTbl also gets group as its groupcode, so the groupcode written
                // into the product tables equals the schema name.
                SetSchema("AiAccess", group, userid, Convert.ToBase64String(pas));
                //データベースを複製作成
                CreateTbl(group, group, ver);

                //ユーザ登録
                SetUser(group, userid);
                // SetSchema, CreateTbl and SetUser report failure through return values rather
                // than exceptions. This count therefore reflects only the UPDATE, whichever of
                // them failed.
                return IntEff;
            }
            catch (Exception ex)
            {
                // Exceptions from any step land here, including the one CreateTbl raises when
                // userid is null.
                NinsyouService.MessgShow("体験版設定に失敗しました。\n" + ex.Message, "エラー", false);
                // The finally block below still runs on this path and disposes the UPDATE command
                // before the -1 reaches the caller.
                return -1;
            }
            finally
            {
                //クローズ
                if (cmd != null)
                {
                    // Disposing here releases the UPDATE command whether the method returned
                    // early, finished normally or went through the catch block.
                    cmd.Dispose();
                }
            }

        }
        #endregion


        #region スキーマ作成
        /// <summary>
        /// Builds an ordered list of role and schema statements and then runs them one by one. The
        /// role must exist before it can be granted to AiAccess or given a search_path, and the
        /// schema must exist before any grant names it, so the list order matters. user and schema
        /// are quoted separately, but Insert passes the same value for both. That is why the later
        /// grants, which name qSchema as grantee, reach the newly created role.
        /// </summary>
        public bool SetSchema(string alluser, string schema, string user, string pas)
        {
            EiyouPosGreService service = new EiyouPosGreService();

            bool boo = false;

            // Statements are collected first and executed afterwards, so their order in this list
            // is the order in which they reach the database.
            List<string> myquery = new List<string>();

            // Role and schema names are quoted through QuoteIdent. "AiAccess" below is written as
            // a fixed quoted identifier instead, because QuoteIdent would lowercase it into a
            // different role name.
            string qUser = QuoteIdent(user);
            // With Insert's arguments, qSchema and qUser are the same quoted text. For example,
            // userid Trial01 gives "trial01" for both, so the role, the schema and the first
            // search_path entry share one name.
            string qSchema = QuoteIdent(schema);

            //ユーザ作成
            myquery.Add("CREATE ROLE " + qUser + " WITH LOGIN PASSWORD '" + (pas ?? "").Replace("'", "''") + "'");
            //全体管理ユーザの権限付与
            myquery.Add("GRANT " + qUser + " TO \"AiAccess\"");
            //スキーマを作成
            myquery.Add("CREATE SCHEMA " + qSchema);
            //ユースザのタメに、publicとスキーマのサーチパス
            myquery.Add("ALTER USER " + qUser + " SET search_path TO " + qSchema + ",public");
            //publicスキーマの権限 付与
            myquery.Add("GRANT ALL ON ALL TABLES IN SCHEMA public TO " + qSchema );
            // Together with the tables grant just above, these public-schema grants name qSchema
            // as grantee, which works only because a role with that name was created earlier in
            // the list. A GRANT ... ON ALL TABLES, SEQUENCES or FUNCTIONS IN SCHEMA covers only
            // the objects present when it runs; objects added to public afterwards are not
            // included.
            myquery.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO " + qSchema );
            myquery.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA public TO " + qSchema );
            //全体ユーザ用 権限用
            myquery.Add("GRANT ALL ON ALL TABLES IN SCHEMA " + qSchema + " TO \"AiAccess\"");
            // These also reach only the objects already in the schema when they run. The schema
            // was created a few statements earlier in this list, and its tables arrive later from
            // CreateTbl.
            myquery.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA " + qSchema + " TO \"AiAccess\"");
            myquery.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA " + qSchema + " TO \"AiAccess\"");


            //クエリ実行
            foreach (string qr in myquery)
            {
                // Statements run one at a time in list order. The first one that throws ends the
                // method with false, and the statements after it never run.
                try
                {
                    // Each statement gets its own command from the service and runs on its own.
                    // Later statements depend on earlier ones having succeeded; for example, the
                    // GRANT to AiAccess needs the role made by CREATE ROLE.
                    service.GetCommand(qr).ExecuteNonQuery();
                }
                catch
                {
                    // The exception is swallowed without a message, and the caller sees only
                    // false. For example, if the role already exists, CREATE ROLE throws and
                    // nothing after it runs, CREATE SCHEMA included.
                    return false;
                }
            }
            return boo;
        }
        #endregion



        //スキーマ部分を取得
        public static string SetSchema(string OrgCode)
        {
            // This builds the prefix placed before each table name. For example, OrgCode Shop1
            // gives ` "shop1".` An empty OrgCode gives no prefix, so table names resolve through
            // search_path.
            string strSchema = "";

            //共通以外
            if ( OrgCode.Length > 0)
            {
                // This is reached only for a non-empty OrgCode; a null OrgCode has already thrown
                // a NullReferenceException at the Length check. The leading space and the trailing
                // dot let callers write "CREATE TABLE " + prefix + table name directly. With
                // Trial01 that gives CREATE TABLE  "trial01".photomaster, where the doubled space
                // is only whitespace.
                strSchema = " " + QuoteIdent(OrgCode) + ".";
            }
            // An empty OrgCode returns "", so every CreateTbl statement names the bare table.
            // Those names then resolve through the connection's search_path, in the same way as
            // the _def source tables, which never carry a prefix.
            return strSchema;
        }

        //識別子を引用符で囲む(未引用時と同様に英大文字は小文字化)
        private static string QuoteIdent(string name)
        {
            // For example, Shop"1 becomes "shop""1": embedded double quotes are doubled and the
            // whole name is wrapped in double quotes. A null name is treated as empty.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
            // The name is scanned one char at a time. Chars outside A–Z other than the double
            // quote are copied unchanged; for example, Ä stays Ä. An empty or null name produces
            // just the two quote marks, which PostgreSQL rejects as a zero-length identifier, so
            // any statement built from it fails.
            foreach (char c in name ?? "")
            {
                // Only ASCII A–Z are folded, because 'A' (65) + 32 gives 'a' (97). Table and
                // column names in CreateTbl are unquoted, and PostgreSQL folds unquoted names to
                // lowercase. Folding the quoted role and schema names the same way keeps one name
                // whether a later statement writes it quoted or unquoted.
                if (c >= 'A' && c <= 'Z') sb.Append((char)(c + 32));
                else if (c == '"') sb.Append("\"\"");
                else sb.Append(c);
            }
            // The closing quote completes the identifier. For example, Trial01 gives "trial01",
            // and a"b gives "a""b".
            return sb.Append('"').ToString();
        }



        #region データベース複製作成
        /// <summary>
        /// This creates the tables in the OrgCode schema, adds their keys, copies the _def rows,
        /// stamps groupcode and grants the role named by OrgCode. It returns "" when every
        /// statement ran, or else the SQL text of the first statement that threw.
        /// </summary>
        public string CreateTbl(string OrgCode, string groupcode, string ver)
        {

            //クエリ
            string myquery = "";

            //クエリリスト
            List<string> myquerys = new List<string>();


            #region テーブル作成

            //アレルギー事業者マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "allergymaster (";
            // Each CREATE TABLE is built by appending column fragments. Every fragment but the
            // last ends with a comma, and the last one closes the parenthesis. COLLATE
            // pg_catalog.default gives a text column the database's default collation. Key columns
            // are only declared NOT NULL here; their primary keys are added later, in the key
            // section.
            myquery += "allergycategory varchar(10) COLLATE pg_catalog.default NOT NULL,";
            myquery += "allergykbn int8,";
            myquery += "allergyname varchar(50) COLLATE pg_catalog.default,";
            // shortname is varchar(6), the narrowest text column in this table. A longer value in
            // allergymaster_def makes the later copy fail, and CreateTbl stops there.
            myquery += "shortname varchar(6) COLLATE pg_catalog.default,";
            myquery += "dispingredient varchar(50) COLLATE pg_catalog.default,";
            myquery += "dispadditive varchar(50) COLLATE pg_catalog.default,";
            myquery += "sort int8,";
            myquery += "defdispingredient varchar(50) COLLATE pg_catalog.default,";
            myquery += "defdispadditive varchar(50) COLLATE pg_catalog.default,";
            // Most tables in this method end with these four audit columns. A few add columns
            // after them, which matters for the positional copy from the _def tables. timestamp(6)
            // keeps fractional seconds down to microseconds.
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //事業者マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "companymaster (";
            // companyid is the only key column of companymaster. Its primary key is added in the
            // key section, after every table has been created.
            myquery += "companyid int8 NOT NULL,";
            myquery += "companycode varchar(10) COLLATE pg_catalog.default,";
            myquery += "companyname varchar(100) COLLATE pg_catalog.default,";
            myquery += "companykana varchar(100) COLLATE pg_catalog.default,";
            myquery += "postno varchar(100) COLLATE pg_catalog.default,";
            // address1 allows only 20 characters, while address2 allows 255. A longer address1 in
            // companymaster_def makes the copy fail.
            myquery += "address1 varchar(20) COLLATE pg_catalog.default,";
            myquery += "address2 varchar(255) COLLATE pg_catalog.default,";
            myquery += "isseller bool,";
            myquery += "isprocessor bool,";
            myquery += "isimporter bool,";
            myquery += "ismanufacturer bool,";
            myquery += "manufacturerno varchar(10) COLLATE pg_catalog.default,";
            myquery += "remarks varchar(255) COLLATE pg_catalog.default,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //食品添加物アレルギーマスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodAdditiveallergy (";
            // The table name above is written foodAdditiveallergy but is unquoted, so PostgreSQL
            // stores it as foodadditiveallergy. The key statement and the INSERT, which spell it
            // in different cases, therefore reach the same table.
            myquery += "foodid int8 NOT NULL,";
            myquery += "allergycategory varchar(10) COLLATE pg_catalog.default NOT NULL,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //食品添加物アミノ表
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivechartamino (";
            // The additive amino table has the same columns, in the same order, as
            // foodingredientchartamino. Unlike the car, fatty and tomato tables, neither amino
            // table depends on ver.
            myquery += "foodid int8 NOT NULL,";
            // foodnumber is varchar(10) in every food chart and master table, but varchar(100) in
            // productdetail. A longer food number fits there but not here.
            myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
            myquery += "protein float8,";
            myquery += "isoleucine float8,";
            myquery += "leucine float8,";
            myquery += "lysine float8,";
            myquery += "methionine float8,";
            myquery += "cysteine float8,";
            myquery += "sulfuraminoacidtotal float8,";
            myquery += "phenylalanine float8,";
            myquery += "thyrosin float8,";
            myquery += "aromaticaminoacidtotal float8,";
            myquery += "threonine float8,";
            myquery += "triptophan float8,";
            myquery += "valine float8,";
            myquery += "histidine float8,";
            myquery += "arginine float8,";
            myquery += "alanine float8,";
            myquery += "asparticacid float8,";
            myquery += "glutamicacid float8,";
            myquery += "glycine float8,";
            myquery += "proline float8,";
            myquery += "ceric float8,";
            myquery += "moisture float8,";
            myquery += "aminoacidprotein float8,";
            myquery += "aminoacidtotal float8,";
            myquery += "ammonia float8,";
            myquery += "surplusammonia float8,";
            myquery += "hydroxyproline float8,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);

            // ver selects one of two column layouts for the chart tables. If ver is neither "1"
            // nor "2", none of the car or fatty tables and no additive tomato table are created.
            // The first ALTER TABLE that names a missing table then fails, and CreateTbl returns
            // at that point.
            if (ver == "1")
            {
                //食品添加表炭水化物表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivechartcar (";
                // This is the ver "1" carbohydrate layout, with oatotal as the last data column
                // before the audit columns. The ingredient carbohydrate table for ver "1" repeats
                // this list exactly, so both _def tables for ver "1" must follow it.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "water float8,";
                myquery += "choavlm float8,";
                myquery += "starch float8,";
                myquery += "glus float8,";
                myquery += "frus float8,";
                myquery += "gals float8,";
                myquery += "sucs float8,";
                myquery += "mals float8,";
                myquery += "lacs float8,";
                myquery += "tres float8,";
                myquery += "choavltotal float8,";
                myquery += "sortl float8,";
                myquery += "mantl float8,";
                myquery += "forac float8,";
                myquery += "aceac float8,";
                myquery += "glyclac float8,";
                myquery += "lacac float8,";
                myquery += "glucac float8,";
                myquery += "oxalac float8,";
                myquery += "malonicac float8,";
                myquery += "sucac float8,";
                myquery += "fumac float8,";
                myquery += "malac float8,";
                myquery += "tarac float8,";
                myquery += "gluakac float8,";
                myquery += "citac float8,";
                myquery += "salac float8,";
                myquery += "pchouac float8,";
                myquery += "caffac float8,";
                myquery += "ferac float8,";
                myquery += "chlrac float8,";
                myquery += "quinac float8,";
                myquery += "orotic float8,";
                myquery += "oatotal float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }
            else if (ver == "2")
            {
                //食品添加表炭水化物表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivechartcar (";
                // The ver "2" layout starts with the same columns as ver "1" and adds eight more
                // after oatotal, from pirogurutamin to DietaryFiberGross, before the audit
                // columns. A ver "2" foodadditivechartcar_def therefore needs those eight columns
                // in that position for the SELECT * copy to line up. A _def table with more
                // columns than this one makes the INSERT fail.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "water float8,";
                myquery += "choavlm float8,";
                myquery += "starch float8,";
                myquery += "glus float8,";
                myquery += "frus float8,";
                myquery += "gals float8,";
                myquery += "sucs float8,";
                myquery += "mals float8,";
                myquery += "lacs float8,";
                myquery += "tres float8,";
                myquery += "choavltotal float8,";
                myquery += "sortl float8,";
                myquery += "mantl float8,";
                myquery += "forac float8,";
                myquery += "aceac float8,";
                myquery += "glyclac float8,";
                myquery += "lacac float8,";
                myquery += "glucac float8,";
                myquery += "oxalac float8,";
                myquery += "malonicac float8,";
                myquery += "sucac float8,";
                myquery += "fumac float8,";
                myquery += "malac float8,";
                myquery += "tarac float8,";
                myquery += "gluakac float8,";
                myquery += "citac float8,";
                myquery += "salac float8,";
                myquery += "pchouac float8,";
                myquery += "caffac float8,";
                myquery += "ferac float8,";
                myquery += "chlrac float8,";
                myquery += "quinac float8,";
                myquery += "orotic float8,";
                myquery += "oatotal float8,";
                myquery += "pirogurutamin float8,";
                myquery += "puropion float8,";
                myquery += "suiyousei float8,";
                // These unquoted mixed-case column names fold to lowercase. For example,
                // DietaryFiberInsolubility becomes dietaryfiberinsolubility.
                myquery += "DietaryFiberInsolubility float8,";
                myquery += "HighDietaryFiberWaterSolubility float8,";
                myquery += "LowDietaryFiberWaterSolubility float8,";
                myquery += "nansyoukasei float8,";
                // DietaryFiberGross folds to dietaryfibergross, the same name that the tomato
                // tables give their own fibre column. The two are separate columns in separate
                // tables.
                myquery += "DietaryFiberGross float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }

            if (ver == "1")
            {
                //食品添加物文脂肪酸
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivechartfatty (";
                // This is the ver "1" fatty acid layout, ending with unidentifiedfatty before the
                // audit columns. The ingredient fatty table for ver "1" uses exactly the same
                // list.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "butyricacid float8,";
                myquery += "hexanoicacid float8,";
                myquery += "octanoicacid float8,";
                myquery += "decanoicacid float8,";
                myquery += "decenoicacid float8,";
                myquery += "lauricacid float8,";
                myquery += "myristicacid float8,";
                myquery += "myristoleicacid float8,";
                myquery += "pentadecanoicacid float8,";
                myquery += "o15_0ant float8,";
                myquery += "pentadecenoicacid float8,";
                myquery += "palmiticacid float8,";
                myquery += "o16_0iso float8,";
                myquery += "palmetoleicacid float8,";
                myquery += "hexadecatrienoicacid float8,";
                myquery += "heptadecanoicacid float8,";
                myquery += "o17_0ant float8,";
                myquery += "heptadecenoicacid float8,";
                myquery += "stearicacid float8,";
                myquery += "oleicacid float8,";
                myquery += "linoleicacid float8,";
                myquery += "linolenicacid float8,";
                myquery += "gammalinolenicacid float8,";
                myquery += "octadecatetraenoicacid float8,";
                myquery += "arachicacid float8,";
                myquery += "icosenoicacid float8,";
                myquery += "icosadienoicacid float8,";
                myquery += "icosatrienoicacid float8,";
                myquery += "icosatrienoicacidn3 float8,";
                myquery += "icosatetraenoicacid float8,";
                myquery += "arachidonicacid float8,";
                myquery += "icosapentaenoicacid float8,";
                myquery += "behenicacid float8,";
                myquery += "docosenoicacid float8,";
                myquery += "docosadienoicacid float8,";
                myquery += "docosapentaenoicacidn3 float8,";
                myquery += "docosapentaenoicacidn6 float8,";
                myquery += "docosahexaenoicacid float8,";
                myquery += "lignocericacid float8,";
                myquery += "tetracosenoicacid float8,";
                myquery += "heptanoicacid float8,";
                myquery += "tridecanoicacid float8,";
                myquery += "hexadecadienoicacid float8,";
                myquery += "hexadecatetraenoicacid float8,";
                myquery += "henicosapentaenoicacidn3 float8,";
                myquery += "docosatetraenoicacid float8,";
                myquery += "n3polyvalent float8,";
                myquery += "n6polyvalent float8,";
                myquery += "triacylglycerol float8,";
                // f18d1total is the one int8 column among the acid columns, which are otherwise
                // float8. The value copied into this position from the _def table must therefore
                // be assignable to an integer.
                myquery += "f18d1total int8,";
                myquery += "sysvaccenicacid float8,";
                myquery += "octadecatrienoate float8,";
                myquery += "heputadekajien float8,";
                myquery += "octadecadienoic float8,";
                myquery += "unidentifiedfatty float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }
            else if (ver == "2")
            {
                //食品添加物文脂肪酸
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivechartfatty (";
                // Up to unidentifiedfatty, this ver "2" list matches the ver "1" layout column for
                // column.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "butyricacid float8,";
                myquery += "hexanoicacid float8,";
                myquery += "octanoicacid float8,";
                myquery += "decanoicacid float8,";
                myquery += "decenoicacid float8,";
                myquery += "lauricacid float8,";
                myquery += "myristicacid float8,";
                myquery += "myristoleicacid float8,";
                myquery += "pentadecanoicacid float8,";
                myquery += "o15_0ant float8,";
                myquery += "pentadecenoicacid float8,";
                myquery += "palmiticacid float8,";
                myquery += "o16_0iso float8,";
                myquery += "palmetoleicacid float8,";
                myquery += "hexadecatrienoicacid float8,";
                myquery += "heptadecanoicacid float8,";
                myquery += "o17_0ant float8,";
                myquery += "heptadecenoicacid float8,";
                myquery += "stearicacid float8,";
                myquery += "oleicacid float8,";
                myquery += "linoleicacid float8,";
                myquery += "linolenicacid float8,";
                myquery += "gammalinolenicacid float8,";
                myquery += "octadecatetraenoicacid float8,";
                myquery += "arachicacid float8,";
                myquery += "icosenoicacid float8,";
                myquery += "icosadienoicacid float8,";
                myquery += "icosatrienoicacid float8,";
                myquery += "icosatrienoicacidn3 float8,";
                myquery += "icosatetraenoicacid float8,";
                myquery += "arachidonicacid float8,";
                myquery += "icosapentaenoicacid float8,";
                myquery += "behenicacid float8,";
                myquery += "docosenoicacid float8,";
                myquery += "docosadienoicacid float8,";
                myquery += "docosapentaenoicacidn3 float8,";
                myquery += "docosapentaenoicacidn6 float8,";
                myquery += "docosahexaenoicacid float8,";
                myquery += "lignocericacid float8,";
                myquery += "tetracosenoicacid float8,";
                myquery += "heptanoicacid float8,";
                myquery += "tridecanoicacid float8,";
                myquery += "hexadecadienoicacid float8,";
                myquery += "hexadecatetraenoicacid float8,";
                myquery += "henicosapentaenoicacidn3 float8,";
                myquery += "docosatetraenoicacid float8,";
                myquery += "n3polyvalent float8,";
                myquery += "n6polyvalent float8,";
                myquery += "triacylglycerol float8,";
                myquery += "f18d1total int8,";
                myquery += "sysvaccenicacid float8,";
                myquery += "octadecatrienoate float8,";
                myquery += "heputadekajien float8,";
                myquery += "octadecadienoic float8,";
                myquery += "unidentifiedfatty float8,";
                // These four totals, new in ver "2", come after unidentifiedfatty and before the
                // audit columns. Being unquoted, they are stored with lowercase names such as
                // fattytotal and fattyacidsaturation.
                myquery += "FattyTotal float8,";
                myquery += "FattyAcidSaturation float8,";
                myquery += "FattyAcidMonobalency float8,";
                myquery += "FattyAcidPolyvalence float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }


            if (ver == "1")
            {
                //食品添加物トマト表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivecharttomato (";
                // This is the ver "1" tomato layout. Its four fibre columns, dietaryfibergross
                // first, sit between cholestrol and saltsuitablequantity, and weightchange is the
                // last data column before the audit columns.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "calorie float8,";
                myquery += "caloriekj float8,";
                myquery += "moisture float8,";
                myquery += "protein float8,";
                myquery += "fat float8,";
                myquery += "carbohydrate float8,";
                myquery += "ash float8,";
                myquery += "sodium float8,";
                myquery += "potassium float8,";
                myquery += "calcium float8,";
                myquery += "magnesium float8,";
                myquery += "phosphorus float8,";
                myquery += "iron float8,";
                myquery += "zinc float8,";
                myquery += "copper float8,";
                myquery += "retinol float8,";
                myquery += "carotin float8,";
                myquery += "retinolequivalance float8,";
                myquery += "vitamind float8,";
                myquery += "vitamink float8,";
                myquery += "vitaminb1 float8,";
                myquery += "vitaminb2 float8,";
                myquery += "niacin float8,";
                myquery += "niacinequivalent float8,";
                myquery += "vitaminb6 float8,";
                myquery += "vitaminb12 float8,";
                myquery += "folicacid float8,";
                myquery += "pantothenicacid float8,";
                myquery += "vitaminc float8,";
                // These three fatty acid columns use their plain names here. The ver "2" tomato
                // layout gives the last two a zz prefix in the same positions.
                myquery += "fattyacidsaturation float8,";
                myquery += "fattyacidmonobalency float8,";
                myquery += "fattyacidpolyvalence float8,";
                myquery += "cholestrol float8,";
                myquery += "dietaryfibergross float8,";
                myquery += "highdietaryfiberwatersolubility float8,";
                myquery += "lowdietaryfiberwatersolubility float8,";
                myquery += "dietaryfiberinsolubility float8,";
                myquery += "saltsuitablequantity float8,";
                myquery += "manganese float8,";
                myquery += "greenandyellowvegetableflag int8,";
                myquery += "flag1 int8,";
                myquery += "flag2 int8,";
                myquery += "flag3 int8,";
                myquery += "flag4 int8,";
                myquery += "flag5 int8,";
                myquery += "comment1 text COLLATE pg_catalog.default,";
                myquery += "comment2 text COLLATE pg_catalog.default,";
                myquery += "carotinalpha float8,";
                // carotinbeta, criptokisantin and betacarotinequivalence are int8 in both tomato
                // layouts, while carotin, carotinalpha and the vitamin columns are float8. Copied
                // values for these three must be assignable to an integer.
                myquery += "carotinbeta int8,";
                myquery += "criptokisantin int8,";
                myquery += "betacarotinequivalence int8,";
                myquery += "tocopherolalpha float8,";
                myquery += "tocopherolbeta float8,";
                myquery += "tocopherolgamma float8,";
                myquery += "tocopheroldelta float8,";
                myquery += "aminoacidprotein float8,";
                myquery += "triacylglycerol float8,";
                myquery += "iodine float8,";
                myquery += "selenium float8,";
                myquery += "chromium float8,";
                myquery += "moriputen float8,";
                myquery += "piochin float8,";
                myquery += "choavlm float8,";
                myquery += "alc float8,";
                myquery += "nitra float8,";
                myquery += "thebrn float8,";
                myquery += "caffn float8,";
                myquery += "tan float8,";
                myquery += "polyphent float8,";
                myquery += "aceac float8,";
                myquery += "cookingoil float8,";
                myquery += "oa float8,";
                myquery += "weightchange float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }
            else if (ver == "2")
            {
                //食品添加物トマト表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivecharttomato (";
                // This is the ver "2" tomato layout. Up to fattyacidsaturation it matches ver "1".
                // After that, the next two fatty acid columns carry a zz prefix, the three fibre
                // columns that ver "1" keeps here are absent, and dietaryfibergross moves to the
                // very end.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "calorie float8,";
                myquery += "caloriekj float8,";
                myquery += "moisture float8,";
                myquery += "protein float8,";
                myquery += "fat float8,";
                myquery += "carbohydrate float8,";
                myquery += "ash float8,";
                myquery += "sodium float8,";
                myquery += "potassium float8,";
                myquery += "calcium float8,";
                myquery += "magnesium float8,";
                myquery += "phosphorus float8,";
                myquery += "iron float8,";
                myquery += "zinc float8,";
                myquery += "copper float8,";
                myquery += "retinol float8,";
                myquery += "carotin float8,";
                myquery += "retinolequivalance float8,";
                myquery += "vitamind float8,";
                myquery += "vitamink float8,";
                myquery += "vitaminb1 float8,";
                myquery += "vitaminb2 float8,";
                myquery += "niacin float8,";
                myquery += "niacinequivalent float8,";
                myquery += "vitaminb6 float8,";
                myquery += "vitaminb12 float8,";
                myquery += "folicacid float8,";
                myquery += "pantothenicacid float8,";
                myquery += "vitaminc float8,";
                myquery += "fattyacidsaturation float8,";
                myquery += "zzfattyacidmonobalency float8,";
                myquery += "zzfattyacidpolyvalence float8,";
                myquery += "cholestrol float8,";
                myquery += "saltsuitablequantity float8,";
                myquery += "manganese float8,";
                myquery += "greenandyellowvegetableflag int8,";
                myquery += "flag1 int8,";
                myquery += "flag2 int8,";
                myquery += "flag3 int8,";
                myquery += "flag4 int8,";
                myquery += "flag5 int8,";
                myquery += "comment1 text COLLATE pg_catalog.default,";
                myquery += "comment2 text COLLATE pg_catalog.default,";
                myquery += "carotinalpha float8,";
                myquery += "carotinbeta int8,";
                myquery += "criptokisantin int8,";
                myquery += "betacarotinequivalence int8,";
                myquery += "tocopherolalpha float8,";
                myquery += "tocopherolbeta float8,";
                myquery += "tocopherolgamma float8,";
                myquery += "tocopheroldelta float8,";
                myquery += "aminoacidprotein float8,";
                myquery += "triacylglycerol float8,";
                myquery += "iodine float8,";
                myquery += "selenium float8,";
                myquery += "chromium float8,";
                myquery += "moriputen float8,";
                myquery += "piochin float8,";
                myquery += "choavlm float8,";
                myquery += "alc float8,";
                myquery += "nitra float8,";
                myquery += "thebrn float8,";
                myquery += "caffn float8,";
                myquery += "tan float8,";
                myquery += "polyphent float8,";
                myquery += "aceac float8,";
                myquery += "cookingoil float8,";
                myquery += "oa float8,";
                myquery += "weightchange float8,";
                // These four columns are new in ver "2". They follow weightchange and come before
                // the audit columns.
                myquery += "situryoutansui float8,";
                myquery += "sasihikitansui float8,";
                myquery += "toualc float8,";
                myquery += "tousitu float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default,";
                // Here dietaryfibergross comes after the audit columns, while in the ver "1"
                // layout it sits among the fibre columns. INSERT ... SELECT * from the _def table
                // maps columns by position, so the order and count here have to line up with
                // foodadditivecharttomato_def.
                myquery += " dietaryfibergross float8)";
                myquerys.Add(myquery);
            }

            //食品添加物マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditivemaster (";
            // foodadditivemaster has exactly the columns of foodingredientmaster, in the same
            // order, and it is created the same way for every ver.
            myquery += "foodid int8 NOT NULL,";
            myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
            myquery += "foodname varchar(100) COLLATE pg_catalog.default,";
            myquery += "fooddisp varchar(100) COLLATE pg_catalog.default,";
            myquery += "ingredientname varchar(100) COLLATE pg_catalog.default,";
            myquery += "furigana varchar(100) COLLATE pg_catalog.default,";
            myquery += "origin varchar(100) COLLATE pg_catalog.default,";
            myquery += "majorclassificationid int8,";
            myquery += "minorclassificationid int8,";
            myquery += "scrappagerate float8,";
            myquery += "weightchangerate float8,";
            myquery += "weight float8,";
            myquery += "cost float8,";
            myquery += "gmo int4,";
            myquery += "bikou varchar(255) COLLATE pg_catalog.default,";
            myquery += "source varchar(100) COLLATE pg_catalog.default,";
            myquery += "notuse bool,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //食品添加物用途
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodadditiveusage (";
            // foodid and usageno together form the primary key added later, so one food may have
            // several usage rows, each with its own usageno.
            myquery += "foodid int8 NOT NULL,";
            myquery += "usageno int8 NOT NULL,";
            myquery += "usagename varchar(100) COLLATE pg_catalog.default,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //食品群分類マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodgroupmaster (";
            // Both group ids are NOT NULL because the primary key added later is the pair
            // (majorgroupid, minorgroupid).
            myquery += "majorgroupid int8 NOT NULL,";
            myquery += "majorgroupname varchar(100) COLLATE pg_catalog.default,";
            myquery += "minorgroupid int8 NOT NULL,";
            myquery += "minorgroupname varchar(100) COLLATE pg_catalog.default,";
            myquery += "groupname varchar(100) COLLATE pg_catalog.default,";
            myquery += "isanimal bool,";
            myquery += "iscereals bool,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //食材アレルギーマスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientallergy (";
            // This has the same shape as the additive allergy table: a (foodid, allergycategory)
            // pair plus the audit columns, keyed on that pair.
            myquery += "foodid int8 NOT NULL,";
            myquery += "allergycategory varchar(10) COLLATE pg_catalog.default NOT NULL,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //食材アミノ表
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartamino (";
            myquery += "foodid int8 NOT NULL,";
            myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
            myquery += "protein float8,";
            myquery += "isoleucine float8,";
            myquery += "leucine float8,";
            myquery += "lysine float8,";
            myquery += "methionine float8,";
            myquery += "cysteine float8,";
            myquery += "sulfuraminoacidtotal float8,";
            myquery += "phenylalanine float8,";
            myquery += "thyrosin float8,";
            myquery += "aromaticaminoacidtotal float8,";
            myquery += "threonine float8,";
            myquery += "triptophan float8,";
            myquery += "valine float8,";
            myquery += "histidine float8,";
            myquery += "arginine float8,";
            myquery += "alanine float8,";
            myquery += "asparticacid float8,";
            myquery += "glutamicacid float8,";
            myquery += "glycine float8,";
            myquery += "proline float8,";
            myquery += "ceric float8,";
            myquery += "moisture float8,";
            myquery += "aminoacidprotein float8,";
            myquery += "aminoacidtotal float8,";
            myquery += "ammonia float8,";
            myquery += "surplusammonia float8,";
            myquery += "hydroxyproline float8,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);

            if (ver == "1")
            {
                //食材炭水化物表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartcar (";
                // This is the same ver "1" carbohydrate list as foodadditivechartcar, so the
                // additive and ingredient _def tables for ver "1" must share one column order.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "water float8,";
                myquery += "choavlm float8,";
                myquery += "starch float8,";
                myquery += "glus float8,";
                myquery += "frus float8,";
                myquery += "gals float8,";
                myquery += "sucs float8,";
                myquery += "mals float8,";
                myquery += "lacs float8,";
                myquery += "tres float8,";
                myquery += "choavltotal float8,";
                myquery += "sortl float8,";
                myquery += "mantl float8,";
                myquery += "forac float8,";
                myquery += "aceac float8,";
                myquery += "glyclac float8,";
                myquery += "lacac float8,";
                myquery += "glucac float8,";
                myquery += "oxalac float8,";
                myquery += "malonicac float8,";
                myquery += "sucac float8,";
                myquery += "fumac float8,";
                myquery += "malac float8,";
                myquery += "tarac float8,";
                myquery += "gluakac float8,";
                myquery += "citac float8,";
                myquery += "salac float8,";
                myquery += "pchouac float8,";
                myquery += "caffac float8,";
                myquery += "ferac float8,";
                myquery += "chlrac float8,";
                myquery += "quinac float8,";
                myquery += "orotic float8,";
                myquery += "oatotal float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }
            else if (ver == "2")
            {
                //食材炭水化物表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartcar (";
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "water float8,";
                myquery += "choavlm float8,";
                myquery += "starch float8,";
                myquery += "glus float8,";
                myquery += "frus float8,";
                myquery += "gals float8,";
                myquery += "sucs float8,";
                myquery += "mals float8,";
                myquery += "lacs float8,";
                myquery += "tres float8,";
                myquery += "choavltotal float8,";
                myquery += "sortl float8,";
                myquery += "mantl float8,";
                myquery += "forac float8,";
                myquery += "aceac float8,";
                myquery += "glyclac float8,";
                myquery += "lacac float8,";
                myquery += "glucac float8,";
                myquery += "oxalac float8,";
                myquery += "malonicac float8,";
                myquery += "sucac float8,";
                myquery += "fumac float8,";
                myquery += "malac float8,";
                myquery += "tarac float8,";
                myquery += "gluakac float8,";
                myquery += "citac float8,";
                myquery += "salac float8,";
                myquery += "pchouac float8,";
                myquery += "caffac float8,";
                myquery += "ferac float8,";
                myquery += "chlrac float8,";
                myquery += "quinac float8,";
                myquery += "orotic float8,";
                myquery += "oatotal float8,";
                myquery += "pirogurutamin float8,";
                myquery += "puropion float8,";
                myquery += "suiyousei float8,";
                myquery += "DietaryFiberInsolubility float8,";
                myquery += "HighDietaryFiberWaterSolubility float8,";
                myquery += "LowDietaryFiberWaterSolubility float8,";
                myquery += "nansyoukasei float8,";
                myquery += "DietaryFiberGross float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }



            if (ver == "1")
            {
                //食材文脂肪酸
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartfatty (";
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "butyricacid float8,";
                myquery += "hexanoicacid float8,";
                myquery += "octanoicacid float8,";
                myquery += "decanoicacid float8,";
                myquery += "decenoicacid float8,";
                myquery += "lauricacid float8,";
                myquery += "myristicacid float8,";
                myquery += "myristoleicacid float8,";
                myquery += "pentadecanoicacid float8,";
                myquery += "o15_0ant float8,";
                myquery += "pentadecenoicacid float8,";
                myquery += "palmiticacid float8,";
                myquery += "o16_0iso float8,";
                myquery += "palmetoleicacid float8,";
                myquery += "hexadecatrienoicacid float8,";
                myquery += "heptadecanoicacid float8,";
                myquery += "o17_0ant float8,";
                myquery += "heptadecenoicacid float8,";
                myquery += "stearicacid float8,";
                myquery += "oleicacid float8,";
                myquery += "linoleicacid float8,";
                myquery += "linolenicacid float8,";
                myquery += "gammalinolenicacid float8,";
                myquery += "octadecatetraenoicacid float8,";
                myquery += "arachicacid float8,";
                myquery += "icosenoicacid float8,";
                myquery += "icosadienoicacid float8,";
                myquery += "icosatrienoicacid float8,";
                myquery += "icosatrienoicacidn3 float8,";
                myquery += "icosatetraenoicacid float8,";
                myquery += "arachidonicacid float8,";
                myquery += "icosapentaenoicacid float8,";
                myquery += "behenicacid float8,";
                myquery += "docosenoicacid float8,";
                myquery += "docosadienoicacid float8,";
                myquery += "docosapentaenoicacidn3 float8,";
                myquery += "docosapentaenoicacidn6 float8,";
                myquery += "docosahexaenoicacid float8,";
                myquery += "lignocericacid float8,";
                myquery += "tetracosenoicacid float8,";
                myquery += "heptanoicacid float8,";
                myquery += "tridecanoicacid float8,";
                myquery += "hexadecadienoicacid float8,";
                myquery += "hexadecatetraenoicacid float8,";
                myquery += "henicosapentaenoicacidn3 float8,";
                myquery += "docosatetraenoicacid float8,";
                myquery += "n3polyvalent float8,";
                myquery += "n6polyvalent float8,";
                myquery += "triacylglycerol float8,";
                myquery += "f18d1total int8,";
                myquery += "sysvaccenicacid float8,";
                myquery += "octadecatrienoate float8,";
                myquery += "heputadekajien float8,";
                myquery += "octadecadienoic float8,";
                myquery += "unidentifiedfatty float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }
            else if (ver == "2")
            {
                //食材文脂肪酸
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientchartfatty (";
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "butyricacid float8,";
                myquery += "hexanoicacid float8,";
                myquery += "octanoicacid float8,";
                myquery += "decanoicacid float8,";
                myquery += "decenoicacid float8,";
                myquery += "lauricacid float8,";
                myquery += "myristicacid float8,";
                myquery += "myristoleicacid float8,";
                myquery += "pentadecanoicacid float8,";
                myquery += "o15_0ant float8,";
                myquery += "pentadecenoicacid float8,";
                myquery += "palmiticacid float8,";
                myquery += "o16_0iso float8,";
                myquery += "palmetoleicacid float8,";
                myquery += "hexadecatrienoicacid float8,";
                myquery += "heptadecanoicacid float8,";
                myquery += "o17_0ant float8,";
                myquery += "heptadecenoicacid float8,";
                myquery += "stearicacid float8,";
                myquery += "oleicacid float8,";
                myquery += "linoleicacid float8,";
                myquery += "linolenicacid float8,";
                myquery += "gammalinolenicacid float8,";
                myquery += "octadecatetraenoicacid float8,";
                myquery += "arachicacid float8,";
                myquery += "icosenoicacid float8,";
                myquery += "icosadienoicacid float8,";
                myquery += "icosatrienoicacid float8,";
                myquery += "icosatrienoicacidn3 float8,";
                myquery += "icosatetraenoicacid float8,";
                myquery += "arachidonicacid float8,";
                myquery += "icosapentaenoicacid float8,";
                myquery += "behenicacid float8,";
                myquery += "docosenoicacid float8,";
                myquery += "docosadienoicacid float8,";
                myquery += "docosapentaenoicacidn3 float8,";
                myquery += "docosapentaenoicacidn6 float8,";
                myquery += "docosahexaenoicacid float8,";
                myquery += "lignocericacid float8,";
                myquery += "tetracosenoicacid float8,";
                myquery += "heptanoicacid float8,";
                myquery += "tridecanoicacid float8,";
                myquery += "hexadecadienoicacid float8,";
                myquery += "hexadecatetraenoicacid float8,";
                myquery += "henicosapentaenoicacidn3 float8,";
                myquery += "docosatetraenoicacid float8,";
                myquery += "n3polyvalent float8,";
                myquery += "n6polyvalent float8,";
                myquery += "triacylglycerol float8,";
                myquery += "f18d1total int8,";
                myquery += "sysvaccenicacid float8,";
                myquery += "octadecatrienoate float8,";
                myquery += "heputadekajien float8,";
                myquery += "octadecadienoic float8,";
                myquery += "unidentifiedfatty float8,";
                myquery += "FattyTotal float8,";
                myquery += "FattyAcidSaturation float8,";
                myquery += "FattyAcidMonobalency float8,";
                myquery += "FattyAcidPolyvalence float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }



            // This is a plain else, unlike the other ver checks. Any ver other than "1" gets the
            // ver "2" layout, but only for this table.
            if (ver == "1")
            {
                //食材トマト表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientcharttomato (";
                // This ver "1" ingredient tomato layout is identical to the ver "1" additive
                // tomato table.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "calorie float8,";
                myquery += "caloriekj float8,";
                myquery += "moisture float8,";
                myquery += "protein float8,";
                myquery += "fat float8,";
                myquery += "carbohydrate float8,";
                myquery += "ash float8,";
                myquery += "sodium float8,";
                myquery += "potassium float8,";
                myquery += "calcium float8,";
                myquery += "magnesium float8,";
                myquery += "phosphorus float8,";
                myquery += "iron float8,";
                myquery += "zinc float8,";
                myquery += "copper float8,";
                myquery += "retinol float8,";
                myquery += "carotin float8,";
                myquery += "retinolequivalance float8,";
                myquery += "vitamind float8,";
                myquery += "vitamink float8,";
                myquery += "vitaminb1 float8,";
                myquery += "vitaminb2 float8,";
                myquery += "niacin float8,";
                myquery += "niacinequivalent float8,";
                myquery += "vitaminb6 float8,";
                myquery += "vitaminb12 float8,";
                myquery += "folicacid float8,";
                myquery += "pantothenicacid float8,";
                myquery += "vitaminc float8,";
                myquery += "fattyacidsaturation float8,";
                myquery += "fattyacidmonobalency float8,";
                myquery += "fattyacidpolyvalence float8,";
                myquery += "cholestrol float8,";
                myquery += "dietaryfibergross float8,";
                myquery += "highdietaryfiberwatersolubility float8,";
                myquery += "lowdietaryfiberwatersolubility float8,";
                myquery += "dietaryfiberinsolubility float8,";
                myquery += "saltsuitablequantity float8,";
                myquery += "manganese float8,";
                myquery += "greenandyellowvegetableflag int8,";
                myquery += "flag1 int8,";
                myquery += "flag2 int8,";
                myquery += "flag3 int8,";
                myquery += "flag4 int8,";
                myquery += "flag5 int8,";
                myquery += "comment1 text COLLATE pg_catalog.default,";
                myquery += "comment2 text COLLATE pg_catalog.default,";
                myquery += "carotinalpha float8,";
                myquery += "carotinbeta int8,";
                myquery += "criptokisantin int8,";
                myquery += "betacarotinequivalence int8,";
                myquery += "tocopherolalpha float8,";
                myquery += "tocopherolbeta float8,";
                myquery += "tocopherolgamma float8,";
                myquery += "tocopheroldelta float8,";
                myquery += "aminoacidprotein float8,";
                myquery += "triacylglycerol float8,";
                myquery += "iodine float8,";
                myquery += "selenium float8,";
                myquery += "chromium float8,";
                myquery += "moriputen float8,";
                myquery += "piochin float8,";
                myquery += "choavlm float8,";
                myquery += "alc float8,";
                myquery += "nitra float8,";
                myquery += "thebrn float8,";
                myquery += "caffn float8,";
                myquery += "tan float8,";
                myquery += "polyphent float8,";
                myquery += "aceac float8,";
                myquery += "cookingoil float8,";
                myquery += "oa float8,";
                myquery += "weightchange float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
                myquerys.Add(myquery);
            }
            else
            {
                //食材トマト表
                myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientcharttomato (";
                // Up to fattyacidsaturation, this list matches the ver "1" branch. The zz-prefixed
                // pair, the three absent fibre columns and the trailing dietaryfibergross mirror
                // the ver "2" additive tomato table.
                myquery += "foodid int8 NOT NULL,";
                myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
                myquery += "calorie float8,";
                myquery += "caloriekj float8,";
                myquery += "moisture float8,";
                myquery += "protein float8,";
                myquery += "fat float8,";
                myquery += "carbohydrate float8,";
                myquery += "ash float8,";
                myquery += "sodium float8,";
                myquery += "potassium float8,";
                myquery += "calcium float8,";
                myquery += "magnesium float8,";
                myquery += "phosphorus float8,";
                myquery += "iron float8,";
                myquery += "zinc float8,";
                myquery += "copper float8,";
                myquery += "retinol float8,";
                myquery += "carotin float8,";
                myquery += "retinolequivalance float8,";
                myquery += "vitamind float8,";
                myquery += "vitamink float8,";
                myquery += "vitaminb1 float8,";
                myquery += "vitaminb2 float8,";
                myquery += "niacin float8,";
                myquery += "niacinequivalent float8,";
                myquery += "vitaminb6 float8,";
                myquery += "vitaminb12 float8,";
                myquery += "folicacid float8,";
                myquery += "pantothenicacid float8,";
                myquery += "vitaminc float8,";
                myquery += "fattyacidsaturation float8,";
                myquery += "zzfattyacidmonobalency float8,";
                myquery += "zzfattyacidpolyvalence float8,";
                myquery += "cholestrol float8,";
                myquery += "saltsuitablequantity float8,";
                myquery += "manganese float8,";
                myquery += "greenandyellowvegetableflag int8,";
                myquery += "flag1 int8,";
                myquery += "flag2 int8,";
                myquery += "flag3 int8,";
                myquery += "flag4 int8,";
                myquery += "flag5 int8,";
                myquery += "comment1 text COLLATE pg_catalog.default,";
                myquery += "comment2 text COLLATE pg_catalog.default,";
                myquery += "carotinalpha float8,";
                myquery += "carotinbeta int8,";
                myquery += "criptokisantin int8,";
                myquery += "betacarotinequivalence int8,";
                myquery += "tocopherolalpha float8,";
                myquery += "tocopherolbeta float8,";
                myquery += "tocopherolgamma float8,";
                myquery += "tocopheroldelta float8,";
                myquery += "aminoacidprotein float8,";
                myquery += "triacylglycerol float8,";
                myquery += "iodine float8,";
                myquery += "selenium float8,";
                myquery += "chromium float8,";
                myquery += "moriputen float8,";
                myquery += "piochin float8,";
                myquery += "choavlm float8,";
                myquery += "alc float8,";
                myquery += "nitra float8,";
                myquery += "thebrn float8,";
                myquery += "caffn float8,";
                myquery += "tan float8,";
                myquery += "polyphent float8,";
                myquery += "aceac float8,";
                myquery += "cookingoil float8,";
                myquery += "oa float8,";
                myquery += "weightchange float8,";

                // These four follow weightchange exactly as in the ver "2" additive tomato table.
                myquery += "situryoutansui float8,";
                myquery += "sasihikitansui float8,";
                myquery += "toualc float8,";
                myquery += "tousitu float8,";
                myquery += " updatedate timestamp(6),";
                myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
                myquery += " adddate timestamp(6),";
                myquery += " adduser varchar(10) COLLATE pg_catalog.default,";
                // The same positional rule applies: the copy from foodingredientcharttomato_def
                // matches columns by order, so dietaryfibergross has to stay last.
                myquery += " dietaryfibergross float8)";
                myquerys.Add(myquery);
            }


            //食材マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodingredientmaster (";
            // foodid is the key column. Its constraint name, foodingredientmaster_pkey, is the one
            // the additive master avoids by using a _copy1 name.
            myquery += "foodid int8 NOT NULL,";
            myquery += "foodnumber varchar(10) COLLATE pg_catalog.default,";
            myquery += "foodname varchar(100) COLLATE pg_catalog.default,";
            myquery += "fooddisp varchar(100) COLLATE pg_catalog.default,";
            myquery += "ingredientname varchar(100) COLLATE pg_catalog.default,";
            myquery += "furigana varchar(100) COLLATE pg_catalog.default,";
            myquery += "origin varchar(100) COLLATE pg_catalog.default,";
            myquery += "majorclassificationid int8,";
            myquery += "minorclassificationid int8,";
            myquery += "scrappagerate float8,";
            myquery += "weightchangerate float8,";
            myquery += "weight float8,";
            myquery += "cost float8,";
            myquery += "gmo int4,";
            myquery += "bikou varchar(255) COLLATE pg_catalog.default,";
            myquery += "source varchar(100) COLLATE pg_catalog.default,";
            myquery += "notuse bool,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //栄養LABEL項目マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodlabelitem (";
            // itemcode is a varchar key, unlike the numeric keys elsewhere. disporderDefault is
            // unquoted and is stored as disporderdefault.
            myquery += "itemcode varchar(100) COLLATE pg_catalog.default NOT NULL,";
            myquery += "itemname varchar(100) COLLATE pg_catalog.default,";
            myquery += "dispname varchar(100) COLLATE pg_catalog.default,";
            myquery += "disporderDefault int8,";
            myquery += "disporder int8,";
            myquery += "labelshow bool,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //メニュー用途マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "foodusagemaster (";
            myquery += "usageid int8 NOT NULL,";
            myquery += "usagename varchar(100) COLLATE pg_catalog.default,";
            myquery += "disptype int8,";
            myquery += "disporder int8,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //栄養成分項目マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "nutritionitem (";
            // In nutritionitem, itemcode is an ordinary column and the key is itemid.
            // disporderDefault folds to disporderdefault here as well.
            myquery += "itemid int8 NOT NULL,";
            myquery += "itemtype int8,";
            myquery += "itemcode varchar(100) COLLATE pg_catalog.default,";
            myquery += "itemname varchar(100) COLLATE pg_catalog.default,";
            myquery += "dispname varchar(100) COLLATE pg_catalog.default,";
            myquery += "unit varchar(100) COLLATE pg_catalog.default,";
            myquery += "iseditable bool,";
            myquery += "isshowlabel bool,";
            myquery += "decimaldigit int8,";
            myquery += "disprow int8,";
            myquery += "dispcol int8,";
            myquery += "dispstyle int8,";
            myquery += "disporderDefault int8,";
            myquery += "disporder int8,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //写真マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "photomaster (";
            // groupcode is the first of three key columns. Its varchar(10) width is what the
            // groupcode rewrite later has to fit into.
            myquery += "groupcode varchar(10) COLLATE pg_catalog.default NOT NULL,";
            // productid and productno are int4 here, narrower than the int8 productid of
            // productmaster and productdetail. A _def value outside the int4 range, about ±2.1
            // billion, makes the copy fail.
            myquery += "productid int4 NOT NULL,";
            myquery += "productno int4 NOT NULL,";
            myquery += "photoid int4,";
            myquery += "filename varchar(100) COLLATE pg_catalog.default,";
            // img holds binary image data as bytea. The copy carries over whatever bytes
            // photomaster_def holds.
            myquery += "img bytea,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //商品明細データ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "productdetail (";
            // The key is (groupcode, productid, detailno). childproducttype and childproductid are
            // plain int8 columns, and no constraint on them is created here.
            myquery += "groupcode varchar(10) COLLATE pg_catalog.default NOT NULL,";
            myquery += "productid int8 NOT NULL,";
            myquery += "detailno int8 NOT NULL,";
            myquery += "childproducttype int8,";
            myquery += "childproductid int8,";
            myquery += "foodid int8,";
            // foodnumber here is varchar(100), wider than the varchar(10) foodnumber of the food
            // chart and master tables.
            myquery += "foodnumber varchar(100) COLLATE pg_catalog.default,";
            myquery += "weight float8,";
            myquery += "origin varchar(100) COLLATE pg_catalog.default,";
            myquery += "usagename varchar(100) COLLATE pg_catalog.default,";
            myquery += "gmo int4,";
            myquery += "disporder int8,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default,";
            // anbunkbn and anbunoya follow the audit columns. The SELECT * copy maps by position,
            // so they must stay in the same place as in productdetail_def.
            myquery += "anbunkbn bool,";
            myquery += "anbunoya int8)";
            myquerys.Add(myquery);


            //商品グループマスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "productgroupmaster (";
            // The key is (groupcode, producttype, groupid), so within one groupcode the same
            // groupid can appear once for each producttype.
            myquery += "groupcode varchar(10) COLLATE pg_catalog.default NOT NULL,";
            myquery += "producttype int8 NOT NULL,";
            myquery += "groupid int8 NOT NULL,";
            myquery += "groupname varchar(100) COLLATE pg_catalog.default,";
            myquery += "disporder int8,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default)";
            myquerys.Add(myquery);


            //商品マスタ
            myquery = "CREATE TABLE " + SetSchema(OrgCode) + "productmaster (";
            // The key is (groupcode, productid). productgroup, sellerid, processorid, importerId
            // and manufacturerid are plain int8 columns with no constraint created here.
            myquery += "groupcode varchar(10) COLLATE pg_catalog.default NOT NULL,";
            myquery += "productid int8 NOT NULL,";
            myquery += "producttype int8,";
            // productcode allows 20 characters, twice the width of groupcode. A longer code in
            // productmaster_def makes the copy fail.
            myquery += "productcode varchar(20) COLLATE pg_catalog.default,";
            myquery += "productname varchar(100) COLLATE pg_catalog.default,";
            myquery += "productdisp varchar(100) COLLATE pg_catalog.default,";
            myquery += "productkana varchar(100) COLLATE pg_catalog.default,";
            myquery += "productgroup int8,";
            myquery += "creationdate timestamp(6),";
            myquery += "expirationtype int8,";
            myquery += "expirationdate timestamp(6),";
            myquery += "expirationtext varchar(100) COLLATE pg_catalog.default,";
            myquery += "capacityvalue float8,";
            myquery += "capacityunit varchar(100) COLLATE pg_catalog.default,";
            myquery += "contaminationshow bool,";
            myquery += "contaminationtext varchar(100) COLLATE pg_catalog.default,";
            myquery += "storageprocedure varchar(100) COLLATE pg_catalog.default,";
            myquery += "labelweighttext varchar(100) COLLATE pg_catalog.default,";
            myquery += "labelweightvalue float8,";
            myquery += "label text COLLATE pg_catalog.default,";
            myquery += "sellerid int8,";
            myquery += "processorid int8,";
            // importerId is unquoted, so the column is stored as importerid.
            myquery += "importerId int8,";
            myquery += "manufacturerid int8,";
            myquery += "recipe text COLLATE pg_catalog.default,";
            myquery += "remarks text COLLATE pg_catalog.default,";
            myquery += " updatedate timestamp(6),";
            myquery += " updateuser varchar(10) COLLATE pg_catalog.default,";
            myquery += " adddate timestamp(6),";
            myquery += " adduser varchar(10) COLLATE pg_catalog.default,";
            // assortment and nutritionlabelindx follow the audit columns for the same reason: the
            // copy from productmaster_def is positional.
            myquery += "assortment bool,";
            myquery += "nutritionlabelindx int8)";
            myquerys.Add(myquery);



           

            #endregion




            #region 主キー設定


            // Keys are added after the tables are created and before any rows are copied. A
            // duplicate key in a _def table therefore makes that INSERT fail, and CreateTbl stops
            // there.
            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "allergymaster ADD CONSTRAINT allergymaster_pkey PRIMARY KEY (allergycategory);");

            // Each ALTER TABLE holds a single statement ending in a semicolon and runs as its own
            // command, like every other entry in the list. The double space after TABLE is only
            // whitespace.
            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "companymaster ADD CONSTRAINT companymaster_pkey PRIMARY KEY (companyid);");

            // The unquoted foodAdditiveallergy resolves to the table created above as
            // foodadditiveallergy, and the constraint is stored as foodadditiveallergy_pkey.
            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodAdditiveallergy ADD CONSTRAINT foodAdditiveallergy_pkey PRIMARY KEY (foodid, allergycategory);");

            // PostgreSQL backs each primary key with an index named after the constraint, and
            // index names must be unique within a schema. The additive tables therefore use the
            // *_copy1_pkey names, which don't clash with the ingredient tables' *_pkey names in
            // the same schema.
            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodadditivechartcar ADD CONSTRAINT foodingredientchartcar_copy1_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodadditivechartfatty ADD CONSTRAINT foodingredientchartfatty_copy1_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodadditivecharttomato ADD CONSTRAINT foodingredientcharttomato_copy1_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodadditivemaster ADD CONSTRAINT foodingredientmaster_copy1_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodadditiveusage ADD CONSTRAINT foodadditiveusage_pkey PRIMARY KEY (foodid, usageno);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodgroupmaster ADD CONSTRAINT foodgroupmaster_pkey PRIMARY KEY (majorgroupid, minorgroupid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodingredientallergy ADD CONSTRAINT foodingredientallergy_pkey PRIMARY KEY (foodid, allergycategory);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodingredientchartamino ADD CONSTRAINT foodingredientchartamino_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodingredientchartcar ADD CONSTRAINT foodingredientchartcar_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodingredientchartfatty ADD CONSTRAINT foodingredientchartfatty_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodingredientcharttomato ADD CONSTRAINT foodingredientcharttomato_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodingredientmaster ADD CONSTRAINT foodingredientmaster_pkey PRIMARY KEY (foodid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodlabelitem ADD CONSTRAINT foodlabelitem_pkey PRIMARY KEY (itemcode);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "foodusagemaster ADD CONSTRAINT foodusagemaster_pkey PRIMARY KEY (usageid);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "nutritionitem ADD CONSTRAINT nutritionitem_pkey PRIMARY KEY (itemid);");

            // photomaster, productdetail, productgroupmaster and productmaster are the only tables
            // here with a groupcode column, and the four UPDATEs further down target exactly these
            // tables.
            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "photomaster ADD CONSTRAINT photomaster_pkey PRIMARY KEY (groupcode, productid, productno);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "productdetail ADD CONSTRAINT productdetail_pkey PRIMARY KEY (groupcode, productid, detailno);");

            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "productgroupmaster ADD CONSTRAINT productgroupmaster_pkey PRIMARY KEY (groupcode, producttype, groupid);");

            // The copies come after this last key. Each INSERT reads a _def table named without a
            // schema, so the source resolves through the executing connection's search_path, while
            // the target carries the OrgCode prefix. For example, with OrgCode Trial01 the first
            // copy reads allergymaster_def and writes "trial01".allergymaster.
            myquerys.Add("ALTER TABLE  " + SetSchema(OrgCode) + "productmaster ADD CONSTRAINT productmaster_pkey PRIMARY KEY (groupcode, productid);");



            #endregion


            #region データベース及びテーブル

            //アレルギー事業者マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "allergymaster SELECT * FROM allergymaster_def");
            //事業者マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "companymaster SELECT * FROM companymaster_def");
            //食品添加物アレルギーマスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditiveallergy SELECT * FROM foodadditiveallergy_def");
            //食品添加物アミノ表
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditivechartamino SELECT * FROM foodadditivechartamino_def");
            //食品添加表炭水化物表
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditivechartcar SELECT * FROM foodadditivechartcar_def");
            //食品添加物文脂肪酸
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditivechartfatty SELECT * FROM foodadditivechartfatty_def");
            //食品添加物トマト表
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditivecharttomato SELECT * FROM foodadditivecharttomato_def");
            //食品添加物マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditivemaster SELECT * FROM foodadditivemaster_def");
            //食品添加物用途
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodadditiveusage SELECT * FROM foodadditiveusage_def");
            //食品群分類マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodgroupmaster SELECT * FROM foodgroupmaster_def");
            //食材アレルギーマスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodingredientallergy SELECT * FROM foodingredientallergy_def");
            //食材アミノ表
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodingredientchartamino SELECT * FROM foodingredientchartamino_def");
            //食材炭水化物表
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodingredientchartcar SELECT * FROM foodingredientchartcar_def");
            //食材文脂肪酸
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodingredientchartfatty SELECT * FROM foodingredientchartfatty_def");
            //食材トマト表
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodingredientcharttomato SELECT * FROM foodingredientcharttomato_def");
            //食材マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodingredientmaster SELECT * FROM foodingredientmaster_def");
            //栄養LABEL項目マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodlabelitem SELECT * FROM foodlabelitem_def");
            //メニュー用途マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "foodusagemaster SELECT * FROM foodusagemaster_def");
            //栄養成分項目マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "nutritionitem SELECT * FROM nutritionitem_def");
            //写真マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "photomaster SELECT * FROM photomaster_def");
            //商品明細データ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "productdetail SELECT * FROM productdetail_def");
            //商品グループマスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "productgroupmaster SELECT * FROM productgroupmaster_def");
            //商品マスタ
            myquerys.Add("INSERT INTO " + SetSchema(OrgCode) + "productmaster SELECT * FROM productmaster_def");

            #endregion


            #region グループコード書き換え
            // groupcode goes into a SQL literal, so each single quote is doubled. For example, o'k
            // becomes 'o''k'. A null groupcode is written as an empty string. The groupcode
            // columns are varchar(10), so a groupcode longer than 10 characters makes these
            // UPDATEs fail.
            string safeGroupcode = (groupcode ?? "").Replace("'", "''");

            // Every row copied from the _def table gets the same groupcode. Because groupcode is
            // part of each of these primary keys, two _def rows that differ only in groupcode
            // collide. For example, (A, 1) and (B, 1) both become (g, 1), so the UPDATE fails and
            // CreateTbl returns this statement.
            myquerys.Add(" UPDATE " + SetSchema(OrgCode) + "photomaster " +
               "\tSET groupcode = '" + safeGroupcode + "'");

            // Like the photomaster rewrite above it, this UPDATE has no WHERE clause and runs
            // after the copy, so every productdetail row gets the new groupcode. (groupcode,
            // productid, detailno) must still be unique afterwards.
            myquerys.Add(" UPDATE " + SetSchema(OrgCode) + "productdetail " +
               "\tSET groupcode = '" + safeGroupcode + "'");

            // This applies the same rewrite to productgroupmaster, whose key (groupcode,
            // producttype, groupid) must still be unique once every row shares one groupcode.
            myquerys.Add(" UPDATE " + SetSchema(OrgCode) + "productgroupmaster " +
               "\tSET groupcode = '" + safeGroupcode + "'");

            // productmaster is rewritten last. Its key is (groupcode, productid), so two _def rows
            // with the same productid under different groupcodes collide here. The extra space
            // before the tab is only whitespace.
            myquerys.Add(" UPDATE " + SetSchema(OrgCode) + "productmaster " +
                " \tSET groupcode = '" + safeGroupcode + "'");
            #endregion




            #region パーミッション
            //権限付与
            string qOrg = QuoteIdent(OrgCode);
            // The grantee is the role named like OrgCode. Insert passes the userid here, which
            // matches the login role that SetSchema created. These grants run after the tables
            // exist and are filled, so ALL TABLES covers them.
            myquerys.Add("GRANT ALL ON ALL TABLES IN SCHEMA " + qOrg + " TO " + qOrg);
            // No table in this method declares a serial column, so this grant covers whatever
            // sequences the schema holds when it runs.
            myquerys.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA " + qOrg + " TO " + qOrg);
            // This method creates no functions. The grant covers any functions already present in
            // the schema when it runs.
            myquerys.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA " + qOrg + " TO " + qOrg);
            // USAGE on the schema is what lets the role look up objects inside it by name. The
            // table, sequence and function grants above do not include it.
            myquerys.Add("GRANT USAGE ON SCHEMA " + qOrg + " TO " + qOrg);


            // Granting a privilege the role already holds is accepted and changes nothing, so this
            // second block runs through without error.
            myquerys.Add("GRANT ALL ON ALL TABLES IN SCHEMA " + qOrg + " TO " + qOrg);
            myquerys.Add("GRANT ALL ON ALL SEQUENCES IN SCHEMA " + qOrg + " TO " + qOrg);
            myquerys.Add("GRANT ALL ON ALL FUNCTIONS IN SCHEMA " + qOrg + " TO " + qOrg);
            myquerys.Add("GRANT USAGE ON SCHEMA " + qOrg + " TO " + qOrg);
            #endregion


            //サービス
            EiyouPosGreService service = new EiyouPosGreService();

            //数カウント用
            int cnt = 0;

            //クエリ実行
            foreach (string qr in myquerys)
            {
                // The order is tables, keys, copies, the groupcode rewrite, then grants. Each step
                // depends on the ones before it, and execution stops at the first statement that
                // throws.
                try
                {
                    // Every kind of statement, whether DDL, copy, UPDATE or GRANT, runs the same
                    // way through ExecuteNonQuery. Its row count is not checked, so an INSERT from
                    // an empty _def table, or an UPDATE that touches no rows, passes as a success.
                    service.GetCommand(qr).ExecuteNonQuery();
                    cnt++;
                }
                catch
                {
                    // The failing SQL text is returned; nothing after it is attempted.
                    return qr;
                }
            }

            // This is reached only when every statement in the list has run without throwing.
            return "";
        }
        #endregion


        #region 管理者ユーザ登録(体験版)
        /// <summary>
        /// This registers groupcode as an organisation and usercode as its administrator, using
        /// three inserts in order. It returns "" on success, or the text of the statement that
        /// threw; any inserts after that one are not run.
        /// </summary>
        private string SetUser(string groupcode, string usercode)
        {
            //サービス
            EiyouPosGreService service = new EiyouPosGreService();

            // In each insert, GetSqlInsertAdd supplies the values for the last two columns,
            // adddate and updatedate. olorgmaster lists five columns and three values are written
            // here, so the helper fills the remaining two.
            string myquery = "";

            //組織マスタに登録
            myquery = "INSERT INTO olorgmaster(groupcode, orgcode, dbset,  adddate, updatedate) VALUES(" +
                "@groupcode, @groupcode, true, " +
                EiyouDBService.GetSqlInsertAdd() +
             ")";


            // All three inserts share this one try. A failure in any of them skips the rest, and
            // the inserts that already ran are not undone here.
            try
            {
                // Only @groupcode is a parameter in this statement. The adddate and updatedate
                // values from GetSqlInsertAdd are part of the SQL text itself.
                NpgsqlCommand cmd = service.GetCommand(myquery);
                // @groupcode appears twice in the SQL and this one parameter fills both places, so
                // orgcode always equals groupcode.
                cmd.Parameters.AddWithValue("@groupcode", groupcode ?? "");
                // The affected-row count is not checked; only an exception changes the flow.
                cmd.ExecuteNonQuery();

                //グループマスタに登録
                myquery = "INSERT INTO olgroupmaster(groupcode, userid,immediateflg, dbset,  adddate, updatedate)  VALUES(" +
                    "@groupcode, @userid, 1, true, " +
                    EiyouDBService.GetSqlInsertAdd() +
                 ")";


                // olgroupmaster lists six columns and four values are written here;
                // GetSqlInsertAdd supplies the last two.
                cmd = service.GetCommand(myquery);
                // This is the same groupcode as in the olorgmaster row just inserted, so the
                // organisation row and the group row carry one groupcode value.
                cmd.Parameters.AddWithValue("@groupcode", groupcode ?? "");
                // userid receives the administrator's usercode. immediateflg and dbset are fixed
                // at 1 and true in the SQL text.
                cmd.Parameters.AddWithValue("@userid", usercode ?? "");
                cmd.ExecuteNonQuery();

                //顧客情報に登録
                myquery = "INSERT INTO olcustomerinfo(userid,lastname, adddate, updatedate)  VALUES(" +
                    "@userid, @userid," +
                    EiyouDBService.GetSqlInsertAdd() +
                 ")";


                // olcustomerinfo lists four columns. userid fills both userid and lastname, and
                // GetSqlInsertAdd supplies the last two.
                cmd = service.GetCommand(myquery);
                cmd.Parameters.AddWithValue("@userid", usercode ?? "");
                cmd.ExecuteNonQuery();
            }
            catch
            {
                // myquery is reassigned before each insert, so it holds the statement that was
                // running when the exception was thrown.
                return myquery;
            }
            

            // This is returned only after all three inserts have run without throwing.
            return "";
        }
        #endregion


        #region Dispose
        /// <summary>
        /// This is the public entry of the dispose pattern. Calling it releases the Component at
        /// once instead of leaving the work to the finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once Dispose has run, the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Starts false and is set by Dispose(bool); any later call finds it true and does nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Managed objects are disposed only on the explicit Dispose path. The finalizer passes
        /// false and touches nothing else. The disposed flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The Component field is the only managed object this class releases.
                    this.component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer passes false so that the Component, which may already have been finalized,
        /// is not used.
        /// </summary>
        ~FoodDL()
        {
            // This runs only if Dispose was never called, because Dispose suppresses finalization.
            Dispose(false);
        }
        #endregion

    }
}
