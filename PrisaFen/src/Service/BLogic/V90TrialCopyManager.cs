using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;

namespace PrisaFen.Service.BLogic
{
    class V90TrialCopyManager
    {

        public static bool TrialChk(string UserId)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = V90EiyouDBService.GetConnection();
            using (V90TrialCopyDL nda = new V90TrialCopyDL())
            {
                ret = nda.TrialChk(UserId);
            }
            if (IsDBInitFg)
            {
                V90EiyouDBService.DisposeConnection();
            }

            return ret;
        }

        public static bool TrialCopy(string UserId, string NewUserId)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = V90EiyouDBService.GetConnection();
            using (V90TrialCopyDL nda = new V90TrialCopyDL())
            {
                ret = nda.TrialCopy(UserId, NewUserId);
            }
            if (IsDBInitFg)
            {
                V90EiyouDBService.DisposeConnection();
            }

            return ret;
        }

        public static bool OrgDeleteTest()
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = V90EiyouDBService.GetConnection();
            using (V90TrialCopyDL nda = new V90TrialCopyDL())
            {
                ret = nda.OrgDelete("tmp1065");
            }
            if (IsDBInitFg)
            {
                V90EiyouDBService.DisposeConnection();
            }

            return ret;
        }

    }
}
