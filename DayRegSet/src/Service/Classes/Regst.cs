/*
 * Reads, writes and deletes entries under HKEY_LOCAL_MACHINE and reports most failures as empty
 * text or false. No method creates a subkey, so writes succeed only where the key already exists
 * and the process can write to it.
 */
using System;
using Microsoft.Win32;

namespace DayRegSet.Service.Classes
{
    class Regst
    {
        /// <summary>
        /// 文字列のレジストリより値の読み込み
        /// </summary>
        /// <param name="Key">チェック箇所</param>
        /// <param name="Name">レジストリ名</param>
        /// <returns>取得した文字列(String)</returns>
        public static string GetStrReg(string Key, string Name)
        {

            string ret = "";
            // The second OpenSubKey repeats the same read-only call, so a missing key returns
            // empty text. A missing value name returns null from GetValue. A value that is not a
            // string makes the cast throw, and because this method has no try, that exception
            // reaches the caller.
            RegistryKey sw = Registry.LocalMachine.OpenSubKey(Key, false);
            if (sw == null)   // 指定したサブキーがない
            {
                sw = Registry.LocalMachine.OpenSubKey(Key, false);
                if (sw == null)   // 指定したサブキーがない
                {
                    return ret;
                }
            }
            ret = (string)sw.GetValue(Name);

            sw.Close();
            return ret;
        }

        /// <summary>
        /// 文字列のレジストリへの書き込み
        /// </summary>
        /// <param name="Key">書込箇所</param>
        /// <param name="Name">レジストリ名</param>
        /// <param name="val">データ</param>
        /// <returns>実行結果(bool)</returns>
        public static bool SetStrReg(string Key, string Name, string val)
        {
            try
            {
                // When the writable open returns null, the key is reopened read-only. SetValue on
                // a read-only key throws, and the catch turns that into false. An access error on
                // the writable open is also caught here.
                RegistryKey sw = Registry.LocalMachine.OpenSubKey(Key, true);
                if (sw == null)   // 指定したサブキーがない
                {
                    sw = Registry.LocalMachine.OpenSubKey(Key, false);
                    if (sw == null)   // 指定したサブキーがない
                    {
                        return false;
                    }
                }
                sw.SetValue(Name, val);
                sw.Close();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 数値のレジストリへの書き込み
        /// </summary>
        /// <param name="Key">書込箇所</param>
        /// <param name="Name">レジストリ名</param>
        /// <param name="val">データ</param>
        /// <returns>実行結果(bool)</returns>
        public static bool SetIntReg(string Key, string Name, int val)
        {
            try
            {
                RegistryKey sw = Registry.LocalMachine.OpenSubKey(Key, true);
                if (sw == null)   // 指定したサブキーがない
                {
                    sw = Registry.LocalMachine.OpenSubKey(Key, false);
                    if (sw == null)   // 指定したサブキーがない
                    {
                        return false;
                    }
                }
                // An int passed to SetValue is stored as a DWORD value.
                sw.SetValue(Name, val);
                sw.Close();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// レジストリキー削除
        /// </summary>
        /// <param name="Key">削除箇所</param>
        /// <returns>実行結果(bool)</returns>
        public static bool DelteReg(string Key)
        {
            try
            {

                // Removes the subkey and everything beneath it. A missing subkey makes
                // DeleteSubKeyTree throw, which returns false.
                Registry.LocalMachine.DeleteSubKeyTree(Key);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
    }
}
