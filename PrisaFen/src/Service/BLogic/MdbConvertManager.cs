using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;

namespace PrisaFen.Service.BLogic
{
    class MdbConvertManager
    {

        public static bool MdbUserChk(string usercode)
        {
            bool ret = false;
            string orgcode = "";
            string grpcode = "";

            MdbDBService.GetConnection(false);
            using (MdbConvertDL db = new MdbConvertDL())
            {
                ret = db.GetUser(usercode, ref orgcode, ref grpcode);
            }
            MdbDBService.DisposeConnection();

            return ret;
        }

        public static bool MdbConvert(string usercode, string DbPath)
        {
            bool ret = false;

            MdbDBService.PhatData = DbPath;
            MdbDBService.GetConnection(true);

            using (MdbConvertDL db = new MdbConvertDL())
            {
                ret = db.InitConvert(usercode);
            }
            MdbDBService.DisposeConnection();

            return ret;
        }


    }
}
