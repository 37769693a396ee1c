/*
 * Links menu master rows to photo records by matching image file names, for one group code within
 * the schema chosen from the organization code. It runs the same three steps twice, first for the
 * one-item menu table and then for the meal menu table. Rows with an image file name are read into
 * parallel lists, each name is looked up in photomaster, and only rows whose lookup found a
 * nonzero photo id are updated. Every command uses the shared connection and transaction held by
 * MdbDBService, so the caller must have them open. The class also releases a private Component
 * when it is disposed.
 */
using PrisaFen.Service.Classes;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static PrisaFen.Service.Classes.DBService;

namespace PrisaFen.Service.DLayer
{
    internal partial class MdbConvertDL : IDisposable
    {
        /// <summary>
        /// Returns true once both passes finish; any database exception propagates instead, so a
        /// false result is never produced.
        /// </summary>
        public bool SetPhotoMaster(string pGroupCode, string pOrgCode)
        {
            int photoId;
            bool result = false;
            // These three lists are parallel by index: entry i of each describes the same menu
            // row, in the order the query returns them.
            List<int> masterIdList = new List<int>();
            List<int> pList = new List<int>();
            List<string> fnList = new List<string>();

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT oneitemmenumasterid, imagefilename, photoid FROM " + EiyouDL.SetSchema(pOrgCode) 
                + "oneitemmenumaster WHERE imagefilename IS NOT NULL " +
                " AND groupcode = @groupcode " +
                " ORDER BY oneitemmenumasterid", PrisaFen.Service.Classes.MdbDBService.conPosGre, PrisaFen.Service.Classes.MdbDBService.trnPosGre);
            // A null group code is sent as an empty string, which matches only rows whose group
            // code is empty.
            cmd.Parameters.AddWithValue("groupcode", pGroupCode ?? "");

            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // photoId holds the menu row's own id here, not a photo id.
                        photoId = GetInt("oneitemmenumasterid", 0, dr);

                        fnList.Add(GetString("imagefilename", "", dr));
                        // Zero marks "no photo found yet" and is left unchanged when no
                        // photomaster row matches.
                        pList.Add(0);
                        masterIdList.Add(photoId);
                    }
                }
                dr.Close();
            }
            cmd.Dispose();

            for (int i = 0; i < fnList.Count; i++)
            {
                cmd = new NpgsqlCommand("SELECT photoid " +
                    " FROM photomaster " +
                    " WHERE filename = @filename",
                    PrisaFen.Service.Classes.MdbDBService.conPosGre, PrisaFen.Service.Classes.MdbDBService.trnPosGre);
                cmd.Parameters.AddWithValue("filename", fnList[i] ?? "");

                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first returned row is used; photomaster has no ORDER BY, so which
                    // row wins among duplicate file names is not fixed.
                    if (dr.HasRows && dr.Read())
                    {
                        photoId = GetInt("photoid", 0, dr);
                        pList[i] = photoId;
                    }
                    dr.Close();
                }
            }

            // j keeps pList aligned with masterIdList. For example, with ids [10, 12] and lookups
            // [7, 0], only row 10 is updated, to photoid 7, and row 12 keeps its current photoid.
            int j = 0;
            foreach (int pI in pList)
            {
                // Unmatched rows are skipped, so an existing photoid is never cleared to zero.
                if (pI != 0)
                {
                    cmd = new NpgsqlCommand("UPDATE " + EiyouDL.SetSchema(pOrgCode) + " oneitemmenumaster " +
                        " SET photoid = " + pI +
                        " WHERE oneitemmenumasterid = " + masterIdList[j] +
                        " AND groupcode= @groupcode",
                    PrisaFen.Service.Classes.MdbDBService.conPosGre, PrisaFen.Service.Classes.MdbDBService.trnPosGre);
                    cmd.Parameters.AddWithValue("groupcode", pGroupCode ?? "");
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                j++;
            }


            // 1階層メニュー
            masterIdList = new List<int>();
            // The lists are rebuilt so that nothing from the first pass carries over into the meal
            // menu pass.
            pList = new List<int>();
            fnList = new List<string>();

            cmd = new NpgsqlCommand("SELECT mealmenumasterid, imagefilename, photoid FROM " + EiyouDL.SetSchema(pOrgCode) +
                " onemealmenumaster WHERE imagefilename IS NOT NULL" +
                " AND groupcode = @groupcode " +
                " ORDER BY mealmenumasterid", PrisaFen.Service.Classes.MdbDBService.conPosGre, PrisaFen.Service.Classes.MdbDBService.trnPosGre);
            cmd.Parameters.AddWithValue("groupcode", pGroupCode ?? "");

            using (NpgsqlDataReader dr = cmd.ExecuteReader())
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // As in the first pass, this is the meal menu row id.
                        photoId = GetInt("mealmenumasterid", 0, dr);

                        fnList.Add(GetString("imagefilename", "", dr));
                        pList.Add(0);
                        masterIdList.Add(photoId);
                    }
                }
                dr.Close();
            }
            cmd.Dispose();

            for (int i = 0; i < fnList.Count; i++)
            {
                cmd = new NpgsqlCommand("SELECT photoid " +
                    " FROM photomaster " +
                    " WHERE filename = @filename",
                    PrisaFen.Service.Classes.MdbDBService.conPosGre, PrisaFen.Service.Classes.MdbDBService.trnPosGre);
                cmd.Parameters.AddWithValue("filename", fnList[i] ?? "");

                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.HasRows && dr.Read())
                    {
                        photoId = GetInt("photoid", 0, dr);
                        pList[i] = photoId;
                    }
                    dr.Close();
                }
            }

            j = 0;
            foreach (int pI in pList)
            {
                if (pI != 0)
                {
                    cmd = new NpgsqlCommand("UPDATE " + EiyouDL.SetSchema(pOrgCode) + " onemealmenumaster " +
                        " SET photoid = " + pI +
                        " WHERE mealmenumasterid = " + masterIdList[j] +
                        " AND groupcode= @groupcode",
                    PrisaFen.Service.Classes.MdbDBService.conPosGre, PrisaFen.Service.Classes.MdbDBService.trnPosGre);
                    cmd.Parameters.AddWithValue("groupcode", pGroupCode ?? "");
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                j++;
            }

            // Reaching this line means both passes completed on the shared transaction; committing
            // that transaction is left to the caller.
            result = true;
            return result;
        }

        /// <summary>
        /// This is the only resource Dispose releases.
        /// </summary>
        private Component component = new Component();

        public MdbConvertDL()
        {
        }

        public void Dispose()
        {
            // Passing true also frees the managed component; the finalizer is suppressed
            // afterwards because no cleanup remains for it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls harmless, so the component is disposed at
            // most once.
            if (!disposed)
            {
                // The component is touched only on explicit disposal, because during finalization
                // it may already have been collected.
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~MdbConvertDL()
        {
            // Runs only when Dispose was never called, and with false it only sets the flag.
            Dispose(false);
        }
    }
}
