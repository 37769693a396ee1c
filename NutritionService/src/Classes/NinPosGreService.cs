using Npgsql;
using System.Windows.Forms;

namespace NutritionService.Classes
{
  class NinPosGreService
  {
    public NpgsqlCommand GetCommand(string sql)
    {
      return new NpgsqlCommand(sql, DBNinsyou.conPosGre, DBNinsyou.trnPosGre);
    }

    public NpgsqlDataAdapter GetdbAdapter(NpgsqlCommand dbcCommand)
    {
      return new NpgsqlDataAdapter(dbcCommand);
    }

    public NpgsqlDataAdapter GetdbAdapter(string strSQL)
    {
      return new NpgsqlDataAdapter(strSQL, DBNinsyou.conPosGre);
    }
  }
}
