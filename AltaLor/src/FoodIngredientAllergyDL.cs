/*
 * Maintains and queries the allergy categories attached to foods, keeping food ingredients and
 * food additives in parallel tables chosen by a product type of 8 or 9. Insert, Update and Delete
 * each send one statement to that type's allergy table. Insert and Update stamp the row with the
 * current time and NMService.isUserId, and all three rethrow after showing and logging an error.
 * The two list queries join the matching master table with its allergy table. One filters foods by
 * number, name and group; the other returns the allergy names of a single food, and both swallow
 * errors. Each call creates its own MdbService and command, and no state is shared between calls
 * beyond the disposable Component.
 */
using AltaLor.Classes;
using AltaLor.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AltaLor
{
    /// <summary>
    /// 食材・添加物アレルギー表示品目マスタクラス
    /// </summary>
    public class FoodIngredientAllergyDL : IDisposable
    {
        /// <summary>
        /// This is the only disposable resource the instance holds; it is released in Dispose(true)
        /// and left alone on the finalizer path.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Set by the first Dispose pass, so repeated Dispose calls and the finalizer do nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodIngredientAllergyDL()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodIngredientAllergyDL()
        {
            // Passes false so the finalizer does not dispose the managed component.
            Dispose(false);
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

        #region 食材アレルギー情報登録処理

        /// <summary>
        /// 食材アレルギー情報登録処理
        /// </summary>
        /// <param name="productType">商品種別</param>
        /// <param name="foodIngredientAllergyData">食材アレルギークラス</param>
        /// <returns>処理件数</returns>
        public int Insert(int productType, FoodIngredientAllergy foodIngredientAllergyData)
        {
            var dbService = new Classes.MdbService();
            int returnValue = 0;

            // 商品種別ごとのテーブル取得
            string strProductTable = "";
            // Only 8 (ingredients) and 9 (additives) set a table name; for any other value the
            // name stays empty.
            switch (productType)
            {
                case 8: // 食材
                    strProductTable = "FoodIngredientAllergy";
                    break;
                case 9: // 添加物
                    strProductTable = "FoodAdditiveAllergy";
                    break;
            }            

            string strSql = "";

            #region SQL

            strSql += "INSERT";
            // The table name is concatenated into the text because OLE DB parameters carry values,
            // not identifiers. It comes only from the fixed switch above, never from a caller's
            // string.
            strSql += "  INTO " + strProductTable;
            strSql += "(";
            strSql += "   FoodId";
            strSql += " , AllergyCategory";
            strSql += " , AddDate";
            strSql += " , AddUser";
            strSql += ")";
            strSql += "VALUES";
            strSql += "(";
            strSql += "   @FoodId";
            strSql += " , @AllergyCategory";
            strSql += " , @AddDate";
            strSql += " , @AddUser";
            strSql += ")";


            #endregion

            try
            {
                using (OleDbCommand oleCommand = dbService.GetCommand(strSql))
                {
                    oleCommand.Parameters.AddWithValue("@FoodId", foodIngredientAllergyData.FoodId);
                    oleCommand.Parameters.AddWithValue("@AllergyCategory", foodIngredientAllergyData.AllergyCategory);                    
                    // AddDate is the current time passed through Truncate, and AddUser is the
                    // current value of NMService.isUserId.
                    oleCommand.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    oleCommand.Parameters.AddWithValue("@AddUser", NMService.isUserId);
                    // ExecuteNonQuery yields the number of affected rows, 1 for a successful
                    // single-row insert, and that number is returned.
                    returnValue = oleCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // Unlike the read methods, the write methods rethrow after reporting, so the
                // caller sees the failure after the user has already seen the message box.
                throw;
            }

            return returnValue;
        }

        #endregion

        #region 食材アレルギー情報更新処理

        /// <summary>
        /// 食材アレルギー情報更新処理
        /// </summary>
        /// <param name="productType">商品種別</param>
        /// <param name="foodIngredientAllergyData">食材アレルギークラス</param>
        /// <returns>処理件数</returns>
        public int Update(int productType, FoodIngredientAllergy foodIngredientAllergyData)
        {
            var dbService = new Classes.MdbService();
            int returnValue = 0;

            // 商品種別ごとのテーブル取得
            string strProductTable = "";
            switch (productType)
            {
                case 8: // 食材
                    strProductTable = "FoodIngredientAllergy";
                    break;
                case 9: // 添加物
                    strProductTable = "FoodAdditiveAllergy";
                    break;
            }

            string strSql = "";

            #region SQL

            // The WHERE clause matches on FoodId only, so every allergy row of that food gets the
            // same AllergyCategory. The returned count says how many rows changed, and it is 0
            // when the food has none.
            strSql += "UPDATE "+ strProductTable;
            strSql += "   SET AllergyCategory = @AllergyCategory";
            strSql += "     , UpdateDate      = @UpdateDate";
            strSql += "     , UpdateUser      = @UpdateUser";
            strSql += " WHERE FoodId          = @FoodId";


            #endregion

            try
            {
                using (OleDbCommand oleCommand = dbService.GetCommand(strSql))
                {
                    // Parameters are added in the order their placeholders appear in the SQL, with
                    // @FoodId last, because OLE DB binds them by position rather than by name.
                    oleCommand.Parameters.AddWithValue("@AllergyCategory", foodIngredientAllergyData.AllergyCategory);
                    oleCommand.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                    oleCommand.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    oleCommand.Parameters.AddWithValue("@FoodId", foodIngredientAllergyData.FoodId);
                    returnValue = oleCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                throw;
            }

            return returnValue;

        }

        #endregion

        #region 食材アレルギー情報情報削除処理

        /// <summary>
        /// 食材アレルギー情報更削除処理
        /// </summary>
        /// <param name="productType">商品種別</param>
        /// <param name="foodId">食品Id</param>
        /// <returns>処理件数</returns>
        public int Delete(int productType, int foodId)
        {
            var dbService = new Classes.MdbService();
            int returnValue = 0;

            // 商品種別ごとのテーブル取得
            string strProductTable = "";
            switch (productType)
            {
                case 8: // 食材
                    strProductTable = "FoodIngredientAllergy";
                    break;
                case 9: // 添加物
                    strProductTable = "FoodAdditiveAllergy";
                    break;
            }

            string strSql = "";

            #region SQL

            strSql += "DELETE";
            strSql += "  FROM "+ strProductTable;
            // Removes every allergy row of the food from the chosen table; the return value is the
            // number of rows removed, 0 if there were none.
            strSql += " WHERE FoodId = @FoodId";


            #endregion

            try
            {
                using (OleDbCommand oleCommand = dbService.GetCommand(strSql))
                {
                    oleCommand.Parameters.AddWithValue("@FoodId", foodId);
                    returnValue = oleCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                throw;
            }

            return returnValue;

        }

        #endregion

        #region アレルギー情報リスト取得処理
        /// <summary>
        /// アレルギー情報リスト取得処理
        /// </summary>
        /// <param name="searchCondition">検索条件クラス</param>
        /// <returns>アレルギー情報リスト</returns>
        public List<FoodIngredientAllergy> GetFoodIngredientAllergyList(FoodIngredientSearch searchCondition)
        {

            var dbService = new Classes.MdbService();

            // 商品種別ごとのテーブル取得
            string strBaseTable = "";
            // Each case pairs a master table with its own allergy table, so the join below stays
            // within one product type.
            string strAllergyTable = "";
            switch (searchCondition.ProductType)
            {
                case 8: // 食材
                    strBaseTable = "FoodIngredientMaster";
                    strAllergyTable = "FoodIngredientAllergy";
                    break;
                case 9: // 添加物
                    strBaseTable = "FoodAdditiveMaster";
                    strAllergyTable = "FoodAdditiveAllergy";
                    break;
            }

            string strSql = "";

            #region SQL

            strSql += "SELECT FM.FoodId";
            strSql += "     , FM.FoodNumber";
            strSql += "     , FM.FoodName";
            strSql += "     , FA.AllergyCategory";
            strSql += "  FROM " + strBaseTable + " FM";
            strSql += "  LEFT JOIN";
            strSql += "       " + strAllergyTable + " FA";
            // The LEFT JOIN keeps foods that have no allergy row, giving them a null
            // AllergyCategory. A food with several allergy rows appears once for each row.
            strSql += "    ON FM.FoodId = FA.FoodId";
            // This always-true condition lets each optional filter below be appended with a
            // leading AND, whether or not an earlier filter was added.
            strSql += " WHERE 1 = 1";

            // 食品番号
            if (searchCondition.FoodNumber.Length > 0)
            {
                // FoodNumber is a prefix match, so its parameter below gets a trailing % only.
                strSql += "   AND FM.FoodNumber LIKE @FoodNumber";
            }

            // 食品名
            if (searchCondition.FoodName.Length > 0)
            {
                // The name text may appear anywhere in FoodName, FoodDisp or Furigana. The
                // parentheses make the three OR terms act as one condition among the ANDs.
                strSql += "   AND (";
                strSql += "       FM.FoodName   LIKE @FoodName";
                strSql += "    OR FM.FoodDisp   LIKE @FoodDisp";
                strSql += "    OR FM.Furigana   LIKE @Furigana";
                strSql += "       )";
                
            }

            // 食品区分
            if (searchCondition.FoodGroup > 0)
            {
                // A FoodGroup of 0 or less adds no group filter; a positive value must equal
                // MinorClassificationId.
                strSql += "   AND FM.MinorClassificationId = @FoodGroup";
            }

            strSql += " ORDER BY";
            strSql += "       FM.FoodId";

            #endregion

            var foodIngredientAllergyList = new List<FoodIngredientAllergy>();

            try
            {
                using (OleDbCommand oleCommand = dbService.GetCommand(strSql))
                {
                    // 食品番号
                    if (searchCondition.FoodNumber.Length > 0)
                    {
                        // Parameters are added under the same conditions and in the same order as
                        // the SQL fragments above, since OLE DB binds by position. For example, if
                        // SearchString returns "012", the pattern is "012%" and matches food
                        // numbers that begin with 012.
                        oleCommand.Parameters.AddWithValue("@FoodNumber", StringService.SearchString(searchCondition.FoodNumber) + "%");
                    }

                    // 食品名
                    if (searchCondition.FoodName.Length > 0)
                    {
                        // The same %text% pattern is bound three times because each placeholder
                        // needs its own parameter, even when the values are identical.
                        oleCommand.Parameters.AddWithValue("@FoodName", "%" + StringService.SearchString(searchCondition.FoodName) + "%");
                        oleCommand.Parameters.AddWithValue("@FoodDisp", "%" + StringService.SearchString(searchCondition.FoodName) + "%");
                        oleCommand.Parameters.AddWithValue("@Furigana", "%" + StringService.SearchString(searchCondition.FoodName) + "%");
                    }

                    // 食品区分
                    if (searchCondition.FoodGroup > 0)
                    {
                        oleCommand.Parameters.AddWithValue("@FoodGroup", searchCondition.FoodGroup);
                    }

                    using (OleDbDataReader oleDataReader = oleCommand.ExecuteReader())
                    {
                        if (oleDataReader.HasRows)
                        {
                            while (oleDataReader.Read())
                            {
                                var foodIngredientAllergy = new FoodIngredientAllergy();
                                foodIngredientAllergy.FoodId = DBService.GetInt("FoodId", 0, oleDataReader);
                                foodIngredientAllergy.FoodNumber = DBService.GetString("FoodNumber", "", oleDataReader);
                                foodIngredientAllergy.FoodName = DBService.GetString("FoodName", "", oleDataReader);
                                // For foods with no allergy row this reads the null
                                // AllergyCategory column, with "" passed as the fallback.
                                foodIngredientAllergy.AllergyCategory = DBService.GetString("AllergyCategory", "", oleDataReader);
                                foodIngredientAllergyList.Add(foodIngredientAllergy);
                            }
                        }
                        oleDataReader.Close();
                    }

                }

            }
            catch (Exception ex)
            {
                // Errors here are shown and logged but not rethrown, so the caller receives the
                // rows read before the failure, possibly none.
                MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

            }

            return foodIngredientAllergyList;

        }

        /// <summary>
        /// アレルギー情報リスト取得処理
        /// </summary>
        /// <param name="productType">商品種別</param>
        /// <param name="foodId">食品Id</param>
        /// <returns>アレルギー情報</returns>
        public List<FoodIngredientAllergy> GetFoodIngredientAllergyList(int productType, int foodId)
        {
            var dbService = new Classes.MdbService();

            // 商品種別ごとのテーブル取得
            string strBaseTable = "";
            string strAllergyTable = "";
            switch (productType)
            {
                case 8: // 食材
                    strBaseTable = "FoodIngredientMaster";
                    strAllergyTable = "FoodIngredientAllergy";
                    break;
                case 9: // 添加物
                    strBaseTable = "FoodAdditiveMaster";
                    strAllergyTable = "FoodAdditiveAllergy";
                    break;
            }

            string strSql = "";

            #region SQL

            // Unlike the search query, both joins are inner. Only allergy rows whose food exists
            // in the master table and whose category exists in AllergyMaster are returned.
            strSql += "SELECT FM.FoodId";
            strSql += "     , FM.FoodNumber";
            strSql += "     , FM.FoodName";
            strSql += "     , FA.AllergyCategory";
            strSql += "     , AM.AllergyName";
            strSql += "     , AM.ShortName";
            strSql += "     , AM.DispIngredient";
            strSql += "     , AM.DispAdditive";
            strSql += "     , AM.Sort";
            // The parentheses join the allergy and master tables first, and that result is then
            // joined to AllergyMaster.
            strSql += "  FROM (";
            strSql += "       " + strAllergyTable + " FA";
            strSql += " INNER JOIN";
            strSql += "       " + strBaseTable + " FM";
            strSql += "    ON FM.FoodId = FA.FoodId";
            strSql += "       )";
            strSql += " INNER JOIN";
            strSql += "       AllergyMaster         AM";
            strSql += "    ON AM.AllergyCategory = FA.AllergyCategory";
            // With no ORDER BY, the database decides the row order; each returned item carries its
            // AllergyMaster Sort value.
            strSql += " WHERE FM.FoodId = @FoodId";
            #endregion

            var foodIngredientAllergyList = new List<FoodIngredientAllergy>();

            try
            {
                using (OleDbCommand oleCommand = dbService.GetCommand(strSql))
                {
                    oleCommand.Parameters.AddWithValue("@FoodId", foodId);
                    using (OleDbDataReader oleDataReader = oleCommand.ExecuteReader())
                    {
                        if (oleDataReader.HasRows)
                        {
                            while (oleDataReader.Read())
                            {
                                var foodIngredientAllergy = new FoodIngredientAllergy();
                                foodIngredientAllergy.FoodId = DBService.GetInt("FoodId", 0, oleDataReader);
                                foodIngredientAllergy.FoodNumber = DBService.GetString("FoodNumber", "", oleDataReader);
                                foodIngredientAllergy.FoodName = DBService.GetString("FoodName", "", oleDataReader);
                                foodIngredientAllergy.AllergyCategory = DBService.GetString("AllergyCategory", "", oleDataReader);
                                foodIngredientAllergy.AllergyName = DBService.GetString("AllergyName", "", oleDataReader);
                                foodIngredientAllergy.DispIngredient = DBService.GetString("DispIngredient", "", oleDataReader);
                                foodIngredientAllergy.DispAdditive = DBService.GetString("DispAdditive", "", oleDataReader);
                                foodIngredientAllergy.Sort = DBService.GetInt("Sort", 0, oleDataReader);
                                foodIngredientAllergyList.Add(foodIngredientAllergy);
                            }
                        }
                        oleDataReader.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are swallowed here too, so the caller gets an empty or partial list
                // instead of an exception.
                MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return foodIngredientAllergyList;
        }
        #endregion

    }
}
