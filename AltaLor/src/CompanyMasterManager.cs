using AltaLor.Classes;
using System.Collections.Generic;

namespace AltaLor
{
    /// <summary>
    /// 会社マスタの管理クラス
    /// </summary>
    public class CompanyMasterManager
    {
        public static CompanyMaster GetCompanyMasterData(int companyId)
        {
            CompanyMaster result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.GetCompanyMasterData(companyId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static List<CompanyMaster> GetCompanyMasterList()
        {
            List<CompanyMaster> result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.GetCompanyMasterList();
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int GetCompanyId(string companyCode)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.GetCompanyId(companyCode);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static bool Used(int companyId)
        {
            bool result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.Used(companyId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int Insert(CompanyMaster companyMasterData)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.Insert(companyMasterData);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int Update(CompanyMaster companyMasterData)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.Update(companyMasterData);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static int Delete(int companyId)
        {
            int result;
            bool retGetCon = DBService.GetConnection();
            using (var dl = new CompanyMasterDL())
            {
                result = dl.Delete(companyId);
            }
            if (retGetCon)
            {
                DBService.DisposeConnection();
            }
            return result;
        }
    }
}
