using System.Windows.Forms;
using System.Data.OleDb;
using NutritionService.BLogic;
using NutritionService.Forms;

namespace NutritionService.Classes
{
    public class MdbService
    {
        public MdbService() {}

        /// <summary>コマンドクラスを返す（個人設定データベースの接続とトランザクション上）</summary>
        public OleDbCommand GetCommand(string sql)
        {
            return new OleDbCommand(sql, DBPersonalService.conPersonal, DBPersonalService.transactionPersonal);
        }
    }
}
