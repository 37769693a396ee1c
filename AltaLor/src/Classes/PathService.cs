using System;
using System.IO;

namespace AltaLor.Classes
{
    /// <summary>
    /// パスサービスクラス: データのフォルダはアプリケーションのフォルダ、画像はその Pictures。
    /// テンプレートはデータフォルダの Template。
    /// </summary>
    public class PathService
    {
        /// <summary>データパス</summary>
        public static string DataRoot()
        {
            return AppRoot();
        }

        /// <summary>画像登録パス</summary>
        public static string ImageRoot()
        {
            return AppRoot() + "Pictures" + Path.DirectorySeparatorChar;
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
