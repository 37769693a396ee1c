/*
 * Declares an empty manager class whose constructor does nothing.
 */
namespace AltaLor.BLogic
{
	/// <summary>
	/// MlProductPhotoMasterクラスの処理を管理するクラス
	/// </summary>
	public class PhotoMasterManager
	{
		public PhotoMasterManager()
		{
		}

	}
}
