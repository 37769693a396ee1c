/*
 * Reads and writes settings in the OrBasicInfo row for UserId 1 through commands from
 * PosGreService. Each method first checks the Order, Cost and CookingExecution options. When all
 * three are off, the getters return 0 and the save returns true without touching the database. The
 * getters log and show a dialog on any exception, then return 0. SaveCostCalcFlg counts the rows
 * first, then either inserts a full row or updates only CostCalc.
 */
using System;
using System.Linq;
using System.Reflection;

using Npgsql;
using NpgsqlTypes;



namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　DBOrderService
	///発注アクセスクラス
	/// </summary>
	/// <remarks></remarks>

	public class DBOrderService
    {
        /// <summary>
        /// Instance method, unlike the two static ones below. It returns ScrappageFlag, or 0 when
        /// the options are off or the query fails.
        /// </summary>
        public int GetScrappageFlg()
        {
            PosGreService pgs = new PosGreService();

            //オプションチェック
            //発注、原価計算、調理実行オプションの登録がない場合は終了
            if (OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Order)] == false &&
                OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Cost)] == false &&
                OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.CookingExecution)] == false)
            {
                return 0;
            }

            //廃棄率の計算方法を取得
            string sSQL = "SELECT ScrappageFlag FROM OrBasicInfo WHERE UserId=1";
            try
            {
                using (NpgsqlCommand npgsqlCommand = pgs.GetCommand(sSQL))
                {
                    // If no row exists, ExecuteScalar returns null and ToString throws. The catch
                    // then turns that into a logged error, a dialog and a result of 0.
                    int Scrappage = Classes.NMService.ConvertToInt(npgsqlCommand.ExecuteScalar().ToString());
                    npgsqlCommand.Dispose();
                    return Scrappage;
                }

            }
            catch (Exception ex)
            {
                // Logs with the ERROR_MSG index and the full type and method name, then shows the
                // message in an information dialog.
                NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                //FanctionName,ExceptionId,ExceptionMessage
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
                return 0;
            }

        }




        /// <summary>
        /// 原材料の原価計算方法の取得
        /// </summary>
        public static int GetCostCalcFlg()
        {
            PosGreService pgs = new PosGreService();

            //オプションチェック
            //発注、原価計算、調理実行オプションの登録がない場合は終了
            if (OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Order)] == false &&
                OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Cost)] == false &&
                OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.CookingExecution)] == false)
            {
                // Same option gate as GetScrappageFlg, giving 0 when all three options are off.
                return 0;
            }

            //原価計算方法を取得
            string sSQL = "SELECT CostCalc FROM OrBasicInfo WHERE UserId=1";
            try
            {
                using (NpgsqlCommand npgsqlCommand = pgs.GetCommand(sSQL))
                {
                    // As in GetScrappageFlg, a missing row makes ToString throw and ends in the
                    // catch below.
                    int CalcFlg = Classes.NMService.ConvertToInt(npgsqlCommand.ExecuteScalar().ToString());
                    npgsqlCommand.Dispose();
                    return CalcFlg;
                }

            }
            catch (Exception ex)
            {
                // Logs with index 11 and a literal class name, followed by the same dialog.
                NutritionService.BLogic.LogTblManager.Save(11, "DBOrderService," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                //FanctionName,ExceptionId,ExceptionMessage
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001", Enums.MessageType.Information, ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 原材料の原価計算方法の更新
        /// </summary>
        /// <param name="r_CostCalcFlg">原価計算方法</param>
        public static bool SaveCostCalcFlg(int r_CostCalcFlg)
        {
            PosGreService pgs = new PosGreService();

            //オプションチェック
            //発注、原価計算、調理実行オプションの登録がない場合は終了
            if (OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Order)] == false &&
                OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.Cost)] == false &&
                OptionService.blOption[Convert.ToInt32(NutritionService.Enums.OptionType.CookingExecution)] == false)
            {
                // Returns true with nothing written, so callers cannot tell a skipped save from a
                // successful one.
                return true;
            }

            //UPDATE文を作成
            string sSQL = "SELECT COUNT(*) FROM OrBasicInfo WHERE UserId = 1";
            // The row count decides below between inserting a new row and updating the existing
            // one.
            int CntColumn = 0;
            try
            {
                using (NpgsqlCommand npgsqlCommand = pgs.GetCommand(sSQL))
                {
                    CntColumn = Classes.NMService.ConvertToInt(npgsqlCommand.ExecuteScalar().ToString());


                }

                sSQL = "";
                // The INSERT has no column list, so its values must follow the table's column
                // order. The values are: the group-code text, UserId 1, a fixed organisation name,
                // ten nulls, 5, 1, 1, the data root, and the cost flag, followed by the
                // GetSqlInsertAdd text.
                if ((CntColumn == 0))
                {
                    //無ければINSERTを作成
                    sSQL = sSQL + "INSERT INTO OrBasicInfo";
                    sSQL = sSQL + " VALUES(" + DBService.GetSqlGroupCode();
                    sSQL = sSQL + "1,";
                    sSQL = sSQL + "'" + "組織のお名前" + "',";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "null,";
                    sSQL = sSQL + "5,";
                    sSQL = sSQL + "1,";
                    sSQL = sSQL + "1,";
                    // The data root is passed as a parameter instead of being concatenated into
                    // the SQL text.
                    sSQL = sSQL + "@DataRoot,";
                    sSQL = sSQL + r_CostCalcFlg.ToString() + DBService.GetSqlInsertAdd() + ")";
                }
                else
                {
                    //各値をUPDATE文にセットする
                    sSQL = sSQL + "UPDATE OrBasicInfo SET ";
                    // r_CostCalcFlg is an int, so only digits and a sign can reach the SQL text.
                    sSQL = sSQL + "CostCalc = " + r_CostCalcFlg.ToString();
                   
                    // The GetSqlUpdateAdd text must come before the WHERE clause.
                    sSQL = sSQL + DBService.GetSqlUpdateAdd();
                    sSQL = sSQL + " WHERE UserId = 1";
                }

                //SQL実行
                int intRet = 0;
                using (NpgsqlCommand npgsqlCommand = pgs.GetCommand(sSQL))
                {
                    if ((CntColumn == 0))
                    {
                        // Only the INSERT text contains @DataRoot, so the parameter is added only
                        // in that branch.
                        npgsqlCommand.Parameters.AddWithValue("@DataRoot", Classes.PathService.DataRoot());
                    }
                    intRet = npgsqlCommand.ExecuteNonQuery();
                }

                // Success means exactly one affected row. If more than one row matched UserId 1,
                // those rows were still updated but false is returned.
                if ((intRet == 1))
                {
                    return true;
                }

                //エラーの場合
                return false;

            }
            catch (Exception ex)
            {
                // Unlike the getters, a failure here is neither logged nor shown; the caller only
                // gets false.
                return false;
            }
        }
    }
}
