using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using NutritionService.BObject;

namespace NutritionService.Classes
{
	/// <summary>
	/// XML設定ファイル（Message.xml、ナビゲーションXML）からの処理を行うクラス。
	/// ファイルは実行ファイルと同じフォルダにある。
	/// </summary>
	public class XMLService
	{
		/// <summary>
		/// XMLファイルから設定値の取得
		/// </summary>
		/// <param name="msgCode">メッセージコード</param>
		/// <returns>入力条件チェックメッセージ文字列</returns>
		public static string GetXmlMessage(string msgCode)
		{
			// XML文書オブジェクトのインスタンス化
			XmlDocument doc = LoadXml("Message.xml");

			// タグを指定して、搬送データを設定
			XmlNode node = doc.SelectSingleNode("//message/code[.='" + msgCode + "']");
			if(node != null)
			{
				// code, 日本語, 他言語 の順に並んでいる
				switch(NMService.GetAppSetting("Language","ja"))
				{
					case "ja":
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

		/// <summary>
		/// ナビゲーションXMLから、処理区分の手順一覧を取得
		/// </summary>
		/// <param name="fileName">ナビゲーションXMLファイル名</param>
		/// <param name="syoriKbn">処理区分</param>
		/// <returns>手順の一覧（ファイルの並び順）</returns>
		public static List<NaviMsgData> GetXMLNavi(string fileName, int syoriKbn)
		{
			List<NaviMsgData> list = new List<NaviMsgData>();
			XmlDocument doc = LoadXml(fileName);

			foreach (XmlElement e in doc.SelectNodes("//navi[@syoriKbn='" + syoriKbn + "']"))
			{
				list.Add(new NaviMsgData()
				{
					SyoriKbn = syoriKbn,
					ContlorName = e.GetAttribute("contlorName"),
					Msg = e.GetAttribute("msg").Replace("\\n", "\r\n"),
					Width = NMService.ConvertToInt(e.GetAttribute("width")),
					Hight = NMService.ConvertToInt(e.GetAttribute("hight")),
					Top = NMService.ConvertToInt(e.GetAttribute("top")),
					Left = NMService.ConvertToInt(e.GetAttribute("left")),
					Level = NMService.ConvertToInt(e.GetAttribute("level")),
					SecondGamenKbn = e.GetAttribute("secondGamenKbn"),
					FileName = e.GetAttribute("fileName"),
				});
			}
			return list;
		}

		/// <summary>
		/// ナビゲーション処理区分XMLから、画面の処理区分一覧を取得
		/// </summary>
		/// <param name="fileName">処理区分XMLファイル名</param>
		/// <param name="naviName">ナビゲーション名（ItemMenu, MealMenu, DayMenu）</param>
		/// <returns>処理区分の一覧（ファイルの並び順）</returns>
		public static List<NaviSyoriData> GetXMLNaviSyori(string fileName, string naviName)
		{
			List<NaviSyoriData> list = new List<NaviSyoriData>();
			XmlDocument doc = LoadXml(fileName);

			foreach (XmlElement e in doc.SelectNodes("//gamen[@name='" + naviName + "']/syori"))
			{
				list.Add(new NaviSyoriData()
				{
					SyoriKbn = NMService.ConvertToInt(e.GetAttribute("syoriKbn")),
					KbnName = e.GetAttribute("kbnName"),
				});
			}
			return list;
		}

		/// <summary>
		/// 実行フォルダのXMLファイルを読み込む
		/// </summary>
		private static XmlDocument LoadXml(string fileName)
		{
			XmlDocument doc = new XmlDocument();
			string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			using (XmlReader reader = XmlReader.Create(new StreamReader(filePath, Encoding.UTF8)))
			{
				doc.Load(reader);
			}
			return doc;
		}
	}
}
