using System;
using Microsoft.Win32;

namespace DeleteRegst.Service.Classes
{
  internal class Regst
  {
    /// <summary>
    /// Writes under HKEY_LOCAL_MACHINE. It never creates the key and returns false when the key is
    /// absent or any error occurs.
    /// </summary>
    public static bool SetStrReg(string Key, string Name, string val)
    {
      try
      {
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(Key, true);
        if (registryKey == null)
        {
          registryKey = Registry.LocalMachine.OpenSubKey(Key, false);
          if (registryKey == null)
            return false;
        }
        registryKey.SetValue(Name, (object) val);
        registryKey.Close();
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    public static bool SetIntReg(string Key, string Name, int val)
    {
      try
      {
        RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(Key, true);
        if (registryKey == null)
        {
          registryKey = Registry.LocalMachine.OpenSubKey(Key, false);
          if (registryKey == null)
            return false;
        }
        // An int is stored as a DWORD value.
        registryKey.SetValue(Name, (object) val);
        registryKey.Close();
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns an empty string on success, otherwise the exception message, e.g. for a missing key.
    /// </summary>
    public static string DelteReg(string Key)
    {
      try
      {
        Registry.LocalMachine.DeleteSubKeyTree(Key);
        return "";
      }
      catch (Exception ex)
      {
        return ex.Message;
      }
    }
  }
}
