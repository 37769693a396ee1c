/*
 * Loads INI-style text into a hashtable keyed by section and key, and answers lookups from it. The
 * text comes either from a URL (Read) or from a local path (ReadLocal), and Filename must be set
 * before calling either. Read downloads with WebClient, writes the text to a temporary file under
 * PathService.DataRoot(), parses that file line by line, then deletes it. ReadLocal parses the
 * file directly. Both readers pass each line through IniParse and add its pairs to the same table,
 * which is never cleared, so GetString and GetInt see everything loaded so far.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.IO;

namespace AltaLor
{
    /// <summary>
    /// UpdateInf の概要の説明です
    /// </summary>
    namespace Classes
    {
        public class UpdateInfService : IDisposable
        {
            // フィールドを宣言する
            string filename;                        //	文字列の宣言
            /// <summary>
            /// Keys are stored as section + "#" + key, so key Ver under [App] becomes "App#Ver",
            /// and a key before any section header becomes "#Ver".
            /// </summary>
            Hashtable hash;                         //	ハッシュテーブルの宣言

            // プロパティを宣言する
            public string Filename {
                get {
                    return filename;
                }
                set {
                    filename = value;
                }
            }          //	同

            /// <summary>
            /// This component is the only object released by Dispose(true).
            /// </summary>
            private System.ComponentModel.Component component = new System.ComponentModel.Component();
            private bool disposed = false;

            // コンストラクタを宣言する
            public UpdateInfService()
            {
                filename = null;                        // ファイル名にヌル文字を代入
                hash = new Hashtable();                 // ハッシュテーブルを生成する
            }


            //	メンバ関数の宣言(数字取得)
            public int GetInt(string section, string key, int value)
            {
                // The default is returned when the key is missing or the text is not an integer: a
                // missing key makes GetString return null, int.Parse throws, and the empty catch
                // keeps value, while "42" gives 42 and "abc" gives the default.
                int buffer = value;                     // 一時的な格納先を作成

                //		数字に変換して一時的な格納先に代入する(失敗したら何もしない)
                try
                {
                    buffer = int.Parse(GetString(section, key));
                }
                catch
                {

                }
                return buffer;                          // 一時的な格納場所を戻り値に返す
            }
            //	メンバ関数の宣言(文字列取得)
            public string GetString(string section, string key)
            {

                // The Hashtable indexer returns null for an absent key, so callers get null rather
                // than an exception.
                return (string)hash[section + "#" + key];
            }


            #region 初期読込
            public bool Read()
            {
                string sectionBuffer = "";              // セクション名を初期化
                string filePath = this.filename;        // 読込ファイル名

                //	ホームページからデータを読み込む
                WebClient wc = new WebClient();         //	回線の宣言
                // Code page 0 selects the system's default code page for decoding the download.
                wc.Encoding = System.Text.Encoding.GetEncoding(0); // 文字コードをシステムに基づかせる
                string downloadResults = "";
                try
                {
                    downloadResults = wc.DownloadString(filePath);
                }
                catch (Exception)
                {
                    // A failed download returns false before anything is added to the table.
                    return false;
                }
                finally
                {
                    wc.Dispose();
                }

                string outFile;
                // Any MyTest.txt in the user's Personal folder is deleted, while the copy parsed
                // below is written under PathService.DataRoot() instead.
                outFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\MyTest.txt";
                if (File.Exists(outFile))
                {
                    File.Delete(outFile);
                }

                outFile = PathService.DataRoot() + "MyTest.txt";
                //  読み込んだデータ(文字列)の書き込み
                using (StreamWriter sw = new StreamWriter(outFile))
                {
                    sw.WriteLine(downloadResults);
                }


                try
                {
                    using (StreamReader sr = new StreamReader(outFile))
                    {
                        string buffer;

                        while ((buffer = sr.ReadLine()) != null)
                        {
                            // Empty lines are skipped before parsing, including the extra line
                            // break that WriteLine adds to the download.
                            if (buffer == "")
                            {
                                continue;
                            }

                            string[] parsedStrings = IniParse(buffer);

                            if (parsedStrings.Length == 0)
                            {
                                continue;
                            }
                            // A section header changes the prefix for every key that follows until
                            // the next header.
                            if (parsedStrings.Length == 1)
                            {
                                //	セクション名の取り出し
                                sectionBuffer = parsedStrings[0];
                            }
                            // A key already in the table makes Hashtable.Add throw, the catch
                            // returns false, and pairs added earlier in this read stay in the
                            // table.
                            if (parsedStrings.Length == 2)
                            {
                                //	キーの取り出し
                                hash.Add(sectionBuffer + "#" + parsedStrings[0], parsedStrings[1]);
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
                    // The temporary file is removed whether parsing succeeded or failed.
                    if (File.Exists(outFile))
                    {
                        File.Delete(outFile);
                    }
                }

                return true;
            }
            #endregion

            #region 初期読込
            public bool ReadLocal()
            {
                string sectionBuffer = "";              // セクション名を初期化

                try
                {
                    // Here Filename is a local path, parsed with the same loop as Read but without
                    // a temporary copy or deletion.
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        string buffer;

                        while ((buffer = sr.ReadLine()) != null)
                        {
                            if (buffer == "")
                            {
                                continue;
                            }

                            string[] parsedStrings = IniParse(buffer);

                            if (parsedStrings.Length == 0)
                            {
                                continue;
                            }
                            if (parsedStrings.Length == 1)
                            {
                                //	セクション名の取り出し
                                sectionBuffer = parsedStrings[0];
                            }
                            if (parsedStrings.Length == 2)
                            {
                                //	キーの取り出し
                                hash.Add(sectionBuffer + "#" + parsedStrings[0], parsedStrings[1]);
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
            #endregion



            #region マッチング
            /// <summary>
            /// Returns one item for a section header, two for key=value, none for other lines such
            /// as "; comment", and three when a line matches both patterns, which the readers
            /// ignore.
            /// </summary>
            string[] IniParse(string buffer)
            {
                ArrayList parsedStrings = new ArrayList();   // 格納先を作成する

                //	マッチング条件を検討
                if (Regex.IsMatch(buffer, @"^\[(.+)\](\s*);(.*)$|^\[(.+)\]$"))
                {
                    //	すべての文字列を検査して[と][とその中身以後をすべて消して、結果を取り出す
                    string bufferA = Regex.Replace(buffer, @"\](.*)$", "");
                    //	すべての文字列を検査して[を消して、結果を取り出す
                    bufferA = Regex.Replace(bufferA, @"^\[", "");
                    parsedStrings.Add(bufferA);
                }

                // For "Ver = 1.2 ; c" the key step strips from the first "=" onward and then all
                // whitespace, giving "Ver", and the value step strips through the last "=" and
                // then from ";" onward, giving "1.2", so "a=b=c" yields key "a" and value "c".
                if (Regex.IsMatch(buffer, @"^(.+)=(.*)$"))
                {
                    //	イコール記号の左側がキーです(始まりを格納する)
                    string bufferA = Regex.Replace(buffer, @"(\s*)=(.*)", "");
                    //	空白を削除する
                    bufferA = Regex.Replace(bufferA, @"(\s+)", "");
                    parsedStrings.Add(bufferA);

                    //	イコール記号の右側が値です(終わりを格納する)
                    bufferA = Regex.Replace(buffer, @"(.*)=(\s*)", "");
                    //	;から行末までコメントと判断して消去する(Regex.Replace(文字列の更新))
                    bufferA = Regex.Replace(bufferA, @"(\s*);(.*)$", "");
                    parsedStrings.Add(bufferA);
                }

                return (string[])parsedStrings.ToArray(typeof(string)); // 　配列に格納して戻り値に返す
            }
            #endregion

            #region デストラクタ
            /// <summary>
            /// リソースを破棄する
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// リソースを破棄する
            /// </summary>
            /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定</param>
            private void Dispose(bool disposing)
            {
                // The flag keeps the component from being disposed a second time.
                if (!this.disposed)
                {
                    if (disposing)
                    {
                        component.Dispose();
                    }
                }
                disposed = true;
            }
            //ファイナライザ
            ~UpdateInfService()
            {
                // The finalizer passes false so the managed component is not touched during
                // finalization.
                Dispose(false);
            }
            #endregion
        }
    }
}
