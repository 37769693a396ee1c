using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;



namespace PrisaFen.Service.BLogic
{ 
    public class LogTblManager
    {

        public static bool Save(int Kbn, string ClassName, string Message)
        {
            bool ret = false;

            using (LogTblDLL da = new LogTblDLL())
            {
                ret = da.Savr(Kbn, ClassName, Message, "0000");
            }

            return ret;
        }


    }
}
