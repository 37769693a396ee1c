/*
 * Lists the kinds of message to display, numbered 1 through 5.
 */
namespace AltaLor.Enums
{
	/// <summary>
	/// 表示するメッセージのタイプを表す列挙体です。
	/// </summary>
	public enum MessageType
	{
		Information = 1,
		Exclamation = 2,
		Error = 3,
		Confirmation = 4,
		Longlen = 5
	};
}
