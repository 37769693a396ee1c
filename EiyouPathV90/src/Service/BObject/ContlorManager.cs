using System.Data.OleDb;

using EiyouPathV90.Service.DLayer;

namespace EiyouPathV90.Service.BObject
{
	/// <summary>
	/// ContlorManager の概要の説明です。
	/// </summary>
	/// <para>
	/// [処理概要]
	/// </para>
	/// <para>　　献立表設定画面のビジネスロジック部（クラスのインスタンス化含む）など。</para>
	public class ContlorManager
	{
		/// <summary>コントロールテーブルからの情報を取得する</summary>
		/// <param name="ItemName">取得するコントロール項目情報</param>
		/// <returns>取得したコントロール項目情報</returns>
		/// <history>
		/// 2012/05/20 印刷サンプル画面作成対応のため一時仕様変更
		/// </history>
		public static int GetContolor( string ItemName ){
			return 0;
		}

		/// <summary>コントロールテーブルからの情報を取得する(指定コネクション)</summary>
		/// <param name="ItemName">取得するコントロール項目情報</param>
		/// <param name="cn">コネクション</param>
		/// <returns>取得したコントロール項目情報</returns>
		public static int GetContolorW00( string ItemName, OleDbConnection cn ){
			using(ContlorDL conDL = new ContlorDL()){
				return conDL.GetContolor(ItemName, cn);
			}
		}

		/// <summary>データベースに変更したContlorIDを書き込む</summary>
		/// <param name="ItemName">更新するコントロール項目名</param>
		/// <param name="id">更新するID</param>
		/// <param name="cn">コネクション情報</param>
		/// <returns>取得した更新コントロール項目</returns>
		/// <history>
		/// 2008/12/19 新規作成
		/// </history>
		public static int SetContolor( string ItemName, int id, OleDbConnection cn ){
			using(ContlorDL conDL = new ContlorDL()){
				return conDL.SetContolor(ItemName, id, cn);
			}
		}
	}
}
