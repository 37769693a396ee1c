using AltaLor.DLayer;
using AltaLor.Classes;

namespace AltaLor.BLogic
{
	/// <summary>
	/// LoginDataクラスの処理を管理するクラス
	/// </summary>
	class LoginDataManager
	{
		/// <summary>
		/// LoginDataクラスから、　ユーザーデータ情報を取得する
		/// 取得後は情報をセットする
		/// </summary>
		/// <returns></returns>
		public static bool GetLogin()
		{
			bool blnGet = false;
			// True only when this call opened the connection; only then is it closed below,
			// leaving a caller's connection open.
			bool blnCon = DBService.GetConnection();

			using(LoginDataDL _dac = new LoginDataDL())
			{
				blnGet = _dac.GetLogin();
				
				// LoginSet runs only when GetLogin returns false, and the method returns false
				// whenever GetLogin succeeds.
				if(!blnGet)
				{
					blnGet = _dac.LoginSet();
				}
				else
				{
					blnGet = false;
				}
				
			}

			if(blnCon)
			{
				//データアクセス処理後は、コネクションを閉じます。
				DBService.DisposeConnection();
			}

			return blnGet;
		}

		/// <summary>
		/// ログイン状態を確認
		/// </summary>
		/// <returns></returns>
		public static bool LoginChk()
		{
			// Always returns true; no login state is checked.
			bool blnRet = true;

			return blnRet;
		}

		/// <summary>
		/// 業務ステータスを 開始 に更新
		/// </summary>
		/// <returns></returns>
		public static bool LoginSet()
		{
			bool blnGet = false;

			// Opens no connection itself, so the caller must have one open already.
			using(LoginDataDL _dac = new LoginDataDL())
			{
				blnGet = _dac.LoginSet();
			}

			return blnGet;
		}

		/// <summary>
		/// 業務ステータスを 終了 に更新
		/// </summary>
		/// <returns></returns>
		public static bool LogOutSet()
		{
			bool blnGet = false;

			using(LoginDataDL _dac = new LoginDataDL())
			{
				blnGet = _dac.LogoutSet();
			}

			return blnGet;
		}
	}
}
