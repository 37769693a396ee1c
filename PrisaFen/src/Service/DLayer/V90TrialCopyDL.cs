/*
 * Turns a trial account into a full account in PostgreSQL by copying the trial's per-account
 * schema into the full account's schema and then removing the trial. TrialChk only reports whether
 * a user has a group code. TrialCopy reads the two codes it needs, calls TableDelete to empty the
 * target tables, and runs a long list of INSERT, UPDATE and DELETE statements one at a time. It
 * then calls OrgDelete to drop the trial schema and revoke that role's grants. SetSchema and
 * EscapeLiteral build every schema prefix and quoted value, and each public method creates its own
 * service object to get commands from.
 */
using PrisaFen.Service.Classes;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// PostgreSqlのDLayer_V90TrialCopy　の概要の説明です
/// 体験版をボランティア版へ変更するためのコピー処理
/// </summary>
namespace PrisaFen.Service.DLayer
{
    /// <summary>
    /// This data-layer class turns a trial account into a volunteer account in PostgreSQL. Each
    /// public method builds a list of SQL strings and runs them one at a time. Disposal only
    /// releases the held Component.
    /// </summary>
    class V90TrialCopyDL : IDisposable
    {
        #region メンバー変数

        /// <summary>
        /// デストラクタの実装終了
        /// </summary>
        private bool disposed = false;

        #endregion

        /// <summary>
        /// 体験版からのコピーが可能かチェックをかける
        /// </summary>
        /// <returns></returns>
        public bool TrialChk(string userid)
        {
            // Returns true only when the user has an olgroupmaster row whose group code is
            // non-empty. With no row, the code stays "" and the result is false. With several
            // rows, the last one read decides the result.
            V90EiyouPosGreService clV90EiyouPosGreService = new V90EiyouPosGreService();
            // The reader is assigned in the using header below, so the using block closes and
            // disposes it when the block ends, even if Read throws partway through.
            NpgsqlDataReader _dr;
            // Both branches after the read assign ret, so the result depends only on whether
            // wkGroupCode ended up empty.
            bool ret = false;

            List<string> SqlList = new List<string>();
            string strSql = "";
            // The empty string is the not-found value that the test below checks. It keeps that
            // value when the query returns no rows.
            string wkGroupCode = "";

            // The userid goes between single quotes, so it passes through EscapeLiteral first. A
            // null userid becomes an empty literal, which matches only rows whose userid is the
            // empty string.
            strSql = "SELECT groupcode FROM olgroupmaster WHERE userid = '" + EscapeLiteral(userid) + "'";
            // GetCommand comes from the service object created for this call alone. The reader
            // that ExecuteReader returns belongs to this using block.
            using (_dr = clV90EiyouPosGreService.GetCommand(strSql).ExecuteReader()) {
                // Read alone would also return false at once on an empty result. In either case
                // wkGroupCode keeps its empty value and the method returns false.
                if (_dr.HasRows) {
                    while (_dr.Read()) {
                        // The column is read by its name, groupcode, from the current row, so the
                        // query's column order does not matter here.
                        wkGroupCode = V90DBService.GetString("groupcode", "", _dr);
                    }
                }
                // The explicit Close ends the reader before the method goes on to build its
                // result. The using block would also release it on the way out.
                _dr.Close();
            }
            // Only the exact empty string counts as missing. A group code made of a single space,
            // " ", passes this test and gives true.
            if(wkGroupCode == ""){
                ret = false;
            }
            else{
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 指定したユーザーをボランティア版へ移動させる
        /// </summary>
        /// <param name="OrgCode"></param>
        /// <returns></returns>
        public bool TrialCopy(string userid, string newuserid)
        {
            // Copies the trial user's schema into the full account's schema, rewrites group codes,
            // deletes the trial's account rows, then drops the trial schema. The method returns
            // false at the first failing step, and nothing in it undoes the steps already run.
            V90EiyouPosGreService clV90EiyouPosGreService = new V90EiyouPosGreService();
            // One reader variable serves both SELECTs below. Each using block closes it before the
            // next one assigns it again.
            NpgsqlDataReader _dr;
            // The list collects every statement before any of them runs. Nothing changes in the
            // database while the list is being built.
            List<string> SqlList = new List<string>();
            string strSql = "";
            string wkOldOrgCode = "";
            // This code stays unescaped because SetSchema uses it as a schema name, outside any
            // quotes. It is escaped separately where it appears inside a quoted literal in the
            // account DELETEs.
            string wkGroupCode = "";
            // The target schema name, also kept raw for SetSchema. Its emptiness is one of the two
            // conditions that stop the copy before anything is changed.
            string wkNewOrgCode = "";
            // This holds the escaped form of the full account's group code. It is the only one of
            // these variables meant to be used directly inside '...' in the UPDATE statements.
            string wkNewGroupCode = "";

            //旧データを削除してコピー
            strSql = "SELECT groupcode FROM olgroupmaster WHERE userid = '" + EscapeLiteral(userid) + "'";
            // The trial user's group code names the source schema for every INSERT below. If no
            // row is found, it stays empty and the copy stops before any clear. With several
            // rows, the last one read wins.
            using (_dr = clV90EiyouPosGreService.GetCommand(strSql).ExecuteReader()) {
                if (_dr.HasRows) {
                    while (_dr.Read()) {
                        // Each Read overwrites the value, so the loop needs no other bookkeeping
                        // to keep the final row's code.
                        wkGroupCode = V90DBService.GetString("groupcode", "", _dr);
                    }
                }
                // Closing here makes the reader free before the second query assigns the same
                // variable.
                _dr.Close();
            }

            // The target schema name comes from olorgmaster.orgcode of the full account, while the
            // source schema is named by the trial's group code. The two codes are looked up
            // separately and never compared. If the join returns several rows, the last row read
            // supplies both codes.
            strSql = "SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
            // The inner join keeps only groups that have a matching olorgmaster row, so a full
            // account whose group has no org row gives no result and the copy stops. The
            // unqualified userid column works only while just one of the two joined tables has a
            // column of that name; otherwise PostgreSQL rejects the query as ambiguous.
            strSql = strSql + " WHERE userid = '" + EscapeLiteral(newuserid) + "'";
            // This second query opens only after the first reader has been disposed, so the two
            // readers never overlap.
            using (_dr = clV90EiyouPosGreService.GetCommand(strSql).ExecuteReader()) {
                if (_dr.HasRows) {
                    while (_dr.Read()) {
                        // The value is escaped once here because it is only used inside quoted
                        // literals in the UPDATE statements. Escaping it again there would double
                        // the quotes a second time.
                        wkNewGroupCode = EscapeLiteral(V90DBService.GetString("groupcode", "", _dr));
                        // orgcode is read without escaping because it becomes the schema prefix
                        // for every INSERT and UPDATE target and for the TableDelete call.
                        wkNewOrgCode = V90DBService.GetString("orgcode", "", _dr);
                    }
                }
                // After this close no reader is open, and every remaining step runs through
                // ExecuteNonQuery.
                _dr.Close();
            }

            // Emptying the target first means the INSERT ... SELECT statements below leave it
            // holding only the trial's rows. If newuserid has no matching row, wkNewOrgCode stays
            // empty and the copy stops here.
            if (wkNewOrgCode == "" || wkGroupCode == "") {
                // Returning here leaves the database as it was, because only the two SELECTs have
                // run so far.
                return false;
            }
            // TableDelete is called with mdb left at false, so its DELETE commands come from
            // V90EiyouPosGreService, the same kind of service this method uses.
            if (!TableDelete(wkNewOrgCode)) {
                // TableDelete keeps going past failures, so on false some target tables may
                // already be empty while others still hold their old rows. Nothing is inserted in
                // that case.
                return false;
            }

            // Nothing has been added to the list before this point. Clear only makes the empty
            // starting state explicit before the INSERTs are queued.
            SqlList.Clear();
            // Each INSERT uses SELECT * with no column list, so PostgreSQL matches columns by
            // position, not by name. A table's columns have to be in the same order in both
            // schemas. A table added here also belongs in TableDelete, and in the UPDATE list
            // below if it carries groupcode.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "allergymaster SELECT * FROM " + SetSchema(wkGroupCode) + "allergymaster");
            // For example, with wkNewOrgCode "n1" and wkGroupCode "t1" this becomes INSERT INTO
            // n1.balancetargetdata SELECT * FROM  t1.balancetargetdata, with the doubled spaces
            // coming from SetSchema's leading space.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "balancetargetdata SELECT * FROM " + SetSchema(wkGroupCode) + "balancetargetdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "basic SELECT * FROM " + SetSchema(wkGroupCode) + "basic");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "controlbalancedata SELECT * FROM " + SetSchema(wkGroupCode) + "controlbalancedata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "controlbalanceflaildata SELECT * FROM " + SetSchema(wkGroupCode) + "controlbalanceflaildata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "controlpersonalid SELECT * FROM " + SetSchema(wkGroupCode) + "controlpersonalid");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "correspondencechartmaster SELECT * FROM " + SetSchema(wkGroupCode) + "correspondencechartmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "flailtargetdata SELECT * FROM " + SetSchema(wkGroupCode) + "flailtargetdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodallergydata SELECT * FROM " + SetSchema(wkGroupCode) + "foodallergydata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodguidedata SELECT * FROM " + SetSchema(wkGroupCode) + "foodguidedata");
            // None of the five foodingredientchart tables appears in the UPDATE list below, so
            // their rows reach the target exactly as they were in the trial schema.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodingredientchart SELECT * FROM " + SetSchema(wkGroupCode) + "foodingredientchart");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodingredientchartaminoacid SELECT * FROM " + SetSchema(wkGroupCode) + "foodingredientchartaminoacid");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodingredientchartcar SELECT * FROM " + SetSchema(wkGroupCode) + "foodingredientchartcar");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodingredientchartfattyacid SELECT * FROM " + SetSchema(wkGroupCode) + "foodingredientchartfattyacid");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodingredientcharttomato SELECT * FROM " + SetSchema(wkGroupCode) + "foodingredientcharttomato");
            // The four foodkbn tables from here on are all rewritten by the UPDATE list, unlike
            // the foodingredientchart group above them.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodkbndata SELECT * FROM " + SetSchema(wkGroupCode) + "foodkbndata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodkbngroupmaster SELECT * FROM " + SetSchema(wkGroupCode) + "foodkbngroupmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodkbnmaster SELECT * FROM " + SetSchema(wkGroupCode) + "foodkbnmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodkbnmokuhyo SELECT * FROM " + SetSchema(wkGroupCode) + "foodkbnmokuhyo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodkindmaster SELECT * FROM " + SetSchema(wkGroupCode) + "foodkindmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodstandardunit SELECT * FROM " + SetSchema(wkGroupCode) + "foodstandardunit");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodunitdata SELECT * FROM " + SetSchema(wkGroupCode) + "foodunitdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "foodunitmaster SELECT * FROM " + SetSchema(wkGroupCode) + "foodunitmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "kobetuallergydata SELECT * FROM " + SetSchema(wkGroupCode) + "kobetuallergydata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "namemaster SELECT * FROM " + SetSchema(wkGroupCode) + "namemaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "onedaymenudata SELECT * FROM " + SetSchema(wkGroupCode) + "onedaymenudata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "oneitemmenudata SELECT * FROM " + SetSchema(wkGroupCode) + "oneitemmenudata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "oneitemmenumaster SELECT * FROM " + SetSchema(wkGroupCode) + "oneitemmenumaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "oneitemmenumaterialmaster SELECT * FROM " + SetSchema(wkGroupCode) + "oneitemmenumaterialmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "onemealmenudata SELECT * FROM " + SetSchema(wkGroupCode) + "onemealmenudata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "onemealmenumaster SELECT * FROM " + SetSchema(wkGroupCode) + "onemealmenumaster");
            // Each table from orbasicinfo through orshiremst also has an UPDATE below, so every
            // one of them ends up carrying the full account's group code.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orbasicinfo SELECT * FROM " + SetSchema(wkGroupCode) + "orbasicinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "ordaymenuinfo SELECT * FROM " + SetSchema(wkGroupCode) + "ordaymenuinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "ordaynumden SELECT * FROM " + SetSchema(wkGroupCode) + "ordaynumden");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orfoodbasicinfo SELECT * FROM " + SetSchema(wkGroupCode) + "orfoodbasicinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orfoodhatuinfo SELECT * FROM " + SetSchema(wkGroupCode) + "orfoodhatuinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orfoodshirehistory SELECT * FROM " + SetSchema(wkGroupCode) + "orfoodshirehistory");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orfoodshireinfo SELECT * FROM " + SetSchema(wkGroupCode) + "orfoodshireinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "oritemmenuinfo SELECT * FROM " + SetSchema(wkGroupCode) + "oritemmenuinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orkindinfo SELECT * FROM " + SetSchema(wkGroupCode) + "orkindinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orkindkbninfo SELECT * FROM " + SetSchema(wkGroupCode) + "orkindkbninfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "ormealmenuinfo SELECT * FROM " + SetSchema(wkGroupCode) + "ormealmenuinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "ormenufoodinfo SELECT * FROM " + SetSchema(wkGroupCode) + "ormenufoodinfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "ornumdendata SELECT * FROM " + SetSchema(wkGroupCode) + "ornumdendata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "ornumdeninfo SELECT * FROM " + SetSchema(wkGroupCode) + "ornumdeninfo");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orsettings SELECT * FROM " + SetSchema(wkGroupCode) + "orsettings");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "orshiremst SELECT * FROM " + SetSchema(wkGroupCode) + "orshiremst");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "outputcsvmaster SELECT * FROM " + SetSchema(wkGroupCode) + "outputcsvmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prbalanceselectdata SELECT * FROM " + SetSchema(wkGroupCode) + "prbalanceselectdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prbalancetargetdata SELECT * FROM " + SetSchema(wkGroupCode) + "prbalancetargetdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prdoctormaster SELECT * FROM " + SetSchema(wkGroupCode) + "prdoctormaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prfacilitymaster SELECT * FROM " + SetSchema(wkGroupCode) + "prfacilitymaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prfoodhabitanswernodata SELECT * FROM " + SetSchema(wkGroupCode) + "prfoodhabitanswernodata");
            // prfoodshortagemaster is copied but has no UPDATE, as are prlaboratorydata and
            // prloadaveragemaster further down, so those three keep the trial's values.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prfoodshortagemaster SELECT * FROM " + SetSchema(wkGroupCode) + "prfoodshortagemaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prguidancecommentselectdata SELECT * FROM " + SetSchema(wkGroupCode) + "prguidancecommentselectdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prhistorydata SELECT * FROM " + SetSchema(wkGroupCode) + "prhistorydata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prhospitalroommaster SELECT * FROM " + SetSchema(wkGroupCode) + "prhospitalroommaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prinspectiondatedata SELECT * FROM " + SetSchema(wkGroupCode) + "prinspectiondatedata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prinspectionstatisticsdata SELECT * FROM " + SetSchema(wkGroupCode) + "prinspectionstatisticsdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prinspectionstatisticsdetaildata SELECT * FROM " + SetSchema(wkGroupCode) + "prinspectionstatisticsdetaildata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prlaboratorydata SELECT * FROM " + SetSchema(wkGroupCode) + "prlaboratorydata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prloadaveragemaster SELECT * FROM " + SetSchema(wkGroupCode) + "prloadaveragemaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prnotfooddata SELECT * FROM " + SetSchema(wkGroupCode) + "prnotfooddata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prnutritionistmaster SELECT * FROM " + SetSchema(wkGroupCode) + "prnutritionistmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "proccupationmaster SELECT * FROM " + SetSchema(wkGroupCode) + "proccupationmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prpasswdtable SELECT * FROM " + SetSchema(wkGroupCode) + "prpasswdtable");
            // prpersonalinfodata is copied in this position, but its UPDATE sits near the end of
            // the UPDATE list. Each UPDATE touches only its own table, so their order among
            // themselves has no effect.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prpersonalinfodata SELECT * FROM " + SetSchema(wkGroupCode) + "prpersonalinfodata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prpromisemealdata SELECT * FROM " + SetSchema(wkGroupCode) + "prpromisemealdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prtagetdata SELECT * FROM " + SetSchema(wkGroupCode) + "prtagetdata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prwardmaster SELECT * FROM " + SetSchema(wkGroupCode) + "prwardmaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "standardunit SELECT * FROM " + SetSchema(wkGroupCode) + "standardunit");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "weekmenudata SELECT * FROM " + SetSchema(wkGroupCode) + "weekmenudata");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "weekmenumaster SELECT * FROM " + SetSchema(wkGroupCode) + "weekmenumaster");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prhistrynameconvet SELECT * FROM " + SetSchema(wkGroupCode) + "prhistrynameconvet");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "prinfonameconvet SELECT * FROM " + SetSchema(wkGroupCode) + "prinfonameconvet");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "timezonemaster SELECT * FROM " + SetSchema(wkGroupCode) + "timezonemaster");
            //V8対応 栄養成分テーブルコピー処理
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "eiyouchange SELECT * FROM " + SetSchema(wkGroupCode) + "eiyouchange");
            // The three eiyou tables follow the same pattern as the rest. Each is copied here and
            // given its own UPDATE and DELETE in the other lists.
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "eiyoudelete SELECT * FROM " + SetSchema(wkGroupCode) + "eiyoudelete");
            SqlList.Add("INSERT INTO " + SetSchema(wkNewOrgCode) + "eiyoulistchange SELECT * FROM " + SetSchema(wkGroupCode) + "eiyoulistchange");

            // These UPDATEs have no WHERE clause, so every row of each copied table takes the full
            // account's group code. They have to run after the inserts above. Copied tables that
            // are absent from this list, such as allergymaster, namemaster or timezonemaster, keep
            // exactly the values they had in the trial schema. The tabs and runs of spaces inside
            // the strings are only SQL whitespace.
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "balancetargetdata\t        SET groupcode = '" + wkNewGroupCode + "'");
            // For example, a full account group code g'1 was stored in wkNewGroupCode as g''1, so
            // this statement reads SET groupcode = 'g''1' and the column ends up holding g'1.
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "basic\t                    SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "controlbalancedata\t    SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "controlbalanceflaildata\tSET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "controlpersonalid\t        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "flailtargetdata\t        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "foodguidedata\t            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "foodkbndata\t            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "foodkbngroupmaster\t    SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "foodkbnmaster\t            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "foodkbnmokuhyo\t        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "onedaymenudata\t        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "oneitemmenudata\t        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "oneitemmenumaster\t        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "oneitemmenumaterialmaster\tSET groupcode = '" + wkNewGroupCode + "'");
            // An UPDATE with no WHERE on an empty table changes zero rows and still succeeds, so a
            // trial with no rows in a table does not stop the copy.
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "onemealmenudata           SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "onemealmenumaster         SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orbasicinfo               SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "ordaymenuinfo             SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "ordaynumden               SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orfoodbasicinfo           SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orfoodhatuinfo            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orfoodshirehistory        SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orfoodshireinfo           SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "oritemmenuinfo            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orkindinfo                SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orkindkbninfo             SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "ormealmenuinfo            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "ormenufoodinfo            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "ornumdendata              SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "ornumdeninfo              SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orsettings                SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "orshiremst                SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "outputcsvmaster           SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prbalanceselectdata       SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prbalancetargetdata       SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prdoctormaster            SET groupcode = '" + wkNewGroupCode + "'");
            // A table in this list has to have a groupcode column. Otherwise its UPDATE raises an
            // error, and the loop below turns that into a message and a false result.
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prfacilitymaster                       SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prfoodhabitanswernodata                SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prguidancecommentselectdata            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prhistorydata                          SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prhospitalroommaster                   SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prinspectiondatedata                   SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prinspectionstatisticsdata             SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prinspectionstatisticsdetaildata       SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prnotfooddata                          SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prnutritionistmaster                   SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "proccupationmaster                     SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prpasswdtable                          SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prpromisemealdata                      SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prtagetdata                            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prwardmaster                           SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "weekmenudata                           SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "weekmenumaster                         SET groupcode = '" + wkNewGroupCode + "'");
            // This UPDATE is out of step with the INSERT order. Any position after the INSERTs
            // gives the same result.
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prpersonalinfodata                     SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prhistrynameconvet                     SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "prinfonameconvet                       SET groupcode = '" + wkNewGroupCode + "'");
            //V8対応 栄養成分テーブル
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "eiyouchange                            SET groupcode = '" + wkNewGroupCode + "'");
            // As with every UPDATE here, the target schema comes from SetSchema(wkNewOrgCode), so
            // the trial schema's rows are never changed.
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "eiyoudelete                            SET groupcode = '" + wkNewGroupCode + "'");
            SqlList.Add("UPDATE " + SetSchema(wkNewOrgCode) + "eiyoulistchange                         SET groupcode = '" + wkNewGroupCode + "'");


            // The trial's account rows go last, after every read that needs userid or wkGroupCode
            // has finished. olorgmaster is matched on orgcode equal to the trial's group code, the
            // same name that OrgDelete drops as a schema.
            SqlList.Add("DELETE FROM olcustomerinfo WHERE userid = '" + EscapeLiteral(userid) + "'");
            // This is the table that TrialChk reads. Every row for the userid goes, so TrialChk
            // returns false for that user once the copy has run.
            SqlList.Add("DELETE FROM olgroupmaster WHERE userid = '" + EscapeLiteral(userid) + "'");
            // wkGroupCode goes through EscapeLiteral here because it sits inside a quoted literal.
            // SetSchema received it raw earlier, where it names a schema.
            SqlList.Add("DELETE FROM olorgmaster WHERE orgcode = '" + EscapeLiteral(wkGroupCode) + "'");
            // A DELETE that matches no rows still succeeds, so a trial user without a tempuser row
            // does not stop the copy.
            SqlList.Add("DELETE FROM tempuser  WHERE userid = '" + EscapeLiteral(userid) + "'");

            //SQLを実行する
            int iCnt = 0;
            // Statements run one at a time in list order: inserts, then updates, then account
            // deletes. The first failure shows the SQL and the error, stops the list and returns
            // false. OrgDelete is then skipped, so the trial schema stays in place.
            foreach (string wkSql in SqlList)
            {
                try
                {
                    // Each statement gets its own command and runs on its own, so a statement that
                    // succeeded stays applied even when a later one fails.
                    clV90EiyouPosGreService.GetCommand(wkSql).ExecuteNonQuery();
                    // iCnt counts the statements that have succeeded so far. When a failure
                    // happens, it equals the failing statement's position in SqlList, counting
                    // from zero.
                    iCnt++;
                }
                catch (Exception ex)
                {
                    // MessageBox.Show is modal, so the method waits until the user dismisses the
                    // message before it returns false.
                    MessageBox.Show("SQL=" + wkSql + " ERROR = " + ex.Message);
                    return false;
                }
            }
            // The trial's group code is used three ways: as its schema name, as its database role
            // name and as its olorgmaster orgcode. OrgDelete drops the schema and revokes grants
            // from the role. It runs only after every statement above succeeded.
            return OrgDelete(wkGroupCode);
        }

        /// <summary>
        /// テーブル削除
        /// </summary>
        /// <param name="OrgCode">削除対象のｽｷｰﾏ名</param>
        /// <param name="mdb">(false:管理以外の通常C#から実行, true:MDB変換時に実行)</param>
        /// <returns>true: 成功、false:失敗</returns>
        public bool TableDelete(string OrgCode,bool mdb = false)
        {
            // Empties every table that TrialCopy fills, in the schema named OrgCode.
            NpgsqlCommand cmd;
            // Both services are created on every call, although only one of them supplies commands
            // for a given mdb value.
            V90EiyouPosGreService clV90EiyouPosGreService = new V90EiyouPosGreService();
            MdbPosGreService clMdbPosGreService = new MdbPosGreService();
            // The list only holds text until the loop below runs it. The connection is requested
            // after the list is complete.
            List<string> SqlList = new List<string>();

            // This list mirrors the INSERT list in TrialCopy. A table missing here would keep its
            // old rows, and the copy would add the trial's rows beside them.
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "allergymaster");
            // With OrgCode "n1" this reads DELETE FROM  n1.balancetargetdata. With an empty
            // OrgCode it becomes DELETE FROM balancetargetdata, and PostgreSQL resolves the
            // unqualified name through the search path.
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "balancetargetdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "basic");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "controlbalancedata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "controlbalanceflaildata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "controlpersonalid");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "correspondencechartmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "flailtargetdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodallergydata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodguidedata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchart");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchartaminoacid");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchartcar");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchartfattyacid");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientcharttomato");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbndata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbngroupmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbnmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbnmokuhyo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkindmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodstandardunit");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodunitdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "foodunitmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "kobetuallergydata");
            // DELETE with no WHERE removes every row of the table, whatever its group code, so the
            // whole target schema is emptied and not just one group's rows.
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "namemaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "onedaymenudata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "oneitemmenudata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "oneitemmenumaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "oneitemmenumaterialmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "onemealmenudata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "onemealmenumaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orbasicinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "ordaymenuinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "ordaynumden");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodbasicinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodhatuinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodshirehistory");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodshireinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "oritemmenuinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orkindinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orkindkbninfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "ormealmenuinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "ormenufoodinfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "ornumdendata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "ornumdeninfo");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orsettings");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "orshiremst");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "outputcsvmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prbalanceselectdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prbalancetargetdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prdoctormaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prfacilitymaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prfoodhabitanswernodata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prfoodshortagemaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prguidancecommentselectdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prhistorydata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prhospitalroommaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prinspectiondatedata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prinspectionstatisticsdata");
            // The tables run in the same order as the INSERTs in TrialCopy, which makes a missing
            // or extra entry easy to spot when the two lists are compared.
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prinspectionstatisticsdetaildata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prlaboratorydata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prloadaveragemaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prnotfooddata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prnutritionistmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "proccupationmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prpasswdtable");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prpersonalinfodata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prpromisemealdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prtagetdata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prwardmaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "standardunit");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "weekmenudata");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "weekmenumaster");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prhistrynameconvet");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "prinfonameconvet");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "timezonemaster");
            //V8対応 栄養成分テーブル
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "eiyouchange");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "eiyoudelete");
            SqlList.Add("DELETE FROM " + SetSchema(OrgCode) + "eiyoulistchange");

            // The release at the end of the method is tied to this result: DisposeConnection runs
            // only when GetConnection returned true.
            bool con = V90EiyouDBService.GetConnection();

            //SQLを実行する
            int iCnt = 0;
            // This starts true and only ever turns false, so one failed DELETE anywhere decides
            // the result even when later ones succeed.
            bool allCleared = true;
            // Unlike TrialCopy, a failing DELETE shows a message, and the loop carries on with the
            // next table. The method returns false once every statement has been tried if any
            // of them failed.
            foreach (string wkSql in SqlList)
            {
                try
                {
                    // Both services run the same table list. Only the source of each command
                    // changes with mdb.
                    if (!mdb)
                    {
                        // The default path, which TrialCopy uses, takes commands from the same
                        // kind of service that runs the copy.
                        cmd = clV90EiyouPosGreService.GetCommand(wkSql);
                    }
                    else
                    {
                        // With mdb true the same DELETE text runs through MdbPosGreService. The
                        // statements themselves do not change.
                        cmd = clMdbPosGreService.GetCommand(wkSql);
                    }
                    // ExecuteNonQuery returns the number of deleted rows, and that count is not
                    // kept. An already empty table counts as success.
                    cmd.ExecuteNonQuery();
                    iCnt++;
                }
                catch (Exception ex)
                {
                    // The message blocks until the user dismisses it, so a schema with many
                    // failing tables shows one message per failure, one after another.
                    MessageBox.Show("SQL=" + wkSql + " ERROR = " + ex.Message);
                    // Only the flag records the failure. The loop goes on, so the tables that can
                    // be cleared still are.
                    allCleared = false;
                }
            }

            // GetConnection's result decides the release, and a false result leaves the connection
            // state as it found it.
            if (con)
            {
                V90EiyouDBService.DisposeConnection();
            }
            // True means every listed DELETE ran without an exception. It says nothing about how
            // many rows were removed.
            return allCleared;
        }

        /// <summary>
        /// 組織の削除(org,group,customレコードのみ)
        /// </summary>
        /// <param name="OrgCode"></param>
        public bool OrgDelete(string OrgCode)
        {
            // Drops the schema named OrgCode and revokes that role's privileges on the shared
            // tables. OrgCode is placed unquoted as an identifier, both as the schema name and as
            // the role name.
            V90EiyouPosGreService clV90EiyouPosGreService = new V90EiyouPosGreService();

            // The list holds the schema drop and then the REVOKEs, and they run in that order.
            List<string> SqlList = new List<string>();

            // The schema drop comes first, and CASCADE removes every object inside it. The REVOKEs
            // then act on table names without a schema, which resolve through the search path. Any
            // failing statement stops the loop and returns false. In that case the schema is
            // already gone and the remaining grants stay in place.
            SqlList.Add("drop schema " + OrgCode + " cascade");
            // With OrgCode "t1" this runs REVOKE ALL PRIVILEGES ON v5convert FROM t1. If a named
            // table does not exist, its REVOKE fails and every later REVOKE is skipped.
            SqlList.Add("REVOKE ALL PRIVILEGES ON v5convert\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON v7convert\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON correspondencechartmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prpersonalinfodata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON namemaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prguidancecommentgroupmaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON logindata\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON flailtargetdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prinspectionstatisticsdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ordaymenuinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prfoodhabitmaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prfacilitymaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON balancetargetdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON company\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prpasswdtable_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ornumdeninfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON onemealmenumaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON allergymaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlbalancedata\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orfoodshireinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON outputcsvmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodgroup\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON kobetuallergydata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlbalanceflaildata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ver70convert_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prinspectionstatisticsdetaildata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON allergymaster\t  FROM " + OrgCode);
            // olgroupmaster, olorgmaster, olcustomerinfo and tempuser all appear in this list.
            // They are the same shared tables that TrialCopy deleted the trial's rows from just
            // before calling this method.
            SqlList.Add("REVOKE ALL PRIVILEGES ON olgroupmaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orshiremst_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prnutritionistmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ordaynumden_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodkbngroupmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodallergydata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodguidedata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prhospitalroommaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlpersonalid\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON photomaster_copy1\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON proccupationmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON onedaymenudata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orbasicinfo\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON oneitemmenumaterialmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orkindinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodkbndata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodunitmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON majordivision\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON oneitemmenumaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON photomaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orfoodbasicinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orbasicinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON allcodetable\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlbalancedata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlphotomasterid\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orsettings_def\t  FROM " + OrgCode);
            // photomaster and photomaster_copy1 are separate table names, and each needs its own
            // REVOKE.
            SqlList.Add("REVOKE ALL PRIVILEGES ON photomaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodguidemaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON oritemmenuinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ormenufoodinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prhistorydata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON basic_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodkindmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodingredientchartfattyacid_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prfoodshortagemaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodkbnmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlpersonalid_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON controlbalanceflaildata\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ornumdendata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodingredientchart_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodstandardunit_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodingredientchartcar_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON weekmenumaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON w_eiyounamemst\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodingredientchartaminoacid_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prdiseasemaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodunitdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON oneitemmenudata_def\t  FROM " + OrgCode);
            // Revoking on olorgmaster happens after TrialCopy has already removed the trial's
            // olorgmaster row, so the order of those two steps does not matter to this statement.
            SqlList.Add("REVOKE ALL PRIVILEGES ON olorgmaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prlaboratorydata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prloadaveragemaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON ormealmenuinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON logtbl\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prguidancecommentselectdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orfoodshirehistory_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orkindkbninfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON orfoodhatuinfo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prtagetdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prfoodhabitanswernodata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodingredientcharttomato_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prbalanceselectdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prfamilymaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prwardmaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prbalancetargetdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON foodkbnmokuhyo_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON minordivision\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prdoctormaster_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prinspectiondatedata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON allbasic\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON correspondencechartmaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON weekmenudata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prguidancecommentmaster\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prpromisemealdata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON itemclassification\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON standardunit_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON olcustomerinfo\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON onemealmenudata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prnotfooddata_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON tempuser\t  FROM " + OrgCode);

            // The tabs and spaces before FROM vary from line to line. SQL treats them alike.
            SqlList.Add("REVOKE ALL PRIVILEGES ON prnamehistrycontrol FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prnameinfocontrol\t  FROM " + OrgCode);
            // Each of the three eiyou tables that TrialCopy copies has an _def name revoked near
            // the end of this list.
            SqlList.Add("REVOKE ALL PRIVILEGES ON prhistrynameconvet_def\tFROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON prinfonameconvet_def\t  FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON timezonemaster_def FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON eiyouchange_def FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON eiyoudelete_def FROM " + OrgCode);
            SqlList.Add("REVOKE ALL PRIVILEGES ON eiyoulistchange_def FROM " + OrgCode);

            // As in the other loops, iCnt ends equal to the number of statements that succeeded
            // before any failure.
            int iCnt = 0;
            // An empty OrgCode produces "drop schema  cascade", which is a syntax error. The loop
            // stops at the first statement and nothing is revoked. TrialCopy rejects an empty code
            // before it gets here.
            foreach (string wkSql in SqlList)
            {
                try
                {
                    // A schema that does not exist makes the drop fail at once, so the method
                    // returns false before any REVOKE runs.
                    clV90EiyouPosGreService.GetCommand(wkSql).ExecuteNonQuery();
                    iCnt++;
                }
                catch (Exception ex)
                {
                    // This message text differs from the other two methods only by the comma
                    // before ERROR.
                    MessageBox.Show("SQL=" + wkSql + ", ERROR = " + ex.Message);
                    return false;
                }
            }
            // True is reached only after the drop and every REVOKE in the list succeeded.
            return true;
        }

        /// <summary>
        /// データベース名またはスキーマ（oraでいうユーザー）を設定する
        /// </summary>
        /// <param name="OrgCode"></param>
        /// <returns></returns>
        public static string SetSchema(string OrgCode)
        {
            // Builds the prefix that goes before a table name. "abc" gives " abc.", so "FROM " + "
            // abc." + "basic" reads "FROM  abc.basic". An empty code gives "" and leaves the bare
            // table name. Every call site already ends its text with a space, so both forms stay
            // valid SQL. A null OrgCode throws NullReferenceException when Length is read.
            string StrWork = "";

            //ｵﾗｸﾙ環境なら「OrgCode + .」
            if (OrgCode.Length > 0)
            { StrWork = " " + OrgCode + "."; }

            // The result is never null: it is either "" or the prefixed form, so callers can
            // always concatenate it.
            return StrWork;
        }

        /// <summary>
        /// SQL文字列リテラル用にシングルクォートをエスケープする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLiteral(string value)
        {
            // A null value becomes an empty string rather than an exception.
            if (value == null)
            { return ""; }

            // Doubling each single quote keeps the value inside a '...' literal; for example, ab'c
            // becomes ab''c. This applies to literals only and has no effect on identifiers.
            return value.Replace("'", "''");
        }

        #region デストラクタとDisposeメソッドの実装
        /// <summary>
        /// The component is created with every instance and released only through Dispose(true).
        /// </summary>
        private Component component = new Component();

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public V90TrialCopyDL()
        {
        }

        /// <summary>
        /// インスタンスの破棄
        /// </summary>
        public void Dispose()
        {
            // Runs the shared cleanup with disposing set to true, so the component is released on
            // this path.
            Dispose(true);
            // After an explicit Dispose, the finalizer has nothing left to do, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// インスタンスの破棄
        /// </summary>
        /// <param name="disposing">終了済だがfalseを渡して終了するか</param>
        private void Dispose(bool disposing)
        {
            // The flag makes later Dispose calls do nothing.
            if (!this.disposed)
            {
                // The component is a managed object, so it is disposed only on the explicit path
                // and left alone when the finalizer calls in.
                if (disposing)
                {
                    // Dispose is called here only on the explicit path, where the component has
                    // not yet been released.
                    this.component.Dispose();
                }
                // The flag is set on both paths, including the finalizer path where the component
                // is skipped.
                this.disposed = true;
            }
        }

        /// <summary>
        /// ﾃﾞｽﾄﾗｸﾀ
        /// </summary>
        ~V90TrialCopyDL()
        {
            // Passing false keeps the finalizer away from the managed component.
            Dispose(false);
        }
        #endregion
    }
}
