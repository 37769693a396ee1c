using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;


namespace NutritionService.Classes
{
    /// <summary>
    /// パス管理クラス
    /// </summary>
    public class PathService
    {
    //画像登録パス
    public static string ImageRoot()
    {
      string fname = "";

      fname = @"HKEY_CURRENT_USER\Software\Classes\VirtualStore\Machine\Software\Classes\VirtualStore\Machine\Software\GallaNiaOnlineV90";

      string pathname = "Pictures";
      try
      {
        //レジストリからソフトのパスを取得
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(fname);
        if (registryKey == null)
        {
          fname = @"SOFTWARE\GallaNiaOnlineV90\";
          registryKey = Registry.LocalMachine.OpenSubKey(fname);
        }
        string strDB = (string)registryKey.GetValue(pathname);
        registryKey.Close();
        if (strDB == null) strDB = @"C:\ProgramData\GallaNia\栄養マイスターOnline\Pictures\";
        return strDB;
      }
      catch (System.NullReferenceException)
      {
        return @"C:\ProgramData\GallaNia\栄養マイスターOnline\Pictures\";
      }
    }

    //変換データパス

    public static string ConvertRoot()
    {
      string fname = "";

      fname = @"Software\GallaNiaOnlineV90\";

      string pathname = "DB";
      try
      {
        //レジストリからソフトのパスを取得
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(fname);
        string strDB = (string)registryKey.GetValue(pathname) + @"EiyouV50Data";
        registryKey.Close();
        if (strDB == null) strDB = @"C:\ProgramData\GallaNia\栄養マイスターOnline\";
        return strDB;
      }
      catch (System.NullReferenceException)
      {
        return @"C:\ProgramData\GallaNia\栄養マイスターOnline\";
      }
    }

        /// <summary>
        /// NoImage.jpgファイル名を取得する
        /// </summary>
        /// <returns>NoImageのフルパス</returns>
     	public static string NoImagePath()
     	{
 			return DataRoot() + "Noimage.jpg";
      	}

		/// <summary>
        /// NoImage.jpgファイル名を取得する
        /// </summary>
        /// <returns>NoImageのファイル名</returns>
     	public static string NoImageName()
     	{
			return "Noimage.jpg";
      	}



		 /// <summary>
         /// アップロードパスを返す
         /// </summary>
         /// <remarks>アップロード対象の画像を格納しているコンピュータのパス</remarks>
         /// <returns>アップロードパス</returns>
     	public static string UploadImagePath()
     	{
 			return ImageRoot() + "USER\\";
      	}


		/// <summary>
         /// アプリケーションフォルダパスを返す
         /// </summary>
         /// <returns>アプリケーションフォルダパス</returns>
     	public static string AppRoot()
     	{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>
         /// 栄養マイスターデータフォルダパスを返す
         /// </summary>
         /// <returns>データフォルダパス</returns>
		public static string DataRoot()
     	{
	        string fname = "";

	        fname = @"SOFTWARE\GallaNiaOnlineV90\";

	        string pathname = "DB";
	        try
	        {
	          //レジストリからソフトのパスを取得
	          RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(fname);
	          string strDB = (string)registryKey.GetValue(pathname);
	          registryKey.Close();
	          if (strDB == null) strDB = @"C:\ProgramData\GallaNia\栄養マイスターOnline\";
	          return strDB;
	        }
	        catch (System.NullReferenceException)
	        {
	          return @"C:\ProgramData\GallaNia\栄養マイスターOnline\";
	        }
		}

 		public static String Temp()
      	{
 			return Path.GetTempPath();
      	}

    /// <summary>
    /// フルパスを返す
    /// </summary>
    /// <param name="strImageFileName">画像ファイル名</param>
    /// <returns>ディレクトリを含めた画像ファイル名</returns>
   	public static string FullImageFile(string strImageFileName)
    {
		string strVal = Convert.ToString(strImageFileName);

		if (!Path.IsPathRooted(strVal))
		{
			strVal = ImageRoot() + strVal;
		}
		return strVal;
	}

	/// <summary>
	/// 画像フォルダパスを除いた
	/// ファイル名を返却する
	/// </summary>
	public static string ImageFileName(string strImageFileName)
	{
		return strImageFileName.Replace(ImageRoot(), "").Trim();
	}

	public static string ImageFileName(int productId, int imageNo)
	{
		return string.Format("{0}_{1}.*", productId, imageNo);
	}
  }

}
