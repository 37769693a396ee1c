/*
 * Stores product photos as binary rows in a PostgreSQL photomaster table. SetPhoto walks a list
 * and hands each entry to Save. Save shrinks the picture into a temporary file with
 * ResizeImageWhileMaintainingAspectRatio and reads that file's bytes. It then takes the next
 * photoid as the table's maximum plus one and inserts the row on the shared DBService connection
 * and transaction. SetSchema supplies the optional schema prefix for both SQL statements, and the
 * IDisposable region only releases a private Component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using Npgsql;
using PrisaFen.Service.Classes;
using PrisaFen.Service.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PrisaFen.Service.DLayer
{
    class PhotoFoodMasterDL
    {     
        public bool SetPhoto(List<PrisaFen.Service.Data.PhotoData> PhotoList, string OrgCode,
                     string GroupCode, string PhtsName)
        {
            foreach (PhotoData wkPhotomasters in PhotoList)
            {
                // PhtsName is joined to FileName with no separator added, so a folder prefix must
                // already end with one, e.g. "C:\pics\" + "a.jpg".
                Save(wkPhotomasters.ProductId,
                 wkPhotomasters.ProductidNo,
                 PhtsName + wkPhotomasters.FileName,
                 wkPhotomasters.FileName, OrgCode,
                 GroupCode);
            }
            // Returns true whatever Save did. Save logs its own database errors and its return
            // value is ignored here, while file and image errors from Save still reach the caller.
            return true;
        }

        public int Save(int productid, int productno,  string PhotoFileName,
            string FileName, string OrgCode, string GroupCode)
        {
               NpgsqlCommand NpgsqlCommand;
               NpgsqlDataReader NpgsqlDataReader;
               PosGreService PosGreService = new PosGreService();
               int photoid = 0;

               // The image work sits outside the try, so a missing or unreadable file throws to
               // the caller. For a format other than BMP, PNG or JPEG the resize returns an empty
               // path, which FileStream rejects.
               FileStream FileStream = new FileStream(ResizeImageWhileMaintainingAspectRatio(PhotoFileName), FileMode.Open, FileAccess.Read);

               BinaryReader BinaryReader = new BinaryReader(new BufferedStream(FileStream));
               // Holds the bytes of the resized temp file, not the caller's original file.
               Byte[] Image = BinaryReader.ReadBytes((int)FileStream.Length);
               Console.WriteLine(FileStream.Length);
               BinaryReader.Close();
               FileStream.Close();

               try
               {
                   // photoid stays 0 unless a row value is read, so the first photo in an empty
                   // table can come out as id 1.
                   String SQL = "SELECT MAX(photoid) AS id FROM " + SetSchema(OrgCode) + "photomaster";

                   using (NpgsqlCommand = PosGreService.GetCommand(SQL))
                   {
                       using (NpgsqlDataReader = NpgsqlCommand.ExecuteReader())
                       {
                           if (NpgsqlDataReader.HasRows)
                           {
                               while (NpgsqlDataReader.Read())
                               {
                                   photoid = DBService.GetInt("id", 0, NpgsqlDataReader);
                               }

                           }
                           NpgsqlDataReader.Close();
                       }
                   }

                   // The next id is the current maximum plus one, e.g. a stored maximum of 41
                   // gives 42 for this insert.
                   photoid = photoid + 1;
                   ////// SAVE                   
                    NpgsqlCommand NpgsqlCommand2= new NpgsqlCommand("INSERT INTO " + SetSchema(OrgCode) + "photomaster (groupcode, productid, productno, photoid, filename, img, updatedate, updateuser, adddate, adduser)"
                         + " values(:groupcode, :productid, :productno, :photoid,  :filename, :img, :updatedate, :updateuser, :adddate, :adduser)", DBService.conPosGre, DBService.trnPosGre);


                   // Parameters are matched by their colon-prefixed names in the INSERT text. The
                   // command runs on DBService.conPosGre inside DBService.trnPosGre, so whoever
                   // owns that transaction decides whether the row is committed.
                   NpgsqlParameter NpgsqlParameter = new NpgsqlParameter(":groupcode", DbType.String);
                   NpgsqlParameter.Value = GroupCode;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlParameter = new NpgsqlParameter(":productid", DbType.Int32);
                   NpgsqlParameter.Value = productid;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlParameter = new NpgsqlParameter(":productno", DbType.Int32);
                   NpgsqlParameter.Value = productno;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlParameter = new NpgsqlParameter(":photoid", DbType.Int32);
                   NpgsqlParameter.Value = photoid;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);


                   NpgsqlParameter = new NpgsqlParameter(":filename", DbType.String);
                   NpgsqlParameter.Value = FileName;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);
                   
                   NpgsqlParameter = new NpgsqlParameter(":img", DbType.Binary);
                   NpgsqlParameter.Value = Image;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);


                   NpgsqlParameter = new NpgsqlParameter(":updatedate", DbType.DateTime);
                   // updatedate and adddate each call DateTime.Now on their own, so the two stored
                   // times can differ slightly.
                   NpgsqlParameter.Value = DateTime.Now;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlParameter = new NpgsqlParameter(":updateuser", DbType.String);
                   // updateuser is filled with the group code, while adduser below gets a fixed
                   // literal.
                   NpgsqlParameter.Value = GroupCode;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlParameter = new NpgsqlParameter(":adddate", DbType.DateTime);
                   NpgsqlParameter.Value = DateTime.Now;
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlParameter = new NpgsqlParameter(":adduser", DbType.String);
                   NpgsqlParameter.Value = "0000";
                   NpgsqlCommand2.Parameters.Add(NpgsqlParameter);

                   NpgsqlCommand2.ExecuteNonQuery();

               }
               catch (Exception EX)
               {
                   // The exception is logged under code 990 with class and method name and then
                   // swallowed. The method returns 0 if the MAX query failed, or the new id even
                   // though the insert may have failed.
                   PrisaFen.Service.BLogic.LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, EX.Message);
               }

              
               return photoid;
        }





        /// <summary>
        /// Fits the picture into a 420x350 white canvas, scaling by the smaller of the two ratios.
        /// For example, 840x350 gives min(0.5, 1.0) = 0.5, so 420x175 is drawn at the top-left and
        /// the strip below stays white. Smaller images are scaled up the same way: 210x175 gives
        /// ratio 2 and fills the canvas. The result goes to a fixed temp name per format, so each
        /// call overwrites the previous file of that type.
        /// </summary>
        public string ResizeImageWhileMaintainingAspectRatio(string sourceFile)
        {
            // This will keep picture's height-width ratio intact so its not deformed after resize.

            int newWidth = 420;
            int newHeight = 350;

            String wkimg = System.IO.Path.GetTempPath();
            String targetFile = "";
            // This second handle on the same file is only used to read RawFormat when choosing the
            // output format.
            using (System.Drawing.Image ORGsourceImage = System.Drawing.Image.FromFile(sourceFile))



            using (System.Drawing.Image sourceImage = System.Drawing.Image.FromFile(sourceFile))
            {
                // Resize - keeping aspect ration of original
                var ratio = Math.Min((float)newWidth / (float)sourceImage.Width, (float)newHeight / (float)sourceImage.Height);

                // The canvas is always the full 420x350 whatever the ratio, so any unused space
                // ends up on the right or bottom edge.
                using (System.Drawing.Bitmap newImage = new System.Drawing.Bitmap(newWidth, newHeight))
                using (Graphics drawingArea = Graphics.FromImage(newImage))
                {
                    // See if extra space left over interior of new image, fill it with color


                    int width = (int)(sourceImage.Width * ratio);
                    int height = (int)(sourceImage.Height * ratio);
               

                    SolidBrush whiteBrush = new SolidBrush(Color.White);
                    drawingArea.FillRectangle(whiteBrush, new RectangleF(0, 0, newWidth, newHeight));

                    drawingArea.DrawImage(sourceImage, 0, 0, width, height);

                    // Only one of these independent checks can match. Any other format, such as
                    // GIF, leaves targetFile empty and nothing is saved.
                    if (ORGsourceImage.RawFormat.Equals(ImageFormat.Bmp))
                    {
                        targetFile = wkimg + "\\grfile.bmp";
                        newImage.Save(targetFile, ImageFormat.Bmp);
                    }
                    if (ORGsourceImage.RawFormat.Equals(ImageFormat.Png))
                    {
                        targetFile = wkimg +  "\\grfile.png";
                        newImage.Save(targetFile, ImageFormat.Png);
                    }
                    if (ORGsourceImage.RawFormat.Equals(ImageFormat.Jpeg))
                    {
                        targetFile = wkimg +  "\\grfile.jpg";
                        newImage.Save(targetFile, ImageFormat.Jpeg);
                    }
                               
                }
            }

            return targetFile;
        }

        /// <summary>
        /// An empty OrgCode yields an empty prefix, leaving the table name unqualified. Otherwise
        /// the code must be letters, digits or underscores, e.g. "shop1" becomes " shop1.", whose
        /// leading space lets it follow FROM or INTO directly. Anything else, such as "a.b", throws
        /// ArgumentException before it can reach the SQL text.
        /// </summary>
        public static string SetSchema(string OrgCode)
        {
            string Schama = "";
            if (OrgCode.Length > 0)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(OrgCode, "^\\w+$"))
                {
                    throw new ArgumentException("Invalid schema name.", "OrgCode");
                }
                Schama = " " + OrgCode + ".";
            }
            return Schama;
        }

        #region "IDisposable Support"
        // Flag to detect duplicate calls
        private bool disposed = false;

        // Instantiate a Component object.
        private Component component = new Component();


        /// <summary>
        /// Releases the private Component once, and after that the disposed flag turns later calls
        /// into no-ops.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Take yourself off of the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When reached from the finalizer, disposing is false and the Component is left for its
        /// own finalization.
        /// </summary>
        private void Dispose(bool disposing)
        {

            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    component.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        // Use C# destructor syntax for finalization code.
        ~PhotoFoodMasterDL()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        #endregion


    }
}
