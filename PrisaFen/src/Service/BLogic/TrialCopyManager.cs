using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;

namespace PrisaFen.Service.BLogic
{
    class TrialCopyManager
    {

        public static bool TrialChk(string UserId)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = EiyouDBService.GetConnection();
            using (TrialCopyDL nda = new TrialCopyDL())
            {
                ret = nda.TrialChk(UserId);
            }
            if (IsDBInitFg)
            {
                EiyouDBService.DisposeConnection();
            }

            return ret;
        }

        public static bool TrialCopy(string UserId , string NewUserId)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = EiyouDBService.GetConnection();
            using (TrialCopyDL nda = new TrialCopyDL())
            {
                ret = nda.TrialCopy(UserId , NewUserId);
            }
            if (IsDBInitFg)
            {
                EiyouDBService.DisposeConnection();
            }

            return ret;
        }

        public static bool OrgDeleteTest()
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = EiyouDBService.GetConnection();
            using (TrialCopyDL nda = new TrialCopyDL())
            {
                ret = nda.OrgDelete("tmp1065");
            }
            if (IsDBInitFg)
            {
                EiyouDBService.DisposeConnection();
            }

            return ret;
        }

    }
}
