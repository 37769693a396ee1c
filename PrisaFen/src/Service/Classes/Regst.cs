using System;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 認証情報のレジストリ（HKEY_LOCAL_MACHINE\SOFTWARE\K…&lt;製品&gt;）。
    /// Kdv: 登録したパソコンのID、Kn: 認証キー、Knt: 認証起動決済回数、Kg: 認証グレード、Ktu: 体験版ユーザID。
    /// </summary>
    class Regst
    {
        /// <summary>
        /// 文字列のレジストリより値の読み込み（キー・値が無ければ ""）
        /// </summary>
        public static string GetStrReg(string Key, string Name)
        {
            using (RegistryKey sw = Registry.LocalMachine.OpenSubKey(Key, false))
            {
                return sw == null ? "" : Convert.ToString(sw.GetValue(Name, ""));
            }
        }

        /// <summary>
        /// 数値のレジストリより値の読み込み（キー・値が無ければ 0）
        /// </summary>
        public static int GetIntReg(string Key, string Name)
        {
            using (RegistryKey sw = Registry.LocalMachine.OpenSubKey(Key, false))
            {
                return sw == null ? 0 : Convert.ToInt32(sw.GetValue(Name, 0));
            }
        }

        /// <summary>
        /// 文字列のレジストリへの書き込み
        /// </summary>
        public static bool SetStrReg(string Key, string Name, string val)
        {
            try
            {
                using (RegistryKey sw = Registry.LocalMachine.CreateSubKey(Key))
                {
                    sw.SetValue(Name, val);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// このパソコンに登録された認証キー
        /// </summary>
        public static string GetKey()
        {
            string Knm = NinsyouService.GetRegKey();
            return GetStrReg("SOFTWARE\\Kn" + Knm, "Kn" + Knm);
        }

        /// <summary>
        /// このパソコンのID（ループバック以外の最初のネットワークアダプタの物理アドレス、無ければコンピュータ名）
        /// </summary>
        public static string GetPcid()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                string adr = ni.GetPhysicalAddress().ToString();
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && adr.Trim('0') != "")
                {
                    return adr;
                }
            }
            return Environment.MachineName;
        }
    }
}
