/*
 * Gives foods with missing or short food numbers new numbers in the ingredient master table of the
 * DBService database, and provides a disposable wrapper around that job. DataConvert first runs
 * fixed SQL updates that correct and fill minor classification ids, then reads two lists into
 * memory: the highest long number per two-character head, and every food whose number is shorter
 * than five characters. It works out the new numbers on those lists and writes each one back by
 * FoodId. The only other state is a Component and a flag used by the dispose pattern.
 */
namespace FoodUpdate.Service.DLayer {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using EiyouPath;

    using EiyouPath.Service.Classes;
    

    /// <summary>
    /// 食材マスタDL
    /// </summary>
    internal class foodingredientmasterDL : IDisposable {
        
        #region Declare
        /// <summary>
        /// Set once by Dispose(bool) so that a second Dispose or the finalizer does nothing more.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Applies the classification corrections, fills missing minor classifications, then works
        /// out NewFoodNumber for every food whose number is shorter than five characters and writes
        /// it back. Works on the data file of DBService (DB_PATH). The steps must stay in this
        /// order, because each query reads the classifications written by the updates before it.
        /// Returns false if reading the short-numbered foods or writing the new numbers fails.
        /// </summary>
        public bool DataConvert() {
            // Stays false unless a read succeeds. The value returned is the result of the second
            // read, unless the write-back later fails.
            bool res = false;
            string cmdText = "";

            // SqlUpdate runs on cdb directly, so the database name and password must be set before
            // the first update below.
            EiyouPath.CDb cdb = new EiyouPath.CDb();
            cdb.DbName = DBService.DB_PATH;
            cdb.Password = DBService.PASSWORD;
            OleDbConnection conn = cdb.Connect;

            // Fixed corrections for single FoodIds. They run before the null-filling updates, so
            // those updates and the grouping queries already see these ids.
            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 199 WHERE FoodId = 1893;");
            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 110 WHERE FoodId = 3532;");

            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 109 WHERE FoodId = 871;");
            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 204 WHERE FoodId = 234;");
            // Moves every food with classification 511 whose number starts with "11" to 110. Its
            // number then takes part in the head "11" sequence below.
            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 110 WHERE MinorClassificationId = 511 AND Mid(FoodNumber, 1,2) = '11';");

            // Fills a null minor classification for foods whose number starts with "14", using the
            // major classification (2 gives 214, 1 gives 114). These run before the join update,
            // which only touches rows that are still null.
            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 214 WHERE (((MinorClassificationId) Is Null) AND MajorClassificationId = 2 AND Mid(FoodNumber,1,2) = '14');");
            cdb.SqlUpdate("UPDATE FoodIngredientMaster SET MinorClassificationId = 114 WHERE (((MinorClassificationId) Is Null) AND MajorClassificationId = 1 AND Mid(FoodNumber,1,2) = '14');");
            // For remaining null rows with major classification below 3, takes MinorGroupId from
            // the group row that matches both the major id and the first two characters of
            // FoodNumber. If no group row matches, the id stays null.
            cmdText = "UPDATE FoodIngredientMaster INNER JOIN FoodGroupMaster ON FoodIngredientMaster.MajorClassificationId = FoodGroupMaster.MajorGroupId AND MID(FoodIngredientMaster.FoodNumber,1,2) = FoodGroupMaster.HeadNumber ";
            cmdText += " SET FoodIngredientMaster.MinorClassificationId = FoodGroupMaster.MinorGroupId";
            cmdText += " WHERE (((FoodIngredientMaster.MinorClassificationId) Is Null) AND FoodIngredientMaster.MajorClassificationId < 3)";
            cdb.SqlUpdate(cmdText);

            List<MaxNumberData> lstMax = new List<MaxNumberData>();
            List<ConvertData> lstData = new List<ConvertData>();

            // For each two-character head, takes the greatest FoodNumber longer than four
            // characters, counting only foods whose minor classification exists in
            // FoodGroupMaster. Max compares text, so it is the greatest number in text order.
            cmdText = "SELECT MId(FoodNumber,1,2) AS Head, Max(FoodIngredientMaster.FoodNumber) AS MaxFoodNumber";
            cmdText += " FROM FoodIngredientMaster INNER JOIN FoodGroupMaster ON FoodIngredientMaster.MinorClassificationId = FoodGroupMaster.MinorGroupId";
            cmdText += " WHERE Len(FoodNumber) > 4  GROUP BY MId(FoodNumber,1,2)";

            // The connection is taken from cdb again before each Open, and cdb.ConnectClose ends
            // the work further down.
            conn = cdb.Connect;
            try {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand(cmdText, conn)) {
                    using (OleDbDataReader reader = cmd.ExecuteReader()) {
                        if (reader.HasRows) {
                            while (reader.Read()) {
                                MaxNumberData max = new MaxNumberData();
                                max.Head = DBService.GetString("Head", "", reader);
                                max.MaxNumber = DBService.GetString("MaxFoodNumber", "", reader);
                                // No is the per-head counter that the assignment loop increments,
                                // so each head's new numbers start at suffix 1.
                                max.No = 0;
                                lstMax.Add(max);
                            }
                        }
                        reader.Close();
                    }
                }
                res = true;
            } catch {
                res = false;
            }

            conn = cdb.Connect;
            // LEFT JOIN, so foods whose classification has no group row are still read. Their
            // GroupId then comes back as the default 0.
            cmdText = "SELECT FoodIngredientMaster.FoodId, FoodIngredientMaster.FoodNumber, Mid(FoodNumber,1,2) AS hd, FoodIngredientMaster.MinorClassificationId, FoodGroupMaster.MinorGroupId AS GroupId";
            cmdText += " FROM FoodIngredientMaster LEFT JOIN FoodGroupMaster ON FoodIngredientMaster.MinorClassificationId = FoodGroupMaster.MinorGroupId";
            // Picks up empty numbers as well as one- to four-character numbers. The ORDER BY fixes
            // the order in which the per-head counters are handed out.
            cmdText += " WHERE (Len([FoodIngredientMaster].[FoodNumber])<5)";
            cmdText += " ORDER BY Mid(FoodNumber,1,2);";

            try {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand(cmdText, conn)) {
                    using (OleDbDataReader reader = cmd.ExecuteReader()) {
                        if (reader.HasRows) {
                            while (reader.Read()) {
                                ConvertData cda = new ConvertData();
                                cda.FoodId = DBService.GetInt("FoodId", 0, reader);
                                cda.FoodNumber = DBService.GetString("FoodNumber", "", reader);
                                cda.Head = DBService.GetString("Head", "", reader);
                                cda.MinorClassificationId = DBService.GetInt("MinorClassificationId", 0, reader);
                                cda.GroupId = DBService.GetInt("GroupId", 0, reader);
                                lstData.Add(cda);
                                
                            }
                        }
                        reader.Close();
                    }
                }
                res = true;
            } catch {
                res = false;
            }

            // Both readers are drained into lists first, so the connection can be closed here.
            // The numbers are worked out on the in-memory lists and written back at the end.
            cdb.ConnectClose();

            // Nothing is computed or written if the short-number read failed.
            if (!res) { return res; }
            // Two cases. Rows with an empty number and a classification id get the head maximum
            // plus a counter. Rows with one to four characters are padded. Rows with an empty
            // number and no classification id (0) get no NewFoodNumber and are skipped when
            // writing back.
            foreach (ConvertData row in lstData) {
                if ((row.FoodNumber.Length == 0) && (row.MinorClassificationId > 0)) {
                    // Each block pairs a 1xx and a 2xx id with one head, so both classifications
                    // continue a single counter. Example: head "01" has MaxNumber "01234". The
                    // first matching row gets "012341" and the next gets "012342", one character
                    // longer than the maximum. If lstMax has no entry for the head, the row keeps
                    // no new number.
                    if ((row.MinorClassificationId == 101) || (row.MinorClassificationId == 201)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "01") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    // Same scheme for 102/202 on head "02". The counter kept in lstMax[i] carries
                    // over between rows, so the order of lstData decides which food gets which
                    // suffix.
                    if ((row.MinorClassificationId == 102) || (row.MinorClassificationId == 202)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "02") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 103) || (row.MinorClassificationId == 203)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "03") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 104) || (row.MinorClassificationId == 204)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "04") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 105) || (row.MinorClassificationId == 205)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "05") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 106) || (row.MinorClassificationId == 206)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "06") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 107) || (row.MinorClassificationId == 207)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "07") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 108) || (row.MinorClassificationId == 208)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "08") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 109) || (row.MinorClassificationId == 209)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "07") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    // From here on the heads do not follow the id digits in order: 110/210 use
                    // "11", 111/211 use "12", 112/212 use "13", 113/213 use "10".
                    if ((row.MinorClassificationId == 110) || (row.MinorClassificationId == 210)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "11") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 111) || (row.MinorClassificationId == 211)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "12") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 112) || (row.MinorClassificationId == 212)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "13") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 113) || (row.MinorClassificationId == 213)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "10") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    // 199/299 draw from the head "18" sequence.
                    if ((row.MinorClassificationId == 199) || (row.MinorClassificationId == 299)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "18") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 114) || (row.MinorClassificationId == 214)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "14") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    // 115/215 share head "14" and its counter with 114/214, so their suffixes
                    // interleave in reading order.
                    if ((row.MinorClassificationId == 115) || (row.MinorClassificationId == 215)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "14") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    // 116 to 118 (and 216 to 218) map to heads "15" to "17".
                    if ((row.MinorClassificationId == 116) || (row.MinorClassificationId == 216)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "15") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 117) || (row.MinorClassificationId == 217)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "16") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                    if ((row.MinorClassificationId == 118) || (row.MinorClassificationId == 218)) {
                        for (int i = 0; i < lstMax.Count; i++) {
                            if (lstMax[i].Head == "17") {
                                lstMax[i].No = lstMax[i].No + 1;
                                row.NewFoodNumber = lstMax[i].MaxNumber + lstMax[i].No.ToString();
                                break;
                            }
                        }
                    }
                } else if (((0 < row.FoodNumber.Length) && (row.FoodNumber.Length < 5))) {
                    // Pads with zeros and a final 1 up to five characters: "1" becomes "10001",
                    // "12" becomes "12001", "123" becomes "12301", "1234" becomes "12341". The
                    // length is fixed, so at most one of these lines applies.
                    if (row.FoodNumber.Length == 1) { row.NewFoodNumber = row.FoodNumber + "0001"; }
                    if (row.FoodNumber.Length == 2) { row.NewFoodNumber = row.FoodNumber + "001"; }
                    if (row.FoodNumber.Length == 3) { row.NewFoodNumber = row.FoodNumber + "01"; }
                    if (row.FoodNumber.Length == 4) { row.NewFoodNumber = row.FoodNumber + "1"; }
                }
            }

            // 新しい食品番号を書き戻す
            conn = cdb.Connect;
            // All updates share one open connection. No transaction is used, so rows written
            // before an error keep their new numbers while the method returns false.
            try {
                conn.Open();
                foreach (ConvertData row in lstData) {
                    // Rows that got no new number above are left unchanged in the database.
                    if (string.IsNullOrEmpty(row.NewFoodNumber)) { continue; }
                    // OleDb binds "?" placeholders by position, not by name, so the two
                    // AddWithValue calls must stay in this order.
                    using (OleDbCommand cmd = new OleDbCommand("UPDATE FoodIngredientMaster SET FoodNumber = ? WHERE FoodId = ?", conn)) {
                        cmd.Parameters.AddWithValue("FoodNumber", row.NewFoodNumber);
                        cmd.Parameters.AddWithValue("FoodId", row.FoodId);
                        cmd.ExecuteNonQuery();
                    }
                }
            } catch {
                res = false;
            } finally {
                // Closes the connection whether or not the write-back threw.
                cdb.ConnectClose();
            }

            return res;
        }
        #endregion
        
        #region IDisposable Support
        /// <summary>
        /// The only resource this class disposes.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Disposes the component and tells the GC that the finalizer no longer needs to run for
        /// this object.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true only when called from Dispose(). Only then is the managed component
        /// released. Later calls find disposed already set and return.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called. It passes false so that the component is not
        /// touched during finalization.
        /// </summary>
        ~foodingredientmasterDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
