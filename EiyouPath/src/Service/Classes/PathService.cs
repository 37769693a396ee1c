/*
 * Builds file-system paths from two values under a subkey of HKLM\Software (Pictures and DB), the
 * application base directory and the temp folder. Derived paths are formed by plain concatenation,
 * so a stored root must end with a separator for the results to fall inside it.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace EiyouPath.Service.Classes
{
    public class PathService
    {
		/// <summary>
		/// 画像フォルダ
		/// </summary>
		/// <returns></returns>
        public static string ImageRoot()
        {
            string subKey = @"Software\AccessIntelligentV50\";
            string keyName = @"Pictures";
            try
            {
                // When the subkey is missing, OpenSubKey returns null and the resulting
                // NullReferenceException becomes an empty string; a missing value name instead
                // makes GetValue return null, which is returned as is.
                RegistryKey targetKey = Registry.LocalMachine.OpenSubKey(subKey);
                string value = (string)targetKey.GetValue(keyName);
                targetKey.Close();
                return value;
            }
            catch (NullReferenceException) 
            {
                return "";
            }
        }

        /// <summary>
        /// データフォルダ内の　No Image表示ファイル
        /// </summary>
        /// <returns></returns>
        public static string NoImagePath()
        {
            // The placeholder image is looked up under the data root, not the image root.
            return DataRoot() + "Noimage.jpg";
        }

        /// <summary>
        /// 画像名表示用のNo Image
        /// </summary>
        /// <returns></returns>
        public static string NoImageName(){
            return "Noimage.jpg";
        }

        /// <summary>
        /// 画像フォルダ内のユーザー公開用　新規ファイル登録場所
        /// </summary>
        /// <returns></returns>
        public static string UploadImagePath() {
            return ImageRoot() + @"USER\";
        }

        public static string AppRoot()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }


        public static string DataRoot()
        {
            string subKey = @"Software\AccessIntelligentV50\";
            string keyName = @"DB";
            try
            {
                RegistryKey targetKey = Registry.LocalMachine.OpenSubKey(subKey);
                string value = (string)targetKey.GetValue(keyName);
                targetKey.Close();
                return value;
            }
            catch (NullReferenceException)
            {
                return "";
            }
        }
        /// <summary>
		/// Temp Folder
		/// </summary>
		/// <returns></returns>
		public  static string Temp()
		{
            return System.IO.Path.GetTempPath();
		}

        public static string FullImageFile(string strImageFileName)
		{
			string strRe = strImageFileName;

			// A name without a colon is treated as relative and prefixed with the image root, so
			// a.jpg becomes ImageRoot() + a.jpg, while C:\x.jpg is returned unchanged.
			if( strRe.IndexOf(":") < 0 )
			{
                strRe = ImageRoot() + strRe;
			}

			return strRe;
		}


        /// <summary>
        /// ファイル名作成
        /// </summary>
        /// <param name="strImageFileName"></param>
        /// <returns></returns>
        public static string ImageFileName(string strImageFileName)
        {
            string root = ImageRoot();
            // Reverses FullImageFile by removing every occurrence of the image root, so with root
            // D:\img\ the path D:\img\a.jpg becomes a.jpg; with no root configured, only trimming
            // happens.
            return string.IsNullOrEmpty(root) ? strImageFileName.Trim() : strImageFileName.Replace(root, "").Trim();
        }


    }
}
