/*
 * Static methods for quantity-unit records. Each method is scoped by a group code and wraps one
 * call on a StandardUnitDL object. Every method follows the same three steps: ask DBService for a
 * connection, create the data-layer object in a using block so it is disposed when the block ends,
 * then release the connection only if GetConnection returned true. Results pass back unchanged
 * from the data layer. The starting value each method sets (an empty list, null, false or 0) is
 * always overwritten by the data layer's return value.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;
using System.Data;


namespace NutritionService.BLogic
{
    /// <summary>
    /// 量単位情報マネージャクラス
    /// </summary>
    public class StandardUnitManager
    {

        //量単位情報を、全項目取得する
        public static List<StandardUnit> GetList(string pGroupCode)
        {
            // This empty list is replaced by the list that DL.GetList returns, so callers receive
            // the data layer's object, not this one.
            List<StandardUnit> units = new List<StandardUnit>();

            // ret keeps GetConnection's result, and that result alone decides whether
            // DisposeConnection runs below.
            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                units = DL.GetList(pGroupCode);
            }
            if (ret) DBService.DisposeConnection();

            return units;
        }

        //量単位情報 を、取得する
        public static StandardUnit GetItem(string pGroupCode,int ID)
        {
            // The result is whatever DL.GetItem returns for this group and ID; a null from the
            // data layer reaches the caller as null.
            StandardUnit unit = null;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                unit = DL.GetItem(pGroupCode, ID);
            }
            if (ret) DBService.DisposeConnection();

            return unit;
        }

        //量単位情報を、取得する
        public static List<StandardUnit> GetList(string pGroupCode, int stdUnitID)
        {
            // This overload adds a unit ID and forwards it to the two-argument DL.GetList; the
            // one-argument GetList above forwards only the group code.
            List<StandardUnit> units = new List<StandardUnit>();

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                units = DL.GetList(pGroupCode, stdUnitID);
            }
            if (ret) DBService.DisposeConnection();

            return units;
        }


        /// <summary>
        /// perUnit is passed through to DL.GetDisplayUnitList as given, with no check here for null
        /// or an empty string.
        /// </summary>
        public static List<StandardUnit> GetDisplayUnitList(string pGroupCode, string perUnit)
        {
            List<StandardUnit> units = new List<StandardUnit>();

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                units = DL.GetDisplayUnitList(pGroupCode, perUnit);
            }
            if (ret) DBService.DisposeConnection();

            return units;
        }


        //量単位情報を、登録する
        public static bool Insert(string pGroupCode, StandardUnit unit)
        {
            bool result = false;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                // Registration goes through DL.Add, and its boolean becomes this method's result.
                result = DL.Add(pGroupCode, unit);
            }
            if (ret) DBService.DisposeConnection();

            return result;
        }

        //量単位情報を、更新する
        public static bool Update(string pGroupCode, StandardUnit unit)
        {
            bool result = false;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                // Update and UpdateUnit both call DL.Update with the same arguments, so they
                // return the same result for the same input.
                result = DL.Update(pGroupCode, unit);
            }
            if (ret) DBService.DisposeConnection();

            return result;
        }

        //量単位情報を、更新する(クラス)
        public static bool UpdateUnit(string pGroupCode, StandardUnit unit)
        {
            bool result = false;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                // The same data-layer call as Update above, passing the whole StandardUnit object.
                result = DL.Update(pGroupCode, unit);
            }
            if (ret) DBService.DisposeConnection();

            return result;
        }

        //量単位情報を、削除する
        public static bool Delete(string pGroupCode, int unitID)
        {
            bool result = false;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                // The unit is identified only by unitID within pGroupCode; the boolean comes
                // straight from DL.Delete.
                result = DL.Delete(pGroupCode, unitID);
            }
            if (ret) DBService.DisposeConnection();

            return result;
        }

        //量単位情報の存在確認を行う
        public static bool Search(string pGroupCode, string unitName)
        {
            bool result = false;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                // The existence test is by unitName, and true or false comes straight from
                // DL.Search.
                result = DL.Search(pGroupCode, unitName);
            }
            if (ret) DBService.DisposeConnection();

            return result;
        }


        /// 単位IDを取得
        public static StandardUnit GetStandardUnitID(string pGroupCode, string perUnit, string displayUnit)
        {
            // Despite the method name, this returns a whole StandardUnit object, or null if the
            // data layer returns null; GetId below is the method that yields an int.
            StandardUnit unit = null;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                unit = DL.GetStandardUnitID(pGroupCode, perUnit, displayUnit);
            }
            if (ret) DBService.DisposeConnection();

            return unit;
        }


        /// <summary>
        /// 量単位ID取得
        /// </summary>
        /// <param name="StandardQty"></param>
        /// <param name="StandardUnit"></param>
        /// <returns></returns>
        public static int GetId(string pGroupCode, string StandardQty, string StandardUnit)
        {
            int ret = 0;

            bool retBool = DBService.GetConnection();
             using (StandardUnitDL DL = new StandardUnitDL())
            {
                // Both the quantity and the unit arrive as strings. Inside this method, the name
                // StandardUnit refers to the string parameter, not to the StandardUnit class.
                ret = DL.GetId(pGroupCode, StandardQty, StandardUnit);
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }

        /// <summary>
        /// Returns the DataTable built by DL.GetQtyDetails; dt stays null only if the data layer
        /// returns null.
        /// </summary>
        public static DataTable GetQtyDetails(string pGroupCode,int StandardUnitId)
        {
            DataTable dt = null;

            bool ret = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                dt = DL.GetQtyDetails(pGroupCode, StandardUnitId);
            }
            if (ret) DBService.DisposeConnection();
            return dt;
        }

        /// <summary>
        /// 量単位の選択肢の並び順を取得
        /// </summary>
        /// <returns></returns>
        public static int GetMaxSortID(string pGroupCode)
        {
            int ret = 0;

            bool retBool = DBService.GetConnection();
            using (StandardUnitDL DL = new StandardUnitDL())
            {
                // The result is the data layer's value as is; any "next sort number" arithmetic is
                // left to the caller.
                ret = DL.GetMaxSortID();
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }
    }
}
