/*
 * Clears a food database schema on the PostgreSQL side and rebuilds its photo master from image
 * files on disk. Every statement runs on the shared connection and transaction held in
 * MdbFoodDBService, and failures are logged through LogTblManager rather than thrown. Delete
 * empties the master tables for an organisation and removes one group's product and photo rows,
 * and each statement goes through DeleteServer. SetPhotoMaster scans the image folder, turns
 * suitable file names into PhotoData entries and hands them to PhotoFoodMasterDL.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using PrisaFen.Service.Data;
using PrisaFen.Service.Classes;
using PrisaFen.Service.BLogic;
using Npgsql;

namespace PrisaFen.Service.DLayer
{
    partial class MdbFoodConvertDL : IDisposable
{
        private Component component = new Component();
        /// <summary>
        /// Copied into MdbFoodDBService.Ver and PhatData before each insert or delete.
        /// </summary>
        string Ver = "";        // 2013/09/24


        public MdbFoodConvertDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard dispose pattern: the public Dispose passes true and the finalizer passes false.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only the explicit Dispose path touches the managed Component; the finalizer path
                // skips it because that object may already be finalized.
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }

        ~MdbFoodConvertDL()
        {
            Dispose(false);
        }

        //-----------

        public bool Delete(string OrgCode, string GroupCode)
        {
            // Single quotes are doubled because the group code is pasted into the SQL literals
            // below, so a code such as A'1 becomes A''1.
            string Code = (GroupCode ?? "").Replace("'", "''");

            // 削除-------------------
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "AllergyMaster");
            // The earlier tables are emptied for the whole schema, and only the last four are
            // limited to the given group. The result is true whatever the individual deletes
            // return.
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "CompanyMaster");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveAllergy");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartAmino");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartCar");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartFatty");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveChartTomato");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveMaster");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodAdditiveUsage");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodGroupMaster");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientAllergy");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartAmino");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartCar");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartFatty");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientChartTomato");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodIngredientMaster");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodLabelItem");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "FoodUsageMaster");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "NutritionItem");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "PhotoMaster WHERE groupcode ='" + Code + "'");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "ProductDetail WHERE groupcode ='" + Code + "'");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "ProductGroupMaster WHERE groupcode ='" + Code + "'");
            DeleteServer("DELETE FROM " + SetSchema(OrgCode) + "ProductMaster WHERE groupcode ='" + Code + "'");

            return true;
        }

        /// <summary>
        /// The result is placed directly in front of each table name, so any separator has to be
        /// part of the returned prefix.
        /// </summary>
        public static string SetSchema(string OrgCode)
        {
            return EiyouDL.SetSchema(OrgCode);
        }


        //--------------
        // 送り先 のＤＢに INSERTする
        //--------------
        private int InsertServer(string TblName, string Sql)
        {
            MdbFoodDBService.Ver = Ver;	        // 2013/09/24
            MdbFoodDBService.PhatData = Ver;	    // 2013/09/24

            int iRslt = 0;
            // Sql is the raw value list placed between VALUES parentheses, so the caller must
            // supply already-quoted literals in table column order.
            using (NpgsqlCommand cmdS = new NpgsqlCommand(
                "INSERT INTO " + SetSchema(OrgCode) + TblName + " VALUES (" + Sql + ")", MdbFoodDBService.conPosGre, MdbFoodDBService.trnPosGre))
            {
                try
                {
                    iRslt = cmdS.ExecuteNonQuery();
                    cmdS.Dispose();
                }
                catch (Exception ex)
                {
                    LogTblManager.Save(910, "INSERT NG", "Msg=" + ex.Message + ",TBLName=" + TblName);
                    // A failed insert and an insert that affected no rows both return 0.
                    return 0;
                }
                return iRslt;
            }
            //送り先 のＤＢに INSERTする Ｅｎｄ
        }

        public int DeleteServer(string Sql)
        {
            MdbFoodDBService.Ver = Ver;	//2013/09/24
            MdbFoodDBService.PhatData = Ver;	//2013/09/24

            int iRslt = 0;
            var trn = MdbFoodDBService.trnPosGre;
            bool saved = false;
            try
            {
                // A savepoint is taken before each delete because a failed statement aborts a
                // PostgreSQL transaction. Rolling back to it keeps the earlier work and leaves the
                // transaction usable for the next statement.
                if (trn != null) { trn.Save("delete_sp"); saved = true; }
                // Without a transaction, trn is null and no savepoint is made, so a failure is
                // only logged.
                using (NpgsqlCommand cmd = new NpgsqlCommand(Sql, MdbFoodDBService.conPosGre, MdbFoodDBService.trnPosGre)) 
                {
                    iRslt = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    LogTblManager.Save(910, "DELETE OK", "DElete=" + iRslt);
                    return iRslt;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save(910, "DELETE NG", "Msg=" + ex.Message + ", SQL=" + Sql);
                // Reusing the name "delete_sp" is allowed in PostgreSQL, and the rollback goes to
                // the most recent savepoint with that name.
                if (saved) trn.Rollback("delete_sp");
                return 0;
            }
        }



        public bool SetPhotoMaster(string pGroupCode)
        {
            List<PhotoData> photoData = new List<PhotoData>();
            int photoid = 0;

            // 写真データはoppostplanfileでＤＢでなく画像フォルダに直接登録されているので画像フォルダ
            // （App.config の FoodImageFolder、無ければ「C:\ProgramData\GallaNia\食品マイスターV10\Images\」）からデータを取得する
            string imageFolder = System.Configuration.ConfigurationManager.AppSettings["FoodImageFolder"] ?? @"C:\ProgramData\GallaNia\食品マイスターV10\Images\";
            // Directory.GetFiles throws if the folder does not exist, and that exception is not
            // caught here.
            string[] Files = System.IO.Directory.GetFiles(imageFolder, "*");
            foreach (string FileName in Files)
            {
                //image登録されていた場合の判断
                System.Drawing.Image image;
                // GDI+ reports files it cannot decode as OutOfMemoryException, so those files are
                // skipped. Other load errors still propagate.
                try { image = System.Drawing.Image.FromFile(FileName); }
                catch (OutOfMemoryException) { continue; }
                bool isImage = false;
                if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                {
                    isImage = true;
                }
                else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                {
                    isImage = true;
                }
                else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                {
                    isImage = true;
                }
                else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                {
                    isImage = true;
                }
                // The image is released right after the format check so the file is not kept
                // locked.
                image.Dispose();

                if (isImage)
                {
                    string Extension = Path.GetExtension(FileName);
                    string fileNameWithoutExt = Path.GetFileNameWithoutExtension(FileName);
                    int idx = 0;
                    idx = fileNameWithoutExt.IndexOf("_");
                    // idx > 0 requires an underscore that is not the first character, so "123.jpg"
                    // and "_1.png" are ignored.
                    if (idx > 0)
                    {
                        string slotText = "";
                        string productText = fileNameWithoutExt.Substring(0, idx);
                        int productId = 0;
                        int slotNo = 0;
                        if (int.TryParse(productText, out productId))	// 数値化できる
                        {
                            slotText = fileNameWithoutExt.Substring(idx + 1);	// 座席指定がある場合
                            // A file such as "123_.jpg" passes this test with an empty slot, but
                            // it is then dropped by the length check below. "12_3_4.png" fails
                            // here because "3_4" is not an integer.
                            if (slotText.Length == 0 || int.TryParse(slotText, out slotNo))	// 座席指定が無い場合と、数値化できる場合
                            {
                                if (slotText.Length > 0)
                                {
                                    // For "123_2.jpg" this gives ProductId 123, ProductidNo 2 and
                                    // FileName "123_2.jpg".
                                    PhotoData datum = new PhotoData();
                                    datum.ProductId = productId;
                                    datum.ProductidNo = slotNo;	// 2013/09/01 座席指定のNo
                                    datum.FileName = fileNameWithoutExt + Extension;
                                    // Photoid numbers only the accepted files, starting at 1, in
                                    // the order GetFiles returned them.
                                    photoid = photoid + 1;
                                    datum.Photoid = photoid;
                                    photoData.Add(datum);
                                }
                            }
                        }
                    }
                }
            }
            //photo 登録

            PhotoFoodMasterDL setPhoto = new PhotoFoodMasterDL();
            // The folder path is passed along with the list so SetPhoto can find the files named
            // in each entry.
            setPhoto.SetPhoto(photoData, OrgCode, pGroupCode, imageFolder);

            // The result is true even when no file qualified and the list is empty.
            return true;
        }
   
     }
}
