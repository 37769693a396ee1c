using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using GrapeCity.Win.Input.Interop;
using Npgsql;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 個人情報登録テーブル（PrPersonalInfoData）を取得、設定するクラス。
    /// 氏名とふりがなはこのテーブルに置かず、代理データ（PrInfoNameConvet）に置く（PrNameConvertManager）。
    /// </summary>
    public class PersonalInfoDataDL : IDisposable
    {
        #region GetData 個人情報取得

        /// <summary>
        /// 氏名が一致する（削除されていない）個人情報を取得する。無ければnull。
        /// </summary>
        public PersonalInfoData GetData(string name)
        {
            foreach (PersonalInfoData data in GetList())
            {
                if (data.氏名 == name) return data;
            }
            return null;
        }

        /// <summary>
        /// IDの（削除されていない）個人情報を取得する。無ければnull。
        /// </summary>
        public PersonalInfoData GetData(int intPersonalID)
        {
            foreach (PersonalInfoData data in GetList())
            {
                if (data.個人情報データID == intPersonalID) return data;
            }
            return null;
        }

        /// <summary>
        /// ふりがな（または氏名）に文字列を含む個人情報を、ふりがな順に取得する。
        /// </summary>
        public List<PersonalInfoData> GetSearchData(string name)
        {
            List<PersonalInfoData> list = GetList().FindAll(d => d.ふりがな.Contains(name ?? "") || d.氏名.Contains(name ?? ""));
            list.Sort((a, b) => string.CompareOrdinal(a.ふりがな, b.ふりがな));
            return list;
        }

        /// <summary>
        /// 最後に登録された個人情報を取得する。無ければnull。
        /// </summary>
        public PersonalInfoData GetDataTable()
        {
            List<PersonalInfoData> list = GetList();
            return list.Count == 0 ? null : list[list.Count - 1];
        }

        #endregion

        #region Save 保存処理

        /// <summary>
        /// 保存処理：IDの行が無ければ新しいIDで追加し、あれば削除フラグを更新する。
        /// 氏名とふりがなは代理データに保存する。成功すればIDの入ったデータ、失敗すればnull。
        /// </summary>
        public PersonalInfoData Save(string pGroupCode, PersonalInfoData rPersonalInfoData)
        {
            PosGreService pgsService = new PosGreService();
            try
            {
                int count;
                using (NpgsqlCommand command = pgsService.GetCommand("SELECT COUNT(*) FROM PrPersonalInfoData WHERE PersonalInfoId = @id"))
                {
                    command.Parameters.AddWithValue("@id", rPersonalInfoData.個人情報データID);
                    count = NMService.ConvertToInt(command.ExecuteScalar().ToString());
                }

                int key = rPersonalInfoData.個人情報データID;
                string sql;
                if (count == 0)
                {
                    key = ContlorManager.GetContolor(pGroupCode, "PrPersonalInfoData", "PersonalInfoId");
                    sql = "INSERT INTO PrPersonalInfoData (GroupCode, PersonalInfoId, DeleteFlg, UpdateDate, UpdateUser, AddDate, AddUser)"
                        + " VALUES (@group, @id, @deleteflg, @date, @user, @date, @user)";
                }
                else
                {
                    sql = "UPDATE PrPersonalInfoData SET DeleteFlg = @deleteflg, UpdateDate = @date, UpdateUser = @user WHERE PersonalInfoId = @id";
                }

                using (NpgsqlCommand command = pgsService.GetCommand(sql))
                {
                    command.Parameters.AddWithValue("@group", pGroupCode);
                    command.Parameters.AddWithValue("@id", key);
                    command.Parameters.AddWithValue("@deleteflg", rPersonalInfoData.削除フラグ);
                    command.Parameters.AddWithValue("@date", DateTime.Now);
                    command.Parameters.AddWithValue("@user", NMService.isUserId);
                    if (command.ExecuteNonQuery() != 1) return null;
                }

                if (!PrNameConvertManager.SaveInfoConvert(pGroupCode, key, rPersonalInfoData.氏名, rPersonalInfoData.ふりがな)) return null;

                rPersonalInfoData.個人情報データID = key;
                return rPersonalInfoData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region SetPersonalInfoDataToCbo 氏名コンボ

        /// <summary>
        /// 氏名コンボに、未選択（-1）、対象者検索（-9）、個人（ふりがな順）を設定する。
        /// </summary>
        public void SetPersonalInfoDataToCbo(ClassicComboBox combo)
        {
            DataTable table = new DataTable();
            table.Columns.Add("PersonalInfoId", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(-1, "");
            table.Rows.Add(-9, "＜対象者検索＞");
            foreach (PersonalInfoData data in GetSearchData(""))
            {
                table.Rows.Add(data.個人情報データID, data.氏名);
            }
            combo.ValueMember = "PersonalInfoId";
            combo.DisplayMember = "Name";
            combo.DataSource = table;
        }

        #endregion

        #region GetList 削除されていない個人情報（ID順、氏名とふりがなは代理データから）

        private List<PersonalInfoData> GetList()
        {
            List<PersonalInfoData> list = new List<PersonalInfoData>();
            string sql = "SELECT * FROM PrPersonalInfoData WHERE groupcode = @group AND DeleteFlg = false ORDER BY PersonalInfoId";
            NpgsqlCommand command = new PosGreService().GetCommand(sql);
            command.Parameters.AddWithValue("@group", NMService.isGroupId);
            using (command)
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    PersonalInfoData data = new PersonalInfoData();
                    data.個人情報データID = DBService.GetInt("PersonalInfoId", -1, reader);
                    data.削除フラグ = DBService.GetBool("DeleteFlg", false, reader);
                    data.更新日時 = DBService.GetDateTime("UpdateDate", DateTime.Now, reader);
                    data.更新者 = DBService.GetString("UpdateUser", "", reader);
                    list.Add(data);
                }
            }
            foreach (PersonalInfoData data in list)
            {
                string name = "";
                string furigana = "";
                PrNameConvertManager.GetConvert(NMService.isGroupId, data.個人情報データID, ref name, ref furigana);
                // The converted name pads an odd last slot with a space, which is not part of the name.
                data.氏名 = name.Trim();
                data.ふりがな = furigana.Trim();
            }
            return list;
        }

        #endregion

        #region コンストラクタ/デストラクタ/Dispose

        public PersonalInfoDataDL()
        {
        }

        private Component component = new Component();

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed == false)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~PersonalInfoDataDL() { Dispose(false); }

        #endregion
    }
}
