/*
 * After a conversion, links menu rows to photo rows by image file name, in two passes: first
 * oneitemmenumaster, then onemealmenumaster, both in the schema chosen from the facility code and
 * limited to the group code. Each pass reads the rows that have a file name, looks up each name's
 * photoid in photomaster, and writes each nonzero match back to its row. Every command runs on the
 * shared connection and transaction of V90MdbDBService, so the updates belong to whatever
 * transaction the caller holds. The class also releases an internal Component through the standard
 * dispose pattern.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using PrisaFen.Service.Classes;
using Npgsql;

namespace PrisaFen.Service.DLayer
{
    internal partial class V90MdbConvertDL : IDisposable
    {
        #region メソッド

        /// <summary>
        /// コンバート完了後の処理
        /// </summary>
        /// <param name="pGroupCode">法人コード</param>
        /// <param name="pOrgCode">施設コード</param>
        public bool SetPhotoMaster(string pGroupCode, string pOrgCode)
        {
            int intID;
            bool blnRET = false;

            // The three lists are parallel: index i in each refers to the same menu row. In the
            // first pass this list holds oneitemmenumasterid values despite its name.
            List<int> onemealmenumasterid = new List<int>();
            List<int> photoid = new List<int>();
            List<string> imagefilename = new List<string>();

            NpgsqlCommand cmdPosGre;
            // Only rows of this group with a non-null file name are read, ordered by id, so the
            // lists follow ascending id order.
            cmdPosGre = new NpgsqlCommand("SELECT oneitemmenumasterid, imagefilename, photoid FROM "
                + EiyouDL.SetSchema(pOrgCode) + "oneitemmenumaster WHERE imagefilename IS NOT NULL  AND groupcode = @groupcode " +
                " ORDER BY oneitemmenumasterid", V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre);
            cmdPosGre.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");
            using (NpgsqlDataReader dr = cmdPosGre.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        intID = V90DBService.GetInt("oneitemmenumasterid", 0, dr);
                        imagefilename.Add(V90DBService.GetString("imagefilename", "", dr));
                        // Every row starts at 0, which later means "no photo found", so rows whose
                        // file name is not in photomaster are left unchanged.
                        photoid.Add(0);
                        onemealmenumasterid.Add(intID);
                    }
                }
                dr.Close();
            }

			cmdPosGre.Dispose();

			for (var i = 0; i < imagefilename.Count; i++)
            {
                // One lookup per collected file name; photomaster has no schema prefix and no
                // group filter, so it resolves through the connection's search path.
                cmdPosGre = new NpgsqlCommand("SELECT photoid FROM photomaster WHERE filename = @filename", V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre);
                cmdPosGre.Parameters.AddWithValue("@filename", imagefilename[i] ?? "");

                using (NpgsqlDataReader dr = cmdPosGre.ExecuteReader())
                {
                    // If several photos share a file name, only the first row returned is used.
                    if (dr.HasRows && dr.Read())
                    {
                        intID = V90DBService.GetInt("photoid", 0, dr);
                        photoid[i] = intID;
                    }
                    dr.Close();
                }
            }

            // The foreach gives no index, so j keeps the position in the parallel lists. Example:
            // photoid [0, 12] with ids [5, 8] updates only row 8, setting its photoid to 12.
            int j = 0;
            foreach (int p in photoid)
            {
                if (p != 0)
                {
                    // The photo id and row id are integers joined into the SQL text, while the
                    // group code goes in as a parameter.
                    cmdPosGre = new NpgsqlCommand("UPDATE " + EiyouDL.SetSchema(pOrgCode) +
                        " oneitemmenumaster SET photoid = " + p + " WHERE oneitemmenumasterid = " + onemealmenumasterid[j]
                        + " AND groupcode= @groupcode", V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre);
                    cmdPosGre.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");

                    cmdPosGre.ExecuteNonQuery();
					cmdPosGre.Dispose();
				}
                j++;
            }

            // New lists keep the second pass from appending to the first pass's entries, which
            // would shift every index.
            onemealmenumasterid = new List<int>();
            photoid = new List<int>();
            imagefilename = new List<string>();

            // Second pass: the same read, look up and update steps for onemealmenumaster, keyed by
            // mealmenumasterid.
            cmdPosGre = new NpgsqlCommand("SELECT mealmenumasterid, imagefilename, photoid FROM "
                + EiyouDL.SetSchema(pOrgCode) + " onemealmenumaster WHERE imagefilename IS NOT NULL AND groupcode = @groupcode"
                + " ORDER BY mealmenumasterid", V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre);
            cmdPosGre.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");
            using (NpgsqlDataReader dr = cmdPosGre.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        intID = V90DBService.GetInt("mealmenumasterid", 0, dr);
                        imagefilename.Add(V90DBService.GetString("imagefilename", "", dr));
                        photoid.Add(0);
                        onemealmenumasterid.Add(intID);
                    }
                }
                dr.Close();
            }

			cmdPosGre.Dispose();

			for (var i = 0; i < imagefilename.Count; i++)
            {
                cmdPosGre = new NpgsqlCommand("SELECT photoid FROM photomaster WHERE filename = @filename", V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre);
                cmdPosGre.Parameters.AddWithValue("@filename", imagefilename[i] ?? "");

                using (NpgsqlDataReader dr = cmdPosGre.ExecuteReader())
                {
                    if (dr.HasRows && dr.Read())
                    {
                        intID = V90DBService.GetInt("photoid", 0, dr);
                        photoid[i] = intID;
                    }
                    dr.Close();
                }
            }

            j = 0;
            foreach (int p in photoid)
            {
                if (p != 0)
                {
                    cmdPosGre = new NpgsqlCommand("UPDATE " + EiyouDL.SetSchema(pOrgCode) +
                        " onemealmenumaster SET photoid = " + p + " WHERE mealmenumasterid = " + onemealmenumasterid[j]
                        + " AND groupcode= @groupcode", V90MdbDBService.conPosGre, V90MdbDBService.trnPosGre);
                    cmdPosGre.Parameters.AddWithValue("@groupcode", pGroupCode ?? "");

                    cmdPosGre.ExecuteNonQuery();
					cmdPosGre.Dispose();
				}
                j++;
            }

			// There is no path that returns false; any database error is thrown to the caller
			// instead.
			blnRET = true;
			return blnRET;
        }

        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// Released only when Dispose is called explicitly, not from the finalizer.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// 本インスタンスが使用しているすべてのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Releases the managed resources first, then stops the finalizer from running for an
            // object that is already cleaned up.
            Dispose(true);
            // ファイナライザは不要
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 本インスタンスが使用しているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">Dispose呼び出しならtrue、ファイナライザならfalse</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeat calls do nothing.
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
        /// Passes false so that the finalizer only sets the flag and leaves the component alone.
        /// </summary>
        ~V90MdbConvertDL()
        {
            Dispose(false);
        }

        #endregion IDisposable メンバ
    }
}
