/*
 * Static wrappers keyed by an item name. GetContolor returns 0 without any database access.
 * GetContolorW and SetContolor each create a ContlorDL for one call and pass it the name, the
 * caller's OleDbConnection and, for SetContolor, an id.
 */
using System.Data.OleDb;
using EiyouPathV50.Service.DLayer;

namespace EiyouPathV50.Service.BObject
{
    public class ContlorManager
    {
        public static int GetContolor(string ItemName)
        {
            return 0;
        }

        public static int GetContolorW(string ItemName, OleDbConnection cn)
        {
            using (ContlorDL wDL = new ContlorDL())
            {
                return wDL.GetContolor(ItemName, cn);
            }
        }


        public static int SetContolor(string ItemName,int id, OleDbConnection cn)
        {
            using (ContlorDL wDL = new ContlorDL())
            {
                return wDL.SetContolor(ItemName, id, cn);
            }
        }

    }
}
