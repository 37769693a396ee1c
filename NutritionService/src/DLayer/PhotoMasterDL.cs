/*
 * Stores menu pictures in photomaster and reads them back. PhotoSet collects each non-empty image
 * file name from oneitemmenumaster and onemealmenumaster, then calls Save with kind 10 or 20 and a
 * path in a fixed local pictures folder. Save fits the file into 420x350 with
 * ResizeImageWhileMaintainingAspectRatio, reads the resized temp file's bytes, and inserts them
 * under a new photoid taken from ContlorManager. GetPhotoData returns those bytes for a given id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Data;
using NutritionService.Classes;
using Npgsql;
using NutritionService.BLogic;
using System.Reflection;

namespace NutritionService.DLayer
{
	/// <summary>
	/// PhotoMasterDL の概要の説明です。
	/// </summary>
	public class PhotoMasterDL : IDisposable
	{
        /// <summary>
        /// Set once Dispose(bool) has run, so repeat calls do nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 画像登録
        /// </summary>
        /// <returns></returns>
        public int PhotoSet()
        {
            PosGreService service = new PosGreService();

            int _photoId = 0;
            String _command = "";

            List<String> _List = new List<String>();

            // GROUP BY lists each non-empty file name once per table, so a picture used by many
            // item menus is stored once. length() of NULL is NULL, so NULL names are left out
            // along with empty ones.
            _command = " SELECT imagefilename, Max(photoid) As photoMax FROM oneitemmenumaster WHERE length(imagefilename) > 0 GROUP BY imagefilename ORDER BY imagefilename";

            // All names are collected first and saved only after the reader is closed, so no
            // reader is open while Save runs its own commands.
            using (NpgsqlCommand cmd = service.GetCommand(_command))
            {
                using (NpgsqlDataReader rs = cmd.ExecuteReader())
                {
                    if (rs.HasRows)
                    {
                        while (rs.Read())
                        {
                            _List.Add(DBService.GetString("imagefilename", "", rs));
                        }
                    }
                    rs.Close();
                }
            }
            foreach (string fileName in _List)
            {
                // Kind 10 marks pictures named in oneitemmenumaster, and kind 20 below marks those
                // in onemealmenumaster. A name found in both tables is therefore stored twice,
                // once under each kind. Files that do not exist are skipped inside Save.
                Save(10, fileName, @"C:\ProgramData\GallaNia\栄養マイスターOnline\Pictures\" + fileName);
            }

            _List.Clear();

            // _List was cleared just above, so only the meal-menu names are saved in the second
            // pass.
            _command = " SELECT imagefilename, Max(photoid) As photoMax FROM onemealmenumaster WHERE length(imagefilename) > 0 GROUP BY imagefilename ORDER BY imagefilename";

            using (NpgsqlCommand cmd = service.GetCommand(_command))
            {
                using (NpgsqlDataReader rs = cmd.ExecuteReader())
                {
                    if (rs.HasRows)
                    {
                        while (rs.Read())
                        {
                            _List.Add(DBService.GetString("imagefilename", "", rs));
                        }
                    }
                    rs.Close();
                }
            }
            foreach (string fileName in _List)
            {
                Save(20, fileName, @"C:\ProgramData\GallaNia\栄養マイスターOnline\Pictures\" + fileName);
            }
            return _photoId;
        }
        /// <summary>
		/// 写真の登録
		/// </summary>
		/// <returns></returns>
		public int Save(int Kbn , String PhotoFileName , String FileName)
		{
            // Returns 0 when the file is missing or its format cannot be resized. Otherwise it
            // returns the id taken from the counter, even when the insert then fails.
            int photoId = 0;
            String sBmpPath = Path.GetTempPath();

            //ファイルがない場合には登録しない
            if (!File.Exists(FileName))
            {
                return 0;
            }
            String resizedFile = ResizeImageWhileMaintainingAspectRatio(FileName);
            // An empty path means the source was not BMP, PNG or JPEG, so nothing is stored.
            if (resizedFile.Length == 0)
            {
                return 0;
            }
            FileStream fs = new FileStream(resizedFile, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(new BufferedStream(fs));

            // The resized image is at most 420x350 pixels, so its file length fits the int cast,
            // and the whole file is read into memory.
            byte[] bfile = br.ReadBytes((int)fs.Length);
            Console.WriteLine(fs.Length);
            br.Close();
            fs.Close();
			
			try
			{
                // The id is taken before the INSERT runs, so if the insert fails, that id is still
                // used up and returned.
                photoId = ContlorManager.GetContolor("", "photomaster", "photoid");

                // The command is built directly on DBService.conPosGre and trnPosGre, so it runs
                // inside the shared transaction rather than through PosGreService.
                NpgsqlCommand _command = new NpgsqlCommand("INSERT INTO photomaster " +
                                                            " (photoid" +
                                                            ", kbn" +
                                                            ", filename" +
                                                            ", img" +
                                                            ", updatedate" +
                                                            ", updateuser" +
                                                            ", adddate" +
                                                            ", adduser" + ") " +
                                                            "values" +
                                                            "(:photoid" +
                                                            ", :kbn" +
                                                            ", :filename" +
                                                            ", :img" +
                                                            ", :updatedate" +
                                                            ", :updateuser" +
                                                            ", :adddate" +
                                                            ", :adduser" + ")", DBService.conPosGre, DBService.trnPosGre);


                NpgsqlParameter prm = new NpgsqlParameter(":photoid", System.Data.DbType.Int32);
                prm.Value = photoId;
                _command.Parameters.Add(prm);

                prm = new NpgsqlParameter(":Kbn", System.Data.DbType.Int32);
                prm.Value = Kbn;
                _command.Parameters.Add(prm);

                prm = new NpgsqlParameter(":filename", System.Data.DbType.String);
                prm.Value = PhotoFileName;
                _command.Parameters.Add(prm);

                // The image bytes are sent as binary data for the img column.
                prm = new NpgsqlParameter(":img", System.Data.DbType.Binary);
                prm.Value = bfile;
                _command.Parameters.Add(prm);

                prm = new NpgsqlParameter(":updatedate", System.Data.DbType.DateTime);
                prm.Value = DateTime.Now;
                _command.Parameters.Add(prm);

                // Both user columns receive the group id from DBService.GetGroupId.
                prm = new NpgsqlParameter(":updateuser", System.Data.DbType.String);
                prm.Value = DBService.GetGroupId();
                _command.Parameters.Add(prm);

                prm = new NpgsqlParameter(":adddate", System.Data.DbType.DateTime);
                prm.Value = DateTime.Now;
                _command.Parameters.Add(prm);

                prm = new NpgsqlParameter(":adduser", System.Data.DbType.String);
                prm.Value = DBService.GetGroupId();
                _command.Parameters.Add(prm);

                _command.ExecuteNonQuery();

			}
            catch (Exception ex)
            {
                // Failures are only logged; no dialog is shown and no rollback is made.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, (this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name), ex.Message);
            }
            return photoId;
        }
        /// <summary>
        /// 写真の取得
        /// </summary>
        /// <param name="PhotoId"></param>
        /// <returns></returns>
        public byte[] GetPhotoData(int PhotoId)
        {
            PosGreService service = new PosGreService();
            String sWork = "";
            // PhotoId is an int, so joining it into the text adds only digits.
            sWork = "SELECT img FROM PhotoMaster WHERE PhotoId = " + PhotoId;
            try
            {
                NpgsqlCommand cmd = service.GetCommand(sWork);
                // With no matching row, ExecuteScalar returns null and the cast yields null. A
                // NULL img comes back as DBNull, the cast throws, and the catch returns null.
                byte[] Photo = (byte[])cmd.ExecuteScalar();
                cmd.Dispose();
                return Photo;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, (this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name), ex.Message);
                return null;
            }
        }
        /// <summary>
        /// フォトイメージの縮小
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <returns></returns>
        public string ResizeImageWhileMaintainingAspectRatio(string sourceFile)
        {
            // The target box is 420x350. Example: an 840x350 source gives ratio min(0.5, 1.0) =
            // 0.5 and is drawn at 420x175. A 210x175 source gives ratio 2 and is enlarged to
            // 420x350.
            const int newWidth = 420;
            const int newHeight = 350;
            String sBmpPath = Path.GetTempPath();
            String tmpFile = "";

            // The file is opened twice: srcImage is used only for its RawFormat, and image is the
            // one that gets drawn.
            using (Image srcImage = Image.FromFile(sourceFile))

            using (var image = Image.FromFile(sourceFile))
	        {
                var ratio = Math.Min((float)newWidth / image.Width, (float)newHeight / image.Height);
		        using (var newImage = new Bitmap(newWidth, newHeight))
		        {
                    using (var g = Graphics.FromImage(newImage))
			        {
                        var width = (int)(image.Width * ratio);
                        var height = (int)(image.Height * ratio);

                        // The whole bitmap is first filled white, so any area the scaled picture
                        // does not cover is white rather than transparent.
                        SolidBrush backGroundBrush = new SolidBrush(Color.White);
                        g.FillRectangle(backGroundBrush, new RectangleF(0, 0, newWidth, newHeight));

                        // The picture is drawn at the top-left corner, not centred, so any
                        // leftover white space lies to the right or at the bottom.
                        g.DrawImage(image, 0, 0, width, height);
                        // The output keeps the source format, under a fixed name in the temp
                        // folder. Each call overwrites the previous file, which Save reads before
                        // the next call. For any other format tmpFile stays empty.
                        if (srcImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                        {
                            tmpFile = sBmpPath + @"\grfile.bmp";
                            newImage.Save(tmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        if (srcImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                        {
                            tmpFile = sBmpPath + @"\grfile.png";
                            newImage.Save(tmpFile, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        if (srcImage.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                        {
                            tmpFile = sBmpPath + @"\grfile.jpg";
                            newImage.Save(tmpFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
		        }
	        }
            }
            return tmpFile;
        }

        /// <summary>
        /// The only object Dispose(true) releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public PhotoMasterDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is false only when called from the finalizer, and in that case component is
        /// left alone.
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

        ~PhotoMasterDL()
        {
            Dispose(false);
        }

	}
}
