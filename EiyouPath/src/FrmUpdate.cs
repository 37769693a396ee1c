using System;
using System.IO;
using System.Windows.Forms;

using EiyouPath.Service.BObject;
using EiyouPath.Service.Classes;
using EiyouPath.Service.DLayer;
using FoodUpdate.Service.DLayer;

namespace EiyouPath
{
    /// <summary>
    /// データ更新画面
    /// Raises the data file (DBService.DB_PATH) from the revision in VerMnt to CURRENT_REV, one
    /// revision at a time, and lists each step. A revision already reached is never run again.
    /// </summary>
    public partial class FrmUpdate : Form
    {
        #region 定数
        //現行のリビジョン
        public const int CURRENT_REV = 3;

        //ｺﾝﾄﾛｰﾙ番号の項目（ContlorDL.GetContolorTblName の項目）
        private static readonly string[] ContolorItems = {
            "DoctorId", "DiseaseId", "FamilyId", "NutritionistId", "TargetId", "LaboratoryId",
            "InspectionStatisticsId", "InspectionStatisticsDetailId", "InspectionDateId", "PersonalInfoId",
            "CommentSelectId", "FacilityId", "OccupationId", "HospitalRoomId", "WardId", "PromiseMealId",
            "HistoryId", "NotFoodId", "CommentGroupId", "CommentId", "BalanceSelectId", "BalanceTargetId",
            "AllergyCategory", "OneDayMenuID", "FoodID", "FoodKindID", "FoodStandardUnitID", "FoodUnitMasterID",
            "ItemMenuID", "OneItemMenuMasterID", "OneItemMenuMaterialMasterID", "MealMenuDataID",
            "MealMenuMasterID", "StandardUnitID", "WeekMenuMasterGroupID",
            "DayNumDenId", "MenuFoodId", "ShireId", "FoodKindId", "NumDenId", "ShireInfoId", "DayMenuId",
            "MealMenuId", "ItemMenuId", "FoodHatuId", "NumDenDataId" };
        #endregion

        #region 変数
        private CDb cdb = new CDb();
        private CsLog csLog = new CsLog();
        #endregion

        public FrmUpdate()
        {
            InitializeComponent();
        }

        #region イベント
        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            lblFile.Text = DBService.DB_PATH;
            DispRev();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DataUpdate();
            DispRev();
            this.Cursor = Cursors.Default;
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region データ更新
        /// <summary>
        /// データ更新
        /// </summary>
        /// <returns>true: the file is at CURRENT_REV</returns>
        public bool DataUpdate()
        {
            lstResult.Items.Clear();

            //データファイルの確認
            if (OpenData() == false)
            {
                Report("Error", "データファイルがありません：" + DBService.DB_PATH);
                return false;
            }

            int rev = cdb.GetRev();
            if (rev < 0)
            {
                Report("Error", "リビジョンを取得できません（VerMnt）");
                return false;
            }
            Report("Information", "データファイルのリビジョン：" + rev);
            if (rev >= CURRENT_REV)
            {
                Report("Information", "データは最新です。更新はありません。");
                return true;
            }

            DBService.GetConnection();
            try
            {
                for (int nextRev = rev + 1; nextRev <= CURRENT_REV; nextRev++)
                {
                    bool ret = true;
                    switch (nextRev)
                    {
                        case 2:
                            ret = UpdateContolor();
                            break;
                        case 3:
                            ret = UpdateFoodData();
                            break;
                    }

                    if ((ret == false) || (SetRev(nextRev) == false))
                    {
                        Report("Error", "リビジョン " + nextRev + " の更新に失敗しました。");
                        return false;
                    }
                    Report("Information", "リビジョン " + nextRev + " に更新しました。");
                }
            }
            finally
            {
                DBService.DisposeConnection();
            }

            Report("Information", "データ更新が完了しました。");
            return true;
        }

        /// <summary>
        /// リビジョン2：ｺﾝﾄﾛｰﾙ番号ﾃｰﾌﾞﾙ
        /// Adds each Control table and column that ContlorDL counts in; a new table gets the row
        /// of the group. A new counter starts empty (its first number is 1), except FoodID, which
        /// counts on from the largest FoodId of FoodIngredientMaster.
        /// </summary>
        private bool UpdateContolor()
        {
            string err = "";
            int cnt = 0;

            using (ContlorDL contlorDL = new ContlorDL())
            {
                foreach (string item in ContolorItems)
                {
                    string tblName = contlorDL.GetContolorTblName(item);

                    if (cdb.TblChk("SELECT GroupCode FROM " + tblName) == false)
                    {
                        err = cdb.SqlUpdate("CREATE TABLE " + tblName + " (GroupCode TEXT(4), UpdateDate DATETIME, UpdateUser TEXT(4))");
                        if (err == "")
                        {
                            err = InsertGroup(tblName);
                        }
                        if (err != "")
                        {
                            Report("Error", tblName + "：" + err);
                            return false;
                        }
                        Report("Information", "テーブルを追加しました：" + tblName);
                    }

                    if (cdb.TblChk("SELECT " + item + " FROM " + tblName) == false)
                    {
                        err = cdb.SqlUpdate("ALTER TABLE " + tblName + " ADD COLUMN " + item + " INTEGER");
                        if (err != "")
                        {
                            Report("Error", tblName + "." + item + "：" + err);
                            return false;
                        }
                        //食品IDは登録済みの食品の次から
                        if ((item == "FoodID") && (ContlorManager.SetContolor(item, DBService.GetMaxID("FoodIngredientMaster", "FoodId") - 1, DBService.conMeister) < 0))
                        {
                            Report("Error", tblName + "." + item);
                            return false;
                        }
                        cnt++;
                    }
                }
            }

            Report("Information", "ｺﾝﾄﾛｰﾙ番号を追加しました：" + cnt + " 項目");
            return true;
        }

        /// <summary>
        /// リビジョン3：食品データ（分類の訂正と食品番号の付け直し）
        /// </summary>
        private bool UpdateFoodData()
        {
            using (foodingredientmasterDL foodDL = new foodingredientmasterDL())
            {
                if (foodDL.DataConvert() == false)
                {
                    Report("Error", "食品データを変換できません（FoodIngredientMaster）");
                    return false;
                }
            }

            Report("Information", "食品データの分類と食品番号を変換しました。");
            return true;
        }

        /// <summary>
        /// 施設の行を追加
        /// </summary>
        private string InsertGroup(string tblName)
        {
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("INSERT INTO " + tblName + " (GroupCode, UpdateDate, UpdateUser) VALUES (?, ?, ?)", DBService.conMeister))
                {
                    cmd.Parameters.AddWithValue("GroupCode", NMService.isGroupId);
                    cmd.Parameters.AddWithValue("UpdateDate", DateTime.Now);
                    cmd.Parameters.AddWithValue("UpdateUser", NMService.isUserId);
                    cmd.ExecuteNonQuery();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// リビジョンを記録
        /// </summary>
        private bool SetRev(int rev)
        {
            try
            {
                using (OleDbCommand cmd = new OleDbCommand("INSERT INTO VerMnt (Rev, Dt) VALUES (?, ?)", DBService.conMeister))
                {
                    cmd.Parameters.AddWithValue("Rev", rev);
                    cmd.Parameters.AddWithValue("Dt", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Report("Error", ex.Message);
                return false;
            }
        }
        #endregion

        #region 表示
        /// <summary>
        /// Points CDb at the data file; false when the file is missing.
        /// </summary>
        private bool OpenData()
        {
            if (File.Exists(DBService.DB_PATH) == false)
            {
                return false;
            }
            cdb.DbName = DBService.DB_PATH;
            cdb.Password = DBService.PASSWORD;
            cdb.ConnectToAccess(cdb.DbName, DBService.PASSWORD);
            return true;
        }

        private void DispRev()
        {
            int rev = OpenData() ? cdb.GetRev() : -1;
            lblRev.Text = (rev < 0 ? "－" : rev.ToString()) + "　（現行 " + CURRENT_REV + "）";
        }

        private void Report(string kbn, string msg)
        {
            lstResult.Items.Add(msg);
            csLog.logOut(kbn, msg);
        }
        #endregion
    }
}
