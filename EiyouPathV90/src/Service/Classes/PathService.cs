#region □ using statement
using System;
using Microsoft.Win32;
#endregion

namespace EiyouPathV90.Service.Classes
{
	/// <summary>
	/// PathServiceクラス
	/// </summary>
	public class PathService
	{
		#region □ publicメソッド
		/// <summary>レジストリより画像登録ルートパスを取得</summary>
		public static string ImageRoot()
		{
			String wstrKey = "Software\\AccessIntelligentV50\\";
			String wstrRegItem = "Pictures";
			Microsoft.Win32.RegistryKey wsubKey;
			try {
				wsubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(wstrKey);
				String wstrStartupPath = ((String)(wsubKey.GetValue(wstrRegItem)));
				wsubKey.Close();
				return(wstrStartupPath);
			} catch(System.NullReferenceException Exception) {
				return "";
			}
		}

		/// <summary>NO_IMAGEのパス取得</summary>
		public static string NoImagePath()
		{
			return DataRoot() + "Noimage.jpg";
		}

		/// <summary>NoImageの名前を返す</summary>
		public static string NoImageName()
		{
			return("Noimage.jpg");
		}

		/// <summary>アップロード画像格納先パス取得</summary>
		public static string UploadImagePath()
		{
			return ImageRoot() + "USER\\";
		}


		/// <summary>ルートパス取得</summary>
		public static string AppRoot()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>データ格納先パス取得</summary>
		public static string DataRoot()
		{
			String wstrKey = "Software\\AccessIntelligentV90\\";
			String wstrRegItem = "DB";
			Microsoft.Win32.RegistryKey wsubKey;
			try{
				wsubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(wstrKey);
				String wstrStartupPath = ((String)(wsubKey.GetValue(wstrRegItem)));
				wsubKey.Close();
				return(wstrStartupPath);
			}catch(System.NullReferenceException Exception){
				return "";
			}
		}

		/// <summary>テンポラリーフォルダ取得</summary>
		public static string Temp()
		{
			return System.IO.Path.GetTempPath();
		}

        /// <summary>画像ファイル名フルパスを返却する。</summary>
		public static string FullImageFile( string strImageFileName ){

			String strFile = strImageFileName;

			if( strFile.IndexOf( @":" ) < 0 ){
				strFile = ImageRoot() + @"" + strFile;
			}
			return strFile;
		}

        /// <summary>画像ファイル名のみのパスを返却する。</summary>
        public static string ImageFileName(string strImageFileName)
        {
            return strImageFileName.Replace(PathService.ImageRoot(), "").Trim();
        }
		#endregion
	}
}
