/*
 * Serves allergy data for foods and menu items through two data-layer classes. AllergyDataDL
 * handles the allergy master list and a free-form food query. FoodAllergyDataDL handles allergy
 * rows for single foods and lookups for lists of menu materials. Each public method makes one
 * data-layer call inside a using block, between DBService.GetConnection and, when that returned
 * true, DisposeConnection, and passes the result back unchanged. The GetList and Save overloads
 * differ only in how the food is identified or whether a FoodID comes with the list.
 */
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.BObject;
using System.Collections.Generic;

namespace NutritionService.BLogic
{
    public class FoodAllergyDataManager
    {
        /// <summary>
        /// The where string goes to AllergyDataDL.GetFoodList unchanged; any filtering or
        /// formatting of it happens in the data layer.
        /// </summary>
        public static List<AllergyData> GetFoodList(string where)
        {
            // This empty list is replaced by the data-layer result, so the method returns whatever
            // GetFoodList yields, null included.
            List<AllergyData> RetList = new List<AllergyData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (AllergyDataDL dal = new AllergyDataDL())
            {
                RetList = dal.GetFoodList(where);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }
        /// <summary>
        /// AllergyKbn is passed through unchanged to choose which master entries are read; no range
        /// check happens here.
        /// </summary>
        public static List<AllergyMasterData> GetMasterList(int AllergyKbn)
        {
            List<AllergyMasterData> RetList = new List<AllergyMasterData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (AllergyDataDL dal = new AllergyDataDL())
            {
                RetList = dal.GetMasterList(AllergyKbn);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }

        /// <summary>
        /// Here the master entry is identified by a string ID, while the FoodAllergyDataDL methods
        /// below key foods by an int FoodID or a string FoodNumber.
        /// </summary>
        public static bool DeleteMaster(string ID)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (AllergyDataDL dal = new AllergyDataDL())
            {
                result = dal.DeleteMaster(ID);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// UpdateMaster and InsertMaster both pass the whole AllergyMasterData object, so
        /// AllergyDataDL decides which fields act as the key.
        /// </summary>
        public static bool UpdateMaster(AllergyMasterData AllergyMaster)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (AllergyDataDL dal = new AllergyDataDL())
            {
                result = dal.UpdateMaster(AllergyMaster);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static bool InsertMaster(AllergyMasterData AllergyMaster)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (AllergyDataDL dal = new AllergyDataDL())
            {
                result = dal.InsertMaster(AllergyMaster);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }
            return result;
        }


        /// <summary>
        /// This method and GetItemMenuAllergy send the same kind of material list to
        /// FoodAllergyDataDL but call different queries. The caller picks the food view or the menu
        /// view by choosing the method.
        /// </summary>
        public static List<AllergyFoodData> GetItemFootAllergy(List<OneItemMenuMeterialMaster> ItemDatList)
        {
            List<AllergyFoodData> RetList = new List<AllergyFoodData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                RetList = dal.GetItemFoodAllergy(ItemDatList);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }
        public static List<AllergyFoodData> GetItemMenuAllergy(List<OneItemMenuMeterialMaster> ItemDatList)
        {
            List<AllergyFoodData> RetList = new List<AllergyFoodData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                RetList = dal.GetItemMenuAllergy(ItemDatList);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }

        #region Get
        /// <summary>
        /// 検索（アレルギーリスト）
        /// </summary>
        /// <param name="FoodID"></param>
        /// <returns>FoodAllergyData</returns>
        public static List<FoodAllergyData> GetList(int FoodID)
        {
            // The initial empty list is overwritten, so an empty list comes back only if
            // FoodAllergyDataDL returns one.
            List<FoodAllergyData> RetList = new List<FoodAllergyData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                RetList = dal.GetList(FoodID);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }
        #endregion



        public static bool  SearchAllergyCode(string  Id)
        {
            bool Status = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                // Returns the bool from FoodAllergyDataDL.SearchAllergyCode for the string Id
                // unchanged.
                Status = dal.SearchAllergyCode(Id);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Status;

        }





        #region Get
        /// <summary>
        /// 検索（アレルギーリスト）
        /// </summary>
        /// <param name="FoodNumber"></param>
        /// <returns>FoodAllergyData</returns>
        public static List<FoodAllergyData> GetList(string FoodNumber)
        {
            // Works like the int overload, except the food is found by its string FoodNumber. A
            // numeric-looking string still takes this path because the overload is chosen by
            // argument type.
            List<FoodAllergyData> RetList = new List<FoodAllergyData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                RetList = dal.GetList(FoodNumber);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }
        #endregion

        #region Get
        /// <summary>
        /// 検索（アレルギーリスト）
        /// </summary>
        /// <param name="r_lstMeterialMaster"></param>
        /// <returns>FoodAllergyData</returns>
        public static List<FoodAllergyData> GetList(List<OneItemMenuMeterialMaster> r_lstMeterialMaster)
        {
            // Takes a list of menu materials so allergy rows for all of them come back from one
            // data-layer call.
            List<FoodAllergyData> RetList = new List<FoodAllergyData>();
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                RetList = dal.GetList(r_lstMeterialMaster);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return RetList;
        }
        #endregion

        #region Delete
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="FoodID"></param>
        /// <returns>成功（true）否（false）</returns>
        public static bool Delete(int FoodID)
        {
            bool Status = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                // Deletes through FoodAllergyDataDL.Delete keyed by FoodID; how many rows go is
                // decided by the data layer.
                Status = dal.Delete(FoodID);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Status;

        }
        #endregion

        #region Insert
        /// <summary>
        /// 登録
        /// </summary>
        /// <param name="FoodID"></param>
        /// <param name="Cutegory"></param>
        /// <returns>成功（true）否（false）</returns>
        public static bool Insert(int FoodID, string Cutegory)
        {
            bool Status = false;
            // If Insert throws, the using block still disposes FoodAllergyDataDL but
            // DisposeConnection below is not reached.
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                // Cutegory goes to the data layer as a string together with FoodID; its format is
                // not checked here.
                Status = dal.Insert(FoodID, Cutegory);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Status;
        }
        #endregion

        #region SetAllergy
        /// <summary>
        /// アレルギー設定
        /// </summary>
        /// <param name="FoodID"></param>
        /// <param name="Allergy"></param>
        /// <returns>成功（true）否（false）</returns>
        public static bool SetAllergy(int FoodID, int Allergy)
        {
            bool Status = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                // Allergy is an int handed to the data layer with FoodID; its value is not
                // validated here.
                Status = dal.SetAllergy(FoodID, Allergy);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Status;

        }
        #endregion

        #region Save
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="foodAllergyDataList"></param>
        /// <param name="FoodID"></param>
        /// <returns>成功（true）否（false）</returns>
        public static bool Save(List<FoodAllergyData> foodAllergyDataList, int FoodID)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                // This overload passes FoodID along with the list, while the one-argument Save
                // below sends the list alone.
                result = dal.Save(foodAllergyDataList, FoodID);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        #region Save
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="foodAllergyDataList"></param>
        /// <returns>成功（true）否（false）</returns>
        public static bool Save(List<FoodAllergyData> foodAllergyDataList)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FoodAllergyDataDL dal = new FoodAllergyDataDL())
            {
                // Only the list is sent; a null or empty list is passed through unchecked.
                result = dal.Save(foodAllergyDataList);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion
    }
}
