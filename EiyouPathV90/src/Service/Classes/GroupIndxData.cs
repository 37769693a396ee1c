namespace EiyouPathV90.Service.Classes
{
	/// <summary>
	/// indxmtWクラスのデータクラス
	/// </summary>
	public class GroupIndxData
	{
		/// <summary>インデックス番号</summary>
		int indxNo;
		/// <summary>グループコード</summary>
		int groupCode;

		#region □ プロパティ
		/// <summary>インデックス番号</summary>
		public int IndxNo
		{
			set
			{
				this.indxNo = value;
			}
			get
			{
				return this.indxNo;
			}
		}

		/// <summary>グループコード</summary>
		public int GroupCode
		{
			set
			{
				this.groupCode = value;
			}
			get
			{
				return this.groupCode;
			}
		}
		#endregion
	}
}
