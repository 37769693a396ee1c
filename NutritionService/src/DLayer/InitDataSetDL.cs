/*
 * Runs the first-time default data setup for a group and, when an organisation code is present,
 * for that organisation. SetInitData calls the set_defgp and set_defor database functions and
 * marks the group and organisation rows as set up. It then has ContlorManager prepare the ID
 * tables for organisation-level and group-level data. All SQL uses DBService.conPosGre with
 * DBService.trnPosGre, so the statements join whatever transaction that holds, and nothing here
 * commits.
 */
using System;
using Npgsql;
using System.Reflection;
using System.ComponentModel;			//IDisposable

using NutritionService.BLogic;
using NutritionService.Classes;					//文字列関連クラス

namespace NutritionService.DLayer
{
    class InitDataSetDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// すべてのコードの初期設定処理
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public bool SetInitData(string pGroupCode)
{
	// An empty organisation code skips every organisation step: set_defor, the olorgmaster flag
	// and the six organisation-level ID tables.
	var sOrgCode = NutritionService.Classes.DBService.GetOrgCode00();
	NutritionService.BLogic.LogTblManager.Save(1, "NutritionManagement.Program," +System.Reflection.MethodBase.GetCurrentMethod().Name,"データ初期設定　開始 GroupCode=" + pGroupCode);
	try 
	{
		string sGroupCode = pGroupCode ?? "";
		// Concatenating with an empty string turns the user id into text, and a null into an empty
		// string.
		string sUserId = "" + NutritionService.Classes.NMService.isUserId;

		NpgsqlCommand cmd = new NpgsqlCommand("SELECT set_defgp(@groupcode,@userid)",NutritionService.Classes.DBService.conPosGre,NutritionService.Classes.DBService.trnPosGre);
		cmd.Parameters.AddWithValue("groupcode", sGroupCode);
		cmd.Parameters.AddWithValue("userid", sUserId);
		cmd.ExecuteNonQuery();

		if(sOrgCode.Length > 0){
			cmd = new NpgsqlCommand("SELECT set_defor(@userid)",NutritionService.Classes.DBService.conPosGre,NutritionService.Classes.DBService.trnPosGre);
			cmd.Parameters.AddWithValue("userid", sUserId);
			cmd.ExecuteNonQuery();
		}
		
		//デフォルト設定済フラグを立てる。
		cmd = new NpgsqlCommand("UPDATE olgroupmaster SET dbset = true WHERE groupcode = @groupcode",NutritionService.Classes.DBService.conPosGre,NutritionService.Classes.DBService.trnPosGre);
		// The dbset flag is raised only after the defaults functions have run, because an
		// exception from them jumps straight to the catch.
		cmd.Parameters.AddWithValue("groupcode", sGroupCode);
		cmd.ExecuteNonQuery();
		if(sOrgCode.Length > 0)
		{
			cmd = new NpgsqlCommand("UPDATE olorgmaster SET dbset = true WHERE orgcode = @orgcode",NutritionService.Classes.DBService.conPosGre,NutritionService.Classes.DBService.trnPosGre);
			cmd.Parameters.AddWithValue("orgcode", sOrgCode);
			cmd.ExecuteNonQuery();
		}

		cmd.Dispose();

		if(sOrgCode.Length > 0)
		{
			NutritionService.BLogic.ContlorManager.GetTagetTable("AllergyCategory",sOrgCode);
			NutritionService.BLogic.ContlorManager.GetTagetTable("FoodKindID",sOrgCode);
			NutritionService.BLogic.ContlorManager.GetTagetTable("FoodID",sOrgCode);
			NutritionService.BLogic.ContlorManager.GetTagetTable("FoodStandardUnitID",sOrgCode);
			NutritionService.BLogic.ContlorManager.GetTagetTable("FoodUnitMasterID",sOrgCode);
			NutritionService.BLogic.ContlorManager.GetTagetTable("StandardUnitID",sOrgCode);
		}
		// The group-level tables get the raw pGroupCode, not the null-replaced sGroupCode used for
		// the SQL parameters.
		NutritionService.BLogic.ContlorManager.GetTagetTable("OneDayMenuID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetTable("ItemMenuID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetTable("OneItemMenuMasterID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetTable("OneItemMenuMaterialMasterID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetTable("MealMenuDataID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetTable("MealMenuMasterID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetTable("WeekMenuMasterGroupID",pGroupCode);
		NutritionService.BLogic.ContlorManager.GetTagetOrTable(pGroupCode);
				
		NutritionService.BLogic.LogTblManager.Save(1, "NutritionManagement.Program," +System.Reflection.MethodBase.GetCurrentMethod().Name,"データ初期設定　終了");

		return true;
	}
	catch(Exception ex)
	{
		// Any failure is logged at the ERROR_MSG level and reported as false. Statements that
		// already ran are not rolled back in this method.
		NutritionService.BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +System.Reflection.MethodBase.GetCurrentMethod().Name,ex.Message);
		return false;
	}
}

        // 独自デストラクタ
        #region.DisposableDestructor.
        private Component component = new Component();//何かしら継承しないとIDisposableを使えないから
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only an explicit Dispose releases the helper Component; the finalizer path skips it, and
        /// repeat calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!(this.disposed))
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }
        ~InitDataSetDL()
        {
            Dispose(false);
        }
        #endregion

    }
}
