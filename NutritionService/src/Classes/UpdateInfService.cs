/*
 * Loads INI-style text into an in-memory table keyed by section and key, then answers lookups from
 * it. Filename must be set first: Read downloads it as a URL, while ReadLocal opens it as a local
 * path. Both pass each non-empty line through IniParse into the shared hash. A one-element result
 * sets the current section and a two-element result stores a value, so keys before any header fall
 * under an empty section.
 */
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net;
using System.Text;

namespace NutritionService.Classes
{
	public class UpdateInfService : IDisposable
    {
		private string filename;

		public string Filename
		{
			get
			{
				return filename;
			}
			set
			{
				filename = value;
			}
		}

		private System.ComponentModel.Component component = new System.ComponentModel.Component();

		public UpdateInfService()
		{
			filename = null;
			hash = new Hashtable();
		}

		public int GetInt(string section, string key, int value)
		{
			int rt = value;
			try
			{
				// A missing key gives null, and int.Parse throws on that as it does on text like
				// "12a", so either way the default is returned.
				rt = int.Parse(GetString(section, key));
			}
			catch
			{
			}
			return rt;
		}

		public string GetString(string section, string key)
		{
			// Entries live under section + "#" + key, so Port in [Server] is "Server#Port".
			return (string)hash[section + "#" + key];
		}

		public bool Read()
		{
			string urlPath = filename;
			WebClient wen = new WebClient();
			wen.Encoding = System.Text.Encoding.GetEncoding(0);   //解决中文乱码
			string strPageCode = "";
			try
			{
				strPageCode = wen.DownloadString(urlPath);
			}
			catch
			{
				return false;
			}
			finally
			{
				wen.Dispose();
			}

			// The file under the Personal folder is only deleted; the downloaded text goes to and
			// is reread from a file under PathService.DataRoot().
			string tempIni = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\MyTest.txt";
			if (File.Exists(tempIni))
			{
				File.Delete(tempIni);
			}
			tempIni = PathService.DataRoot() + "MyTest.txt";
			using (StreamWriter writer = new StreamWriter(tempIni))
			{
				writer.WriteLine(strPageCode);
			}

			string section = "", buffer;
			try
			{
				using (StreamReader reader = new StreamReader(tempIni))
				{
					while ((buffer = reader.ReadLine()) != null)
					{
						if (buffer != "")
						{
							string[] sItem = IniParse(buffer);
							if (sItem.Length > 0)
							{
								if (sItem.Length == 1)
								{
									section = sItem[0];
								}
								if (sItem.Length == 2)
								{
									// Hashtable.Add throws on a repeated section#key, so a
									// duplicate, or a second Read on the same instance, returns
									// false with earlier entries kept.
									hash.Add(section + "#" + sItem[0], sItem[1]);
								}
							}
						}
					}
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				if (File.Exists(tempIni))
				{
					File.Delete(tempIni);
				}
			}
			return true;
		}

		public bool ReadLocal()
		{
			string section = "", buffer;
			try
			{
				using (StreamReader reader = new StreamReader(filename))
				{
					while ((buffer = reader.ReadLine()) != null)
					{
						if (buffer != "")
						{
							string[] sItem = IniParse(buffer);
							if (sItem.Length > 0)
							{
								if (sItem.Length == 1)
								{
									section = sItem[0];
								}
								if (sItem.Length == 2)
								{
									hash.Add(section + "#" + sItem[0], sItem[1]);
								}
							}
						}
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		private string[] IniParse(string buffer)
		{
			ArrayList titles = new ArrayList();
			// A header with an optional ; comment: "[Server] ; main" yields "Server".
			if (Regex.IsMatch(buffer, @"^\[(.+)\](\s*);(.*)$|^\[(.+)\]$"))
			{
				string title = Regex.Replace(buffer, @"\](.*)$", "");
				title = Regex.Replace(title, @"^\[", "");
				titles.Add(title);
			}
			// For "Port = 8080 ; x" the key is the text before the first =, with whitespace
			// removed ("Port"), and the value is the text after the last = up to a ; ("8080"). The
			// callers ignore lines that match neither pattern (an empty array) or both (three
			// elements).
			if (Regex.IsMatch(buffer, @"^(.+)=(.*)$"))
			{
				string keyname = Regex.Replace(buffer, @"(\s*)=(.*)", "");
				keyname = Regex.Replace(keyname, @"(\s+)", "");
				titles.Add(keyname);
				string value = Regex.Replace(buffer, @"(.*)=(\s*)", "");
				value = Regex.Replace(value, @"(\s*);(.*)$", "");
				titles.Add(value);
			}
			return (string[])titles.ToArray(typeof(string));
		}



		#region IDisposable Support
		/// <summary>
		/// Disposeが呼び出されたかどうかを検出するには
		/// </summary>
		private bool disposed = false; // 重複する呼び出しを検出するには

		Hashtable hash;

		/// <summary>
		/// このクラスにより使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		public void Dispose()
		{
			// このコードは、破棄可能なパターンを正しく実装できるように追加されました。
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// このクラスにより使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// Only the Component is released; the table keeps its entries.
					component.Dispose();
				}
				disposed = true;
			}
		}

		~UpdateInfService()
		{
			// このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
			Dispose(false);
		}
		#endregion
	}
}
