/*
 * Copies a fixed series of tables for one organisation code from the OLE DB source held by
 * MdbFoodDBService to the server side, table by table and row by row, and logs read and write
 * counts after each table. InitConvert stores the code and version, derives the group code as the
 * code plus "-1", and calls Delete with both codes. If the code is not empty, it then runs SELECT
 * * on the shared conMeister connection inside trnMeister for each table in turn. Every row
 * becomes a positional list of SQL literal strings, which InsertSqlSet turns into text and
 * InsertServer writes under the same table name; the return value of InsertServer feeds the write
 * count. For the carbohydrate, fatty-acid and tomato chart tables, the ver argument chooses
 * between two column layouts, and the three product tables and the closing SetPhotoMaster call
 * receive the group code.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace PrisaFen.Service.DLayer
{
    internal partial class MdbFoodConvertDL : IDisposable
    {
        /// <summary>
        /// Returns true whenever it reaches its end, and it has no path that returns false. There
        /// is no try/catch, so an exception from a query, an insert, Delete, a log call or
        /// SetPhotoMaster leaves the method early, propagates to the caller, and leaves the later
        /// tables uncopied. orgCode must not be null, because its Length is read before the copy
        /// begins. For the six chart tables that branch on ver, a value other than "1" or "2"
        /// copies no rows.
        /// </summary>
        public bool InitConvert(string orgCode,string UserId,string ver )
        {
            // Ver keeps the version on the instance. The branches below test the local ver
            // parameter, which holds the same string during this call.
            Ver = ver;
            // Starts empty and is replaced two statements later, once OrgCode is known.
            string GroupCode = "";


            // OrgCode is an instance member, so the code stays available to other members of the
            // partial class after this call returns.
            OrgCode = orgCode;
            // Derives the group code by appending "-1" to the organisation code. For example,
            // orgCode "A01" gives "A01-1", and an empty orgCode gives "-1". Delete, which runs
            // next, receives both values before any table is read.
            GroupCode = OrgCode + "-" + "1";
            // Holds the current source table name. Each section reassigns it before use, and the
            // same value goes into the SELECT text, the InsertServer call and that section's log
            // entry, so the source and target tables share one name.
            string tablename = "";

            //削除
            Delete(OrgCode,GroupCode);


            //ログ
            BLogic.LogTblManager.Save(900, "オンラインコンバート　開始", "OrgCode=" + OrgCode + ", GroupCode=" + GroupCode );

            // Counts rows fetched from the current table. Every section from foodadditiveallergy
            // onward sets it back to zero first, so its log line reports just that table's rows.
            int intCountREAD = 0;
            // Sums the values returned by InsertServer. Nothing resets it between tables, so each
            // table's log line shows a running total that starts with allergymaster.
            int intCountWRITE = 0;

            // With an empty OrgCode, the whole copy is skipped, including SetPhotoMaster and the
            // finish log entry. Delete and the start log entry above still run in that case, and
            // the method still returns true.
            if (OrgCode.Length > 0)
            {
                //=== [allergymaster] 原材料リスト-アレルギー分類　============================================================================================================

                tablename = "allergymaster";

                // Declared once and reused by every later section. Each row replaces the list with
                // a new one before filling it, so the variable never holds values from two rows.
                List<String> strValues = null;
                // Holds the SQL text built for the current row. In productdetail and
                // productmaster, extra values are concatenated onto it before it is written.
                string sqlwork = null;
                // The table name is concatenated into the query text. The command runs on the
                // shared conMeister connection and enlists in trnMeister, and every section in
                // this method uses that same pair. SELECT * is enough here because the Get helpers
                // below fetch columns by name rather than by position.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader is forward-only. Each Get helper call below reads a named column
                    // of the row that the latest Read call moved to.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // For an empty table the loop is skipped, but the close, dispose and log
                        // steps after this block still run. The Read figure is then 0, and the
                        // Write figure repeats the previous total.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A fresh list per row keeps one row's values out of the next
                                // insert.
                                strValues = new List<string>();

                                // Text columns follow one pattern: read the value with an
                                // empty-string fallback, replace each ASCII apostrophe with the
                                // typographic ’, then wrap the result in single quotes. A value
                                // such as Bob's becomes 'Bob’s', so the quoted literal is not cut
                                // short, but the copied text differs from the source by that
                                // character.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("allergycategory", "", reader).Replace("'", "’") + "'");    // アレルギー分類
                                // Integer columns are written without quotes, and 0 is the
                                // fallback passed to GetInt.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("allergykbn", 0, reader).ToString());    // アレルギー区分
                                // The list carries no column names, so the position of each Add is
                                // the only thing that ties a value to a target column. Inserting,
                                // removing or reordering an Add shifts every value after it.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("allergyname", "", reader).Replace("'", "’") + "'");    // アレルギー原料
                                // shortname is the fourth value of an allergymaster row.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("shortname", "", reader).Replace("'", "’") + "'");    // 省略名
                                // dispingredient and dispadditive take positions five and six.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("dispingredient", "", reader).Replace("'", "’") + "'");    // 原材料名
                                // Like the other text values, this one is quoted after the
                                // apostrophe replacement. An empty source value is written as two
                                // adjacent quotes.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("dispadditive", "", reader).Replace("'", "’") + "'");    // 食品添加物名
                                // Sort is the seventh value, an integer between the display names
                                // and the two def columns.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("Sort", 0, reader).ToString());    // SORT

                                // defdispingredient is the eighth value and defdispadditive the
                                // ninth, which completes the nine-value row.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("defdispingredient", "", reader).Replace("'", "’") + "'");    // defdispingredient
                                // Ends the list. After this, InsertSqlSet receives the list with
                                // an empty string as its second argument; only the three product
                                // tables pass GroupCode there instead.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("defdispadditive", "", reader).Replace("'", "’") + "'");    // defdispadditive


                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one InsertServer call per row and adds its return value to
                                // the write total. A row for which InsertServer returns 0 still
                                // counts as read on the next line.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts every fetched row, whatever InsertServer returned, so the
                                // Read and Write figures can differ in the log.
                                intCountREAD += 1;

                            }
                        }

                        // The reader is closed and the command disposed before the log call. The
                        // enclosing using blocks dispose both again on exit, which the IDisposable
                        // pattern tolerates.
                        reader.Close();
                        // After disposal, the log entry records the table name with the current
                        // Read value and the running Write total.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [companymaster] 仕入先・業者 ============================================================================================================================

                tablename = "companymaster";

                // Same query shape as allergymaster: the whole companymaster table, read on the
                // shared connection and transaction.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader comes from the same command pattern. Thirteen values are built
                    // for each row.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty companymaster table writes nothing but is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each supplier row.
                                strValues = new List<string>();

                                // companyid is an integer and goes first, unquoted. The code on
                                // the next line is text and is quoted.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("companyid", 0, reader).ToString());    // 仕入れ先者ID
                                // companycode is read as text, so any leading zeros in a stored
                                // code are kept as characters.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("companycode", "", reader).Replace("'", "’") + "'");    // 仕入れ先者CODE
                                // Names pass through the same apostrophe replacement as every
                                // other text column.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("companyname", "", reader).Replace("'", "’") + "'");    // 仕入先者名
                                // companykana is the fourth value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("companykana", "", reader).Replace("'", "’") + "'");    // 仕入先者名カナ
                                // postno is read and quoted as text rather than as a number, so
                                // its characters are copied as stored.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("postno", "", reader).Replace("'", "’") + "'");    // 郵便番号
                                // The two address lines take positions six and seven.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("address1", "", reader).Replace("'", "’") + "'");    // 住所１
                                // address2 is quoted even when empty, producing an empty literal
                                // rather than a missing value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("address2", "", reader).Replace("'", "’") + "'");    // 住所２
                                // bool.ToString() gives True or False, which is written without
                                // quotes. false is the fallback passed to GetBool.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("isseller", false, reader).ToString());    // 販売者であるか
                                // The four role flags occupy positions eight to eleven, in the
                                // order seller, processor, importer, manufacturer.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("isprocessor", false, reader).ToString());    // 加工者であるか
                                // isimporter is the tenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("isimporter", false, reader).ToString());    // 輸入者であるか
                                // ismanufacturer closes the block of four flags.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("ismanufacturer", false, reader).ToString());    // 製造者であるか
                                // manufacturerno is quoted text that follows the flags, as value
                                // twelve.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("manufacturerno", "", reader).Replace("'", "’") + "'");    // 製造者番号
                                // remarks is the thirteenth and last value of a companymaster row.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("remarks", "", reader).Replace("'", "’") + "'");    // 備考


                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Adds to the running write total carried over from allergymaster.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts this supplier row as read.
                                intCountREAD += 1;

                            }
                        }

                        // The reader and command are released before the companymaster log entry
                        // is written.
                        reader.Close();
                        // A second dispose of the command follows when the using block exits.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodadditiveallergy] 添加物リスト＿アレルゲン ============================================================================================================

                intCountREAD = 0;

                // The read counter was cleared just above, so this section's Read figure covers
                // only its own rows. The Write figure keeps accumulating.
                tablename = "foodadditiveallergy";

                // Reads the whole foodadditiveallergy table through the shared connection and
                // transaction.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each row of this table yields just two values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty table is logged with Read=0.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A fresh two-slot list for each row.
                                strValues = new List<string>();

                                // The integer foodid comes first, unquoted.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    // 食品ID
                                // The allergy category is the second and last value, quoted after
                                // the apostrophe replacement.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("allergycategory", "", reader).Replace("'", "’") + "'");    // アレルギー分類


                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per row; the result joins the running write
                                // total.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the row whatever the insert returned.
                                intCountREAD += 1;

                            }
                        }

                        // The reader is closed before logging; the using blocks then dispose it
                        // again.
                        reader.Close();
                        // The command is disposed ahead of its using block's own disposal.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodadditivemaster] 添加物リスト　============================================================================================================================

                intCountREAD = 0;

                // Builds seventeen values per row, in the same order and with the same helper
                // types as foodingredientmaster further down.
                tablename = "foodadditivemaster";

                // Reads the whole foodadditivemaster table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Column lookups below are by name, so the source column order does not affect
                    // the result.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty table skips the loop but is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new seventeen-value list for each additive row.
                                strValues = new List<string>();

                                // foodid is an integer; the foodnumber after it is kept as quoted
                                // text.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    // 食品ID
                                // foodnumber is read as a string, so a value such as 00123 keeps
                                // its leading zeros.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");    // 食品添加物 ナンバー
                                // foodname and fooddisp are both quoted text in positions three
                                // and four.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodname", "", reader).Replace("'", "’") + "'");    // 原料名（名称）
                                // fooddisp is the fourth value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("fooddisp", "", reader).Replace("'", "’") + "'");    // 原料名（表示）
                                // ingredientname is the fifth value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("ingredientname", "", reader).Replace("'", "’") + "'");    // 原材料名（親）
                                // furigana is the sixth value, quoted after the apostrophe
                                // replacement.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("furigana", "", reader).Replace("'", "’") + "'");    // ふりがな
                                // origin is copied as text in position seven.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("origin", "", reader).Replace("'", "’") + "'");    // 原産地
                                // The two classification ids are integers with fallback 0, in
                                // positions eight and nine.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("majorclassificationid", 0, reader).ToString());    // 大分類ID
                                // minorclassificationid is the ninth value.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("minorclassificationid", 0, reader).ToString());    // 小分類ID
                                // The rates, weight, cost and gmo values are read as doubles and
                                // written with double.ToString(), which formats them under the
                                // current culture.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("scrappagerate", 0, reader).ToString());    // 廃棄率
                                // weightchangerate is copied as read; no rate is applied to any
                                // other value here.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("weightchangerate", 0, reader).ToString());    // 重量変化率
                                // weight is copied from its own column, not computed from the
                                // scrap rate above it.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("weight", 0, reader).ToString());    // 可食部重量（廃棄率を除いた部分）
                                // cost is the thirteenth value, a double.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("cost", 0, reader).ToString());    // コスト
                                // gmo is read with GetDouble here, while productdetail reads its
                                // own gmo column with GetInt.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("gmo", 0, reader).ToString());    // 遺伝子組換え情報
                                // bikou is quoted text in position fifteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("bikou", "", reader).Replace("'", "’") + "'");    // 備考
                                // source is the sixteenth value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("source", "", reader).Replace("'", "’") + "'");    // 出典
                                // notuse is the last of the seventeen values, written as True or
                                // False.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("notuse", false, reader).ToString());    // 使わない

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Each additive row's insert result is added to the running write
                                // total.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the additive row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the additive reader before the log entry.
                        reader.Close();
                        // Disposes the command ahead of its using block.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodadditiveusage] 添加物リスト-用途 ============================================================================================================

                intCountREAD = 0;

                // Builds three values per row: food id, usage number and quoted usage name.
                tablename = "foodadditiveusage";

                // Reads the whole foodadditiveusage table on the shared connection and
                // transaction.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // This reader feeds the three-value rows below.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty usage table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new three-value list for each usage row.
                                strValues = new List<string>();

                                // foodid leads the row as an integer.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    // 食品ID
                                // usageno is the second value, an integer with fallback 0.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("usageno", 0, reader).ToString());    // 用途ID
                                // usagename is the third and last value, quoted text.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("usagename", "", reader).Replace("'", "’") + "'");    // 用途名


                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per usage row, adding to the running total.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the usage row as read.
                                intCountREAD += 1;
                            }
                        }

                        // Releases the reader before this table is logged.
                        reader.Close();
                        // Releases the command before the log entry as well.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);
                    }
                }


                //=== [FoodAdditiveChartAmino] 添加物リスト-アミノ酸成分表 ========================================================================================================================

                intCountREAD = 0;

                // Does not depend on ver: every call builds the same 29-value row, in the same
                // order as foodingredientchartamino.
                tablename = "FoodAdditiveChartAmino";

                // Reads the whole amino chart table through the shared connection and transaction.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each row read here becomes 29 values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty amino chart is logged with Read=0.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A fresh list for each chart row.
                                strValues = new List<string>();

                                // foodid and foodnumber lead every chart row, so all the chart
                                // tables share their first two positions.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());   // 食品ID
                                // foodnumber is the only quoted value in an amino row; everything
                                // after it is numeric.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                // The amino acid amounts are doubles with fallback 0, copied as
                                // read. The units in the trailing notes are not converted here.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("protein", 0, reader).ToString());  // たんぱく質[g]
                                // Each amino acid takes one fixed position from the third value
                                // onward.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("isoleucine", 0, reader).ToString());   // イソロイシン[mg]
                                // leucine is the fifth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("leucine", 0, reader).ToString());   // ロイシン[mg]
                                // lysine is the sixth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("lysine", 0, reader).ToString());  // リシン[mg]
                                // methionine is the seventh value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("methionine", 0, reader).ToString()); // メチオニン[mg]
                                // cysteine is the eighth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("cysteine", 0, reader).ToString()); // シスチン[mg]

                                // The sulfur amino acid total is copied from its own source
                                // column, not summed from the two values above.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("sulfuraminoacidtotal", 0, reader).ToString()); // 含硫アミノ酸合計
                                // phenylalanine is the tenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("phenylalanine", 0, reader).ToString()); // フェニルアラニン[mg]
                                // thyrosin is the eleventh value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("thyrosin", 0, reader).ToString());  // チロシン[mg]

                                // The aromatic total is also copied, not computed, and sits
                                // twelfth in the row.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("aromaticaminoacidtotal", 0, reader).ToString());    // 芳香族アミノ酸合計

                                // threonine starts a group of three values in positions thirteen
                                // to fifteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("threonine", 0, reader).ToString()); // スレオニン[mg]
                                // triptophan is the fourteenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("triptophan", 0, reader).ToString());  // トリプトファン[mg]
                                // valine is the fifteenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("valine", 0, reader).ToString());   // バリン[mg]

                                // histidine starts the run of eight values in positions sixteen to
                                // twenty-three.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("histidine", 0, reader).ToString()); // ヒスチジン[mg]
                                // arginine is the seventeenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("arginine", 0, reader).ToString());  // アルギニン[mg]
                                // alanine is the eighteenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("alanine", 0, reader).ToString());    // アラニン[mg]
                                // asparticacid is the nineteenth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("asparticacid", 0, reader).ToString()); // アスパラギン酸[mg]
                                // glutamicacid is the twentieth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("glutamicacid", 0, reader).ToString()); // グルタミン酸[mg]
                                // glycine is the twenty-first value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("glycine", 0, reader).ToString());  // グリシン[mg]
                                // proline is the twenty-second value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("proline", 0, reader).ToString()); // プロリン[mg]
                                // ceric is the twenty-third value, closing that run.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("ceric", 0, reader).ToString());   // セリン[mg]

                                // moisture comes after the individual amino acids, as the
                                // twenty-fourth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("moisture", 0, reader).ToString());   // 水分[g]

                                // The last five values, from aminoacidprotein to hydroxyproline,
                                // bring the row to 29 entries.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidprotein", 0, reader).ToString());   // アミノ酸組成によるたんぱく質[g]
                                // aminoacidtotal is copied from the source rather than summed from
                                // the values above.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidtotal", 0, reader).ToString());  // アミノ酸総量[mg]
                                // ammonia is the twenty-seventh value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("ammonia", 0, reader).ToString()); // アンモニア[mg]
                                // surplusammonia is the twenty-eighth value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("surplusammonia", 0, reader).ToString());   // 存在アンモニア[mg]
                                // hydroxyproline is the twenty-ninth and final value.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("hydroxyproline", 0, reader).ToString());   // ヒドロキシプロリン[mg]

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per amino row, adding to the running write
                                // total.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the amino row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the amino reader before logging.
                        reader.Close();
                        // Disposes the amino command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [FoodAdditiveChartCar] 添加物リスト-炭水化物成分 =========================================================================================================================

                intCountREAD = 0;

                // The column set depends on ver: "1" builds 36 values per row, and "2" builds
                // those same 36 plus eight more, 44 in all.
                tablename = "FoodAdditiveChartCar";

                // The query runs whatever the value of ver; only the row handling below depends on
                // it.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // With a ver other than "1" or "2", no row is read from this reader. The
                    // close, dispose and log after the branch still run, and the Read figure is 0.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // A plain string comparison on the parameter, so " 1" or "01" matches
                        // neither branch.
                        if (ver == "1")
                        {
                            // Version 1 reads rows only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new list for each version-1 row.
                                    strValues = new List<string>();

                                    // foodid opens the row as an integer.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is the second value and the only quoted one in
                                    // this row.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // water and choavlm come before the sugars. Every composition
                                    // value in this table is a double with fallback 0.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("water", 0, reader).ToString());    // 水分[g]
                                    // choavlm is the fourth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString());  // 炭水化物[g]

                                    //（糖類）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("starch", 0, reader).ToString());  // デンプン[g]
                                    // The individual sugars take positions five to twelve,
                                    // starting with starch on the line above.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glus", 0, reader).ToString());    // ブドウ糖[g]
                                    // frus is the seventh value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("frus", 0, reader).ToString());    // 果糖[g]
                                    // gals is the eighth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gals", 0, reader).ToString());    // ガラクトース[g]
                                    // sucs is the ninth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucs", 0, reader).ToString());    // ショ糖[g]
                                    // mals is the tenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mals", 0, reader).ToString());    // 麦芽糖[g]
                                    // lacs is the eleventh value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacs", 0, reader).ToString());    // 乳糖[g]
                                    // tres is the twelfth value, ending the sugars.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tres", 0, reader).ToString());    // トレハロース[g]

                                    // The available-carbohydrate total is copied from the source,
                                    // not computed from the sugars above; it is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavltotal", 0, reader).ToString()); // 利用可能炭水化物　総量[g]

                                    //（糖アルコール）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sortl", 0, reader).ToString());    // ソルビトール[g]
                                    // mannitol is value fifteen, following sorbitol on the line
                                    // above. The organic acids that come next fill positions
                                    // sixteen to thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mantl", 0, reader).ToString());    // マンニトール[g]
                                    // forac is the sixteenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("forac", 0, reader).ToString());    // 蟻酸[g]
                                    // aceac is the seventeenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString());    // 酢酸[g]
                                    // glyclac is the eighteenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glyclac", 0, reader).ToString());    // グリコール酸[g]
                                    // lacac is the nineteenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacac", 0, reader).ToString());    // 乳酸[g]
                                    // glucac is the twentieth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glucac", 0, reader).ToString());    // グルコン酸[g]
                                    // oxalac is the twenty-first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oxalac", 0, reader).ToString());  // シュウ酸[g]
                                    // malonicac is the twenty-second value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malonicac", 0, reader).ToString());    // マロン酸[g]
                                    // sucac is the twenty-third value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucac", 0, reader).ToString());    // コハク酸[g]
                                    // fumac is the twenty-fourth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fumac", 0, reader).ToString()); // フマル酸[g]
                                    // malac is the twenty-fifth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malac", 0, reader).ToString()); // リンゴ酸[g]
                                    // tarac is the twenty-sixth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tarac", 0, reader).ToString());   // 酒石酸[g]
                                    // gluakac is the twenty-seventh value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gluakac", 0, reader).ToString()); // グルタル酸[g]
                                    // citac is the twenty-eighth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("citac", 0, reader).ToString()); // クエン酸[g]
                                    // salac is the twenty-ninth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("salac", 0, reader).ToString()); // サリチル酸[g]
                                    // pchouac is the thirtieth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pchouac", 0, reader).ToString()); // p-クマル酸[g]
                                    // caffac is the thirty-first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffac", 0, reader).ToString());  // カフェ酸[g]
                                    // ferac is the thirty-second value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ferac", 0, reader).ToString()); // フェルラ酸[g]
                                    // chlrac is the thirty-third value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chlrac", 0, reader).ToString());  // クロロゲン酸[g]
                                    // quinac is the thirty-fourth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("quinac", 0, reader).ToString()); // キナ酸[g]
                                    // orotic is the thirty-fifth value and the last individual
                                    // acid.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("orotic", 0, reader).ToString()); // オロト酸[g]

                                    // oatotal ends the version-1 row as its 36th value. It is
                                    // copied, not summed from the acids above.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oatotal", 0, reader).ToString());  // 有機酸総量[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-1 row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-1 row as read.
                                    intCountREAD += 1;

                                }
                            }

                        }else if(ver == "2")
                        {
                            // Version 2 repeats the version-1 list unchanged and appends eight
                            // fiber-related values, so the first 36 positions are identical in
                            // both layouts.
                            if(reader.HasRows)
                            {
                                // Reads every version-2 row.
                                while (reader.Read())
                                {
                                    // A new list for each version-2 row.
                                    strValues = new List<string>();

                                    // Same leading foodid as version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // Same quoted foodnumber as version 1.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // The version-2 list matches version 1 position for position
                                    // up to oatotal. A change to one list usually needs the same
                                    // change in the other.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("water", 0, reader).ToString());    // 水分[g]
                                    // choavlm is the fourth value, as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString());  // 炭水化物[g]

                                    //（糖類）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("starch", 0, reader).ToString());  // デンプン[g]
                                    // The sugars keep the same positions, five to twelve, as in
                                    // version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glus", 0, reader).ToString());    // ブドウ糖[g]
                                    // frus is the seventh value here as well.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("frus", 0, reader).ToString());    // 果糖[g]
                                    // gals is the eighth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gals", 0, reader).ToString());    // ガラクトース[g]
                                    // sucs is the ninth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucs", 0, reader).ToString());    // ショ糖[g]
                                    // mals is the tenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mals", 0, reader).ToString());    // 麦芽糖[g]
                                    // lacs is the eleventh value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacs", 0, reader).ToString());    // 乳糖[g]
                                    // tres is the twelfth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tres", 0, reader).ToString());    // トレハロース[g]

                                    // The available-carbohydrate total is again value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavltotal", 0, reader).ToString()); // 利用可能炭水化物　総量[g]

                                    //（糖アルコール）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sortl", 0, reader).ToString());    // ソルビトール[g]
                                    // mannitol is value fifteen here, as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mantl", 0, reader).ToString());    // マンニトール[g]
                                    // forac begins the organic acids at position sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("forac", 0, reader).ToString());    // 蟻酸[g]
                                    // aceac is the seventeenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString());    // 酢酸[g]
                                    // glyclac is the eighteenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glyclac", 0, reader).ToString());    // グリコール酸[g]
                                    // lacac is the nineteenth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacac", 0, reader).ToString());    // 乳酸[g]
                                    // glucac is the twentieth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glucac", 0, reader).ToString());    // グルコン酸[g]
                                    // oxalac is the twenty-first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oxalac", 0, reader).ToString());  // シュウ酸[g]
                                    // malonicac is the twenty-second value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malonicac", 0, reader).ToString());    // マロン酸[g]
                                    // sucac is the twenty-third value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucac", 0, reader).ToString());    // コハク酸[g]
                                    // fumac is the twenty-fourth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fumac", 0, reader).ToString()); // フマル酸[g]
                                    // malac is the twenty-fifth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malac", 0, reader).ToString()); // リンゴ酸[g]
                                    // tarac is the twenty-sixth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tarac", 0, reader).ToString());   // 酒石酸[g]
                                    // gluakac is the twenty-seventh value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gluakac", 0, reader).ToString()); // グルタル酸[g]
                                    // citac is the twenty-eighth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("citac", 0, reader).ToString()); // クエン酸[g]
                                    // salac is the twenty-ninth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("salac", 0, reader).ToString()); // サリチル酸[g]
                                    // pchouac is the thirtieth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pchouac", 0, reader).ToString()); // p-クマル酸[g]
                                    // caffac is the thirty-first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffac", 0, reader).ToString());  // カフェ酸[g]
                                    // ferac is the thirty-second value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ferac", 0, reader).ToString()); // フェルラ酸[g]
                                    // chlrac is the thirty-third value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chlrac", 0, reader).ToString());  // クロロゲン酸[g]
                                    // quinac is the thirty-fourth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("quinac", 0, reader).ToString()); // キナ酸[g]
                                    // orotic is the thirty-fifth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("orotic", 0, reader).ToString()); // オロト酸[g]

                                    // oatotal is the 36th value here too. Every value after it
                                    // exists only in the version-2 layout.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oatotal", 0, reader).ToString());  // 有機酸総量[g]

                                    // The eight version-2 additions start here as value 37 and run
                                    // through DietaryFiberGross, value 44.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pirogurutamin", 0, reader).ToString());  // ピログルタミン[g]
                                    // puropion is value 38.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("puropion", 0, reader).ToString());  // プロピオン酸[g]
                                    // suiyousei is value 39.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("suiyousei", 0, reader).ToString());  // 水溶性[g]
                                    // These fiber column names use mixed case, unlike most names
                                    // in this table, and are passed to GetDouble exactly as
                                    // written. DietaryFiberInsolubility is value 40.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("DietaryFiberInsolubility", 0, reader).ToString());  // 食物繊維・不溶性[g]
                                    // HighDietaryFiberWaterSolubility is value 41.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("HighDietaryFiberWaterSolubility", 0, reader).ToString());  // 食物繊維・水溶性　高分子[g]
                                    // LowDietaryFiberWaterSolubility is value 42.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("LowDietaryFiberWaterSolubility", 0, reader).ToString());  // 食物繊維・水溶性　低分子[g]
                                    // nansyoukasei is value 43.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("nansyoukasei", 0, reader).ToString());  // 難消化性[g]
                                    // The fiber total is copied from the source rather than summed
                                    // from the three fiber values above.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("DietaryFiberGross", 0, reader).ToString());  // 食物繊維総量[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-2 row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-2 row as read.
                                    intCountREAD += 1;

                                }
                            }

                        }

                        // Placed after the version branch, so this table is closed and logged even
                        // when ver matches neither branch. The tomato section and the ingredient
                        // chart sections below close and log inside each branch instead.
                        reader.Close();
                        // Disposes the command before the shared log call.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [FoodAdditiveChartFatty] 添加物リスト-脂肪成分 ===========================================================================================================================

                intCountREAD = 0;

                // ver "1" builds 57 values per row, and "2" builds those same 57 plus four fat
                // totals, 61 in all.
                tablename = "FoodAdditiveChartFatty";

                // The query runs for any ver; only the row building below depends on it.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader is opened before the branch, so an unmatched ver still opens and
                    // then releases it.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Another exact string match on ver.
                        if (ver == "1")
                        {
                            // Version-1 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new list for each fatty-acid row.
                                    strValues = new List<string>();

                                    // foodid opens the row as an integer.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());  //食品ID
                                    // foodnumber is the only quoted value in a fatty-acid row.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'"); // 食品ナンバ

                                    // The individual fatty acids run in a fixed sequence of 46
                                    // columns, from butyricacid to docosatetraenoicacid, in
                                    // positions three to forty-eight. Each is a double with
                                    // fallback 0.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("butyricacid", 0, reader).ToString());  // 酪酸[g]
                                    // hexanoicacid is value four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexanoicacid", 0, reader).ToString()); // ヘキサン酸[g]
                                    // octanoicacid is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octanoicacid", 0, reader).ToString()); // オクタン酸[g]
                                    // decanoicacid is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decanoicacid", 0, reader).ToString()); // デカン酸[g]
                                    // decenoicacid is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decenoicacid", 0, reader).ToString()); // デケン酸[g]
                                    // lauricacid is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lauricacid", 0, reader).ToString()); // ラウリン酸[g]
                                    // myristicacid is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristicacid", 0, reader).ToString());    // ミリスチン酸[g]
                                    // myristoleicacid is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristoleicacid", 0, reader).ToString());  // ミリストレイン酸[g]
                                    // pentadecanoicacid is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecanoicacid", 0, reader).ToString());    // ペンタデカン酸[g]
                                    // o15_0ant and the similar column names below are passed to
                                    // GetDouble as they stand; o15_0ant is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o15_0ant", 0, reader).ToString());    // ants-15:0[g]
                                    // pentadecenoicacid is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecenoicacid", 0, reader).ToString());   // ペンタデセン酸[g]
                                    // palmiticacid is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmiticacid", 0, reader).ToString()); // パルミチン酸[g]
                                    // o16_0iso is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o16_0iso", 0, reader).ToString());// 16:0-イソ[g]
                                    // palmetoleicacid is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmetoleicacid", 0, reader).ToString()); // パルミトレイン酸[g]
                                    // hexadecatrienoicacid is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatrienoicacid", 0, reader).ToString());   // ヘキサデカトリエン酸[g]
                                    // heptadecanoicacid is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecanoicacid", 0, reader).ToString());  // ヘプタデカン酸[g]
                                    // o17_0ant is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o17_0ant", 0, reader).ToString());    // 17:0-ant[g]
                                    // heptadecenoicacid is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecenoicacid", 0, reader).ToString());   // ヘプタデセン酸[g]
                                    // stearicacid is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("stearicacid", 0, reader).ToString()); // ステアリン酸[g]
                                    // oleicacid is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oleicacid", 0, reader).ToString()); // オレイン酸[g]
                                    // linoleicacid is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linoleicacid", 0, reader).ToString());    // リノール酸[g]
                                    // linolenicacid is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linolenicacid", 0, reader).ToString());    // α-リノレン酸[g]
                                    // gammalinolenicacid is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gammalinolenicacid", 0, reader).ToString());   // γ-リノレン酸[g]
                                    // octadecatetraenoicacid is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatetraenoicacid", 0, reader).ToString());    // オクタデカテトラエン酸[g]
                                    // arachicacid is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachicacid", 0, reader).ToString()); // アラキン酸[g]
                                    // icosenoicacid is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosenoicacid", 0, reader).ToString());   // イコセン酸[g]
                                    // icosadienoicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosadienoicacid", 0, reader).ToString()); // イコサジエン酸[g]
                                    // icosatrienoicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacid", 0, reader).ToString());    // イコサトリエン酸[g]
                                    // icosatrienoicacidn3 is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacidn3", 0, reader).ToString()); // 5,8,11-イコサトリエン酸-n3[g]
                                    // icosatetraenoicacid is value thirty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatetraenoicacid", 0, reader).ToString()); // イコサテトラエン酸[g]
                                    // arachidonicacid is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachidonicacid", 0, reader).ToString()); // アラキドン酸[g]
                                    // icosapentaenoicacid is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosapentaenoicacid", 0, reader).ToString());  // イコサペンタエン酸[g]
                                    // behenicacid is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("behenicacid", 0, reader).ToString()); // ベヘン酸[g]
                                    // docosenoicacid is value thirty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosenoicacid", 0, reader).ToString());   // ドコセン酸[g]
                                    // docosadienoicacid is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosadienoicacid", 0, reader).ToString());   // ドコサジエン酸[g]
                                    // docosapentaenoicacidn3 is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn3", 0, reader).ToString());   // ドコサペンタエン酸-n3[g]
                                    // docosapentaenoicacidn6 is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn6", 0, reader).ToString());  // ドコサペンタエン酸-n6[g]
                                    // docosahexaenoicacid is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosahexaenoicacid", 0, reader).ToString()); // ドコサヘキサエン酸[g]
                                    // lignocericacid is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lignocericacid", 0, reader).ToString());   // リグノセリン酸[g]
                                    // tetracosenoicacid is value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tetracosenoicacid", 0, reader).ToString());    // テトラコセン酸[g]
                                    // heptanoicacid and tridecanoicacid sit here, after the
                                    // longer-chain acids, as values forty-three and forty-four.
                                    // The order is positional, so they must stay where they are.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptanoicacid", 0, reader).ToString());    // ヘプタン酸[g]
                                    // tridecanoicacid is value forty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tridecanoicacid", 0, reader).ToString());  // トリデカン酸[g]
                                    // hexadecadienoicacid is value forty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecadienoicacid", 0, reader).ToString()); // ヘキサデカジエン酸[g]
                                    // hexadecatetraenoicacid is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatetraenoicacid", 0, reader).ToString()); // ヘキサデカテトラエン酸[g]
                                    // henicosapentaenoicacidn3 is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("henicosapentaenoicacidn3", 0, reader).ToString());   // ヘンイコサペンタエン酸-n3[g]
                                    // docosatetraenoicacid is value forty-eight, the last of the
                                    // 46 individual acids.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosatetraenoicacid", 0, reader).ToString()); // ドコサテトラエン酸[g]

                                    // The n-3 and n-6 totals are copied from their own source
                                    // columns, not derived from the acids above; they are values
                                    // forty-nine and fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n3polyvalent", 0, reader).ToString());    // n-3系多価不飽和脂肪酸[g]
                                    // n6polyvalent is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n6polyvalent", 0, reader).ToString());    // n-6系多価不飽和脂肪酸[g]

                                    // triacylglycerol is value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール[g]

                                    // Apart from foodid, f18d1total is the one value in this row
                                    // read with GetInt, so its text has no decimal part, unlike
                                    // its neighbours. It is value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("f18d1total", 0, reader).ToString()); // 18:1-計[g]

                                    // The last five values, from sysvaccenicacid to
                                    // unidentifiedfatty, fill positions fifty-three to
                                    // fifty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sysvaccenicacid", 0, reader).ToString()); // シス-バクセン酸[g]
                                    // octadecatrienoate is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatrienoate", 0, reader).ToString());   // オクタデカトリエン酸[g]
                                    // heputadekajien is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heputadekajien", 0, reader).ToString());  // ヘプタデカジエン酸[g]
                                    // octadecadienoic is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecadienoic", 0, reader).ToString()); // オクタデカジエン酸[g]
                                    // unidentifiedfatty ends the version-1 row as value 57.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("unidentifiedfatty", 0, reader).ToString());   // 未同定脂肪酸（[g]）

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-1 fatty row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-1 fatty row as read.
                                    intCountREAD += 1;
                                }
                            }

                        }else if(ver == "2")
                        {
                            // Version-2 rows are read only when the table has any.
                            if(reader.HasRows)
                            {
                                // Steps through every version-2 row.
                                while(reader.Read())
                                {
                                    // A new list for each version-2 fatty row.
                                    strValues = new List<string>();

                                    // Version 2 starts with the same 57 values in the same order.
                                    // A change to the version-1 list above usually needs the same
                                    // change here.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());  //食品ID
                                    // foodnumber is again the second value and the only quoted
                                    // one.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'"); // 食品ナンバ

                                    // The 46 individual acids keep positions three to forty-eight,
                                    // as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("butyricacid", 0, reader).ToString());  // 酪酸[g]
                                    // hexanoicacid is value four, as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexanoicacid", 0, reader).ToString()); // ヘキサン酸[g]
                                    // octanoicacid is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octanoicacid", 0, reader).ToString()); // オクタン酸[g]
                                    // decanoicacid is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decanoicacid", 0, reader).ToString()); // デカン酸[g]
                                    // decenoicacid is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decenoicacid", 0, reader).ToString()); // デケン酸[g]
                                    // lauricacid is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lauricacid", 0, reader).ToString()); // ラウリン酸[g]
                                    // myristicacid is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristicacid", 0, reader).ToString());    // ミリスチン酸[g]
                                    // myristoleicacid is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristoleicacid", 0, reader).ToString());  // ミリストレイン酸[g]
                                    // pentadecanoicacid is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecanoicacid", 0, reader).ToString());    // ペンタデカン酸[g]
                                    // o15_0ant is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o15_0ant", 0, reader).ToString());    // ants-15:0[g]
                                    // pentadecenoicacid is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecenoicacid", 0, reader).ToString());   // ペンタデセン酸[g]
                                    // palmiticacid is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmiticacid", 0, reader).ToString()); // パルミチン酸[g]
                                    // o16_0iso is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o16_0iso", 0, reader).ToString());// 16:0-イソ[g]
                                    // palmetoleicacid is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmetoleicacid", 0, reader).ToString()); // パルミトレイン酸[g]
                                    // hexadecatrienoicacid is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatrienoicacid", 0, reader).ToString());   // ヘキサデカトリエン酸[g]
                                    // heptadecanoicacid is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecanoicacid", 0, reader).ToString());  // ヘプタデカン酸[g]
                                    // o17_0ant is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o17_0ant", 0, reader).ToString());    // 17:0-ant[g]
                                    // heptadecenoicacid is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecenoicacid", 0, reader).ToString());   // ヘプタデセン酸[g]
                                    // stearicacid is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("stearicacid", 0, reader).ToString()); // ステアリン酸[g]
                                    // oleicacid is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oleicacid", 0, reader).ToString()); // オレイン酸[g]
                                    // linoleicacid is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linoleicacid", 0, reader).ToString());    // リノール酸[g]
                                    // linolenicacid is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linolenicacid", 0, reader).ToString());    // α-リノレン酸[g]
                                    // gammalinolenicacid is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gammalinolenicacid", 0, reader).ToString());   // γ-リノレン酸[g]
                                    // octadecatetraenoicacid is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatetraenoicacid", 0, reader).ToString());    // オクタデカテトラエン酸[g]
                                    // arachicacid is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachicacid", 0, reader).ToString()); // アラキン酸[g]
                                    // icosenoicacid is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosenoicacid", 0, reader).ToString());   // イコセン酸[g]
                                    // icosadienoicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosadienoicacid", 0, reader).ToString()); // イコサジエン酸[g]
                                    // icosatrienoicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacid", 0, reader).ToString());    // イコサトリエン酸[g]
                                    // icosatrienoicacidn3 is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacidn3", 0, reader).ToString()); // 5,8,11-イコサトリエン酸-n3[g]
                                    // icosatetraenoicacid is value thirty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatetraenoicacid", 0, reader).ToString()); // イコサテトラエン酸[g]
                                    // arachidonicacid is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachidonicacid", 0, reader).ToString()); // アラキドン酸[g]
                                    // icosapentaenoicacid is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosapentaenoicacid", 0, reader).ToString());  // イコサペンタエン酸[g]
                                    // behenicacid is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("behenicacid", 0, reader).ToString()); // ベヘン酸[g]
                                    // docosenoicacid is value thirty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosenoicacid", 0, reader).ToString());   // ドコセン酸[g]
                                    // docosadienoicacid is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosadienoicacid", 0, reader).ToString());   // ドコサジエン酸[g]
                                    // docosapentaenoicacidn3 is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn3", 0, reader).ToString());   // ドコサペンタエン酸-n3[g]
                                    // docosapentaenoicacidn6 is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn6", 0, reader).ToString());  // ドコサペンタエン酸-n6[g]
                                    // docosahexaenoicacid is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosahexaenoicacid", 0, reader).ToString()); // ドコサヘキサエン酸[g]
                                    // lignocericacid is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lignocericacid", 0, reader).ToString());   // リグノセリン酸[g]
                                    // tetracosenoicacid is value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tetracosenoicacid", 0, reader).ToString());    // テトラコセン酸[g]
                                    // heptanoicacid is value forty-three, the same out-of-chain
                                    // position as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptanoicacid", 0, reader).ToString());    // ヘプタン酸[g]
                                    // tridecanoicacid is value forty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tridecanoicacid", 0, reader).ToString());  // トリデカン酸[g]
                                    // hexadecadienoicacid is value forty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecadienoicacid", 0, reader).ToString()); // ヘキサデカジエン酸[g]
                                    // hexadecatetraenoicacid is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatetraenoicacid", 0, reader).ToString()); // ヘキサデカテトラエン酸[g]
                                    // henicosapentaenoicacidn3 is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("henicosapentaenoicacidn3", 0, reader).ToString());   // ヘンイコサペンタエン酸-n3[g]
                                    // docosatetraenoicacid is value forty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosatetraenoicacid", 0, reader).ToString()); // ドコサテトラエン酸[g]

                                    // The n-3 total is value forty-nine, copied rather than
                                    // summed.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n3polyvalent", 0, reader).ToString());    // n-3系多価不飽和脂肪酸[g]
                                    // The n-6 total is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n6polyvalent", 0, reader).ToString());    // n-6系多価不飽和脂肪酸[g]

                                    // triacylglycerol is value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール[g]

                                    // f18d1total is again read with GetInt, as value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("f18d1total", 0, reader).ToString()); // 18:1-計[g]

                                    // sysvaccenicacid is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sysvaccenicacid", 0, reader).ToString()); // シス-バクセン酸[g]
                                    // octadecatrienoate is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatrienoate", 0, reader).ToString());   // オクタデカトリエン酸[g]
                                    // heputadekajien is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heputadekajien", 0, reader).ToString());  // ヘプタデカジエン酸[g]
                                    // octadecadienoic is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecadienoic", 0, reader).ToString()); // オクタデカジエン酸[g]
                                    // unidentifiedfatty is value 57, the end of the part shared
                                    // with version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("unidentifiedfatty", 0, reader).ToString());   // 未同定脂肪酸（[g]）

                                    //（脂肪）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyTotal", 0, reader).ToString());  // 脂肪酸総量[g]
                                    // The four fat totals, from FattyTotal on the line above
                                    // through FattyAcidPolyvalence, are the version-2 additions in
                                    // positions 58 to 61; FattyAcidSaturation is value 59.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyAcidSaturation", 0, reader).ToString()); // 飽和脂肪酸[g]
                                    // FattyAcidMonobalency is value 60.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyAcidMonobalency", 0, reader).ToString()); // 一価不飽和脂肪酸[g]
                                    // FattyAcidPolyvalence is value 61, the last in the row. These
                                    // totals are copied, not computed from the acids above.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyAcidPolyvalence", 0, reader).ToString()); // 多価不飽和脂肪酸[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-2 fatty row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-2 fatty row as read.
                                    intCountREAD += 1;
                                }
                            }

                        }


                        // As in the carbohydrate section, the close and log sit after both
                        // branches and run for any ver.
                        reader.Close();
                        // Disposes the command before the shared log call.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [FoodAdditiveChartTomato] 添加物リスト-トマト成分 ========================================================================================================================

                intCountREAD = 0;

                // Both versions build 75 values per row, but not the same 75. Version 2 reads
                // zz-prefixed fatty-acid columns in place of the plain ones, drops the four
                // dietary-fiber columns after cholesterol, and appends four columns at the end, so
                // the positions after cholesterol differ between the layouts.
                tablename = "FoodAdditiveChartTomato";

                // The query runs before the version test, whatever ver holds.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader opened here is released by the using block even when neither
                    // branch runs.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Unlike the two sections above, this table is closed and logged inside
                        // each branch, so a ver other than "1" or "2" leaves no log entry for it.
                        // The using blocks still dispose the reader and command.
                        if (ver == "1")
                        {
                            // Version-1 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new 75-value list for each version-1 row.
                                    strValues = new List<string>();

                                    // foodid opens the row as an integer.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is the second value and is quoted.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // Energy appears twice, in kcal and in kJ. Both values are
                                    // copied as read, and neither is computed from the other.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calorie", 0, reader).ToString()); // エネルギー[kcal]
                                    // caloriekj is the fourth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caloriekj", 0, reader).ToString());   // エネルギー[kJ]
                                    // moisture is the fifth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moisture", 0, reader).ToString());    // 水分[g]
                                    // protein is the sixth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("protein", 0, reader).ToString()); // たんぱく質[g]
                                    // fat is the seventh value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fat", 0, reader).ToString());  // 脂質[g]
                                    // carbohydrate is the eighth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carbohydrate", 0, reader).ToString()); // 炭水化物[g]
                                    // ash is the ninth value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ash", 0, reader).ToString()); // 灰分[g]
                                    // The minerals from sodium to copper take positions ten to
                                    // seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sodium", 0, reader).ToString()); // ナトリウム[mg]
                                    // potassium is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("potassium", 0, reader).ToString());    // カリウム[mg]
                                    // calcium is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calcium", 0, reader).ToString()); // カルシウム[mg]
                                    // magnesium is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("magnesium", 0, reader).ToString());   // マグネシウム[mg]
                                    // phosphorus is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("phosphorus", 0, reader).ToString());   // リン[mg]
                                    // iron is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iron", 0, reader).ToString()); // 鉄[mg]
                                    // zinc is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zinc", 0, reader).ToString());    // 亜鉛[mg]
                                    // copper is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("copper", 0, reader).ToString());  // 銅[mg]
                                    // retinol begins the vitamin run at position eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinol", 0, reader).ToString()); // レチノール[μg]
                                    // carotin is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotin", 0, reader).ToString()); // β-カロテン[μg]
                                    // The retinol equivalent is copied, not derived from the two
                                    // values above, as value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinolequivalance", 0, reader).ToString()); // レチノール当量[μg]
                                    // vitamind is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamind", 0, reader).ToString());  // ビタミンD[μg]
                                    // vitamink is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamink", 0, reader).ToString());  // ビタミンK[μg]
                                    // vitaminb1 is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb1", 0, reader).ToString());// ビタミンB1[mg]
                                    // vitaminb2 is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb2", 0, reader).ToString());// ビタミンB2[mg]
                                    // niacin is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacin", 0, reader).ToString());// ナイアシン[mg]
                                    // The niacin equivalent is copied as its own value, number
                                    // twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacinequivalent", 0, reader).ToString());// ナイアシン当量[mg]

                                    // vitaminb6 is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb6", 0, reader).ToString());    // ビタミンB6[mg]
                                    // vitaminb12 is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb12", 0, reader).ToString());   // ビタミンB12[μg]
                                    // folicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("folicacid", 0, reader).ToString());    // 葉酸[μg]
                                    // pantothenicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pantothenicacid", 0, reader).ToString());   // パントテン酸[mg]
                                    // vitaminc is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminc", 0, reader).ToString()); // ビタミンC[mg]
                                    // Version 1 takes the plain fatty-acid columns here, as values
                                    // thirty-two to thirty-four. Version 2 puts zz-prefixed
                                    // columns in these same three positions.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fattyacidsaturation", 0, reader).ToString());    // 飽和脂肪酸[mg]
                                    // fattyacidmonobalency is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fattyacidmonobalency", 0, reader).ToString());    // 一価不飽和脂肪酸[mg]
                                    // fattyacidpolyvalence is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fattyacidpolyvalence", 0, reader).ToString());    // 多価不飽和脂肪酸[mg]
                                    // cholestrol is value thirty-five, the last position shared
                                    // unchanged with version 2 before the layouts diverge.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cholestrol", 0, reader).ToString()); // コレステロール[mg]
                                    // These four fiber values, positions thirty-six to
                                    // thirty-nine, exist only in the version-1 row.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("dietaryfibergross", 0, reader).ToString());    // 食物繊維総量[g]
                                    // highdietaryfiberwatersolubility is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("highdietaryfiberwatersolubility", 0, reader).ToString()); // 食物繊維・水溶性、高分子[g]
                                    // lowdietaryfiberwatersolubility is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lowdietaryfiberwatersolubility", 0, reader).ToString()); // 食物繊維・水溶性、低分子[g]
                                    // dietaryfiberinsolubility is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("dietaryfiberinsolubility", 0, reader).ToString()); // 食物繊維・不溶性[g]
                                    // Salt equivalent is value forty here, four positions later
                                    // than in version 2.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("saltsuitablequantity", 0, reader).ToString());    // 食塩相当量[g]
                                    // manganese is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("manganese", 0, reader).ToString());    // マンガン[mg]
                                    // The vegetable flag and flag1 to flag5 are read with GetInt
                                    // and written as numbers, not as True or False.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("greenandyellowvegetableflag", 0, reader).ToString());   // 緑黄色野菜（[フラグ]）
                                    // flag1 is value forty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag1", 0, reader).ToString()); // 調理小物 フラグ
                                    // flag2 is value forty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag2", 0, reader).ToString()); // 調味料 フラグ
                                    // flag3 is value forty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag3", 0, reader).ToString()); // 全部位 フラグ
                                    // flag4 is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag4", 0, reader).ToString()); // 廃棄部位 フラグ
                                    // flag5 is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag5", 0, reader).ToString()); // 精白 フラグ

                                    // comment1 and comment2 are the only text values besides
                                    // foodnumber in this row, so they are the ones given the
                                    // apostrophe replacement and quotes.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment1", "", reader).Replace("'", "’") + "'"); // 調味料 コメント
                                    // comment2 is value forty-nine.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment2", "", reader).Replace("'", "’") + "'"); // 精白 コメント

                                    // carotinalpha is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotinalpha", 0, reader).ToString()); // α-カロテン[μg]
                                    // carotinbeta, criptokisantin and betacarotinequivalence are
                                    // read with GetInt, while the neighbouring carotenoid and
                                    // tocopherol values are doubles.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("carotinbeta", 0, reader).ToString()); // β-クリプトキサンチン[μg]
                                    // criptokisantin is value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("criptokisantin", 0, reader).ToString()); // クリプトキサンチン[μg]
                                    // betacarotinequivalence is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("betacarotinequivalence", 0, reader).ToString()); // β-カロテン当量[μg]
                                    // The four tocopherol values, alpha to delta, take positions
                                    // fifty-four to fifty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolalpha", 0, reader).ToString()); // αーTE[mg]
                                    // tocopherolbeta is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolbeta", 0, reader).ToString()); // βーTE[mg]
                                    // tocopherolgamma is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolgamma", 0, reader).ToString());    // γーTE[mg]
                                    // tocopheroldelta is value fifty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopheroldelta", 0, reader).ToString()); // δーTE[mg]

                                    // aminoacidprotein is value fifty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidprotein", 0, reader).ToString());   // アミノ酸組成によるたんぱく質[g]
                                    // triacylglycerol is read here as well, separately from the
                                    // column of the same name in the fatty-acid chart tables.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール当量[g]
                                    // iodine is value sixty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iodine", 0, reader).ToString()); // ヨウ素[μg]
                                    // selenium is value sixty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("selenium", 0, reader).ToString()); // セレン[μg]
                                    // chromium is value sixty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chromium", 0, reader).ToString());    // クロム[μg]

                                    // moriputen is value sixty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moriputen", 0, reader).ToString()); // モリブデン[μg]
                                    // piochin is value sixty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("piochin", 0, reader).ToString()); // プロニン[g]
                                    // choavlm appears in this table too, as value sixty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString()); // 炭水化物[g]
                                    // alc is value sixty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("alc", 0, reader).ToString()); // アルコール[g]
                                    // nitra is value sixty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("nitra", 0, reader).ToString());    // 硝酸イオン[mg]
                                    // thebrn is value sixty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("thebrn", 0, reader).ToString()); // テオブロミン[mg]
                                    // caffn is value sixty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffn", 0, reader).ToString());   // カフェイン[mg]
                                    // tan is value seventy.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tan", 0, reader).ToString()); // タンニン[g]
                                    // polyphent is value seventy-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("polyphent", 0, reader).ToString());   // ポリフェノール[mg]
                                    // aceac is value seventy-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString()); // 酢酸[g]
                                    // cookingoil is value seventy-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cookingoil", 0, reader).ToString());  // 調理油（[g]）
                                    // oa is value seventy-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oa", 0, reader).ToString()); // 有機酸
                                    // weightchange is the 75th and final version-1 value.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("weightchange", 0, reader).ToString());    // 重量変化率（[%]）

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-1 tomato row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-1 tomato row as read.
                                    intCountREAD += 1;

                                }
                            }

                            // The version-1 branch closes the reader here; the version-2 branch
                            // repeats the same close, dispose and log steps.
                            reader.Close();
                            // Disposes the command inside the branch, before this table's log
                            // entry.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                        }else if(ver == "2")
                        {
                            // Version-2 rows are read only when the table has any.
                            if(reader.HasRows)
                            {
                                //読み込み
                                while(reader.Read())
                                {
                                    // A new 75-value list for each version-2 row.
                                    strValues = new List<string>();

                                    // foodid opens the version-2 row as well.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is again the second value.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // Positions three to thirty-one match version 1 exactly, from
                                    // calorie through vitaminc.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calorie", 0, reader).ToString()); // エネルギー[kcal]
                                    // caloriekj is value four, as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caloriekj", 0, reader).ToString());   // エネルギー[kJ]
                                    // moisture is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moisture", 0, reader).ToString());    // 水分[g]
                                    // protein is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("protein", 0, reader).ToString()); // たんぱく質[g]
                                    // fat is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fat", 0, reader).ToString());  // 脂質[g]
                                    // carbohydrate is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carbohydrate", 0, reader).ToString()); // 炭水化物[g]
                                    // ash is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ash", 0, reader).ToString()); // 灰分[g]
                                    // sodium is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sodium", 0, reader).ToString()); // ナトリウム[mg]
                                    // potassium is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("potassium", 0, reader).ToString());    // カリウム[mg]
                                    // calcium is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calcium", 0, reader).ToString()); // カルシウム[mg]
                                    // magnesium is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("magnesium", 0, reader).ToString());   // マグネシウム[mg]
                                    // phosphorus is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("phosphorus", 0, reader).ToString());   // リン[mg]
                                    // iron is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iron", 0, reader).ToString()); // 鉄[mg]
                                    // zinc is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zinc", 0, reader).ToString());    // 亜鉛[mg]
                                    // copper is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("copper", 0, reader).ToString());  // 銅[mg]
                                    // retinol is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinol", 0, reader).ToString()); // レチノール[μg]
                                    // carotin is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotin", 0, reader).ToString()); // β-カロテン[μg]
                                    // retinolequivalance is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinolequivalance", 0, reader).ToString()); // レチノール当量[μg]
                                    // vitamind is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamind", 0, reader).ToString());  // ビタミンD[μg]
                                    // vitamink is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamink", 0, reader).ToString());  // ビタミンK[μg]
                                    // vitaminb1 is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb1", 0, reader).ToString());// ビタミンB1[mg]
                                    // vitaminb2 is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb2", 0, reader).ToString());// ビタミンB2[mg]
                                    // niacin is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacin", 0, reader).ToString());// ナイアシン[mg]
                                    // niacinequivalent is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacinequivalent", 0, reader).ToString());// ナイアシン当量[mg]

                                    // vitaminb6 is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb6", 0, reader).ToString());    // ビタミンB6[mg]
                                    // vitaminb12 is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb12", 0, reader).ToString());   // ビタミンB12[μg]
                                    // folicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("folicacid", 0, reader).ToString());    // 葉酸[μg]
                                    // pantothenicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pantothenicacid", 0, reader).ToString());   // パントテン酸[mg]
                                    // vitaminc is value thirty-one, the last position before the
                                    // fatty-acid slots.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminc", 0, reader).ToString()); // ビタミンC[mg]
                                    // The zz-prefixed columns take positions thirty-two to
                                    // thirty-four here, the slots that the plain fatty-acid
                                    // columns fill in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zzfattyacidsaturation", 0, reader).ToString());    // zz飽和脂肪酸
                                    // zzfattyacidmonobalency is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zzfattyacidmonobalency", 0, reader).ToString());    // zz一価不飽和脂肪酸
                                    // zzfattyacidpolyvalence is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zzfattyacidpolyvalence", 0, reader).ToString());    // zz多価不飽和脂肪酸
                                    // cholestrol is value thirty-five in both versions.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cholestrol", 0, reader).ToString()); // コレステロール[mg]
                                    // Salt equivalent follows cholesterol directly, because the
                                    // four fiber columns of version 1 are absent. Every later
                                    // value sits four positions earlier than in version 1, up to
                                    // the appended tail; this one is value thirty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("saltsuitablequantity", 0, reader).ToString());    // 食塩相当量[g]
                                    // manganese is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("manganese", 0, reader).ToString());    // マンガン[mg]
                                    // greenandyellowvegetableflag is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("greenandyellowvegetableflag", 0, reader).ToString());   // 緑黄色野菜（[フラグ]）
                                    // flag1 is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag1", 0, reader).ToString()); // 調理小物 フラグ
                                    // flag2 is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag2", 0, reader).ToString()); // 調味料 フラグ
                                    // flag3 is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag3", 0, reader).ToString()); // 全部位 フラグ
                                    // flag4 is value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag4", 0, reader).ToString()); // 廃棄部位 フラグ
                                    // flag5 is value forty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag5", 0, reader).ToString()); // 精白 フラグ

                                    // comment1 is value forty-four and, with comment2, is quoted
                                    // text.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment1", "", reader).Replace("'", "’") + "'"); // 調味料 コメント
                                    // comment2 is value forty-five.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment2", "", reader).Replace("'", "’") + "'"); // 精白 コメント

                                    // carotinalpha is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotinalpha", 0, reader).ToString()); // α-カロテン[μg]
                                    // carotinbeta is value forty-seven, read with GetInt as in
                                    // version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("carotinbeta", 0, reader).ToString()); // β-クリプトキサンチン[μg]
                                    // criptokisantin is value forty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("criptokisantin", 0, reader).ToString()); // クリプトキサンチン[μg]
                                    // betacarotinequivalence is value forty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("betacarotinequivalence", 0, reader).ToString()); // β-カロテン当量[μg]
                                    // tocopherolalpha is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolalpha", 0, reader).ToString()); // αーTE[mg]
                                    // tocopherolbeta is value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolbeta", 0, reader).ToString()); // βーTE[mg]
                                    // tocopherolgamma is value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolgamma", 0, reader).ToString());    // γーTE[mg]
                                    // tocopheroldelta is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopheroldelta", 0, reader).ToString()); // δーTE[mg]

                                    // aminoacidprotein is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidprotein", 0, reader).ToString());   // アミノ酸組成によるたんぱく質[g]
                                    // triacylglycerol is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール当量[g]
                                    // iodine is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iodine", 0, reader).ToString()); // ヨウ素[μg]
                                    // selenium is value fifty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("selenium", 0, reader).ToString()); // セレン[μg]
                                    // chromium is value fifty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chromium", 0, reader).ToString());    // クロム[μg]

                                    // moriputen is value fifty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moriputen", 0, reader).ToString()); // モリブデン[μg]
                                    // piochin is value sixty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("piochin", 0, reader).ToString()); // プロニン[g]
                                    // choavlm is value sixty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString()); // 炭水化物[g]
                                    // alc is value sixty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("alc", 0, reader).ToString()); // アルコール[g]
                                    // nitra is value sixty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("nitra", 0, reader).ToString());    // 硝酸イオン[mg]
                                    // thebrn is value sixty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("thebrn", 0, reader).ToString()); // テオブロミン[mg]
                                    // caffn is value sixty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffn", 0, reader).ToString());   // カフェイン[mg]
                                    // tan is value sixty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tan", 0, reader).ToString()); // タンニン[g]
                                    // polyphent is value sixty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("polyphent", 0, reader).ToString());   // ポリフェノール[mg]
                                    // aceac is value sixty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString()); // 酢酸[g]
                                    // cookingoil is value sixty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cookingoil", 0, reader).ToString());  // 調理油（[g]）
                                    // oa is value seventy.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oa", 0, reader).ToString()); // 有機酸
                                    // weightchange is value seventy-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("weightchange", 0, reader).ToString());    // 重量変化率（[%]）

                                    // The four values from situryoutansui to tousitu exist only in
                                    // version 2 and bring the row back to 75 entries.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("situryoutansui", 0, reader).ToString());    // 歩留量(炭水化物)[g]
                                    // sasihikitansui is value seventy-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sasihikitansui", 0, reader).ToString());    // 差引量(炭水化物)[g]
                                    // toualc is value seventy-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("toualc", 0, reader).ToString());    // 投入量(アルコール)[g]
                                    // tousitu is value 75, the last in the version-2 row.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tousitu", 0, reader).ToString());    // 投入量(食塩相当量)[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-2 tomato row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-2 tomato row as read.
                                    intCountREAD += 1;

                                }
                            }

                            // Closes the reader inside the version-2 branch, before this branch's
                            // own log entry.
                            reader.Close();
                            // Disposes the command inside the branch.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                        }

                    }
                }


                //=== [foodgroupmaster] 原材料リスト-食品群 =================================================================================================

                intCountREAD = 0;

                // Builds seven values per row: major group id and name, minor group id and name,
                // group name, and two bool flags.
                tablename = "foodgroupmaster";

                // Reads the whole foodgroupmaster table on the shared connection and transaction.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // This reader supplies the seven-value group rows.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty group table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each food group row.
                                strValues = new List<string>();

                                // The group ids are integers and the names are quoted text,
                                // alternating id then name for the major and minor levels.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("majorgroupid", 0, reader).ToString());
                                // majorgroupname is the second value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("majorgroupname", "", reader).Replace("'", "’") + "'");

                                // minorgroupid is the third value.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("minorgroupid", 0, reader).ToString());
                                // minorgroupname is the fourth value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("minorgroupname", "", reader).Replace("'", "’") + "'");
                                // groupname is the fifth value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("groupname", "", reader).Replace("'", "’") + "'");
                                // isanimal and iscereals are written as True or False, with false
                                // as the fallback.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("isanimal", false, reader).ToString());
                                // iscereals is the seventh and last value.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("iscereals", false, reader).ToString());

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per food group row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the food group row as read.
                                intCountREAD += 1;
                            }
                        }

                        // Closes the group reader before logging.
                        reader.Close();
                        // Disposes the group command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodingredientallergy] 原材料リスト-アレルゲン ================================================================================================================

                intCountREAD = 0;

                // Same two-value shape as foodadditiveallergy: integer foodid, then the quoted
                // allergy category.
                tablename = "foodingredientallergy";

                // Reads the whole foodingredientallergy table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each row read here yields two values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty table is logged with Read=0.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A fresh two-value list for each row.
                                strValues = new List<string>();

                                // foodid is the first value.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                // The allergy category is the second value, quoted after the
                                // apostrophe replacement.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("allergycategory", "", reader).Replace("'", "’") + "'");  // アレルギー分類


                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per ingredient allergy row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the ingredient allergy row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the reader before logging.
                        reader.Close();
                        // Disposes the command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodingredientchartamino] 原材料リスト-アミノ酸成分表 ======================================================================================================

                intCountREAD = 0;

                // Has the same 29-value layout as FoodAdditiveChartAmino and, like it, does not
                // depend on ver.
                tablename = "foodingredientchartamino";

                // Reads the whole ingredient amino chart on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each row read here becomes 29 values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty ingredient amino chart is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each ingredient amino row.
                                strValues = new List<string>();

                                // foodid is the first of the 29 values.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());   // 食品ID
                                // foodnumber is the only quoted value in the row.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                // protein is the third value, a double like everything after it.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("protein", 0, reader).ToString());  // たんぱく質[g]
                                // isoleucine is value four.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("isoleucine", 0, reader).ToString());   // イソロイシン[mg]
                                // leucine is value five.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("leucine", 0, reader).ToString());   // ロイシン[mg]
                                // lysine is value six.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("lysine", 0, reader).ToString());  // リシン[mg]
                                // methionine is value seven.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("methionine", 0, reader).ToString()); // メチオニン[mg]
                                // cysteine is value eight.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("cysteine", 0, reader).ToString()); // シスチン[mg]

                                // The sulfur amino acid total is copied from the source as value
                                // nine, not summed.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("sulfuraminoacidtotal", 0, reader).ToString()); // 含硫アミノ酸合計
                                // phenylalanine is value ten.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("phenylalanine", 0, reader).ToString()); // フェニルアラニン[mg]
                                // thyrosin is value eleven.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("thyrosin", 0, reader).ToString());  // チロシン[mg]

                                // The aromatic total is copied as value twelve.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("aromaticaminoacidtotal", 0, reader).ToString());    // 芳香族アミノ酸合計

                                // threonine is value thirteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("threonine", 0, reader).ToString()); // スレオニン[mg]
                                // triptophan is value fourteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("triptophan", 0, reader).ToString());  // トリプトファン[mg]
                                // valine is value fifteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("valine", 0, reader).ToString());   // バリン[mg]

                                // histidine is value sixteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("histidine", 0, reader).ToString()); // ヒスチジン[mg]
                                // arginine is value seventeen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("arginine", 0, reader).ToString());  // アルギニン[mg]
                                // alanine is value eighteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("alanine", 0, reader).ToString());    // アラニン[mg]
                                // asparticacid is value nineteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("asparticacid", 0, reader).ToString()); // アスパラギン酸[mg]
                                // glutamicacid is value twenty.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("glutamicacid", 0, reader).ToString()); // グルタミン酸[mg]
                                // glycine is value twenty-one.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("glycine", 0, reader).ToString());  // グリシン[mg]
                                // proline is value twenty-two.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("proline", 0, reader).ToString()); // プロリン[mg]
                                // ceric is value twenty-three.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("ceric", 0, reader).ToString());   // セリン[mg]

                                // moisture is value twenty-four.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("moisture", 0, reader).ToString());   // 水分[g]

                                // aminoacidprotein is value twenty-five.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidprotein", 0, reader).ToString());   // アミノ酸組成によるたんぱく質[g]
                                // aminoacidtotal is value twenty-six, copied from the source.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidtotal", 0, reader).ToString());  // アミノ酸総量[mg]
                                // ammonia is value twenty-seven.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("ammonia", 0, reader).ToString()); // アンモニア[mg]
                                // surplusammonia is value twenty-eight.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("surplusammonia", 0, reader).ToString());   // 存在アンモニア[mg]
                                // hydroxyproline closes the row at 29 values.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("hydroxyproline", 0, reader).ToString());   // ヒドロキシプロリン[mg]

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per ingredient amino row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the ingredient amino row as read.
                                intCountREAD += 1;
                            }
                        }

                        // Closes the reader before logging.
                        reader.Close();
                        // Disposes the command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodingredientchartcar] 原材料リスト-炭水化物成分 =========================================================================================================================

                intCountREAD = 0;

                // Has the same two layouts as FoodAdditiveChartCar: 36 values for ver "1" and 44
                // for ver "2".
                tablename = "foodingredientchartcar";

                // The query runs before ver is tested.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader is disposed by its using block even when neither branch matches.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Unlike FoodAdditiveChartCar, the close and log are inside the branches
                        // here, so an unmatched ver produces no log line for this table.
                        if(ver == "1")
                        {
                            // Version-1 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new 36-value list for each version-1 row.
                                    strValues = new List<string>();

                                    // foodid is the first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is the second value and the only quoted one.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // water is value three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("water", 0, reader).ToString());    // 水分[g]
                                    // choavlm is value four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString());  // 炭水化物[g]

                                    //（糖類）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("starch", 0, reader).ToString());  // デンプン[g]
                                    // The sugars occupy positions five to twelve, starting with
                                    // starch on the line above.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glus", 0, reader).ToString());    // ブドウ糖[g]
                                    // frus is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("frus", 0, reader).ToString());    // 果糖[g]
                                    // gals is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gals", 0, reader).ToString());    // ガラクトース[g]
                                    // sucs is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucs", 0, reader).ToString());    // ショ糖[g]
                                    // mals is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mals", 0, reader).ToString());    // 麦芽糖[g]
                                    // lacs is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacs", 0, reader).ToString());    // 乳糖[g]
                                    // tres is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tres", 0, reader).ToString());    // トレハロース[g]

                                    // choavltotal is value thirteen, copied from the source.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavltotal", 0, reader).ToString()); // 利用可能炭水化物　総量[g]

                                    //（糖アルコール）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sortl", 0, reader).ToString());    // ソルビトール[g]
                                    // mantl is value fifteen, after sorbitol on the line above.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mantl", 0, reader).ToString());    // マンニトール[g]
                                    // forac begins the organic acids at position sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("forac", 0, reader).ToString());    // 蟻酸[g]
                                    // aceac is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString());    // 酢酸[g]
                                    // glyclac is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glyclac", 0, reader).ToString());    // グリコール酸[g]
                                    // lacac is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacac", 0, reader).ToString());    // 乳酸[g]
                                    // glucac is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glucac", 0, reader).ToString());    // グルコン酸[g]
                                    // oxalac is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oxalac", 0, reader).ToString());  // シュウ酸[g]
                                    // malonicac is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malonicac", 0, reader).ToString());    // マロン酸[g]
                                    // sucac is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucac", 0, reader).ToString());    // コハク酸[g]
                                    // fumac is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fumac", 0, reader).ToString()); // フマル酸[g]
                                    // malac is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malac", 0, reader).ToString()); // リンゴ酸[g]
                                    // tarac is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tarac", 0, reader).ToString());   // 酒石酸[g]
                                    // gluakac is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gluakac", 0, reader).ToString()); // グルタル酸[g]
                                    // citac is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("citac", 0, reader).ToString()); // クエン酸[g]
                                    // salac is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("salac", 0, reader).ToString()); // サリチル酸[g]
                                    // pchouac is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pchouac", 0, reader).ToString()); // p-クマル酸[g]
                                    // caffac is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffac", 0, reader).ToString());  // カフェ酸[g]
                                    // ferac is value thirty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ferac", 0, reader).ToString()); // フェルラ酸[g]
                                    // chlrac is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chlrac", 0, reader).ToString());  // クロロゲン酸[g]
                                    // quinac is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("quinac", 0, reader).ToString()); // キナ酸[g]
                                    // orotic is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("orotic", 0, reader).ToString()); // オロト酸[g]

                                    // oatotal ends the version-1 row as value 36.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oatotal", 0, reader).ToString());  // 有機酸総量[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-1 ingredient carbohydrate row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-1 ingredient carbohydrate row as read.
                                    intCountREAD += 1;

                                }
                            }

                            // The version-1 close and log happen here; the version-2 branch has
                            // its own copy of these steps.
                            reader.Close();
                            // Disposes the command before this branch's log entry.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                        }else if(ver == "2")
                        {
                            // Version-2 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new 44-value list for each version-2 row.
                                    strValues = new List<string>();

                                    // The first 36 values repeat the version-1 list exactly,
                                    // starting with foodid.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is the second value.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // water is value three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("water", 0, reader).ToString());    // 水分[g]
                                    // choavlm is value four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString());  // 炭水化物[g]

                                    //（糖類）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("starch", 0, reader).ToString());  // デンプン[g]
                                    // The sugars again run from position five to twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glus", 0, reader).ToString());    // ブドウ糖[g]
                                    // frus is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("frus", 0, reader).ToString());    // 果糖[g]
                                    // gals is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gals", 0, reader).ToString());    // ガラクトース[g]
                                    // sucs is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucs", 0, reader).ToString());    // ショ糖[g]
                                    // mals is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mals", 0, reader).ToString());    // 麦芽糖[g]
                                    // lacs is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacs", 0, reader).ToString());    // 乳糖[g]
                                    // tres is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tres", 0, reader).ToString());    // トレハロース[g]

                                    // choavltotal is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavltotal", 0, reader).ToString()); // 利用可能炭水化物　総量[g]

                                    //（糖アルコール）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sortl", 0, reader).ToString());    // ソルビトール[g]
                                    // mantl is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("mantl", 0, reader).ToString());    // マンニトール[g]
                                    // forac is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("forac", 0, reader).ToString());    // 蟻酸[g]
                                    // aceac is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString());    // 酢酸[g]
                                    // glyclac is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glyclac", 0, reader).ToString());    // グリコール酸[g]
                                    // lacac is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lacac", 0, reader).ToString());    // 乳酸[g]
                                    // glucac is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("glucac", 0, reader).ToString());    // グルコン酸[g]
                                    // oxalac is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oxalac", 0, reader).ToString());  // シュウ酸[g]
                                    // malonicac is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malonicac", 0, reader).ToString());    // マロン酸[g]
                                    // sucac is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sucac", 0, reader).ToString());    // コハク酸[g]
                                    // fumac is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fumac", 0, reader).ToString()); // フマル酸[g]
                                    // malac is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("malac", 0, reader).ToString()); // リンゴ酸[g]
                                    // tarac is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tarac", 0, reader).ToString());   // 酒石酸[g]
                                    // gluakac is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gluakac", 0, reader).ToString()); // グルタル酸[g]
                                    // citac is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("citac", 0, reader).ToString()); // クエン酸[g]
                                    // salac is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("salac", 0, reader).ToString()); // サリチル酸[g]
                                    // pchouac is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pchouac", 0, reader).ToString()); // p-クマル酸[g]
                                    // caffac is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffac", 0, reader).ToString());  // カフェ酸[g]
                                    // ferac is value thirty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ferac", 0, reader).ToString()); // フェルラ酸[g]
                                    // chlrac is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chlrac", 0, reader).ToString());  // クロロゲン酸[g]
                                    // quinac is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("quinac", 0, reader).ToString()); // キナ酸[g]
                                    // orotic is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("orotic", 0, reader).ToString()); // オロト酸[g]

                                    // oatotal is value 36, the last position shared with version
                                    // 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oatotal", 0, reader).ToString());  // 有機酸総量[g]

                                    // The version-2 additions begin here as value 37.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pirogurutamin", 0, reader).ToString());  // ピログルタミン[g]
                                    // puropion is value 38.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("puropion", 0, reader).ToString());  // プロピオン酸[g]
                                    // suiyousei is value 39.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("suiyousei", 0, reader).ToString());  // 水溶性[g]
                                    // DietaryFiberInsolubility is value 40.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("DietaryFiberInsolubility", 0, reader).ToString());  // 食物繊維・不溶性[g]
                                    // HighDietaryFiberWaterSolubility is value 41.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("HighDietaryFiberWaterSolubility", 0, reader).ToString());  // 食物繊維・水溶性　高分子[g]
                                    // LowDietaryFiberWaterSolubility is value 42.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("LowDietaryFiberWaterSolubility", 0, reader).ToString());  // 食物繊維・水溶性　低分子[g]
                                    // nansyoukasei is value 43.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("nansyoukasei", 0, reader).ToString());  // 難消化性[g]
                                    // DietaryFiberGross is value 44, the last in the row, copied
                                    // rather than summed.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("DietaryFiberGross", 0, reader).ToString());  // 食物繊維総量[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-2 ingredient carbohydrate row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-2 ingredient carbohydrate row as read.
                                    intCountREAD += 1;

                                }
                            }

                            // The version-2 branch closes its reader here, before its own log
                            // entry.
                            reader.Close();
                            // Disposes the command inside the version-2 branch.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);
                        }

                    }
                }


                //=== [foodingredientchartfatty] 原材料リスト-脂肪成分 =============================================================================================================

                intCountREAD = 0;

                // Uses the same 57-value and 61-value layouts as FoodAdditiveChartFatty, selected
                // by ver.
                tablename = "foodingredientchartfatty";

                // The query runs before ver is tested.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader is released by its using block even when neither branch runs.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // The close and log sit inside each branch, so this table is not logged
                        // when ver is neither "1" nor "2".
                        if(ver == "1")
                        {
                            // Version-1 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new 57-value list for each version-1 row.
                                    strValues = new List<string>();

                                    // These lines carry no trailing notes, but their column
                                    // sequence matches the annotated FoodAdditiveChartFatty
                                    // version-1 list, which can serve as the reference for each
                                    // position.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());
                                    // foodnumber is the second value and the only quoted one.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");

                                    // butyricacid is value three, the first of the 46 individual
                                    // acids.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("butyricacid", 0, reader).ToString());
                                    // hexanoicacid is value four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexanoicacid", 0, reader).ToString());
                                    // octanoicacid is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octanoicacid", 0, reader).ToString());
                                    // decanoicacid is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decanoicacid", 0, reader).ToString());
                                    // decenoicacid is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decenoicacid", 0, reader).ToString());
                                    // lauricacid is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lauricacid", 0, reader).ToString());
                                    // myristicacid is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristicacid", 0, reader).ToString());
                                    // myristoleicacid is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristoleicacid", 0, reader).ToString());
                                    // pentadecanoicacid is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecanoicacid", 0, reader).ToString());
                                    // o15_0ant is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o15_0ant", 0, reader).ToString());
                                    // pentadecenoicacid is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecenoicacid", 0, reader).ToString());
                                    // palmiticacid is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmiticacid", 0, reader).ToString());
                                    // o16_0iso is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o16_0iso", 0, reader).ToString());
                                    // palmetoleicacid is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmetoleicacid", 0, reader).ToString());
                                    // hexadecatrienoicacid is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatrienoicacid", 0, reader).ToString());
                                    // heptadecanoicacid is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecanoicacid", 0, reader).ToString());
                                    // o17_0ant is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o17_0ant", 0, reader).ToString());
                                    // heptadecenoicacid is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecenoicacid", 0, reader).ToString());
                                    // stearicacid is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("stearicacid", 0, reader).ToString());
                                    // oleicacid is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oleicacid", 0, reader).ToString());
                                    // linoleicacid is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linoleicacid", 0, reader).ToString());
                                    // linolenicacid is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linolenicacid", 0, reader).ToString());
                                    // gammalinolenicacid is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gammalinolenicacid", 0, reader).ToString());
                                    // octadecatetraenoicacid is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatetraenoicacid", 0, reader).ToString());
                                    // arachicacid is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachicacid", 0, reader).ToString());
                                    // icosenoicacid is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosenoicacid", 0, reader).ToString());
                                    // icosadienoicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosadienoicacid", 0, reader).ToString());
                                    // icosatrienoicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacid", 0, reader).ToString());
                                    // icosatrienoicacidn3 is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacidn3", 0, reader).ToString());
                                    // icosatetraenoicacid is value thirty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatetraenoicacid", 0, reader).ToString());
                                    // arachidonicacid is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachidonicacid", 0, reader).ToString());
                                    // icosapentaenoicacid is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosapentaenoicacid", 0, reader).ToString());
                                    // behenicacid is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("behenicacid", 0, reader).ToString());
                                    // docosenoicacid is value thirty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosenoicacid", 0, reader).ToString());
                                    // docosadienoicacid is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosadienoicacid", 0, reader).ToString());
                                    // docosapentaenoicacidn3 is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn3", 0, reader).ToString());
                                    // docosapentaenoicacidn6 is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn6", 0, reader).ToString());
                                    // docosahexaenoicacid is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosahexaenoicacid", 0, reader).ToString());
                                    // lignocericacid is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lignocericacid", 0, reader).ToString());
                                    // tetracosenoicacid is value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tetracosenoicacid", 0, reader).ToString());
                                    // heptanoicacid is value forty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptanoicacid", 0, reader).ToString());
                                    // tridecanoicacid is value forty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tridecanoicacid", 0, reader).ToString());
                                    // hexadecadienoicacid is value forty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecadienoicacid", 0, reader).ToString());
                                    // hexadecatetraenoicacid is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatetraenoicacid", 0, reader).ToString());
                                    // henicosapentaenoicacidn3 is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("henicosapentaenoicacidn3", 0, reader).ToString());
                                    // docosatetraenoicacid is value forty-eight, the last
                                    // individual acid.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosatetraenoicacid", 0, reader).ToString());

                                    // n3polyvalent is value forty-nine, copied rather than summed.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n3polyvalent", 0, reader).ToString());    // n-3系多価不飽和脂肪酸[g]
                                    // n6polyvalent is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n6polyvalent", 0, reader).ToString());    // n-6系多価不飽和脂肪酸[g]

                                    // triacylglycerol is value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール[g]

                                    // f18d1total is read with GetInt here too, as value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("f18d1total", 0, reader).ToString()); // 18:1-計[g]

                                    // sysvaccenicacid is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sysvaccenicacid", 0, reader).ToString()); // シス-バクセン酸[g]
                                    // octadecatrienoate is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatrienoate", 0, reader).ToString());   // オクタデカトリエン酸[g]
                                    // heputadekajien is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heputadekajien", 0, reader).ToString());  // ヘプタデカジエン酸[g]
                                    // octadecadienoic is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecadienoic", 0, reader).ToString()); // オクタデカジエン酸[g]
                                    // unidentifiedfatty is value 57, the end of the version-1 row.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("unidentifiedfatty", 0, reader).ToString());   // 未同定脂肪酸（[g]）

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-1 ingredient fatty row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-1 ingredient fatty row as read.
                                    intCountREAD += 1;
                                }
                            }

                            // Version-1 close; the log entry for this branch follows.
                            reader.Close();
                            // Disposes the command inside the version-1 branch.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                        }else if(ver == "2")
                        {
                            // Version-2 rows are read only when the table has any.
                            if(reader.HasRows)
                            {
                                // Steps through every version-2 row.
                                while(reader.Read())
                                {
                                    // A new 61-value list for each version-2 row.
                                    strValues = new List<string>();

                                    // The first 57 values repeat the version-1 list above exactly;
                                    // keep the two lists in step when editing.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());
                                    // foodnumber is the second value.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");

                                    // butyricacid is value three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("butyricacid", 0, reader).ToString());
                                    // hexanoicacid is value four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexanoicacid", 0, reader).ToString());
                                    // octanoicacid is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octanoicacid", 0, reader).ToString());
                                    // decanoicacid is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decanoicacid", 0, reader).ToString());
                                    // decenoicacid is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("decenoicacid", 0, reader).ToString());
                                    // lauricacid is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lauricacid", 0, reader).ToString());
                                    // myristicacid is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristicacid", 0, reader).ToString());
                                    // myristoleicacid is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("myristoleicacid", 0, reader).ToString());
                                    // pentadecanoicacid is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecanoicacid", 0, reader).ToString());
                                    // o15_0ant is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o15_0ant", 0, reader).ToString());
                                    // pentadecenoicacid is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pentadecenoicacid", 0, reader).ToString());
                                    // palmiticacid is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmiticacid", 0, reader).ToString());
                                    // o16_0iso is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o16_0iso", 0, reader).ToString());
                                    // palmetoleicacid is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("palmetoleicacid", 0, reader).ToString());
                                    // hexadecatrienoicacid is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatrienoicacid", 0, reader).ToString());
                                    // heptadecanoicacid is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecanoicacid", 0, reader).ToString());
                                    // o17_0ant is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("o17_0ant", 0, reader).ToString());
                                    // heptadecenoicacid is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptadecenoicacid", 0, reader).ToString());
                                    // stearicacid is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("stearicacid", 0, reader).ToString());
                                    // oleicacid is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oleicacid", 0, reader).ToString());
                                    // linoleicacid is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linoleicacid", 0, reader).ToString());
                                    // linolenicacid is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("linolenicacid", 0, reader).ToString());
                                    // gammalinolenicacid is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("gammalinolenicacid", 0, reader).ToString());
                                    // octadecatetraenoicacid is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatetraenoicacid", 0, reader).ToString());
                                    // arachicacid is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachicacid", 0, reader).ToString());
                                    // icosenoicacid is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosenoicacid", 0, reader).ToString());
                                    // icosadienoicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosadienoicacid", 0, reader).ToString());
                                    // icosatrienoicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacid", 0, reader).ToString());
                                    // icosatrienoicacidn3 is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatrienoicacidn3", 0, reader).ToString());
                                    // icosatetraenoicacid is value thirty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosatetraenoicacid", 0, reader).ToString());
                                    // arachidonicacid is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("arachidonicacid", 0, reader).ToString());
                                    // icosapentaenoicacid is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("icosapentaenoicacid", 0, reader).ToString());
                                    // behenicacid is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("behenicacid", 0, reader).ToString());
                                    // docosenoicacid is value thirty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosenoicacid", 0, reader).ToString());
                                    // docosadienoicacid is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosadienoicacid", 0, reader).ToString());
                                    // docosapentaenoicacidn3 is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn3", 0, reader).ToString());
                                    // docosapentaenoicacidn6 is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosapentaenoicacidn6", 0, reader).ToString());
                                    // docosahexaenoicacid is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosahexaenoicacid", 0, reader).ToString());
                                    // lignocericacid is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lignocericacid", 0, reader).ToString());
                                    // tetracosenoicacid is value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tetracosenoicacid", 0, reader).ToString());
                                    // heptanoicacid is value forty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heptanoicacid", 0, reader).ToString());
                                    // tridecanoicacid is value forty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tridecanoicacid", 0, reader).ToString());
                                    // hexadecadienoicacid is value forty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecadienoicacid", 0, reader).ToString());
                                    // hexadecatetraenoicacid is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("hexadecatetraenoicacid", 0, reader).ToString());
                                    // henicosapentaenoicacidn3 is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("henicosapentaenoicacidn3", 0, reader).ToString());
                                    // docosatetraenoicacid is value forty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("docosatetraenoicacid", 0, reader).ToString());

                                    // n3polyvalent is value forty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n3polyvalent", 0, reader).ToString());    // n-3系多価不飽和脂肪酸[g]
                                    // n6polyvalent is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("n6polyvalent", 0, reader).ToString());    // n-6系多価不飽和脂肪酸[g]

                                    // triacylglycerol is value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール[g]

                                    // f18d1total is value fifty-two, read with GetInt.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("f18d1total", 0, reader).ToString()); // 18:1-計[g]

                                    // sysvaccenicacid is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sysvaccenicacid", 0, reader).ToString()); // シス-バクセン酸[g]
                                    // octadecatrienoate is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecatrienoate", 0, reader).ToString());   // オクタデカトリエン酸[g]
                                    // heputadekajien is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("heputadekajien", 0, reader).ToString());  // ヘプタデカジエン酸[g]
                                    // octadecadienoic is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("octadecadienoic", 0, reader).ToString()); // オクタデカジエン酸[g]
                                    // unidentifiedfatty is value 57, the last value shared with
                                    // version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("unidentifiedfatty", 0, reader).ToString());   // 未同定脂肪酸（[g]）

                                    //（脂肪）
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyTotal", 0, reader).ToString());  // 脂肪酸総量[g]
                                    // The version-2 fat totals fill positions 58 to 61, starting
                                    // with FattyTotal on the line above; FattyAcidSaturation is
                                    // value 59.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyAcidSaturation", 0, reader).ToString()); // 飽和脂肪酸[g]
                                    // FattyAcidMonobalency is value 60.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyAcidMonobalency", 0, reader).ToString()); // 一価不飽和脂肪酸[g]
                                    // FattyAcidPolyvalence is value 61, ending the version-2 row.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("FattyAcidPolyvalence", 0, reader).ToString()); // 多価不飽和脂肪酸[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-2 ingredient fatty row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-2 ingredient fatty row as read.
                                    intCountREAD += 1;
                                }
                            }

                            // Version-2 close, followed by this branch's log entry.
                            reader.Close();
                            // Disposes the command inside the version-2 branch.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);
                        }

                    }
                }


                //=== [foodingredientcharttomato] 原材料リスト-トマト成分 ==========================================================================================================

                intCountREAD = 0;

                // Uses the same two 75-value layouts as FoodAdditiveChartTomato, with the same
                // position shift after cholesterol between versions.
                tablename = "foodingredientcharttomato";

                // The query runs before ver is tested.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // The reader is released by its using block even when neither branch matches.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // The close and log sit inside each branch, so an unmatched ver leaves
                        // this table unlogged.
                        if (ver == "1")
                        {
                            // Version-1 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new 75-value list for each version-1 row.
                                    strValues = new List<string>();

                                    // foodid is the first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is the second value and is quoted.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // calorie is value three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calorie", 0, reader).ToString()); // エネルギー[kcal]
                                    // caloriekj is value four, copied separately rather than
                                    // converted from kcal.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caloriekj", 0, reader).ToString());   // エネルギー[kJ]
                                    // moisture is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moisture", 0, reader).ToString());    // 水分[g]
                                    // protein is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("protein", 0, reader).ToString()); // たんぱく質[g]
                                    // fat is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fat", 0, reader).ToString());  // 脂質[g]
                                    // carbohydrate is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carbohydrate", 0, reader).ToString()); // 炭水化物[g]
                                    // ash is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ash", 0, reader).ToString()); // 灰分[g]
                                    // sodium is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sodium", 0, reader).ToString()); // ナトリウム[mg]
                                    // potassium is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("potassium", 0, reader).ToString());    // カリウム[mg]
                                    // calcium is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calcium", 0, reader).ToString()); // カルシウム[mg]
                                    // magnesium is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("magnesium", 0, reader).ToString());   // マグネシウム[mg]
                                    // phosphorus is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("phosphorus", 0, reader).ToString());   // リン[mg]
                                    // iron is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iron", 0, reader).ToString()); // 鉄[mg]
                                    // zinc is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zinc", 0, reader).ToString());    // 亜鉛[mg]
                                    // copper is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("copper", 0, reader).ToString());  // 銅[mg]
                                    // retinol is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinol", 0, reader).ToString()); // レチノール[μg]
                                    // carotin is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotin", 0, reader).ToString()); // β-カロテン[μg]
                                    // retinolequivalance is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinolequivalance", 0, reader).ToString()); // レチノール当量[μg]
                                    // vitamind is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamind", 0, reader).ToString());  // ビタミンD[μg]
                                    // vitamink is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamink", 0, reader).ToString());  // ビタミンK[μg]
                                    // vitaminb1 is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb1", 0, reader).ToString());// ビタミンB1[mg]
                                    // vitaminb2 is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb2", 0, reader).ToString());// ビタミンB2[mg]
                                    // niacin is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacin", 0, reader).ToString());// ナイアシン[mg]
                                    // niacinequivalent is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacinequivalent", 0, reader).ToString());// ナイアシン当量[mg]

                                    // vitaminb6 is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb6", 0, reader).ToString());    // ビタミンB6[mg]
                                    // vitaminb12 is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb12", 0, reader).ToString());   // ビタミンB12[μg]
                                    // folicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("folicacid", 0, reader).ToString());    // 葉酸[μg]
                                    // pantothenicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pantothenicacid", 0, reader).ToString());   // パントテン酸[mg]
                                    // vitaminc is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminc", 0, reader).ToString()); // ビタミンC[mg]
                                    // The plain fatty-acid columns fill positions thirty-two to
                                    // thirty-four in version 1, where version 2 reads the
                                    // zz-prefixed columns.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fattyacidsaturation", 0, reader).ToString());    // 飽和脂肪酸[mg]
                                    // fattyacidmonobalency is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fattyacidmonobalency", 0, reader).ToString());    // 一価不飽和脂肪酸[mg]
                                    // fattyacidpolyvalence is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fattyacidpolyvalence", 0, reader).ToString());    // 多価不飽和脂肪酸[mg]
                                    // cholestrol is value thirty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cholestrol", 0, reader).ToString()); // コレステロール[mg]
                                    // The four fiber values in positions thirty-six to thirty-nine
                                    // exist only in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("dietaryfibergross", 0, reader).ToString());    // 食物繊維総量[g]
                                    // highdietaryfiberwatersolubility is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("highdietaryfiberwatersolubility", 0, reader).ToString()); // 食物繊維・水溶性、高分子[g]
                                    // lowdietaryfiberwatersolubility is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("lowdietaryfiberwatersolubility", 0, reader).ToString()); // 食物繊維・水溶性、低分子[g]
                                    // dietaryfiberinsolubility is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("dietaryfiberinsolubility", 0, reader).ToString()); // 食物繊維・不溶性[g]
                                    // saltsuitablequantity is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("saltsuitablequantity", 0, reader).ToString());    // 食塩相当量[g]
                                    // manganese is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("manganese", 0, reader).ToString());    // マンガン[mg]
                                    // greenandyellowvegetableflag is an integer, value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("greenandyellowvegetableflag", 0, reader).ToString());   // 緑黄色野菜（[フラグ]）
                                    // flag1 is value forty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag1", 0, reader).ToString()); // 調理小物 フラグ
                                    // flag2 is value forty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag2", 0, reader).ToString()); // 調味料 フラグ
                                    // flag3 is value forty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag3", 0, reader).ToString()); // 全部位 フラグ
                                    // flag4 is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag4", 0, reader).ToString()); // 廃棄部位 フラグ
                                    // flag5 is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag5", 0, reader).ToString()); // 精白 フラグ

                                    // comment1 is quoted text, value forty-eight.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment1", "", reader).Replace("'", "’") + "'"); // 調味料 コメント
                                    // comment2 is value forty-nine.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment2", "", reader).Replace("'", "’") + "'"); // 精白 コメント

                                    // carotinalpha is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotinalpha", 0, reader).ToString()); // α-カロテン[μg]
                                    // carotinbeta is read with GetInt as value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("carotinbeta", 0, reader).ToString()); // β-クリプトキサンチン[μg]
                                    // criptokisantin is value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("criptokisantin", 0, reader).ToString()); // クリプトキサンチン[μg]
                                    // betacarotinequivalence is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("betacarotinequivalence", 0, reader).ToString()); // β-カロテン当量[μg]
                                    // tocopherolalpha is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolalpha", 0, reader).ToString()); // αーTE[mg]
                                    // tocopherolbeta is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolbeta", 0, reader).ToString()); // βーTE[mg]
                                    // tocopherolgamma is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolgamma", 0, reader).ToString());    // γーTE[mg]
                                    // tocopheroldelta is value fifty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopheroldelta", 0, reader).ToString()); // δーTE[mg]

                                    // aminoacidprotein is value fifty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidprotein", 0, reader).ToString());   // アミノ酸組成によるたんぱく質[g]
                                    // triacylglycerol is value fifty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール当量[g]
                                    // iodine is value sixty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iodine", 0, reader).ToString()); // ヨウ素[μg]
                                    // selenium is value sixty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("selenium", 0, reader).ToString()); // セレン[μg]
                                    // chromium is value sixty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chromium", 0, reader).ToString());    // クロム[μg]

                                    // moriputen is value sixty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moriputen", 0, reader).ToString()); // モリブデン[μg]
                                    // piochin is value sixty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("piochin", 0, reader).ToString()); // プロニン[g]
                                    // choavlm is value sixty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString()); // 炭水化物[g]
                                    // alc is value sixty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("alc", 0, reader).ToString()); // アルコール[g]
                                    // nitra is value sixty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("nitra", 0, reader).ToString());    // 硝酸イオン[mg]
                                    // thebrn is value sixty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("thebrn", 0, reader).ToString()); // テオブロミン[mg]
                                    // caffn is value sixty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffn", 0, reader).ToString());   // カフェイン[mg]
                                    // tan is value seventy.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tan", 0, reader).ToString()); // タンニン[g]
                                    // polyphent is value seventy-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("polyphent", 0, reader).ToString());   // ポリフェノール[mg]
                                    // aceac is value seventy-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString()); // 酢酸[g]
                                    // cookingoil is value seventy-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cookingoil", 0, reader).ToString());  // 調理油（[g]）
                                    // oa is value seventy-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oa", 0, reader).ToString()); // 有機酸
                                    // weightchange is value 75, the last in the version-1 row.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("weightchange", 0, reader).ToString());    // 重量変化率（[%]）

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-1 ingredient tomato row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-1 ingredient tomato row as read.
                                    intCountREAD += 1;

                                }
                            }

                            // Version-1 close, followed by this branch's log entry.
                            reader.Close();
                            // Disposes the command inside the version-1 branch.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                        }else if(ver == "2")
                        {
                            // Version-2 rows are read only when the table has any.
                            if (reader.HasRows)
                            {
                                //読み込み
                                while (reader.Read())
                                {
                                    // A new 75-value list for each version-2 row.
                                    strValues = new List<string>();

                                    // foodid is the first value.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());    //食品ID
                                    // foodnumber is the second value.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");  // 食品ナンバ

                                    // calorie is value three, and the version-2 row matches
                                    // version 1 up to vitaminc.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calorie", 0, reader).ToString()); // エネルギー[kcal]
                                    // caloriekj is value four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caloriekj", 0, reader).ToString());   // エネルギー[kJ]
                                    // moisture is value five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moisture", 0, reader).ToString());    // 水分[g]
                                    // protein is value six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("protein", 0, reader).ToString()); // たんぱく質[g]
                                    // fat is value seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("fat", 0, reader).ToString());  // 脂質[g]
                                    // carbohydrate is value eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carbohydrate", 0, reader).ToString()); // 炭水化物[g]
                                    // ash is value nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("ash", 0, reader).ToString()); // 灰分[g]
                                    // sodium is value ten.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sodium", 0, reader).ToString()); // ナトリウム[mg]
                                    // potassium is value eleven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("potassium", 0, reader).ToString());    // カリウム[mg]
                                    // calcium is value twelve.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("calcium", 0, reader).ToString()); // カルシウム[mg]
                                    // magnesium is value thirteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("magnesium", 0, reader).ToString());   // マグネシウム[mg]
                                    // phosphorus is value fourteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("phosphorus", 0, reader).ToString());   // リン[mg]
                                    // iron is value fifteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iron", 0, reader).ToString()); // 鉄[mg]
                                    // zinc is value sixteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zinc", 0, reader).ToString());    // 亜鉛[mg]
                                    // copper is value seventeen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("copper", 0, reader).ToString());  // 銅[mg]
                                    // retinol is value eighteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinol", 0, reader).ToString()); // レチノール[μg]
                                    // carotin is value nineteen.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotin", 0, reader).ToString()); // β-カロテン[μg]
                                    // retinolequivalance is value twenty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("retinolequivalance", 0, reader).ToString()); // レチノール当量[μg]
                                    // vitamind is value twenty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamind", 0, reader).ToString());  // ビタミンD[μg]
                                    // vitamink is value twenty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitamink", 0, reader).ToString());  // ビタミンK[μg]
                                    // vitaminb1 is value twenty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb1", 0, reader).ToString());// ビタミンB1[mg]
                                    // vitaminb2 is value twenty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb2", 0, reader).ToString());// ビタミンB2[mg]
                                    // niacin is value twenty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacin", 0, reader).ToString());// ナイアシン[mg]
                                    // niacinequivalent is value twenty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("niacinequivalent", 0, reader).ToString());// ナイアシン当量[mg]

                                    // vitaminb6 is value twenty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb6", 0, reader).ToString());    // ビタミンB6[mg]
                                    // vitaminb12 is value twenty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminb12", 0, reader).ToString());   // ビタミンB12[μg]
                                    // folicacid is value twenty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("folicacid", 0, reader).ToString());    // 葉酸[μg]
                                    // pantothenicacid is value thirty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("pantothenicacid", 0, reader).ToString());   // パントテン酸[mg]
                                    // vitaminc is value thirty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("vitaminc", 0, reader).ToString()); // ビタミンC[mg]
                                    // The zz-prefixed fatty-acid columns fill positions thirty-two
                                    // to thirty-four in place of the plain ones.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zzfattyacidsaturation", 0, reader).ToString());    // zz飽和脂肪酸
                                    // zzfattyacidmonobalency is value thirty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zzfattyacidmonobalency", 0, reader).ToString());    // zz一価不飽和脂肪酸
                                    // zzfattyacidpolyvalence is value thirty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("zzfattyacidpolyvalence", 0, reader).ToString());    // zz多価不飽和脂肪酸
                                    // cholestrol is value thirty-five, as in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cholestrol", 0, reader).ToString()); // コレステロール[mg]
                                    // With no fiber columns in between, salt equivalent is value
                                    // thirty-six, four positions earlier than in version 1.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("saltsuitablequantity", 0, reader).ToString());    // 食塩相当量[g]
                                    // manganese is value thirty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("manganese", 0, reader).ToString());    // マンガン[mg]
                                    // greenandyellowvegetableflag is value thirty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("greenandyellowvegetableflag", 0, reader).ToString());   // 緑黄色野菜（[フラグ]）
                                    // flag1 is value thirty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag1", 0, reader).ToString()); // 調理小物 フラグ
                                    // flag2 is value forty.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag2", 0, reader).ToString()); // 調味料 フラグ
                                    // flag3 is value forty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag3", 0, reader).ToString()); // 全部位 フラグ
                                    // flag4 is value forty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag4", 0, reader).ToString()); // 廃棄部位 フラグ
                                    // flag5 is value forty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("flag5", 0, reader).ToString()); // 精白 フラグ

                                    // comment1 is value forty-four.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment1", "", reader).Replace("'", "’") + "'"); // 調味料 コメント
                                    // comment2 is value forty-five.
                                    strValues.Add("'" + Classes.MdbFoodDBService.GetString("comment2", "", reader).Replace("'", "’") + "'"); // 精白 コメント

                                    // carotinalpha is value forty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("carotinalpha", 0, reader).ToString()); // α-カロテン[μg]
                                    // carotinbeta is value forty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("carotinbeta", 0, reader).ToString()); // β-クリプトキサンチン[μg]
                                    // criptokisantin is value forty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("criptokisantin", 0, reader).ToString()); // クリプトキサンチン[μg]
                                    // betacarotinequivalence is value forty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetInt("betacarotinequivalence", 0, reader).ToString()); // β-カロテン当量[μg]
                                    // tocopherolalpha is value fifty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolalpha", 0, reader).ToString()); // αーTE[mg]
                                    // tocopherolbeta is value fifty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolbeta", 0, reader).ToString()); // βーTE[mg]
                                    // tocopherolgamma is value fifty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopherolgamma", 0, reader).ToString());    // γーTE[mg]
                                    // tocopheroldelta is value fifty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tocopheroldelta", 0, reader).ToString()); // δーTE[mg]

                                    // aminoacidprotein is value fifty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aminoacidprotein", 0, reader).ToString());   // アミノ酸組成によるたんぱく質[g]
                                    // triacylglycerol is value fifty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("triacylglycerol", 0, reader).ToString()); // トリアシルグリセロール当量[g]
                                    // iodine is value fifty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("iodine", 0, reader).ToString()); // ヨウ素[μg]
                                    // selenium is value fifty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("selenium", 0, reader).ToString()); // セレン[μg]
                                    // chromium is value fifty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("chromium", 0, reader).ToString());    // クロム[μg]

                                    // moriputen is value fifty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("moriputen", 0, reader).ToString()); // モリブデン[μg]
                                    // piochin is value sixty.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("piochin", 0, reader).ToString()); // プロニン[g]
                                    // choavlm is value sixty-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("choavlm", 0, reader).ToString()); // 炭水化物[g]
                                    // alc is value sixty-two.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("alc", 0, reader).ToString()); // アルコール[g]
                                    // nitra is value sixty-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("nitra", 0, reader).ToString());    // 硝酸イオン[mg]
                                    // thebrn is value sixty-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("thebrn", 0, reader).ToString()); // テオブロミン[mg]
                                    // caffn is value sixty-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("caffn", 0, reader).ToString());   // カフェイン[mg]
                                    // tan is value sixty-six.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tan", 0, reader).ToString()); // タンニン[g]
                                    // polyphent is value sixty-seven.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("polyphent", 0, reader).ToString());   // ポリフェノール[mg]
                                    // aceac is value sixty-eight.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("aceac", 0, reader).ToString()); // 酢酸[g]
                                    // cookingoil is value sixty-nine.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("cookingoil", 0, reader).ToString());  // 調理油（[g]）
                                    // oa is value seventy.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("oa", 0, reader).ToString()); // 有機酸
                                    // weightchange is value seventy-one.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("weightchange", 0, reader).ToString());    // 重量変化率（[%]）

                                    // The four version-2-only values start here and fill positions
                                    // seventy-two to seventy-five.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("situryoutansui", 0, reader).ToString());    // 歩留量(炭水化物)[g]
                                    // sasihikitansui is value seventy-three.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("sasihikitansui", 0, reader).ToString());    // 差引量(炭水化物)[g]
                                    // toualc is value seventy-four.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("toualc", 0, reader).ToString());    // 投入量(アルコール)[g]
                                    // tousitu is value 75, ending the version-2 row.
                                    strValues.Add(Classes.MdbFoodDBService.GetDouble("tousitu", 0, reader).ToString());    // 投入量(食塩相当量)[g]

                                    //=== Write ==========================================
                                    sqlwork = InsertSqlSet(strValues, "");

                                    // Makes one insert per version-2 ingredient tomato row.
                                    intCountWRITE += InsertServer(tablename, sqlwork);

                                    // Counts the version-2 ingredient tomato row as read.
                                    intCountREAD += 1;

                                }
                            }

                            // Version-2 close, followed by this branch's log entry.
                            reader.Close();
                            // Disposes the command inside the version-2 branch.
                            cmd.Dispose();

                            //ログ
                            BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);
                        }

                    }
                }


                //=== [foodingredientmaster] 原材料リスト＿原材料 =================================================================================================================

                intCountREAD = 0;

                // Builds seventeen values per row, in the same order and with the same helper
                // types as foodadditivemaster.
                tablename = "foodingredientmaster";

                // Reads the whole foodingredientmaster table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each ingredient row read here becomes seventeen values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty ingredient table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each ingredient row.
                                strValues = new List<string>();

                                // foodid is the first value, an integer.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());
                                // foodnumber is read as text and quoted, so its characters are
                                // copied as stored.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");
                                // foodname is value three.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodname", "", reader).Replace("'", "’") + "'");
                                // fooddisp is value four.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("fooddisp", "", reader).Replace("'", "’") + "'");
                                // ingredientname is value five.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("ingredientname", "", reader).Replace("'", "’") + "'");
                                // furigana is value six.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("furigana", "", reader).Replace("'", "’") + "'");
                                // origin is value seven.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("origin", "", reader).Replace("'", "’") + "'");
                                // The two classification ids are integers in positions eight and
                                // nine.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("majorclassificationid", 0, reader).ToString());
                                // minorclassificationid is value nine.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("minorclassificationid", 0, reader).ToString());
                                // scrappagerate is the first of five doubles, in positions ten to
                                // fourteen, formatted by double.ToString() under the current
                                // culture.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("scrappagerate", 0, reader).ToString());    // 廃棄率
                                // weightchangerate is value eleven.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("weightchangerate", 0, reader).ToString());    // 重量変化率
                                // weight is value twelve, copied rather than derived from the
                                // rates.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("weight", 0, reader).ToString());    // 可食部重量（廃棄率を除いた部分）
                                // cost is value thirteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("cost", 0, reader).ToString());    // コスト
                                // gmo is read as a double, matching foodadditivemaster, as value
                                // fourteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("gmo", 0, reader).ToString());    // 遺伝子組換え情報
                                // bikou is value fifteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("bikou", "", reader).Replace("'", "’") + "'");    // 備考
                                // source is value sixteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("source", "", reader).Replace("'", "’") + "'");    // 出典
                                // notuse is value seventeen, written as True or False.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("notuse", false, reader).ToString());    // 使わない

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per ingredient row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the ingredient row as read.
                                intCountREAD += 1;
                            }
                        }

                        // Closes the ingredient reader before logging.
                        reader.Close();
                        // Disposes the ingredient command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodlabelitem] ラベルテンプレート(表ceItm)  ============================================================================================================

                intCountREAD = 0;

                // Builds six values per row: item code, item name, display name, default and
                // current display order, and a label visibility flag.
                tablename = "foodlabelitem";

                // Reads the whole foodlabelitem table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each label item row becomes six values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty label item table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each label item.
                                strValues = new List<string>();

                                // itemcode is quoted text in the first position, unlike the
                                // integer ids that lead most tables here.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("itemcode", "", reader).Replace("'", "’") + "'");
                                // itemname is value two.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("itemname", "", reader).Replace("'", "’") + "'");
                                // dispname is value three.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("dispname", "", reader).Replace("'", "’") + "'");
                                // disporderDefault and disporder are both copied, so a row whose
                                // current order differs from its default keeps both values.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporderDefault", 0, reader).ToString());
                                // disporder is value five.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporder", 0, reader).ToString());
                                // labelshow is the sixth and last value, written as True or False.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("labelshow", false, reader).ToString());

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per label item row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the label item row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the label item reader before logging.
                        reader.Close();
                        // Disposes the label item command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [foodusagemaster] 用途マスタ  ===================================================================================================================

                intCountREAD = 0;

                // Builds four values per row: usage id, quoted usage name, display type and
                // display order.
                tablename = "foodusagemaster";

                // Reads the whole foodusagemaster table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each usage row becomes four values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty usage master is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each usage master row.
                                strValues = new List<string>();

                                // usageid is an integer with fallback 0.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("usageid", 0, reader).ToString());
                                // usagename is the only text value in the row.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("usagename", "", reader).Replace("'", "’") + "'");
                                // disptype is value three.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disptype", 0, reader).ToString());
                                // disporder is the fourth and last value.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporder", 0, reader).ToString());

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per usage master row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the usage master row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the usage master reader before logging.
                        reader.Close();
                        // Disposes the usage master command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [nutritionitem] 栄養成分項目 ====================================================================================================================

                intCountREAD = 0;

                // Builds fourteen values per row, mixing ids, quoted labels, two bool flags and
                // integer layout settings.
                tablename = "nutritionitem";

                // Reads the whole nutritionitem table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each nutrition item row becomes fourteen values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty nutrition item table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each nutrition item.
                                strValues = new List<string>();

                                // itemid and itemtype are the two leading integers.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("itemid", 0, reader).ToString());
                                // itemtype is value two.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("itemtype", 0, reader).ToString());
                                // The four text values from itemcode to unit occupy positions
                                // three to six.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("itemcode", "", reader).Replace("'", "’") + "'");
                                // itemname is value four.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("itemname", "", reader).Replace("'", "’") + "'");
                                // dispname is value five.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("dispname", "", reader).Replace("'", "’") + "'");
                                // unit is copied as quoted text, like the other labels.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("unit", "", reader).Replace("'", "’") + "'");
                                // iseditable and isshowlabel are written as True or False, in
                                // positions seven and eight.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("iseditable", false, reader).ToString());
                                // isshowlabel is value eight.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("isshowlabel", false, reader).ToString());
                                // decimaldigit, disprow, dispcol and dispstyle are integers with
                                // fallback 0, in positions nine to twelve.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("decimaldigit", 0, reader).ToString());
                                // disprow is value ten.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disprow", 0, reader).ToString());
                                // dispcol is value eleven.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("dispcol", 0, reader).ToString());
                                // dispstyle is value twelve.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("dispstyle", 0, reader).ToString());
                                // As in foodlabelitem, the default order comes before the current
                                // order.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporderDefault", 0, reader).ToString());
                                // disporder is the fourteenth and last value.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporder", 0, reader).ToString());

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, "");

                                // Makes one insert per nutrition item row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the nutrition item row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the nutrition item reader before logging.
                        reader.Close();
                        // Disposes the nutrition item command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [productgroupmaster] ラベルテンプレート(表cmt10GROP) ===============================================================================================

                intCountREAD = 0;

                // The first of the three product sections that pass GroupCode to InsertSqlSet
                // instead of an empty string.
                tablename = "productgroupmaster";

                // Reads the whole productgroupmaster table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each product group row becomes four list values.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty product group table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each product group.
                                strValues = new List<string>();

                                // producttype is the first value, an integer.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("producttype", 0, reader).ToString());
                                // groupid is value two.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("groupid", 0, reader).ToString());
                                // groupname is the only quoted value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("groupname", "", reader).Replace("'", "’") + "'");
                                // disporder is the fourth and last list value. GroupCode, derived
                                // at the start of the method, is then passed to InsertSqlSet as
                                // its second argument.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporder", 0, reader).ToString());

                                //=== Write ==========================================
                                sqlwork = InsertSqlSet(strValues, GroupCode);

                                // Makes one insert per product group row.
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the product group row as read.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the product group reader before logging.
                        reader.Close();
                        // Disposes the product group command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [productdetail] 製品詳細 =============================================================================================================================

                intCountREAD = 0;

                // Eleven list values go through InsertSqlSet together with GroupCode, and two more
                // values are appended to its output afterwards.
                tablename = "productdetail";

                // Reads the whole productdetail table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each detail row becomes eleven list values plus two appended ones.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty detail table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each detail row.
                                strValues = new List<string>();

                                // productid and detailno come first as integers.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("productid", 0, reader).ToString());
                                // detailno is value two.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("detailno", 0, reader).ToString());
                                // The child product type and id are integers in positions three
                                // and four, with fallback 0.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("childproducttype", 0, reader).ToString());
                                // childproductid is value four.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("childproductid", 0, reader).ToString());
                                // foodid is value five.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("foodid", 0, reader).ToString());
                                // foodnumber is the first quoted value, in position six.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("foodnumber", "", reader).Replace("'", "’") + "'");
                                // weight is read as a double, while gmo further down is read as an
                                // integer.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("weight", 0, reader).ToString());
                                // origin is quoted text, value eight.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("origin", "", reader).Replace("'", "’") + "'");
                                // usagename is quoted text, value nine.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("usagename", "", reader).Replace("'", "’") + "'");
                                // gmo uses GetInt here, unlike the GetDouble reads of gmo in the
                                // two master tables.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("gmo", 0, reader).ToString());
                                // disporder is the eleventh and last list value.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("disporder", 0, reader).ToString());

                                // anbunkbn is concatenated after the text InsertSqlSet returns,
                                // with a leading comma, instead of being added to the list. If
                                // InsertSqlSet returned "1, 2, 'X'", sqlwork would become "1, 2,
                                // 'X', True". The value therefore follows everything InsertSqlSet
                                // produced, including anything it adds for GroupCode.
                                sqlwork = InsertSqlSet(strValues, GroupCode) + ", " 
                                        + Classes.MdbFoodDBService.GetBool("anbunkbn", false, reader).ToString(); 

                                // anbunoya is appended the same way, as an integer, and becomes
                                // the last value in the text sent to InsertServer.
                                sqlwork = sqlwork + ", "
                                        + Classes.MdbFoodDBService.GetInt("anbunoya", 0, reader).ToString();

                                //=== Write ==========================================
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the detail row as read; its write result was added just
                                // above.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the detail reader before logging.
                        reader.Close();
                        // Disposes the detail command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [productmaster] ラベルテンプレート(表cmt10RCP) =======================================================================================================

                intCountREAD = 0;

                // Twenty-five list values go through InsertSqlSet with GroupCode, and assortment
                // and nutritionlabelindx are appended to its output afterwards.
                tablename = "productmaster";

                // Reads the whole productmaster table on the shared connection.
                using (var cmd = new OleDbCommand("SELECT * FROM " + tablename, Classes.MdbFoodDBService.conMeister, Classes.MdbFoodDBService.trnMeister))
                {
                    // Each product row becomes twenty-five list values plus two appended ones.
                    using (var reader = cmd.ExecuteReader())
                    {
                        // An empty product table is still logged.
                        if (reader.HasRows)
                        {
                            //読み込み
                            while (reader.Read())
                            {
                                // A new list for each product row.
                                strValues = new List<string>();

                                // productid is the first value, an integer.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("productid", 0, reader).ToString());
                                // producttype is value two.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("producttype", 0, reader).ToString());
                                // productcode is quoted text in position three.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("productcode", "", reader).Replace("'", "’") + "'");
                                // productname is value four.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("productname", "", reader).Replace("'", "’") + "'");
                                // productdisp is value five.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("productdisp", "", reader).Replace("'", "’") + "'");
                                // productkana is value six.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("productkana", "", reader).Replace("'", "’") + "'");
                                // productgroup is an integer, value seven.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("productgroup", 0, reader).ToString());
                                // Dates are formatted as yyyy/MM/dd and quoted; a
                                // DateTime.MinValue fallback is written as '0001/01/01'. In a .NET
                                // custom format, / stands for the current culture's date
                                // separator.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetDateTime("creationdate", DateTime.MinValue, reader).ToString("yyyy/MM/dd") + "'");
                                // expirationtype is an integer between the two dates, value nine.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("expirationtype", 0, reader).ToString());
                                // expirationdate is formatted the same way as creationdate, as
                                // value ten.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetDateTime("expirationdate", DateTime.MinValue, reader).ToString("yyyy/MM/dd") + "'");
                                // expirationtext is value eleven.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("expirationtext", "", reader).Replace("'", "’") + "'");
                                // capacityvalue is a double, and the quoted unit follows it as
                                // value thirteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("capacityvalue", 0, reader).ToString());
                                // capacityunit is value thirteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("capacityunit", "", reader).Replace("'", "’") + "'");
                                // contaminationshow is written as True or False, value fourteen.
                                strValues.Add(Classes.MdbFoodDBService.GetBool("contaminationshow", false, reader).ToString());
                                // contaminationtext is value fifteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("contaminationtext", "", reader).Replace("'", "’") + "'");
                                // storageprocedure is value sixteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("storageprocedure", "", reader).Replace("'", "’") + "'");
                                // labelweighttext is quoted, and its numeric counterpart comes
                                // next as a double.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("labelweighttext", "", reader).Replace("'", "’") + "'");
                                // labelweightvalue is value eighteen.
                                strValues.Add(Classes.MdbFoodDBService.GetDouble("labelweightvalue", 0, reader).ToString());
                                // label is quoted text, value nineteen.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("label", "", reader).Replace("'", "’") + "'");
                                // Four company ids follow as integers, in the same seller,
                                // processor, importer, manufacturer order as the role flags copied
                                // from companymaster.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("sellerid", 0, reader).ToString());
                                // processorId is value twenty-one.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("processorId", 0, reader).ToString());
                                // importerId is value twenty-two.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("importerId", 0, reader).ToString());
                                // manufacturerId is value twenty-three.
                                strValues.Add(Classes.MdbFoodDBService.GetInt("manufacturerId", 0, reader).ToString());
                                // recipe is quoted text, value twenty-four.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("recipe", "", reader).Replace("'", "’") + "'");
                                // remarks is the 25th and last list value.
                                strValues.Add("'" + Classes.MdbFoodDBService.GetString("remarks", "", reader).Replace("'", "’") + "'");

                                // assortment is appended as True or False after the InsertSqlSet
                                // text, the same technique productdetail uses, so it follows all
                                // of that text rather than sitting among the list values.
                                sqlwork = InsertSqlSet(strValues,GroupCode)
                                        + ", "
                                        + Classes.MdbFoodDBService.GetBool("assortment", false, reader).ToString();

                                // nutritionlabelindx follows as an integer and is the last value
                                // written for the row.
                                sqlwork = sqlwork
                                        + ", "
                                        + Classes.MdbFoodDBService.GetInt("nutritionlabelindx", 0, reader).ToString();

                                //=== Write ==========================================
                                intCountWRITE += InsertServer(tablename, sqlwork);

                                // Counts the product row as read; its write result was added just
                                // above.
                                intCountREAD += 1;

                            }
                        }

                        // Closes the product reader before logging.
                        reader.Close();
                        // Disposes the product command before logging.
                        cmd.Dispose();

                        //ログ
                        BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD + ", " + "Write=" + intCountWRITE);

                    }
                }


                //=== [FoodIngredientChartFattyAcid] ===========================================================================================================

                intCountREAD = 0;

                // No query runs for this table. The section writes only a log entry, and because
                // the read counter was just reset, the entry records Read=0.
                tablename = "FoodIngredientChartFattyAcid";

                // Uses the fully qualified LogTblManager name and logs no Write figure, unlike the
                // other entries. After it, SetPhotoMaster runs with GroupCode, and then the finish
                // entry is logged.
                PrisaFen.Service.BLogic.LogTblManager.Save(900, tablename, "Read=" + intCountREAD);
                

                //=== 商品明細写真格納===========================================================================================================


                SetPhotoMaster(GroupCode);


                //ログ
                BLogic.LogTblManager.Save(900, "オンラインコンバート　終了", "");
            }

            // Reached after SetPhotoMaster and the finish log when OrgCode is non-empty, or
            // directly when it is empty.
            return true;
        }//InitConvert


    }
}
