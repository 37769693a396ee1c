using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Npgsql;
using NutritionService.BLogic;
using NutritionService.Forms;
using System.Text;
using System.IO;

namespace NutritionService.Classes
  {
  public class PosGreService
  {
    public NpgsqlCommand  GetCommand(string sql)
    {
      DateTime Start = DateTime.Now;
      return new NpgsqlCommand(sql, DBService.conPosGre, DBService.trnPosGre);
    }

    public NpgsqlDataAdapter GetdbAdapter(NpgsqlCommand dbcCommand)
    {
      return new NpgsqlDataAdapter(dbcCommand);
    }

    public NpgsqlDataAdapter GetdbAdapter(string strSQL)
    {
      return new NpgsqlDataAdapter(strSQL, DBService.conPosGre);
    }

    public void LogSet(DateTime startDate, string txt)
    {
      Encoding enc = Encoding.GetEncoding("Shift_JIS");
      StreamWriter sw = new StreamWriter(@"C:\Data\Mailog.log", true, enc);
            TimeSpan tSpan = DateTime.Now - startDate;
            sw.WriteLine(startDate + "   " + tSpan.TotalSeconds + "秒 \t" + txt);
      sw.Close();
    }


  }
}
