/*
 * Reads settings and messages from two XML files in the application base directory. ReadXml loads
 * NutritionSetting.xml on every call and returns the text of the first ParentNode/ChildNode match,
 * or an empty string on any failure. GetXmlMessage loads Message.xml in the system default
 * encoding and has no catch, so a load error throws.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;

namespace AltaLor.Classes
{
	/// <summary>
	/// XML設定ファイルからの処理を行うクラス
	/// </summary>
	public class XMLService
	{
		/// <summary>
		/// XMLファイルから設定値の読み込み
		/// </summary>
		public static string ReadXml(string ParentNode, string ChildNode)
		{
			try
			{
				// 設定ファイルのフルパス指定
				string xmlPath = AppDomain.CurrentDomain.BaseDirectory + "\\NutritionSetting.xml";

				// XML文書オブジェクトのインスタンス化
				XmlDocument doc = new XmlDocument();
				
				// XMLファイルをロードする
				doc.Load(xmlPath);

				// タグを指定して、搬送データを設定
				XmlNode node = doc.SelectSingleNode("//" + ParentNode + "/" + ChildNode);
				if(node != null)
				{
					return node.InnerText;
				}
				else
				{
					return "";
				}
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// XMLファイルから設定値の取得
		/// </summary>
		/// <param name="msgCode">メッセージコード</param>
		/// <returns>入力条件チェックメッセージ文字列</returns>
		public static string GetXmlMessage(string msgCode)
		{
			// XML文書オブジェクトのインスタンス化
			XmlDocument doc = new XmlDocument();
			string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\Message.xml";
			// XMLファイルをロードする
			XmlReader reader = XmlReader.Create(new StreamReader(filePath, Encoding.Default));
			doc.Load(reader);

			// タグを指定して、搬送データを設定
			XmlNode node = doc.SelectSingleNode("//message/code[.='" + msgCode + "']");
			if(node != null)
			{
				switch(NMService.GetAppSetting("Language","ja"))
				{
					case "ja":
						// Expects each code element to be followed by its Japanese text and then
						// by the text for other languages; a literal \n becomes CRLF.
						return node.NextSibling.InnerText.Replace("\\n", "\r\n");
					default:
						return node.NextSibling.NextSibling.InnerText.Replace("\\n", "\r\n");
				}
			}
			else
			{
				return "";
			}
		}
	}
}
