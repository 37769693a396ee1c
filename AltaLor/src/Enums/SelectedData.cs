/*
 * Groups the type, id, number and total weight of one selected item.
 */
namespace AltaLor.Enums
{
	/// <summary>
	/// 編集中のオブジェクトのオブジェクト番号を保持する構造体です。
	/// </summary>
	public struct SelectedData
	{
		public int ProductType;
		public int DataId;
		public string DataNumber;
		public double SumWeight;
	}
}
