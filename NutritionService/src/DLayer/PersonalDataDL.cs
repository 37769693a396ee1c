/*
 * Deletes one meal entry from the PrHistoryData records of the current group by shifting the later
 * meal slots down. It builds one UPDATE for the slot given and adds a bound group-code filter
 * before running it.
 */
using System;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using Npgsql;

namespace NutritionService.DLayer
{
    internal class PersonalDataDL : IDisposable
    {
        private bool disposed;

        /// <summary>
        /// 食事記録データ削除 DL
        /// </summary>
        /// <param name="oneDayMenuID"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int HistoryDayDelete(int oneDayMenuID, int id)
        {
            // PrHistoryData holds five meal slots, IngestionMenuId1 to IngestionMenuId5, and -1
            // marks an empty slot. Deleting slot id shifts each later slot down one place and sets
            // slot 5 to -1. Example: id 2 with slots (7, 9, 11, 13, 15) leaves (7, 11, 13, 15,
            // -1). Every row of this group whose slot id holds oneDayMenuID changes. Returns the number of rows
            // changed, or -1 on error.
            PosGreService commandService = new PosGreService();
            int ret = 0;
            String strSQL = String.Empty;

            // Any id outside 1 to 5 leaves strSQL empty, so the command text is only the AND
            // clause. That text fails in the database, and the method returns -1.
            if (id == 5)
            {
                strSQL = "UPDATE PrHistoryData SET IngestionMenuId5 = -1 WHERE IngestionMenuId5 = " + oneDayMenuID;
            }
            else if (id == 4)
            {
                strSQL = "UPDATE PrHistoryData SET IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId4 = " + oneDayMenuID;
            }
            else if (id == 3)
            {
                strSQL = "UPDATE PrHistoryData SET IngestionMenuId3 = IngestionMenuId4, IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId3 = " + oneDayMenuID;
            }
            else if (id == 2)
            {
                // PostgreSQL evaluates every SET expression against the row's old values, so the
                // order of these assignments does not change the result.
                strSQL = "UPDATE PrHistoryData SET IngestionMenuId2 = IngestionMenuId3, IngestionMenuId3 = IngestionMenuId4, IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId2 = " + oneDayMenuID;
            }
            else if (id == 1)
            {
                strSQL = "UPDATE PrHistoryData SET IngestionMenuId1 = IngestionMenuId2, IngestionMenuId2 = IngestionMenuId3, IngestionMenuId3 = IngestionMenuId4, IngestionMenuId4 = IngestionMenuId5, IngestionMenuId5 = -1 WHERE IngestionMenuId1 = " + oneDayMenuID;
            }

            try
            {
                // The group filter is passed as a bound parameter. oneDayMenuID is an int, so
                // joining it into the text adds only digits.
                NpgsqlCommand cmd = commandService.GetCommand(strSQL + " AND groupcode = @GroupCode");
                cmd.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                ret = cmd.ExecuteNonQuery();
                cmd.Dispose();
                return ret;
            }
            catch (Exception ex)
            {
                // The error is only shown in a dialog; nothing is logged and no rollback is made.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Information, "DBエラー：" + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Released by Dispose(true); the method above creates its own PosGreService.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public PersonalDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~PersonalDataDL()
        {
            Dispose(false);
        }
    }
}
