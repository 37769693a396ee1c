/*
 * Copies one user's per-organisation PostgreSQL data into another user's organisation schema, and
 * then removes the source user's account rows, schema and role. TrialChk only tests whether a user
 * has a groupcode in olgroupmaster. TrialCopy looks up both users' codes, empties the target
 * schema through TableDelete, runs a fixed list of INSERT, UPDATE and DELETE statements, and ends
 * with OrgDelete. The source user's groupcode serves as its schema name, as its orgcode in
 * olorgmaster and as the role name that OrgDelete drops. SetSchema builds every schema prefix.
 * Each method gets its commands from its own EiyouPosGreService (or MdbPosGreService) instance, so
 * no connection state is shared through fields.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Npgsql;
using System.Windows.Forms;

using PrisaFen.Service.Classes;

namespace PrisaFen.Service.DLayer
{
    /// <summary>
    /// Groups the schema-level copy and removal steps. Its only instance state is the disposed flag
    /// and the component released by Dispose. None of the data methods read or check either of
    /// them, so they can still be called after Dispose.
    /// </summary>
    class TrialCopyDL : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool), so later Dispose calls or the finalizer do nothing more.
        /// </summary>
        bool disposed = false;




        /// <summary>
        /// Returns true when the groupcode read for userid is non-empty, and false when no
        /// olgroupmaster row matches or the value read for the last row is "". It only reads and
        /// never changes data.
        /// </summary>
        public bool TrialChk(String userid)
        {
            // Starts as false, so a query that finds no rows leaves the answer false.
            Boolean seccsess = false;
            NpgsqlDataReader dr = null;
            List<String> tables = new List<string>();

            String selectsql = "";
            String strgroupcode = "";

            // The userid goes in as a bound parameter and not as concatenated text, so its content
            // cannot change the SQL.
            selectsql = "SELECT groupcode FROM olgroupmaster WHERE userid = @userid";
            EiyouPosGreService ppg2 = new EiyouPosGreService();
            NpgsqlCommand selectcmd = ppg2.GetCommand(selectsql);
            // A null userid is bound as "", so the query runs and matches only rows whose userid
            // is the empty string.
            selectcmd.Parameters.AddWithValue("@userid", userid ?? "");
            // The using block disposes the reader even if reading throws. The explicit Close
            // inside it just ends the reader earlier.
            using (dr = selectcmd.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    // Each row overwrites strgroupcode, so with several matching rows the result
                    // depends only on the last row read.
                    while (dr.Read())
                    {
                        // DBService.GetString receives "" as its second argument, and the
                        // empty-string test below depends on what it returns for that column.
                        strgroupcode = DBService.GetString("groupcode", "", dr);
                    }
                }
                dr.Close();
            }

            // A blank code is the only thing that makes the answer false. For example, "" gives
            // false and "g1" gives true.
            if (strgroupcode == "")
            {
                seccsess = false;
            }
            else
            {
                seccsess = true;
            }

            return seccsess;

        }
        /// <summary>
        /// This carries the trial account's data (userid) into the organisation of a newly
        /// registered user (newuserid). The steps are: clear the target tables, copy each table
        /// from the trial schema, stamp the new groupcode, delete the trial's account rows, then
        /// drop the trial schema and role. It returns false if a code is missing or the clear or
        /// any later step fails.
        /// </summary>
        public bool TrialCopy(String userid , String newuserid )
        {
            // One reader variable is reused for both lookups. Each using block disposes it before
            // the next query assigns it again.
            NpgsqlDataReader dr = null;
            List<String> tables = new List<string>();

            String selectsql = "";
           
            String strgroupcode = "";
            String strorgcode = "";

            // Filled only by the join query below. It becomes the value written into the groupcode
            // column of the copied tables.
            String newgroupcode = "";
            // strgroupcode from this lookup is used in three ways later: as the source schema name
            // through SetSchema, as the orgcode value in the olorgmaster delete, and as the schema
            // and role name passed to OrgDelete.
            selectsql = "SELECT groupcode FROM olgroupmaster WHERE userid = @userid";
            // A single service instance creates every command in this method, including those in
            // the statement loop. OrgDelete creates its own.
            EiyouPosGreService ppg2 = new EiyouPosGreService();
            NpgsqlCommand selectcmd = ppg2.GetCommand(selectsql);
            selectcmd.Parameters.AddWithValue("@userid", userid ?? "");
            using (dr = selectcmd.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // With several rows for userid, only the last groupcode read is kept, and
                        // it chooses which schema is copied and later dropped.
                        strgroupcode = DBService.GetString("groupcode","",dr);
                    }
                }
                dr.Close();
            }

            // The inner join only finds the new user's group when olgroupmaster has a matching
            // olorgmaster row. With no match, newgroupcode and strorgcode stay "" and the
            // method stops before any clear or copy. If several rows match, the last
            // one read wins.
            selectsql  = " SELECT olgroupmaster.groupcode, olorgmaster.orgcode FROM olgroupmaster INNER JOIN olorgmaster ON olgroupmaster.groupcode = olorgmaster.groupcode ";
            selectsql += " WHERE userid = @newuserid";
            selectcmd = ppg2.GetCommand(selectsql);
            selectcmd.Parameters.AddWithValue("@newuserid", newuserid ?? "");
            using (dr = selectcmd.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        newgroupcode               = DBService.GetString("groupcode", "", dr);
                        strorgcode = DBService.GetString("orgcode", "", dr);
                    }
                }
                dr.Close();
            }

            // Both codes must be non-empty before anything is changed. A blank strorgcode would
            // make SetSchema return "", and the copy statements would then name unqualified
            // tables. newgroupcode is not tested here.
            if (strorgcode == "" || strgroupcode == "")
            {
                return false;
            }
            // The target tables are emptied first so the INSERTs below do not add to rows already
            // in the new organisation's schema. If any single clear fails, TableDelete returns
            // false and nothing is copied or removed.
            if (!TableDelete(strorgcode))
            {
                return false;
            }


            // The list is reused to hold every statement run in the loop below, in the order the
            // steps must happen.
            tables.Clear();
            // INSERT ... SELECT * matches columns by position, so each target table needs the same
            // column order and compatible types as its source. Example: with groupcode "g1" and
            // orgcode "o2", the first entry reads "INSERT INTO  o2.allergymaster ... SELECT * FROM
            // g1.allergymaster". These are the same 75 tables, in the same order, that TableDelete
            // clears.
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "allergymaster                 SELECT * FROM " + SetSchema(strgroupcode) + "allergymaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "balancetargetdata             SELECT * FROM " + SetSchema(strgroupcode) + "balancetargetdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "basic                         SELECT * FROM " + SetSchema(strgroupcode) + "basic");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "controlbalancedata           SELECT * FROM " + SetSchema(strgroupcode) + "controlbalancedata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "controlbalanceflaildata      SELECT * FROM " + SetSchema(strgroupcode) + "controlbalanceflaildata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "controlpersonalid            SELECT * FROM " + SetSchema(strgroupcode) + "controlpersonalid");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "correspondencechartmaster    SELECT * FROM " + SetSchema(strgroupcode) + "correspondencechartmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "flailtargetdata               SELECT * FROM " + SetSchema(strgroupcode) + "flailtargetdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodallergydata               SELECT * FROM " + SetSchema(strgroupcode) + "foodallergydata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodguidedata                 SELECT * FROM " + SetSchema(strgroupcode) + "foodguidedata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodingredientchart           SELECT * FROM " + SetSchema(strgroupcode) + "foodingredientchart");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodingredientchartaminoacid  SELECT * FROM " + SetSchema(strgroupcode) + "foodingredientchartaminoacid");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodingredientchartcar        SELECT * FROM " + SetSchema(strgroupcode) + "foodingredientchartcar");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodingredientchartfattyacid  SELECT * FROM " + SetSchema(strgroupcode) + "foodingredientchartfattyacid");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodingredientcharttomato     SELECT * FROM " + SetSchema(strgroupcode) + "foodingredientcharttomato");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodkbndata                   SELECT * FROM " + SetSchema(strgroupcode) + "foodkbndata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodkbngroupmaster            SELECT * FROM " + SetSchema(strgroupcode) + "foodkbngroupmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodkbnmaster                 SELECT * FROM " + SetSchema(strgroupcode) + "foodkbnmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodkbnmokuhyo                SELECT * FROM " + SetSchema(strgroupcode) + "foodkbnmokuhyo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodkindmaster                SELECT * FROM " + SetSchema(strgroupcode) + "foodkindmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodstandardunit              SELECT * FROM " + SetSchema(strgroupcode) + "foodstandardunit");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodunitdata                  SELECT * FROM " + SetSchema(strgroupcode) + "foodunitdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "foodunitmaster                SELECT * FROM " + SetSchema(strgroupcode) + "foodunitmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "kobetuallergydata             SELECT * FROM " + SetSchema(strgroupcode) + "kobetuallergydata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "namemaster                    SELECT * FROM " + SetSchema(strgroupcode) + "namemaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "onedaymenudata                SELECT * FROM " + SetSchema(strgroupcode) + "onedaymenudata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "oneitemmenudata               SELECT * FROM " + SetSchema(strgroupcode) + "oneitemmenudata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "oneitemmenumaster             SELECT * FROM " + SetSchema(strgroupcode) + "oneitemmenumaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "oneitemmenumaterialmaster     SELECT * FROM " + SetSchema(strgroupcode) + "oneitemmenumaterialmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "onemealmenudata               SELECT * FROM " + SetSchema(strgroupcode) + "onemealmenudata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "onemealmenumaster             SELECT * FROM " + SetSchema(strgroupcode) + "onemealmenumaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orbasicinfo                   SELECT * FROM " + SetSchema(strgroupcode) + "orbasicinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "ordaymenuinfo                 SELECT * FROM " + SetSchema(strgroupcode) + "ordaymenuinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "ordaynumden                   SELECT * FROM " + SetSchema(strgroupcode) + "ordaynumden");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orfoodbasicinfo               SELECT * FROM " + SetSchema(strgroupcode) + "orfoodbasicinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orfoodhatuinfo                SELECT * FROM " + SetSchema(strgroupcode) + "orfoodhatuinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orfoodshirehistory            SELECT * FROM " + SetSchema(strgroupcode) + "orfoodshirehistory");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orfoodshireinfo               SELECT * FROM " + SetSchema(strgroupcode) + "orfoodshireinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "oritemmenuinfo                SELECT * FROM " + SetSchema(strgroupcode) + "oritemmenuinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orkindinfo                    SELECT * FROM " + SetSchema(strgroupcode) + "orkindinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orkindkbninfo                 SELECT * FROM " + SetSchema(strgroupcode) + "orkindkbninfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "ormealmenuinfo                SELECT * FROM " + SetSchema(strgroupcode) + "ormealmenuinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "ormenufoodinfo                SELECT * FROM " + SetSchema(strgroupcode) + "ormenufoodinfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "ornumdendata                  SELECT * FROM " + SetSchema(strgroupcode) + "ornumdendata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "ornumdeninfo                  SELECT * FROM " + SetSchema(strgroupcode) + "ornumdeninfo");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orsettings                    SELECT * FROM " + SetSchema(strgroupcode) + "orsettings");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "orshiremst                    SELECT * FROM " + SetSchema(strgroupcode) + "orshiremst");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "outputcsvmaster               SELECT * FROM " + SetSchema(strgroupcode) + "outputcsvmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prbalanceselectdata           SELECT * FROM " + SetSchema(strgroupcode) + "prbalanceselectdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prbalancetargetdata           SELECT * FROM " + SetSchema(strgroupcode) + "prbalancetargetdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prdoctormaster                SELECT * FROM " + SetSchema(strgroupcode) + "prdoctormaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prfacilitymaster              SELECT * FROM " + SetSchema(strgroupcode) + "prfacilitymaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prfoodhabitanswernodata       SELECT * FROM " + SetSchema(strgroupcode) + "prfoodhabitanswernodata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prfoodshortagemaster          SELECT * FROM " + SetSchema(strgroupcode) + "prfoodshortagemaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prguidancecommentselectdata   SELECT * FROM " + SetSchema(strgroupcode) + "prguidancecommentselectdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prhistorydata                 SELECT * FROM " + SetSchema(strgroupcode) + "prhistorydata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prhospitalroommaster          SELECT * FROM " + SetSchema(strgroupcode) + "prhospitalroommaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prinspectiondatedata          SELECT * FROM " + SetSchema(strgroupcode) + "prinspectiondatedata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prinspectionstatisticsdata    SELECT * FROM " + SetSchema(strgroupcode) + "prinspectionstatisticsdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prinspectionstatisticsdetaildata SELECT * FROM " + SetSchema(strgroupcode) + "prinspectionstatisticsdetaildata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prlaboratorydata              SELECT * FROM " + SetSchema(strgroupcode) + "prlaboratorydata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prloadaveragemaster           SELECT * FROM " + SetSchema(strgroupcode) + "prloadaveragemaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prnotfooddata                 SELECT * FROM " + SetSchema(strgroupcode) + "prnotfooddata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prnutritionistmaster          SELECT * FROM " + SetSchema(strgroupcode) + "prnutritionistmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "proccupationmaster            SELECT * FROM " + SetSchema(strgroupcode) + "proccupationmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prpasswdtable                 SELECT * FROM " + SetSchema(strgroupcode) + "prpasswdtable");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prpersonalinfodata            SELECT * FROM " + SetSchema(strgroupcode) + "prpersonalinfodata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prpromisemealdata             SELECT * FROM " + SetSchema(strgroupcode) + "prpromisemealdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prtagetdata                   SELECT * FROM " + SetSchema(strgroupcode) + "prtagetdata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prwardmaster                  SELECT * FROM " + SetSchema(strgroupcode) + "prwardmaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "standardunit                  SELECT * FROM " + SetSchema(strgroupcode) + "standardunit");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "weekmenudata                  SELECT * FROM " + SetSchema(strgroupcode) + "weekmenudata");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "weekmenumaster                SELECT * FROM " + SetSchema(strgroupcode) + "weekmenumaster");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prhistrynameconvet            SELECT * FROM " + SetSchema(strgroupcode) + "prhistrynameconvet");
            tables.Add("INSERT INTO " + SetSchema(strorgcode) + "prinfonameconvet              SELECT * FROM " + SetSchema(strgroupcode) + "prinfonameconvet");

            // These UPDATEs come after all the INSERTs and have no WHERE clause, so every row in
            // each listed target table gets newgroupcode. The 18 copied tables missing here, such
            // as allergymaster, namemaster and standardunit, keep whatever groupcode values came
            // from the source.
            tables.Add("UPDATE " + SetSchema(strorgcode) + "balancetargetdata	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "basic	                    SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "controlbalancedata	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "controlbalanceflaildata	    SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "controlpersonalid	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "flailtargetdata	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "foodguidedata	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "foodkbndata	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "foodkbngroupmaster	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "foodkbnmaster	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "foodkbnmokuhyo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "onedaymenudata	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "oneitemmenudata	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "oneitemmenumaster	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "oneitemmenumaterialmaster	SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "onemealmenudata	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "onemealmenumaster	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orbasicinfo	                SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "ordaymenuinfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "ordaynumden	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orfoodbasicinfo	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orfoodhatuinfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orfoodshirehistory	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orfoodshireinfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "oritemmenuinfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orkindinfo	                SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orkindkbninfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "ormealmenuinfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "ormenufoodinfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "ornumdendata	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "ornumdeninfo	            SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orsettings	                SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "orshiremst	                SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "outputcsvmaster	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prbalanceselectdata	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prbalancetargetdata	        SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prdoctormaster	            SET groupcode = @newgroupcode");
            // The extra spacing before SET is only whitespace inside the SQL text and has no
            // effect on the statement.
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prfacilitymaster	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prfoodhabitanswernodata	             SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prguidancecommentselectdata	         SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prhistorydata	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prhospitalroommaster	             SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prinspectiondatedata	                 SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prinspectionstatisticsdata	             SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prinspectionstatisticsdetaildata	     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prnotfooddata	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prnutritionistmaster	                 SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "proccupationmaster	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prpasswdtable	                         SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prpromisemealdata	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prtagetdata	                             SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prwardmaster	                         SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "weekmenudata	                         SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "weekmenumaster	                         SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prpersonalinfodata	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prhistrynameconvet	                     SET groupcode = @newgroupcode");
            tables.Add("UPDATE " + SetSchema(strorgcode) + "prinfonameconvet	                     SET groupcode = @newgroupcode");

            // The account rows are removed by the source user's userid. olorgmaster is matched on
            // orgcode = @groupcode, which means the source user's groupcode is treated as its
            // orgcode.
            tables.Add("DELETE FROM olcustomerinfo WHERE userid = @userid");
            tables.Add("DELETE FROM olgroupmaster		WHERE userid = @userid");
            // This DELETE runs after every copy and update statement above it, so it only happens
            // once the data is already in the target schema.
            tables.Add("DELETE FROM olorgmaster        WHERE orgcode = @groupcode");
            tables.Add("DELETE FROM tempuser           WHERE userid = @userid");

            int i = 0;

            // Statements run one at a time in list order: copies, then groupcode updates, then
            // account deletes. Because of this order, the UPDATEs see the copied rows and the
            // source rows are removed only after a full copy.
            foreach (string sqlcmd in tables)
            {
                try
                {
                    // Each of the three parameters is bound to every statement, whether or not the
                    // SQL mentions it. So the INSERT, UPDATE and DELETE entries can share one loop
                    // body. A null value is bound as "".
                    NpgsqlCommand cmd = ppg2.GetCommand(sqlcmd);
                    cmd.Parameters.AddWithValue("@userid", userid ?? "");
                    cmd.Parameters.AddWithValue("@newgroupcode", newgroupcode ?? "");
                    cmd.Parameters.AddWithValue("@groupcode", strgroupcode ?? "");
                    // Each statement runs on its own command. This method does not undo statements
                    // that have already run when a later one fails.
                    cmd.ExecuteNonQuery();
                    i++;
                }
                catch (Exception ex)
                {
                    // The failing SQL text and the exception message are shown in a message box,
                    // and the method returns false at once. The remaining statements and OrgDelete
                    // are skipped, so the source schema and role stay in place.
                    MessageBox.Show("SQL=" + sqlcmd + " ERROR = " + ex.Message);
                    return false;
                }
            }

            // Reached only when every listed statement succeeded. The method's final result is
            // OrgDelete's result for the source schema and role.
            return OrgDelete(strgroupcode); 

        }

        /// <summary>
        /// テナントユーザのテーブル削除
        /// </summary>
        public bool TableDelete(string OrgCode, Boolean mdb = false)
        {
            // Both services are created on every call, but only the one chosen by mdb produces
            // commands.
            EiyouPosGreService ppg2 = new EiyouPosGreService();
            MdbPosGreService mpg2 = new MdbPosGreService();
            List<string> tables = new List<string>();

            // Each entry empties one table in the OrgCode schema without a WHERE clause. An empty
            // OrgCode gives no prefix, so the names are used unqualified. A null OrgCode throws
            // inside SetSchema before any statement runs.
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "allergymaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "balancetargetdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "basic");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "controlbalancedata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "controlbalanceflaildata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "controlpersonalid");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "correspondencechartmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "flailtargetdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodallergydata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodguidedata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchart");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchartaminoacid");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchartcar");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientchartfattyacid");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodingredientcharttomato");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbndata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbngroupmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbnmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkbnmokuhyo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodkindmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodstandardunit");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodunitdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "foodunitmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "kobetuallergydata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "namemaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "onedaymenudata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "oneitemmenudata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "oneitemmenumaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "oneitemmenumaterialmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "onemealmenudata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "onemealmenumaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orbasicinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "ordaymenuinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "ordaynumden");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodbasicinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodhatuinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodshirehistory");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orfoodshireinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "oritemmenuinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orkindinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orkindkbninfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "ormealmenuinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "ormenufoodinfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "ornumdendata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "ornumdeninfo");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orsettings");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "orshiremst");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "outputcsvmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prbalanceselectdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prbalancetargetdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prdoctormaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prfacilitymaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prfoodhabitanswernodata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prfoodshortagemaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prguidancecommentselectdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prhistorydata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prhospitalroommaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prinspectiondatedata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prinspectionstatisticsdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prinspectionstatisticsdetaildata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prlaboratorydata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prloadaveragemaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prnotfooddata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prnutritionistmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "proccupationmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prpasswdtable");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prpersonalinfodata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prpromisemealdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prtagetdata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prwardmaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "standardunit");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "weekmenudata");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "weekmenumaster");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prhistrynameconvet");
            tables.Add("DELETE FROM " + SetSchema(OrgCode) + "prinfonameconvet");

            int i = 0;
            // Starts true and only ever changes to false, so one failed statement is enough to
            // make the whole result false.
            bool allCleared = true;

            // This loop keeps going after a failure. For example, if 1 of the 75 deletes throws,
            // the other 74 still run and the method returns false, which stops TrialCopy before it
            // copies anything.
            foreach (string sqlcmd in tables)
            {
                NpgsqlCommand cmd;

                try
                {
                    // mdb picks which service creates the command. When it is false (the default
                    // and the value TrialCopy uses), EiyouPosGreService is used.
                    if (!mdb)
                    {
                        cmd = ppg2.GetCommand(sqlcmd);
                    }
                    else
                    {
                        cmd = mpg2.GetCommand(sqlcmd);
                    }
                    cmd.ExecuteNonQuery();
                    i++;
                }
                catch (Exception ex)
                {
                    // Every failing statement shows its own message box, so several failures in
                    // one call produce several dialogs before the method returns.
                    MessageBox.Show("SQL=" + sqlcmd + " ERROR = " + ex.Message);
                    allCleared = false;
                }
            }

            // true only when all 75 deletes ran without an exception.
            return allCleared;

        }

        /// <summary>
        /// Removes a whole tenant in three stages: drop the OrgCode schema with everything in it,
        /// revoke the OrgCode role's privileges on the listed shared tables, then drop the role.
        /// OrgCode is concatenated directly into each statement as an identifier, so it must
        /// already be a valid schema and role name.
        /// </summary>
        public bool OrgDelete(string OrgCode)
        {
            List<string> schemalist = new List<string>();

            // CASCADE also drops every object inside the schema and anything that depends on those
            // objects. This runs first, so its tables are gone before the role is touched.
            schemalist.Add("drop schema " + OrgCode + " cascade");

            // These table names have no schema prefix, so PostgreSQL resolves each one through the
            // connection's search path. If a name cannot be found, that statement throws and the
            // method stops there.
            schemalist.Add("REVOKE ALL PRIVILEGES ON v5convert	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON v7convert	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON correspondencechartmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prpersonalinfodata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON namemaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prguidancecommentgroupmaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON logindata	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON flailtargetdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prinspectionstatisticsdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ordaymenuinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prfoodhabitmaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prfacilitymaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON balancetargetdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON company	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prpasswdtable_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ornumdeninfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON onemealmenumaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON allergymaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlbalancedata	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orfoodshireinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON outputcsvmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodgroup	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON kobetuallergydata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlbalanceflaildata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ver70convert_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prinspectionstatisticsdetaildata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON allergymaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON olgroupmaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orshiremst_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prnutritionistmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ordaynumden_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodkbngroupmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prlaboratorydata	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodallergydata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodguidedata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prhospitalroommaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlpersonalid	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON photomaster_copy1	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON proccupationmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON onedaymenudata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orbasicinfo	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON oneitemmenumaterialmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orkindinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodkbndata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodunitmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON majordivision	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON oneitemmenumaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON photomaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orfoodbasicinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orbasicinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON allcodetable	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlbalancedata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlphotomasterid	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orsettings_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON photomaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodguidemaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON oritemmenuinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON balancetargetdata	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ormenufoodinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prhistorydata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON basic_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodkindmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodingredientchartfattyacid_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prfoodshortagemaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodkbnmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlpersonalid_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON controlbalanceflaildata	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ornumdendata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodingredientchart_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodstandardunit_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodingredientchartcar_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON weekmenumaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON w_eiyounamemst	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodingredientchartaminoacid_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prdiseasemaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodunitdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON oneitemmenudata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON olorgmaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prlaboratorydata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prloadaveragemaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON ormealmenuinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON logtbl	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prguidancecommentselectdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orfoodshirehistory_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orkindkbninfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON orfoodhatuinfo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prtagetdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prfoodhabitanswernodata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodingredientcharttomato_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prbalanceselectdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prfamilymaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prwardmaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON vermnt	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prbalancetargetdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON foodkbnmokuhyo_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON minordivision	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prdoctormaster_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prinspectiondatedata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON allbasic	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON correspondencechartmaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON weekmenudata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prguidancecommentmaster	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prpromisemealdata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON itemclassification	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON standardunit_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON olcustomerinfo	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON onemealmenudata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prnotfooddata_def	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON tempuser	  FROM " + OrgCode);
            // Single spaces replace the tab here. The SQL reads the same either way.
            schemalist.Add("REVOKE ALL PRIVILEGES ON prnamehistrycontrol FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prnameinfocontrol	  FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prhistrynameconvet_def	FROM " + OrgCode);
            schemalist.Add("REVOKE ALL PRIVILEGES ON prinfonameconvet_def	  FROM " + OrgCode);

            // PostgreSQL refuses to drop a role that still holds privileges on objects, so this
            // must follow the REVOKE statements. It only runs if all of them succeeded.
            schemalist.Add("drop role " + OrgCode);

            int i = 0;

            // A fresh service instance is created here, separate from the one the caller used for
            // the copy.
            EiyouPosGreService ppg2 = new EiyouPosGreService();

            // Stops at the first failure. For example, if the drop schema succeeds and one REVOKE
            // throws, the schema is already gone but the role remains, and false is returned.
            foreach (string sqlcmd in schemalist)
            {
                try
                {
                    ppg2.GetCommand(sqlcmd).ExecuteNonQuery();
                    i++;
                }
                catch (Exception ex)
                {
                    // Shows the failing statement and the error text before returning false.
                    // Statements later in the list are not attempted.
                    MessageBox.Show("SQL=" + sqlcmd + " ERROR = " + ex.Message);
                    return false;
                }
            }
            // true only when the schema drop, every REVOKE and the role drop all succeeded.
            return true;
        }
        /// <summary>
        /// Builds the prefix put in front of table names. Example: "o2" becomes " o2." and ""
        /// becomes "", which leaves the table name unqualified. The leading space keeps the prefix
        /// separate from the keyword before it in the concatenated SQL.
        /// </summary>
        public static string SetSchema(string OrgCode)
        {
            string sql = "";
            // Reading Length on a null OrgCode throws a NullReferenceException. Callers must pass
            // a string, even an empty one.
            if (OrgCode.Length > 0)
            {
                sql = " " + OrgCode + ".";
            }
            return sql;
        }

        /// <summary>
        /// Runs only if Dispose() was not called, because Dispose suppresses finalization. It
        /// passes false, so the component is not touched from the finalizer thread.
        /// </summary>
        ~TrialCopyDL()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the component and tells the garbage collector not to run the finalizer, since
        /// cleanup is already done.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared by Dispose and the finalizer. disposing is true only on the explicit Dispose
        /// path, which is the only time managed objects may be safely used.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Makes repeated calls harmless. After the first call, later calls return without
            // disposing the component again.
            if (!disposed)
            {
                if (disposing)
                {
                    // Only the managed component is released, and only on the explicit Dispose
                    // path.
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Created with every instance and released only through Dispose(). No other member of this
        /// class uses it.
        /// </summary>
        private System.ComponentModel.Component component =
            new System.ComponentModel.Component();
    }
}
