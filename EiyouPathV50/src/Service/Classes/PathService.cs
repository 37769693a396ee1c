/*
 * Resolves the folders the program uses. ImageRoot and DataRoot read string values from a fixed
 * key under HKEY_LOCAL_MACHINE on every call, with no caching, and the other helpers build paths
 * from them by plain concatenation. Because no separator is inserted, NoImagePath and
 * UploadImagePath give usable paths only if the registry values end in a backslash. A missing key
 * yields "", because OpenSubKey returns null and the resulting NullReferenceException from
 * GetValue is caught.
 */
using System;
using System.IO;

namespace EiyouPathV50.Service.Classes
{
    /// <summary>
    /// プログラム内で使用するパスを一元管理します。
    /// </summary>
    public class PathService
    {
        /// <summary>
        /// レジストリから画像ディレクトリを取得して返します。
        /// </summary>
        /// <returns>レジストリから取得した画像ディレクトリ</returns>
        public static string ImageRoot()
        {
            string strKey1 = @"Software\AccessIntelligentV50\";
            string strKey2 = "Pictures";
            try
            {
	            Microsoft.Win32.RegistryKey getKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey1);
	            // If the key exists but the value does not, GetValue returns null, and null is
	            // returned rather than "". A non-string value makes the cast throw
	            // InvalidCastException, which is not caught.
	            string rootPath = (string) getKey.GetValue(strKey2);
	            getKey.Close();

	            return rootPath;
            }
            catch(System.NullReferenceException)
            {
                return "";
            }
        }


        //ファイル名固定版
        public static string NoImagePath()
        {
            // Built from DataRoot, not ImageRoot, so the placeholder image is expected in the
            // database folder.
            return DataRoot() + "Noimage.jpg";
        }


        /// <summary>
        /// 画像ディレクトリにあるUSERフォルダのパスを返します。
        /// </summary>
        /// <returns>アップロード画像のディレクトリ</returns>
        public static string UploadImagePath()
        {
            // If ImageRoot returns "", the result is the relative path USER\.
            return ImageRoot()+@"USER\";
        }

        ///ファイル名固定版
        public static string NoImageName()
        {
            return "Noimage.jpg";
        }

        /// <summary>
        /// アプリケーションのBasePathを取得します。
        /// </summary>
        /// <returns>アプリケーションのBasePath</returns>
        public static string AppRoot()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// レジストリからデータベースディレクトリを取得して返します。
        /// </summary>
        /// <returns>レジストリから取得したデータベースディレクトリ</returns>
        public static string DataRoot()
        {
            string strKey1 = @"Software\AccessIntelligentV50\";
            string strKey2 = "DB";
            try
            {
                Microsoft.Win32.RegistryKey getKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey1);
                string rootPath = (string)getKey.GetValue(strKey2);
                getKey.Close();

                return rootPath;
            }
            catch (System.NullReferenceException)
            {
                return "";
            }
        }

        /// <summary>
        /// テンポラリーのフォルダを返す
        /// </summary>
        /// <returns>正規のテンポラリーのディレクトリ</returns>
        public static string Temp()
        {
            return Path.GetTempPath();
        }

        /// <summary>
        /// ドライブ指定のないファイル名に画像ディレクトリを付けて、フルパスに直します。
        /// </summary>
        /// <returns>画像ファイルのフルパス</returns>
        public static string FullImageFile(string strImageFileName)
        {
            string file = strImageFileName;
            // Any colon counts as a drive, so "a.jpg" becomes ImageRoot + "a.jpg" while "C:\x.jpg"
            // is kept as is; a null argument throws.
            if (file.IndexOf(":") < 0)
            {
                file = ImageRoot() + file;
            }
            
            return file;
        }

        /// <summary>
        /// 文字列に含まれるImageRootを除いて、ファイル名だけに直します。
        /// </summary>
        /// <returns>画像ディレクトリを除いたファイル名</returns>
        public static string ImageFileName(string strImageFileName)
        {
            string root = ImageRoot();
            // This check is needed because String.Replace throws when the search string is null or
            // empty.
            if (string.IsNullOrEmpty(root))
            {
                return strImageFileName.Trim();
            }

            // Removes every occurrence of the root, not only a leading one. With root D:\P\,
            // "D:\P\USER\a.jpg" becomes "USER\a.jpg".
            return strImageFileName.Replace( root, "").Trim();
        }

    }
}
