using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;

namespace PrisaFen.Service.BLogic
{
    class V90MdbConvertManager
    {

        public static bool MdbUserChk(string usercode)
        {
            bool ret = false;
            string orgcode = "";
            string grpcode = "";

            V90MdbDBService.GetConnection(false);
            using (V90MdbConvertDL db = new V90MdbConvertDL())
            {
                ret = db.GetUser(usercode, ref orgcode, ref grpcode);
            }
            V90MdbDBService.DisposeConnection();

            return ret;
        }

        public static bool MdbConvert(string orgcode, string usercode, string DbPath)
        {
            bool ret = false;

            V90MdbDBService.PhatData = DbPath;
            V90MdbDBService.GetConnection(true);

            using (V90MdbConvertDL db = new V90MdbConvertDL())
            {
                ret = db.InitConvert(orgcode, usercode);
            }
            V90MdbDBService.DisposeConnection();

            return ret;
        }


    }
}
