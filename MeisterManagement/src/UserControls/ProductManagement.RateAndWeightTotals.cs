/*
 * Recomputes the product's ingredient list after a weight or blend-rate change, working on the
 * flexFoodList grid and the ProductDataTable rows that sit in the same order beneath the grid's
 * fixed rows. SetCompoundingRate and SetWeight each make three passes. The first pass costs and
 * scales the nutrients of each ingredient and additive row and rolls its weight up into its
 * ancestor group rows. The second fills in each row's blend rate or weight according to
 * chkCompoundingRate. The third writes totals to flexFoodTotal and then writes label nutrition
 * values, scaled to numLabelWeightValue, into flexNutrition. SetFoodInfoList rebuilds the
 * additive, allergy and origin lists from the data table, and SetUsageName copies additive usage
 * names back into it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using AltaLor;
using AltaLor.Classes;
using MasterCommon;

using C1.Win.C1FlexGrid;

namespace MeisterManagement.UserControls
{
    public partial class ProductManagement : UserControl
    {
        #region - IsCollapsed Function -

        /// <summary>
        /// Takes an absolute grid row index, fixed rows included, and reports that row's tree
        /// collapse state; IsExpandedRow is just its negation.
        /// </summary>
        private bool IsCollapsedRow(int row)
        {
            return flexFoodList.Rows[row].IsCollapsed;
        }

        private bool IsExpandedRow(int row)
        {
            return !IsCollapsedRow(row);
        }

        /// <summary>
        /// Returns the rate only when the cell holds a boxed double; a "---" text cell, an empty
        /// cell or any other type gives 0, so callers can sum rates without checking the cell type.
        /// </summary>
        private double GetCompoundingRateValue(int row)
        {
            object value = flexFoodList.GetData(row, "CompoundingRate");
            return value is double ? (double)value : 0;
        }
        #endregion

        /// <summary>
        /// Rebuilds AllFoodAdditive, AllFoodAllergy and AllFoodOrigin from scratch on every call,
        /// so entries from an earlier call never remain. Only FoodAdditive and FoodIngredient rows
        /// add anything. Additive and origin entries get Sort 0, while allergy entries keep the
        /// Sort of their source item.
        /// </summary>
        private void SetFoodInfoList()
        {
            AllFoodAdditive = new List<MeisterControls.UserControls.InfoAdditive>();
            AllFoodAllergy = new List<MeisterControls.UserControls.InfoAllergy>();
            AllFoodOrigin = new List<MeisterControls.UserControls.InfoOrigin>();

            foreach (DataRow lvRow in ProductDataTable.Rows)
            {
                // The cast needs the ChildProductType column to hold a boxed int; any other type,
                // DBNull included, throws an InvalidCastException.
                int childType = (int)lvRow["ChildProductType"];

                if (childType == (int)ProductType.FoodAdditive)
                {
                    string FoodName = lvRow["FoodName"].ToString();
                    string FoodDisp = lvRow["FoodDisp"].ToString();

                    // ToString on DBNull gives an empty string, so additive rows with no name,
                    // whether null or blank, add no additive entry.
                    if (FoodName.Length > 0)
                    {
                        MeisterControls.UserControls.InfoAdditive dr = new MeisterControls.UserControls.InfoAdditive();
                        dr.FoodName = FoodName;
                        dr.FoodDisp = FoodDisp;
                        dr.Sort = 0;
                        AllFoodAdditive.Add(dr);
                    }
                }

                if (childType == (int)ProductType.FoodIngredient
                    || childType == (int)ProductType.FoodAdditive)
                {
                    // The FoodAllergy column must hold a List<FoodIngredientAllergy>, and each
                    // item in it becomes one allergy entry with its own food name, even when
                    // several items share an allergen.
                    List<FoodIngredientAllergy> FoodAllergy = (List<FoodIngredientAllergy>)lvRow["FoodAllergy"];

                    foreach (FoodIngredientAllergy IngAllergy in FoodAllergy)
                    {
                        MeisterControls.UserControls.InfoAllergy dr = new MeisterControls.UserControls.InfoAllergy();
                        dr.AllergyName = IngAllergy.AllergyName;
                        dr.FoodName = IngAllergy.FoodName;
                        dr.Sort = IngAllergy.Sort;
                        AllFoodAllergy.Add(dr);
                    }
                }

                if (childType == (int)ProductType.FoodIngredient
                    || childType == (int)ProductType.FoodAdditive)
                {
                    string FoodOrigin = lvRow["Origin"].ToString();
                    string FoodName = lvRow["FoodName"].ToString();

                    // Rows with a blank or DBNull Origin add no origin entry; the food name is
                    // taken from the same row.
                    if (FoodOrigin.Length > 0)
                    {
                        MeisterControls.UserControls.InfoOrigin dr = new MeisterControls.UserControls.InfoOrigin();
                        dr.OriginName = FoodOrigin;
                        dr.FoodName = FoodName;
                        dr.Sort = 0;
                        AllFoodOrigin.Add(dr);
                    }
                }
            }
        }

        /// <summary>
        /// Blend-rate driven recalculation: when chkCompoundingRate is checked, each row's rate is
        /// kept and its weight is derived as rate × numAllWhite / 100; otherwise the rates are
        /// derived from the weights. The nutrient totals are built in the first pass from the grid
        /// weights as they stand before the second pass rewrites them.
        /// </summary>
        private void SetCompoundingRate()
        {
            #region - Rate Calculate -
            double SumWeight = 0;
            double SumCost = 0;

            // These shared totals are replaced with fresh objects on each call, so only the rows
            // visited in the first pass add into them.
            AllFoodTomato = new FoodIngredientTomato();
            AllFoodAmino = new FoodIngredientAmino();
            AllFoodFatty = new FoodIngredientFatty();
            AllFoodCar = new FoodIngredientCar();

            // 총 성분량, 원가 합계
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++)
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");
                
                // Rows with no product type, such as rows not tied to a product, take no part in
                // any pass.
                if (ChildProductType == null)
                {
                    continue;
                }
                // Group rows precede their descendants in the tree, so zeroing a group's grid
                // weight and nutrient objects here happens before any child ingredient further
                // down adds into them in the ancestor walk below.
                if ((int)ChildProductType == (int)ProductType.MaterialListProduct
                    || (int)ChildProductType == (int)ProductType.MaterialListWorkgroup
                    || (int)ChildProductType == (int)ProductType.MaterialListReceipe
                    || (int)ChildProductType == (int)ProductType.MaterialListHalfProduct)
                {
                    flexFoodList.SetData(rd, "Weight", 0d);
                    
                    // Grid row rd maps to data row rd − Fixed; this mapping holds only while
                    // ProductDataTable rows stay in the same order and count as the grid's
                    // non-fixed rows.
                    DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                    OneStepProduct["PerWeightTomato"] = new FoodIngredientTomato();
                    OneStepProduct["PerWeightAmino"] = new FoodIngredientAmino();
                    OneStepProduct["PerWeightFatty"] = new FoodIngredientFatty();
                    OneStepProduct["PerWeightCar"] = new FoodIngredientCar();
                    continue; // 배합비는 분석성분에서 제외
                }
                else if ((int)ChildProductType == (int)ProductType.FoodIngredient
                    || (int)ChildProductType == (int)ProductType.FoodAdditive)
                {
                    DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                    // BaseWeight, BaseCost and the grid Weight cell must hold doubles; an int or
                    // DBNull there throws on the cast.
                    double BaseWeight = (double)OneStepProduct["BaseWeight"];  // 기준총량
                    double BaseCost = (double)OneStepProduct["BaseCost"];
                    double Weight = (double)flexFoodList.GetData(rd, "Weight");

                    // Cost is BaseCost scaled by the weight share of the base amount: with
                    // BaseCost 5000, BaseWeight 1000 and Weight 200, Cost = 5000 × 200 / 1000 =
                    // 1000. A zero base weight gives a cost of 0 and avoids the division.
                    double Cost = BaseWeight == 0 ? 0 : (BaseCost * Weight) / BaseWeight;

                    // New nutrient objects are built from the row's reference values, and the
                    // manager calls below then scale these new objects for the entered weight.
                    FoodIngredientTomato OneStepFood = new FoodIngredientTomato((FoodIngredientTomato)OneStepProduct["ReferenceTomato"]);
                    FoodIngredientAmino OneStepAmino = new FoodIngredientAmino((FoodIngredientAmino)OneStepProduct["ReferenceAmino"]);
                    FoodIngredientFatty OneStepFatty = new FoodIngredientFatty((FoodIngredientFatty)OneStepProduct["ReferenceFatty"]);
                    FoodIngredientCar OneStepCar = new FoodIngredientCar((FoodIngredientCar)OneStepProduct["ReferenceCar"]);

                    FoodIngredientTomatoManager.CalculateByWeight(OneStepFood, Weight);
                    FoodIngredientAminoManager.CalculateByWeight(OneStepAmino, Weight);
                    FoodIngredientFattyManager.CalculateByWeight(OneStepFatty, Weight);
                    FoodIngredientCarManager.CalculateByWeight(OneStepCar, Weight);

                    OneStepProduct["Weight"] = Weight;
                    OneStepProduct["Cost"] = Cost;
                    OneStepProduct["PerWeightTomato"] = OneStepFood;
                    OneStepProduct["PerWeightAmino"] = OneStepAmino;
                    OneStepProduct["PerWeightFatty"] = OneStepFatty;
                    OneStepProduct["PerWeightCar"] = OneStepCar;

                    flexFoodList.SetData(rd, "Cost", Cost);

                    SumWeight += Weight;
                    SumCost += Cost;

                    // The product-wide totals receive each ingredient's scaled nutrients; group
                    // rows contribute nothing directly, so each ingredient is counted here only
                    // once.
                    FoodIngredientTomatoManager.Sum(AllFoodTomato, OneStepFood);
                    FoodIngredientAminoManager.Sum(AllFoodAmino, OneStepAmino);
                    FoodIngredientFattyManager.Sum(AllFoodFatty, OneStepFatty);
                    FoodIngredientCarManager.Sum(AllFoodCar, OneStepCar);

                    // 상위 총량 합계
                    int Level = flexFoodList.Rows[rd].Node.Level;

                    // Walks upward from the ingredient to find its ancestors. Each earlier row
                    // with a lower node level than the last one found is the next ancestor.
                    // Example: for an ingredient at level 2, the nearest level-1 row above it
                    // receives the weight, then the nearest level-0 row above that, and the walk
                    // stops once Level reaches 0. Top-level ingredients (Level 0) skip the walk.
                    for (int prevRow = rd; Level > 0 && prevRow >= flexFoodList.Rows.Fixed; prevRow -= 1)
                    {
                        Row pRow = flexFoodList.Rows[prevRow];

                        // Rows at the same or a deeper level are siblings or cousins and are
                        // passed over; only a strictly shallower row is an ancestor, and lowering
                        // Level makes sure each ancestor level is credited once.
                        if (Level > pRow.Node.Level)
                        {
                            Level = pRow.Node.Level;
                            pRow["Weight"] = (double)pRow["Weight"] + Weight;
                            
                            // The ancestor's data row also gets the weight and the nutrients added
                            // in; only the grid weight was zeroed earlier, so its data-row Weight
                            // builds on whatever it held before the second pass overwrites it.
                            OneStepProduct = ProductDataTable.Rows[prevRow - flexFoodList.Rows.Fixed];
                            OneStepProduct["Weight"] = (double)OneStepProduct["Weight"] + Weight;

                            FoodIngredientTomatoManager.Sum((FoodIngredientTomato)OneStepProduct["PerWeightTomato"], OneStepFood);
                            FoodIngredientAminoManager.Sum((FoodIngredientAmino)OneStepProduct["PerWeightAmino"], OneStepAmino);
                            FoodIngredientFattyManager.Sum((FoodIngredientFatty)OneStepProduct["PerWeightFatty"], OneStepFatty);
                            FoodIngredientCarManager.Sum((FoodIngredientCar)OneStepProduct["PerWeightCar"], OneStepCar);
                        }
                    }
                }
                
                #endregion    // Rate Calculate
                
            }

            #region - Calculate CompoundingRate -
            // 배합비 계산
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++)
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");

                if (ChildProductType == null)
                {
                    continue;
                }

                if ((int)ChildProductType == (int)ProductType.MaterialListProduct
                    || (int)ChildProductType == (int)ProductType.MaterialListWorkgroup
                    || (int)ChildProductType == (int)ProductType.MaterialListReceipe
                    || (int)ChildProductType == (int)ProductType.MaterialListHalfProduct

                    || (int)ChildProductType == (int)ProductType.FoodIngredient
                    || (int)ChildProductType == (int)ProductType.FoodAdditive)
                {
                    // Weight mode: rate = row weight / sum of ingredient weights × 100. For
                    // example, weights 300 and 700 give 30 and 70, and a group holding both has a
                    // rolled-up weight of 1000 and gets 100.
                    if (!chkCompoundingRate.Checked)
                    {
                        double Weight = (double)flexFoodList.GetData(rd, "Weight");   // 총량
                        double Cost = (double)flexFoodList.GetData(rd, "Cost");   // 원가
                        double Compounding = 0;

                        if (SumWeight == 0)
                        {
                            Compounding = 0;
                            // With no ingredient weight at all, the cell shows "---" instead of a
                            // division by zero, and the data row stores 0.
                            flexFoodList.SetData(rd, "CompoundingRate", "---");
                        }
                        else
                        {
                            Compounding = Weight / SumWeight * 100;
                            flexFoodList.SetData(rd, "CompoundingRate", Compounding);
                        }

                        DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                        OneStepProduct["Weight"] = Weight;
                        OneStepProduct["Cost"] = Cost;
                        OneStepProduct["CompoundingRate"] = Compounding;
                    }
                    else
                    {
                        double Weight = 0;
                        double Cost = 0;

                        DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                        double BaseWeight = (double)OneStepProduct["BaseWeight"];  // 기준총량
                        double BaseCost = (double)OneStepProduct["BaseCost"];
                        // Rate mode: the user's rate in the cell drives the weight. A "---" or
                        // empty cell reads as 0, which gives a weight of 0.
                        double Compounding = GetCompoundingRateValue(rd);
                        double WhiteWeight = Convert.ToDouble(numAllWhite.Value);

                        // Both branches compute the same weight. When numAllWhite is 0, the weight
                        // is 0, the grid Cost cell is left as it was, and the data row's Cost is
                        // set to 0.
                        if (WhiteWeight == 0)
                        {
                            Weight = Compounding * WhiteWeight / 100;

                            flexFoodList.SetData(rd, "Weight", Weight);
                        }
                        else
                        {
                            // For example, a rate of 25 with numAllWhite 2000 gives Weight = 25 ×
                            // 2000 / 100 = 500; the cost then follows the same base-ratio formula
                            // as in the first pass.
                            Weight = Compounding * WhiteWeight / 100;

                            flexFoodList.SetData(rd, "Weight", Weight);

                            Cost = BaseWeight == 0 ? 0 : (BaseCost * Weight) / BaseWeight;

                            flexFoodList.SetData(rd, "Cost", Cost);
                        }

                        OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                        OneStepProduct["Weight"] = Weight;
                        OneStepProduct["Cost"] = Cost;
                        OneStepProduct["CompoundingRate"] = Compounding;
                    }
                }
            }
            
            #endregion
            #region - 합계 -
            // 상위 Level 계산
            double prevWeight = 0;
            double prevCost = 0;
            double prevCompounding = 0;

            // 상위 Level 외에는 합산
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++)
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");

                if (ChildProductType == null)
                {
                    continue;
                }

                // ProductLevel is a grid cell, not the tree node level; an empty cell counts as 0,
                // and any row with a positive ProductLevel is left out of the totals.
                int prdLevel = 0;
                if (flexFoodList.GetData(rd, "ProductLevel") != null)
                {
                    prdLevel = (int)flexFoodList.GetData(rd, "ProductLevel");
                }

                if (prdLevel > 0)
                {
                    continue;
                }

                double Weight = 0;
                double Cost = 0;
                double Compounding = 0;

                // MaterialListProduct rows are the one group type not added into the totals;
                // weight, rate and cost are summed over the rows that remain.
                if ((int)ChildProductType == (int)ProductType.MaterialListWorkgroup
                    || (int)ChildProductType == (int)ProductType.MaterialListReceipe
                    || (int)ChildProductType == (int)ProductType.MaterialListHalfProduct
                    || (int)ChildProductType == (int)ProductType.FoodIngredient
                    || (int)ChildProductType == (int)ProductType.FoodAdditive)
                {
                    Weight = (double)flexFoodList.GetData(rd, "Weight");
                    Compounding = GetCompoundingRateValue(rd);
                    Cost = (double)flexFoodList.GetData(rd, "Cost");

                    prevWeight += Weight;
                    prevCompounding += Compounding;
                    prevCost += Cost;
                }
            }
            
            // flexFoodTotal has a single data row at index 0, whose Weight, Cost and
            // CompoundingRate cells receive the sums.
            flexFoodTotal.SetData(0, "Weight", prevWeight);
            flexFoodTotal.SetData(0, "Cost", prevCost);
            flexFoodTotal.SetData(0, "CompoundingRate", prevCompounding);
            #endregion

            // The label values are scaled on a new object built from AllFoodTomato, while
            // AllFoodTomato itself is passed only to that constructor.
            FoodIngredientTomato CopyTomato = new FoodIngredientTomato(AllFoodTomato);
            double GuaranteeValue = 0;

            if (!MathService.IsZero(prevWeight))
            {
                // The scale factor is the label weight's share of 100 per total weight: a total of
                // 500 and a label weight of 100 give (100 / 500) × 100 = 20. numLabelWeightValue
                // must hold a value, because reading Value on an empty nullable throws; a total of
                // zero leaves the factor at 0.
                GuaranteeValue = (100 / prevWeight) * (double)numLabelWeightValue.Value.Value;
            }
            FoodIngredientTomatoManager.CalculateByWeight(CopyTomato, GuaranteeValue);

            #region - LabelNutrition -
            foreach (ProductManagement.LabelNutrition Label in LabelNutritionList) 
            {
                string code = Label.Code;

                // Each label Code must be the name of a public property of FoodIngredientTomato
                // and the name of a column in flexNutrition; GetProperty returns null for an
                // unknown name, and the following GetValue call then throws.
                System.Reflection.PropertyInfo info = typeof(FoodIngredientTomato).GetProperty(code);

                Label.Value = Convert.ToDouble(info.GetValue(CopyTomato));

                // The value goes into the first non-fixed row of flexNutrition, under the column
                // named by the code, and is also kept on the label object.
                flexNutrition.SetData(flexNutrition.Rows.Fixed, code, Label.Value);
            }
            #endregion

        }
        /// <summary>
        /// Weight-driven recalculation. The first pass matches SetCompoundingRate except that group
        /// rows also have their Cost cells zeroed and receive their descendants' costs. When
        /// chkCompoundingRate is checked, rates are then taken relative to numAllWhite rather than
        /// to the ingredient total. Weights are never rewritten in this method.
        /// </summary>
        private void SetWeight()
        {
            #region - Weight Calculate -
            // 상위 Level 계산
            double SumWeight = 0;
            double SumCost = 0;

            AllFoodTomato = new FoodIngredientTomato();
            AllFoodAmino = new FoodIngredientAmino();
            AllFoodFatty = new FoodIngredientFatty();
            AllFoodCar = new FoodIngredientCar();

            // 총 성분량, 원가 합계
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++)
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");

                if (ChildProductType == null)
                {
                    continue;
                }

                if ((int)ChildProductType == (int)ProductType.MaterialListProduct
                    || (int)ChildProductType == (int)ProductType.MaterialListWorkgroup
                    || (int)ChildProductType == (int)ProductType.MaterialListReceipe
                    || (int)ChildProductType == (int)ProductType.MaterialListHalfProduct)
                {
                    // Group Cost is zeroed here as well, because the ancestor walk below adds
                    // child costs into the grid Cost cell.
                    flexFoodList.SetData(rd, "Weight", 0d);
                    flexFoodList.SetData(rd, "Cost", 0d);

                    DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                    OneStepProduct["PerWeightTomato"] = new FoodIngredientTomato();
                    OneStepProduct["PerWeightAmino"] = new FoodIngredientAmino();
                    OneStepProduct["PerWeightFatty"] = new FoodIngredientFatty();
                    OneStepProduct["PerWeightCar"] = new FoodIngredientCar();
                    continue; // 배합비는 분석성분에서 제외
                }
                else if ((int)ChildProductType == (int)ProductType.FoodIngredient
                    || (int)ChildProductType == (int)ProductType.FoodAdditive)
                {
                    DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                    double BaseWeight = (double)OneStepProduct["BaseWeight"];  // 기준총량
                    double BaseCost = (double)OneStepProduct["BaseCost"];
                    double Weight = (double)flexFoodList.GetData(rd, "Weight");

                    double Cost = BaseWeight == 0 ? 0 : (BaseCost * Weight) / BaseWeight;

                    FoodIngredientTomato OneStepFood = new FoodIngredientTomato((FoodIngredientTomato)OneStepProduct["ReferenceTomato"]);
                    FoodIngredientAmino OneStepAmino = new FoodIngredientAmino((FoodIngredientAmino)OneStepProduct["ReferenceAmino"]);
                    FoodIngredientFatty OneStepFatty = new FoodIngredientFatty((FoodIngredientFatty)OneStepProduct["ReferenceFatty"]);
                    FoodIngredientCar OneStepCar = new FoodIngredientCar((FoodIngredientCar)OneStepProduct["ReferenceCar"]);

                    FoodIngredientTomatoManager.CalculateByWeight(OneStepFood, Weight);
                    FoodIngredientAminoManager.CalculateByWeight(OneStepAmino, Weight);
                    FoodIngredientFattyManager.CalculateByWeight(OneStepFatty, Weight);
                    FoodIngredientCarManager.CalculateByWeight(OneStepCar, Weight);

                    OneStepProduct["Weight"] = Weight;
                    OneStepProduct["Cost"] = Cost;
                    OneStepProduct["PerWeightTomato"] = OneStepFood;
                    OneStepProduct["PerWeightAmino"] = OneStepAmino;
                    OneStepProduct["PerWeightFatty"] = OneStepFatty;
                    OneStepProduct["PerWeightCar"] = OneStepCar;

                    flexFoodList.SetData(rd, "Cost", Cost);

                    SumWeight += Weight;
                    SumCost += Cost;

                    FoodIngredientTomatoManager.Sum(AllFoodTomato, OneStepFood);
                    FoodIngredientAminoManager.Sum(AllFoodAmino, OneStepAmino);
                    FoodIngredientFattyManager.Sum(AllFoodFatty, OneStepFatty);
                    FoodIngredientCarManager.Sum(AllFoodCar, OneStepCar);

                    // 상위 총량 합계
                    int Level = flexFoodList.Rows[rd].Node.Level;

                    // Same ancestor walk as in SetCompoundingRate, but costs are rolled up too.
                    // For an ingredient of weight 200 and cost 1000 at level 2, both its level-1
                    // and its level-0 ancestor rows gain 200 and 1000.
                    for (int prevRow = rd; Level > 0 && prevRow >= flexFoodList.Rows.Fixed; prevRow -= 1)
                    {
                        Row pRow = flexFoodList.Rows[prevRow];

                        if (Level > pRow.Node.Level)
                        {
                            Level = pRow.Node.Level;
                            pRow["Weight"] = (double)pRow["Weight"] + Weight;
                            // Only the grid Cost cell of the ancestor is accumulated; its data-row
                            // Cost is filled from the grid in the second pass.
                            pRow["Cost"] = (double)pRow["Cost"] + Cost;

                            OneStepProduct = ProductDataTable.Rows[prevRow - flexFoodList.Rows.Fixed];
                            OneStepProduct["Weight"] = (double)OneStepProduct["Weight"] + Weight;

                            FoodIngredientTomatoManager.Sum((FoodIngredientTomato)OneStepProduct["PerWeightTomato"], OneStepFood);
                            FoodIngredientAminoManager.Sum((FoodIngredientAmino)OneStepProduct["PerWeightAmino"], OneStepAmino);
                            FoodIngredientFattyManager.Sum((FoodIngredientFatty)OneStepProduct["PerWeightFatty"], OneStepFatty);
                            FoodIngredientCarManager.Sum((FoodIngredientCar)OneStepProduct["PerWeightCar"], OneStepCar);
                        }
                    }
                }
            }
            #endregion // Weight Calculate

            #region - Calculate CompoundingRate -

            // 배합비 계산
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++)
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");

                if (ChildProductType == null)
                {
                    continue;
                }

                if ((int)ChildProductType == (int)ProductType.MaterialListProduct
                    || (int)ChildProductType == (int)ProductType.MaterialListWorkgroup
                    || (int)ChildProductType == (int)ProductType.MaterialListReceipe
                    || (int)ChildProductType == (int)ProductType.MaterialListHalfProduct

                    || (int)ChildProductType == (int)ProductType.FoodIngredient
                    || (int)ChildProductType == (int)ProductType.FoodAdditive)
                {
                    if (!chkCompoundingRate.Checked)
                    {
                        double Weight = (double)flexFoodList.GetData(rd, "Weight");   // 총량
                        double Cost = (double)flexFoodList.GetData(rd, "Cost");   // 원가
                        double Compounding = 0;

                        if (SumWeight == 0)
                        {
                            Compounding = 0;
                            flexFoodList.SetData(rd, "CompoundingRate", "---");
                        }
                        else
                        {
                            Compounding = Weight / SumWeight * 100;
                            flexFoodList.SetData(rd, "CompoundingRate", Compounding);
                        }

                        DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                        OneStepProduct["Weight"] = Weight;
                        OneStepProduct["Cost"] = Cost;
                        OneStepProduct["CompoundingRate"] = Compounding;
                    }
                    else
                    {
                        // Checked mode here works in the opposite direction from
                        // SetCompoundingRate: the entered weight stays fixed and the rate becomes
                        // its share of numAllWhite.
                        double Weight = (double)flexFoodList.GetData(rd, "Weight");   // 총량
                        double Cost = (double)flexFoodList.GetData(rd, "Cost");   // 원가
                        double Compounding = 0;
                        double WhiteWeight = Convert.ToDouble(numAllWhite.Value);

                        if (WhiteWeight == 0)
                        {
                            Compounding = 0;
                            flexFoodList.SetData(rd, "CompoundingRate", "---");
                        }
                        else
                        {
                            // For example, a weight of 500 with numAllWhite 2000 gives 500 / 2000
                            // × 100 = 25. Group rows get their rolled-up weight's share, so a
                            // group of 1000 gives 50.
                            Compounding = Weight / WhiteWeight * 100;
                            flexFoodList.SetData(rd, "CompoundingRate", Compounding);
                        }

                        DataRow OneStepProduct = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                        OneStepProduct["Weight"] = Weight;
                        OneStepProduct["Cost"] = Cost;
                        OneStepProduct["CompoundingRate"] = Compounding;
                    }
                }
            }
            // 배합비 합계
            SumWeight = 0;
            double SumCompound = 0;

            // Group rows are left out here, so each ingredient's weight and rate count once even
            // though the groups already carry rolled-up copies of them.
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++)
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");

                if (ChildProductType == null)
                {
                    continue;
                }
                if ((int)ChildProductType == (int)ProductType.FoodIngredient
                    || (int)ChildProductType == (int)ProductType.FoodAdditive)
                {
                    double Weight = (double)flexFoodList.GetData(rd, "Weight");
                    // The rate is read back as a double, and a "---" cell counts as 0.
                    double Compound = GetCompoundingRateValue(rd);

                    SumWeight += Weight; // 이값은 조정된 총량
                    SumCompound += Compound;
                }
            }

            #endregion    // Calculate CompoundingRate
            #region - 합계 -

            // Weight and rate come from the pass just above, and cost comes from SumCost of the
            // first pass, which was also summed over ingredient and additive rows only.
            flexFoodTotal.SetData(0, "Weight", SumWeight);
            flexFoodTotal.SetData(0, "Cost", SumCost);
            flexFoodTotal.SetData(0, "CompoundingRate", SumCompound);

            #endregion
            FoodIngredientTomato CopyTomato = new FoodIngredientTomato(AllFoodTomato);
            double GuaranteeValue = 0;

            // Same label scaling as in SetCompoundingRate, except that the total weight here is
            // the ingredient sum and not the top-level row sum.
            if (!MathService.IsZero(SumWeight))
            {
                GuaranteeValue = (100 / SumWeight) * (double)numLabelWeightValue.Value.Value;
            }

            FoodIngredientTomatoManager.CalculateByWeight(CopyTomato, GuaranteeValue);

            #region - LabelNutrition -
            foreach (ProductManagement.LabelNutrition Label in LabelNutritionList)
            {
                string code = Label.Code;

                System.Reflection.PropertyInfo info = typeof(FoodIngredientTomato).GetProperty(code);

                Label.Value = Convert.ToDouble(info.GetValue(CopyTomato));

                flexNutrition.SetData(flexNutrition.Rows.Fixed, code, Label.Value);
            }
            #endregion
        }

        /// <summary>
        /// Pushes each additive row's grid UsageName into its matching data row; every other type,
        /// and any type missing from the switch, is left untouched.
        /// </summary>
        private void SetUsageName()
        {
            for (int rd = flexFoodList.Rows.Fixed; rd < flexFoodList.Rows.Count; rd++) 
            {
                object ChildProductType = flexFoodList.GetData(rd, "ChildProductType");

                if (ChildProductType == null)
                {
                    continue;
                }
                switch ((int)ChildProductType)
                {
                    case (int)ProductType.MaterialListProduct:
                    case (int)ProductType.MaterialListWorkgroup:
                    case (int)ProductType.MaterialListReceipe:
                    case (int)ProductType.FoodIngredient:
                        break;
                    case (int)ProductType.FoodAdditive:
                        DataRow OneStepFood = ProductDataTable.Rows[rd - flexFoodList.Rows.Fixed];
                        // Casting a null cell to string gives null, which is stored as is; a cell
                        // holding a non-string value would throw.
                        OneStepFood["UsageName"] = (string)flexFoodList.GetData(rd, "UsageName");
                        break;
                }
            }
        }
    }
}
