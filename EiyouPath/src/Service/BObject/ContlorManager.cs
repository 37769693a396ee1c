/*
 * Static pass-through to ContlorDL that reads and writes an integer stored per item name on a
 * connection the caller supplies; each call creates and disposes its own ContlorDL.
 */
using EiyouPath.Service.DLayer;

namespace EiyouPath.Service.BObject
{
    public class ContlorManager
    {
        /// <summary>
        /// Ignores ItemName and always returns 0 without touching the database.
        /// </summary>
        public static int GetContolor(string ItemName)
        {
            //デフォルトの色を返す
            return 0;
        }

        /// <summary>
        /// DBからＲＧＢ値を取り出す
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        public static int GetContolorW(string ItemName , OleDbConnection cn )
        {
            using (ContlorDL munageDL = new ContlorDL())
            {
                return munageDL.GetContolor(ItemName , cn);
            }
        }

        /// <summary>
        /// DBへＲＧＢ値をセットする
        /// </summary>
        /// <param name="ItemName"></param>
        /// <returns></returns>
        public static int SetContolor( string ItemName, int id, OleDbConnection cn) 
        {
            using (ContlorDL munageDL = new ContlorDL())
            {
                return munageDL.SetContolor(ItemName, id, cn);
            }
        }

    }
}
