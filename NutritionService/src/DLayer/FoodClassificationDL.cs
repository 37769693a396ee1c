/*
 * Supplies a fixed set of 18 food classifications and writes them onto FoodIngredientChart rows.
 * GetList builds the classification list in memory, and GetList(int) picks from it the entries
 * that belong to one food group, between a blank placeholder and the final catch-all entry.
 * ConvFoodIngredient runs inside a DBService transaction: it clears every ClassificationID, then
 * sets it classification by classification for the rows that the matching GetWher condition
 * selects. GetFoodClassificationCount reports how many chart rows have a classification. The
 * group-to-classification mapping in GetList(int) and the conditions in GetWher express the same
 * pairing from opposite directions, so changing one needs the same change in the other.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using Npgsql;
using System.Windows.Forms;
using System.Reflection;
using NutritionService.BLogic;
using NutritionService.Forms;
using NutritionService.Enums;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Holds no query state, only the disposal flag and component at the end, so each database
    /// method creates its own PosGreService.
    /// </summary>
    class FoodClassificationDL : IDisposable
    {

        /// <summary>
        /// Builds 18 entries in ascending order with SortID and FoodClassificationID both equal to
        /// the loop index, so the entry at list position k has ID k+1; GetList(int) relies on that
        /// offset when it indexes into this list.
        /// </summary>
        public List<FoodClassification> GetList()
        {
            List<FoodClassification> results = null;
            results = new List<FoodClassification>();

            // Runs i from 1 to 18, and every value has a case, so no entry is added with unset ID
            // or name.
            for (int i = 1; i < 19; i++)
            {
                FoodClassification result = new FoodClassification();
                switch (i)
                {
                    case 1: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "穀類";
                            break;
                    case 2: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "種実類";
                            break;
                    case 3: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "いも類";
                            break;
                    case 4: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "砂糖類";
                            break;
                    case 5: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "菓子類";
                            break;
                    case 6: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "油脂類";
                            break;
                    case 7: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "豆類";
                            break;
                    case 8: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "果実類";
                            break;
                    case 9: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "緑黄色野菜";
                            break;
                    case 10: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "その他の野菜";
                            break;
                    case 11: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "きのこ類";
                            break;
                    case 12: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "海藻類";
                            break;
                    case 13: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "調味嗜好飲料";
                            break;
                    case 14: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "魚介類";
                            break;
                    case 15: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "肉類";
                            break;
                    case 16: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "卵類";
                            break;
                    case 17: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "乳類";
                            break;
                    case 18: result.SortID = i;
                            result.FoodClassificationID = i;
                            result.FoodClassificationName = "その他の食品";
                            break;
                }
                results.Add(result);
            }
            return results;
        }

        /// <summary>
        /// Returns the classifications a food group maps to, always preceded by a placeholder with
        /// ID -1 and an empty name and always ending with the last classification (ID 18). For
        /// example, group 6 gives IDs -1, 9, 10, 18; group 1 gives -1, 1, 18; a group with no case,
        /// such as 0 or 18, gives only -1, 18.
        /// </summary>
        public List<FoodClassification> GetList(int intFoodGroupID)
        {
            List<FoodClassification> results = new List<FoodClassification>();
            List<FoodClassification> test = this.GetList();

            // The placeholder goes in at position 0 of the still empty list, so it stays first;
            // its SortID is not set here and keeps the FoodClassification default.
            FoodClassification result = new FoodClassification();
            result.FoodClassificationID = -1;
            result.FoodClassificationName = "";
            results.Insert(0, result);

            // Indexes into test are zero-based, so test[k] is classification k+1; group 6 is the
            // only group that yields two classifications, and groups 16 and 17 share
            // classification 13.
            switch (intFoodGroupID)
            {
                case 1: results.Add(test[0]);//穀類
                    break;
                case 2: results.Add(test[2]);//いも類
                    break;
                case 3: results.Add(test[3]);//"砂糖類"
                    break;
                case 4: results.Add(test[6]);//"豆類"
                    break;
                case 5: results.Add(test[1]);//"種実類"
                    break;
                case 6: results.Add(test[8]);//緑黄色
                    results.Add(test[9]);//その他の野菜
                    break;
                case 7: results.Add(test[7]);//果実類
                    break;
                case 8: results.Add(test[10]);//きのこ
                    break;
                case 9: results.Add(test[11]);//海藻
                    break;
                case 10: results.Add(test[13]);//魚介類
                    break;
                case 11: results.Add(test[14]);//肉類
                    break;
                case 12: results.Add(test[15]);//卵類
                    break;
                case 13: results.Add(test[16]);//乳類
                    break;
                case 14: results.Add(test[5]);//油脂類
                    break;
                case 15: results.Add(test[4]);//菓子類
                    break;
                case 16:
                case 17: results.Add(test[12]);//調味嗜好飲料
                    break;
            }
            // Appended for every group ID, whether or not the switch matched.
            results.Add(test[test.Count - 1]);
            return results;
        }

        /// <summary>
        /// Counts FoodIngredientChart rows whose ClassificationID is greater than zero; rows with a
        /// NULL ClassificationID fail the comparison and are not counted, so after
        /// ConvFoodIngredient this is the number of rows that received a classification. On an
        /// exception the error is logged and the count read so far is returned, which is 0 if the
        /// query itself failed.
        /// </summary>
        public int GetFoodClassificationCount()
        {

            NpgsqlCommand mcmdCommand;
            PosGreService mPosGreService = new PosGreService();
            int intCount = 0;

            string countSql = "SELECT COUNT(*) FROM FoodIngredientChart WHERE  ClassificationID > 0 ";
            try
            {
                mcmdCommand = mPosGreService.GetCommand(countSql);
                // A null scalar leaves the count at 0.
                if (mcmdCommand.ExecuteScalar() != null)
                {
                    intCount = NMService.ConvertToInt(mcmdCommand.ExecuteScalar().ToString());
                }
                mcmdCommand.Dispose();
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return intCount;
            }
            return intCount;

        }

		/// <summary>
		/// Recomputes ClassificationID for every FoodIngredientChart row in one transaction and
		/// returns true after the commit, or false after rolling back at the first failing
		/// statement. The loop order matters: classification 9 is set before 10, and the condition
		/// for 10 takes the group 6 rows that are not 9, which after the reset are the ones still
		/// NULL.
		/// </summary>
		public  bool  ConvFoodIngredient()
		{
			
			PosGreService PosGreService = new PosGreService();
			string strSql;
			string wher;
			int i=0;
            // Every exit path below either rolls back or commits this transaction.
            DBService.BeginTrans();
			//        食品分類の再設定もあり得るので、
			//        いったんClassificationIDをNULLにし、
			//        その後再度設定している。
			strSql="UPDATE FoodIngredientChart";
			strSql+= " SET ClassificationID = NULL" ;
            // The extra SET text from DBService.GetSqlUpdateAdd follows the assignment and, in the
            // loop, comes before the WHERE clause.
            strSql += DBService.GetSqlUpdateAdd();
            try
            {
                PosGreService.GetCommand(strSql).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                DBService.RollbackTrans();
                return false;
            }
			// Runs up to 19 although GetWher only has conditions for 1 to 18; index 19 returns an
			// empty string and is passed over.
			for(i=1;i<=19;i++)
			{
				wher = GetWher(i);
				// An empty condition sets no rows at all, so an UPDATE without a WHERE clause,
				// which would overwrite every row, is never issued.
				if (wher != "")
				{
					strSql = "UPDATE FoodIngredientChart";
					strSql+=" SET ClassificationID = " + i.ToString() ;
                    strSql += DBService.GetSqlUpdateAdd();
					// Conditions containing OR, such as those for 13 and 18, are appended without
					// brackets, which works because nothing else is combined into this WHERE.
					strSql=   strSql + " WHERE " + wher;
					try
					{
                        var m = PosGreService.GetCommand(strSql);
                        m.ExecuteNonQuery();
                        m.Dispose();
					}
					catch (Exception ex)
					{
                        LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                        // Unlike the reset step, a failure here is also shown to the user in a
                        // message box before the rollback.
                        MessageBox.Show(ex.Message);
						DBService.RollbackTrans();
						return false;
					}
				}
			}

            DBService.CommitTrans();
			return true;
		}

        /// <summary>
        /// Maps a classification ID to the SQL condition that selects its FoodIngredientChart rows,
        /// mostly a single FoodGroupID each; IDs without a case, such as 0 or 19, return an empty
        /// string, which ConvFoodIngredient takes as a sign to skip that ID.
        /// </summary>
        private string GetWher(int idx)
        {
            string retstr = "";
            switch (idx)
            {
                case 1: //穀類
                    retstr = "FoodGroupID=1";
                    break;
                case 2: //種実類
                    retstr = "FoodGroupID=5";
                    break;
                case 3: //いも類
                    retstr = "FoodGroupID=2";
                    break;
                case 4: //砂糖類
                    retstr = "FoodGroupID=3";
                    break;
                case 5: //菓子類
                    retstr = "FoodGroupID=15";
                    break;
                case 6: //油脂類
                    retstr = "FoodGroupID=14";
                    break;
                case 7: //豆類
                    retstr = "FoodGroupID=4";
                    break;
                case 8: //果実類
                    retstr = "FoodGroupID=7";
                    break;
                case 9: //緑黄色野菜
                    // Classification 9 takes the group 6 rows whose FoodNumber is in this fixed
                    // list of five-character codes; the codes are compared as quoted strings, so
                    // the leading zero is part of each match.
                    retstr = "FoodGroupID=6 AND (FoodNumber In(";
                    retstr += "'06003','06004','06005','06006','06007','06008','06010','06011','06018','06019',";
                    retstr += "'06020','06021','06027','06028','06029','06030','06031','06032','06033','06034',";
                    retstr += "'06035','06040','06043','06046','06047','06048','06049','06050','06052','06053',";
                    retstr += "'06071','06072','06073','06074','06075','06076','06077','06080','06083','06086',";
                    retstr += "'06087','06089','06090','06091','06093','06094','06095','06096','06097','06098',";
                    retstr += "'06099','06100','06113','06115','06117','06118','06126','06127','06128','06129',";
                    retstr += "'06130','06131','06144','06145','06146','06147','06148','06157','06158','06160',";
                    retstr += "'06161','06162','06163','06164','06165','06166','06169','06170','06171','06172',";
                    retstr += "'06182','06183','06188','06189','06190','06200','06201','06202','06203','06204',";
                    retstr += "'06207','06208','06209','06211','06212','06213','06214','06215','06216','06217',";
                    retstr += "'06218','06219','06220','06221','06222','06224','06225','06227','06228','06229',";
                    retstr += "'06230','06231','06232','06237','06238','06239','06245','06246','06247','06248',";
                    retstr += "'06251','06252','06253','06254','06255','06261','06262','06263','06264','06267',";
                    retstr += "'06268','06269','06272','06273','06274','06275','06276','06277','06278','06279',";
                    retstr += "'06283','06284','06285','06293','06294','06298','06299','06300','06301','06302',";
                    retstr += "'06308','06309','06313','06314','06315','06319','06320','06321'))";
                    break;

                case 10: //その他の野菜
                    // Depends on classification 9 having been applied earlier in the same run:
                    // rows just set to 9 are excluded, and the NULL test takes the rest, since
                    // ClassificationID <> 9 alone is not true for a NULL value.
                    retstr = "FoodGroupID=6 AND (ClassificationID <> 9 OR ClassificationID IS NULL)";
                    break;
                case 11: //きのこ類
                    retstr = "FoodGroupID=8";
                    break;
                case 12: //海藻類
                    retstr = "FoodGroupID=9";
                    break;
                case 13: //調味嗜好飲料
                    retstr = "FoodGroupID=16 or FoodGroupID=17";
                    break;
                case 14: //魚介類
                    retstr = "FoodGroupID=10";
                    break;
                case 15: //肉類
                    retstr = "FoodGroupID=11";
                    break;
                case 16: //卵類
                    retstr = "FoodGroupID=12";
                    break;
                case 17: //乳類
                    retstr = "FoodGroupID=13";
                    break;
                case 18://その他の食品
                    retstr = "FoodGroupID=18 or FoodGroupID=19";
                    break;
            }
            return retstr;
        }

        #region IDisposable メンバ
        /// <summary>
        /// Set on the first Dispose call, so later calls do nothing more to component.
        /// </summary>
        private bool disposed = false;	// 重複する呼び出しを検出するには
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The component is disposed only on an explicit Dispose call; when reached from the
        /// finalizer (disposing false) only the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }
            }
            this.disposed = true;
        }
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~FoodClassificationDL()
        {
            this.Dispose(false);
        }
        #endregion

    }
}
