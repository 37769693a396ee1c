/*
 * Static business-logic methods read and save nutrient balance targets by wrapping each
 * `BalanceTargetDataDL` call in one pattern. They open the shared connection through `DBService`,
 * run the data-layer call inside a `using` block, and release the connection only when
 * `GetConnection` said so. `GetItem` also builds a target from `ControlBalanceDataManager` data
 * when it is given a non-positive code.
 */
using System.Collections.Generic;
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionService.BLogic
{
    public class BalanceTargetDataManager
    {
        #region Save
        /// <summary>
        /// Returns exactly what `dal.Save` reports for the whole list, so success or failure is
        /// decided entirely by the data layer.
        /// </summary>
        public static bool Save(List<BalanceTargetData> BalanceData)
        {
            bool result = false;
            // The flag records whether this call must release the connection, and it is checked
            // after the data-layer work so that the release comes last.
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            // The data-layer object is disposed at the end of this block, before the connection is
            // released below.
            using (BalanceTargetDataDL dal = new BalanceTargetDataDL())
            {
                result = dal.Save(BalanceData);
            }

            // Skipping this release when the flag is false leaves the connection open for whoever
            // asked `GetConnection` first.
            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// `ListKbn` is passed unchanged to `dal.GetListItem`, and the data layer decides how it
        /// selects the list; the result may be null only if the data layer returns null.
        /// </summary>
        public static List<BalanceTargetData> GetListItem(bool ListKbn)
        {
            List<BalanceTargetData> Balance = null;
            // Same acquire-then-conditional-release sequence as `Save`.
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (BalanceTargetDataDL dal = new BalanceTargetDataDL())
            {
                Balance = dal.GetListItem(ListKbn);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Balance;
        }
        /// <summary>
        /// `BalanceTargetCode` chooses between a stored target and one built from control defaults.
        /// Whenever the code is positive, `ItemName` then chooses the lookup key.
        /// </summary>
        public static BalanceTargetData GetItem(int BalanceTargetCode,string ItemName)
        {
            BalanceTargetData Balance = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();
            // A positive code reads a stored target; zero or less builds one from the control
            // balance defaults.
            if (BalanceTargetCode > 0)
            {
                using (BalanceTargetDataDL dal = new BalanceTargetDataDL())
                {
                    // An empty item name looks the target up by code; otherwise the name is used.
                    if (ItemName == "")
                    {
                        // Calls the `int` overload of `dal.GetItem`.
                        Balance = dal.GetItem(BalanceTargetCode);
                    }
                    else
                    {
                        // Calls the `string` overload, which ignores the code once it is positive.
                        Balance = dal.GetItem(ItemName);
                    }

                }
            }
            else
            {
                // When no control data exists, an empty object with default values is returned.
                Balance = new BalanceTargetData();
                ControlBalanceData controlBalanceData = null;
                // This runs while the connection opened above is still held, because the release
                // happens only after both branches.
                controlBalanceData = ControlBalanceDataManager.GetBalanceData();
                if (controlBalanceData != null)
                {
                    // Target values 00 to 36 are copied field by field in column order, so a new
                    // nutrient needs both a column and a line here.
                    Balance.Calorie = controlBalanceData.目標値00;
                    // For example, a control record whose `目標値02` holds 60 yields a target whose
                    // `Protein` is 60.
                    Balance.Moisture = controlBalanceData.目標値01;
                    Balance.Protein = controlBalanceData.目標値02;
                    Balance.Fat = controlBalanceData.目標値03;
                    Balance.Carbohydrate = controlBalanceData.目標値04;
                    Balance.FattyAcidSaturation = controlBalanceData.目標値05;
                    Balance.DocosapentaenoicAcidn6 = controlBalanceData.目標値06;
                    Balance.DocosapentaenoicAcidn3 = controlBalanceData.目標値07;
                    Balance.Cholestrol = controlBalanceData.目標値08;
                    Balance.DietaryFiberGross = controlBalanceData.目標値09;
                    Balance.VitaminB1 = controlBalanceData.目標値10;
                    Balance.VitaminB2 = controlBalanceData.目標値11;
                    Balance.Niacin = controlBalanceData.目標値12;
                    Balance.NiacinEquivalent = controlBalanceData.目標値13;
                    Balance.VitaminB6 = controlBalanceData.目標値14;
                    Balance.FolicAcid = controlBalanceData.目標値15;
                    Balance.VitaminB12 = controlBalanceData.目標値16;
                    Balance.Piochin = controlBalanceData.目標値17;
                    Balance.PantothenicAcid = controlBalanceData.目標値18;
                    Balance.VitaminC = controlBalanceData.目標値19;
                    Balance.RetinolEquivalance = controlBalanceData.目標値20;
                    Balance.VitaminE = controlBalanceData.目標値21;
                    Balance.VitaminD = controlBalanceData.目標値22;
                    Balance.VitaminK = controlBalanceData.目標値23;
                    Balance.Magnesium = controlBalanceData.目標値24;
                    Balance.Calcium = controlBalanceData.目標値25;
                    Balance.Phosphorus = controlBalanceData.目標値26;
                    Balance.Chromium = controlBalanceData.目標値27;
                    Balance.Moriputen = controlBalanceData.目標値28;
                    Balance.Manganese = controlBalanceData.目標値29;
                    Balance.Iron = controlBalanceData.目標値30;
                    Balance.Copper = controlBalanceData.目標値31;
                    Balance.Zinc = controlBalanceData.目標値32;
                    Balance.Selenium = controlBalanceData.目標値33;
                    Balance.Iodine = controlBalanceData.目標値34;
                    Balance.Sodium = controlBalanceData.目標値35;
                    Balance.Potassium = controlBalanceData.目標値36;
                }

            }
            // Both branches end here, so the connection is released the same way whether the
            // target came from the database or from control defaults.
            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            // The default branch always returns a new object, while a positive code returns
            // whatever the data layer produced, including null.
            return Balance;
        }

    }

}
