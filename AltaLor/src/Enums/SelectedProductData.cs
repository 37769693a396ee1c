/*
 * Pairs a product's type and id with their display names.
 */
namespace AltaLor.Enums
{
	/// <summary>
	/// 編集中のオブジェクトのオブジェクト番号を保持する構造体です。
	/// </summary>
	public struct SelectedProductData
	{
		public int ProductType;
		public string ProductTypeName;
		public int ProductId;
		public string ProductName;
	}
}
