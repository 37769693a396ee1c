using System;
using System.IO;
using Microsoft.Win32;

namespace AltaLor.Classes
{
    /// <summary>
    /// パスサービスクラス: データと画像のフォルダは HKLM\SOFTWARE\GallaNiaFoodMeisterV10 の DB / Pictures。
    /// 値がなければアプリケーションのフォルダ (画像はその Pictures)。テンプレートはデータフォルダの Template。
    /// </summary>
    public class PathService
    {
        private const string KeyName = @"SOFTWARE\GallaNiaFoodMeisterV10\";

        private static string Root(string pathname, string subFolder)
        {
            using (RegistryKey keys = Registry.LocalMachine.OpenSubKey(KeyName))
            {
                string path = keys == null ? null : (string)keys.GetValue(pathname);
                return path ?? AppRoot() + subFolder;
            }
        }

        /// <summary>データパス</summary>
        public static string DataRoot()
        {
            return Root("DB", "");
        }

        /// <summary>画像登録パス</summary>
        public static string ImageRoot()
        {
            return Root("Pictures", "Pictures" + Path.DirectorySeparatorChar);
        }

        /// <summary>Excelテンプレートのパス</summary>
        public static string TemplateRoot()
        {
            return DataRoot() + "Template" + Path.DirectorySeparatorChar;
        }

        /// <summary>アプリケーションのフォルダ (末尾に区切り文字)</summary>
        public static string AppRoot()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            return root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
        }

        /// <summary>製品の画像ファイル名 (検索パターン、全画像)</summary>
        public static string ImageFileName(int productId)
        {
            return string.Format("{0}_*.*", productId);
        }

        /// <summary>製品の画像ファイル名 (検索パターン)</summary>
        public static string ImageFileName(int productId, int imageNo)
        {
            return string.Format("{0}_{1}.*", productId, imageNo);
        }

        /// <summary>製品の画像ファイルのパス</summary>
        public static string ImagePathName(int productId, int imageNo, string extension)
        {
            return ImageRoot() + string.Format("{0}_{1}{2}", productId, imageNo, extension);
        }
    }
}
