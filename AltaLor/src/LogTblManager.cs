/*
 * Saves one log entry through LogTblDL, with a Kbn code, a class name and a message. The call is
 * wrapped in a DBService connection that is disposed only when GetConnection returned true, and
 * the data layer's result is returned.
 */
using AltaLor.Classes;

namespace AltaLor
{
  /// <summary>
  /// ログテーブルManager
  /// </summary>
  public class LogTblManager
  {
    /// <summary>
    /// ログを保存
    /// </summary>
    /// <returns></returns>
    public static bool Save(int Kbn, string ClassName, string Message)
    {
      bool ret = false;
      bool wConnectionOk = DBService.GetConnection();

      using (var datasQuery = new LogTblDL())
      {
        ret = datasQuery.Save(Kbn, ClassName, Message);
      }
      if (wConnectionOk) DBService.DisposeConnection();
      return ret;
    }
  }
}
