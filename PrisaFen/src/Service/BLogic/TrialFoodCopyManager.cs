using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;

namespace PrisaFen.Service.BLogic
{
    class TrialFoodCopyManager
    {

        public static bool TrialChk(string UserId , string val)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = EiyouDBService.GetFoodConnection(val);
            using (TrialFoodCopyDL nda = new TrialFoodCopyDL())
            {
                ret = nda.TrialChk(UserId);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        public static bool TrialCopy(string UserId , string NewUserId , string @var)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = EiyouDBService.GetFoodConnection(@var);
            using (TrialFoodCopyDL nda = new TrialFoodCopyDL())
            {
                if (@var == "1")
                {
                    ret = nda.TrialCopy(UserId, NewUserId);
                }
                else if (@var == "2")
                {
                    ret = nda.TrialCopy(UserId, NewUserId);
                }
            }
            if (IsDBInitFg)
            {
                EiyouDBService.DisposeConnection();
            }

            return ret;
        }

        public static bool OrgDeleteTest(string val)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = EiyouDBService.GetFoodConnection(val);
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
