using System;
using PrisaFen.Service.BLogic;

namespace PrisaFen.Service.DLayer
{
    internal partial class V90MdbConvertDL : IDisposable
    {
        /// <summary>
        /// ローカルデータ（V90MdbDBService で開いた mdb）を施設スキーマ orgcode に移す（移し方は MdbConvertDL と同じ）。
        /// </summary>
        public bool InitConvert(string orgcode, string usercode)
        {
            string OrgCode = "";
            string GroupCode = "";
            if (!GetUser(usercode, ref OrgCode, ref GroupCode))
            {
                return false;
            }
            using (MdbConvertDL db = new MdbConvertDL())
            {
                db.ConvertTables(orgcode, GroupCode);
            }
            SetPhotoMaster(GroupCode, orgcode);
            LogTblManager.Save(900, "オンラインコンバート　終了", "");
            return true;
        }
    }
}
