/*
 * Wraps three calls on OlCustomerInfoDL: one reads a user's data by id, and two write the group
 * and organisation DB-set flags. Each method follows the same order. It asks DBService for a
 * connection, then runs a single data-layer call inside a using block so that the data object is
 * disposed. It then disposes the connection only when GetConnection returned true, and finally
 * hands the data-layer result straight back.
 */
using AltaLor.DLayer;
using AltaLor.Classes;
using AltaLor.BObject;

namespace AltaLor.BLogic
{
	/// <summary>
	/// OlCustomerInfoクラスの処理を管理するクラス
	/// </summary>
	public class OlCustomerInfoManager
	{
		/// <summary>
		///  OlCustomerInfoクラスから、ユーザ情報データを取得
		/// 取得後は情報をセットする
		/// </summary>
		/// <param name="UserId"></param>
		/// <returns></returns>
		public static UserData GetUserDataInfo(string UserId)
		{
			UserData data = null;
			bool blnCon = DBService.GetConnection();

			using(OlCustomerInfoDL _dac = new OlCustomerInfoDL())
			{
				data = _dac.GetUserDataInfo(UserId);
			}

			// The connection is disposed only after the using block ends, so the data object is
			// released before its connection closes.
			if(blnCon)
			{
				//データアクセス処理後は、コネクションを閉じます。
				DBService.DisposeConnection();
			}

			return data;
		}

		/// <summary>
		/// GroupDbSetを設定
		/// </summary>
		/// <param name="dbset"></param>
		/// <returns></returns>
		public static bool SetGroupDbSet(bool dbset)
		{
			bool blnRet = false;
			bool blnCon = DBService.GetConnection();

			using(OlCustomerInfoDL _dac = new OlCustomerInfoDL())
			{
				blnRet = _dac.SetGroupDbSet(dbset);
			}

			if(blnCon)
			{
				//データアクセス処理後は、コネクションを閉じます。
				DBService.DisposeConnection();
			}

			return blnRet;
		}

		/// <summary>
		/// OrgDbSetを設定
		/// </summary>
		/// <param name="OrgCode"></param>
		/// <param name="dbset"></param>
		/// <returns></returns>
		public static bool SetOrgDbSet(string OrgCode, bool dbset)
		{
			bool blnRet = false;
			bool blnCon = DBService.GetConnection();

			using(OlCustomerInfoDL _dac = new OlCustomerInfoDL())
			{
			
				blnRet = _dac.SetOrgDbSet(OrgCode, dbset);
			}

			if(blnCon)
			{
				//データアクセス処理後は、コネクションを閉じます。
				DBService.DisposeConnection();
			}
			return blnRet;
		}
		
	}
}
