using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;

namespace PrisaFen.Service.BLogic {
    class MdbFoodConvertManager
    {

        public static bool MdbConvert(string Schema, string usercode, string DbPath, string ver)
        {
            bool ret = false;

            MdbFoodDBService.Ver = ver;
            MdbFoodDBService.PhatData = DbPath;
            MdbFoodDBService.GetFoodConnection(true);

            using (MdbFoodConvertDL db = new MdbFoodConvertDL())
            {
                ret = db.InitConvert(Schema, usercode, ver);
            }
            DBService.DisposeConnection();

            return ret;
        }


    }
}
