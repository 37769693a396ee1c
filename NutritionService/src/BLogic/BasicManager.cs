/*
 * Reads and updates the Basic settings record through BasicDL. GetBasic makes two reads from one
 * BasicDL instance and copies the tax dates and rates from the GetAllBasic result onto the
 * GetBasic result. Each update method requests the DBService connection, makes one BasicDL call
 * inside a using block, then closes the connection only if GetConnection returned true. It returns
 * the data layer's bool unchanged.
 */
using System;
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionService.BLogic
{
    public class BasicManager
    {
        /// <summary>
        /// Unlike the update methods, this one never calls DBService.GetConnection or
        /// DisposeConnection itself.
        /// </summary>
        public static Basic GetBasic()
        {
            Basic dat = null;
            Basic All = null;

            using (BasicDL dal = new BasicDL())
            {
                // Both reads must return non-null objects; a null from either makes the tax-field
                // assignments below throw NullReferenceException.
                dat = dal.GetBasic();
                All = dal.GetAllBasic();
                // Only these four tax fields come from the GetAllBasic result; every other field
                // keeps the value read by GetBasic.
                dat.TaxDate1 = All.TaxDate1;
                dat.TaxDate2 = All.TaxDate2;
                dat.Tax1 = All.Tax1;
                dat.Tax2 = All.Tax2;
            }

            return dat;
        }



        public static bool Update(Basic dat)
        {
            bool result = false;
            // When this is true the connection is closed after the update; when false it is left
            // open.
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.Update(dat);
            }

            // This step runs only when the data-layer call returns normally. An exception still
            // disposes BasicDL through the using block but skips DisposeConnection.
            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        /// <summary>
        /// Writes one boolean flag through BasicDL.UpdateMeesage1. The Update methods below differ
        /// only in which BasicDL method they call and what value they pass.
        /// </summary>
        public static bool UpdateMeesage1(Boolean Message1)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.UpdateMeesage1(Message1);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        public static bool UpdateSunitDsp(Boolean SunitDsp)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.UpdateSunitDsp(SunitDsp);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        public static bool UpdateNaviDsp(Boolean NaviDsp)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.UpdateNaviDsp(NaviDsp);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        public static bool UpdatePretreatmentDsp(Boolean Dsp)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.UpdatePretreatmentDsp(Dsp);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        public static bool UpdateKeisuDsp(Boolean Dsp)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.UpdateKeisuDsp(Dsp);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        /// <summary>
        /// Takes an Int32 rather than a flag and passes it unchanged to BasicDL.UpdateSchMax; no
        /// range check happens here.
        /// </summary>
        public static bool UpdateSchMax(Int32 Max)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BasicDL dal = new BasicDL())
            {
                result = dal.UpdateSchMax(Max);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
    }

}
